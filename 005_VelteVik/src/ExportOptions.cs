public sealed class ExportOptions
{
	public string FolderPath = string.Empty;

	public bool IncludeHidden = true;
}
