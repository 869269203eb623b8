/// <summary>
/// The types that the program and its metadata plug-ins hand each other as XML.
/// </summary>
namespace MCM_Common
{
	public enum PluginTypes
	{
		AdultMetaFetcher,
		MovieMetaFetcher
	}

	public enum PluginSourceType
	{
		Scrape,
		API
	}

	public sealed class PluginDetails
	{
		public string Author = string.Empty;
		public string Name = string.Empty;
		public string ReleaseDate = string.Empty;
		public string Version = string.Empty;
		public string Source = string.Empty;
		public double PluginSystemVersion;
		public PluginTypes PluginType;
		public PluginSourceType SourceType;
	}

	public sealed class MovieResult
	{
		public string ID = string.Empty;
		public string Title = string.Empty;
		public string Year = string.Empty;
	}
}
