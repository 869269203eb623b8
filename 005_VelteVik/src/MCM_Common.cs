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

	/// <summary>A title's details as a plug-in fetches them; the program reads them as PluginSerializer.MovieInfo_FromPlugin.</summary>
	[System.Xml.Serialization.XmlRoot("MCM_MovieInfo")]
	public class MovieInfo
	{
		public string Title = string.Empty;
		public string Original_Title = string.Empty;
		public string Local_Title = string.Empty;
		public string Year = string.Empty;
		public string IMDB_ID = string.Empty;
		public string TMDB_ID = string.Empty;
		public string CDUniverse_ID = string.Empty;
		public string Summary = string.Empty;
		public string Plot = string.Empty;
		public string Outline = string.Empty;
		public string TagLine = string.Empty;
		public string IMDBscore = string.Empty;
		public string NumberOfVotes = string.Empty;
		public string MPAArating = string.Empty;
		public string FullMPAA = string.Empty;
		public string FullCertifications = string.Empty;
		public string ParentalRatingSummary = string.Empty;
		public string Runtime = string.Empty;
		public string Budget = string.Empty;
		public string Revenue = string.Empty;
		public string Studios = string.Empty;
		public string Director = string.Empty;
		public string AllCastAndCrew = string.Empty;
		public string Country = string.Empty;
		public string Language = string.Empty;
		public string Awards = string.Empty;
		public string Website = string.Empty;
		public string Trailer = string.Empty;
		public string TheatricalRelease = string.Empty;
		public string PosterURL = string.Empty;
		public string BackdropURL = string.Empty;
		public string Extra = string.Empty;
		public string[] AllGenres = new string[0];
		public string[] Writers = new string[0];
		public string[] Backdrops = new string[0];
	}
}
