/*
 * Scrapes imdb.com to search films by title and to build movie metadata records, returning results
 * serialized with Utils.SerializeObject. The searches try up to five query pages, parse list-style
 * or find-style result markup into MovieResult strings, and stop early when a query lands on a
 * single title page. The fetches download a title's main page, and in the fuller variants its
 * reference, plot summary and parental guide pages, fill a MovieInfo through cascades of markup
 * lookups, and call FixSomeFields last to fill remaining gaps from JSON-LD and the reference page.
 * FixMovieTitle and FixMPAA normalize titles and ratings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace IMDB
{
    /// <summary>
    /// Holds only static members, so nothing is shared between calls except the Tag constant, and
    /// each search or fetch starts from fresh page downloads.
    /// </summary>
    public class SYRAVIAInterface
    {
        /// <summary>
        /// Prefix put in front of every message this class logs, so its lines can be told apart in
        /// the shared log; the tags are passed to Utils.Logger as part of the text.
        /// </summary>
        const string Tag = "<color=#000000><backcolor=#F1D976><b>IMDb.com:</b></backcolor></color>  ";

        /// <summary>
        /// Builds the plugin's self-description, marking it as a movie metadata fetcher whose
        /// source type is Scrape, and returns it serialized the same way every other public method
        /// here returns its results.
        /// </summary>
        public static string Vitals()
        {
            SYRAVIA_Common.PluginDetails plugIn = new SYRAVIA_Common.PluginDetails();

            plugIn.Author = "Brightwave Software, Inc.";
            plugIn.Name = "IMDb metadata fetcher for Brightwave Software.";
            plugIn.PluginSystemVersion = 2.4;
            plugIn.PluginType = SYRAVIA_Common.PluginTypes.MovieMetaFetcher;
            plugIn.ReleaseDate = "2019/08/19";
            plugIn.Version = "4.03";
            plugIn.Source = "imdb.com";
            plugIn.SourceType = SYRAVIA_Common.PluginSourceType.Scrape;

            return Utils.SerializeObject(plugIn);
        }

        /// <summary>
        /// Returns serialized MovieResult entries for a title. The list is empty when nothing
        /// matches, when imdb.com cannot be reached on the first pass, or when anything outside the
        /// per-result try blocks throws. Entries appear in the order found, so results from
        /// earlier, narrower queries come first.
        /// </summary>
        public static List<string> SearchByTitleAndYear(string sTitle, string sYear)
        {
            try
            {
                // With no year given, sTitle is treated as a folder-style name and split by
                // Utils.ConvertFolderToTitleAndYear; only the cleaned title part goes into the
                // query URLs.
                if (string.IsNullOrEmpty(sYear))
                {
                    string sOnlyTitle = string.Empty;
                    string sOnlyYear = string.Empty;
                    Utils.ConvertFolderToTitleAndYear(sTitle, out sOnlyTitle, out sOnlyYear, true);
                    sTitle = FixMovieTitle(sOnlyTitle);
                    sYear = sOnlyYear;
                }

                List<string> sResults = new List<string>();
                // Five passes with progressively broader queries: pass 1 searches feature titles
                // with vote-count and runtime filters, pass 2 drops the title-type filter, pass 3
                // drops every filter, pass 4 uses the exact-match find page and pass 5 the plain
                // find page. Results accumulate across passes, so a title found twice is kept
                // once.
                for (int i = 1; i <= 5; i++)
                {
                    // Per-page cap on how many parsed entries are considered; the fifth, broadest
                    // pass raises it to 25. The count drops for each entry reached, whether or not
                    // it was new to the list.
                    int iMaxResults = 10;
                    string sContent = string.Empty;
                    if (i == 1)
                    {
                        // The title is URL-encoded so spaces and symbols survive the query string,
                        // e.g. "Alien & Co" is sent as "Alien+%26+Co".
                        sContent = Utils.PageFetch("http://www.imdb.com/search/title?title=" + HttpUtility.UrlEncode(sTitle) + "&title_type=feature&num_votes=5000,&runtime=70,&view=simple&sort=moviemeter,asc");
                    }
                    else if (i == 2)
                    {
                        sContent = Utils.PageFetch("http://www.imdb.com/search/title?title=" + HttpUtility.UrlEncode(sTitle) + "&num_votes=5000,&runtime=70,&view=simple&sort=moviemeter,asc");
                    }
                    else if (i == 3)
                    {
                        sContent = Utils.PageFetch("http://www.imdb.com/search/title?title=" + HttpUtility.UrlEncode(sTitle) + "&view=simple&sort=moviemeter,asc");
                    }
                    else if (i == 4)
                    {
                        // The find pages use different markup from the search pages, so their
                        // results are parsed by the Titles branch further down.
                        sContent = Utils.PageFetch("http://www.imdb.com/find?exact=true&s=tt&q=" + HttpUtility.UrlEncode(sTitle));
                    }
                    else
                    {
                        sContent = Utils.PageFetch("http://www.imdb.com/find?s=ft&q=" + HttpUtility.UrlEncode(sTitle));
                        iMaxResults = 25;
                    }

                    // PageFetch signals failures with these marker strings instead of throwing;
                    // either one ends the whole search and returns whatever earlier passes
                    // collected.
                    if (sContent == "[timeout]")
                    {
                        Utils.Logger(Tag + @"<color=#B00000><u><b>it appears that imdb.com is offline</b></u></color>");
                        return sResults;
                    }

                    if (sContent.StartsWith("[exception: "))
                    {
                        Utils.Logger(Tag + @"<color=#B00000><u><b>imdb.com is online, but experiencing technical difficulties</b></u></color>");
                        return sResults;
                    }

                    // direct hit
                    if (sContent.Contains(@"<link rel=""canonical"" href=""http://www.imdb.com/title/tt"))
                    {
                        // A canonical title link means the query went straight to one title's
                        // page, so that page's <title> text is split into title and year and
                        // becomes the result; the method returns here without trying later passes.
                        sTitle = FixMovieTitle(Utils.ChopperBlank(sContent, "<title>", "</title>"));
                        string sOnlyTitle = string.Empty;
                        string sOnlyYear = string.Empty;
                        Utils.ConvertFolderToTitleAndYear(sTitle, out sOnlyTitle, out sOnlyYear, true);
                        sOnlyTitle = FixMovieTitle(Utils.UnHTML(sOnlyTitle));

                        // The ID logged and stored is the path segment after /title/ in the
                        // canonical link, e.g. "tt0123456".
                        Utils.Logger(Tag + @"Found #" + Utils.ChopperBlank(sContent, @"<link rel=""canonical"" href=""http://www.imdb.com/title/", @"/"" />") + @", """ + sOnlyTitle + @""" (" + sOnlyYear + @")");
                        sResults.Add(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = Utils.ChopperBlank(sContent, @"<link rel=""canonical"" href=""http://www.imdb.com/title/", @"/"" />"), Title = sOnlyTitle, Year = sOnlyYear }));
                        // The "Also Known As" line, if present, is added as a second result with
                        // the same ID and year so the title can also be matched on its alternate
                        // name; the Contains check keeps it out when it serializes identically to
                        // the first entry.
                        string sAKA = FixMovieTitle(Utils.UnHTML(Utils.ChopperBlank(sContent, "<h4 class=\"inline\">Also Known As:</h4>", "\n")));
                        if (!string.IsNullOrEmpty(sAKA))
                        {
                            Utils.Logger(Tag + @"... AKA """ + sAKA + "\"");
                            if (!sResults.Contains(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = Utils.ChopperBlank(sContent, @"<link rel=""canonical"" href=""http://www.imdb.com/title/", @"/"" />"), Title = sAKA, Year = sOnlyYear })))
                            {
                                sResults.Add(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = Utils.ChopperBlank(sContent, @"<link rel=""canonical"" href=""http://www.imdb.com/title/", @"/"" />"), Title = sAKA, Year = sOnlyYear }));
                            }
                        }
                        return sResults;
                    }

                    if (sResults.Count >= (10 * (i + 1)))
                    {
                        break;
                    }

                    // List-style search pages: the text after the lister-list container is split
                    // into one chunk per result item, and chunks without a title link are skipped.
                    if (sContent.Contains("<div class=\"lister-item mode-simple\">"))
                    {
                        foreach (string s in Utils.ChopperBlank(sContent, "<div class=\"lister-list\">").Split(new string[] { "<div class=\"lister-item mode-simple\">" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (s.Contains("<a href=\"/title/tt"))
                            {
                                // TV series, episodes and video games are filtered out by the type
                                // labels in their markup.
                                if (!s.Contains("(TV Series)") && !s.Contains("(TV Episode)") && !s.Contains("(Video Game)"))
                                {
                                    // Title comes from the poster image's alt text, and the year
                                    // from the parenthesized text inside the lister-item-year
                                    // span.
                                    string sT = Utils.UnHTML(Utils.StripHTML(Utils.ChopperBlank(s, "<img alt=\"", "\""))).Trim();
                                    // For an href like "/title/tt0123456/", the digits between
                                    // "/tt" and the next "/" are taken and re-prefixed, giving
                                    // "tt0123456".
                                    string sID = "tt" + Utils.Chopper(Utils.ChopperBlank(s, "<a href=\"", "\""), @"/tt", "/");
                                    string sY = Utils.ChopperBlank(Utils.ChopperBlank(s, "class=\"lister-item-year", "</span>"), ">(", ")").Trim();

                                    // Disambiguation suffixes such as " (II)" and the " (Video)"
                                    // label are removed; each pattern includes the closing
                                    // parenthesis, so " (I)" does not cut into " (II)".
                                    sT = Utils.StringReplace(sT, " (I)", "");
                                    sT = Utils.StringReplace(sT, " (II)", "");
                                    sT = Utils.StringReplace(sT, " (III)", "");
                                    sT = Utils.StringReplace(sT, " (IV)", "");
                                    sT = Utils.StringReplace(sT, " (V)", "");
                                    sT = Utils.StringReplace(sT, " (VI)", "");
                                    sT = Utils.StringReplace(sT, " (VII)", "");
                                    sT = Utils.StringReplace(sT, " (VIII)", "");
                                    sT = Utils.StringReplace(sT, " (IX)", "");
                                    sT = Utils.StringReplace(sT, " (X)", "");
                                    sT = Utils.StringReplace(sT, " (Video)", "");

                                    // A failure on one entry is swallowed so the rest of the page
                                    // still parses; that entry is then neither added nor counted
                                    // against iMaxResults.
                                    try
                                    {
                                        Utils.Logger(Tag + @"Found #" + Utils.Chopper(sID, @"/tt", "/") + @", """ + sT + @""" (" + sY + @")");
                                        // Entries are compared by their serialized form, so two
                                        // results count as duplicates only when ID, title and year
                                        // all match.
                                        if (!sResults.Contains(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = sID, Title = sT, Year = sY })))
                                        {
                                            sResults.Add(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = sID, Title = sT, Year = sY }));
                                        }
                                        // Pre-decrement: with iMaxResults at 10, the tenth entry
                                        // reached makes it 0 and stops this page.
                                        if (--iMaxResults == 0) break;
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    else if (sContent.Contains("<a name=\"tt\"></a>Titles</h3>"))
                    {
                        // Find-style pages: the Titles section up to the end of its table is split
                        // on the findResult row marker, one chunk per row.
                        foreach (string s in Utils.ChopperBlank(sContent, "<a name=\"tt\"></a>Titles</h3>", "</tr></table>").Split(new string[] { @"<tr class=""findResult" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (s.Contains(@"<a href=""/title/tt"))
                            {
                                if (!s.Contains("(TV Series)") && !s.Contains("(TV Episode)") && !s.Contains("(Video Game)"))
                                {
                                    // Title text is taken from the result_text cell after its
                                    // link's opening tag, with anchor tags and HTML removed; it
                                    // still carries the year in parentheses, which
                                    // ConvertFolderToTitleAndYear splits out below.
                                    string sT = Utils.UnHTML(Utils.StripHTML(Utils.ChopperBlank(Utils.ChopperBlank(Utils.ChopperBlank(s, @"<td class=""result_text"">"), "<a ", "</td>"), ">").Replace("</a>", string.Empty).Trim()));
                                    string sID = "tt" + Utils.Chopper(Utils.ChopperBlank(s, @"<a href=""", "\""), @"/tt", "/");
                                    sT = Utils.StringReplace(sT, " (I)", "");
                                    sT = Utils.StringReplace(sT, " (II)", "");
                                    sT = Utils.StringReplace(sT, " (III)", "");
                                    sT = Utils.StringReplace(sT, " (IV)", "");
                                    sT = Utils.StringReplace(sT, " (V)", "");
                                    sT = Utils.StringReplace(sT, " (VI)", "");
                                    sT = Utils.StringReplace(sT, " (VII)", "");
                                    sT = Utils.StringReplace(sT, " (VIII)", "");
                                    sT = Utils.StringReplace(sT, " (IX)", "");
                                    sT = Utils.StringReplace(sT, " (X)", "");
                                    sT = Utils.StringReplace(sT, " (Video)", "");

                                    try
                                    {

                                        string sOnlyTitle = string.Empty;
                                        string sOnlyYear = string.Empty;
                                        // Unlike the list branch, title and year here come from
                                        // splitting the combined result text, and the title part
                                        // is cleaned again with FixMovieTitle.
                                        Utils.ConvertFolderToTitleAndYear(sT, out sOnlyTitle, out sOnlyYear, true);
                                        sOnlyTitle = FixMovieTitle(Utils.UnHTML(sOnlyTitle));

                                        Utils.Logger(Tag + @"Found #" + Utils.Chopper(sID, @"/tt", "/") + @", """ + sOnlyTitle + @""" (" + sOnlyYear + @")");
                                        if (!sResults.Contains(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = sID, Title = sOnlyTitle, Year = sOnlyYear })))
                                        {
                                            sResults.Add(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = sID, Title = sOnlyTitle, Year = sOnlyYear }));
                                        }
                                        if (--iMaxResults == 0) break;
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                }

                // Reached after all five passes; the list may hold entries from several query
                // styles.
                return sResults;
            }
            catch
            {
                // Any exception outside the inner try blocks discards partial results, so the
                // caller sees an empty list.
                return new List<string>();
            }
        }

        /// <summary>
        /// Runs the same five-pass search and parsing as SearchByTitleAndYear, but writes nothing
        /// for offline or failing pages, for direct hits or in the find-page branch; the list-page
        /// branch still logs each entry it finds.
        /// </summary>
        public static List<string> SearchByTitleAndYearQuietly(string sTitle, string sYear)
        {
            try
            {

                // Same folder-name split as the logging search when no year is supplied.
                if (string.IsNullOrEmpty(sYear))
                {
                    string sOnlyTitle = string.Empty;
                    string sOnlyYear = string.Empty;
                    Utils.ConvertFolderToTitleAndYear(sTitle, out sOnlyTitle, out sOnlyYear, true);
                    sTitle = FixMovieTitle(sOnlyTitle);
                    sYear = sOnlyYear;
                }

                List<string> sResults = new List<string>();
                // Query order and per-page caps match the logging search, so both return entries
                // in the same order for the same pages.
                for (int i = 1; i <= 5; i++)
                {
                    int iMaxResults = 10;
                    string sContent = string.Empty;
                    if (i == 1)
                    {
                        sContent = Utils.PageFetch("http://www.imdb.com/search/title?title=" + HttpUtility.UrlEncode(sTitle) + "&title_type=feature&num_votes=5000,&runtime=70,&view=simple&sort=moviemeter,asc");
                    }
                    else if (i == 2)
                    {
                        sContent = Utils.PageFetch("http://www.imdb.com/search/title?title=" + HttpUtility.UrlEncode(sTitle) + "&num_votes=5000,&runtime=70,&view=simple&sort=moviemeter,asc");
                    }
                    else if (i == 3)
                    {
                        sContent = Utils.PageFetch("http://www.imdb.com/search/title?title=" + HttpUtility.UrlEncode(sTitle) + "&view=simple&sort=moviemeter,asc");
                    }
                    else if (i == 4)
                    {
                        sContent = Utils.PageFetch("http://www.imdb.com/find?exact=true&s=tt&q=" + HttpUtility.UrlEncode(sTitle));
                    }
                    else
                    {
                        sContent = Utils.PageFetch("http://www.imdb.com/find?s=ft&q=" + HttpUtility.UrlEncode(sTitle));
                        iMaxResults = 25;
                    }

                    // Fetch failures end the search silently, returning what earlier passes
                    // gathered.
                    if (sContent == "[timeout]")
                    {
                        return sResults;
                    }

                    if (sContent.StartsWith("[exception: "))
                    {
                        return sResults;
                    }

                    // direct hit
                    if (sContent.Contains(@"<link rel=""canonical"" href=""http://www.imdb.com/title/tt"))
                    {
                        // Direct hit on a title page: its <title> text is split into title and
                        // year and returned as the only result, plus an AKA entry when present.
                        sTitle = FixMovieTitle(Utils.ChopperBlank(sContent, "<title>", "</title>"));
                        string sOnlyTitle = string.Empty;
                        string sOnlyYear = string.Empty;
                        Utils.ConvertFolderToTitleAndYear(sTitle, out sOnlyTitle, out sOnlyYear, true);
                        sOnlyTitle = FixMovieTitle(Utils.UnHTML(sOnlyTitle));
                        sResults.Add(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = Utils.ChopperBlank(sContent, @"<link rel=""canonical"" href=""http://www.imdb.com/title/", @"/"" />"), Title = sOnlyTitle, Year = sOnlyYear }));

                        // The alternate title shares the ID and year of the first entry and is
                        // added only if its serialized form differs.
                        string sAKA = FixMovieTitle(Utils.UnHTML(Utils.ChopperBlank(sContent, "<h4 class=\"inline\">Also Known As:</h4>", "\n")));
                        if (!string.IsNullOrEmpty(sAKA))
                        {
                            if (!sResults.Contains(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = Utils.ChopperBlank(sContent, @"<link rel=""canonical"" href=""http://www.imdb.com/title/", @"/"" />"), Title = sAKA, Year = sOnlyYear })))
                            {
                                sResults.Add(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = Utils.ChopperBlank(sContent, @"<link rel=""canonical"" href=""http://www.imdb.com/title/", @"/"" />"), Title = sAKA, Year = sOnlyYear }));
                            }
                        }

                        return sResults;
                    }

                    if (sResults.Count >= (10 * (i + 1)))
                    {
                        break;
                    }

                    // List-style page parsing, identical in rules to the logging search: TV and
                    // game items skipped, suffixes stripped, at most iMaxResults entries per page.
                    if (sContent.Contains("<div class=\"lister-item mode-simple\">"))
                    {
                        foreach (string s in Utils.ChopperBlank(sContent, "<div class=\"lister-list\">").Split(new string[] { "<div class=\"lister-item mode-simple\">" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (s.Contains("<a href=\"/title/tt"))
                            {
                                if (!s.Contains("(TV Series)") && !s.Contains("(TV Episode)") && !s.Contains("(Video Game)"))
                                {
                                    string sT = Utils.UnHTML(Utils.StripHTML(Utils.ChopperBlank(s, "<img alt=\"", "\""))).Trim();
                                    string sID = "tt" + Utils.Chopper(Utils.ChopperBlank(s, "<a href=\"", "\""), @"/tt", "/");
                                    string sY = Utils.ChopperBlank(Utils.ChopperBlank(s, "class=\"lister-item-year", "</span>"), ">(", ")").Trim();

                                    sT = Utils.StringReplace(sT, " (I)", "");
                                    sT = Utils.StringReplace(sT, " (II)", "");
                                    sT = Utils.StringReplace(sT, " (III)", "");
                                    sT = Utils.StringReplace(sT, " (IV)", "");
                                    sT = Utils.StringReplace(sT, " (V)", "");
                                    sT = Utils.StringReplace(sT, " (VI)", "");
                                    sT = Utils.StringReplace(sT, " (VII)", "");
                                    sT = Utils.StringReplace(sT, " (VIII)", "");
                                    sT = Utils.StringReplace(sT, " (IX)", "");
                                    sT = Utils.StringReplace(sT, " (X)", "");
                                    sT = Utils.StringReplace(sT, " (Video)", "");

                                    try
                                    {
                                        // This branch still writes a Found line to the log, unlike
                                        // the rest of this method.
                                        Utils.Logger(Tag + @"Found #" + Utils.Chopper(sID, @"/tt", "/") + @", """ + sT + @""" (" + sY + @")");
                                        if (!sResults.Contains(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = sID, Title = sT, Year = sY })))
                                        {
                                            sResults.Add(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = sID, Title = sT, Year = sY }));
                                        }
                                        if (--iMaxResults == 0) break;
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    else if (sContent.Contains("<a name=\"tt\"></a>Titles</h3>"))
                    {
                        // Find-style page parsing; title and year are split from the result text
                        // as in the logging search.
                        foreach (string s in Utils.ChopperBlank(sContent, "<a name=\"tt\"></a>Titles</h3>", "</tr></table>").Split(new string[] { @"<tr class=""findResult" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (s.Contains(@"<a href=""/title/tt"))
                            {
                                if (!s.Contains("(TV Series)") && !s.Contains("(TV Episode)") && !s.Contains("(Video Game)"))
                                {
                                    string sT = Utils.UnHTML(Utils.StripHTML(Utils.ChopperBlank(Utils.ChopperBlank(Utils.ChopperBlank(s, @"<td class=""result_text"">"), "<a ", "</td>"), ">").Replace("</a>", string.Empty).Trim()));
                                    string sID = "tt" + Utils.Chopper(Utils.ChopperBlank(s, @"<a href=""", "\""), @"/tt", "/");
                                    sT = Utils.StringReplace(sT, " (I)", "");
                                    sT = Utils.StringReplace(sT, " (II)", "");
                                    sT = Utils.StringReplace(sT, " (III)", "");
                                    sT = Utils.StringReplace(sT, " (IV)", "");
                                    sT = Utils.StringReplace(sT, " (V)", "");
                                    sT = Utils.StringReplace(sT, " (VI)", "");
                                    sT = Utils.StringReplace(sT, " (VII)", "");
                                    sT = Utils.StringReplace(sT, " (VIII)", "");
                                    sT = Utils.StringReplace(sT, " (IX)", "");
                                    sT = Utils.StringReplace(sT, " (X)", "");
                                    sT = Utils.StringReplace(sT, " (Video)", "");

                                    try
                                    {

                                        string sOnlyTitle = string.Empty;
                                        string sOnlyYear = string.Empty;
                                        Utils.ConvertFolderToTitleAndYear(sT, out sOnlyTitle, out sOnlyYear, true);
                                        sOnlyTitle = FixMovieTitle(Utils.UnHTML(sOnlyTitle));

                                        // Same serialized-form duplicate check as the logging
                                        // search, without a log line.
                                        if (!sResults.Contains(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = sID, Title = sOnlyTitle, Year = sOnlyYear })))
                                        {
                                            sResults.Add(Utils.SerializeObject(new SYRAVIA_Common.MovieResult() { ID = sID, Title = sOnlyTitle, Year = sOnlyYear }));
                                        }
                                        if (--iMaxResults == 0) break;
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                }

                // Results from all passes that ran, in the order found.
                return sResults;
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Builds a full MovieInfo for one title from its main, reference, plot summary and
        /// parental guide pages and returns it serialized; sLocalID is the title ID. Fields are
        /// filled in a fixed order because later steps read earlier ones: the certificate lookup
        /// uses Title, the parental summary embeds MPAArating, and FixSomeFields runs last to fill
        /// only what is still empty.
        /// </summary>
        public static string FetchByIDs(string sLocalID, string sExternalID)
        {
            SYRAVIA_Common.MovieInfo movieInfo = new SYRAVIA_Common.MovieInfo();

            // Trailing slashes are trimmed so the ID sits in URLs with exactly one slash, e.g.
            // "tt0123456/" becomes "tt0123456".
            movieInfo.IMDB_ID = sLocalID.TrimEnd('/');

            string main = Utils.PageFetch("http://www.imdb.com/title/" + movieInfo.IMDB_ID + "/");
            // A page that declares an og:type other than video.movie ends the fetch early with a
            // record holding only IMDB_ID; a page with no og:type tag at all is still parsed.
            if (main.Contains(@"<meta property='og:type' content=""") && !main.Contains(@"<meta property='og:type' content=""video.movie"""))
            {
                return Utils.SerializeObject(movieInfo);
            }

            // Each extra page is fetched once and reused by several fields below; a failed fetch
            // yields the marker strings checked in the searches, so lookups on it find no markers
            // and leave their fields unfilled.
            string reference = Utils.PageFetch(@"http://www.imdb.com/title/" + movieInfo.IMDB_ID + @"/reference");
            string plotsummary = Utils.PageFetch("http://www.imdb.com/title/" + movieInfo.IMDB_ID + "/plotsummary");
            string parentalguide = Utils.PageFetch("http://www.imdb.com/title/" + movieInfo.IMDB_ID + "/parentalguide");
            string synopsis = Utils.PageFetch("http://www.imdb.com/title/" + movieInfo.IMDB_ID + "/synopsis");

            // Summary is the first paragraph inside the plot-summaries block; Plot is the synopsis
            // list item with HTML removed.
            movieInfo.Summary = Utils.ChopperBlank(Utils.ChopperBlank(plotsummary, @"id=""plot-summaries-content", "</p>"), "<p>").Trim();
            movieInfo.Plot = Utils.StripHTML(Utils.UnHTML(Utils.ChopperBlank(Utils.ChopperBlank(plotsummary, @" id=""plot-synopsis-content"">", "</li>"), @""">"))).Trim();

            // Outline starts from the summary, and Summary falls back to the synopsis, so the
            // short text fields are filled whenever either source exists.
            if (movieInfo.Outline == "")
            {
                movieInfo.Outline = movieInfo.Summary;
            }

            if (movieInfo.Summary == "")
            {
                movieInfo.Summary = movieInfo.Plot;
            }

            // The og:title text carries the year, so it is split into title and year; Local_Title
            // and Original_Title both get the same cleaned title, since only one title is read
            // here.
            movieInfo.Title = FixMovieTitle(Utils.ChopperBlank(main, @"<meta property='og:title' content=""", @"""").Trim());
            string sOnlyTitle = string.Empty;
            string sOnlyYear = string.Empty;
            Utils.ConvertFolderToTitleAndYear(movieInfo.Title, out sOnlyTitle, out sOnlyYear);
            movieInfo.Title = FixMovieTitle(Utils.UnHTML(sOnlyTitle));
            movieInfo.Year = sOnlyYear;
            movieInfo.Local_Title = movieInfo.Title;
            movieInfo.Original_Title = movieInfo.Title;
            // The score is parsed with Utils.CDbl and written with one decimal, so 8 becomes "8.0"
            // and a value CDbl reads as 0 becomes "0.0", which FixSomeFields treats as missing.
            movieInfo.IMDBscore = Utils.CDbl(Utils.ChopperBlank(main, @"<span itemprop=""ratingValue"">", "</span>").Trim()).ToString("#0.0");
            // The rating is tried from several places in turn: the contentRating meta tag, the
            // "Rated ... for" text, the infobar span title, then the certificate CSS class. Values
            // longer than 8 characters are cleared between steps so the next source gets a chance.
            movieInfo.MPAArating = Utils.ChopperBlank(main, @"<meta itemprop=""contentRating"" content=""", @"""");

            // should only be under 8 chars for ratings
            if (string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                movieInfo.MPAArating = Utils.ChopperBlank(main, @"<span itemprop=""contentRating"">Rated ", " for");
            }
            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                movieInfo.MPAArating = string.Empty;
            }

            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                // Fallback: after the name block, the first span title inside the infobar is taken
                // as the rating.
                string sOnlyMPAA = Utils.ChopperBlank(main, @"itemprop=""name""");
                sOnlyMPAA = Utils.ChopperBlank(sOnlyMPAA, @"<div class=""infobar"">");
                sOnlyMPAA = Utils.ChopperBlank(sOnlyMPAA, @"<span title=""", @"""");
                movieInfo.MPAArating = sOnlyMPAA;
            }
            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                movieInfo.MPAArating = string.Empty;
            }

            // if it doesn't look like a rating, grab from class name
            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating) || movieInfo.MPAArating.Contains(" "))
            {



                // The certificate span's markup is lowercased with hyphens and underscores removed
                // so class names match regardless of spelling, e.g. "us_pg-13" becomes "uspg13".
                // Anything unmatched, including a missing span, becomes "NR".
                string sOnlyMPAA = Utils.ChopperBlank(main, @"<span title=""Ratings certificate for " + movieInfo.Title, "</span>").ToLower().Replace("-", "").Replace("_", "");

                // The trailing space in each class pattern keeps "uspg " from matching "uspg13 ",
                // so PG and PG13 stay distinct.
                if (sOnlyMPAA.Contains(@"class=""usg "))
                {
                    movieInfo.MPAArating = "G";
                }
                else if (sOnlyMPAA.Contains(@"class=""uspg "))
                {
                    movieInfo.MPAArating = "PG";
                }
                else if (sOnlyMPAA.Contains(@"class=""uspg13 "))
                {
                    movieInfo.MPAArating = "PG13";
                }
                else if (sOnlyMPAA.Contains(@"class=""usr "))
                {
                    movieInfo.MPAArating = "R";
                }
                else if (sOnlyMPAA.Contains(@"class=""usnc17 "))
                {
                    movieInfo.MPAArating = "NC17";
                }
                else
                {
                    movieInfo.MPAArating = "NR";
                }
            }

            // FixMPAA maps synonyms such as "Unrated" to "NR" and blanks numeric certificates,
            // whichever step produced the value.
            movieInfo.MPAArating = FixMPAA(movieInfo.MPAArating);
            // Runtime is the text of the duration time element with " min" removed; the hour form
            // is converted below.
            movieInfo.Runtime = Utils.ChopperBlank(Utils.ChopperBlank(main, @"<time itemprop=""duration"" ", "</time>"), ">", string.Empty).Replace(" min", "").Trim();
            try
            {
                // Hour form: the parts before and after "h " are hours and minutes, so "2h 15min"
                // gives 2 * 60 + 15 = 135. If parsing throws, the catch leaves Runtime as it was.
                if (movieInfo.Runtime.Contains("h "))
                {
                    int Hours = Utils.CInt(Utils.SubStrings(movieInfo.Runtime, @"h ")[0].Trim());
                    int Minutes = Utils.CInt(Utils.SubStrings(movieInfo.Runtime, @"h ")[1].Replace("min", "").Trim());
                    movieInfo.Runtime = (Hours * 60 + Minutes).ToString();
                }
                else if (movieInfo.Runtime.EndsWith(" min"))
                {
                    movieInfo.Runtime = movieInfo.Runtime.Replace(" min", "").Trim();
                }
            }
            catch { }

            // Carriage returns become newlines so the budget value ends at the line break under
            // either line-ending style; UnformatDollars turns the money text into a number.
            movieInfo.Budget = Utils.UnformatDollars(Utils.ChopperBlank(main.Replace("\r", "\n"), @"<h4 class=""inline"">Budget:</h4>", "\n").Trim()).ToString();
            movieInfo.Revenue = Utils.UnformatDollars(Utils.ChopperBlank(main, @">Gross:</h4>", "<").Trim()).ToString();
            // Revenue falls back from Gross to Cumulative Worldwide Gross to Gross USA, each tried
            // only while the value still equals what UnformatDollars gives for "$0", so the first
            // non-zero figure wins.
            if (movieInfo.Revenue == Utils.UnformatDollars(@"$0").ToString())
            {
                movieInfo.Revenue = Utils.UnformatDollars(Utils.ChopperBlank(main, @">Cumulative Worldwide Gross:</h4>", "<").Trim()).ToString();
            }
            if (movieInfo.Revenue == Utils.UnformatDollars(@"$0").ToString())
            {
                movieInfo.Revenue = Utils.UnformatDollars(Utils.ChopperBlank(main, @">Gross USA:</h4>", "<").Trim()).ToString();
            }

            // Studios are the linked production company names joined with "|", e.g. two companies
            // give "A|B"; Studios is reset first so the separator test starts from empty.
            if (main.Contains(@"<h4 class=""inline"">Production Co:</h4>"))
            {
                string s = Utils.ChopperBlank(main, @"<h4 class=""inline"">Production Co:</h4>", "</div>");
                movieInfo.Studios = string.Empty;
                foreach (string s2 in Utils.SubStrings(s, @"<span class=""itemprop"" itemprop=""name"""))
                {
                    if (s2.Contains("</span></a>"))
                    {
                        if (movieInfo.Studios.Length > 0)
                        {
                            movieInfo.Studios += "|";
                        }

                        movieInfo.Studios += Utils.UnHTML(Utils.ChopperBlank(s2, ">", "</span></a>"));
                    }
                }
            }

            // Genres: the block is split at each ",genres" link fragment, each link text is
            // collected with a trailing "|", and the string is split on "|" into AllGenres.
            string sG = "";
            if (main.Contains(@"<h4 class=""inline"">Genres:</h4>"))
            {
                foreach (string s in Utils.Chopper(main, @"<h4 class=""inline"">Genres:</h4>", "</div>").Split(new string[] { ",genres" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (s.Contains("</a>"))
                    {
                        sG += Utils.ChopperBlank(s, ">", "</a>") + "|";
                    }
                }
            }
            sG = sG.Trim();
            movieInfo.AllGenres = Utils.SubStrings(sG, "|");

            // An empty rating becomes "[no rating]" and then, along with the spelled-out unrated
            // forms, "NR"; this runs after FixMPAA, so it is the last normalization before the
            // space cut.
            if (movieInfo.MPAArating.Trim().Length < 1)
            {
                movieInfo.MPAArating = "[no rating]";
            }
            if (movieInfo.MPAArating == "[no rating]" || movieInfo.MPAArating == "Unrated" || movieInfo.MPAArating == "Not%20Rated")
            {
                movieInfo.MPAArating = "NR";
            }

            // strip out any text in parentheses (IE: "PG-13 (Restricted)" becomes "PG-13")
            if (movieInfo.MPAArating.Contains(" "))
            {
                // Runs after the NR mapping, and FixMPAA already turned "Not Rated" into "NR", so
                // that phrase is never cut down to "Not" here.
                movieInfo.MPAArating = movieInfo.MPAArating.Substring(0, movieInfo.MPAArating.IndexOf(" "));
            }

            try
            {
                // Poster lookup errors are ignored, leaving PosterURL at its default.
                movieInfo.PosterURL = GetMoviePoster(main);
            }
            catch { }

            // Cast and crew come from the reference page as "|"-separated name*job*character
            // entries built by GetCastAndCrew.
            movieInfo.AllCastAndCrew = GetCastAndCrew(reference);

            // Only the first linked country and the first linked language in each block are kept.
            movieInfo.Country = Utils.ChopperBlank(Utils.ChopperBlank(main, @"<h4 class=""inline"">Country:</h4>", "</div>"), ">", "</a>").Trim();
            movieInfo.Language = Utils.ChopperBlank(Utils.ChopperBlank(main, @"<h4 class=""inline"">Language:</h4>", "</div>"), ">", "</a>").Trim();

            // Each parental-guide category's number is read from the parentheses after its section
            // link and parsed with Utils.CInt; a category missing from the page gets whatever CInt
            // returns for empty text.
            int SexNudity = 0;
            int Violence = 0;
            int Profanity = 0;
            int Alcohol = 0;
            int Frightening = 0;
            SexNudity = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(parentalguide, @"<a href=""#advisory-nudity"">Sex & Nudity</a>", ")"), "(").Trim());
            Violence = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(parentalguide, @"<a href=""#advisory-violence"">Violence & Gore</a>", ")"), "(").Trim());
            Profanity = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(parentalguide, @"<a href=""#advisory-profanity"">Profanity</a>", ")"), "(").Trim());
            Alcohol = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(parentalguide, @"<a href=""#advisory-alcohol"">Alcohol, Drugs & Smoking</a>", ")"), "(").Trim());
            Frightening = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(parentalguide, @"<a href=""#advisory-frightening"">Frightening & Intense Scenes</a>", ")"), "(").Trim());
            // One string with "||" between lines, e.g. "...||MPAA Rating: PG||Sex & Nudity:
            // 3||..."; it records MPAArating as it stands now, and a later change by FixSomeFields
            // does not update it.
            movieInfo.ParentalRatingSummary = "Parental Rating Summary:||";
            movieInfo.ParentalRatingSummary += "MPAA Rating: " + movieInfo.MPAArating + "||";
            movieInfo.ParentalRatingSummary += "Sex & Nudity: " + SexNudity.ToString() + "||";
            movieInfo.ParentalRatingSummary += "Violence & Gore: " + Violence.ToString() + "||";
            movieInfo.ParentalRatingSummary += "Profanity: " + Profanity.ToString() + "||";
            movieInfo.ParentalRatingSummary += "Alcohol/Drugs/Smoking: " + Alcohol.ToString() + "||";
            movieInfo.ParentalRatingSummary += "Frightening/Intense Scenes: " + Frightening.ToString();

            // Awards come from the reference page's Awards item, HTML stripped and entities
            // decoded.
            movieInfo.Awards = Utils.UnHTML(Utils.StripHTML(Utils.ChopperBlank(Utils.ChopperBlank(reference, @"<h5>Awards:</h5>", "</li>"), "__item\">").Trim())).Trim();
            // Only the first director name in the main page block is taken; FixSomeFields fills it
            // from JSON-LD when this is empty.
            movieInfo.Director = Utils.ChopperBlank(Utils.ChopperBlank(main, @"<h4 class=""inline"">Director:</h4>", "</span></a>"), @"<span class=""itemprop"" itemprop=""name"">");

            // Line endings are normalized to "\n" and doubled newlines collapsed, so each
            // certification line becomes one ", "-separated item after the final replacement.
            movieInfo.FullCertifications = Utils.UnHTML(Utils.StripHTML(Utils.ChopperBlank(reference.Replace("\r", "\n").Replace("\n\n", "\n"), @"<h5>Certification:</h5><div class=""info-content"">", "</div></div>").Replace("\n", ", ")));
            movieInfo.FullMPAA = Utils.UnHTML(Utils.ChopperBlank(reference.Replace("\r", "\n").Replace("\n\n", "\n"), @"<h5><a href=""/mpaa"">MPAA</a>:</h5><div class=""info-content"">", "</div></div>"));
            // Vote count text such as "(12,345)" loses its commas and parentheses before parsing,
            // giving "12345".
            movieInfo.NumberOfVotes = Utils.CInt(Utils.ChopperBlank(reference, @"-rating-star__total-votes"">", "</span>").Replace(",", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty)).ToString();

            // Tagline is the first cell after the Taglines header, with the "See more" link tail
            // removed.
            movieInfo.TagLine = Utils.StripHTML(Utils.ChopperBlank(Utils.ChopperBlank(reference, ">Taglines</td>", "</td>"), "<td>").Replace(@"/taglines"">See more &raquo;<", "")).Trim();
            movieInfo.Website = Utils.ChopperBlank(Utils.ChopperBlank(reference.Replace("\r", "\n").Replace("\n\n", "\n"), @"<h4 class=""inline"">Official Sites:</h4>", "</div>"), @"<a href=""", @"""");

            // Writers come from each /name link in the Writers block whose chunk has an /nm path
            // and is not the "View more styles" link, joined by "|" and then split into the
            // Writers list.
            string sW = "";
            if (main.Contains(@"<h4 class=""inline"">Writers:</h4>"))
            {
                foreach (string s in Utils.SubStrings(Utils.ChopperBlank(main, @"<h4 class=""inline"">Writers:</h4>", "</td>"), "<a href=\"/name"))
                {
                    if (s.Contains("/nm") && !s.Contains("View more styles"))
                        sW += Utils.Chopper(Utils.ChopperBlank(s, @"'url'>", "</a>"), @""">", "<") + "|";
                }
            }
            sW = sW.Trim();
            movieInfo.Writers = Utils.SubStrings(sW, "|");

            // DateTime.Parse uses the current culture; text it cannot read leaves
            // TheatricalRelease unchanged.
            try
            {
                DateTime dt = DateTime.Parse(Utils.ChopperBlank(main, @"<h4 class=""inline"">Release Date:</h4>", "(").Trim()); // 2015-08-28
                movieInfo.TheatricalRelease = dt.ToString("yyyy-MM-dd");
            }
            catch { }

            // Runs last so it only fills fields the lookups above left empty, zero or as
            // placeholders.
            FixSomeFields(ref movieInfo, main, reference);

            return Utils.SerializeObject(movieInfo);
        }

        /// <summary>
        /// Fills gaps in movie_info after the main parse, replacing each field only when it is
        /// empty, zero, truncated or a placeholder. The main page's JSON-LD supplies runtime,
        /// score, rating, director and outline; only when sContent_Combined_Reference is non-empty
        /// are awards, summary and certifications also filled, so FetchByIDsVeryBasic, which passes
        /// an empty string, gets only the JSON-LD fixes.
        /// </summary>
        private static void FixSomeFields(ref SYRAVIA_Common.MovieInfo movie_info, string sContent_Main, string sContent_Combined_Reference = "")
        {
            // The JSON-LD script body is read once and searched as plain text, so every pattern
            // below relies on its exact spacing, such as one space after each colon.
            string ld_json = Utils.ChopperBlank(sContent_Main, "<script type=\"application/ld+json\">", "</script>");

            if (movie_info.FullMPAA.Trim().Length == 0)
            {
                // FullMPAA fallback is the span after the Motion Picture Rating heading on the
                // main page.
                movie_info.FullMPAA = Utils.ChopperBlank(Utils.ChopperBlank(sContent_Main, "<h4>Motion Picture Rating", "</span>"), "<span>");
            }

            if (movie_info.Website.Trim().Length == 0)
            {
                // Official site links on the main page go through an /offsite/ redirect; the code
                // makes it absolute, follows it with Utils.GetFinalRedirect, and keeps the result
                // only if it starts with "http".
                string sWebsite = Utils.ChopperBlank(Utils.ChopperBlank(sContent_Main, "<h4 class=\"inline\">Official Sites:</h4>", "</a>"), "href=\"", "\"");
                if (sWebsite.StartsWith("/offsite/"))
                {
                    sWebsite = "https://www.imdb.com" + sWebsite;
                    sWebsite = Utils.GetFinalRedirect(sWebsite);
                    if (sWebsite.StartsWith("http")) movie_info.Website = sWebsite;
                }
            }

            // json-ld version
            if (Utils.CInt(movie_info.Runtime) == 0)
            {
                // ISO 8601 duration from JSON-LD, e.g. "PT1H30M": leading letters are stripped to
                // "1H30M", then hours 1 and minutes 30 give "90".
                movie_info.Runtime = Utils.ChopperBlank(ld_json, "\"duration\": \"", "\"");
                try
                {
                    // remove the leading P from PT90M
                    while (char.IsLetter(movie_info.Runtime[0]))
                    {
                        movie_info.Runtime = movie_info.Runtime.Substring(1);
                    }
                    // For "PT45M", the stripped "45M" becomes "0H45M", giving 0 * 60 + 45 = 45.
                    if (!movie_info.Runtime.Contains("H")) movie_info.Runtime = "0H" + movie_info.Runtime; // PT45M has no hours
                    int iHoursInMinutes = Utils.CInt(Utils.ChopperBlank(movie_info.Runtime, null, @"H"));
                    int iMinutes = Utils.CInt(Utils.ChopperBlank(movie_info.Runtime, @"H", @"M"));
                    movie_info.Runtime = ((iHoursInMinutes * 60) + iMinutes).ToString(); ;
                }
                catch
                {
                    // An empty duration makes Runtime[0] throw, and any parse failure leaves
                    // Runtime empty rather than holding a partial value.
                    movie_info.Runtime = "";
                }
            }

            // json-ld version
            if (Utils.CDbl(movie_info.IMDBscore) == 0)
            {
                // The value is read only inside the aggregateRating object, so another ratingValue
                // elsewhere in the JSON-LD is not picked up; it is formatted as "0.0", so 8
                // becomes "8.0".
                string ld_json_aggregateRating = Utils.ChopperBlank(ld_json, "\"aggregateRating\": {", "},");
                movie_info.IMDBscore = Utils.CDbl(Utils.ChopperBlank(ld_json_aggregateRating, "\"ratingValue\": \"", "\"")).ToString("0.0");
            }

            // json-ld version
            if (movie_info.MPAArating.Trim().Length == 0 || movie_info.MPAArating.Trim().ToUpper().Replace("/", "") == "NA" || (movie_info.MPAArating.Trim().ToUpper().Replace("/", "") == "NR") || movie_info.MPAArating.Trim().StartsWith("["))
            {
                // The JSON-LD contentRating replaces a rating that is empty, NA, N/A, NR or a
                // bracketed placeholder, so a title marked "NR" earlier can still gain a real
                // rating here; the new value goes through FixMPAA too.
                movie_info.MPAArating = FixMPAA(Utils.ChopperBlank(ld_json, "\"contentRating\": \"", "\""));
            }
            if (movie_info.Director.Trim().Length == 0)
            {
                string ld_json_director = Utils.ChopperBlank(ld_json, "\"director\": {", "},");
                // The first name inside the director object is used.
                movie_info.Director = Utils.ChopperBlank(ld_json_director, "\"name\": \"", "\"");
            }
            // json-ld version
            if (movie_info.Outline.Length < 20 || movie_info.Outline.Contains("..."))
            {
                // Outlines shorter than 20 characters or containing "..." are treated as truncated
                // and replaced by the JSON-LD description, with hyphens removed.
                movie_info.Outline = Utils.ChopperBlank(ld_json, "\"description\": \"", "\"").Replace("-", "");
            }

            if (!string.IsNullOrEmpty(sContent_Combined_Reference))
            {

                if (movie_info.Awards.Trim().Length == 0)
                {
                    // Awards fallback: the text of the first list item after "Awards:" on the
                    // reference page.
                    movie_info.Awards = Utils.ChopperBlank(Utils.ChopperBlank(Utils.ChopperBlank(sContent_Combined_Reference, "Awards:", "</li>"), "<li"), ">").Trim();
                }

                // plot synopsis version
                if (movie_info.Summary.Length < 20 || movie_info.Summary.Contains("..."))
                {
                    // Same truncation test as the outline, with the reference page's Plot Summary
                    // paragraph as the source.
                    movie_info.Summary = Utils.ChopperBlank(Utils.ChopperBlank(sContent_Combined_Reference, ">Plot Summary</td>", "</p>"), "<p>");
                }

                if (movie_info.FullCertifications.Trim().Length == 0)
                {
                    try
                    {
                        // Each certificate link in the Certification list adds its link text
                        // followed by ", "; list items without a certificates link are skipped.
                        string sContent = Utils.ChopperBlank(Utils.ChopperBlank(Utils.ChopperBlank(sContent_Combined_Reference, ">Certification</td>", "</td>"), "<ul", "</ul>"), ">");
                        string sCerts = string.Empty;
                        foreach (string s in Utils.SubStrings(sContent, "<li"))
                        {
                            if (s.Contains("?certificates=") && s.Contains("</a>"))
                            {
                                sCerts += Utils.ChopperBlank(Utils.ChopperBlank(s, "<a", "</a>"), ">").Trim() + ", ";
                            }
                        }
                        // Empty link texts leave runs like ", , ", which are collapsed, and the
                        // final ", " is trimmed, so "A, , B, " becomes "A, B".
                        while (sCerts.Contains(", , "))
                        {
                            sCerts = sCerts.Replace(", , ", ", ");
                        }

                        if (sCerts.EndsWith(", "))
                        {
                            sCerts = sCerts.Substring(0, sCerts.Length - 2);
                        }

                        movie_info.FullCertifications = sCerts;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Normalizes a rating code: underscores become hyphens, "GP" and the listed unrated
        /// spellings become "NR", "APPROVED" in any case becomes "Approved", and a value Utils.CInt
        /// reads as a positive number, such as "16", becomes empty, which the fetch methods' later
        /// empty check turns into "NR". Other values, such as "PG-13", pass through apart from the
        /// underscore change.
        /// </summary>
        private static string FixMPAA(string sMPAA)
        {
            // Replacing underscores first means "NOT_RATED" is caught by the "NOT-RATED" test.
            sMPAA = sMPAA.Replace("_", "-");
            if (sMPAA.Trim().ToUpper() == "GP") return "NR";
            if (sMPAA.Trim().ToUpper() == "NOT") return "NR";
            if (sMPAA.Trim().ToUpper() == "NOT RATED") return "NR";
            if (sMPAA.Trim().ToUpper() == "NOT-RATED") return "NR";
            if (sMPAA.Trim().ToUpper() == "UNRATED") return "NR";
            if (sMPAA.Trim().ToUpper() == "APPROVED") return "Approved";
            if (Utils.CInt(sMPAA) > 0) return string.Empty;
            return sMPAA;
        }
        /// <summary>
        /// Follows the FetchByIDs sequence of page fetches, lookups and fallbacks for one title ID
        /// and returns a serialized MovieInfo, ending early with an ID-only record for non-movie
        /// pages.
        /// </summary>
        public static string FetchByIDsNoImages(string sLocalID, string sExternalID)
        {
            SYRAVIA_Common.MovieInfo movieInfo = new SYRAVIA_Common.MovieInfo();

            // Trailing slashes are trimmed so the ID fits the URLs below with one slash.
            movieInfo.IMDB_ID = sLocalID.TrimEnd('/');

            // The main page decides whether to continue: a non-movie og:type ends the fetch with
            // only IMDB_ID set.
            string main = Utils.PageFetch("http://www.imdb.com/title/" + movieInfo.IMDB_ID + "/");
            if (main.Contains(@"<meta property='og:type' content=""") && !main.Contains(@"<meta property='og:type' content=""video.movie"""))
            {
                return Utils.SerializeObject(movieInfo);
            }

            // Reference, plot summary and parental guide pages are each fetched once and reused by
            // the lookups below.
            string reference = Utils.PageFetch(@"http://www.imdb.com/title/" + movieInfo.IMDB_ID + @"/reference");
            string plotsummary = Utils.PageFetch("http://www.imdb.com/title/" + movieInfo.IMDB_ID + "/plotsummary");
            string parentalguide = Utils.PageFetch("http://www.imdb.com/title/" + movieInfo.IMDB_ID + "/parentalguide");
            string synopsis = Utils.PageFetch("http://www.imdb.com/title/" + movieInfo.IMDB_ID + "/synopsis");

            // Summary is the first plot-summaries paragraph; Plot is the synopsis item without
            // HTML.
            movieInfo.Summary = Utils.ChopperBlank(Utils.ChopperBlank(plotsummary, @"id=""plot-summaries-content", "</p>"), "<p>").Trim();
            movieInfo.Plot = Utils.StripHTML(Utils.UnHTML(Utils.ChopperBlank(Utils.ChopperBlank(plotsummary, @" id=""plot-synopsis-content"">", "</li>"), @""">"))).Trim();

            if (movieInfo.Outline == "")
            {
                movieInfo.Outline = movieInfo.Summary;
            }

            if (movieInfo.Summary == "")
            {
                movieInfo.Summary = movieInfo.Plot;
            }

            // Title and year are split from the og:title text, and both title copies get the
            // cleaned title.
            movieInfo.Title = FixMovieTitle(Utils.ChopperBlank(main, @"<meta property='og:title' content=""", @"""").Trim());
            string sOnlyTitle = string.Empty;
            string sOnlyYear = string.Empty;
            Utils.ConvertFolderToTitleAndYear(movieInfo.Title, out sOnlyTitle, out sOnlyYear, true);
            movieInfo.Title = FixMovieTitle(Utils.UnHTML(sOnlyTitle));
            movieInfo.Year = sOnlyYear;
            movieInfo.Local_Title = movieInfo.Title;
            movieInfo.Original_Title = movieInfo.Title;
            movieInfo.IMDBscore = Utils.CDbl(Utils.ChopperBlank(main, @"<span itemprop=""ratingValue"">", "</span>").Trim()).ToString("#0.0");
            // Rating cascade: meta tag, "Rated ... for" text, infobar span title, then certificate
            // CSS class, clearing values over 8 characters between steps.
            movieInfo.MPAArating = Utils.ChopperBlank(main, @"<meta itemprop=""contentRating"" content=""", @"""");
            // should only be under 8 chars for ratings
            if (string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                movieInfo.MPAArating = Utils.ChopperBlank(main, @"<span itemprop=""contentRating"">Rated ", " for");
            }
            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                movieInfo.MPAArating = string.Empty;
            }

            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                string sOnlyMPAA = Utils.ChopperBlank(main, @"itemprop=""name""");
                sOnlyMPAA = Utils.ChopperBlank(sOnlyMPAA, @"<div class=""infobar"">");
                sOnlyMPAA = Utils.ChopperBlank(sOnlyMPAA, @"<span title=""", @"""");
                movieInfo.MPAArating = sOnlyMPAA;
            }
            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                movieInfo.MPAArating = string.Empty;
            }

            // if it doesn't look like a rating, grab from class name
            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating) || movieInfo.MPAArating.Contains(" "))
            {
                // Lowercasing and removing hyphens and underscores lets "us_pg-13" match "uspg13";
                // an unmatched or missing span gives "NR".
                string sOnlyMPAA = Utils.ChopperBlank(main, @"<span title=""Ratings certificate for " + movieInfo.Title, "</span>").ToLower().Replace("-", "").Replace("_", "");

                if (sOnlyMPAA.Contains(@"class=""usg "))
                {
                    movieInfo.MPAArating = "G";
                }
                else if (sOnlyMPAA.Contains(@"class=""uspg "))
                {
                    movieInfo.MPAArating = "PG";
                }
                else if (sOnlyMPAA.Contains(@"class=""uspg13 "))
                {
                    movieInfo.MPAArating = "PG13";
                }
                else if (sOnlyMPAA.Contains(@"class=""usr "))
                {
                    movieInfo.MPAArating = "R";
                }
                else if (sOnlyMPAA.Contains(@"class=""usnc17 "))
                {
                    movieInfo.MPAArating = "NC17";
                }
                else
                {
                    movieInfo.MPAArating = "NR";
                }
            }
            // FixMPAA normalizes synonyms and blanks numeric certificates.
            movieInfo.MPAArating = FixMPAA(movieInfo.MPAArating);
            // Here " min" is not removed up front, so a plain "125 min" is handled by the EndsWith
            // branch below and becomes "125".
            movieInfo.Runtime = Utils.ChopperBlank(Utils.ChopperBlank(main, @"<time itemprop=""duration"" ", "</time>"), ">").Trim();
            try
            {
                // "2h 15min" splits at "h " into 2 and 15, giving 2 * 60 + 15 = 135; a parse
                // failure leaves the text as it was.
                if (movieInfo.Runtime.Contains("h "))
                {
                    int Hours = Utils.CInt(Utils.SubStrings(movieInfo.Runtime, @"h ")[0].Trim());
                    int Minutes = Utils.CInt(Utils.SubStrings(movieInfo.Runtime, @"h ")[1].Replace("min", "").Trim());
                    movieInfo.Runtime = (Hours * 60 + Minutes).ToString();
                }
                else if (movieInfo.Runtime.EndsWith(" min"))
                {
                    movieInfo.Runtime = movieInfo.Runtime.Replace(" min", "").Trim();
                }
            }
            catch { }

            // Budget is read up to the line break; revenue tries Gross, Cumulative Worldwide
            // Gross, then Gross USA while it still equals the "$0" value.
            movieInfo.Budget = Utils.UnformatDollars(Utils.ChopperBlank(main.Replace("\r", "\n"), @"<h4 class=""inline"">Budget:</h4>", "\n").Trim()).ToString();
            movieInfo.Revenue = Utils.UnformatDollars(Utils.ChopperBlank(main, @">Gross:</h4>", "<").Trim()).ToString();
            if (movieInfo.Revenue == Utils.UnformatDollars(@"$0").ToString())
            {
                movieInfo.Revenue = Utils.UnformatDollars(Utils.ChopperBlank(main, @">Cumulative Worldwide Gross:</h4>", "<").Trim()).ToString();
            }
            if (movieInfo.Revenue == Utils.UnformatDollars(@"$0").ToString())
            {
                movieInfo.Revenue = Utils.UnformatDollars(Utils.ChopperBlank(main, @">Gross USA:</h4>", "<").Trim()).ToString();
            }

            // Production company names are joined with "|".
            if (main.Contains(@"<h4 class=""inline"">Production Co:</h4>"))
            {
                string s = Utils.ChopperBlank(main, @"<h4 class=""inline"">Production Co:</h4>", "</div>");
                movieInfo.Studios = string.Empty;
                foreach (string s2 in Utils.SubStrings(s, @"<span class=""itemprop"" itemprop=""name"""))
                {
                    if (s2.Contains("</span></a>"))
                    {
                        if (movieInfo.Studios.Length > 0)
                        {
                            movieInfo.Studios += "|";
                        }

                        movieInfo.Studios += Utils.UnHTML(Utils.ChopperBlank(s2, ">", "</span></a>"));
                    }
                }
            }

            // Genre link texts are joined with "|" and split into AllGenres.
            string sG = "";
            if (main.Contains(@"<h4 class=""inline"">Genres:</h4>"))
            {
                foreach (string s in Utils.Chopper(main, @"<h4 class=""inline"">Genres:</h4>", "</div>").Split(new string[] { ",genres" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (s.Contains("</a>"))
                    {
                        sG += Utils.ChopperBlank(s, ">", "</a>") + "|";
                    }
                }
            }
            sG = sG.Trim();
            movieInfo.AllGenres = Utils.SubStrings(sG, "|");

            // Empty or spelled-out unrated values end up as "NR".
            if (movieInfo.MPAArating.Trim().Length < 1)
            {
                movieInfo.MPAArating = "[no rating]";
            }
            if (movieInfo.MPAArating == "[no rating]" || movieInfo.MPAArating == "Unrated" || movieInfo.MPAArating == "Not%20Rated")
            {
                movieInfo.MPAArating = "NR";
            }

            try
            {
                // Poster lookup errors are ignored.
                movieInfo.PosterURL = GetMoviePoster(main);
            }
            catch { }

            // Cast list from the reference page, built by GetCastAndCrew.
            movieInfo.AllCastAndCrew = GetCastAndCrew(reference);

            movieInfo.Country = Utils.ChopperBlank(Utils.ChopperBlank(main, @"<h4 class=""inline"">Country:</h4>", "</div>"), ">", "</a>").Trim();
            movieInfo.Language = Utils.ChopperBlank(Utils.ChopperBlank(main, @"<h4 class=""inline"">Language:</h4>", "</div>"), ">", "</a>").Trim();

            // Parental-guide counts are read from the parentheses after each category link.
            int SexNudity = 0;
            int Violence = 0;
            int Profanity = 0;
            int Alcohol = 0;
            int Frightening = 0;
            SexNudity = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(parentalguide, @"<a href=""#advisory-nudity"">Sex & Nudity</a>", ")"), "(").Trim());
            Violence = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(parentalguide, @"<a href=""#advisory-violence"">Violence & Gore</a>", ")"), "(").Trim());
            Profanity = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(parentalguide, @"<a href=""#advisory-profanity"">Profanity</a>", ")"), "(").Trim());
            Alcohol = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(parentalguide, @"<a href=""#advisory-alcohol"">Alcohol, Drugs & Smoking</a>", ")"), "(").Trim());
            Frightening = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(parentalguide, @"<a href=""#advisory-frightening"">Frightening & Intense Scenes</a>", ")"), "(").Trim());
            // "||"-separated summary embedding the current MPAA rating and the five counts.
            movieInfo.ParentalRatingSummary = "Parental Rating Summary:||";
            movieInfo.ParentalRatingSummary += "MPAA Rating: " + movieInfo.MPAArating + "||";
            movieInfo.ParentalRatingSummary += "Sex & Nudity: " + SexNudity.ToString() + "||";
            movieInfo.ParentalRatingSummary += "Violence & Gore: " + Violence.ToString() + "||";
            movieInfo.ParentalRatingSummary += "Profanity: " + Profanity.ToString() + "||";
            movieInfo.ParentalRatingSummary += "Alcohol/Drugs/Smoking: " + Alcohol.ToString() + "||";
            movieInfo.ParentalRatingSummary += "Frightening/Intense Scenes: " + Frightening.ToString();
            // Awards from the reference page; director from the first name in the main page's
            // Director block.
            movieInfo.Awards = Utils.UnHTML(Utils.StripHTML(Utils.ChopperBlank(Utils.ChopperBlank(reference, @"<h5>Awards:</h5>", "</li>"), "__item\">").Trim())).Trim();
            movieInfo.Director = Utils.ChopperBlank(Utils.ChopperBlank(main, @"<h4 class=""inline"">Director:</h4>", "</span></a>"), @"<span class=""itemprop"" itemprop=""name"">");

            // Certifications become a ", "-separated list after line endings are normalized.
            movieInfo.FullCertifications = Utils.UnHTML(Utils.StripHTML(Utils.ChopperBlank(reference.Replace("\r", "\n").Replace("\n\n", "\n"), @"<h5>Certification:</h5><div class=""info-content"">", "</div></div>").Replace("\n", ", ")));
            movieInfo.FullMPAA = Utils.UnHTML(Utils.ChopperBlank(reference.Replace("\r", "\n").Replace("\n\n", "\n"), @"<h5><a href=""/mpaa"">MPAA</a>:</h5><div class=""info-content"">", "</div></div>"));
            // Commas and parentheses are removed from the vote count before parsing.
            movieInfo.NumberOfVotes = Utils.CInt(Utils.ChopperBlank(reference, @"-rating-star__total-votes"">", "</span>").Replace(",", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty)).ToString();

            // Tagline comes from the reference page and official site from its Official Sites
            // block.
            movieInfo.TagLine = Utils.StripHTML(Utils.ChopperBlank(Utils.ChopperBlank(reference, ">Taglines</td>", "</td>"), "<td>").Replace(@"/taglines"">See more &raquo;<", "")).Trim();
            movieInfo.Website = Utils.ChopperBlank(Utils.ChopperBlank(reference.Replace("\r", "\n").Replace("\n\n", "\n"), @"<h4 class=""inline"">Official Sites:</h4>", "</div>"), @"<a href=""", @"""");

            // Writers are collected from /nm links, skipping the "View more styles" link.
            string sW = "";
            if (main.Contains(@"<h4 class=""inline"">Writers:</h4>"))
            {
                foreach (string s in Utils.SubStrings(Utils.ChopperBlank(main, @"<h4 class=""inline"">Writers:</h4>", "</td>"), "<a href=\"/name"))
                {
                    if (s.Contains("/nm") && !s.Contains("View more styles"))
                        sW += Utils.Chopper(Utils.ChopperBlank(s, @"'url'>", "</a>"), @""">", "<") + "|";
                }
            }
            sW = sW.Trim();
            movieInfo.Writers = Utils.SubStrings(sW, "|");

            try
            {
                // Unparseable release text leaves TheatricalRelease unchanged.
                DateTime dt = DateTime.Parse(Utils.ChopperBlank(main, @"<h4 class=""inline"">Release Date:</h4>", "(").Trim()); // 2015-08-28
                movieInfo.TheatricalRelease = dt.ToString("yyyy-MM-dd");
            }
            catch { }


            // Fills remaining gaps from JSON-LD and the reference page.
            FixSomeFields(ref movieInfo, main, reference);

            return Utils.SerializeObject(movieInfo);
        }

        /// <summary>
        /// Lightweight fetch: only the main page is downloaded, so cast, parental guide, awards,
        /// studios, writers and poster are left unfilled, and FixSomeFields gets an empty reference
        /// string and applies only its JSON-LD fallbacks.
        /// </summary>
        public static string FetchByIDsVeryBasic(string sLocalID)
        {
            SYRAVIA_Common.MovieInfo movieInfo = new SYRAVIA_Common.MovieInfo();
            // Holds the main page text; it is the only page this method reads.
            string main = "";

            movieInfo.IMDB_ID = sLocalID.TrimEnd('/');

            // The URL has no trailing slash here, unlike the other fetches.
            main = Utils.PageFetch("http://www.imdb.com/title/" + movieInfo.IMDB_ID);
            // A non-movie og:type ends the fetch with only IMDB_ID set.
            if (main.Contains(@"<meta property='og:type' content=""") && !main.Contains(@"<meta property='og:type' content=""video.movie"""))
            {
                return Utils.SerializeObject(movieInfo);
            }

            // Title and year are split from the og:title text as in the fuller fetches.
            movieInfo.Title = FixMovieTitle(Utils.ChopperBlank(main, @"<meta property='og:title' content=""", @"""").Trim());
            string sOnlyTitle = string.Empty;
            string sOnlyYear = string.Empty;
            Utils.ConvertFolderToTitleAndYear(movieInfo.Title, out sOnlyTitle, out sOnlyYear, true);
            movieInfo.Title = FixMovieTitle(Utils.UnHTML(sOnlyTitle));
            movieInfo.Year = sOnlyYear;
            movieInfo.Local_Title = movieInfo.Title;
            movieInfo.Original_Title = movieInfo.Title;
            // One-decimal score; a missing value ends up "0.0" and is retried from JSON-LD in
            // FixSomeFields.
            movieInfo.IMDBscore = Utils.CDbl(Utils.ChopperBlank(main, @"<span itemprop=""ratingValue"">", "</span>").Trim()).ToString("#0.0");

            // Only the first linked country and language are kept.
            movieInfo.Country = Utils.ChopperBlank(Utils.ChopperBlank(main, @"<h4 class=""inline"">Country:</h4>", "</div>"), ">", "</a>").Trim();
            movieInfo.Language = Utils.ChopperBlank(Utils.ChopperBlank(main, @"<h4 class=""inline"">Language:</h4>", "</div>"), ">", "</a>").Trim();
            // Same rating cascade as the fuller fetches, clearing values longer than 8 characters
            // between sources.
            movieInfo.MPAArating = Utils.ChopperBlank(main, @"<meta itemprop=""contentRating"" content=""", @"""");
            // should only be under 8 chars for ratings
            if (string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                movieInfo.MPAArating = Utils.ChopperBlank(main, @"<span itemprop=""contentRating"">Rated ", " for");
            }
            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                movieInfo.MPAArating = string.Empty;
            }

            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                string sOnlyMPAA = Utils.ChopperBlank(main, @"itemprop=""name""");
                sOnlyMPAA = Utils.ChopperBlank(sOnlyMPAA, @"<div class=""infobar"">");
                sOnlyMPAA = Utils.ChopperBlank(sOnlyMPAA, @"<span title=""", @"""");
                movieInfo.MPAArating = sOnlyMPAA;
            }

            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating))
            {
                movieInfo.MPAArating = string.Empty;
            }

            if (movieInfo.MPAArating.Length > 8 || string.IsNullOrEmpty(movieInfo.MPAArating) || movieInfo.MPAArating.Contains(" "))
            {



                // The certificate class is lowercased with hyphens and underscores removed before
                // matching; no match gives "NR".
                string sOnlyMPAA = Utils.ChopperBlank(main, @"<span title=""Ratings certificate for " + movieInfo.Title, "</span>").ToLower().Replace("-", "").Replace("_", "");

                if (sOnlyMPAA.Contains(@"class=""usg "))
                {
                    movieInfo.MPAArating = "G";
                }
                else if (sOnlyMPAA.Contains(@"class=""uspg "))
                {
                    movieInfo.MPAArating = "PG";
                }
                else if (sOnlyMPAA.Contains(@"class=""uspg13 "))
                {
                    movieInfo.MPAArating = "PG13";
                }
                else if (sOnlyMPAA.Contains(@"class=""usr "))
                {
                    movieInfo.MPAArating = "R";
                }
                else if (sOnlyMPAA.Contains(@"class=""usnc17 "))
                {
                    movieInfo.MPAArating = "NC17";
                }
                else
                {
                    movieInfo.MPAArating = "NR";
                }
            }
            // FixMPAA maps unrated synonyms to "NR" and blanks numeric values.
            movieInfo.MPAArating = FixMPAA(movieInfo.MPAArating);
            // Duration text without " min"; the hour form "2h 15min" becomes 135 below.
            movieInfo.Runtime = Utils.ChopperBlank(Utils.ChopperBlank(main, @"<time itemprop=""duration"" ", "</time>"), ">", string.Empty).Replace(" min", "").Trim();
            try
            {
                if (movieInfo.Runtime.Contains("h "))
                {
                    int Hours = Utils.CInt(Utils.SubStrings(movieInfo.Runtime, @"h ")[0].Trim());
                    int Minutes = Utils.CInt(Utils.SubStrings(movieInfo.Runtime, @"h ")[1].Replace("min", "").Trim());
                    movieInfo.Runtime = (Hours * 60 + Minutes).ToString();
                }
                else if (movieInfo.Runtime.EndsWith(" min"))
                {
                    movieInfo.Runtime = movieInfo.Runtime.Replace(" min", "").Trim();
                }
            }
            catch { }
            // Budget and revenue lookups with the same "$0" fallback chain as the fuller fetches.
            movieInfo.Budget = Utils.UnformatDollars(Utils.ChopperBlank(main.Replace("\r", "\n"), @"<h4 class=""inline"">Budget:</h4>", "\n").Trim()).ToString();
            movieInfo.Revenue = Utils.UnformatDollars(Utils.ChopperBlank(main, @">Gross:</h4>", "<").Trim()).ToString();
            if (movieInfo.Revenue == Utils.UnformatDollars(@"$0").ToString())
            {
                movieInfo.Revenue = Utils.UnformatDollars(Utils.ChopperBlank(main, @">Cumulative Worldwide Gross:</h4>", "<").Trim()).ToString();
            }
            if (movieInfo.Revenue == Utils.UnformatDollars(@"$0").ToString())
            {
                movieInfo.Revenue = Utils.UnformatDollars(Utils.ChopperBlank(main, @">Gross USA:</h4>", "<").Trim()).ToString();
            }

            // Genre link texts are collected and split on "|".
            string sG = "";
            if (main.Contains(@"<h4 class=""inline"">Genres:</h4>"))
            {
                foreach (string s in Utils.Chopper(main, @"<h4 class=""inline"">Genres:</h4>", "</div>").Split(new string[] { ",genres" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (s.Contains("</a>"))
                    {
                        sG += Utils.ChopperBlank(s, ">", "</a>") + "|";
                    }
                }
            }
            sG = sG.Trim();
            movieInfo.AllGenres = Utils.SubStrings(sG, "|");

            // Empty or spelled-out unrated values end up as "NR".
            if (movieInfo.MPAArating.Trim().Length < 1)
            {
                movieInfo.MPAArating = "[no rating]";
            }
            if (movieInfo.MPAArating == "[no rating]" || movieInfo.MPAArating == "Unrated" || movieInfo.MPAArating == "Not%20Rated")
            {
                movieInfo.MPAArating = "NR";
            }

            // remove any text in parentheses (IE: "PG-13 (Restricted)" becomes "PG-13")
            if (movieInfo.MPAArating.Contains(" "))
            {
                // Contains guarantees a space exists, so IndexOf never returns -1 here and
                // Substring cannot fail.
                movieInfo.MPAArating = movieInfo.MPAArating.Substring(0, movieInfo.MPAArating.IndexOf(" "));
            }

            // An empty reference string skips FixSomeFields' awards, summary and certification
            // fallbacks.
            FixSomeFields(ref movieInfo, main, "");

            return Utils.SerializeObject(movieInfo);
        }

        /// <summary>
        /// Returns the main page's poster URL as a one-element array, or an empty array when none
        /// is found; sLocalID goes into the URL as given, without trimming.
        /// </summary>
        public static string[] GetAllPosters(string sLocalID, string sExternalID)
        {
            string sMed = GetMoviePoster(Utils.PageFetch("http://www.imdb.com/title/" + sLocalID));
            if (string.IsNullOrEmpty(sMed))
            {
                return new string[] { };
            }
            return new string[] { sMed };
        }

        public static string[] GetAllBackdrops(string sLocalID, string sExternalID)
        {
            // Always returns an empty array; this source supplies no backdrops.
            return new string[] { };
        }

        /// <summary>
        /// Reads the poster src from the poster div, falling back to the img_primary block when
        /// that gives nothing; any exception yields an empty string.
        /// </summary>
        private static string GetMoviePoster(string sContent)
        {
            try
            {
                string img = Utils.ChopperBlank(sContent, "<div class=\"poster\">", "</div>");
                img = Utils.ChopperBlank(img, "src=\"", "\"");

                // When the URL holds an '@', everything after the last '@' up to the last '.' is
                // dropped, so "name@._V1_SX300.jpg" becomes "name@.jpg".
                if (img.Contains("@"))
                {
                    img = img.Substring(0, img.LastIndexOf('@') + 1) + img.Substring(img.LastIndexOf('.'));
                }

                if (img == "")
                {
                    // Fallback source: the first img tag inside the img_primary block, trimmed at
                    // '@' the same way.
                    img = Utils.ChopperBlank(sContent, @"id=""img_primary""", "</div>");
                    img = Utils.ChopperBlank(img, "<img", ">");
                    img = Utils.ChopperBlank(img, "src=\"", "\"");

                    if (img.Contains("@"))
                    {
                        img = img.Substring(0, img.LastIndexOf('@') + 1) + img.Substring(img.LastIndexOf('.'));
                    }
                }
                return img;
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Trims the title and removes TV and video markers: " (TV)" is dropped, a trailing " (tv"
        /// is cut, and " (TV " or " (Video " become " (", so "X (Video &lt;year&gt;)" becomes "X
        /// (&lt;year&gt;)" with the year kept in its own parentheses. Any exception, such as a null
        /// title, returns the input unchanged.
        /// </summary>
        private static string FixMovieTitle(string sTitle)
        {
            try
            {
                sTitle = sTitle.Trim();
                if (sTitle.Contains(" (TV)"))
                {
                    sTitle = sTitle.Replace(" (TV)", string.Empty).Trim();
                }

                if (sTitle.EndsWith(" (tv"))
                {
                    // 4 is the length of " (tv", so "name (tv" becomes "name".
                    sTitle = sTitle.Substring(0, sTitle.Length - 4).Trim();
                }

                if (sTitle.Contains(" (TV "))
                {
                    sTitle = sTitle.Replace(" (TV ", " (").Trim();
                }

                if (sTitle.Contains(" (Video "))
                {
                    sTitle = sTitle.Replace(" (Video ", " (").Trim();
                }
            }
            catch { }

            return sTitle;
        }

        // get cast and crew
        private static string GetCastAndCrew(string sPageContent)
        {
            // Builds the cast list from the reference page: each actor is "Name*Actor*Role|" and
            // the director "Name*Director*|", all concatenated. Nothing is produced unless the
            // cast table is present, the director included.
            string sCast = "";
            string sContent = sPageContent;
            // Cap counter: i-- == 0 is true on the 1000th added actor, so at most 1000 actors are
            // listed.
            int i = 999;

            if (sContent.Contains("<table class=\"cast\">"))
            {
                foreach (string s in Utils.SubStrings(Utils.ChopperBlank(sContent, "<table class=\"cast\">", "</table>"), @"<td class=""hs"">"))
                {
                    // The name is the link text after a /name/nm link in the nm cell; names that
                    // are empty or still contain '<' are skipped and do not count toward the cap.
                    string sName = Utils.UnHTML(Utils.ChopperBlank(Utils.ChopperBlank(s, @"<td class=""nm""><a href=""/name/nm", "..."), "\">", "</a>")).Trim();
                    if (sName.Length > 0 && sName.Contains("<") == false)
                    {
                        sCast += sName + "*";
                        sCast += "Actor*";
                        string sRole = Utils.ChopperBlank(s, @"<td class=""char"">", "</td>").Trim();

                        // A role linked to a character page keeps only the link text; otherwise
                        // the cell text is used, then passed through UnHTML.
                        if (sRole.Contains(@"<a href=""/character/ch"))
                        {
                            sRole = Utils.ChopperBlank(sRole, "\">", "</a>").Trim();
                        }
                        sCast += Utils.UnHTML(sRole) + "|";

                        if (i-- == 0)
                        {
                            break;
                        }
                    }
                }


                string sDirector;

                // The director is the link text after the director glossary link, tried with
                // "Glossary" and then "glossary", since the match is case-sensitive.
                sDirector = Utils.ChopperBlank(sContent, @"href=""/Glossary/D#director"">", "&nbsp;");
                sDirector = Utils.ChopperBlank(sDirector, "/\">", "</a>");
                if (sDirector == string.Empty)
                {
                    sDirector = Utils.ChopperBlank(sContent, @"href=""/glossary/D#director"">", "&nbsp;");
                    sDirector = Utils.ChopperBlank(sDirector, "/\">", "</a>");
                }

                // A value still containing '<' means the cut did not land on plain link text, so
                // it is not added.
                if (sDirector.Contains("<") == false)
                {
                    sCast += sDirector + "*Director*|";
                }
            }

            // Trim removes only whitespace, so the trailing "|" after the last entry stays.
            return sCast.Trim();
        }

    }
}
