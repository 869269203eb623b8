// Stand-in for the subtitle host's provider contract (Sublight.*, not served): what the host calls on a
// provider plug-in and the helpers the plug-in takes from its base class.
using System;
using System.Linq;
using Sublight.Plugins.SubtitleProvider.Types;

namespace Sublight.Plugins.SubtitleProvider
{
	public interface ISubtitleProvider
	{
		SubtitleBasicInfo[] Search(string title, SearchFilter[] filter, out string error);
		byte[] DownloadById(string id);
		string GetDownloadUrl(string id);
	}

	public interface ISubtitleProviderInfo
	{
		string ShortName { get; }
	}

	public abstract class BaseSubtitleProvider
	{
		protected string UserAgent
		{
			get { return "Sublight/" + GetType().Name; }
		}

		protected abstract LanguageMapperUtility LanguageMapper { get; }

		protected SubtitleAction GetVisitHomePage(string url)
		{
			return new SubtitleAction { Url = url };
		}

		/// <summary>The value of the first filter of the type, or null where there is none.</summary>
		protected string GetFilterScalar(SearchFilter[] filter, Type type)
		{
			SearchFilter found = (filter ?? new SearchFilter[0]).FirstOrDefault(f => f.GetType() == type);
			return found == null ? null : found.Value;
		}

		protected bool MaxResultsReached(SearchFilter[] filter, int count)
		{
			string max = GetFilterScalar(filter, typeof(SearchFilterMaxResults));
			return max != null && count >= int.Parse(max);
		}

		/// <summary>A subtitle passes where no language is asked for or its language is one of those asked for.</summary>
		protected bool DoesMatchFilter(SubtitleInfo info, SearchFilter[] filter)
		{
			string[] languages = filter.OfType<SearchFilterLanguage>().Select(f => f.Value).ToArray();
			return languages.Length == 0 || languages.Contains(info.Language.ToString());
		}
	}
}
