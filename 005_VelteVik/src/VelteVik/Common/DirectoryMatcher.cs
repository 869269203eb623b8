using System.Text.RegularExpressions;

namespace VelteVik.Common
{
	/// <summary>Compares titles as people mean them: case, punctuation and spacing aside.</summary>
	public static class DirectoryMatcher
	{
		public static bool Matches(string first, string second)
		{
			return Normalize(first) == Normalize(second);
		}

		public static bool IsMatch(string first, string second)
		{
			return Matches(first, second);
		}

		/// <summary>Puts the results with that very title first, then those that hold it, then the rest.</summary>
		public static void SortByRelevance(string title, ref System.Collections.Generic.List<MCM_Common.MovieResult> results)
		{
			string wanted = Normalize(title);
			var ranked = new System.Collections.Generic.List<MCM_Common.MovieResult>();
			for (int rank = 0; rank < 3; rank++)
				foreach (MCM_Common.MovieResult result in results)
				{
					string found = Normalize(result.Title);
					int resultRank = found == wanted ? 0 : found.Contains(wanted) ? 1 : 2;
					if (resultRank == rank)
						ranked.Add(result);
				}
			results = ranked;
		}

		private static string Normalize(string title)
		{
			return Regex.Replace((title ?? string.Empty).ToLower(), "[^a-z0-9]", string.Empty);
		}
	}
}
