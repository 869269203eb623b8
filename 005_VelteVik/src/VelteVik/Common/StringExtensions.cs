using System;
using System.Text.RegularExpressions;

namespace VelteVik.Common
{
	public static class StringExtensions
	{
		/// <summary>Splits a release name into its title and its year (the last of 1900-2099 standing alone).</summary>
		public static void SplitInTwo(this string text, out string title, out string year, bool dotsAsSpaces, bool trim)
		{
			Match match = Regex.Match(text, @"(?<!\d)(19|20)\d\d(?!\d)", RegexOptions.RightToLeft);
			title = match.Success ? text.Substring(0, match.Index) : text;
			year = match.Success ? match.Value : string.Empty;
			if (dotsAsSpaces)
				title = title.Replace('.', ' ').Replace('_', ' ');
			if (trim)
				title = title.Trim(' ', '(', '[', '-');
		}

		/// <summary>The text before and after its first separator (space, dot, dash or underscore), or its last one.</summary>
		public static string[] SplitInTwo(this string text, bool atLast)
		{
			char[] separators = { ' ', '.', '-', '_' };
			int at = atLast ? text.LastIndexOfAny(separators) : text.IndexOfAny(separators);
			return at < 0 ? new[] { text, string.Empty } : new[] { text.Substring(0, at), text.Substring(at + 1) };
		}

		public static string ReverseString(this string text)
		{
			char[] characters = text.ToCharArray();
			Array.Reverse(characters);
			return new string(characters);
		}

		public static bool IsNotNullOrBlank(this string text)
		{
			return !string.IsNullOrEmpty(text) && text.Trim().Length > 0;
		}

		public static string[] SplitSentence(this string text, string separator)
		{
			return Utils.ifr(text, separator);
		}
	}
}
