using System;
using MCMWTV;

namespace VelteVik
{
	/// <summary>
	/// A TV recording and the series it belongs to: the recording's own tags (series title, episode
	/// title, date) as MediaInfo reads them, matched to the library's TV record and its episodes.
	/// </summary>
	public sealed class TitleMatch
	{
		private readonly LocalMetadata _tags;

		public TitleMatch(string path)
		{
			_tags = new LocalMetadata(path);
		}

		public string GetSeriesName()
		{
			return _tags.IsLoaded ? _tags.GetTitle() : string.Empty;
		}

		public string GetEpisodeTitle()
		{
			return _tags.IsLoaded ? _tags.GetEpisodeTitle() : string.Empty;
		}

		public DateTime GetAirDate()
		{
			return Common.DateParser.Parse(_tags.IsLoaded ? _tags.GetReleaseDate() : string.Empty, DateTime.MinValue);
		}

		/// <summary>Finds the recording's series in the library and, by its episode title, the season and episode.</summary>
		public static bool TryMatch(string path, out int season, out int episode, out MCMCache series)
		{
			season = episode = 0;
			TitleMatch match = new TitleMatch(path);
			series = PluginSerializer.FindCacheByTitle(match.GetSeriesName(), null, true);
			if (series == null || match.GetEpisodeTitle().Length == 0)
				return false;
			foreach (MediaDirectory directory in PluginSerializer.ListDirectories(series.ewi))
				foreach (MediaEpisode known in PluginSerializer.ListEpisodes(directory.dir_fullname))
					if (Common.DirectoryMatcher.Matches(known.Metadata.GetValue("title"), match.GetEpisodeTitle()))
					{
						season = Common.Utils.ParseToInt(known.Season);
						episode = Common.Utils.ParseToInt(known.Episode);
						return true;
					}
			return false;
		}
	}
}
