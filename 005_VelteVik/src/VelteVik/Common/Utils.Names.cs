using System;
using System.IO;
using System.Text.RegularExpressions;

namespace VelteVik.Common
{
	public static partial class Utils
	{
		/// <summary>
		/// A file or folder name's season and episode: {season, episode} or {season, episode, last
		/// episode} ("S01E02", "S01E02E03", "1x02", "102"); {date, "FilenameDate"} for a date
		/// ("2010.05.31"); {number, "MassiveSeasonEpisodeGeneral"} for six digits standing alone;
		/// {"0", "0"} for none. Strict leaves out the bare three- or four-digit form.
		/// </summary>
		public static string[] GetFilenameSeasonAndEpisode(string path, bool strict)
		{
			string name = Directory.Exists(path) ? Path.GetFileName(path) : Path.GetFileNameWithoutExtension(path);
			Match match = Regex.Match(name, @"[Ss](\d{1,2})[ ._-]?[Ee](\d{1,3})(?:-?[Ee](\d{1,3}))?|(?<!\d)(\d{1,2})[xX](\d{1,3})(?:[xX](\d{1,3}))?");
			if (match.Success)
			{
				string season = match.Groups[1].Value + match.Groups[4].Value, episode = match.Groups[2].Value + match.Groups[5].Value, last = match.Groups[3].Value + match.Groups[6].Value;
				return last.Length > 0 ? new[] { season, episode, last } : new[] { season, episode };
			}
			match = Regex.Match(name, @"(?<!\d)((?:19|20)\d\d)[ ._-](\d\d)[ ._-](\d\d)(?!\d)");
			if (match.Success)
				return new[] { match.Groups[1].Value + "-" + match.Groups[2].Value + "-" + match.Groups[3].Value, "FilenameDate" };
			match = Regex.Match(name, @"(?<!\d)\d{6}(?!\d)");
			if (match.Success)
				return new[] { match.Value, "MassiveSeasonEpisodeGeneral" };
			match = Regex.Match(name, @"(?<![\d.])(\d{1,2})(\d\d)(?![\dpPiI])");
			if (!strict && match.Success && !Regex.IsMatch(match.Value, "^(19|20)\\d\\d$"))
				return new[] { match.Groups[1].Value, match.Groups[2].Value };
			return new[] { "0", "0" };
		}

		/// <summary>The series name: the name before its season and episode, or its date (dots and underscores as spaces where tidy; the year left out unless kept).</summary>
		public static string GetFilenameName(string path, bool tidy, bool keepYear)
		{
			string name = Directory.Exists(path) ? Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar)) : Path.GetFileNameWithoutExtension(path);
			Match match = Regex.Match(name, @"[Ss]\d{1,2}[ ._-]?[Ee]\d|(?<!\d)\d{1,2}[xX]\d|(?<!\d)(?:19|20)\d\d[ ._-]\d\d[ ._-]\d\d|(?<!\d)\d{6}(?!\d)|(?<![\d.])\d{3,4}(?![\dpPiI])");
			if (match.Success && match.Index > 0)
				name = name.Substring(0, match.Index);
			if (tidy)
				name = name.Replace('.', ' ').Replace('_', ' ');
			if (!keepYear)
				name = Regex.Replace(name, @"[ (\[]*(19|20)\d\d[)\]]*[ -]*$", string.Empty);
			return fgi(name.Trim(' ', '-', '.', '_'));
		}

		public static string GetFilenameExtension(string path)
		{
			return Path.GetExtension(path).TrimStart('.');
		}

		public static bool HasSeasonEpisode(string[] parts)
		{
			return ParseToInt(parts[0]) > 0 && ParseToInt(parts[1]) > 0 || IsAired(parts);
		}

		private static bool IsAired(string[] parts)
		{
			return parts[1] == "FilenameDate" || parts[1] == "MassiveSeasonEpisodeGeneral";
		}

		public static string GetSeasonPart(string[] parts) { return IsAired(parts) ? string.Empty : parts[0]; }

		public static string GetEpisodePart(string[] parts) { return IsAired(parts) ? string.Empty : parts[1]; }

		public static string GetEpisodeEndPart(string[] parts) { return parts.Length == 3 ? parts[2] : string.Empty; }

		public static string GetAiredPart(string[] parts) { return IsAired(parts) ? parts[0] : string.Empty; }

		public static int ParseToInt(string text)
		{
			return VidInfo.Utils.CInt(text);
		}

		public static bool HasValue(string text)
		{
			return fga(text);
		}

		public static bool IsImdbId(string text)
		{
			return Regex.IsMatch(text ?? string.Empty, @"^tt\d{7,8}$");
		}

		public static bool IsNumeric(string text)
		{
			return Regex.IsMatch(text ?? string.Empty, @"^\d+$");
		}

		/// <summary>A name's title and year; "1900" stands for no year.</summary>
		public static void ParseTitleAndYear(string text, out string title, out string year, bool dotsAsSpaces, bool trim)
		{
			text.SplitInTwo(out title, out year, dotsAsSpaces, trim);
			year = CleanYear(year);
		}

		public static string CleanYear(string year)
		{
			int value = ParseToInt(ExtractDigits(year));
			return value >= 1900 && value < 2100 ? value.ToString() : "1900";
		}

		public static string GetTextBetween(string text, string start, string end, int offset, bool blankIfMissing)
		{
			return ffy(text, start, end, offset, blankIfMissing);
		}

		/// <summary>A title as compared: lower case, letters, digits and single spaces.</summary>
		public static string CleanTitle(string title)
		{
			return fgi(Regex.Replace((title ?? string.Empty).ToLower(), "[^a-z0-9 ]", " ")).Trim();
		}

		public static string GetSetting(string name)
		{
			return ifa(name);
		}

		public static void UILogMsg(string text)
		{
			iev(text);
		}

		public static bool IsVideoFile(string path)
		{
			return IsMediaFile(path) && !IsDiscImage(path);
		}

		public static bool IsDiscImage(string path)
		{
			return Path.GetExtension(path).ToLower() == ".iso" || Path.GetExtension(path).ToLower() == ".img";
		}

		/// <summary>A DVD or Blu-ray folder (VIDEO_TS or BDMV inside).</summary>
		public static bool IsDiscStructure(string folder)
		{
			return Directory.Exists(Path.Combine(folder, "VIDEO_TS")) || Directory.Exists(Path.Combine(folder, "BDMV"));
		}

		/// <summary>The folder's .nfo file, or "" where it has none.</summary>
		public static string GetNFOFilename(string folder)
		{
			string[] files = Directory.GetFiles(folder, "*.nfo");
			return files.Length > 0 ? files[0] : string.Empty;
		}

		public static int GetNfoFileCount(string folder)
		{
			return Directory.GetFiles(folder, "*.nfo").Length;
		}

		public static int GetVideoFileCount(string folder, bool withSubfolders)
		{
			int count = 0;
			foreach (string file in Directory.GetFiles(folder, "*", withSubfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
				if (IsVideoFile(file))
					count++;
			return count;
		}

		/// <summary>The number of files in a folder, counted up to the limit.</summary>
		public static int GetDirectoryFileCount(string folder, int limit)
		{
			return Math.Min(Directory.GetFiles(folder).Length, limit);
		}
	}
}
