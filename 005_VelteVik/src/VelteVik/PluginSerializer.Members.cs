using System.Xml.Serialization;

using VelteVik.Common;

namespace VelteVik
{
	public sealed partial class PluginSerializer
	{
		/// <summary>A plug-in's movie details as the plug-in writes them (older plug-ins wrote a Subtitle root).</summary>
		[XmlRoot("MCM_MovieInfo")]
		public sealed class MovieInfo_FromPlugin : MCM_Common.MovieInfo
		{
		}

		/// <summary>True in a debug build: error reports then carry their full details.</summary>
		public static bool hcc()
		{
#if DEBUG
			return true;
#else
			return false;
#endif
		}

		/// <summary>Registered: a licence that has not ended.</summary>
		public static bool ilr()
		{
			return LicenseInfo.cbb.cbm > System.DateTime.Now;
		}

		/// <summary>The registered edition: a licence was given (it may have ended since). The options of this edition stay fixed without it.</summary>
		public static bool imb()
		{
			return LicenseInfo.cbb.cbm != System.DateTime.MinValue;
		}

		public static void iks(string text)
		{
			Utils.iev(text);
		}

		public static void Error_Log_Wrapper(string text)
		{
			Utils.iev(text);
		}

		public static void LogUI(string text)
		{
			Utils.iev(text);
		}

		public static void MCE(string text)
		{
			Utils.iev(text);
		}
	}
}
