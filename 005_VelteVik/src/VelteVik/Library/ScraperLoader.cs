using System.Collections.Generic;
using System.IO;
using System.Reflection;
using VelteVik.Common;

namespace VelteVik
{
	/// <summary>
	/// A metadata plug-in (Plugins/NAME.dll beside the program): its class with the static
	/// SearchByTitleAndYear and FetchByIDs, whose answers are XML that PluginSerializer reads.
	/// </summary>
	public sealed class ScraperLoader
	{
		private readonly System.Type _plugin;

		private ScraperLoader(System.Type plugin)
		{
			_plugin = plugin;
		}

		/// <summary>The plug-in of that name, or null where it is not installed.</summary>
		public static ScraperLoader Load(string name, bool quiet)
		{
			string file = Path.Combine(Utils.ffz(), "Plugins", name + ".dll");
			if (File.Exists(file))
				foreach (System.Type type in Assembly.LoadFrom(file).GetExportedTypes())
					if (type.GetMethod("SearchByTitleAndYear", BindingFlags.Public | BindingFlags.Static) != null)
						return new ScraperLoader(type);
			if (!quiet)
				Utils.Log("No plug-in " + name);
			return null;
		}

		public List<MCM_Common.MovieResult> Search(string title, string year)
		{
			var results = new List<MCM_Common.MovieResult>();
			foreach (string result in (List<string>)_plugin.GetMethod("SearchByTitleAndYear").Invoke(null, new object[] { title, year }))
				results.Add(PluginSerializer.DeserializeMovieResult(result));
			return results;
		}

		/// <summary>A title's details by the plug-in's own id and the outside (IMDb) id.</summary>
		public PluginInfo Lookup(string localId, string externalId)
		{
			PluginSerializer.MovieInfo_FromPlugin info = PluginSerializer.DeserializePluginMovieInfo((string)_plugin.GetMethod("FetchByIDs").Invoke(null, new object[] { localId, externalId }));
			PluginInfo hit = new PluginInfo();
			hit.SetIdentifier(info.Title);
			hit.Title = info.IMDB_ID;
			hit.Version = info.TMDB_ID;
			hit.Copyright = info.Original_Title;
			hit.Website = info.Local_Title;
			hit.License = info.Year;
			return hit;
		}

		public PluginInfo GetById(string id)
		{
			return Lookup(id, string.Empty);
		}
	}

	public static class MovieLookup
	{
		/// <summary>The details of the best result: the first of that year (any year where strictYear is off and none is).</summary>
		public static PluginInfo FindBest(string plugin, string title, string year, List<MCM_Common.MovieResult> results, bool strictYear, bool quiet)
		{
			MCM_Common.MovieResult best = strictYear ? null : results[0];
			foreach (MCM_Common.MovieResult result in results)
				if (result.Year == year)
				{
					best = result;
					break;
				}
			return best == null ? new PluginInfo() : ScraperLoader.Load(plugin, quiet).Lookup(best.ID, string.Empty);
		}
	}
}
