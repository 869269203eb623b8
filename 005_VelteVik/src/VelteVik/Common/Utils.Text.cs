namespace VelteVik.Common
{
	public static partial class Utils
	{
		public static void Log(string text)
		{
			iev(text);
		}

		public static int ToInt(object value)
		{
			return VidInfo.Utils.CInt(value);
		}

		public static long ToLong(object value)
		{
			return VidInfo.Utils.CLng(value);
		}

		public static string SafeTrim(string text)
		{
			return (text ?? string.Empty).Trim();
		}
	}
}
