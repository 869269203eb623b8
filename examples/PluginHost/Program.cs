using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PluginHost
{
	/// <summary>
	/// Example host: runs one job of a metadata plug-in as the program finds it (the class with the
	/// static SearchByTitleAndYear) and prints its answer, an item a line.
	/// PluginHost.exe PLUGIN.dll JOB [TEXT...], e.g. PluginHost.exe TMDbA.dll SearchByTitleAndYear "Night Shift" ""
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.WriteLine("PluginHost.exe PLUGIN.dll JOB [TEXT...]  (JOB: Vitals, SearchByTitleAndYear, FetchByIDs, GetAllPosters, GetAllBackdrops...)");
				return 1;
			}
			Type plugin = Assembly.LoadFrom(args[0]).GetExportedTypes().First(type => type.GetMethod("SearchByTitleAndYear", BindingFlags.Public | BindingFlags.Static) != null);
			object answer = plugin.GetMethod(args[1]).Invoke(null, args.Skip(2).ToArray<object>());
			foreach (string item in answer as IEnumerable<string> ?? new[] { (string)answer })
				Console.WriteLine(item);
			return 0;
		}
	}
}
