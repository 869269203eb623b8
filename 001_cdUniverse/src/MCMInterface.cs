/*
 * Scrapes a movie catalogue website for adult-title metadata and exposes it to a plugin host
 * through static methods: a serialized plugin description, a title search, two detail fetches and
 * poster, backdrop and referer lookups. Each method that loads pages first fetches the home page
 * with cookies enabled. It then requests the warning page with the agree decision and a referer
 * pointing at that page, and only then asks for search or product pages using the same options
 * object. Parsing looks for fixed HTML marker strings in the page text, so those markers are tied
 * to the site's current markup. Results go back serialized through
 * MCM_Common.Utils.SerializeObject: one string per search hit and one per detail fetch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

namespace cdUniverse
{
  /// <summary>
  /// Holds no fields besides the log tag; every fetching call builds its own fetch options and
  /// repeats the home-page and warning-page requests before doing its real work.
  /// </summary>
  public class MCMInterface
  {
    /// <summary>
    /// Prefix for the log lines written by the search method, with rich-text colour tags, so the
    /// host log shows which source wrote each line.
    /// </summary>
    private const string Tag = "<color=#BF0608><b>CD<color=#000000>Universe</color>.com:</b></color>  ";

    /// <summary>
    /// Only builds and serializes the plugin description; no network access happens here.
    /// </summary>
    public static string Vitals()
    {
      MCM_Common.PluginDetails Details = new MCM_Common.PluginDetails();
      Details.Author = "Example Plugin Works, Inc.";
      Details.Name = "CD Universe metadata fetcher for VelteVik.";
      Details.PluginSystemVersion = 2.2;
      Details.PluginType = MCM_Common.PluginTypes.AdultMetaFetcher;
      Details.ReleaseDate = "2014/01/02";
      Details.Version = "3.05";
      Details.Source = "CDUniverse.com";
      Details.SourceType = MCM_Common.PluginSourceType.Scrape;
      return MCM_Common.Utils.SerializeObject(Details);
    }

    /// <summary>
    /// Runs the title search twice, once per catalogue style, and returns one serialized
    /// MovieResult per hit in page order, first-style hits before second-style hits. Hits from both
    /// passes are appended without merging, and Year is always empty.
    /// </summary>
    public static List<string> SearchByTitleAndYear(string sTitle, string sYear)
    {
      List<string> AllResults = new List<string>();

      // The search request below reuses these options, so it is made only after the home page and
      // the warning-page agreement have been fetched with cookies on.
      Comm.CommFetchOptions Options = new Comm.CommFetchOptions();
      Options.WantCookies = true;
      string MyPage = Comm.PageFetch("http://www.cduniverse.com/?style=ice", Options);
      Options.Referer = Comm.CommFetchOptions.Referers.Full_URL;
      Options.CustomRefererURL = "http://www.cduniverse.com/warning.asp?destination=%2FDefault%2Easp%3Fstyle%3Dice";
      MyPage = Comm.PageFetch("http://www.cduniverse.com/warning.asp?wps=cb2&Decision=I+Agree+%2D+ENTER&CrossOver=&Referer=%2FDefault%2Easp%3Fstyle%3Dice", Options);

      MCM_Common.Utils.Logger(Tag + "searching for \"" + sTitle + "\"");

      try
      {
        // search by title
        string Keyword = MCM_Common.Utils.FixTitleForSearching(sTitle);
        MyPage = Comm.PageFetch("http://www.cduniverse.com/sresult.asp?psychicsearch=on&bkr=1&altsearch=yes&HT_Search=TITLE&style=ice&SortOrder=Street&HT_Search_Info=" + System.Web.HttpUtility.UrlEncode(Keyword), Options);
        // PageFetch reports a timeout with this marker text; the method then skips both searches
        // and returns the empty list.
        if (MyPage == "[timeout]")
        {
          MCM_Common.Utils.Logger(Tag + "<color=#B00000><u><b>it appears that cdUniverse.com is offline</b></u></color>");
          return AllResults;
        }
        // Splits the results page at the anchor that comes before each product link; only segments
        // that begin with "?pid=" are treated as product entries.
        string[] Segments = MCM_Common.Utils.SubStrings(MyPage, "px;\"><a  href=\"/productinfo.asp");

        foreach (string S in Segments)
        {
          if (S.StartsWith("?pid="))
          {
            // The ID is the text after "?pid=" up to the first "&amp;", and the title is the bold
            // text inside the size-2 font tag.
            string ID = MCM_Common.Utils.Chopper(S, "?pid=", "&amp;");
            string Title = MCM_Common.Utils.Chopper(S, "<font size=\"2\"><b>", "</b>");
            string Year = string.Empty;

            Title = MCM_Common.Utils.CondenseSpacing(Title);
            // Joins "# " and then drops a trailing "#1" or " 1". For example, "Name # 1" becomes
            // "Name #1", then "Name ", and after Trim it is "Name".
            Title = MCM_Common.Utils.StringReplace(Title, "# ", "#", false, MCM_Common.Utils.StringReplacePosition.Anywhere);
            Title = MCM_Common.Utils.StringReplace(Title, "#1", string.Empty, false, MCM_Common.Utils.StringReplacePosition.End);
            Title = MCM_Common.Utils.StringReplace(Title, " 1", string.Empty, false, MCM_Common.Utils.StringReplacePosition.End);
            Title = Title.Trim();

            MCM_Common.Utils.Logger(Tag + "Found #" + ID + ", \"" + Title + "\"");
            AllResults.Add
            (
              MCM_Common.Utils.SerializeObject
              (
                new MCM_Common.MovieResult
                {
                  ID = ID,
                  Title = Title,
                  Year = Year
                }
              )
            );
          }
        }

        // search by title in the second catalogue style
        MyPage = Comm.PageFetch("http://www.cduniverse.com/sresult.asp?psychicsearch=on&bkr=1&altsearch=yes&HT_Search=TITLE&style=gay&SortOrder=Street&HT_Search_Info=" + System.Web.HttpUtility.UrlEncode(MCM_Common.Utils.FixTitleForSearching(sTitle)), Options);
        // Second pass with the same markers and cleanup as the first loop; a change to either loop
        // must be made in both to keep the two styles consistent.
        Segments = MCM_Common.Utils.SubStrings(MyPage, "px;\"><a  href=\"/productinfo.asp");

        foreach (string S in Segments)
        {
          if (S.StartsWith("?pid="))
          {
            string ID = MCM_Common.Utils.Chopper(S, "?pid=", "&amp;");
            string Title = MCM_Common.Utils.Chopper(S, "<font size=\"2\"><b>", "</b>");
            string Year = string.Empty;

            Title = MCM_Common.Utils.CondenseSpacing(Title);
            Title = MCM_Common.Utils.StringReplace(Title, "# ", "#", false, MCM_Common.Utils.StringReplacePosition.Anywhere);
            Title = MCM_Common.Utils.StringReplace(Title, "#1", string.Empty, false, MCM_Common.Utils.StringReplacePosition.End);
            Title = MCM_Common.Utils.StringReplace(Title, " 1", string.Empty, false, MCM_Common.Utils.StringReplacePosition.End);
            Title = Title.Trim();

            MCM_Common.Utils.Logger(Tag + "Found #" + ID + ", \"" + Title + "\"");
            AllResults.Add
            (
              MCM_Common.Utils.SerializeObject
              (
                new MCM_Common.MovieResult
                {
                  ID = ID,
                  Title = Title,
                  Year = Year
                }
              )
            );
          }
        }

        // The count covers both passes, so this is logged only when neither style gave a hit. A
        // timeout has already returned before reaching this point.
        if (AllResults.Count == 0)
        {
          MCM_Common.Utils.Logger(Tag + "<color=#B00000><u>no results (by title)</u></color>");
        }
      }
      catch (Exception Exc)
      {
        // Any exception ends the search but keeps the hits collected so far; only the message is
        // logged.
        MCM_Common.Utils.Logger(Tag + Exc.Message);
      }

      return AllResults;
    }

    /// <summary>
    /// Uses reflection on .NET Framework internals. It finds the System.Net configuration assembly,
    /// its internal SettingsSectionInternal type and that type's non-public static Section
    /// instance, then sets the private useUnsafeHeaderParsing field to true. Once set,
    /// HttpWebRequest accepts responses whose headers break strict HTTP parsing. Returns true only
    /// when every lookup succeeds and the field is set; if the assembly, type, instance or field is
    /// not found, it returns false.
    /// </summary>
    public static bool SetAllowUnsafeHeaderParsing20()
    {
      //Get the assembly that contains the internal class

      Assembly aNetAssembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));

      if (aNetAssembly != null)
      {
        //Use the assembly in order to get the internal type for the internal class
        Type aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
        if (aSettingsType != null)
        {
          //Use the internal static property to get an instance of the internal settings class.

          object anInstance = aSettingsType.InvokeMember("Section",

            BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null,

            null, new object[] { });

          if (anInstance != null)
          {

            //locate the private bool field that tells the framework is unsafe header parsing should be allowed or not

            FieldInfo aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
            if (aUseUnsafeHeaderParsing != null)
            {
              aUseUnsafeHeaderParsing.SetValue(anInstance, true);
              return true;
            }

          }

        }

      }
      return false;
    }

    /// <summary>
    /// Encodes with ASCIIEncoding, which turns characters outside ASCII into '?'. If encoding
    /// throws, for example on null input in GetByteCount, the one-element zero array is returned
    /// instead, so the result is never empty.
    /// </summary>
    private static byte[] CByteASCII(string sData)
    {
      byte[] Result = new byte[1];
      Result[0] = 0;

      try
      {
        System.Text.Encoding encoder = new System.Text.ASCIIEncoding();
        byte[] byteRet = new byte[encoder.GetByteCount(sData)];
        encoder.GetBytes(sData, 0, sData.Length, byteRet, 0);
        return byteRet;
      }
      catch
      {
      }

      return Result;
    }

    /// <summary>
    /// Decodes the first iCount bytes as UTF-8. A null array or an iCount past the end of the array
    /// throws inside the try, and the method returns "" instead.
    /// </summary>
    private static string CStr(byte[] bData, int iCount)
    {
      string mGTest = "";
      try
        {
        mGTest = System.Text.Encoding.UTF8.GetString(bData, 0, iCount);
      }
      catch
      {
      }
      return mGTest;
    }

    /// <summary>
    /// Loads the product page for sLocalID and fills a MovieInfo one field at a time. Any exception
    /// stops the filling, and the partly filled object is still serialized and returned after the
    /// exception type, message and stack trace are logged between dashed lines. The poster comes
    /// from GetAllPosters, which makes its own handshake and page fetch.
    /// </summary>
    public static string FetchByIDs(string sLocalID, string sExternalID)
    {
      MCM_Common.MovieInfo NewMovieInfo = new MCM_Common.MovieInfo();

      try
      {
        string MyPage = string.Empty;
        Comm.CommFetchOptions Options = new Comm.CommFetchOptions();
        Options.WantCookies = true;
        MyPage = Comm.PageFetch("http://www.cduniverse.com/?style=ice", Options);
        Options.Referer = Comm.CommFetchOptions.Referers.Full_URL;
        Options.CustomRefererURL = "http://www.cduniverse.com/warning.asp?destination=%2FDefault%2Easp%3Fstyle%3Dice";
        MyPage = Comm.PageFetch("http://www.cduniverse.com/warning.asp?wps=cb2&Decision=I+Agree+%2D+ENTER&CrossOver=&Referer=%2FDefault%2Easp%3Fstyle%3Dice", Options);
        MyPage = Comm.PageFetch("http://www.cduniverse.com/productinfo.asp?pid=" + sLocalID + "&style=ice", Options);

        // cast
        if (MyPage.Contains(":nowrap;\">Starring"))
        {
          string CastPage = MCM_Common.Utils.ChopperBlank(MyPage, ":nowrap;\">Starring", "</tr>");
          string AllCast = string.Empty;
          string[] CastSegments = MCM_Common.Utils.SubStrings(CastPage, "<a style=\"text-decoration:none;;color:blue;\"");
          foreach (string S in CastSegments)
          {
            if (MCM_Common.Utils.ChopperBlank(S, "\">", "</a>").Trim().Length > 0)
            {
              AllCast += MCM_Common.Utils.ChopperBlank(S, "\">", "</a>") + "*actor*|";
            }
          }

          NewMovieInfo.AllCastAndCrew = AllCast;
        }

        // categories
        try
        {
          // Takes the Category row up to its closing </tr> and splits it after each "\">". Pieces
          // that contain "</a>" hold a link text, which is collected as "Name|".
          string MPage = MCM_Common.Utils.ChopperBlank(MyPage, ":nowrap;\">Category", "</tr>");
          string AllGenresName = "";
          string[] MSegments = MCM_Common.Utils.SubStrings(MPage, "\">");
          foreach (string S in MSegments)
          {
            if (S.Contains("</a>"))
            {
              AllGenresName += MCM_Common.Utils.ChopperBlank(S, string.Empty, "</a>") + "|";
            }
          }

          // Nothing found, or a single two-letter name such as "ab|" (3 characters), falls back to
          // the single genre "Adult". Any exception in this block gives the same fallback.
          if (AllGenresName.Trim().Length < 4)
          {
            NewMovieInfo.AllGenres = new string[] { "Adult" };
          }
          else
          {
            NewMovieInfo.AllGenres = MCM_Common.Utils.SubStrings(AllGenresName, "|");
          }
        }
        catch
        {
          NewMovieInfo.AllGenres = new string[] { "Adult" };
        }

        NewMovieInfo.CDUniverse_ID = sLocalID;

        // Cuts the Director cell up to its closing </a>, then cuts again from the "\">" that ends
        // the link's opening tag to reach the link text. Studios uses the same pattern on the
        // Label cell.
        NewMovieInfo.Director = MCM_Common.Utils.ChopperBlank(MCM_Common.Utils.ChopperBlank(MyPage, "style=\"white-space:nowrap;\">Director</td>", "</a>"), "\">", null);

        // The rating title "N out of 5" is doubled to a ten-point scale and formatted with "0.#":
        // 4.5 gives "9" and 3.25 gives "6.5". A score of 0 leaves IMDBscore unset.
        double Score = MCM_Common.Utils.CDbl(MCM_Common.Utils.ChopperBlank(MyPage, "<td style=\"padding-left:6px;\"><a title=\"", " out of 5").Trim());
        if (Score != 0)
        {
          NewMovieInfo.IMDBscore = (Score * 2).ToString("0.#");
        }

        // Every title gets this fixed rating regardless of the page content.
        NewMovieInfo.MPAArating = "X-Rated";

        try
        {
          // GetAllPosters returns an empty array when no cover is found, so [0] throws
          // IndexOutOfRangeException. This catch swallows it, leaving PosterURL unset without
          // stopping the remaining fields.
          NewMovieInfo.PosterURL = GetAllPosters(sLocalID, string.Empty)[0];
        }
        catch
        {
        }

        NewMovieInfo.Studios = MCM_Common.Utils.ChopperBlank(MCM_Common.Utils.ChopperBlank(MyPage, "style=\"white-space:nowrap;\">Label</td>", "</a>"), "\">", null);

        if (MyPage.Contains("<span id=\"description\">"))
        {
          // The description span has its HTML stripped and entities decoded; any literal "&nbsp;"
          // still left after that becomes a plain space.
          NewMovieInfo.Summary = MCM_Common.Utils.UnHTML(MCM_Common.Utils.StripHTML(MCM_Common.Utils.ChopperBlank(MyPage, "<span id=\"description\">", "</span>"))).Replace("&nbsp;", " ").Trim();
        }

        // The page title has " DVD" and " Blu-Ray" removed wherever they occur, then is trimmed
        // and decoded.
        NewMovieInfo.Title = MCM_Common.Utils.UnHTML(MCM_Common.Utils.ChopperBlank(MyPage, "<title>", "</title>").Replace(" DVD", string.Empty).Replace(" Blu-Ray", string.Empty).Trim());

        NewMovieInfo.Year = MCM_Common.Utils.SafeYear(MCM_Common.Utils.ChopperBlank(MyPage, "nowrap;\">Release Date</td><td>", "</td>"));
        // A SafeYear result of "1900" is treated as no usable release year and stored as empty.
        if (NewMovieInfo.Year == "1900")
        {
          NewMovieInfo.Year = string.Empty;
        }
      }
      catch (Exception Exc)
      {
        MCM_Common.Utils.Logger("----------------------------");
        MCM_Common.Utils.Logger(Exc.GetType().ToString());
        MCM_Common.Utils.Logger(Exc.Message);
        if (!string.IsNullOrEmpty(Exc.StackTrace))
        {
          MCM_Common.Utils.Logger(Exc.StackTrace);
        }
        MCM_Common.Utils.Logger("----------------------------");
      }

      return MCM_Common.Utils.SerializeObject(NewMovieInfo);
    }

    /// <summary>
    /// Parses the same fields the same way as FetchByIDs, except that the poster lookup runs after
    /// Year; a failed lookup is swallowed the same way. A marker change in either method must be
    /// repeated in the other.
    /// </summary>
    public static string FetchByIDsNoImages(string sLocalID, string sExternalID)
    {
      MCM_Common.MovieInfo NewMovieInfo = new MCM_Common.MovieInfo();

      try
      {
        string MyPage = string.Empty;
        Comm.CommFetchOptions Options = new Comm.CommFetchOptions();
        Options.WantCookies = true;
        MyPage = Comm.PageFetch("http://www.cduniverse.com/?style=ice", Options);
        Options.Referer = Comm.CommFetchOptions.Referers.Full_URL;
        Options.CustomRefererURL = "http://www.cduniverse.com/warning.asp?destination=%2FDefault%2Easp%3Fstyle%3Dice";
        MyPage = Comm.PageFetch("http://www.cduniverse.com/warning.asp?wps=cb2&Decision=I+Agree+%2D+ENTER&CrossOver=&Referer=%2FDefault%2Easp%3Fstyle%3Dice", Options);
        MyPage = Comm.PageFetch("http://www.cduniverse.com/productinfo.asp?pid=" + sLocalID + "&style=ice", Options);

        // cast
        if (MyPage.Contains(":nowrap;\">Starring"))
        {
          string CastPage = MCM_Common.Utils.ChopperBlank(MyPage, ":nowrap;\">Starring", "</tr>");
          string AllCast = string.Empty;
          string[] CastSegments = MCM_Common.Utils.SubStrings(CastPage, "<a style=\"text-decoration:none;;color:blue;\"");
          foreach (string S in CastSegments)
          {
            if (MCM_Common.Utils.ChopperBlank(S, "\">", "</a>").Trim().Length > 0)
            {
              AllCast += MCM_Common.Utils.ChopperBlank(S, "\">", "</a>") + "*actor*|";
            }
          }

          NewMovieInfo.AllCastAndCrew = AllCast;
        }

        // categories
        try
        {
          string MPage = MCM_Common.Utils.ChopperBlank(MyPage, ":nowrap;\">Category", "</tr>");
          string AllGenresName = "";
          string[] MSegments = MCM_Common.Utils.SubStrings(MPage, "\">");
          foreach (string S in MSegments)
          {
            if (S.Contains("</a>"))
            {
              AllGenresName += MCM_Common.Utils.ChopperBlank(S, string.Empty, "</a>") + "|";
            }
          }

          if (AllGenresName.Trim().Length < 4)
          {
            NewMovieInfo.AllGenres = new string[] { "Adult" };
          }
          else
          {
            NewMovieInfo.AllGenres = MCM_Common.Utils.SubStrings(AllGenresName, "|");
          }
        }
        catch
        {
          NewMovieInfo.AllGenres = new string[] { "Adult" };
        }

        NewMovieInfo.CDUniverse_ID = sLocalID;

        NewMovieInfo.Director = MCM_Common.Utils.ChopperBlank(MCM_Common.Utils.ChopperBlank(MyPage, "style=\"white-space:nowrap;\">Director</td>", "</a>"), "\">", null);

        double Score = MCM_Common.Utils.CDbl(MCM_Common.Utils.ChopperBlank(MyPage, "<td style=\"padding-left:6px;\"><a title=\"", " out of 5").Trim());
        if (Score != 0)
        {
          NewMovieInfo.IMDBscore = (Score * 2).ToString("0.#");
        }

        NewMovieInfo.MPAArating = "X-Rated";

        NewMovieInfo.Studios = MCM_Common.Utils.ChopperBlank(MCM_Common.Utils.ChopperBlank(MyPage, "style=\"white-space:nowrap;\">Label</td>", "</a>"), "\">", null);

        if (MyPage.Contains("<span id=\"description\">"))
        {
          NewMovieInfo.Summary = MCM_Common.Utils.UnHTML(MCM_Common.Utils.StripHTML(MCM_Common.Utils.ChopperBlank(MyPage, "<span id=\"description\">", "</span>"))).Replace("&nbsp;", " ").Trim();
        }

        NewMovieInfo.Title = MCM_Common.Utils.UnHTML(MCM_Common.Utils.ChopperBlank(MyPage, "<title>", "</title>").Replace(" DVD", string.Empty).Replace(" Blu-Ray", string.Empty).Trim());

        NewMovieInfo.Year = MCM_Common.Utils.SafeYear(MCM_Common.Utils.ChopperBlank(MyPage, "nowrap;\">Release Date</td><td>", "</td>"));
        if (NewMovieInfo.Year == "1900")
        {
          NewMovieInfo.Year = string.Empty;
        }

        try
        {
          NewMovieInfo.PosterURL = GetAllPosters(sLocalID, string.Empty)[0];
        }
        catch
        {
        }
      }
      catch (Exception Exc)
      {
        MCM_Common.Utils.Logger("----------------------------");
        MCM_Common.Utils.Logger(Exc.GetType().ToString());
        MCM_Common.Utils.Logger(Exc.Message);
        if (!string.IsNullOrEmpty(Exc.StackTrace))
        {
          MCM_Common.Utils.Logger(Exc.StackTrace);
        }
        MCM_Common.Utils.Logger("----------------------------");
      }

      return MCM_Common.Utils.SerializeObject(NewMovieInfo);
    }

    /// <summary>
    /// Makes its own home-page and warning-page requests before loading the product page. It then
    /// takes the cover div up to "&lt;/a&gt;&lt;/div&gt;" and, from that, the first quoted argument
    /// of getPopUpImageImg2, with "/Medium/" switched to "/Large/". The result holds zero or one
    /// URL.
    /// </summary>
    public static string[] GetAllPosters(string sLocalID, string sExternalID)
    {
      Comm.CommFetchOptions Options = new Comm.CommFetchOptions();
      Options.WantCookies = true;
      string MyPage = Comm.PageFetch("http://www.cduniverse.com/?style=ice", Options);
      Options.Referer = Comm.CommFetchOptions.Referers.Full_URL;
      Options.CustomRefererURL = "http://www.cduniverse.com/warning.asp?destination=%2FDefault%2Easp%3Fstyle%3Dice";
      MyPage = Comm.PageFetch("http://www.cduniverse.com/warning.asp?wps=cb2&Decision=I+Agree+%2D+ENTER&CrossOver=&Referer=%2FDefault%2Easp%3Fstyle%3Dice", Options);
      MyPage = Comm.PageFetch("http://www.cduniverse.com/productinfo.asp?pid=" + sLocalID + "&style=ice&style=ice&bkr=1", Options);

      // posters
      string URL = string.Empty;
      string OriginalSegment = MCM_Common.Utils.ChopperBlank(MyPage, "<div id=\"igcover", "</a></div>");
      URL = MCM_Common.Utils.ChopperBlank(OriginalSegment, "getPopUpImageImg2(this, '", "'").Replace("/Medium/", "/Large/");

      // An empty array here is what makes the [0] lookups in the fetch methods throw, which their
      // own try blocks catch.
      if (string.IsNullOrEmpty(URL))
      {
        return new string[0];
      }

      return new string[1] { URL };
    }

    /// <summary>
    /// This source supplies no backdrops, so the result is always empty.
    /// </summary>
    public static string[] GetAllBackdrops(string sLocalID, string sExternalID)
    {
      return new string[0];
    }

    /// <summary>
    /// Only builds the image-page URL for the pid, with image=front and an empty title; nothing is
    /// fetched.
    /// </summary>
    public static string GetImageReferer(string sLocalID)
    {
      return "http://www.cduniverse.com/images.asp?pid=" + sLocalID + "&style=ice&bkr=1&image=front&title=";
    }
  }
}
