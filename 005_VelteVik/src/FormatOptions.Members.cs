/// <summary>How TextFormatter lays text out; what is not set takes the formatter's default.</summary>
public sealed partial class FormatOptions
{
	public int? abj() { return this._IndentLength; }

	public char? hlc() { return this._IndentCharacter; }

	public int? abk() { return this._NewLineOnAttributes; }

	public bool? hld() { return this._OmitRootNode; }
}
