/*
 * Resolves a downloadable trailer stream for a cached media item. It reads a stored URL from the
 * item's metadata, reduces it to an id, builds a fixed-form page address, fetches that page and
 * pulls stream descriptions out of the page text. A first attempt parses an embedded JSON object
 * into candidates; if that ends without a chosen stream, a second attempt parses URL-encoded maps
 * from the same page text. In both attempts each stream is probed with a request whose response
 * headers are read and then dropped, the first that answers is chosen, and when that stream has no
 * audio a separate audio-only stream is probed as well. Chosen URLs go to the main form's download
 * queue, and ChangeVideoResolution supplies the size label used in log lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;
using VelteVik;
using VelteVik.Common;
using VelteVik.Forms;
using Newtonsoft.Json.Linq;

/// <summary>
/// Holds no state: both members are static, and each call to ResolveStreams works only with its own
/// locals and the cache it is given.
/// </summary>
public sealed class StreamResolver
{
    /// <summary>
    /// Maps a frame size to a label by testing tiers from largest to smallest and returning the
    /// first tier whose width and height minimums are both met. Height minimums sit well below the
    /// usual 16:9 heights, so wide frames still reach their width tier. For example, 1920x800
    /// passes 1920 and 788 and returns "1080p", 3840x2160 returns "UHD", 854x480 returns "DVD+" and
    /// 640x360 returns "480p".
    /// </summary>
    private static string ChangeVideoResolution(int width, int height)
    {
        // Both dimensions must reach the tier's minimum. A frame wide enough for a tier but too
        // short drops to a lower tier. For example, 1920x700 fails 788 and 520 and is labelled
        // "HD".
        if (width >= 7680 && height >= 3110)
        {
            return "SUHD";
        }
        else if (width >= 3840 && height >= 1576)
        {
            return "UHD";
        }
        else if (width >= 2880 && height >= 1182)
        {
            return "QHD+";
        }
        else if (width >= 1920 && height >= 788)
        {
            return "1080p";
        }
        else if (width >= 1280 && height >= 520)
        {
            return "720p";
        }
        else if (width >= 940 && height >= 390)
        {
            return "HD";
        }
        else if (width >= 854 && height >= 480)
        {
            return "DVD+";
        }
        else if (width >= 720 && height >= 300)
        {
            return "DVD";
        }
        else if (width >= 600 && height >= 250)
        {
            return "480p";
        }
        else
        {
            // Anything below 600x250, including an audio-only source whose width and height are
            // zero, gets the lowest label rather than an empty string.
            return "360p";
        }
    }

    /// <summary>
    /// Returns true only after at least one download has been queued for cache.TrailerPath. Every
    /// path that reaches a return without queueing gives false. Work runs inside an endless loop so
    /// that one class of failure can restart the whole resolution with freshly loaded metadata and
    /// a fresh page fetch.
    /// </summary>
    public static bool ResolveStreams(MCMCache cache)
    {
        // Counts restarts caused by the retryable failure text; each stage allows one, and the
        // counter is reset before the second stage so that stage gets its own restart.
        int retries = 0;
        // Stays true throughout this method, so the adaptive lists are read in both stages.
        bool useAdaptive = true;
        // Once set, later loop iterations skip the JSON stage and go straight to the map-parsing
        // stage; a restart from inside the JSON stage leaves it false, so that stage runs again.
        bool jsonTried = false;

        while (true)
        {
            // Query and options are rebuilt on every iteration, so a restart never reuses the
            // previous iteration's query or fetch settings.
            string query = string.Empty;
            SearchClient.SearchOptions options = new SearchClient.SearchOptions();
            options.NoCache = true;
            options.Mode = SearchClient.SearchOptions.SearchMode.Direct;
            // The cache and its XML are reloaded before reading metadata, so a restart sees any
            // metadata written since the previous iteration.
            cache.Reload(MCMCache.CacheLoadMode.Default);
            cache.xml.Load();
            cache.ReadMetaData(cache.FileOrFolder);
            // Without metadata there is no stored URL to work from, so the call ends here with
            // false.
            if (!cache.HasMetaData)
            {
                Utils.Log(StringTable.Get(-2124113648));
                return false;
            }

            // The stored URL is the only input; all later ids and page addresses come from it.
            string storedUrl = cache.xml.GetValue(StringTable.Get(-2124269445));
            // One fixed substring is replaced by another throughout the stored URL before any
            // prefix test or id extraction looks at it.
            storedUrl = storedUrl.Replace(StringTable.Get(-2124283225), StringTable.Get(-2124281732));
            // Lower-casing makes the two prefix tests case-insensitive. A URL matching neither
            // prefix leaves query empty, which ends the call with false a few steps below.
            if (storedUrl.ToLower().StartsWith(StringTable.Get(-2124113828)) || storedUrl.ToLower().StartsWith(StringTable.Get(-2124113849)))
            {
                query = storedUrl;
                // Normalizing and then unescaping before trimming means the marker searches below
                // run on the decoded text.
                query = Utils.Unescape(Utils.Normalize(query)).Trim();
                string videoId = string.Empty;
                // The id is taken from after the first of two markers that is present. When
                // neither marker appears, videoId stays empty and query keeps the whole decoded
                // URL.
                if (query.Contains(StringTable.Get(-2124113810)))
                {
                    videoId = Utils.Between(query, StringTable.Get(-2124113810), null, 0, true);
                }
                else if (query.Contains(StringTable.Get(-2123909676)))
                {
                    videoId = Utils.Between(query, StringTable.Get(-2123909676), null, 0, true);
                }

                // The cut at a terminator is only attempted when an id was found after one of the
                // markers.
                if (Utils.IsNotEmpty(videoId))
                {
                    // Only the first terminator in this list order that the id contains is used to
                    // cut it; later terminators are not tried once one matches.
                    if (videoId.Contains(StringTable.Get(-2124277124)))
                    {
                        videoId = Utils.Between(videoId, null, StringTable.Get(-2124277124), 0, true);
                    }
                    else if (videoId.Contains(StringTable.Get(-2124265950)))
                    {
                        videoId = Utils.Between(videoId, null, StringTable.Get(-2124265950), 0, true);
                    }
                    else if (videoId.Contains(StringTable.Get(-2124283225)))
                    {
                        videoId = Utils.Between(videoId, null, StringTable.Get(-2124283225), 0, true);
                    }
                    else if (videoId.Contains(StringTable.Get(-2124281732)))
                    {
                        videoId = Utils.Between(videoId, null, StringTable.Get(-2124281732), 0, true);
                    }

                    // If cutting left nothing, query keeps the decoded stored URL instead of being
                    // rebuilt.
                    if (!string.IsNullOrEmpty(videoId))
                    {
                        // The query is rebuilt as fixed prefix, id and fixed suffix, so later
                        // marker searches see one known shape whatever form the stored URL had.
                        query = StringTable.Get(-2123909682) + videoId + StringTable.Get(-2123909659);
                    }
                }
            }

            // This is reached when the stored URL had neither prefix, or was empty after
            // normalizing and unescaping; two log lines name the title and year.
            if (string.IsNullOrEmpty(query))
            {
                Utils.Log(StringTable.Get(-2124113896) + PluginSerializer.FormatTitle(cache.Title, cache.Year) + StringTable.Get(-2124112938));
                Utils.Log(StringTable.Get(-2124112999));
                return false;
            }

            // The id is re-extracted from the query, trying the two markers in the reverse of the
            // earlier order, and is then cut at two terminators in turn.
            string id = Utils.Between(query, StringTable.Get(-2123909676), null, 0, true);
            if (!Utils.IsNotEmpty(id))
            {
                id = Utils.Between(query, StringTable.Get(-2124113810), null, 0, true);
            }
            id = Utils.Between(id, null, StringTable.Get(-2124277124));
            id = Utils.Between(id, null, StringTable.Get(-2124265950));
            // The page address wraps the id in a fixed prefix and suffix; the fetch uses options
            // set for no caching and direct mode.
            string pageUrl = StringTable.Get(-2124113102) + id + StringTable.Get(-2124113159);
            // The whole page is unescaped once here, and every later marker search in both stages
            // runs on this one string.
            string page = Utils.Unescape(SearchClient.Fetch(pageUrl, ref options));
            // With debug enabled, the id, the address and the full page text are appended with
            // timestamps to a file in the log folder.
            if (PluginSerializer.IsDebugEnabled())
            {
                string logFile = Utils.GetLogFolder() + StringTable.Get(-2124113251);
                File.AppendAllText(logFile, DateTime.Now.ToString() + StringTable.Get(-2124231875) + id + StringTable.Get(-2124231875) + pageUrl + StringTable.Get(-2124281133));
                File.AppendAllText(logFile, DateTime.Now.ToString() + StringTable.Get(-2124113274) + page + StringTable.Get(-2124281133));
            }

            // A page without the JSON start marker gets two log lines and ends the call with
            // false; the map-parsing stage is not tried in this case.
            if (!page.Contains(StringTable.Get(-2124113227)))
            {
                Utils.Log(StringTable.Get(-2124113328) + PluginSerializer.FormatTitle(cache.Title, cache.Year) + StringTable.Get(-2124113357));
                Utils.Log(StringTable.Get(-2124112441) + query + StringTable.Get(-2124112475) + query + StringTable.Get(-2124333250));
                return false;
            }

            // One list collects sources for whichever stage runs; it is cleared before the second
            // stage starts.
            List<StreamSource> sources = new List<StreamSource>();

            // The JSON stage runs at most once per successful pass through the code below, because
            // jsonTried is set after it.
            if (!jsonTried)
            {
                // The fragment between the start marker and an end marker is given a fixed prefix
                // and URL-decoded. The fixed prefix is part of json before the emptiness check, so
                // that check tests the prefixed text.
                string json = HttpUtility.UrlDecode(StringTable.Get(-2124112519) + Utils.Between(page, StringTable.Get(-2124113227), StringTable.Get(-2124112543), 0, true));
                if (PluginSerializer.IsDebugEnabled())
                {
                    File.AppendAllText(Utils.GetLogFolder() + StringTable.Get(-2124113251), DateTime.Now.ToString() + StringTable.Get(-2124113274) + json + StringTable.Get(-2124281133));
                }
                // An empty result gets two log lines and ends the call with false.
                if (!Utils.IsNotEmpty(json))
                {
                    Utils.Log(StringTable.Get(-2124113328) + PluginSerializer.FormatTitle(cache.Title, cache.Year) + StringTable.Get(-2124112636));
                    Utils.Log(StringTable.Get(-2124112441) + query + StringTable.Get(-2124112475) + query + StringTable.Get(-2124333250));
                    return false;
                }
                // A fixed opening string is always added in front. A fixed closing string is added
                // only when the fragment ends with a given string, so JObject.Parse receives text
                // that ends the way the parser needs.
                if (json.EndsWith(StringTable.Get(-2124271075)))
                {
                    json = StringTable.Get(-2124273543) + json + StringTable.Get(-2124272675);
                }
                else
                {
                    json = StringTable.Get(-2124273543) + json;
                }
                // If a cut marker appears, everything from it on is dropped and replaced by a
                // fixed closing string.
                if (json.Contains(StringTable.Get(-2124112694)))
                {
                    json = Utils.Between(json, null, StringTable.Get(-2124112694), 0, true) + StringTable.Get(-2124112698);
                }
                // When the text ends with a given string, exactly one character is removed from
                // the end.
                if (json.EndsWith(StringTable.Get(-2124273509)))
                {
                    json = json.Substring(0, json.Length - 1);
                }
                if (PluginSerializer.IsDebugEnabled())
                {
                    File.AppendAllText(Utils.GetLogFolder() + StringTable.Get(-2124113251), DateTime.Now.ToString() + StringTable.Get(-2124113274) + json + StringTable.Get(-2124281133));
                }

                // Parsing and validation share one try block. The exception thrown for a missing
                // token is caught by the same handler as a real parse error, and both end the call
                // with false without trying the second stage.
                JObject data = null;
                try
                {
                    data = JObject.Parse(json);
                    // The main format list must be present. The adaptive list is optional and is
                    // checked again before use.
                    if (data == null || !Utils.HasToken(data) || !Utils.HasToken(data[StringTable.Get(-2124112656)]))
                    {
                        throw new Exception(StringTable.Get(-2124112658));
                    }
                    if (PluginSerializer.IsDebugEnabled())
                    {
                        File.AppendAllText(Utils.GetLogFolder() + StringTable.Get(-2124113251), DateTime.Now.ToString() + StringTable.Get(-2124112745) + TextFormatter.Beautify(json) + StringTable.Get(-2124281133));
                    }
                }
                catch (Exception ex)
                {
                    // The exception is written to the debug log, and two user log lines give the
                    // title and the query.
                    PluginSerializer.WriteDebug(DiagnosticsHelper.DescribeException(ex));
                    Utils.Log(StringTable.Get(-2124113328) + PluginSerializer.FormatTitle(cache.Title, cache.Year) + StringTable.Get(-2124112716));
                    Utils.Log(StringTable.Get(-2124112441) + query + StringTable.Get(-2124112475) + query + StringTable.Get(-2124333250));
                    return false;
                }

                // Everything from building candidates to queueing downloads runs in this block, so
                // any failure here goes to the retry check below and then to the second stage.
                try
                {
                    // Candidates from both lists go into one list; the order produced by Sort
                    // later decides which candidate wins when two share an itag.
                    List<StreamCandidate> candidates = new List<StreamCandidate>();
                    // Adaptive entries are read first, and only when useAdaptive is set and the
                    // adaptive token is present.
                    if (useAdaptive && Utils.HasToken(data[StringTable.Get(-2124112783)]))
                    {
                        foreach (JObject item in data[StringTable.Get(-2124112783)])
                        {
                            StreamCandidate candidate = new StreamCandidate();
                            candidate.IsAdaptive = true;
                            candidate.AudioChannels = Utils.TokenToInt(item[StringTable.Get(-2124112793)]);
                            candidate.Bitrate = Utils.TokenToLong(item[StringTable.Get(-2124112885)]);
                            // The duration value is multiplied by ten ticks of 100 ns, so it is
                            // read as microseconds. For example, 90,000,000 becomes a TimeSpan of
                            // 90 seconds.
                            candidate.Duration = new TimeSpan(Utils.TokenToLong(item[StringTable.Get(-2124112839)]) * 10L);
                            candidate.ContentLength = Utils.TokenToLong(item[StringTable.Get(-2124112864)]);
                            candidate.Height = Utils.TokenToInt(item[StringTable.Get(-2124111916)]);
                            candidate.Itag = Utils.TokenToInt(item[StringTable.Get(-2124111935)]);
                            candidate.MimeType = Utils.TokenToString(item[StringTable.Get(-2124111876)]);
                            candidate.Quality = Utils.TokenToString(item[StringTable.Get(-2124111893)]);
                            candidate.Url = Utils.TokenToString(item[StringTable.Get(-2124158799)]);
                            candidate.Width = Utils.TokenToInt(item[StringTable.Get(-2124111970)]);
                            // An entry with no valid direct URL may still carry an encoded
                            // parameter string, from which a URL and a signature are rebuilt.
                            if (!Utils.IsValid(candidate.Url))
                            {
                                string cipher = Utils.TokenToString(item[StringTable.Get(-2124111990)]);
                                if (Utils.IsNotEmpty(cipher))
                                {
                                    if (PluginSerializer.IsDebugEnabled())
                                    {
                                        File.AppendAllText(Utils.GetLogFolder() + StringTable.Get(-2124113251), DateTime.Now.ToString() + StringTable.Get(-2124111993) + cipher + StringTable.Get(-2124281133));
                                    }
                                    // A delimiter is added at both ends, so the first and last
                                    // parameters can be found by the same marker-to-delimiter
                                    // search as the middle ones.
                                    cipher = StringTable.Get(-2124277124) + cipher + StringTable.Get(-2124277124);
                                    // The signature and the URL are each taken from the text after
                                    // their own marker up to the next delimiter; only the URL is
                                    // URL-decoded here.
                                    string signature = Utils.Between(cipher, StringTable.Get(-2124112042), StringTable.Get(-2124277124), 0, true);
                                    candidate.Url = HttpUtility.UrlDecode(Utils.Between(cipher, StringTable.Get(-2124112064), StringTable.Get(-2124277124), 0, true));
                                    // An empty signature leaves the decoded URL unchanged.
                                    if (Utils.IsNotEmpty(signature))
                                    {
                                        // If the URL already has a signature parameter, its old
                                        // value is replaced with the new signature. Otherwise the
                                        // parameter marker and the signature are appended.
                                        if (candidate.Url.Contains(StringTable.Get(-2124112004)))
                                        {
                                            string oldSignature = Utils.Between(candidate.Url, StringTable.Get(-2124112004), StringTable.Get(-2124277124));
                                            candidate.Url = Utils.ReplaceText(candidate.Url, StringTable.Get(-2124112004) + oldSignature + StringTable.Get(-2124277124), signature, true, Utils.ReplaceFlags.None);
                                        }
                                        else
                                        {
                                            candidate.Url = candidate.Url + StringTable.Get(-2124112004) + signature;
                                        }
                                    }
                                    if (PluginSerializer.IsDebugEnabled())
                                    {
                                        File.AppendAllText(Utils.GetLogFolder() + StringTable.Get(-2124113251), DateTime.Now.ToString() + StringTable.Get(-2124112018) + candidate.Url + StringTable.Get(-2124281133));
                                    }
                                    // A rebuilt URL that still fails validation is blanked, so the
                                    // validity check below drops the entry.
                                    if (!Utils.IsValid(candidate.Url))
                                    {
                                        candidate.Url = string.Empty;
                                    }
                                }
                            }
                            // Only entries with a valid URL become candidates; the rest are
                            // silently dropped.
                            if (Utils.IsValid(candidate.Url))
                            {
                                // A fixed parameter string is appended once, only when the URL
                                // does not already contain it.
                                if (!candidate.Url.Contains(StringTable.Get(-2124112107)))
                                {
                                    candidate.Url = candidate.Url + StringTable.Get(-2124112107);
                                }
                                candidates.Add(candidate);
                            }
                        }
                    }

                    // The main list is always read, after the adaptive list, and its entries are
                    // flagged as not adaptive.
                    foreach (JObject item in data[StringTable.Get(-2124112656)])
                    {
                        StreamCandidate candidate = new StreamCandidate();
                        candidate.IsAdaptive = false;
                        candidate.AudioChannels = Utils.TokenToInt(item[StringTable.Get(-2124112793)]);
                        candidate.Bitrate = Utils.TokenToLong(item[StringTable.Get(-2124112885)]);
                        candidate.Duration = new TimeSpan(Utils.TokenToLong(item[StringTable.Get(-2124112839)]) * 10L);
                        candidate.ContentLength = Utils.TokenToLong(item[StringTable.Get(-2124112864)]);
                        candidate.Height = Utils.TokenToInt(item[StringTable.Get(-2124111916)]);
                        candidate.Itag = Utils.TokenToInt(item[StringTable.Get(-2124111935)]);
                        candidate.MimeType = Utils.TokenToString(item[StringTable.Get(-2124111876)]);
                        candidate.Quality = Utils.TokenToString(item[StringTable.Get(-2124111893)]);
                        // Main-list entries fall back to a second key for the quality text when
                        // the first key gives an empty value; adaptive entries have no such
                        // fallback.
                        if (!Utils.IsNotEmpty(candidate.Quality))
                        {
                            candidate.Quality = Utils.TokenToString(item[StringTable.Get(-2124112069)]);
                        }
                        candidate.Url = Utils.TokenToString(item[StringTable.Get(-2124158799)]);
                        candidate.Width = Utils.TokenToInt(item[StringTable.Get(-2124111970)]);
                        // The same rebuild of URL and signature as for adaptive entries is applied
                        // to main-list entries.
                        if (!Utils.IsValid(candidate.Url))
                        {
                            string cipher = Utils.TokenToString(item[StringTable.Get(-2124111990)]);
                            if (Utils.IsNotEmpty(cipher))
                            {
                                if (PluginSerializer.IsDebugEnabled())
                                {
                                    File.AppendAllText(Utils.GetLogFolder() + StringTable.Get(-2124113251), DateTime.Now.ToString() + StringTable.Get(-2124111993) + cipher + StringTable.Get(-2124281133));
                                }
                                cipher = StringTable.Get(-2124277124) + cipher + StringTable.Get(-2124277124);
                                string signature = Utils.Between(cipher, StringTable.Get(-2124112042), StringTable.Get(-2124277124), 0, true);
                                candidate.Url = HttpUtility.UrlDecode(Utils.Between(cipher, StringTable.Get(-2124112064), StringTable.Get(-2124277124), 0, true));
                                if (Utils.IsNotEmpty(signature))
                                {
                                    if (candidate.Url.Contains(StringTable.Get(-2124112004)))
                                    {
                                        string oldSignature = Utils.Between(candidate.Url, StringTable.Get(-2124112004), StringTable.Get(-2124277124));
                                        candidate.Url = Utils.ReplaceText(candidate.Url, StringTable.Get(-2124112004) + oldSignature + StringTable.Get(-2124277124), signature, true, Utils.ReplaceFlags.None);
                                    }
                                    else
                                    {
                                        candidate.Url = candidate.Url + StringTable.Get(-2124112004) + signature;
                                    }
                                }
                                if (PluginSerializer.IsDebugEnabled())
                                {
                                    File.AppendAllText(Utils.GetLogFolder() + StringTable.Get(-2124113251), DateTime.Now.ToString() + StringTable.Get(-2124112018) + candidate.Url + StringTable.Get(-2124281133));
                                }
                                if (!Utils.IsValid(candidate.Url))
                                {
                                    candidate.Url = string.Empty;
                                }
                            }
                        }
                        // As with adaptive entries, only valid URLs are kept, with the fixed
                        // parameter string added once.
                        if (Utils.IsValid(candidate.Url))
                        {
                            if (!candidate.Url.Contains(StringTable.Get(-2124112107)))
                            {
                                candidate.Url = candidate.Url + StringTable.Get(-2124112107);
                            }
                            candidates.Add(candidate);
                        }
                    }

                    // Sorting uses StreamCandidate's own comparison, and that order becomes both
                    // the duplicate-winning order and the probe order for this stage.
                    candidates.Sort();
                    // The first candidate for each itag, in sorted order, becomes a source. Later
                    // candidates with the same itag are only logged.
                    foreach (StreamCandidate candidate in candidates)
                    {
                        string itag = candidate.Itag.ToString();
                        if (Utils.IsNumeric(itag))
                        {
                            bool exists = false;
                            foreach (StreamSource existing in sources)
                            {
                                if (existing.Itag == Utils.ToInt(itag))
                                {
                                    exists = true;
                                    break;
                                }
                            }
                            if (!exists)
                            {
                                StreamSource source = new StreamSource();
                                source.IsAdaptive = candidate.IsAdaptive;
                                // Audio-only is inferred from a width of zero or less, and
                                // video-only from zero or fewer audio channels. A candidate with
                                // neither width nor channels ends up flagged as both.
                                source.IsAudioOnly = candidate.Width <= 0;
                                source.ContentType = candidate.MimeType;
                                source.Size = candidate.ContentLength;
                                source.Itag = candidate.Itag;
                                source.Height = candidate.Height;
                                source.Url = candidate.Url;
                                source.IsVideoOnly = candidate.AudioChannels <= 0;
                                source.Width = candidate.Width;
                                sources.Add(source);
                            }
                            else
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124112087) + itag + StringTable.Get(-2124261832));
                            }
                        }
                    }

                    // The remaining steps run only when at least one source exists. With none,
                    // control falls to the stage-two hand-off after the catch.
                    if (sources.Count > 0)
                    {
                        // Each code from 1 to 999 is checked against fixed ranges, and every
                        // source with that itag gets the resulting audio quality. For example, 140
                        // sets 2, 172 sets 3, 22 sets 0, and 100 is skipped, leaving its sources
                        // untouched.
                        for (int number = 1; number < 1000; number++)
                        {
                            // The number is formatted with a fixed format string; a result that is
                            // not numeric is skipped.
                            string itag = number.ToString(StringTable.Get(-2124269045));
                            if (!Utils.IsNumeric(itag))
                            {
                                continue;
                            }
                            int code = Utils.ToInt(itag);
                            int audioQuality = 0;
                            // Codes 80 to 129 are skipped entirely.
                            if (code >= 80 && code < 130)
                            {
                                continue;
                            }
                            // Within 130 to 149, codes 133 to 137 pass through with quality 0;
                            // 139, 140 and 141 get 1, 2 and 3; the others are skipped.
                            if (code >= 130 && code < 150 && code != 133 && code != 134 && code != 135 && code != 136 && code != 137)
                            {
                                if (code == 139)
                                {
                                    audioQuality = 1;
                                }
                                else if (code == 140)
                                {
                                    audioQuality = 2;
                                }
                                else if (code == 141)
                                {
                                    audioQuality = 3;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            // Within 161 to 179, only 171 and 172 are kept, with quality 2 and 3.
                            // Code 160 falls outside this test and passes with 0.
                            if (code >= 160 && code < 180 && code != 160)
                            {
                                if (code == 171)
                                {
                                    audioQuality = 2;
                                }
                                else if (code == 172)
                                {
                                    audioQuality = 3;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            // Codes 230 to 249 are skipped, as are 260 to 279 apart from 264.
                            if (code >= 230 && code < 250)
                            {
                                continue;
                            }
                            if (code >= 260 && code < 280 && code != 264)
                            {
                                continue;
                            }
                            // Every source with the code is updated, though deduplication has left
                            // at most one per itag in this stage.
                            for (int i = 0; i < sources.Count; i++)
                            {
                                if (sources[i].Itag == code)
                                {
                                    sources[i].AudioQuality = audioQuality;
                                }
                            }
                        }

                        // The count log and the per-source verbose lines are only diagnostic and
                        // change no source.
                        Utils.Log(StringTable.Get(-2124113896) + PluginSerializer.FormatTitle(cache.Title, cache.Year) + StringTable.Get(-2124112156) + sources.Count.ToString() + StringTable.Get(-2124112238));
                        foreach (StreamSource source in sources)
                        {
                            PluginSerializer.WriteVerbose(StringTable.Get(-2124112205) + source.Url);
                            PluginSerializer.WriteVerbose(StringTable.Get(-2124112296) + source.Itag.ToString());
                            PluginSerializer.WriteVerbose(StringTable.Get(-2124112306) + (source.IsAdaptive ? StringTable.Get(-2124263709) : StringTable.Get(-2124263702)));
                            PluginSerializer.WriteVerbose(StringTable.Get(-2124112269) + (source.IsVideoOnly ? StringTable.Get(-2124263709) : StringTable.Get(-2124263702)));
                            if (!source.IsAudioOnly)
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124112358) + source.Width.ToString() + StringTable.Get(-2124268897) + source.Height.ToString());
                            }
                            PluginSerializer.WriteVerbose(StringTable.Get(-2124112383) + (source.IsAudioOnly ? StringTable.Get(-2124263709) : StringTable.Get(-2124263702)));
                            if (!source.IsVideoOnly)
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124112344) + source.AudioQuality.ToString());
                            }
                        }

                        // best holds the chosen stream, audio holds an extra audio-only stream
                        // chosen only when best has no audio, and error holds the most recent
                        // probe failure.
                        StreamSource best = null;
                        StreamSource audio = null;
                        Exception error = null;
                        if (sources.Count > 0)
                        {
                            Utils.Log(StringTable.Get(-2124115512));
                        }
                        // Pass 0 picks the first reachable stream that has video. Pass 1 runs only
                        // when that stream is video-only, and then picks the first reachable
                        // audio-only stream.
                        for (int pass = 0; pass <= 1; pass++)
                        {
                            // With no best, or with a best that already carries audio, no separate
                            // audio stream is looked for.
                            if (pass == 1 && (best == null || !best.IsVideoOnly))
                            {
                                break;
                            }
                            foreach (StreamSource source in sources)
                            {
                                // Video-only streams count for pass 0 only when a named setting is
                                // enabled; audio-only streams never do.
                                if (pass == 0 && (source.IsAudioOnly || (source.IsVideoOnly && !Utils.IsEnabled(StringTable.Get(-2124310439)))))
                                {
                                    continue;
                                }
                                // Pass 1 ignores every source that is not audio-only.
                                if (pass == 1 && !source.IsAudioOnly)
                                {
                                    continue;
                                }
                                try
                                {
                                    // The verbose line differs for audio-only, video-only and
                                    // combined streams; the size label comes from
                                    // ChangeVideoResolution, so an audio-only stream is labelled
                                    // with the lowest tier.
                                    if (source.IsAudioOnly)
                                    {
                                        PluginSerializer.WriteVerbose(StringTable.Get(-2124115621) + ChangeVideoResolution(source.Width, source.Height) + StringTable.Get(-2124115639) + source.Itag + StringTable.Get(-2124115590));
                                    }
                                    else if (source.IsVideoOnly)
                                    {
                                        PluginSerializer.WriteVerbose(StringTable.Get(-2124115621) + ChangeVideoResolution(source.Width, source.Height) + StringTable.Get(-2124115639) + source.Itag + StringTable.Get(-2124406511) + source.Width.ToString() + StringTable.Get(-2124268897) + source.Height.ToString() + StringTable.Get(-2124115615));
                                    }
                                    else
                                    {
                                        PluginSerializer.WriteVerbose(StringTable.Get(-2124115621) + ChangeVideoResolution(source.Width, source.Height) + StringTable.Get(-2124115639) + source.Itag + StringTable.Get(-2124406511) + source.Width.ToString() + StringTable.Get(-2124268897) + source.Height.ToString() + StringTable.Get(-2124275827));
                                    }
                                    PluginSerializer.WriteVerbose(StringTable.Get(-2124267631) + source.Url);
                                    // Each probe is a plain request carrying a fixed user agent
                                    // and the default proxy. It serves only to confirm the URL
                                    // answers and to read its content type and length.
                                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(source.Url);
                                    request.UserAgent = StringTable.Get(-2124283882);
                                    request.Proxy = WebRequest.DefaultWebProxy;
                                    // Setting the service point's connection limit and expect-100
                                    // flag may fail, and such failures are ignored so they do not
                                    // count as probe failures.
                                    try { request.ServicePoint.ConnectionLimit = 20; } catch { }
                                    try { request.ServicePoint.Expect100Continue = false; } catch { }
                                    // GetResponse throws for an unreachable URL or an error
                                    // status, which sends control to the catch below and on to the
                                    // next source.
                                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                                    request.KeepAlive = false;
                                    // Content type and length are read before the request is
                                    // aborted and the response closed, so the body is not read
                                    // here.
                                    string contentType = response.ContentType;
                                    long contentLength = response.ContentLength;
                                    try
                                    {
                                        request.Abort();
                                        response.Close();
                                    }
                                    catch { }
                                    PluginSerializer.WriteDebug(StringTable.Get(-2124115704) + contentType);
                                    PluginSerializer.WriteDebug(StringTable.Get(-2124180191) + contentLength.ToString(StringTable.Get(-2124267636)));
                                    // The header values overwrite the size and content type stored
                                    // on the chosen source; in this stage they replace values
                                    // taken from the JSON.
                                    if (pass == 0)
                                    {
                                        best = source;
                                        best.Size = contentLength;
                                        best.ContentType = contentType;
                                    }
                                    else
                                    {
                                        audio = source;
                                        audio.Size = contentLength;
                                        audio.ContentType = contentType;
                                    }
                                    // The first source that answers ends the pass; later sources
                                    // in the list are not probed.
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    // A failed probe is logged and remembered, and the loop goes
                                    // on to the next source in the same pass.
                                    PluginSerializer.WriteDebug(DiagnosticsHelper.DescribeException(ex));
                                    error = ex;
                                }
                            }
                        }
                        // Any remembered probe failure is rethrown here, even when a stream was
                        // chosen, so the catch below decides between a restart and stage two.
                        // Stage two below rethrows only when nothing was chosen.
                        if (error != null)
                        {
                            throw error;
                        }
                        // Reaching this point with best set means downloads are queued and the
                        // call succeeds.
                        if (best != null)
                        {
                            // The audio stream is queued before the video stream, with a fixed
                            // type string of its own.
                            if (audio != null)
                            {
                                Utils.Log(StringTable.Get(-2124115651) + SizeFormatter.Format(audio.Size) + StringTable.Get(-2124115786));
                                frmMain.GetInstance().QueueDownload(audio.Url, cache.TrailerPath, StringTable.Get(-2123991087));
                            }
                            // The log line gives the size label, width, height and formatted size
                            // of the chosen stream.
                            Utils.Log(StringTable.Get(-2124115903) + ChangeVideoResolution(best.Width, best.Height) + StringTable.Get(-2124268905) + best.Width.ToString() + StringTable.Get(-2124268897) + best.Height.ToString() + StringTable.Get(-2124271496) + SizeFormatter.Format(best.Size) + StringTable.Get(-2124114981));
                            // The type string passed to the queue depends first on video-only and
                            // then on which fixed substring the probed content type contains. The
                            // third and fourth branches pass the same type string.
                            if (best.IsVideoOnly)
                            {
                                frmMain.GetInstance().QueueDownload(best.Url, cache.TrailerPath, StringTable.Get(-2123992019));
                            }
                            else if (best.ContentType.Contains(StringTable.Get(-2124114960)))
                            {
                                frmMain.GetInstance().QueueDownload(best.Url, cache.TrailerPath, StringTable.Get(-2123991948));
                            }
                            else if (best.ContentType.Contains(StringTable.Get(-2124114976)))
                            {
                                frmMain.GetInstance().QueueDownload(best.Url, cache.TrailerPath, StringTable.Get(-2123992006));
                            }
                            else if (best.ContentType.Contains(StringTable.Get(-2124115055)))
                            {
                                frmMain.GetInstance().QueueDownload(best.Url, cache.TrailerPath, StringTable.Get(-2123992006));
                            }
                            else
                            {
                                frmMain.GetInstance().QueueDownload(best.Url, cache.TrailerPath, StringTable.Get(-2123992056));
                            }
                            // Only a queued download returns true from this stage.
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure whose message contains a fixed text restarts the whole loop once,
                    // with fresh metadata and a fresh page, and the JSON stage runs again because
                    // jsonTried is still false.
                    if (ex.Message.Contains(StringTable.Get(-2124115024)) && retries < 1)
                    {
                        Utils.Log(StringTable.Get(-2124115030));
                        retries++;
                        continue;
                    }
                    // Any other failure is logged with its full exception chain, and control
                    // continues into stage two in the same iteration.
                    PluginSerializer.WriteVerbose(DiagnosticsHelper.DescribeExceptionChain(ex));
                }
                // Stage two reuses the page already fetched; the sources list is emptied and the
                // restart counter reset so stage two starts clean.
                Utils.Log(StringTable.Get(-2124115167));
                sources.Clear();
                retries = 0;
                // Setting this means any later restart skips the JSON stage.
                jsonTried = true;
            }

            // Stage two has a single outer handler, so any failure not caught per entry goes to
            // the same restart check used by stage one.
            try
            {
                // The text between a map marker and the next delimiter is split into entries; each
                // entry is URL-decoded and given a leading delimiter so its first parameter can be
                // found like the others.
                foreach (string entry in Utils.SplitText(Utils.Between(page, StringTable.Get(-2124115289), StringTable.Get(-2124277124), 0, true), StringTable.Get(-2124115335)))
                {
                    string entryQuery = StringTable.Get(-2124277124) + HttpUtility.UrlDecode(entry);
                    // Entries lacking the itag marker are skipped without logging.
                    if (!entryQuery.Contains(StringTable.Get(-2124115341)))
                    {
                        continue;
                    }
                    try
                    {
                        // Each delimiter-separated pair is split into name and URL-decoded value.
                        // A malformed pair, or a repeated name that makes Dictionary.Add throw, is
                        // skipped, so the first value of a name wins.
                        Dictionary<string, string> parameters = new Dictionary<string, string>();
                        foreach (string pair in Utils.SplitText(entryQuery, StringTable.Get(-2124277124)))
                        {
                            try
                            {
                                string name = Utils.SplitPair(pair, StringTable.Get(-2124273437))[0];
                                string value = HttpUtility.UrlDecode(Utils.SplitPair(pair, StringTable.Get(-2124273437))[1]);
                                parameters.Add(name, value);
                            }
                            catch { }
                        }
                        // The signature is looked for in three places in turn: after one marker,
                        // then after a second marker, and finally under a dictionary key. Each
                        // value found is URL-decoded.
                        string signature = HttpUtility.UrlDecode(Utils.Between(Utils.Between(entryQuery, StringTable.Get(-2124115345), null, 0, true), null, StringTable.Get(-2124277124)));
                        if (!Utils.IsNotEmpty(signature))
                        {
                            signature = HttpUtility.UrlDecode(Utils.Between(Utils.Between(entryQuery, StringTable.Get(-2124115429), null, 0, true), null, StringTable.Get(-2124277124)));
                        }
                        if (!Utils.IsNotEmpty(signature) && parameters.ContainsKey(StringTable.Get(-2124115433)))
                        {
                            signature = HttpUtility.UrlDecode(parameters[StringTable.Get(-2124115433)]);
                        }
                        // An entry without a URL key throws KeyNotFoundException; the per-entry
                        // handler logs it and moves on to the next entry.
                        string url = parameters[StringTable.Get(-2124158799)];
                        // A signature is merged into the URL the same way as in stage one: the old
                        // value is replaced, or the parameter is appended.
                        if (Utils.IsNotEmpty(signature))
                        {
                            if (url.Contains(StringTable.Get(-2124112004)))
                            {
                                string oldSignature = Utils.Between(url, StringTable.Get(-2124112004), StringTable.Get(-2124277124));
                                url = Utils.ReplaceText(url, StringTable.Get(-2124112004) + oldSignature + StringTable.Get(-2124277124), signature, true, Utils.ReplaceFlags.None);
                            }
                            else
                            {
                                url = url + StringTable.Get(-2124112004) + signature;
                            }
                        }
                        // The itag is read from the URL itself, from after the itag marker up to
                        // the next delimiter, rather than from the dictionary.
                        string itag = Utils.Between(Utils.Between(url, StringTable.Get(-2124115341), null, 0, true), null, StringTable.Get(-2124277124));
                        // A non-numeric itag drops the entry silently; a duplicate itag keeps the
                        // first source and is only logged.
                        if (Utils.IsNumeric(itag))
                        {
                            bool exists = false;
                            foreach (StreamSource existing in sources)
                            {
                                if (existing.Itag == Utils.ToInt(itag))
                                {
                                    exists = true;
                                    break;
                                }
                            }
                            if (!exists)
                            {
                                StreamSource source = new StreamSource();
                                source.Itag = Utils.ToInt(itag);
                                source.Url = url;
                                sources.Add(source);
                            }
                            else
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124112087) + itag + StringTable.Get(-2124261832));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-entry failures are logged with type and message, and the loop goes
                        // on, so one bad entry does not end the stage.
                        PluginSerializer.WriteVerbose(StringTable.Get(-2124115393) + ex.GetType().ToString() + StringTable.Get(-2124270565) + ex.Message);
                    }
                }

                // Adaptive entries are appended without a duplicate check and without a numeric
                // check, so an itag already present from the first map can appear twice.
                if (useAdaptive)
                {
                    foreach (string entry in Utils.SplitText(Utils.Between(page, StringTable.Get(-2124114468), StringTable.Get(-2124277124), 0, true), StringTable.Get(-2124115335)))
                    {
                        string decoded = HttpUtility.UrlDecode(entry);
                        // The decoded entry is wrapped in delimiters on both sides before the URL
                        // and the itag are pulled out by marker-to-delimiter searches.
                        string url = HttpUtility.UrlDecode(Utils.Between(StringTable.Get(-2124277124) + decoded + StringTable.Get(-2124277124), StringTable.Get(-2124112064), StringTable.Get(-2124277124), 0, true));
                        StreamSource source = new StreamSource();
                        // The itag text goes straight through Utils.ToInt, with no numeric check
                        // first.
                        source.Itag = Utils.ToInt(Utils.Between(StringTable.Get(-2124277124) + decoded + StringTable.Get(-2124277124), StringTable.Get(-2124114495), StringTable.Get(-2124277124), 0, true));
                        source.Url = url;
                        sources.Add(source);
                    }
                }

                // With no source from either map, two log lines name the title and query, and the
                // call returns false.
                if (sources.Count < 1)
                {
                    Utils.Log(StringTable.Get(-2124113896) + PluginSerializer.FormatTitle(cache.Title, cache.Year) + StringTable.Get(-2124114434));
                    Utils.Log(StringTable.Get(-2124112441) + query + StringTable.Get(-2124112475) + query + StringTable.Get(-2124333250));
                    return false;
                }

                // A format list gives each itag's frame size; entries are decoded and split, with
                // the itag as the first field.
                foreach (string entry in Utils.SplitText(Utils.Between(page, StringTable.Get(-2124114522), StringTable.Get(-2124277124), 0, true), StringTable.Get(-2124115335)))
                {
                    try
                    {
                        string decoded = HttpUtility.UrlDecode(entry);
                        string itag = Utils.SplitText(decoded, StringTable.Get(-2124272683))[0];
                        // Entries whose first field is not numeric are skipped without logging.
                        if (!Utils.IsNumeric(itag))
                        {
                            continue;
                        }
                        int code = Utils.ToInt(itag);
                        bool videoOnly = false;
                        bool audioOnly = false;
                        int audioQuality = 0;
                        // The classification mirrors the audio-quality ranges of stage one, but
                        // also sets video-only and audio-only flags. For example, 137 is
                        // video-only, 140 is audio-only with quality 2, and 100 is logged and
                        // skipped.
                        if (code >= 80 && code < 130)
                        {
                            PluginSerializer.WriteVerbose(StringTable.Get(-2124114602) + itag + StringTable.Get(-2124114569));
                            continue;
                        }
                        // Within 130 to 149, only 133 to 137 and 139 to 141 are kept; any other
                        // code there is logged and skipped.
                        if (code >= 130 && code < 150)
                        {
                            if (code == 133 || code == 134 || code == 135 || code == 136 || code == 137)
                            {
                                videoOnly = true;
                            }
                            else if (code == 139)
                            {
                                audioOnly = true;
                                audioQuality = 1;
                            }
                            else if (code == 140)
                            {
                                audioOnly = true;
                                audioQuality = 2;
                            }
                            else if (code == 141)
                            {
                                audioOnly = true;
                                audioQuality = 3;
                            }
                            else
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124114602) + itag + StringTable.Get(-2124114664));
                                continue;
                            }
                        }
                        // Within 160 to 179, 160 is video-only and 171 and 172 are audio-only;
                        // other codes there are logged and skipped.
                        if (code >= 160 && code < 180)
                        {
                            if (code == 160)
                            {
                                videoOnly = true;
                            }
                            else if (code == 171)
                            {
                                audioOnly = true;
                                audioQuality = 2;
                            }
                            else if (code == 172)
                            {
                                audioOnly = true;
                                audioQuality = 3;
                            }
                            else
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124114602) + itag + StringTable.Get(-2124114664));
                                continue;
                            }
                        }
                        // Codes 230 to 249 are always skipped, and in 260 to 279 only 264 is kept,
                        // as video-only.
                        if (code >= 230 && code < 250)
                        {
                            PluginSerializer.WriteVerbose(StringTable.Get(-2124114602) + itag + StringTable.Get(-2124114664));
                            continue;
                        }
                        if (code >= 260 && code < 280)
                        {
                            if (code == 264)
                            {
                                videoOnly = true;
                            }
                            else
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124114602) + itag + StringTable.Get(-2124114664));
                                continue;
                            }
                        }
                        // Width and height start from a fixed default, and a missing second field
                        // or size separator leaves that default in place instead of failing the
                        // entry.
                        string width = StringTable.Get(-2124269045);
                        try
                        {
                            width = Utils.SplitText(Utils.SplitText(decoded, StringTable.Get(-2124272683))[1], StringTable.Get(-2124268897))[0];
                        }
                        catch { }
                        string height = StringTable.Get(-2124269045);
                        try
                        {
                            height = Utils.SplitText(Utils.SplitText(decoded, StringTable.Get(-2124272683))[1], StringTable.Get(-2124268897))[1];
                        }
                        catch { }
                        // Every source with the code gets the size and flags, including both
                        // copies when the adaptive map added a duplicate itag.
                        for (int i = 0; i < sources.Count; i++)
                        {
                            if (sources[i].Itag == code)
                            {
                                sources[i].Width = Utils.ToInt(width);
                                sources[i].Height = Utils.ToInt(height);
                                // Sources matched here are marked not adaptive; the adaptive pass
                                // that follows may mark the same itag adaptive again.
                                sources[i].IsAdaptive = false;
                                sources[i].IsVideoOnly = videoOnly;
                                sources[i].IsAudioOnly = audioOnly;
                                sources[i].AudioQuality = audioQuality;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A per-entry failure is written to the debug log, and the remaining
                        // entries are still processed.
                        PluginSerializer.WriteDebug(DiagnosticsHelper.DescribeExceptionChain(ex));
                    }
                }

                // The adaptive map is read a second time, now for sizes and flags. Because this
                // runs after the format list, its values win for any itag found in both.
                foreach (string entry in Utils.SplitText(Utils.Between(page, StringTable.Get(-2124114468), StringTable.Get(-2124277124), 0, true), StringTable.Get(-2124115335)))
                {
                    try
                    {
                        // The entry is decoded and wrapped in delimiters on both sides, so its
                        // itag and size parameters can be found by marker-to-delimiter searches.
                        string entryQuery = StringTable.Get(-2124277124) + HttpUtility.UrlDecode(entry) + StringTable.Get(-2124277124);
                        string itag = Utils.Between(entryQuery, StringTable.Get(-2124114495), StringTable.Get(-2124277124), 0, true);
                        if (!Utils.IsNumeric(itag))
                        {
                            continue;
                        }
                        int code = Utils.ToInt(itag);
                        bool videoOnly = false;
                        bool audioOnly = false;
                        int audioQuality = 0;
                        if (code >= 80 && code < 130)
                        {
                            PluginSerializer.WriteVerbose(StringTable.Get(-2124114602) + itag + StringTable.Get(-2124114569));
                            continue;
                        }
                        if (code >= 130 && code < 150)
                        {
                            if (code == 133 || code == 134 || code == 135 || code == 136 || code == 137)
                            {
                                videoOnly = true;
                            }
                            else if (code == 139)
                            {
                                audioOnly = true;
                                audioQuality = 1;
                            }
                            else if (code == 140)
                            {
                                audioOnly = true;
                                audioQuality = 2;
                            }
                            else if (code == 141)
                            {
                                audioOnly = true;
                                audioQuality = 3;
                            }
                            else
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124114602) + itag + StringTable.Get(-2124114664));
                                continue;
                            }
                        }
                        if (code >= 160 && code < 180)
                        {
                            if (code == 160)
                            {
                                videoOnly = true;
                            }
                            else if (code == 171)
                            {
                                audioOnly = true;
                                audioQuality = 2;
                            }
                            else if (code == 172)
                            {
                                audioOnly = true;
                                audioQuality = 3;
                            }
                            else
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124114602) + itag + StringTable.Get(-2124114664));
                                continue;
                            }
                        }
                        if (code >= 230 && code < 250)
                        {
                            PluginSerializer.WriteVerbose(StringTable.Get(-2124114602) + itag + StringTable.Get(-2124114664));
                            continue;
                        }
                        if (code >= 260 && code < 280)
                        {
                            if (code == 264)
                            {
                                videoOnly = true;
                            }
                            else
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124114602) + itag + StringTable.Get(-2124114664));
                                continue;
                            }
                        }
                        // A size value with no separator is swapped for a fixed default before
                        // splitting, so both width and height indexes exist.
                        string size = Utils.Between(entryQuery, StringTable.Get(-2124114630), StringTable.Get(-2124277124), 0, true);
                        if (!size.Contains(StringTable.Get(-2124268897)))
                        {
                            size = StringTable.Get(-2124114633);
                        }
                        string width = Utils.SplitText(size, StringTable.Get(-2124268897))[0];
                        string height = Utils.SplitText(size, StringTable.Get(-2124268897))[1];
                        // Matching sources take this entry's size and flags and are marked
                        // adaptive.
                        for (int i = 0; i < sources.Count; i++)
                        {
                            if (sources[i].Itag == code)
                            {
                                sources[i].Width = Utils.ToInt(width);
                                sources[i].Height = Utils.ToInt(height);
                                sources[i].IsAdaptive = true;
                                sources[i].IsVideoOnly = videoOnly;
                                sources[i].IsAudioOnly = audioOnly;
                                sources[i].AudioQuality = audioQuality;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        PluginSerializer.WriteDebug(DiagnosticsHelper.DescribeExceptionChain(ex));
                    }
                }

                // best and audio for stage two are declared before the quality override so both
                // probe passes can share them.
                StreamSource best = null;
                StreamSource audio = null;
                // Codes 139, 140, 141, 171 and 172 are forced to audio-only with fixed qualities
                // whatever the maps said, which also covers sources no map entry classified.
                for (int i = 0; i < sources.Count; i++)
                {
                    if (sources[i].Itag == 141 || sources[i].Itag == 172)
                    {
                        sources[i].IsVideoOnly = false;
                        sources[i].IsAudioOnly = true;
                        sources[i].AudioQuality = 3;
                    }
                    else if (sources[i].Itag == 140 || sources[i].Itag == 171)
                    {
                        sources[i].IsVideoOnly = false;
                        sources[i].IsAudioOnly = true;
                        sources[i].AudioQuality = 2;
                    }
                    else if (sources[i].Itag == 139)
                    {
                        sources[i].IsVideoOnly = false;
                        sources[i].IsAudioOnly = true;
                        sources[i].AudioQuality = 1;
                    }
                }

                // The count is logged before sorting; the verbose lines are written in sorted
                // order.
                Utils.Log(StringTable.Get(-2124113896) + PluginSerializer.FormatTitle(cache.Title, cache.Year) + StringTable.Get(-2124112156) + sources.Count.ToString() + StringTable.Get(-2124112238));
                // StreamSource's own comparison orders the list, and that order is the probe order
                // for both passes below.
                sources.Sort();
                foreach (StreamSource source in sources)
                {
                    PluginSerializer.WriteVerbose(StringTable.Get(-2124112205) + source.Url);
                    PluginSerializer.WriteVerbose(StringTable.Get(-2124112296) + source.Itag.ToString());
                    PluginSerializer.WriteVerbose(StringTable.Get(-2124112306) + (source.IsAdaptive ? StringTable.Get(-2124263709) : StringTable.Get(-2124263702)));
                    PluginSerializer.WriteVerbose(StringTable.Get(-2124112269) + (source.IsVideoOnly ? StringTable.Get(-2124263709) : StringTable.Get(-2124263702)));
                    if (!source.IsAudioOnly)
                    {
                        PluginSerializer.WriteVerbose(StringTable.Get(-2124112358) + source.Width.ToString() + StringTable.Get(-2124268897) + source.Height.ToString());
                    }
                    PluginSerializer.WriteVerbose(StringTable.Get(-2124112383) + (source.IsAudioOnly ? StringTable.Get(-2124263709) : StringTable.Get(-2124263702)));
                    if (!source.IsVideoOnly)
                    {
                        PluginSerializer.WriteVerbose(StringTable.Get(-2124112344) + source.AudioQuality.ToString());
                    }
                }

                // Only the most recent probe failure is kept; earlier ones are only written to the
                // debug log.
                Exception error = null;
                if (sources.Count > 0)
                {
                    Utils.Log(StringTable.Get(-2124115512));
                }
                // The two passes work as in stage one: pass 0 finds a stream with video, and pass
                // 1 runs only when that stream is video-only.
                for (int pass = 0; pass <= 1; pass++)
                {
                    if (pass == 1 && (best == null || !best.IsVideoOnly))
                    {
                        break;
                    }
                    foreach (StreamSource source in sources)
                    {
                        // The same named setting decides whether video-only streams may be chosen
                        // in pass 0.
                        if (pass == 0 && (source.IsAudioOnly || (source.IsVideoOnly && !Utils.IsEnabled(StringTable.Get(-2124310439)))))
                        {
                            continue;
                        }
                        if (pass == 1 && !source.IsAudioOnly)
                        {
                            continue;
                        }
                        try
                        {
                            if (source.IsAudioOnly)
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124115621) + ChangeVideoResolution(source.Width, source.Height) + StringTable.Get(-2124115639) + source.Itag + StringTable.Get(-2124115590));
                            }
                            else if (source.IsVideoOnly)
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124115621) + ChangeVideoResolution(source.Width, source.Height) + StringTable.Get(-2124115639) + source.Itag + StringTable.Get(-2124406511) + source.Width.ToString() + StringTable.Get(-2124268897) + source.Height.ToString() + StringTable.Get(-2124115615));
                            }
                            else
                            {
                                PluginSerializer.WriteVerbose(StringTable.Get(-2124115621) + ChangeVideoResolution(source.Width, source.Height) + StringTable.Get(-2124115639) + source.Itag + StringTable.Get(-2124406511) + source.Width.ToString() + StringTable.Get(-2124268897) + source.Height.ToString() + StringTable.Get(-2124275827));
                            }
                            PluginSerializer.WriteVerbose(StringTable.Get(-2124267631) + source.Url);
                            // Each probe uses the same request settings as in stage one; only the
                            // response headers are used.
                            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(source.Url);
                            request.UserAgent = StringTable.Get(-2124283882);
                            request.Proxy = WebRequest.DefaultWebProxy;
                            try { request.ServicePoint.ConnectionLimit = 20; } catch { }
                            try { request.ServicePoint.Expect100Continue = false; } catch { }
                            // A failing request throws here, and the next source in the pass is
                            // tried.
                            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                            request.KeepAlive = false;
                            string contentType = response.ContentType;
                            long contentLength = response.ContentLength;
                            try
                            {
                                // Aborting and closing right after reading the headers ends the
                                // transfer before the body is read; failures while closing are
                                // ignored.
                                request.Abort();
                                response.Close();
                            }
                            catch { }
                            PluginSerializer.WriteDebug(StringTable.Get(-2124115704) + contentType);
                            PluginSerializer.WriteDebug(StringTable.Get(-2124180191) + contentLength.ToString(StringTable.Get(-2124267636)));
                            // Header values overwrite the size and content type of the chosen
                            // source, which in this stage were otherwise unset by the maps.
                            if (pass == 0)
                            {
                                best = source;
                                best.Size = contentLength;
                                best.ContentType = contentType;
                            }
                            else
                            {
                                audio = source;
                                audio.Size = contentLength;
                                audio.ContentType = contentType;
                            }
                            // The first source that answers ends the pass.
                            break;
                        }
                        catch (Exception ex)
                        {
                            PluginSerializer.WriteDebug(DiagnosticsHelper.DescribeException(ex));
                            error = ex;
                            // When the failure carries a response, that response is closed before
                            // the next source is probed.
                            WebException webError = ex as WebException;
                            if (webError != null && webError.Response != null)
                            {
                                // Closing releases the failed response before another request is
                                // made.
                                webError.Response.Close();
                            }
                        }
                    }
                }
                // A probe failure is rethrown only when pass 0 chose nothing; failures after a
                // stream was chosen are only logged.
                if (error != null && best == null)
                {
                    throw error;
                }
                // With a chosen stream, the audio stream, if any, is queued first, then the video
                // stream.
                if (best != null)
                {
                    if (audio != null)
                    {
                        Utils.Log(StringTable.Get(-2124115651) + SizeFormatter.Format(audio.Size) + StringTable.Get(-2124115786));
                        frmMain.GetInstance().QueueDownload(audio.Url, cache.TrailerPath, StringTable.Get(-2123991087));
                    }
                    Utils.Log(StringTable.Get(-2124115903) + ChangeVideoResolution(best.Width, best.Height) + StringTable.Get(-2124268905) + best.Width.ToString() + StringTable.Get(-2124268897) + best.Height.ToString() + StringTable.Get(-2124271496) + SizeFormatter.Format(best.Size) + StringTable.Get(-2124114981));
                    // Content types are compared for exact equality here, not by substring as in
                    // stage one. One substring case from stage one has no branch here and falls
                    // through to the final type string.
                    if (best.IsVideoOnly)
                    {
                        frmMain.GetInstance().QueueDownload(best.Url, cache.TrailerPath, StringTable.Get(-2123992019));
                    }
                    else if (best.ContentType == StringTable.Get(-2124114960))
                    {
                        frmMain.GetInstance().QueueDownload(best.Url, cache.TrailerPath, StringTable.Get(-2123991948));
                    }
                    else if (best.ContentType == StringTable.Get(-2124115055))
                    {
                        frmMain.GetInstance().QueueDownload(best.Url, cache.TrailerPath, StringTable.Get(-2123992006));
                    }
                    else
                    {
                        frmMain.GetInstance().QueueDownload(best.Url, cache.TrailerPath, StringTable.Get(-2123992056));
                    }
                    // A queued download returns true from stage two.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A failure with the retryable text restarts the loop once; since jsonTried is now
                // set, the restart fetches a fresh page and runs only stage two.
                if (ex.Message.Contains(StringTable.Get(-2124115024)) && retries < 1)
                {
                    Utils.Log(StringTable.Get(-2124115030));
                    retries++;
                    continue;
                }
                // Any other failure is logged, and control leaves the loop.
                Utils.Log(StringTable.Get(-2124114655));
                PluginSerializer.WriteVerbose(DiagnosticsHelper.DescribeExceptionChain(ex));
            }
            // Leaving the loop after stage two means no stream was queued. This includes the case
            // where every probe failed quietly or no source qualified for pass 0.
            break;
        }
        // Reached only by leaving the loop, so the result here is always false.
        return false;
    }
}
