using System.Web;

namespace VelteVik
{
	/// <summary>
	/// The TV services that describe series. Each answers at the address in its setting ("TvdbServer",
	/// "TvAltServer", "TmdbServer"): GET search?name=NAME gives a series id, series/ID the series as XML,
	/// series/ID/SEASON/EPISODE an episode as XML. With no address set, they give nothing.
	/// </summary>
	public sealed class TvShowFetcher
	{
		internal static string Ask(string setting, string path)
		{
			string server = Common.Utils.ifa(setting);
			return server.Length == 0 ? string.Empty : SearchClient.hlh(server.TrimEnd('/') + "/" + path).Trim();
		}

		public string FindSeriesId(string name)
		{
			return Ask("TvdbServer", "search?name=" + HttpUtility.UrlEncode(name));
		}

		public static string GetSeriesXml(string id)
		{
			return Ask("TvdbServer", "series/" + id);
		}

		public static string GetEpisodeXml(string id, string season, string episode)
		{
			return Ask("TvdbServer", "series/" + id + "/" + season + "/" + episode);
		}
	}

	public sealed class TvShowFetcherAlt
	{
		public string FindSeriesId(string name, bool exact)
		{
			return TvShowFetcher.Ask("TvAltServer", "search?name=" + HttpUtility.UrlEncode(name) + (exact ? "&exact=1" : string.Empty));
		}

		public static string GetSeriesXml(string id)
		{
			return TvShowFetcher.Ask("TvAltServer", "series/" + id);
		}

		public static string GetEpisodeXml(string id, string season, string episode)
		{
			return TvShowFetcher.Ask("TvAltServer", "series/" + id + "/" + season + "/" + episode);
		}
	}

	public sealed class TmdbSeriesSource
	{
		public string FindSeriesId(string name, bool exact)
		{
			return TvShowFetcher.Ask("TmdbServer", "search?name=" + HttpUtility.UrlEncode(name) + (exact ? "&exact=1" : string.Empty));
		}

		public static string GetSeriesData(string id)
		{
			return TvShowFetcher.Ask("TmdbServer", "series/" + id);
		}

		public static string GetEpisodeData(string id, string season, string episode)
		{
			return TvShowFetcher.Ask("TmdbServer", "series/" + id + "/" + season + "/" + episode);
		}
	}
}
