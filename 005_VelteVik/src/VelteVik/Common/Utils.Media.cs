using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace VelteVik.Common
{
	public static partial class Utils
	{
		private static readonly string[] MediaExtensions = { ".mkv", ".avi", ".mp4", ".m4v", ".mov", ".wmv", ".mpg", ".mpeg", ".ts", ".m2ts", ".vob", ".iso", ".divx", ".flv", ".webm" };

		public static bool IsMediaFile(string path)
		{
			return Array.IndexOf(MediaExtensions, Path.GetExtension(path).ToLower()) >= 0;
		}

		/// <summary>A naming template, as the user set it under that name.</summary>
		public static string StreamXMLData(string name)
		{
			return ifa(name);
		}

		/// <summary>The program's text in the user's language: no translations ship, so the text as written.</summary>
		public static string Translate(string id, string text)
		{
			return text;
		}

		public static string Capitalize(string text)
		{
			return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(text ?? string.Empty);
		}

		/// <summary>Drops what a file name cannot hold (folder separators stay) and runs of spaces.</summary>
		public static string CleanName(string text)
		{
			return fgi(Regex.Replace(text, "[<>:\"/?*]", string.Empty)).Trim();
		}

		public static string RemovePipes(string text)
		{
			return text.Replace("|", string.Empty);
		}

		public static string ExtractDigits(string text)
		{
			return Regex.Replace(text ?? string.Empty, "[^0-9]", string.Empty);
		}

		/// <summary>A file or folder name's title and year.</summary>
		public static void SplitName(string path, out string title, out string year, bool dotsAsSpaces, bool trim)
		{
			(Directory.Exists(path) ? Path.GetFileName(path) : Path.GetFileNameWithoutExtension(path)).SplitInTwo(out title, out year, dotsAsSpaces, trim);
		}

		public static void SplitTitleYear(string text, out string title, out string year)
		{
			text.SplitInTwo(out title, out year, false, true);
		}

		public static string ExtractBetween(string text, string start, string end, int offset, bool blankIfMissing)
		{
			return ffy(text, start, end, offset, blankIfMissing);
		}

		/// <summary>The text of an element's child: the index-th "element", its "child".</summary>
		public static string ReadXmlValue(XmlDocument document, string element, string child, int index, bool trim)
		{
			XmlNodeList nodes = document.GetElementsByTagName(element);
			XmlNode node = nodes.Count > index ? nodes[index].SelectSingleNode(child) : null;
			string value = node == null ? string.Empty : node.InnerText;
			return trim ? value.Trim() : value;
		}

		public static double ToDouble(object value)
		{
			return VidInfo.Utils.CDbl(value);
		}

		public static bool ToBool(string value, bool defaultValue)
		{
			return VidInfo.Utils.CBool(value, defaultValue);
		}

		public static bool IsValidNumber(int value)
		{
			return value > 0;
		}

		public static bool IsEnabled(string name)
		{
			return ier(name);
		}

		public static bool IsFeatureEnabled(string name)
		{
			return ier(name);
		}

		public static void SetDebugInfo(Action action, string name, string details)
		{
			ffy(action, name);
		}

		/// <summary>Runs an action on its own thread and waits at most so many milliseconds (the name and details are for the caller's log).</summary>
		public static void RunWithTimeout(Action action, double milliseconds, string name, string details)
		{
			VidInfo.Utils.StartMethodMultithreadedAndWait(action, milliseconds);
		}

		/// <summary>The registration key the user entered; "" while the program is not registered.</summary>
		public static string GetRegistrationKey()
		{
			return ifa("RegistrationKey");
		}

		/// <summary>Usage counting goes to the log only.</summary>
		public static void TrackEvent(string path)
		{
			iev("event " + path);
		}
	}
}
