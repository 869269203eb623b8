/*
 * Implements a subtitle provider for the OpenSubtitles.org site. Search turns a title plus season
 * and episode filters into a search URL. SearchSubtitles then resolves that URL to its XML form,
 * reads each result, fetches the per-movie XML page it links to and turns each downloadable entry
 * into a SubtitleInfo. An entry is kept only if it passes the remaining filters and contains every
 * search word; when both season and episode were given, its release text must also name that
 * episode. Search sets the shared season, episode, token and depth fields before the walk and
 * disposes the lazily created WebClient afterwards, and DownloadById and GetDownloadUrl work from
 * the subtitle id stored on each result.
 */
using System;
using System.Net;
using System.Web;
using System.Xml;
using System.Text;
using System.Globalization;
using System.Collections.Generic;
using Sublight.Plugins.SubtitleProvider.Types;

/// <summary>
/// The fields below hold the state of one Search call; because they live on the instance, two
/// searches running at once on the same object would share them.
/// </summary>
public class OpenSubtitles : Sublight.Plugins.SubtitleProvider.BaseSubtitleProvider, Sublight.Plugins.SubtitleProvider.ISubtitleProvider, Sublight.Plugins.SubtitleProvider.ISubtitleProviderInfo {
    #region ISubtitleProvider Members

    /// <summary>
    /// Season and episode parsed from the filters, or -1 when absent or unparsable; both must be 0
    /// or more for the release check in SearchSubtitles to apply.
    /// </summary>
    private int _mSeason;
    private int _mEpisode;
    /// <summary>
    /// Lower-cased, space-separated words of the search title, taken before the season and episode
    /// suffix is appended; null means no title was given, which makes IsTitleMatch reject every
    /// result.
    /// </summary>
    private string[] _mTitleTokens;
    /// <summary>
    /// Counts SearchSubtitles calls made during one Search; it is reset to 0 there and only ever
    /// incremented, so it bounds the total number of calls, not the nesting depth.
    /// </summary>
    private int _mRecDepth;

    /// <summary>
    /// Created on first use by the WebClient property and disposed at the end of Search.
    /// </summary>
    private WebClient _mWebClient;
    private LanguageMapperUtility _mLanguageMapper;
    private CultureInfo _mCultureInfoEn;

    public System.Drawing.Image Logo {
        get { return null; }
    }

    public SubtitleAction[] GetActions(string id) {
        return new SubtitleAction[] { GetVisitHomePage("http://www.opensubtitles.org/") };
    }

    /// <summary>
    /// Builds the site page URL for a subtitle id, the same id that DownloadById fetches.
    /// </summary>
    public string GetDownloadUrl(string id) {
        return String.Format("http://www.opensubtitles.org/en/subtitles/{0}", id);
    }

    public SubtitleProviderDownloadType DownloadType {
        get { return SubtitleProviderDownloadType.Download; }
    }

    /// <summary>
    /// Returns true only if each search token is a substring of some word in the result title,
    /// ignoring case. Example: tokens [the, off] against "The Office", split to [the, office];
    /// "the" matches "the" and "off" is contained in "office", so the result is true. The first
    /// token with no containing word returns false.
    /// </summary>
    private bool IsTitleMatch(string title) {
        if (_mTitleTokens == null) {
            return false;
        }

        if (String.IsNullOrEmpty(title)) {
            return false;
        }

        string[] titleTok = title.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < titleTok.Length; i++) {
            titleTok[i] = titleTok[i].Trim().ToLower();
        }

        foreach (string tok in _mTitleTokens) {
            bool contains = false;

            foreach (string strComp in titleTok) {
                if (strComp.Contains(tok)) {
                    contains = true;
                    break;
                }
            }

            if (!contains) {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Returns the collected results, or null with error set if a request or the walk throws; an
    /// empty array means the search ran but nothing passed the checks.
    /// </summary>
    public SubtitleBasicInfo[] Search(string title, SearchFilter[] filter, out string error) {
        error = null;

        // Reset per-search state first so values from a previous call cannot leak into this one.
        _mSeason = -1;
        _mEpisode = -1;
        _mTitleTokens = null;
        _mRecDepth = 0;

        #region Parsing Season & Episode

        // Any exception while parsing is swallowed, keeping whatever fields were already set and
        // searching with the title as it stands.
        try {
            if (!String.IsNullOrEmpty(title)) {
                _mTitleTokens = title.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < _mTitleTokens.Length; i++) {
                    _mTitleTokens[i] = _mTitleTokens[i].Trim().ToLower();
                }

                // Season and episode arrive from the filter array as strings; a missing or
                // non-numeric value becomes -1.
                string season = GetFilterScalar(filter, typeof(SearchFilterSeason));
                string episode = GetFilterScalar(filter, typeof(SearchFilterEpisode));

                int ssn = -1;
                if (!String.IsNullOrEmpty(season)) {
                    if (!Int32.TryParse(season, out ssn)) {
                        ssn = -1;
                    }
                }

                _mSeason = ssn;

                // Builds a suffix zero-padded to two digits: season 3 and episode 7 give "s03e07",
                // so "lost" becomes "lost s03e07". Only parts that are 0 or more are added, so
                // season 3 alone gives "s03".
                StringBuilder titleAppend = new StringBuilder();
                if (ssn >= 0) {
                    titleAppend.AppendFormat("s{0:00}", ssn);
                }

                int epsd = -1;
                if (!String.IsNullOrEmpty(episode)) {
                    if (!Int32.TryParse(episode, out epsd)) {
                        epsd = -1;
                    }
                }

                _mEpisode = epsd;

                if (epsd >= 0) {
                    titleAppend.AppendFormat("e{0:00}", epsd);
                }

                if (titleAppend.Length > 0) {
                    title += String.Format(" {0}", titleAppend);
                }
            }
        } catch {
        }
        #endregion

        // UrlPathEncode turns spaces into %20, so the query above becomes moviename-lost%20s03e07.
        string url = String.Format("http://www.opensubtitles.org/en/search2/sublanguageid-all/moviename-{0}/xml", HttpUtility.UrlPathEncode(title));

        // Season and episode filters are dropped here because they were folded into the query and
        // are checked later by regex against the release text; the rest go to DoesMatchFilter.
        List<SearchFilter> filterList = new List<SearchFilter>();
        if (filter != null) {
            foreach (SearchFilter f in filter) {
                if (!(f is SearchFilterSeason || f is SearchFilterEpisode)) {
                    filterList.Add(f);
                }
            }
        }

        try {
            List<SubtitleBasicInfo> lstSubtitles = new List<SubtitleBasicInfo>();
            SearchSubtitles(url, filterList.ToArray(), lstSubtitles, true);
            return lstSubtitles.ToArray();
        } catch (Exception ex) {
            error = String.Format("Error searching subtitles: {0}", ex.Message);
            return null;
        } finally {
            // Clearing the field makes the next use of the WebClient property build a new client.
            if (_mWebClient != null) {
                _mWebClient.Dispose();
                _mWebClient = null;
            }
        }
    }
    /// <summary>
    /// Fills lstResult from one search URL. It stops early once the result limit is reached or
    /// after eleven calls in total: the counter is checked before being incremented from 0, so
    /// calls that see 0 through 10 proceed.
    /// </summary>
    private void SearchSubtitles(string url, SearchFilter[] filter, ICollection<SubtitleBasicInfo> lstResult, bool canSearchDeeper) {
        if (MaxResultsReached(filter, lstResult.Count)) {
            return;
        }

        if (_mRecDepth > 10) {
            return;
        }

        _mRecDepth++;

        // With canSearchDeeper true, the URL is requested once to learn its final address, and
        // /xml is appended so the download below fetches the XML listing; otherwise the URL is
        // treated as a site-relative path.
        if (!canSearchDeeper) {
            url = String.Format("http://www.opensubtitles.org/{0}", url.Trim('/'));
        } else {
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
            httpRequest.Headers.Add("Accept-Encoding", "identity");
            httpRequest.KeepAlive = false;
            httpRequest.UserAgent = UserAgent;
            httpRequest.Timeout = 15 * 1000; // 15 sec for 1 request 

            // GetResponse follows redirects by default, so ResponseUri holds the address the site
            // ended on; trailing slashes are trimmed so the /xml test and suffix do not produce a
            // double slash.
            WebResponse webResponse = httpRequest.GetResponse();
            url = webResponse.ResponseUri.AbsoluteUri.Trim('/');

            if (!url.EndsWith("/xml", StringComparison.InvariantCultureIgnoreCase)) {
                url += "/xml";
            }
            webResponse.Close();
        }

        //parse xml 
        string xmlsubtitles = WebClient.DownloadString(url);

        XmlDocument xmldoc = new XmlDocument();
        try {
            // A listing that is not valid XML ends this call with no results rather than an error.
            xmldoc.LoadXml(xmlsubtitles);
        } catch (Exception) {
            return;
        }

        XmlNodeList xmlresults = xmldoc.SelectNodes("/opensubtitles/search/results/subtitle");

        if (xmlresults != null) {
            // Each top-level result with an IDSubtitle and a MovieID leads to a second XML page
            // for that movie, addressed by the MovieID Link attribute.
            foreach (XmlNode subtitle in xmlresults) {
                if (subtitle.SelectSingleNode("IDSubtitle") != null) {
                    XmlNode movie = subtitle.SelectSingleNode("MovieID");
                    if (movie != null) {
                        string link = "http://www.opensubtitles.org" + movie.Attributes["Link"].Value;

                        Log = "Result: " + link;

                        string page2subs = WebClient.DownloadString(link);

                        XmlDocument xmldoc2 = new XmlDocument();
                        // A secondary page that fails to parse is skipped, and the loop moves on
                        // to the next top-level result.
                        try {
                            xmldoc2.LoadXml(page2subs);
                        } catch (Exception exc) {
                            Log = "... secondary page load fail";
                            Log = exc.GetType().ToString();
                            Log = exc.Message;
                            continue;
                        }


                        XmlNodeList xmlresults2 = xmldoc2.SelectNodes("/opensubtitles/search/results/subtitle");

                        Log = "... parsing node list for secondary page";
                        if (xmlresults2 != null) {
                            foreach  (XmlNode subtitle2 in xmlresults2)
                            {
                                XmlNode extSubtitle = subtitle2.SelectSingleNode("IDSubtitle");

                                if (extSubtitle != null)
                                {

                                    // Entries carrying LinkDownload are concrete subtitles and
                                    // become results; entries without it point to another movie
                                    // page and, when deeper search is allowed, are followed
                                    // recursively with the same filters and result list.
                                    XmlAttribute xmlLinkDownload = extSubtitle.Attributes["LinkDownload"];

                                    Log = "... looking for LinkDownload";

                                    if (xmlLinkDownload != null)
                                    {
                                        Log = "... found!";

                                        //prescanner
                                        SubtitleInfo info;
                                        // Any exception while building the info, such as a missing
                                        // field reaching a Parse call, skips this entry.
                                        try { info = CreateSubtitleInfo(subtitle2); } catch { continue; }
                                        if (info != null)
                                        {
                                            // Errors from filtering or matching are swallowed so
                                            // that one bad entry does not end the walk.
                                            try
                                            {
                                                if (DoesMatchFilter(info, filter))
                                                {
                                                    //check if input title is in actual title (release)
                                                    if (!IsTitleMatch(info.Title))
                                                    {
                                                        continue;
                                                    }

                                                    //if we're loking for S&E filter this
                                                    bool clean = true;
                                                    // The episode check runs only when both season and
                                                    // episode were given; an entry is then kept only if
                                                    // its release text matches, and one with no release
                                                    // text is dropped.
                                                    if (_mSeason >= 0 && _mEpisode >= 0)
                                                    {
                                                        clean = false;

                                                        if (!String.IsNullOrEmpty(info.Release))
                                                        {
                                                            // For season 1, episode 5 this matches S01E05 or
                                                            // s1e5: leading zeros are optional and the lookahead
                                                            // rejects a longer episode number such as S01E051.
                                                            if (System.Text.RegularExpressions.Regex.IsMatch(info.Release, String.Format("S0*?{0}E0*?{1}(?!\\d)", _mSeason, _mEpisode), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                            {
                                                                info.Season = Convert.ToInt16(_mSeason);
                                                                info.Episode = Convert.ToInt16(_mEpisode);

                                                                clean = true;
                                                            }
                                                            else if (System.Text.RegularExpressions.Regex.IsMatch(info.Release, String.Format("0*?{0}x0*?{1}(?!\\d)", _mSeason, _mEpisode), System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                                            {
                                                                // The second pattern accepts the NxM form, so season
                                                                // 1, episode 5 matches 1x05 or 01x5; either match
                                                                // stores the searched numbers on the result.
                                                                info.Season = Convert.ToInt16(_mSeason);
                                                                info.Episode = Convert.ToInt16(_mEpisode);

                                                                clean = true;
                                                            }
                                                        }
                                                    }

                                                    if (clean)
                                                    {
                                                        lstResult.Add(info);
                                                    }

                                                    // Returning here ends only this call; a calling
                                                    // level stops at its own next check of the same
                                                    // limit.
                                                    if (MaxResultsReached(filter, lstResult.Count))
                                                    {
                                                        return;
                                                    }
                                                }

                                            }
                                            catch { }

                                        }

                                    }
                                    else if (canSearchDeeper)
                                    {
                                        // The MovieID Link is site-relative, so it is trimmed and
                                        // prefixed with the site root before recursing.
                                        string imdbLink = subtitle2.SelectSingleNode("MovieID").Attributes["Link"].InnerText;
                                        if (!String.IsNullOrEmpty(imdbLink))
                                        {
                                            imdbLink = imdbLink.Trim('/');
                                            imdbLink = String.Format("http://www.opensubtitles.org/{0}", imdbLink);
                                            SearchSubtitles(imdbLink, filter, lstResult, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Maps a site language name to a Language through LanguageMapper; any exception from the
    /// lookup yields Language.Default instead.
    /// </summary>
    private Language LanguageIdToLanguage(string id) {
        try {
            return LanguageMapper.GetLanguage(id);
        } catch {
            return Language.Default;
        }
    }

    private string Log {
        get { return string.Empty; }
        set { }
    }

    /// <summary>
    /// Builds a SubtitleInfo from one subtitle node and returns null when AreMandatoryFieldsSet is
    /// false. A missing IDSubtitle or MovieName makes Trim throw, and a missing or malformed date,
    /// CD count or year makes its Parse call throw; the caller catches these and skips the entry.
    /// </summary>
    private SubtitleInfo CreateSubtitleInfo(XmlNode subtitle) {
        string stid = GetValue(subtitle, "IDSubtitle");

        Log = "... found #: " + stid;

        string stmovieName = GetValue(subtitle, "MovieName");

        Log = "... found name: " + stmovieName;

        SubtitleInfo info = new SubtitleInfo() {
            Id = stid.Trim(),
            Language = LanguageIdToLanguage(GetValue(subtitle, "LanguageName")),
            Title = stmovieName.Trim()
        };

        Log = "... found language: " + info.Language.ToString();

        if (!info.AreMandatoryFieldsSet) {
            return null;
        }

        info.Release = GetValue(subtitle, "MovieReleaseName");
        info.PublishDate = DateTime.ParseExact(GetValue(subtitle, "SubDate"), "yyyy-MM-dd", CultureInfo.InvariantCulture);
        info.MediaCount = Byte.Parse(GetValue(subtitle, "SubSumCD"));
        info.MediaFormat = MediaFormat.Advanced;
        info.Year = Int32.Parse(GetValue(subtitle, "MovieYear"));
        info.Publisher = GetValue(subtitle, "UserNickName");

        double fps;
        // The frame rate is parsed with en-US rules, so a dot is the decimal separator whatever
        // the machine culture. 25, 23.976 and 29.97 map to the named FPS values, and any other or
        // unparsable value gives FPS.Other.
        if (Double.TryParse(GetValue(subtitle, "MovieFPS"), NumberStyles.Float, CultureInfoEN, out fps)) {
            if (fps == 25.0) {
                info.FPS = FPS.PAL_Video;
            } else if (fps == 23.976) {
                info.FPS = FPS.NTSC_Film;
            } else if (fps == 29.97) {
                info.FPS = FPS.NTSC_Print;
            } else {
                info.FPS = FPS.Other;
            }
        } else {
            info.FPS = FPS.Other;
        }

        // The IMDb id text is appended after the tt prefix as given, with no padding.
        info.Imdb = string.Format("http://www.imdb.com/title/tt{0}", GetValue(subtitle, "MovieImdbID"));

        return info;
    }

    /// <summary>
    /// Returns the inner text of the first node matching the XPath relative to subtitle, or null if
    /// none matches.
    /// </summary>
    private static string GetValue(XmlNode subtitle, string xpath) {
        XmlNode node = subtitle.SelectSingleNode(xpath);
        if (node == null) {
            return null;
        }

        return node.InnerText;
    }

    /// <summary>
    /// Downloads the subtitle file bytes for an id from the search results, and any failure returns
    /// null. The WebClient property creates a fresh client if Search has already disposed the
    /// previous one.
    /// </summary>
    public byte[] DownloadById(string id) {
        try {
            return WebClient.DownloadData(String.Format("http://www.opensubtitles.org/en/download/sub/{0}", id));
        } catch {
            return null;
        }
    }

    #endregion

    #region ISubtitleProviderInfo Members

    public string ShortName {
        get { return "OpenSubtitles.org"; }
    }

    public string Info {
        get { return "OpenSubtitles.org subtitle provider"; }
    }

    public Version Version {
        get {
            return new Version(1, 0, 0);
        }
    }

    #endregion

    /// <summary>
    /// Lazily creates the shared client with identity encoding and the base class user agent; the
    /// redirect probe in SearchSubtitles sets the same headers.
    /// </summary>
    protected WebClient WebClient {
        get {
            if (_mWebClient == null) {
                _mWebClient = new WebClient();

                WebClient wc = _mWebClient;
                wc.Headers.Add("Accept-Encoding", "identity");
                wc.Headers.Add("User-Agent", UserAgent);
            }

            return _mWebClient;
        }
    }

    /// <summary>
    /// Built once on first use, this maps each Language to the name the site puts in LanguageName,
    /// for example Brazilian to Portuguese-BR and Farsi to Persian.
    /// </summary>
    protected override LanguageMapperUtility LanguageMapper {
        get {
            if (_mLanguageMapper == null) {
                _mLanguageMapper = new LanguageMapperUtility();
                _mLanguageMapper.Map(Language.Slovenian, "Slovenian");
                _mLanguageMapper.Map(Language.English, "English");
                _mLanguageMapper.Map(Language.German, "German");
                _mLanguageMapper.Map(Language.Czech, "Czech");
                _mLanguageMapper.Map(Language.French, "French");
                _mLanguageMapper.Map(Language.Italian, "Italian");
                _mLanguageMapper.Map(Language.Arabic, "Arabic");
                _mLanguageMapper.Map(Language.Romanian, "Romanian");
                _mLanguageMapper.Map(Language.Hungarian, "Hungarian");
                _mLanguageMapper.Map(Language.Greek, "Greek");
                _mLanguageMapper.Map(Language.Chinese, "Chinese");
                _mLanguageMapper.Map(Language.Estonian, "Estonian");
                _mLanguageMapper.Map(Language.Hebrew, "Hebrew");
                _mLanguageMapper.Map(Language.Dutch, "Dutch");
                _mLanguageMapper.Map(Language.Danish, "Danish");
                _mLanguageMapper.Map(Language.Swedish, "Swedish");
                _mLanguageMapper.Map(Language.Polish, "Polish");
                _mLanguageMapper.Map(Language.Russian, "Russian");
                _mLanguageMapper.Map(Language.Spanish, "Spanish");
                _mLanguageMapper.Map(Language.Turkish, "Turkish");
                _mLanguageMapper.Map(Language.Finnish, "Finnish");
                _mLanguageMapper.Map(Language.Portuguese, "Portuguese");
                _mLanguageMapper.Map(Language.Serbian, "Serbian");
                _mLanguageMapper.Map(Language.Slovak, "Slovak");
                _mLanguageMapper.Map(Language.Croatian, "Croatian");
                _mLanguageMapper.Map(Language.Brazilian, "Portuguese-BR");
                _mLanguageMapper.Map(Language.Indonesian, "Indonesian");
                _mLanguageMapper.Map(Language.Farsi, "Persian");
                _mLanguageMapper.Map(Language.Bulgarian, "Bulgarian");
                _mLanguageMapper.Map(Language.Japanese, "Japanese");
                _mLanguageMapper.Map(Language.Albanian, "Albanian");
                _mLanguageMapper.Map(Language.Belarusian, "Belarusian");
                _mLanguageMapper.Map(Language.Bosnian, "Bosnian");
                _mLanguageMapper.Map(Language.Hindi, "Hindi");
                _mLanguageMapper.Map(Language.Irish, "Irish");
                _mLanguageMapper.Map(Language.Icelandic, "Icelandic");
                _mLanguageMapper.Map(Language.Catalan, "Catalan");
                _mLanguageMapper.Map(Language.Korean, "Korean");
                _mLanguageMapper.Map(Language.Latvian, "Latvian");
                _mLanguageMapper.Map(Language.Lithuanian, "Lithuanian");
                _mLanguageMapper.Map(Language.Macedonian, "Macedonian");
                _mLanguageMapper.Map(Language.Norwegian, "Norwegian");
                _mLanguageMapper.Map(Language.Thai, "Thai");
                _mLanguageMapper.Map(Language.Ukrainian, "Ukrainian");
                _mLanguageMapper.Map(Language.Vietnamese, "Vietnamese");
            }

            return _mLanguageMapper;
        }
    }

    /// <summary>
    /// Cached en-US culture used when parsing MovieFPS.
    /// </summary>
    protected CultureInfo CultureInfoEN {
        get {
            if (_mCultureInfoEn == null) {
                _mCultureInfoEn = new CultureInfo("en-US");
            }

            return _mCultureInfoEn;
        }
    }

}
