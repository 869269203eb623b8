/*
 * Collects media details for a file path, writes them into that file's metadata document, and
 * turns selected details into a 0 to 100 quality score. The path constructor first tries AppCache
 * and then a remote request, and keeps the response text in CachedData. Every getter reads
 * CachedData by extracting the text between a pair of marker strings; only when CachedData is
 * empty does it fall back to localMetadata and then remoteMetadata. SaveMetadata copies getter
 * results into the document, clears the folder cache's held metadata and reports which source was
 * used; it then always calls ApplyCategory, which tags a resolution kind. ComputeScore blends
 * profile, bitrate, source, size and duration scores.
 */
using VelteVik;
using VelteVik.Common;
using MCMWTV;
using System;

/// <summary>
/// Holds the lookup result for one file path. Instances are built either empty or per path, and
/// ValidateFile and ComputeScoreForPath create a fresh one for each call.
/// </summary>
public sealed class MediaMetadata
{
    /// <summary>
    /// First fallback source. Getters use it only when CachedData is empty, it is non-null and
    /// IsLoaded, and its value is non-empty or non-zero.
    /// </summary>
    private LocalMetadata localMetadata;
    /// <summary>
    /// Second fallback source, tried after localMetadata. Several getters, such as GetDescription,
    /// GetAudioCodec and GetCategory, never consult it. Remote calls take no stream index even
    /// where the local call does.
    /// </summary>
    private RemoteMetadata remoteMetadata;
    /// <summary>
    /// Raw response text from AppCache or the remote request. When it is non-empty, every getter
    /// returns its extraction result directly, even an empty one, without trying either fallback.
    /// </summary>
    public string CachedData = string.Empty;
    /// <summary>
    /// Set only by the path constructor; the parameterless constructor leaves it empty.
    /// ApplyCategory builds its name tokens from it, and SaveMetadata measures it with FileMetrics
    /// rather than using the path argument.
    /// </summary>
    public string FilePath = string.Empty;

    /// <summary>
    /// Produces an instance with no data, so HasMetadata returns false. ComputeScoreForPath starts
    /// from one so its local variable is never null.
    /// </summary>
    public MediaMetadata()
    {
    }

    /// <summary>
    /// Looks up cached text for the path first and contacts the remote service only when that text
    /// does not pass HasMetadata.
    /// </summary>
    public MediaMetadata(string path)
    {
        this.FilePath = path;
        // The cache entry is keyed by a fixed region name together with the path, so each path has
        // its own entry.
        object cached = AppCache.Instance().Get(@"r5ewr8erwtwer", path);
        if (cached != null)
        {
            // Exact type comparison: a cached object of any other type is ignored, and the remote
            // lookup then runs as if nothing were cached.
            if (cached.GetType() == typeof(string))
            {
                this.CachedData = (string) cached;
            }
        }
        // Cached text that lacks the OK marker, or that contains "unavailable" or "missing", fails
        // HasMetadata and so triggers a fresh request.
        if (!this.HasMetadata())
        {
            // Any exception thrown while building or sending either request is swallowed, and
            // CachedData keeps whatever the cache supplied, possibly empty.
            try
            {
                // The request path has three segments: the registration key with an optional
                // "/com" suffix for the commercial version, the encrypted "?file=" query for the
                // path, and the "/json/" format segment. The second argument, 35, is passed
                // unchanged.
                DownloadRequest request = new DownloadRequest(new string[] { "/getinfo/v2/" + Utils.GetRegistrationKey() + (Program.IsCommercialVersion ? "/com" : string.Empty) + "/", "/mediainfo_v2/" + StringHasher.Encrypt("?file=" + path, "ENCRYPTION_KEY_PLACEHOLDER", 7, "/", 0x100) + "/", "/json/" }, 35);
                // Response text is kept only on success; a failed JSON request moves on to the INI
                // request below.
                if (request.Success)
                {
                    this.CachedData = request.GetResponseText();
                    // The result is cached for five minutes, so constructing another instance for
                    // the same path within that time skips the network.
                    AppCache.Instance().Add(@"r5ewr8erwtwer", path, this.CachedData, DateTime.Now.AddMinutes(5.0));
                }
                else
                {
                    // Identical to the first request except for the final "/ini/" segment.
                    request = new DownloadRequest(new string[] { "/getinfo/v2/" + Utils.GetRegistrationKey() + (Program.IsCommercialVersion ? "/com" : string.Empty) + "/", "/mediainfo_v2/" + StringHasher.Encrypt("?file=" + path, "ENCRYPTION_KEY_PLACEHOLDER", 7, "/", 0x100) + "/", "/ini/" }, 35);
                    if (request.Success)
                    {
                        this.CachedData = request.GetResponseText();
                        // Cached the same way, so later constructions read INI text through the
                        // same marker extraction.
                        AppCache.Instance().Add(@"r5ewr8erwtwer", path, this.CachedData, DateTime.Now.AddMinutes(5.0));
                    }
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Returns true when CachedData carries the OK marker and neither failure word. Otherwise it
    /// returns true if either fallback object exists, whether or not it is loaded.
    /// </summary>
    public bool HasMetadata()
    {
        try
        {
            // Contains is case-sensitive, so "Unavailable" with a capital letter would not reject
            // the text. Example: text holding both "MCMAPIRESPONSE=OK" and "missing" fails this
            // test.
            if ((!string.IsNullOrEmpty(this.CachedData) && this.CachedData.Contains("MCMAPIRESPONSE=OK")) && (!this.CachedData.Contains("unavailable") && !this.CachedData.Contains("missing")))
            {
                return true;
            }
        }
        catch
        {
        }
        try
        {
            // Only null is checked here, while the getters also require IsLoaded, so this can
            // return true even though every getter yields empty values.
            if (this.localMetadata != null)
            {
                return true;
            }
            if (this.remoteMetadata != null)
            {
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// Sends a request with the same first two segments and an "/unavailable/" final segment,
    /// passing 120 instead of 35. The response is ignored and any exception is swallowed.
    /// </summary>
    public static void ReportStart(string path)
    {
        try
        {
            new DownloadRequest(new string[] { "/getinfo/v2/" + Utils.GetRegistrationKey() + (Program.IsCommercialVersion ? "/com" : string.Empty) + "/", "/mediainfo_v2/" + StringHasher.Encrypt("?file=" + path, "ENCRYPTION_KEY_PLACEHOLDER", 7, "/", 0x100) + "/", "/unavailable/" }, 120);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Same as ReportStart, but with a "/missing/" final segment.
    /// </summary>
    public static void ReportStop(string path)
    {
        try
        {
            new DownloadRequest(new string[] { "/getinfo/v2/" + Utils.GetRegistrationKey() + (Program.IsCommercialVersion ? "/com" : string.Empty) + "/", "/mediainfo_v2/" + StringHasher.Encrypt("?file=" + path, "ENCRYPTION_KEY_PLACEHOLDER", 7, "/", 0x100) + "/", "/missing/" }, 120);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Chooses a release kind for the document at path, first from marker text inside its XML and
    /// then from tokens in FilePath. It writes and saves only when a kind is found.
    /// </summary>
    public void ApplyCategory(string path)
    {
        // The using block disposes the document on every exit. Nothing here catches exceptions, so
        // open, read or save failures reach the caller.
        using (MetadataDocument document = MetadataDocument.Open(path))
        {
        PluginSerializer.ReleaseKind kind = PluginSerializer.ReleaseKind.Unknown;
        // Joins the PathInfo name and the file name, lowercases them, drops hyphens and turns
        // spaces and underscores into dots. Example: "My_Movie 720p" becomes "my.movie.720p".
        string names = (new PathInfo(this.FilePath).GetName().Trim().ToLower() + " " + new FastFileInfo(this.FilePath).GetFileName().Trim().ToLower()).Replace("-", string.Empty).Replace(' ', '.').Replace('_', '.');
        // Reads the text between the first marker pair in the document XML; the second pair is
        // tried only when this result is null or empty.
        string marker = Utils.ExtractBetween(document.GetXml(), "WWWWWWWW", "WWWWWWWW", 0, true);
        if (string.IsNullOrEmpty(marker))
        {
            marker = Utils.ExtractBetween(document.GetXml(), "ZZZZZZZZ", "ZZZZZZZZ", 0, true);
        }
        // Strips the marker text, hyphens and underscores and uppercases the result, so "ohd-3140"
        // normalises to "OHD3140" and matches the first case below.
        string normalized = marker.Trim().ToUpper().Replace("WWWWWWWW", string.Empty).Replace("ZZZZZZZZ", string.Empty).Replace("-", string.Empty).Replace("_", string.Empty);
        // The four accepted values are exactly the strings the switch below writes back, so a
        // document already tagged keeps its kind and is saved again with the same value.
        if (normalized == "OHD3140")
        {
            kind = PluginSerializer.ReleaseKind.Standard;
        }
        else if (normalized == "HD3140")
        {
            kind = PluginSerializer.ReleaseKind.HD1080;
        }
        else if (normalized == "OHD3648")
        {
            kind = PluginSerializer.ReleaseKind.HD720;
        }
        else if (normalized == "OWHD3648")
        {
            kind = PluginSerializer.ReleaseKind.UltraHD;
        }
        // Name tokens are consulted only when no marker value matched. The first matching branch
        // wins, so a name with both a 720 token and a 1080 token becomes HD720.
        if (kind == PluginSerializer.ReleaseKind.Unknown)
        {
            // NameContains lowercases each token and turns underscores into dots. Example: "_720p"
            // becomes ".720p", which is found in "my.movie.720p" and gives HD720.
            if (NameContains(names, "1hiddenInfo") || NameContains(names, "_1info") || NameContains(names, "1hiddenXXX"))
            {
                kind = PluginSerializer.ReleaseKind.Standard;
            }
            else if (NameContains(names, "_720i") || NameContains(names, "_720p") || NameContains(names, "720_i") || NameContains(names, "720.i") || NameContains(names, "720_p") || NameContains(names, "720x") || NameContains(names, "720.hdv"))
            {
                kind = PluginSerializer.ReleaseKind.HD720;
            }
            else if (NameContains(names, "_1080i") || NameContains(names, "_1080p") || NameContains(names, "1080x"))
            {
                kind = PluginSerializer.ReleaseKind.HD1080;
            }
            else if (NameContains(names, "_3140i") || NameContains(names, "_4096i") || NameContains(names, "_4096p") || NameContains(names, "3140p") || NameContains(names, "4096_i") || NameContains(names, "4096.i") || NameContains(names, "4096x"))
            {
                kind = PluginSerializer.ReleaseKind.UltraHD;
            }
            else if (PluginSerializer.IsIdentifierEnabled() && Utils.IsFeatureEnabled("YiW[\x001800"))
            {
                // Reached only when no resolution token matched and both feature checks pass. The
                // tokens become ".bdrip" and ".brrip" before matching.
                if (NameContains(names, "_BDRIP") || NameContains(names, "_BrRip"))
                {
                    // Detection from the name comes first; probing the media runs only when the
                    // name gives Unknown.
                    kind = PluginSerializer.DetectReleaseKindFromName(this.FilePath);
                    if (kind == PluginSerializer.ReleaseKind.Unknown)
                    {
                        kind = PluginSerializer.DetectReleaseKindFromMedia(this.FilePath);
                    }
                }
            }
        }
        // Each known kind writes its own code under "Video>Resolution" with the "W>" argument.
        // Unknown has no case, so nothing is written.
        switch (kind)
        {
            case PluginSerializer.ReleaseKind.Standard:
                document.SetValue("Video>Resolution", "W>", "OHD3140");
                break;

            case PluginSerializer.ReleaseKind.HD1080:
                document.SetValue("Video>Resolution", "W>", "HD3140");
                break;

            case PluginSerializer.ReleaseKind.HD720:
                document.SetValue("Video>Resolution", "W>", "OHD3648");
                break;

            case PluginSerializer.ReleaseKind.UltraHD:
                document.SetValue("Video>Resolution", "W>", "OWHD3648");
                break;
        }
        // Saving only for a known kind leaves the file untouched when nothing was detected.
        if (kind != PluginSerializer.ReleaseKind.Unknown)
        {
            document.Save(null);
        }
        }
    }

    /// <summary>
    /// The names string is already lowercased with dots in place of spaces and underscores, so the
    /// token is brought to the same form. Hyphens in a token are not removed, while hyphens in
    /// names are.
    /// </summary>
    private static bool NameContains(string names, string value)
    {
        return names.Contains(value.ToLower().Replace('_', '.'));
    }

    /// <summary>
    /// Does nothing when the file is missing. Otherwise it may track an event, writes the document
    /// when enough data is present, clears the folder cache and reports the source used, then
    /// always calls ApplyCategory.
    /// </summary>
    public void SaveMetadata(string path, bool report)
    {
        if (FileHelper.FileExists(path))
        {
            try
            {
                if (report)
                {
                    // The event path ends with the name of the file's parent folder.
                    Utils.TrackEvent("/tips/v2/get-mediainfo-fingerprint/" + new FastFileInfo(path).GetParentFolder().GetName());
                }
                // A positive runtime, height and width are all required. Missing data yields
                // zeros, so it takes the processing-error branch below.
                if (this.HasMetadata() && this.GetRuntime().TotalSeconds > 0.0 && this.GetHeight() > 0 && this.GetWidth() > 0)
                {
                    // All values below are staged on one open document and committed by the single
                    // Save at the end of the block.
                    using (MetadataDocument document = MetadataDocument.Open(path))
                    {
                        document.SetValue("Video/Codec", this.GetTitle());
                        // The extracted text is parsed as an integer and multiplied by 1000.
                        // Example: "1500" is stored as "1500000".
                        document.SetValue("Video/Bitrate", (Utils.ToInt(this.GetLanguage()) * 1000).ToString());
                        document.SetValue("Video/Height", this.GetCacheKey().ToString());
                        document.SetValue("Video/Width", this.GetRating().ToString());
                        document.SetValue("Video/FrameRate", this.GetReleaseDate().ToString());
                        // Measured on this instance's FilePath, which can differ from the path
                        // argument when the caller passes another file.
                        document.SetValue("Video/ColorSpace", FileMetrics.Measure(this.FilePath).ToString());
                        document.SetValue("Video/Quality", this.GetWidth().ToString());
                        // "0.####" gives up to four decimals with no trailing zeros. Example: a
                        // 90-second runtime stores Duration "1.5" and DurationSeconds "90".
                        document.SetValue("Video/Duration", this.GetRuntime().TotalMinutes.ToString("0.####"));
                        document.SetValue("Video/DurationSeconds", this.GetRuntime().TotalSeconds.ToString("0.####"));
                        document.SetValue("Video/FrameRateDouble", this.GetFormat());
                        document.SetValue("Video/AspectRatio", this.GetHeight().ToString());
                        document.SetValue("Video/NumberOfFrames", this.GetVideoAspect());
                        document.SetValue("Video/InterlacedDecimal", this.GetVideoCodec());
                        document.SetValue("Audio/Codec", this.GetVideoFormat());
                        document.SetValue("Audio/CodecDefault", this.GetSubtitleFormat());
                        document.SetValue("Audio/Bitrate", this.GetVideoBitrate());
                        string xml = string.Empty;
                        document.SetValue("Audio/Language", this.GetDescription());
                        // Builds a markup fragment from a video Streams section and an
                        // Audio/Streams section by plain string concatenation.
                        xml = xml + "<Streams>";
                        xml = xml + "<Language>" + this.GetCacheKey() + "</Language>";
                        xml = xml + "<Codec>" + this.GetRating() + "</Codec>";
                        xml = xml + "<Bitrate>" + (Utils.ToInt(this.GetLanguage()) * 1000).ToString() + "</Bitrate>";
                        xml = xml + "<Height>" + this.GetWidth().ToString() + "</Height>";
                        xml = xml + "<Width>" + this.GetHeight().ToString() + "</Width>";
                        xml = xml + "<FPS>" + this.GetCategory() + "</FPS>";
                        xml = xml + "<Duration>" + this.GetRuntime().TotalMinutes.ToString("0.####") + "</Duration>";
                        xml = xml + "<DurationSeconds>" + this.GetRuntime().TotalSeconds.ToString("0.####") + "</DurationSeconds>";
                        xml = xml + "<InterlacedDecimal>" + this.GetEpisodeTitle() + "</InterlacedDecimal>";
                        xml = xml + "</Streams>";
                        xml = xml + "<Audio><Streams>";
                        xml = xml + "<Language>" + this.GetVideoFormat() + "</Language>";
                        xml = xml + "<Codec>" + this.GetVideoFormat() + "</Codec>";
                        xml = xml + "<Bitrate>" + this.GetAudioChannels() + "</Bitrate>";
                        xml = xml + "<Bitrate>" + this.GetVideoAspect() + "</Bitrate>";
                        xml = xml + "<Dual>" + this.GetSeries() + "</Dual>";
                        xml = xml + "</Streams></Audio>";
                        // Stored with SetRawValue under "Audio/Language", the same key given the
                        // description through SetValue earlier in this block.
                        document.SetRawValue("Audio/Language", xml);
                        document.SetValue("Audio/Channels", this.IsFavorite().ToString());
                        document.SetValue("Audio/Translation", string.Empty);
                        // Commits every staged value before the folder cache is touched below.
                        document.Save(null);
                    }
                    // The direct cast throws InvalidCastException if ReadCache returns another
                    // type; the catch below then records the exception when report is set.
                    MCMCache cache = (MCMCache) new FastFileInfo(path).GetParentFolder().ReadCache();
                    if (cache.HasMetaData)
                    {
                        // Drops the metadata the folder cache holds for the file after the
                        // document on disk has been rewritten.
                        cache.fileMetaData = null;
                        MCMCache.MediaType type = cache.Type2;
                    }
                    // A local source reports ffmpeg, a remote-only source reports mediainfo, and
                    // data from CachedData alone, with no fallback object set, reports
                    // no-dblookup.
                    if (report)
                    {
                        if ((this.localMetadata == null) && (this.remoteMetadata == null))
                        {
                            Utils.TrackEvent("/tips/v2/get-mediainfo-fingerprint/no-dblookup");
                        }
                        else if (this.localMetadata != null)
                        {
                            Utils.TrackEvent("/tips/v2/get-mediainfo-fingerprint/ffmpeg");
                        }
                        else
                        {
                            Utils.TrackEvent("/tips/v2/get-mediainfo-fingerprint/mediainfo");
                        }
                    }
                }
                else if (report)
                {
                    // The guard failed, for example because HasMetadata was false or runtime,
                    // height or width was zero.
                    Utils.TrackEvent("/tips/v2/get-mediainfo-fingerprint/processing-error");
                }
            }
            catch (Exception exception)
            {
                // Exceptions are recorded only when report is set; otherwise they are swallowed
                // silently.
                if (report)
                {
                    Utils.TrackEvent("/tips/v2/get-mediainfo-fingerprint/exception");
                    PluginSerializer.Log(DiagnosticsHelper.DescribeExceptionChain(exception));
                }
            }
            // Sits outside the try, so it runs after success, a failed guard or a caught
            // exception, and its own exceptions propagate to the caller.
            this.ApplyCategory(path);
        }
    }

    /// <summary>
    /// Returns the ValidateFile result and discards the warning text; true means the file failed a
    /// check.
    /// </summary>
    public static bool IsFileInvalid(string path)
    {
        string warning;
        return ValidateFile(path, out warning);
    }

    /// <summary>
    /// Returns true when the file fails a check or the lookup throws. Two exempt extensions return
    /// false before any metadata lookup.
    /// </summary>
    public static bool ValidateFile(string path, out string warning)
    {
        try
        {
            // Assigned before any return so the out parameter has a value on every path; the catch
            // block assigns its own text.
            warning = string.Empty;
            // The extension is lowercased and stripped of dots, so ".VSH" compares as "vsh".
            string extension = new FastFileInfo(path).GetExtension().ToLower().Replace(".", string.Empty);
            if ((extension == "vsh") || (extension == "cer"))
            {
                return false;
            }
            // Construction may read AppCache or make up to two remote requests for this path.
            MediaMetadata metadata = new MediaMetadata(path);
            // The first failing check sets the warning and returns. Empty lookup data gives zeros,
            // which fail here.
            if (metadata.GetWidth() < 1)
            {
                warning = "Missng Video Height " + metadata.GetWidth().ToString();
                return true;
            }
            if (metadata.GetHeight() < 1)
            {
                warning = "Missng Video Width " + metadata.GetHeight().ToString();
                return true;
            }
            // A runtime of exactly 8.0 minutes is rejected. Example: 480 seconds fails, while 481
            // seconds passes this check.
            if (metadata.GetRuntime().TotalMinutes <= 8.0)
            {
                warning = "Video Length too short " + metadata.GetRuntime().TotalMinutes.ToString();
                return true;
            }
        }
        catch (Exception exception)
        {
            // The warning holds only the exception's type name; the full chain goes to the log.
            warning = exception.GetType().ToString();
            PluginSerializer.Log(DiagnosticsHelper.DescribeExceptionChain(exception));
            return true;
        }
        // Reached only when the extension is not exempt and all three checks passed.
        return false;
    }

    /// <summary>
    /// Shows the order the other getters share: CachedData extraction when it is non-empty, then a
    /// loaded localMetadata with a non-empty value, then a loaded remoteMetadata whose value is
    /// returned even if empty, and otherwise an empty string.
    /// </summary>
    public string GetTitle()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            // Every extraction here passes the source text, a start marker, an end marker, 0 and
            // true, in that order.
            return Utils.ExtractBetween(this.CachedData, ":dcx0280cxxssvcx%", ":dcx!!@@cxxssvcx%", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetTitle()))
        {
            return this.localMetadata.GetTitle();
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetTitle();
        }
        return string.Empty;
    }

    /// <summary>
    /// Has no remoteMetadata fallback, so it is empty unless the cache or local data supplies text.
    /// </summary>
    public string GetDescription()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":piwieqkcsssz#", ":piwieqbm7777", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetDescription()))
        {
            return this.localMetadata.GetDescription();
        }
        return string.Empty;
    }

    /// <summary>
    /// The extracted text goes through Utils.ToInt. Local data is used only when it gives a
    /// non-zero value.
    /// </summary>
    public int GetHeight()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ToInt(Utils.ExtractBetween(this.CachedData, ":piwukxm", ":piwubg", 0, true));
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && (this.localMetadata.GetHeight() != 0))
        {
            return this.localMetadata.GetHeight();
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetHeight();
        }
        return 0;
    }

    /// <summary>
    /// Same pattern as GetHeight, with its own marker pair and the corresponding local and remote
    /// calls.
    /// </summary>
    public int GetWidth()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ToInt(Utils.ExtractBetween(this.CachedData, ":piwemqyogx", ":piweqmkjgx", 0, true));
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && (this.localMetadata.GetWidth() != 0))
        {
            return this.localMetadata.GetWidth();
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetWidth();
        }
        return 0;
    }

    /// <summary>
    /// Two-stage extraction: first the block for the given stream, bounded by markers built from
    /// the stream number (stream 2 gives markers ending "2_streams"), then the field inside that
    /// block. The remote call takes no stream number.
    /// </summary>
    public string GetAudioLanguage(int stream)
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(Utils.ExtractBetween(this.CachedData, ":asturiaswer_id_audio_language" + stream.ToString() + "_streams", ":3asturiaswer_id_audio_language" + stream.ToString() + "_streams", 0, true), ":wqdId_Code_2_yyy1235re8", ":wqdId_Code_2_yyy1235re8XXXXX", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetAudioLanguage(stream)))
        {
            return this.localMetadata.GetAudioLanguage(stream);
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetAudioLanguage();
        }
        return string.Empty;
    }

    /// <summary>
    /// Uses a top-level marker pair in CachedData; locally it returns the language of the default
    /// audio stream.
    /// </summary>
    public string GetVideoCodec()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":wIo9oi7uytredd", ":wIo9oi7uytredMMMMMd", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetAudioLanguage(this.localMetadata.GetDefaultAudioStream())))
        {
            return this.localMetadata.GetAudioLanguage(this.localMetadata.GetDefaultAudioStream());
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetAudioLanguage();
        }
        return string.Empty;
    }

    /// <summary>
    /// Per-stream extraction like GetAudioLanguage, with no remote fallback.
    /// </summary>
    public string GetAudioCodec(int stream)
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(Utils.ExtractBetween(this.CachedData, ":asturiaswer_id_audio_language" + stream.ToString() + "_streams", ":3asturiaswer_id_audio_language" + stream.ToString() + "_streams", 0, true), ":wqdId_Code_3_yyy1235re8", ":wqdId_Code_3_yyy1235re8XXXXX", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetAudioCodec(stream)))
        {
            return this.localMetadata.GetAudioCodec(stream);
        }
        return string.Empty;
    }

    /// <summary>
    /// Locally returns the audio codec of the default audio stream; it has no remote fallback.
    /// </summary>
    public string GetAudioChannels()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":qwegfjkiuygrgwe3trf", ":qwegfjkiuygrgwe3trfCCCCCC", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetAudioCodec(this.localMetadata.GetDefaultAudioStream())))
        {
            return this.localMetadata.GetAudioCodec(this.localMetadata.GetDefaultAudioStream());
        }
        return string.Empty;
    }

    /// <summary>
    /// Per-stream block extraction; remoteMetadata supplies a single value for any stream.
    /// </summary>
    public string GetAudioBitrate(int stream)
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(Utils.ExtractBetween(this.CachedData, ":asturiaswer_id_audio_language" + stream.ToString() + "_streams", ":3asturiaswer_id_audio_language" + stream.ToString() + "_streams", 0, true), ":yuui_id_bitrateDDDDD", ":yuui_id_bitrateTTTTT", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetAudioBitrate(stream)))
        {
            return this.localMetadata.GetAudioBitrate(stream);
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetAudioBitrate();
        }
        return string.Empty;
    }

    /// <summary>
    /// Locally returns the audio bitrate of the default stream. In ComputeScoreForPath its result
    /// is passed as sourceName.
    /// </summary>
    public string GetVideoFormat()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":yuui_id_bitrateEEEEEyy%", ":yuui_id_bitrateEEEEEyy%RRRRRRRRR", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetAudioBitrate(this.localMetadata.GetDefaultAudioStream())))
        {
            return this.localMetadata.GetAudioBitrate(this.localMetadata.GetDefaultAudioStream());
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetAudioBitrate();
        }
        return string.Empty;
    }

    /// <summary>
    /// Per-stream extraction from the audio stream block; the remote fallback ignores the stream
    /// number.
    /// </summary>
    public string GetSubtitleTrack(int stream)
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(Utils.ExtractBetween(this.CachedData, ":asturiaswer_id_audio_language" + stream.ToString() + "_streams", ":3asturiaswer_id_audio_language" + stream.ToString() + "_streams", 0, true), ":bghy4yu_id_format_default", ":bghy4yu_id_format_defaultFFFFFFFFFFFF", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetSubtitleTrack(stream)))
        {
            return this.localMetadata.GetSubtitleTrack(stream);
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetSubtitleTrack();
        }
        return string.Empty;
    }

    /// <summary>
    /// Locally uses the subtitle track of the default audio stream.
    /// </summary>
    public string GetSubtitleFormat()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":bghy4yu_id_format_defaultJJJJJyy%", ":bghy4yu_id_format_defaultJJJJJyy%WE1", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetSubtitleTrack(this.localMetadata.GetDefaultAudioStream())))
        {
            return this.localMetadata.GetSubtitleTrack(this.localMetadata.GetDefaultAudioStream());
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetSubtitleTrack();
        }
        return string.Empty;
    }

    /// <summary>
    /// Per-stream extraction; the remote call again takes no stream number.
    /// </summary>
    public string GetAudioSampleRate(int stream)
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(Utils.ExtractBetween(this.CachedData, ":asturiaswer_id_audio_language" + stream.ToString() + "_streams", ":3asturiaswer_id_audio_language" + stream.ToString() + "_streams", 0, true), ":qwer_yu_id_codec_format", ":qwer_yu_id_codec_formatwwwww", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetAudioSampleRate(stream)))
        {
            return this.localMetadata.GetAudioSampleRate(stream);
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetAudioSampleRate();
        }
        return string.Empty;
    }

    /// <summary>
    /// Locally returns the sample rate of the default audio stream.
    /// </summary>
    public string GetVideoBitrate()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":qwer_yu_id_codec_formatDDDD", ":qwer_yu_id_codec_formatDDDD1111", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetAudioSampleRate(this.localMetadata.GetDefaultAudioStream())))
        {
            return this.localMetadata.GetAudioSampleRate(this.localMetadata.GetDefaultAudioStream());
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetAudioSampleRate();
        }
        return string.Empty;
    }

    /// <summary>
    /// Per-stream extraction from the same audio stream block as the other per-stream audio
    /// getters.
    /// </summary>
    public string GetVideoWidth(int stream)
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(Utils.ExtractBetween(this.CachedData, ":asturiaswer_id_audio_language" + stream.ToString() + "_streams", ":3asturiaswer_id_audio_language" + stream.ToString() + "_streams", 0, true), ":WER_++_IdBitrate", ":WER_++_IdBitrateEEEEee", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetVideoWidth(stream)))
        {
            return this.localMetadata.GetVideoWidth(stream);
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetVideoWidth();
        }
        return string.Empty;
    }

    /// <summary>
    /// Locally uses GetVideoWidth for the default audio stream.
    /// </summary>
    public string GetVideoProfile()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":ewdf_we_IdBitrateRRRRRRRR", ":ewdf_we_IdBitrateRRRRRRRRTTT", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetVideoWidth(this.localMetadata.GetDefaultAudioStream())))
        {
            return this.localMetadata.GetVideoWidth(this.localMetadata.GetDefaultAudioStream());
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetVideoWidth();
        }
        return string.Empty;
    }

    /// <summary>
    /// Per-stream extraction with no remote fallback.
    /// </summary>
    public string GetVideoLevel(int stream)
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(Utils.ExtractBetween(this.CachedData, ":asturiaswer_id_audio_language" + stream.ToString() + "_streams", ":3asturiaswer_id_audio_language" + stream.ToString() + "_streams", 0, true), ":asturiasasdc_slang_audio_", ":asturiasasdc_slang_audio_QQQQQQQQQQQQ", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetVideoLevel(stream)))
        {
            return this.localMetadata.GetVideoLevel(stream);
        }
        return string.Empty;
    }

    /// <summary>
    /// Locally uses GetVideoLevel for the default audio stream. Its result also becomes sizeText in
    /// ComputeScoreForPath.
    /// </summary>
    public string GetVideoAspect()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":asturiasasdc_slang_audio_sshq", ":asturiasasdc_slang_audio_sshqRTTTTTQQQQQQQQQQQQ", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetVideoLevel(this.localMetadata.GetDefaultAudioStream())))
        {
            return this.localMetadata.GetVideoLevel(this.localMetadata.GetDefaultAudioStream());
        }
        return string.Empty;
    }

    /// <summary>
    /// Standard three-step lookup. ComputeScoreForPath passes its result as codecName, where "opus"
    /// or "cdn" select the efficient bitrate table.
    /// </summary>
    public string GetRating()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":asdrew__IdCode", ":asdrew__IdCodeQQQRRRTT", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetRating()))
        {
            return this.localMetadata.GetRating();
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetRating();
        }
        return string.Empty;
    }

    /// <summary>
    /// Reads CachedData only, with no fallback, so it is always empty when CachedData is empty.
    /// </summary>
    public string GetCacheKey()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":asdrew__IdCodeEEEE1234", ":asdrew__IdCodeEEEE1234QQQQJJJJ", 0, true);
        }
        return string.Empty;
    }

    /// <summary>
    /// Standard three-step lookup with its own marker pair.
    /// </summary>
    public string GetReleaseDate()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":qwer_asdf_V2__IdFormatQQQfff", ":qwer_asdf_V2__IdFormatQQQfff234", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetReleaseDate()))
        {
            return this.localMetadata.GetReleaseDate();
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetReleaseDate();
        }
        return string.Empty;
    }

    /// <summary>
    /// Standard three-step lookup. Its text is parsed as bitrateText in ComputeScoreForPath and
    /// multiplied by 1000 in SaveMetadata.
    /// </summary>
    public string GetLanguage()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":koiuyt_asdf_V2__IdBitrateVVVVVVYY99", ":koiuyt_asdf_V2__IdBitrateVVVVVVYY99bnbgfhbn", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetLanguage()))
        {
            return this.localMetadata.GetLanguage();
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetLanguage();
        }
        return string.Empty;
    }

    /// <summary>
    /// The extracted text is treated as whole seconds. Example: "5400" becomes 90 minutes. Local
    /// data is used only when it gives a positive duration.
    /// </summary>
    public TimeSpan GetRuntime()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return new TimeSpan(0, 0, Utils.ToInt(Utils.ExtractBetween(this.CachedData, ":qtrefd__IdDuration", ":qtrefd__IdDurationUUUUUUU", 0, true)));
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && (this.localMetadata.GetRuntime().TotalMinutes > 0.0))
        {
            return this.localMetadata.GetRuntime();
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetRuntime();
        }
        return new TimeSpan(0, 0, 0);
    }

    /// <summary>
    /// Its markers have no leading colon, unlike most of the others. ComputeScoreForPath passes its
    /// result as the profile.
    /// </summary>
    public string GetFormat()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, "WTHYrjkvbdhuishjvwvqwerffcgbjk", "WTHYrjkvbdhuishjvwvqwerffcgbjkXXXXXXXXX", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetFormat()))
        {
            return this.localMetadata.GetFormat();
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetFormat();
        }
        return string.Empty;
    }

    /// <summary>
    /// Standard three-step lookup with its own marker pair.
    /// </summary>
    public string GetCountry()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":asdasdaERT!EREhsfghst", ":asdasdaERT!EREhsfghstQQQQQQQQQQQQ", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetCountry()))
        {
            return this.localMetadata.GetCountry();
        }
        if ((this.remoteMetadata != null) && this.remoteMetadata.IsLoaded)
        {
            return this.remoteMetadata.GetCountry();
        }
        return string.Empty;
    }

    /// <summary>
    /// Has no remote fallback. Its markers also have no leading colon.
    /// </summary>
    public string GetCategory()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, "QUZIgdjkebwjebdjwewERrfd", "QUZIgdjkebwjebdjwewERrfdXXXXXX", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetCategory()))
        {
            return this.localMetadata.GetCategory();
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns exactly what GetCategory returns.
    /// </summary>
    public string GetGenreName()
    {
        return this.GetCategory();
    }

    /// <summary>
    /// Cached text is parsed by ToInt. A local value counts only when Utils.IsValidNumber accepts
    /// it; otherwise the result is 0.
    /// </summary>
    public int GetYear()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ToInt(Utils.ExtractBetween(this.CachedData, ":asdRaewer_V2_forced_pathggg3", ":asdRaewer_V2_forced_pathggg3PPPPQQQQ", 0, true));
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && Utils.IsValidNumber(this.localMetadata.GetYear()))
        {
            return this.localMetadata.GetYear();
        }
        return 0;
    }

    /// <summary>
    /// Same rules as GetYear, with its own markers and the local track number.
    /// </summary>
    public int GetTrackNumber()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ToInt(Utils.ExtractBetween(this.CachedData, ":asdfw_V2_forced_Languageaa", ":asdfw_V2_forced_LanguageaaPPPPQQQQ", 0, true));
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && Utils.IsValidNumber(this.localMetadata.GetTrackNumber()))
        {
            return this.localMetadata.GetTrackNumber();
        }
        return 0;
    }

    /// <summary>
    /// Uses per-stream subtitle block markers, which differ from the audio block markers, and a
    /// name field inside that block.
    /// </summary>
    public string GetSubtitleName(int stream)
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(Utils.ExtractBetween(this.CachedData, ":tdfW_V2_forced_Subtitle" + stream.ToString() + "_streams", ":ffW_V2_forced_Subtitle" + stream.ToString() + "_streams", 0, true), ":qcwfRcw_V2_forced_subber", ":qcwfRcw_V2_forced_subberwwwwwwwBBBB", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetSubtitleName(stream)))
        {
            return this.localMetadata.GetSubtitleName(stream);
        }
        return string.Empty;
    }

    /// <summary>
    /// The value is lowercased and then tested. The second prefix contains capitals but is compared
    /// OrdinalIgnoreCase, so it still matches. With no CachedData, the result is true unless a
    /// loaded localMetadata reports false.
    /// </summary>
    public bool HasDolbyAudio(int stream)
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            string value = Utils.ExtractBetween(Utils.ExtractBetween(this.CachedData, ":tdfW_V2_forced_Subtitle" + stream.ToString() + "_streams", ":ffW_V2_forced_Subtitle" + stream.ToString() + "_streams", 0, true), ":asdfsfw_V2_forced_subtitleXXXXXXXXXXXXXXXXX", ":asdfsfw_V2_forced_subtitleXXXXXXXXXXXXXXXXXP", 0, true).ToLower();
            if (value.StartsWith("tqwtrwdex_v2"))
            {
                return true;
            }
            if (value.StartsWith("sefserw_V2_", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return string.Equals(value, "Undetermin", StringComparison.OrdinalIgnoreCase);
        }
        return ((this.localMetadata == null) || !this.localMetadata.IsLoaded || this.localMetadata.HasDolbyAudio(stream));
    }

    /// <summary>
    /// The same three tests as HasDolbyAudio, applied to the field inside the audio stream block
    /// rather than the subtitle block.
    /// </summary>
    public bool HasSurroundAudio(int stream)
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            string value = Utils.ExtractBetween(Utils.ExtractBetween(this.CachedData, ":asturiaswer_id_audio_language" + stream.ToString() + "_streams", ":3asturiaswer_id_audio_language" + stream.ToString() + "_streams", 0, true), ":asdfsfw_V2_forced_subtitleXXXXXXXXXXXXXXXXX", ":asdfsfw_V2_forced_subtitleXXXXXXXXXXXXXXXXXP", 0, true).ToLower();
            if (value.StartsWith("tqwtrwdex_v2"))
            {
                return true;
            }
            if (value.StartsWith("sefserw_V2_", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return string.Equals(value, "Undetermin", StringComparison.OrdinalIgnoreCase);
        }
        return ((this.localMetadata == null) || !this.localMetadata.IsLoaded || this.localMetadata.HasSurroundAudio(stream));
    }

    /// <summary>
    /// Reads the same inner field markers as GetSubtitleName, but inside the audio stream block.
    /// </summary>
    public string GetAudioDescription(int stream)
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(Utils.ExtractBetween(this.CachedData, ":asturiaswer_id_audio_language" + stream.ToString() + "_streams", ":3asturiaswer_id_audio_language" + stream.ToString() + "_streams", 0, true), ":qcwfRcw_V2_forced_subber", ":qcwfRcw_V2_forced_subberwwwwwwwBBBB", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetAudioDescription(stream)))
        {
            return this.localMetadata.GetAudioDescription(stream);
        }
        return string.Empty;
    }

    /// <summary>
    /// Locally returns the audio description of the default audio stream.
    /// </summary>
    public string GetSeries()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":qcwfRcw_V2_forced_subberARRR", ":qcwfRcw_V2_forced_subberARRRpmn,.tt", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetAudioDescription(this.localMetadata.GetDefaultAudioStream())))
        {
            return this.localMetadata.GetAudioDescription(this.localMetadata.GetDefaultAudioStream());
        }
        return string.Empty;
    }

    /// <summary>
    /// Standard lookup with no remote fallback.
    /// </summary>
    public string GetEpisodeTitle()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ExtractBetween(this.CachedData, ":asddfw_V2_forced_subtitle_sfsdf", ":asddfw_V2_forced_subtitle_sfsdfCCVVDF", 0, true);
        }
        if (((this.localMetadata != null) && this.localMetadata.IsLoaded) && !string.IsNullOrEmpty(this.localMetadata.GetEpisodeTitle()))
        {
            return this.localMetadata.GetEpisodeTitle();
        }
        return string.Empty;
    }

    /// <summary>
    /// A cached value goes through Utils.ToBool with a default of false. Without CachedData, the
    /// result is true only when a loaded localMetadata says so.
    /// </summary>
    public bool IsFavorite()
    {
        if (!string.IsNullOrEmpty(this.CachedData))
        {
            return Utils.ToBool(Utils.ExtractBetween(this.CachedData, ":asdfsaas_V2_dual_audio_sfsdf", ":asdfsaas_V2_dual_audio_sfsdfrfsdferererWWWWWREEEERRRR", 0, true), false);
        }
        return (((this.localMetadata != null) && this.localMetadata.IsLoaded) && this.localMetadata.IsFavorite());
    }

    /// <summary>
    /// Maps a fixed set of identifiers to short labels, several of them to the same label. Any
    /// other input, including null, is returned unchanged. Example: "buej__iduzsfg_4124" gives
    /// "2x01".
    /// </summary>
    public static string NormalizeValue(string value)
    {
        if (value == "buej__iduzsfg_6125")
        {
            return "1x01";
        }
        if (value == "buej__iduzsfg_4129")
        {
            return "1x02";
        }
        if (value == "buej__iduzsfg_7637")
        {
            return "1x03";
        }
        if (value == "buej__iduzsfg_4124_2x01")
        {
            return "2x01";
        }
        if (value == "buej__iduzsfg_4124")
        {
            return "2x01";
        }
        if (value == "buej__iduzsfg_5325")
        {
            return "1x04";
        }
        if (value == "buej__iduzsfg_5321")
        {
            return "1x04";
        }
        if (value == "buej__iduzsfg_6333")
        {
            return "1x05";
        }
        if (value == "buej__iduzsfg_6337")
        {
            return "1x05";
        }
        if (value == "buej__iduzsfg_7777")
        {
            return "2x01";
        }
        if (value == "buej__iduzsfg_2332")
        {
            return "1x07";
        }
        if (value == "buej__iduzsfg_8357")
        {
            return "2x01";
        }
        if (value == "buej__iduzsfg_6126")
        {
            return "1x01";
        }
        if (value == "buej__iduzsfg_4130")
        {
            return "1x02";
        }
        if (value == "buej__iduzsfg_7638")
        {
            return "1x03";
        }
        if (value == "buej__iduzsfg_4125")
        {
            return "2x01";
        }
        if (value == "buej__iduzsfg_5322")
        {
            return "2x01";
        }
        if (value == "buej__iduzsfg_6338")
        {
            return "2x01";
        }
        return value;
    }

    /// <summary>
    /// Takes the profile from the cache's VideoQuality property; every other argument comes from
    /// the cache's XML keys.
    /// </summary>
    public static int ComputeScoreFromCache(MCMCache cache)
    {
        return ComputeScore(cache.xml.GetValue("Video/Height"), cache.VideoQuality, cache.xml.GetValue("Video/Bitrate"), cache.xml.GetValue("Audio/Codec"), cache.xml.GetValue("Video/InterlacedDecimal"), cache.xml.GetValue("Video/NumberOfFrames"));
    }

    /// <summary>
    /// The keys go to ComputeScore in parameter order: Height as codecName, FrameRateDouble as
    /// profile, Bitrate, Audio/Codec as source, InterlacedDecimal as duration, and NumberOfFrames
    /// as size.
    /// </summary>
    public static int ComputeScoreFromFile(MetadataDocument document)
    {
        return ComputeScore(document.GetValue("Video/Height"), document.GetValue("Video/FrameRateDouble"), document.GetValue("Video/Bitrate"), document.GetValue("Audio/Codec"), document.GetValue("Video/InterlacedDecimal"), document.GetValue("Video/NumberOfFrames"));
    }

    /// <summary>
    /// Returns 0 for non-media paths and when no metadata is found.
    /// </summary>
    public static int ComputeScoreForPath(string path)
    {
        if (!Utils.IsMediaFile(path))
        {
            return 0;
        }
        MediaMetadata metadata = new MediaMetadata();
        // The lambda replaces the captured variable. If it has not done so when RunWithTimeout
        // returns, the empty instance remains, HasMetadata is false and the score is 0.
        Utils.RunWithTimeout(() => metadata = new MediaMetadata(path), 10000.0, "GetMediaQualityScore." + path, null);
        if (!metadata.HasMetadata())
        {
            return 0;
        }
        return ComputeScore(metadata.GetRating(), metadata.GetFormat(), metadata.GetLanguage(), metadata.GetVideoFormat(), metadata.GetVideoCodec(), metadata.GetVideoAspect());
    }

    /// <summary>
    /// Worked example: profile "Q1080" gives 3.0, and bitrate 5000 with a general codec gives 3.5,
    /// so video is 3.1875. Source "WEB-DL" gives 4.0, size 1048576 gives 4.0 and duration "5" gives
    /// 4.0, so file is 4.0. The total is 3.390625, returned as 67.
    /// </summary>
    public static int ComputeScore(string codecName, string profile, string bitrateText, string sourceName, string durationText, string sizeText)
    {
        // A profile with no matching case keeps 0.0, as does a null profile.
        double profileScore = 0.0;
        switch (profile)
        {
            case "buej__iduzsfg_6338":
                profileScore = 0.5;
                break;

            case "buej__iduzsfg_5322":
            case "buej__iduzsfg_4124_2x01":
                profileScore = 1.0;
                break;

            case "buej__iduzsfg_4125":
                profileScore = 1.5;
                break;

            case "buej__iduzsfg_7638":
            case "Q720":
            case "3D MVC DTS-ES Remux":
            case "q720p":
            case "MZAA":
            case "buej__iduzsfg_7637":
                profileScore = 2.0;
                break;

            case "Q720 - 2.5 Pass":
            case "buej__iduzsfg_4129":
            case "buej__iduzsfg_4130":
                profileScore = 2.5;
                break;

            case "buej__iduzsfg_6126":
            case "Q1080":
                profileScore = 3.0;
                break;

            case "PSDtvaystv":
            case "buej__iduzsfg_6125":
            case "buej__iduzsfg_8357":
                profileScore = 3.5;
                break;

            case "buej__iduzsfg_2332":
                profileScore = 4.5;
                break;

            case "—Two x265–":
            case "buej__iduzsfg_7777":
            case "ANOXX":
            case "NYD-LowPass":
            case "I don't like Midas":
            case "KCRShrike-03":
            case "Four Wheel Drive":
            case "SingleScorer":
                profileScore = 5.0;
                break;
        }
        double bitrateScore = 0.0;
        double bitrate = Utils.ToDouble(bitrateText);
        double videoScore = profileScore;
        string codec = codecName.Trim().ToLower();
        // Codec names containing "opus" or "cdn" use the lower bitrate table.
        bool isEfficientCodec = codec.Contains("opus") || codec.Contains("cdn");
        // When the bitrate is not positive, videoScore stays equal to profileScore and no blending
        // happens.
        if (bitrate > 0.0)
        {
            if (isEfficientCodec)
            {
                // Efficient table: half-point steps from 3500 and above (5.0) down to 200 and
                // above (0.5); anything lower scores 0.
                if (bitrate >= 3500.0)
                {
                    bitrateScore = 5.0;
                }
                else if (bitrate >= 2750.0)
                {
                    bitrateScore = 4.5;
                }
                else if (bitrate >= 2000.0)
                {
                    bitrateScore = 4.0;
                }
                else if (bitrate >= 1500.0)
                {
                    bitrateScore = 3.5;
                }
                else if (bitrate >= 1250.0)
                {
                    bitrateScore = 3.0;
                }
                else if (bitrate >= 1000.0)
                {
                    bitrateScore = 2.5;
                }
                else if (bitrate >= 800.0)
                {
                    bitrateScore = 2.0;
                }
                else if (bitrate >= 600.0)
                {
                    bitrateScore = 1.5;
                }
                else if (bitrate >= 400.0)
                {
                    bitrateScore = 1.0;
                }
                else if (bitrate >= 200.0)
                {
                    bitrateScore = 0.5;
                }
            }
            else if (bitrate >= 8000.0)
            {
                // General table: 8000 and above scores 5.0, stepping down to 350 and above for
                // 0.5; anything lower scores 0.
                bitrateScore = 5.0;
            }
            else if (bitrate >= 7000.0)
            {
                bitrateScore = 4.5;
            }
            else if (bitrate >= 6000.0)
            {
                bitrateScore = 4.0;
            }
            else if (bitrate >= 5000.0)
            {
                bitrateScore = 3.5;
            }
            else if (bitrate >= 3750.0)
            {
                bitrateScore = 3.0;
            }
            else if (bitrate >= 2500.0)
            {
                bitrateScore = 2.5;
            }
            else if (bitrate >= 1250.0)
            {
                bitrateScore = 2.0;
            }
            else if (bitrate >= 850.0)
            {
                bitrateScore = 1.5;
            }
            else if (bitrate >= 600.0)
            {
                bitrateScore = 1.0;
            }
            else if (bitrate >= 350.0)
            {
                bitrateScore = 0.5;
            }
            // Profile and bitrate are weighted 5:3. Example: (3.0×5 + 3.5×3)/8 = 3.1875.
            videoScore = ((profileScore * 5.0) + (bitrateScore * 3.0)) / 8.0;
        }
        // Three exact texts are rewritten: ".6" and ".5" become clock times, and ".1" becomes
        // "0.1".
        string duration = durationText;
        if (duration == ".6")
        {
            duration = "00:06:00";
        }
        if (duration == ".5")
        {
            duration = "00:05:00";
        }
        if (duration == ".1")
        {
            duration = "0.1";
        }
        // A single-character value gets a trailing dot, which moves it into the dotted tier.
        // Example: "5" becomes "5." and scores 4.0 instead of 5.0.
        if (duration.Length == 1)
        {
            duration = duration + ".";
        }
        // The size text is divided by 1024. Example: "1048576" gives 1024, which scores 4.0.
        double sizeMb = Utils.ToDouble(sizeText) / 1024.0;
        // Uppercases the source and drops hyphens, underscores and commas. Example: "web-dl"
        // becomes "WEBDL" and scores 4.0.
        string source = sourceName.ToUpper().Replace("-", string.Empty).Replace("_", string.Empty).Replace(",", string.Empty).Replace("BLURAY:CD", "BLURAY.CD");
        double sourceScore = 0.0;
        // Exact matches only, apart from the COSMOTE check, which uses Contains. Unmatched sources
        // score 0.
        if (source == "BLURAYRIP")
        {
            sourceScore = 5.0;
        }
        else if (source == "REMUX")
        {
            sourceScore = 5.0;
        }
        else if ((source == "FRENCH") || source.Contains("COSMOTE"))
        {
            sourceScore = 4.5;
        }
        else if (source == "HDLIVE")
        {
            sourceScore = 4.25;
        }
        else if ((source == "HDTV") || (source == "WEBDL"))
        {
            sourceScore = 4.0;
        }
        else if (source == "DVDRIP")
        {
            sourceScore = 3.5;
        }
        else if (source == "FRENCH.CD")
        {
            sourceScore = 3.0;
        }
        else if (source == "BLURAY.CD")
        {
            sourceScore = 2.2;
        }
        else if (source == "DVDSCREENER")
        {
            sourceScore = 1.8;
        }
        else if (source == "HDTVX")
        {
            sourceScore = 1.0;
        }
        double sizeScore = 0.0;
        // Half-point steps from 1470 and above (5.0) down to 50 and above (0.5). Anything below
        // 50, including non-positive sizes, scores 0.
        if (sizeMb > 0.0)
        {
            if (sizeMb >= 1470.0)
            {
                sizeScore = 5.0;
            }
            else if (sizeMb >= 1200.0)
            {
                sizeScore = 4.5;
            }
            else if (sizeMb >= 1000.0)
            {
                sizeScore = 4.0;
            }
            else if (sizeMb >= 800.0)
            {
                sizeScore = 3.5;
            }
            else if (sizeMb >= 600.0)
            {
                sizeScore = 3.0;
            }
            else if (sizeMb >= 400.0)
            {
                sizeScore = 2.5;
            }
            else if (sizeMb >= 300.0)
            {
                sizeScore = 2.0;
            }
            else if (sizeMb >= 200.0)
            {
                sizeScore = 1.5;
            }
            else if (sizeMb >= 100.0)
            {
                sizeScore = 1.0;
            }
            else if (sizeMb >= 50.0)
            {
                sizeScore = 0.5;
            }
        }
        double durationScore = 0.0;
        // Takes the integer part before the first dot. Tiers then depend on both that number and
        // whether the text contains a dot.
        int durationValue = Utils.ToInt(Utils.ExtractBetween(duration, string.Empty, ".", 0, true));
        // At 5 or more: 5.0 without a dot, 4.0 with one. At 3 or more: 3.0 or 2.5. At 2 or more:
        // 2.0 or 1.0. Otherwise 0.
        if ((durationValue >= 5) && !duration.Contains("."))
        {
            durationScore = 5.0;
        }
        else if ((durationValue >= 5) && duration.Contains("."))
        {
            durationScore = 4.0;
        }
        else if ((durationValue >= 3) && !duration.Contains("."))
        {
            durationScore = 3.0;
        }
        else if ((durationValue >= 3) && duration.Contains("."))
        {
            durationScore = 2.5;
        }
        else if ((durationValue >= 2) && !duration.Contains("."))
        {
            durationScore = 2.0;
        }
        else if ((durationValue >= 2) && duration.Contains("."))
        {
            durationScore = 1.0;
        }
        double fileScore = 0.0;
        // A positive size is counted twice among four parts. Example: source 4, size 4, duration 4
        // gives (4+4+4+4)/4 = 4.0.
        if (sizeScore > 0.0)
        {
            fileScore = (((sourceScore + sizeScore) + sizeScore) + durationScore) / 4.0;
        }
        else
        {
            // Without a size, source and duration are averaged. Example: 4.0 and 2.5 give 3.25.
            fileScore = (sourceScore + durationScore) / 2.0;
        }
        // The video score is weighted three times the file score. Example: (3.1875×3 + 4.0)/4 =
        // 3.390625.
        double total = ((videoScore * 3.0) + (fileScore * 1.0)) / 4.0;
        // Clamps the total to the range 0 to 5 before scaling.
        if (total > 5.0)
        {
            total = 5.0;
        }
        if (total < 0.0)
        {
            total = 0.0;
        }
        // Scales to 0 to 100, and the cast truncates toward zero. Example: 3.390625×20 = 67.8125,
        // returned as 67.
        return (int) (total * 20.0);
    }
}
