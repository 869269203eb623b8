using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Sublight.Plugins.SubtitleProvider;
using Sublight.Plugins.SubtitleProvider.Types;

namespace SubtitleHost
{
	/// <summary>
	/// Example host: loads a subtitle-provider plug-in and searches subtitles for a title (and a series'
	/// season and episode), a result a line, or saves one subtitle by its id.
	/// SubtitleHost.exe PLUGIN.dll search TITLE [SEASON EPISODE] | SubtitleHost.exe PLUGIN.dll download ID FILE
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 3 || (args[1] != "search" && args.Length < 4))
			{
				Console.WriteLine("SubtitleHost.exe PLUGIN.dll search TITLE [SEASON EPISODE] | SubtitleHost.exe PLUGIN.dll download ID FILE");
				return 1;
			}
			Type type = Assembly.LoadFrom(args[0]).GetExportedTypes().First(t => typeof(ISubtitleProvider).IsAssignableFrom(t));
			ISubtitleProvider provider = (ISubtitleProvider)Activator.CreateInstance(type);
			if (args[1] == "download")
			{
				byte[] file = provider.DownloadById(args[2]);
				if (file == null)
				{
					Console.WriteLine("No subtitle " + args[2]);
					return 1;
				}
				File.WriteAllBytes(args[3], file);
				Console.WriteLine("Saved " + args[3] + " from " + ((ISubtitleProviderInfo)provider).ShortName + " (" + provider.GetDownloadUrl(args[2]) + ")");
				return 0;
			}
			SearchFilter[] filter = args.Length < 5 ? new SearchFilter[0] : new SearchFilter[] { new SearchFilterSeason { Value = args[3] }, new SearchFilterEpisode { Value = args[4] } };
			string error;
			SubtitleBasicInfo[] found = provider.Search(args[2], filter, out error);
			if (found == null)
			{
				Console.WriteLine(error);
				return 1;
			}
			foreach (SubtitleInfo info in found)
				Console.WriteLine(info.Id + "  " + info.Language + "  " + info.Title + " (" + info.Year + ")  " + info.Release + "  " + info.FPS);
			return 0;
		}
	}
}
