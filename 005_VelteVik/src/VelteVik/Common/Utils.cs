using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace VelteVik.Common
{
	/// <summary>
	/// The helpers that the program calls by their short names. The text, number and list helpers
	/// hand on to VidInfo's Utils, which does the same work under longer names.
	/// </summary>
	public static partial class Utils
	{
		private static readonly Random _random = new Random();

		private static Dictionary<string, string> _settings;

		private static readonly object _settingsLock = new object();

		/// <summary>The settings file: one "name=value" line a setting.</summary>
		public static string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VelteVik", "settings.ini");

		/// <summary>The folder that the program runs from.</summary>
		public static string ffz()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		public static string[] ffz(string text, string separator)
		{
			return VidInfo.Utils.SubStringsDups(text, separator);
		}

		public static string[] ifr(string text, string separator)
		{
			return VidInfo.Utils.SubStrings(text, separator);
		}

		public static bool fga(string text)
		{
			return VidInfo.Utils.ValidText(text);
		}

		public static bool igg(string path)
		{
			return File.Exists(path);
		}

		public static void iev(string text)
		{
			VidInfo.Utils.Logger(text);
		}

		public static int RandInt(int min, int max)
		{
			lock (_random)
				return _random.Next(min, max);
		}

		public static int ffy(object value)
		{
			return VidInfo.Utils.CInt(value);
		}

		public static double ifl(object value)
		{
			return VidInfo.Utils.CDbl(value);
		}

		public static string ffy(string text, string start, string end)
		{
			return VidInfo.Utils.Chopper(text, start, end);
		}

		/// <summary>The text between start and end; blankIfMissing gives "" where start is not found.</summary>
		public static string ffy(string text, string start, string end, int offset, bool blankIfMissing)
		{
			return blankIfMissing ? VidInfo.Utils.ChopperBlank(text, start, end, offset) : VidInfo.Utils.Chopper(text, start, end, offset);
		}

		/// <summary>Runs an action on a thread of that name and waits for it.</summary>
		public static void ffy(Action action, string name)
		{
			Thread thread = new Thread(new ThreadStart(action));
			thread.IsBackground = true;
			thread.Name = name;
			thread.Start();
			thread.Join();
		}

		public static string ffy(byte[] data)
		{
			return Encoding.UTF8.GetString(data);
		}

		public static byte[] iep(string text)
		{
			return Encoding.UTF8.GetBytes(text);
		}

		public static byte[] StringToByteArray(string text)
		{
			return Encoding.UTF8.GetBytes(text);
		}

		public static byte[] StrToByteArray(string text)
		{
			return Encoding.UTF8.GetBytes(text);
		}

		public static string ByteArrayToStr(byte[] data, int length)
		{
			return Encoding.UTF8.GetString(data, 0, length);
		}

		/// <summary>Runs of spaces become one space.</summary>
		public static string fgi(string text)
		{
			return Regex.Replace(text, " {2,}", " ");
		}

		/// <summary>A setting's text, or "" where it is not set.</summary>
		public static string ifa(string name)
		{
			lock (_settingsLock)
			{
				if (_settings == null)
				{
					_settings = new Dictionary<string, string>();
					if (File.Exists(SettingsFile))
						foreach (string line in File.ReadAllLines(SettingsFile))
							if (line.Contains("="))
								_settings[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
				string value;
				return _settings.TryGetValue(name, out value) ? value : string.Empty;
			}
		}

		/// <summary>Sets a setting and saves the settings file.</summary>
		public static void ifq(string name, string value)
		{
			ifa(name);
			lock (_settingsLock)
			{
				_settings[name] = value;
				var lines = new List<string>();
				foreach (KeyValuePair<string, string> setting in _settings)
					lines.Add(setting.Key + "=" + setting.Value);
				Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
				File.WriteAllLines(SettingsFile, lines.ToArray());
			}
		}

		/// <summary>A setting that is on unless it is set off.</summary>
		public static bool iez(string name)
		{
			return VidInfo.Utils.CBool(ifa(name), ifa(name).Length == 0);
		}

		/// <summary>A version ("1.2.30") as one number, to compare versions.</summary>
		public static long ifk(string version)
		{
			long number = 0;
			foreach (string part in ifr(version ?? string.Empty, "."))
				number = number * 1000 + VidInfo.Utils.CInt(ExtractDigits(part));
			return number;
		}

		public static bool ier(string name)
		{
			return VidInfo.Utils.CBool(ifa(name));
		}

		/// <summary>A setting's text, or the default where it is not set.</summary>
		public static string ffy(string name, string defaultValue)
		{
			return ifa(name).Length > 0 ? ifa(name) : defaultValue;
		}

		/// <summary>A setting's number, or the default where it is not set.</summary>
		public static int ffy(string name, int defaultValue)
		{
			return VidInfo.Utils.CInt(ifa(name), defaultValue);
		}

		public static long ffy(string name, long defaultValue)
		{
			return VidInfo.Utils.CLng(ifa(name), defaultValue);
		}

		/// <summary>The folder of the program's own files (its settings) with a separator after it.</summary>
		public static string iel()
		{
			return Path.GetDirectoryName(SettingsFile) + Path.DirectorySeparatorChar;
		}

		public static string ETrim(string text)
		{
			return (text ?? string.Empty).Trim();
		}

		public static int EIntTryParse(string text)
		{
			return VidInfo.Utils.CInt(text);
		}

		public static string MCM_String(string name)
		{
			return ifa(name);
		}
	}
}
