using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;

using VelteVik;
using VelteVik.Common;

namespace MCM_Common
{
	/// <summary>
	/// The helpers that the metadata plug-ins call. They hand on to the program's own helpers, so a
	/// plug-in reads the program's settings and writes to its log. The web calls go through the
	/// proxy of the program's configuration (system.net defaultProxy) where one is set.
	/// </summary>
	public static class Utils
	{
		public enum StringReplacePosition
		{
			Anywhere,
			End
		}

		/// <summary>The folder of the data that all users share.</summary>
		public static string ProgramDataFolder
		{
			get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); }
		}

		public static void Logger(string text)
		{
			VelteVik.Common.Utils.iev(text);
		}

		/// <summary>A setting of the program, or "" where it is not set.</summary>
		public static string GetAppSetting(string name)
		{
			return VelteVik.Common.Utils.ifa(name);
		}

		public static string GetAllErrorDetails(Exception ex)
		{
			return DiagnosticsHelper.DescribeExceptionChain(ex);
		}

		/// <summary>An object as the XML that the program reads back (PluginSerializer).</summary>
		public static string SerializeObject(object value)
		{
			return PluginSerializer.SerializeToXml(value);
		}

		/// <summary>A page's text: "[timeout]" where the site gives no answer, "[exception: ...]" where it answers with an error.</summary>
		public static string PageFetch(string url)
		{
			return PageFetch(WebRequest.Create(url));
		}

		public static string PageFetch(WebRequest request)
		{
			try
			{
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
					return reader.ReadToEnd();
			}
			catch (WebException ex) when (ex.Status != WebExceptionStatus.ProtocolError)
			{
				return "[timeout]";
			}
			catch (Exception ex)
			{
				return "[exception: " + ex.Message + "]";
			}
		}

		/// <summary>The address that a link leads to after its redirects; "" where it can't be reached.</summary>
		public static string GetFinalRedirect(string url)
		{
			try
			{
				using (WebResponse response = WebRequest.Create(url).GetResponse())
					return response.ResponseUri.ToString();
			}
			catch
			{
				return string.Empty;
			}
		}

		public static int CInt(object value)
		{
			return VidInfo.Utils.CInt(value);
		}

		public static double CDbl(object value)
		{
			return VidInfo.Utils.CDbl(value);
		}

		/// <summary>A sum of money ("$1,500,000 (estimated)") as a number; 0 where there is none.</summary>
		public static long UnformatDollars(string text)
		{
			return VidInfo.Utils.CLng(Regex.Match(text, @"\d[\d,]*").Value.Replace(",", string.Empty));
		}

		/// <summary>The year in a date or a name; "1900" where there is none.</summary>
		public static string SafeYear(string text)
		{
			string title, year;
			VelteVik.Common.Utils.ParseTitleAndYear(text, out title, out year, false, false);
			return year;
		}

		/// <summary>A name's title (trimmed of the brackets before its year) and year, "" where it has none.</summary>
		public static void ConvertFolderToTitleAndYear(string name, out string title, out string year, bool trim = true)
		{
			name.SplitInTwo(out title, out year, false, trim);
		}

		public static string[] SubStrings(string text, string separator)
		{
			return VidInfo.Utils.SubStrings(text, separator);
		}

		public static string Chopper(string text, string start, string end)
		{
			return VidInfo.Utils.Chopper(text, start, end);
		}

		public static string ChopperBlank(string text, string start, string end)
		{
			return VidInfo.Utils.ChopperBlank(text, start, end);
		}

		public static string ChopperBlank(string text, string start)
		{
			return VidInfo.Utils.ChopperBlank(text, start, null);
		}

		public static string StringReplace(string text, string find, string replacement)
		{
			return VidInfo.Utils.StringReplace(text, find, replacement);
		}

		public static string StringReplace(string text, string find, string replacement, bool ignoreCase, StringReplacePosition position)
		{
			if (position == StringReplacePosition.Anywhere)
				return VidInfo.Utils.StringReplace(text, find, replacement, ignoreCase);
			return text.EndsWith(find, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) ? text.Substring(0, text.Length - find.Length) + replacement : text;
		}

		public static string UnHTML(string text)
		{
			return HttpUtility.HtmlDecode(text);
		}

		public static string StripHTML(string text)
		{
			return Regex.Replace(text, "<[^>]*>", string.Empty);
		}

		public static string CondenseSpacing(string text)
		{
			return VelteVik.Common.Utils.fgi(text);
		}

		/// <summary>A title as a site's search takes it: lower case words, without "the", "a" and "an".</summary>
		public static string FixTitleForSearching(string title)
		{
			return string.Join(" ", Array.FindAll(FixTitleForSearching_KeepStopWords(title).Split(' '), word => word != "the" && word != "a" && word != "an"));
		}

		public static string FixTitleForSearching_KeepStopWords(string title)
		{
			return VelteVik.Common.Utils.CleanTitle(title);
		}

		/// <summary>Two titles that differ only in case, punctuation and "the", "a" and "an".</summary>
		public static bool CompareMovieTitlesLoose(string title, string other)
		{
			return FixTitleForSearching(title) == FixTitleForSearching(other);
		}

		public static string GetValidFilename(string name)
		{
			return VelteVik.Common.Utils.CleanName(name);
		}
	}

	public static class DiskTools
	{
		public static bool DirectoryExists(string path)
		{
			return FileHelper.DirectoryExists(path);
		}

		public static bool FileExists(string path)
		{
			return FileHelper.FileExists(path);
		}
	}
}
