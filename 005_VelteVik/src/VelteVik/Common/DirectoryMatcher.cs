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

		private static string Normalize(string title)
		{
			return Regex.Replace((title ?? string.Empty).ToLower(), "[^a-z0-9]", string.Empty);
		}
	}
}
