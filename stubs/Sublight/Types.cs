// Stand-in for the subtitle host's data types (Sublight.*, not served): the members the provider plug-in uses.
using System;
using System.Collections.Generic;

namespace Sublight.Plugins.SubtitleProvider.Types
{
	public enum SubtitleProviderDownloadType { Download }

	public enum MediaFormat { Advanced }

	public enum FPS { Other, NTSC_Film, PAL_Video, NTSC_Print }

	public class SubtitleAction
	{
		public string Url { get; set; }
	}

	/// <summary>A condition on a search, its value as text: a number for season, episode and the most results, a language's name.</summary>
	public abstract class SearchFilter
	{
		public string Value { get; set; }
	}

	public class SearchFilterSeason : SearchFilter { }

	public class SearchFilterEpisode : SearchFilter { }

	public class SearchFilterLanguage : SearchFilter { }

	public class SearchFilterMaxResults : SearchFilter { }

	public class SubtitleBasicInfo
	{
		public string Id { get; set; }
		public string Title { get; set; }
		public Language Language { get; set; }

		public bool AreMandatoryFieldsSet
		{
			get { return !string.IsNullOrEmpty(Id) && !string.IsNullOrEmpty(Title); }
		}
	}

	public class SubtitleInfo : SubtitleBasicInfo
	{
		public string Release { get; set; }
		public DateTime PublishDate { get; set; }
		public byte MediaCount { get; set; }
		public MediaFormat MediaFormat { get; set; }
		public int Year { get; set; }
		public string Publisher { get; set; }
		public FPS FPS { get; set; }
		public string Imdb { get; set; }
		public short Season { get; set; }
		public short Episode { get; set; }
	}

	/// <summary>A provider's names of the languages.</summary>
	public class LanguageMapperUtility
	{
		private readonly Dictionary<string, Language> _languages = new Dictionary<string, Language>();

		public void Map(Language language, string name)
		{
			_languages[name] = language;
		}

		/// <summary>The language of the name; a name that was not mapped throws.</summary>
		public Language GetLanguage(string name)
		{
			return _languages[name];
		}
	}
}
