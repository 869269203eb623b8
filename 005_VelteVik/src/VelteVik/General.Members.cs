using System.Collections.Generic;

namespace VelteVik
{
	public sealed partial class General
	{
		/// <summary>Sorts file and folder names as a person reads them (numbers by value).</summary>
		/// <summary>The series title of a TV service's XML (SeriesName, else title or name).</summary>
		public static string ExtractTitle(string xml)
		{
			System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(xml ?? string.Empty, "<(SeriesName|title|name)>([^<]*)</");
			return match.Success ? System.Net.WebUtility.HtmlDecode(match.Groups[2].Value) : string.Empty;
		}

		public static List<string> haq(List<string> list)
		{
			return VidInfo.Utils.ReSortList(list);
		}
	}
}
