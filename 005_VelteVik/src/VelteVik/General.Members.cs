using System.Collections.Generic;

namespace VelteVik
{
	public sealed partial class General
	{
		/// <summary>Sorts file and folder names as a person reads them (numbers by value).</summary>
		public static List<string> haq(List<string> list)
		{
			return VidInfo.Utils.ReSortList(list);
		}
	}
}
