using System.Collections.Generic;
using System.IO;
using VelteVik.Common;

namespace VelteVik
{
	public sealed partial class PluginSerializer
	{
		public enum LibraryItemType
		{
			Other,
			Video,
			Sample,
			Extra
		}

		/// <summary>The records of the library: each folder with a record in the library folder (its setting).</summary>
		public static List<MCMCache> GetAllCache()
		{
			var items = new List<MCMCache>();
			string library = Utils.GetSetting(StringTable.Get(-2124266869));
			if (Directory.Exists(library))
				foreach (string folder in Directory.GetDirectories(library))
					if (File.Exists(Path.Combine(folder, "folder.mcm")))
						items.Add(new MCMCache(folder));
			return items;
		}

		/// <summary>The first record with that title (only TV records where tvOnly); all records where none are given.</summary>
		public static MCMCache FindCacheByTitle(string title, List<MCMCache> items, bool tvOnly)
		{
			foreach (MCMCache item in items ?? GetAllCache())
				if (DirectoryMatcher.Matches(item.Title, title) && (!tvOnly || item.IsTV))
					return item;
			return null;
		}

		/// <summary>The record with that series, TheTVDB or IMDb id, kept for that TV service (any service where it says Automatic).</summary>
		public static MCMCache FindCacheById(string id, ShowInfo.FetcherKind fetcher, List<MCMCache> items)
		{
			foreach (MCMCache item in items ?? GetAllCache())
				if (id.Length > 0 && (item.ShowSeriesIDToUse == id || item.TheTVDB_ID == id || item.IMDB_ID == id) && (item.ShowFetcherToUse == fetcher || item.ShowFetcherToUse == ShowInfo.FetcherKind.Automatic))
					return item;
			return null;
		}

		/// <summary>A file of a title: a sample, an extra (trailer, featurette), the video, or something else.</summary>
		public static LibraryItemType GetLibraryItemType(string file, bool strict)
		{
			string name = Path.GetFileNameWithoutExtension(file).ToLower();
			if (name.Contains("sample"))
				return LibraryItemType.Sample;
			if (name.Contains("trailer") || name.Contains("featurette") || name.Contains("extra"))
				return LibraryItemType.Extra;
			return Utils.IsVideoFile(file) ? LibraryItemType.Video : LibraryItemType.Other;
		}

		public static void LogDebug(string text)
		{
			Utils.iev(text);
		}
	}
}
