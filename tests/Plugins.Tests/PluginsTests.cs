// Tests of the metadata and subtitle plug-ins through their own code, against the sites' stand-in; prints "N passed, N failed".
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using Sublight.Plugins.SubtitleProvider;
using Sublight.Plugins.SubtitleProvider.Types;
using VelteVik;

static class PluginsTests
{
    static int passed, failed;
    static readonly string Dir = Path.Combine(Path.GetTempPath(), "plugins-tests-" + Process.GetCurrentProcess().Id);

    static void Check(string name, bool ok)
    {
        if (ok) passed++; else failed++;
        Console.WriteLine((ok ? "PASS " : "FAIL ") + name);
    }

    static string Results(List<string> results)
    {
        return string.Join(" ", results.Select(PluginSerializer.DeserializeMovieResult).Select(r => r.ID + ":" + r.Title + ":" + r.Year));
    }

    static MCM_Common.MovieInfo Info(string xml)
    {
        return (MCM_Common.MovieInfo)new XmlSerializer(typeof(MCM_Common.MovieInfo)).Deserialize(new StringReader(xml));
    }

    static int Main()
    {
        Directory.CreateDirectory(Path.Combine(Dir, "people"));
        VelteVik.Common.Utils.SettingsFile = Path.Combine(Dir, "settings.ini");
        VelteVik.Common.Utils.ifq("ThumbnailLocation", Path.Combine(Dir, "people"));
        WebStandIn.Server.Start(8781);
        try
        {
            CdUniverse();
            Imdb();
            Tmdb();
            Subtitles();
            Offline();
        }
        catch (Exception ex)
        {
            Check("no exception: " + ex, false);
        }
        Console.WriteLine(passed + " passed, " + failed + " failed");
        return failed > 0 ? 1 : 0;
    }

    static void CdUniverse()
    {
        Check("cdUniverse: a search passes the site's age check (its cookie kept), lists both catalogues and tidies a trailing 1",
            Results(cdUniverse.MCMInterface.SearchByTitleAndYear("Velvet Rooms", "")) == "1004:Velvet Rooms: 1005:Velvet Rooms 2:");
        string xml = cdUniverse.MCMInterface.FetchByIDs("1003", "");
        PluginSerializer.MovieInfo_FromPlugin read = PluginSerializer.DeserializePluginMovieInfo(xml);
        MCM_Common.MovieInfo info = Info(xml);
        Check("cdUniverse: a product's details, as the program reads them",
            read.Title == "Night Shift" && read.Year == "2015" && info.IMDBscore == "5" && info.AllCastAndCrew == "Lou Star*actor*|" && info.Director == "Rae Park"
            && info.Studios == "Velvet Pictures" && string.Join("|", info.AllGenres) == "Adult|Comedy" && info.Summary == "Nurses on a night shift." && info.MPAArating == "X-Rated"
            && info.PosterURL == "http://images.cduniverse.com/Large/1003.jpg");
        Check("cdUniverse: a product's large poster; none for an unknown product",
            cdUniverse.MCMInterface.GetAllPosters("1004", "").SequenceEqual(new[] { "http://images.cduniverse.com/Large/1004.jpg" }) && cdUniverse.MCMInterface.GetAllPosters("999", "").Length == 0);
    }

    static void Imdb()
    {
        Check("IMDb: a search lists each title once, from the lister and the find pages",
            Results(IMDB.SYRAVIAInterface.SearchByTitleAndYear("Night Harbour", "")) == "tt0400001:Night Harbour:2004 tt0400002:Night Harbour II:2008");
        MCM_Common.MovieInfo info = Info(IMDB.SYRAVIAInterface.FetchByIDs("tt0400001", ""));
        Check("IMDb: a title's details from its main, reference, plot and parental pages",
            info.Title == "Night Harbour" && info.Year == "2004" && info.IMDBscore == "7.4" && info.NumberOfVotes == "15234" && info.MPAArating == "PG-13" && info.Runtime == "112"
            && info.Budget == "1500000" && info.Revenue == "4200000" && info.Studios == "Harbour Films" && string.Join("|", info.AllGenres) == "Drama|Thriller"
            && string.Join("|", info.Writers) == "Ben Cole" && info.AllCastAndCrew == "Jane Doe*Actor*Mara|John Roe*Actor*Tom|Ann Lee*Director*|"
            && info.ParentalRatingSummary.Contains("Violence & Gore: 3") && info.Summary.StartsWith("A harbour pilot") && info.TheatricalRelease == "2004-03-12");
        Check("IMDb: a runtime under an hour (PT45M) is its minutes",
            Info(IMDB.SYRAVIAInterface.FetchByIDsVeryBasic("tt0400002")).Runtime == "45");
        Check("IMDb: a title's poster, its size cut from the address",
            IMDB.SYRAVIAInterface.GetAllPosters("tt0400001", "").SequenceEqual(new[] { "https://m.media-amazon.com/images/M/tt0400001@.jpg" }));
    }

    static void Tmdb()
    {
        MCM_Common.PluginDetails details = PluginSerializer.DeserializePluginDetails(TMDbA.MCMInterface.Vitals());
        Check("TMDbA: the program reads its vitals", details.PluginType == MCM_Common.PluginTypes.AdultMetaFetcher && details.SourceType == MCM_Common.PluginSourceType.API && details.Version == "1.09");
        Check("TMDbA: a search keeps the adult titles only", Results(TMDbA.MCMInterface.SearchByTitleAndYear("Night", "")) == "5103:Night Shift:2015");
        Check("TMDbA: a quiet search reads every page of results",
            Results(TMDbA.MCMInterface.SearchByTitleAndYearQuietly("night", "")) == "5101:Night Harbour:2004 5102:Night Harbour II:2008 5103:Night Shift:2015");

        string plugins = Path.Combine(VelteVik.Common.Utils.ffz(), "Plugins");
        Directory.CreateDirectory(plugins);
        File.Copy(typeof(TMDbA.MCMInterface).Assembly.Location, Path.Combine(plugins, "TMDbA.dll"), true);
        Check("the program loads the plug-in from its Plugins folder and searches through it",
            string.Join(" ", ScraperLoader.Load("TMDbA", true).Search("Night", "").Select(r => r.ID)) == "5103");

        MCM_Common.MovieInfo info = Info(TMDbA.MCMInterface.FetchByIDs("5101", ""));
        Check("TMDbA: a movie's details from its record, casts, images, releases, trailers, keywords, collection and similar movies",
            info.Title == "Night Harbour" && info.TMDB_ID == "5101" && info.IMDB_ID == "tt0400001" && info.Year == "2004" && info.Runtime == "112" && info.MPAArating == "PG-13"
            && string.Join("|", info.AllGenres) == "Drama|Thriller|X-Rated" && info.Studios == "Harbour Films" && info.Director == "Ann Lee" && string.Join("|", info.Writers) == "Ben Cole"
            && info.AllCastAndCrew == "Jane Doe*actor*Mara*https://image.tmdb.org/t/p/w300_and_h450_bestv2/jane.jpg|John Roe*actor*Tom*|"
            && info.Trailer == "http://www.youtube.com/watch?v=nh2004" && info.PosterURL == "http://image.tmdb.org/t/p/original/nh-en.jpg"
            && info.Extra.Contains("CollectionName||Night Harbour**") && info.Extra.Contains("Keywords||harbour@@ship**") && info.Extra.Contains("SimilarMovies||Night Harbour II**"));
        Check("TMDbA: a cast member's photo is saved in their folder under the thumbnail setting's folder",
            File.Exists(Path.Combine(Dir, "people") + "\\J\\Jane Doe\\folder.jpg") && !File.Exists(Path.Combine(Dir, "people") + "\\J\\John Roe\\folder.jpg"));
        Check("TMDbA: posters in the set language first, then those of no language, then the rest; backdrops likewise",
            TMDbA.MCMInterface.GetAllPosters("5101", "").Select(Path.GetFileName).SequenceEqual(new[] { "nh-en.jpg", "nh.jpg", "nh-de.jpg" })
            && TMDbA.MCMInterface.GetAllBackdrops("5101", "").SequenceEqual(new[] { "http://image.tmdb.org/t/p/original/nh-back.jpg" }));
        VelteVik.Common.Utils.ifq("TMDb_LanguageAbbreviation", "de");
        Check("TMDbA: the language setting puts that language's posters first",
            TMDbA.MCMInterface.GetAllPosters("5101", "").Select(Path.GetFileName).SequenceEqual(new[] { "nh-de.jpg", "nh.jpg", "nh-en.jpg" }));
        VelteVik.Common.Utils.ifq("TMDb_LanguageAbbreviation", "en");
    }

    static string Found(string title, params SearchFilter[] filter)
    {
        string error;
        SubtitleBasicInfo[] found = ((ISubtitleProvider)new OpenSubtitles()).Search(title, filter, out error);
        return found == null ? error : string.Join(" ", found.Cast<SubtitleInfo>().Select(s => s.Id + ":" + s.Language + ":" + s.FPS + (s.Season > 0 ? ":" + s.Season + "x" + s.Episode : string.Empty)));
    }

    static void Subtitles()
    {
        string error;
        SubtitleInfo info = (SubtitleInfo)new OpenSubtitles().Search("night harbour", null, out error)[0];
        Check("OpenSubtitles: a search lists each found title's subtitles, the site's language names and frame rates read as the host's",
            Found("Night Harbour") == "90011:English:NTSC_Film 90012:Brazilian:PAL_Video 90021:German:NTSC_Print 90022:Default:Other"
            && info.Title == "Night Harbour" && info.Year == 2004 && info.Release == "Night.Harbour.2004.DVDRip" && info.PublishDate == new DateTime(2005, 2, 1)
            && info.MediaCount == 1 && info.Publisher == "anna" && info.Imdb == "http://www.imdb.com/title/tt0400001");
        Check("OpenSubtitles: a series' season and episode: down the series' episode links, only that episode's subtitles (S01E02 or 1x03, not S01E12 for episode 1)",
            Found("Harbour Watch", new SearchFilterSeason { Value = "1" }, new SearchFilterEpisode { Value = "2" }) == "90102:English:PAL_Video:1x2"
            && Found("Harbour Watch", new SearchFilterSeason { Value = "1" }, new SearchFilterEpisode { Value = "3" }) == "90103:English:PAL_Video:1x3"
            && Found("Harbour Watch", new SearchFilterSeason { Value = "1" }, new SearchFilterEpisode { Value = "1" }) == string.Empty);
        Check("OpenSubtitles: a subtitle the site lists with no date is left out, the others are found",
            Found("Harbour Watch", new SearchFilterSeason { Value = "1" }, new SearchFilterEpisode { Value = "12" }) == "90112:English:PAL_Video:1x12");
        Check("OpenSubtitles: the host's language and result-count filters",
            Found("Night Harbour", new SearchFilterLanguage { Value = "German" }) == "90021:German:NTSC_Print"
            && Found("Night Harbour", new SearchFilterMaxResults { Value = "1" }) == "90011:English:NTSC_Film");
        ISubtitleProvider provider = new OpenSubtitles();
        Check("OpenSubtitles: a subtitle's file by its id; none for an unknown id",
            System.Text.Encoding.UTF8.GetString(provider.DownloadById("90102")) == "1\r\n00:00:01,000 --> 00:00:05,000\r\nThe storm closes the harbour.\r\n"
            && provider.DownloadById("1") == null);
    }

    static void Offline()
    {
        IWebProxy sites = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://localhost:1");
        Check("a site that gives no answer: no results and no exception",
            cdUniverse.MCMInterface.SearchByTitleAndYear("Velvet Rooms", "").Count == 0 && IMDB.SYRAVIAInterface.SearchByTitleAndYear("Night Harbour", "").Count == 0
            && TMDbA.MCMInterface.SearchByTitleAndYear("Night", "").Count == 0);
        Check("OpenSubtitles: a site that gives no answer: no results, the error told", Found("Night Harbour").StartsWith("Error searching subtitles: "));
        WebRequest.DefaultWebProxy = sites;
    }
}
