namespace VelteVik
{
	/// <summary>The file or folder that a job works on.</summary>
	public sealed class FileContext
	{
		public string FilePath = string.Empty;
	}

	/// <summary>Reads a file's media details (Load) for the file of its context.</summary>
	public sealed class MetadataLookup
	{
		public FileContext Context;

		public MediaMetadata Metadata;

		public void Load()
		{
			Metadata = new MediaMetadata(Context.FilePath);
		}
	}
}
