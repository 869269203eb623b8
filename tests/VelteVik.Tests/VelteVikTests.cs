// Tests of VelteVik's classes through their own code; prints "N passed, N failed".
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Collections.Generic;
using VelteVik;
using VelteVik.Common;
using VelteVik.Downloading;

static partial class VelteVikTests
{
    static int passed, failed;
    static readonly string Dir = Path.Combine(Path.GetTempPath(), "veltevik-tests-" + Process.GetCurrentProcess().Id);

    static void Check(string name, bool ok)
    {
        if (ok) passed++; else failed++;
        Console.WriteLine((ok ? "PASS " : "FAIL ") + name);
    }

    static string Put(string name, string text)
    {
        string path = Path.Combine(Dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    static int Score(string name, int size, bool source)
    {
        Type type = typeof(General).Assembly.GetType("VelteVik.TitleQualityScorer");
        object scorer = Activator.CreateInstance(type, name, size, null);
        return (int)type.GetMethod(source ? "ComputeSourceScore" : "ComputeQualityScore").Invoke(scorer, null);
    }

    // A multi-file .torrent: name, then (path, length) pairs
    static string Torrent(string name, params object[] files)
    {
        var list = new StringBuilder();
        for (int i = 0; i < files.Length; i += 2)
            list.Append("d6:lengthi" + files[i + 1] + "e4:pathl" + files[i].ToString().Length + ":" + files[i] + "ee");
        string path = Path.Combine(Dir, name + ".torrent");
        File.WriteAllText(path, "d4:infod5:filesl" + list + "e4:name" + name.Length + ":" + name + "ee");
        return path;
    }

    static void WriteNfo(MCMCache cache)
    {
        typeof(General).Assembly.GetType("NfoWriter").GetMethod("WriteNfo").Invoke(null, new object[] { cache });
    }

    static FilterRule Rule(FilterRuleType type, object value)
    {
        return new FilterRule { Type = type, Parameter = value };
    }

    [STAThread]
    static int Main()
    {
        Directory.CreateDirectory(Dir);
        // the movie naming template (its setting's name and its field marks are hidden strings): "Title (Year)"
        string field = StringTable.Get(-2123930342), end = StringTable.Get(-2123976093);
        Utils.SettingsFile = Put("settings.ini", MCM_Strings.BaseLanguage + "=German\n" + StringTable.Get(-2124307941) + "=" + field + StringTable.Get(-2124307163) + end + " (" + field + StringTable.Get(-2123929888) + end + ")\n"
            + StringTable.Get(-2124266869) + "=" + Path.Combine(Dir, "library") + "\n"); // the library folder
        try
        {
            // Files: the folder's files come in reading order, hidden ones left out
            Put("media/Movie 10.mkv", "10"); Put("media/Movie 9.mkv", "9"); Put("media/.hidden.mkv", "h");
            string[] files = FileHelper.GetFiles(Path.Combine(Dir, "media"), "*", SearchOption.TopDirectoryOnly, false);
            Check("GetFiles lists visible files in natural order", files.Length == 2 && files[0].EndsWith("Movie 9.mkv") && files[1].EndsWith("Movie 10.mkv"));
            Check("GetFiles of a missing folder is empty", FileHelper.GetFiles(Path.Combine(Dir, "none"), "*", SearchOption.TopDirectoryOnly, false).Length == 0);

            // Copy and move: no overwrite unless forced; a forced copy replaces the target and keeps the source, a forced move removes it
            string a = Put("move/a.txt", "new"), b = Put("move/b.txt", "old");
            Check("CopyFile keeps an existing target", !FileHelper.CopyFile(a, b) && File.ReadAllText(b) == "old");
            Check("MoveOrCopyFile refuses an existing target unless forced", !FileHelper.MoveOrCopyFile(a, b, false, false) && File.Exists(a));
            Check("MoveOrCopyFile forced copy replaces the target and keeps the source", FileHelper.MoveOrCopyFile(a, b, true, false) && File.ReadAllText(a) == "new" && File.ReadAllText(b) == "new");
            Put("move/a.txt", "moved");
            Check("MoveOrCopyFile forced move replaces the target and removes the source", FileHelper.MoveOrCopyFile(a, b, true, true) && !File.Exists(a) && File.ReadAllText(b) == "moved");
            Check("DeleteDirectory removes a folder with its files", FileHelper.DeleteDirectory(Path.Combine(Dir, "move"), DeleteMode.Normal, false) && !Directory.Exists(Path.Combine(Dir, "move")));
            string moved = Path.GetDirectoryName(Put("moving/old/a.txt", "a"));
            Check("a moved folder is missing at its old path at once", FileHelper.DirectoryExists(moved) && FileHelper.MoveDirectory(moved, moved + "-new") && !FileHelper.DirectoryExists(moved));
            string shortcut = Put("shortcut.lnk", "link");
            Check("DeleteFile of links only removes a link", FileHelper.DeleteFile(shortcut, DeleteMode.LinksOnly, false) && !File.Exists(shortcut));

            // Encrypted files read back as written; the file itself holds no plain text
            string secret = Path.Combine(Dir, "secret.dat");
            FileHelper.WriteEncryptedFile(secret, Encoding.UTF8.GetBytes("plug-in settings"));
            Check("WriteEncryptedFile and ReadEncryptedFile round-trip", Encoding.UTF8.GetString(FileHelper.ReadEncryptedFile(secret)) == "plug-in settings" && !File.ReadAllText(secret).Contains("settings"));
            Check("ReadEncryptedFile of a missing file is null", FileHelper.ReadEncryptedFile(secret + ".none") == null);

            // File names: name, extension, parent folder, size
            var info = new FastFileInfo(files[0]);
            Check("FastFileInfo splits a path", info.GetFileName() == "Movie 9.mkv" && info.GetFileNameWithoutExtension() == "Movie 9" && info.GetExtension() == ".mkv" && info.GetDirectoryPath() == Path.Combine(Dir, "media") && info.GetFileSize() == 1);

            // Plug-in data: what is written as XML loads back; broken XML gives an empty result
            var details = new MCM_Common.PluginDetails { Name = "Fetcher", Version = "1.2", PluginSystemVersion = 2.5, PluginType = MCM_Common.PluginTypes.MovieMetaFetcher };
            var back = PluginSerializer.DeserializePluginDetails(PluginSerializer.SerializeToXml(details));
            Check("plug-in details save and load", back.Name == "Fetcher" && back.Version == "1.2" && back.PluginSystemVersion == 2.5 && back.PluginType == MCM_Common.PluginTypes.MovieMetaFetcher);
            var result = PluginSerializer.DeserializeMovieResult(PluginSerializer.SerializeToXml(new MCM_Common.MovieResult { ID = "tt01", Title = "Alien", Year = "1979" }));
            Check("movie result saves and loads", result.ID == "tt01" && result.Title == "Alien" && result.Year == "1979");
            Check("broken movie result XML gives an empty result", PluginSerializer.DeserializeMovieResult("<MovieResult>").Title == string.Empty);
            Check("base language comes from the settings", PluginSerializer.ToLanguageCode() == PluginSerializer.LanguageCode.German && PluginSerializer.ToSublightLanguage() == Sublight.Plugins.SubtitleProvider.Types.Language.German);

            // Filter rules on a torrent: every rule must match; a failing one decides; an unreadable file is untested
            string torrent = Torrent("Movie.2010.1080p-GRP", "Movie.2010.1080p-GRP.mkv", 3000, "sample.mkv", 20);
            var rules = new List<FilterRule> { Rule(FilterRuleType.Title_MustMatch, "movie.*"), Rule(FilterRuleType.Extensions_MustInclude, "MKV"), Rule(FilterRuleType.TotalSize_Minimum, 3000L), Rule(FilterRuleType.Keywords_MustMatch, "-1080p GRP-") };
            Check("torrent passes all its rules", FilterRuleMatcher.MatchAllTorrentRules(torrent, string.Empty, rules) == FilterRuleMatchResult.Matched);
            rules.Add(Rule(FilterRuleType.TotalSize_Maximum, 2000L));
            Check("torrent fails a size rule", FilterRuleMatcher.MatchAllTorrentRules(torrent, string.Empty, rules) == FilterRuleMatchResult.DidNotMatch);
            Check("case-sensitive title rule", FilterRuleMatcher.MatchTorrentRule(torrent, string.Empty, new FilterRule { Type = FilterRuleType.Title_MustMatch, Parameter = "movie.*", CaseSensitive = true }) == FilterRuleMatchResult.DidNotMatch);
            Check("files rule read through the metadata document", FilterRuleMatcher.MatchMetadataRule(torrent, string.Empty, Rule(FilterRuleType.Files_MustNotInclude, "sample")) == FilterRuleMatchResult.DidNotMatch
                && FilterRuleMatcher.MatchMetadataRule(torrent, string.Empty, Rule(FilterRuleType.Extensions_MustNotInclude, "avi")) == FilterRuleMatchResult.Matched);
            Check("unreadable torrent is untested", FilterRuleMatcher.MatchTorrentRule(Put("bad.torrent", "x"), string.Empty, rules[0]) == FilterRuleMatchResult.Untested);
            string release = Put("release.json", "{\"name\": \"Show.S01E01.720p\", \"title\": \"Show\", \"group\": \"720p WEB\", \"files\": [{\"path\": \"show.mkv\", \"size\": 500}]}");
            Check("rules on a release description", FilterRuleMatcher.MatchRuleAgainstFile(release, Rule(FilterRuleType.Keywords_MustNotMatch, "720p.*"), false) == FilterRuleMatchResult.DidNotMatch
                && FilterRuleMatcher.MatchRuleAgainstFile(release, Rule(FilterRuleType.TotalSize_Minimum, 100L), false) == FilterRuleMatchResult.Matched);
            Check("display title is what follows the year", FilterRuleMatcher.FormatDisplayTitle("Movie.2010.1080p-GRP") == "-1080p GRP-");

            // .nfo files: a movie folder's video gets one from its metadata; a series gets one a new episode
            string movie = Path.Combine(Dir, "Alien (1979)");
            Put("Alien (1979)/Alien.mkv", "video");
            Put("Alien (1979)/folder.mcm", "<metadata><title>Alien</title><year>1979</year><type>Movie</type><description>In space.</description><tmdb_id>348</tmdb_id><rating_code>R</rating_code><user_rating>8.5</user_rating><genres>Horror</genres><Director>Scott, Ridley</Director></metadata>");
            WriteNfo(new MCMCache(movie));
            string nfo = File.ReadAllText(Path.Combine(movie, "Alien.mkv.nfo"));
            Check("WriteNfo writes a movie's .nfo", nfo.Contains("<title>Alien</title>") && nfo.Contains("<year>1979</year>") && nfo.Contains("<plot>In space.</plot>") && nfo.Contains("<id>348")
                && nfo.Contains("<mpaa>R</mpaa>") && nfo.Contains("<genre>Horror</genre>") && nfo.Contains("<director>Ridley;Scott,</director>") && nfo.Contains("<scrapperRating>7</scrapperRating>"));
            string show = Path.Combine(Dir, "Show");
            Put("Show/folder.mcm", "<metadata><title>Show</title><type>TV</type><network>BBC</network><rating_code>TV14</rating_code><cast>=cm_actor_name=:Ann Lee=Server_Response=:</cast></metadata>");
            Put("Show/Season 1/Show S01E02.mkv", "video");
            Put("Show/Season 1/Show S01E02.mkv.mcm", "<metadata><title>Pilot</title><description>First.</description><genres>Drama</genres></metadata>");
            Put("Show/Season 1/Show S01E03.mkv", "video");
            Put("Show/Season 1/Show S01E03.mkv.nfo", "kept");
            WriteNfo(new MCMCache(show));
            string episode = File.ReadAllText(Path.Combine(show, "Season 1", "Show S01E02.mkv.nfo"));
            Check("WriteNfo writes each new episode's .nfo", episode.Contains("<episodetitle>Pilot</episodetitle>") && episode.Contains("<season>1</season>") && episode.Contains("<episode>02</episode>")
                && episode.Contains("<studio>BBC</studio>") && episode.Contains("<mpaa>PG-13</mpaa>") && File.ReadAllText(Path.Combine(show, "Season 1", "Show S01E03.mkv.nfo")) == "kept");
            Check("an episode's .nfo names its cast as actors, not as countries", episode.Contains("<actor><name>Ann Lee</name></actor>") && !episode.Contains("<countries>"));
            Put("Tom & Jerry/Tom.mkv", "video");
            Put("Tom & Jerry/folder.mcm", "<metadata><title>Tom &amp; Jerry</title><type>Movie</type></metadata>");
            WriteNfo(new MCMCache(Path.Combine(Dir, "Tom & Jerry")));
            Check("a title's ampersand is written escaped", File.ReadAllText(Path.Combine(Dir, "Tom & Jerry", "Tom.mkv.nfo")).Contains("<title>Tom &amp; Jerry</title>"));
            WriteNfo(new MCMCache(Path.Combine(Dir, "nowhere")));
            Check("WriteNfo of a missing folder writes nothing", !Directory.Exists(Path.Combine(Dir, "nowhere")));

            Check("BuildMediaName fills the naming template from the title's record", PluginSerializer.BuildMediaName(movie, false, 0) == "Alien (1979)");
            Put("Heat/Heat.mkv", "video");
            Put("Heat/folder.mcm", "<metadata><title>Heat</title><type>Movie</type></metadata>");
            Check("a movie with no year keeps no year field in its name", PluginSerializer.BuildMediaName(Path.Combine(Dir, "Heat"), false, 0) == "Heat ()");

            // Resolving files: an episode of a series in the library; an episode tagged by its own record; an unknown show
            Put("library/The Show/folder.mcm", "<metadata><title>The Show</title><type>TV</type><tvdb_id>123</tvdb_id></metadata>");
            var resolver = new MediaFileResolver(Put("downloads/The.Show.S01E02.720p.mkv", "video"));
            Check("an episode of a library series resolves", resolver.ResultState == ResolveState.Episode && resolver.IsSeriesResolved() && resolver.Show.SeriesId == "123"
                && resolver.Show.SeriesName == "The Show" && resolver.Show.Season == "01" && resolver.Show.Episode == "02");
            Put("recordings/Recording.mkv.mcm", "<metadata><type>TV</type><tvdb_id>555</tvdb_id><season>2</season><episode>5</episode></metadata>");
            resolver = new MediaFileResolver(Put("recordings/Recording.mkv", "video"));
            Check("a tagged episode resolves by its record", resolver.ResultState == ResolveState.Episode && resolver.Show.SeriesId == "555" && resolver.Show.Season == "2" && resolver.Show.Episode == "5");
            resolver = new MediaFileResolver(Put("downloads/Unknown.Show.S03E04.mkv", "video"));
            Check("an unknown show does not resolve", !resolver.HasAnyMatch() && resolver.ResultState == ResolveState.None);
            Check("a record file is not resolved", new MediaFileResolver(Path.Combine(Dir, "library", "The Show", "folder.mcm")).FilePath == string.Empty);

            // Start: no answer from the makers' site is no update; the notice last shown is kept in the settings file
            StartupHelper.WriteLog("2.0");
            Check("start notices", !StartupHelper.IsUpdateAvailable() && File.ReadAllText(Utils.SettingsFile).Contains(StringTable.emz(-2124273008) + "=2.0"));

            // Media details as the information service answers them, kept in the video's metadata document
            string video = Put("media/Movie.1080x.mkv", "video");
            AppCache.Instance().Add("r5ewr8erwtwer", video, "MCMAPIRESPONSE=OK :piwukxm1080:piwubg :piwemqyogx1920:piweqmkjgx :qtrefd__IdDuration5400:qtrefd__IdDurationUUUUUUU", DateTime.Now.AddMinutes(5));
            var details2 = new MediaMetadata(video);
            Check("media details read from the service's answer", details2.HasMetadata() && details2.GetHeight() == 1080 && details2.GetWidth() == 1920 && details2.GetRuntime().TotalMinutes == 90);
            details2.SaveMetadata(video, false);
            var saved = MetadataDocument.Open(video);
            Check("media details saved with their resolution class", saved.GetValue("Video/Duration") == "90" && saved.GetValue("Video/Resolution") == "WWWWWWWWHD3140WWWWWWWW");
            Check("no service answer, no details", !new MediaMetadata(Put("media/other.mkv", "video")).HasMetadata());
            string named = Put("media/Movie_720p.mkv", "video");
            new MediaMetadata(named).SaveMetadata(named, false);
            Check("a release's resolution class is read from its name", MetadataDocument.Open(named).GetValue("Video/Resolution") == "WWWWWWWWOHD3648WWWWWWWW");
            Check("quality score", MediaMetadata.ComputeScore("h264", "Q1080", "8000", "REMUX", "5", "1536000") == 80 && MediaMetadata.ComputeScore("h264", "", "", "", "", "") == 0);
            Check("a Blu-ray CD scores below a Blu-ray rip", MediaMetadata.ComputeScore("", "", "", "BLURAY.CD", "", "") < MediaMetadata.ComputeScore("", "", "", "BLURAYRIP", "", ""));

            // Text layout: brackets open an indented block, their content starts on a new line, closing ones end it
            Check("TextFormatter lays out nested JSON", TextFormatter.Beautify("{\"a\":1,\"b\":[2,3],\"c\":{\"d\":\"x y\"}}").Replace("\r", "")
                == "{\n    \"a\" : 1 , \"b\" : [\n        2 , 3\n    ] , \"c\" : {\n        \"d\" : \"x y\"\n    }\n}");

            // Title quality: bigger files score higher
            Check("title quality rises with size", Score("movie", 10240, false) == 10 && Score("movie", 900, false) == 3 && Score("movie", 100, false) == 0);

            // Categories: a folded variant takes its keyword's label; a marker group's first keyword wins; else the default
            Check("Categorize folds a variant into its keyword", General.Categorize("x " + StringTable.Get(-2123942787)) == StringTable.Get(-2124259068));
            Check("Categorize marker group", General.Categorize(StringTable.Get(-2124243686) + StringTable.Get(-2124243823) + StringTable.Get(-2123940115)) == StringTable.Get(-2123945395));
            Check("Categorize default", General.Categorize("plain") == StringTable.Get(-2124339550));

            // Error reports name the exception, its message and the inner one
            Exception error;
            try { throw new InvalidOperationException("outer", new IOException("inner")); } catch (Exception ex) { error = ex; }
            string report = DiagnosticsHelper.DescribeExceptionChain(error);
            Check("error report carries the chain", report.Contains("InvalidOperationException") && report.Contains("outer") && report.Contains("inner"));
            Check("error report of no exception", DiagnosticsHelper.DescribeException(null) == StringTable.emz(-2124244026));

            // Checksums: CRC-32 of the standard check string
            Check("Crc32Hasher", BitConverter.ToString(new Crc32Hasher().ComputeHash(Encoding.ASCII.GetBytes("123456789"))) == "CB-F4-39-26");

            WindowTests();
        }
        catch (Exception ex)
        {
            Check("no unexpected exception: " + ex, false);
        }
        finally
        {
            try { Directory.Delete(Dir, true); } catch { }
        }
        Console.WriteLine(passed + " passed, " + failed + " failed");
        return failed > 0 ? 1 : 0;
    }
}
