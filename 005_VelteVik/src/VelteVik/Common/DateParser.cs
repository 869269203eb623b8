using System;

namespace VelteVik.Common
{
	public static class DateParser
	{
		public static DateTime Parse(string text, DateTime defaultValue)
		{
			DateTime value;
			return DateTime.TryParse(text, out value) ? value : defaultValue;
		}
	}
}
