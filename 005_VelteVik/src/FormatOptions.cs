public sealed partial class FormatOptions
{
	private int? _IndentLength;

	private char? _IndentCharacter;

	private int? _NewLineOnAttributes;

	private bool? _OmitRootNode;
}
