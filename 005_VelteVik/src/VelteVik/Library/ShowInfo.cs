using System.Collections.Generic;
using VelteVik.Common;

namespace VelteVik
{
	public enum ResolveState
	{
		None,
		Movie,
		Episode,
		EpisodeFolder,
		SeriesFolder
	}

	/// <summary>An episode as found: the series, its season and episode, and which TV service describes it.</summary>
	public sealed class ShowInfo
	{
		/// <summary>Which TV service describes a series: Standard (TvShowFetcher), Alternate (TvShowFetcherAlt) or Tmdb (TmdbSeriesSource).</summary>
		public enum FetcherKind
		{
			Automatic,
			Standard,
			Alternate,
			Tmdb
		}

		/// <summary>Series ids from the library's own records.</summary>
		public static class FetcherLookup
		{
			/// <summary>The series id of the library's TV record of that name (all records where none are given), or "".</summary>
			public static string FindSeriesId(string seriesName, List<MCMCache> items)
			{
				MCMCache item = PluginSerializer.FindCacheByTitle(seriesName, items, true);
				return item == null ? string.Empty : item.ShowSeriesIDToUse;
			}
		}

		public string FileName = string.Empty;
		public string FolderName = string.Empty;
		public string SeriesId = string.Empty;
		public string SeriesName = string.Empty;
		public string Season = string.Empty;
		public string Episode = string.Empty;
		public string EpisodeEnd = string.Empty;
		public string EpisodeTitle = string.Empty;
		public string AirDate = string.Empty;
		public FetcherKind Fetcher = FetcherKind.Automatic;

		public ShowInfo()
		{
		}

		/// <summary>Reads an episode from its file name; the series id comes from the library, or, when askOnline, from the default TV service.</summary>
		public ShowInfo(string path, bool askOnline, bool strict)
		{
			string[] parts = Utils.GetFilenameSeasonAndEpisode(path, strict);
			FileName = new FastFileInfo(path).GetFileName();
			FolderName = new FastFileInfo(path).GetDirectoryPath();
			SeriesName = Utils.GetFilenameName(path, true, false);
			Season = Utils.GetSeasonPart(parts);
			Episode = Utils.GetEpisodePart(parts);
			EpisodeEnd = Utils.GetEpisodeEndPart(parts);
			AirDate = Utils.GetAiredPart(parts);
			SeriesId = FetcherLookup.FindSeriesId(SeriesName, null);
			if (SeriesId.Length == 0 && askOnline)
			{
				Fetcher = GetDefaultFetcher();
				SeriesId = Fetcher == FetcherKind.Alternate ? new TvShowFetcherAlt().FindSeriesId(SeriesName, true) : Fetcher == FetcherKind.Tmdb ? new TmdbSeriesSource().FindSeriesId(SeriesName, true) : new TvShowFetcher().FindSeriesId(SeriesName);
			}
		}

		public void SetFetcher(FetcherKind fetcher)
		{
			Fetcher = fetcher;
		}

		/// <summary>The TV service set in "TvFetcher" (Standard where none is).</summary>
		public static FetcherKind GetDefaultFetcher()
		{
			switch (Utils.ifa("TvFetcher"))
			{
				case "Alternate":
					return FetcherKind.Alternate;
				case "Tmdb":
					return FetcherKind.Tmdb;
				default:
					return FetcherKind.Standard;
			}
		}

		public static FetcherKind GetPreferredFetcher()
		{
			return GetDefaultFetcher();
		}
	}
}
