namespace VelteVik
{
	/// <summary>
	/// What a video's own record says it is: a movie (its primary id the IMDb id, its second the TMDb id)
	/// or an episode (its primary id TheTVDB's series id, its series id that of the other TV services).
	/// </summary>
	public static class FileKindDetector
	{
		public enum FileKind
		{
			None,
			Movie,
			Episode
		}

		public static FileKind Detect(string path)
		{
			string type = MetadataDocument.Open(path).GetValue("type");
			return type == "Movie" || type == "Adult" ? FileKind.Movie : type == "TV" ? FileKind.Episode : FileKind.None;
		}

		public static string GetPrimaryId(string path) { return MetadataDocument.Open(path).GetValue(Detect(path) == FileKind.Episode ? "tvdb_id" : "imdb_id"); }

		public static string GetSecondaryId(string path) { return MetadataDocument.Open(path).GetValue("tmdb_id"); }

		public static string GetSeriesId(string path) { return MetadataDocument.Open(path).GetValue("series_id"); }

		public static string GetSeason(string path) { return MetadataDocument.Open(path).GetValue("season"); }

		public static string GetEpisode(string path) { return MetadataDocument.Open(path).GetValue("episode"); }
	}

	public static class SubtitleFinder
	{
		/// <summary>The IMDb id (tt and seven or eight digits) written in a text file, or "".</summary>
		public static string ExtractId(string file)
		{
			System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(System.IO.File.ReadAllText(file), @"tt\d{7,8}");
			return match.Success ? match.Value : string.Empty;
		}
	}
}
