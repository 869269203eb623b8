using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using VelteVik.Common;

namespace VelteVik
{
	public sealed partial class PluginSerializer
	{
		public enum ReleaseKind
		{
			None,
			Dvd,
			HdDvd,
			BluRay,
			Hd,
			Unknown,
			Standard,
			HD720,
			HD1080,
			UltraHD
		}

		/// <summary>A series folder and its subfolders, or a series' one file; those that hold videos open up into episodes.</summary>
		public static List<MediaDirectory> ListDirectories(string folder)
		{
			var directories = new List<MediaDirectory>();
			var all = new List<string> { folder };
			if (Directory.Exists(folder))
				all.AddRange(Directory.GetDirectories(folder, "*", SearchOption.AllDirectories));
			foreach (string path in all)
				directories.Add(new MediaDirectory { dir_fullname = path, ShouldExpand = ListEpisodes(path).Count > 0 });
			return directories;
		}

		/// <summary>The episodes in a folder, or a one-file series' episode: each video with its metadata document, season and episode ("S01E02" or "1x02").</summary>
		public static List<MediaEpisode> ListEpisodes(string folder)
		{
			var episodes = new List<MediaEpisode>();
			foreach (string file in File.Exists(folder) ? new[] { folder } : Directory.GetFiles(folder))
			{
				if (!Utils.IsMediaFile(file))
					continue;
				Match match = Regex.Match(Path.GetFileName(file), @"[Ss](\d+)[Ee](\d+)|(\d+)[xX](\d+)");
				MetadataDocument document = MetadataDocument.Open(file);
				episodes.Add(new MediaEpisode
				{
					VideoFile = file,
					Metadata = document,
					Season = match.Success ? match.Groups[1].Value + match.Groups[3].Value : string.Empty,
					Episode = match.Success ? match.Groups[2].Value + match.Groups[4].Value : string.Empty,
					Description = document.GetValue("description")
				});
			}
			return episodes;
		}

		public static bool IsMediaInfoAvailable()
		{
			return File.Exists(Path.Combine(Utils.ffz(), "MediaInfo.dll"));
		}

		public static bool IsIdentifierEnabled()
		{
			return IsMediaInfoAvailable();
		}

		/// <summary>A video's kind by its height, as MediaInfo reads it: HD from 720 lines, else DVD.</summary>
		public static ReleaseKind DetectReleaseKind(string videoFile)
		{
			VidInfo.MediaInfo info = new VidInfo.MediaInfo(videoFile);
			return !info.Valid || info.Height <= 0 ? ReleaseKind.None : info.Height >= 720 ? ReleaseKind.Hd : ReleaseKind.Dvd;
		}

		/// <summary>The same, as ffprobe reads the height.</summary>
		public static ReleaseKind DetectReleaseKindFallback(string videoFile)
		{
			ffprobe.VideoInfo info = new ffprobe.VideoInfo(videoFile);
			return !info.Valid || info.VideoHeight <= 0 ? ReleaseKind.None : info.VideoHeight >= 720 ? ReleaseKind.Hd : ReleaseKind.Dvd;
		}

		/// <summary>A video's resolution class from the numbers in its name.</summary>
		public static ReleaseKind DetectReleaseKindFromName(string videoFile)
		{
			string name = Path.GetFileName(videoFile).ToLower();
			return name.Contains("2160") || name.Contains("4k") ? ReleaseKind.UltraHD : name.Contains("1080") ? ReleaseKind.HD1080 : name.Contains("720") ? ReleaseKind.HD720 : ReleaseKind.Unknown;
		}

		/// <summary>A video's resolution class from its height, as MediaInfo reads it.</summary>
		public static ReleaseKind DetectReleaseKindFromMedia(string videoFile)
		{
			VidInfo.MediaInfo info = new VidInfo.MediaInfo(videoFile);
			int height = info.Valid ? info.Height : 0;
			return height >= 2160 ? ReleaseKind.UltraHD : height >= 1080 ? ReleaseKind.HD1080 : height >= 720 ? ReleaseKind.HD720 : height > 0 ? ReleaseKind.Standard : ReleaseKind.Unknown;
		}

		/// <summary>Puts a value's token where the naming template names the field (fieldStart + field + fieldEnd).</summary>
		private static string CreateXMLExportString(string template, string fieldStart, string fieldEnd, string field, string token, string separator)
		{
			return template.Replace(fieldStart + field + fieldEnd, token);
		}

		/// <summary>Trims each folder level of a name and drops the empty ones.</summary>
		private static string CleanTemplate(string template, string separator)
		{
			var parts = new List<string>();
			foreach (string part in Utils.ifr(template, separator))
				if (part.Trim().Length > 0)
					parts.Add(part.Trim());
			return string.Join(separator, parts.ToArray());
		}

		private static string FirstCharUpper(string text)
		{
			return string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text.Substring(1);
		}

		public static void LogError(string text)
		{
			Utils.iev(text);
		}

		public static void Log(string text)
		{
			Utils.iev(text);
		}
	}

	public sealed class MediaDirectory
	{
		public string dir_fullname = string.Empty;

		public bool ShouldExpand;
	}

	/// <summary>An episode's video, its metadata document, season and episode.</summary>
	public sealed class MediaEpisode
	{
		public string VideoFile = string.Empty;

		public MetadataDocument Metadata;

		public string Season = string.Empty;

		public string Episode = string.Empty;

		public string Description = string.Empty;
	}
}
