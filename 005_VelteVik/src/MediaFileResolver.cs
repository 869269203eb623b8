/*
 * Decides whether a media file or folder path is a TV episode, a folder of episodes, a series
 * folder or a movie, and records the answer in public fields and private flags. The constructor
 * that takes a path stores it and runs ResolveFile at once; the parameterless one leaves FilePath
 * empty, so a caller must set FilePath and then call ResolveFile. ResolveFile works through a
 * fixed chain: the local cache, file and folder inspection, recording title matches,
 * season/episode parsing, tags inside the file, ID files beside the video, and online movie
 * searches. Most later steps run only while HasAnyMatch is still false. Episode results land in
 * Show; movie results land in SearchHit, matchedName and matchedAlias; ResultState holds the
 * classification, which the accessors at the end expose with the flags. FindFolderSeriesId
 * resolves a parent folder by building a second resolver, so one resolution can start another.
 */
using System;
using System.Collections.Generic;
using System.IO;

using VelteVik;
using VelteVik.Common;

/// <summary>
/// Resolves a media file or folder to a TV episode, a series folder or a movie //
/// </summary>
public sealed partial class MediaFileResolver
{
    /// <summary>
    /// TRUE if a series and episode were resolved //
    /// </summary>
    private bool seriesResolved;
    /// <summary>
    /// TRUE if a title was matched by a lookup //
    /// </summary>
    private bool titleMatched;
    /// <summary>
    /// Set when a movie ID found in a file beside the video was accepted, or when an online title
    /// search matched while onlineLookup was still false. The latter happens for paths that are not
    /// existing files (and, in the year-based search, were not prefix-stripped).
    /// </summary>
    private bool fallbackMatch;
    /// <summary>
    /// Set when the tags inside the file were used, or when an online title search started from an
    /// existing file's name; the year-based search also counts a prefix-stripped path. It is
    /// cleared again if a tagged episode yields no series ID.
    /// </summary>
    private bool onlineLookup;
    /// <summary>
    /// TRUE if the path is a folder holding episodes //
    /// </summary>
    private bool folderMatch;

    /// <summary>
    /// Holds the episode or series-folder result. Several steps assign it before knowing whether
    /// they succeed, so it can be non-null when no series was resolved; the tagged-episode step
    /// sets it back to null when it fails.
    /// </summary>
    public ShowInfo Show;
    /// <summary>
    /// The movie hit returned by whichever scraper lookup ran last; each later search overwrites
    /// it, so it is only meaningful when HasTitleMatch is true.
    /// </summary>
    public PluginInfo SearchHit;
    /// <summary>
    /// Final classification. If no step assigns it, it keeps the value it had before ResolveFile
    /// ran. A SeriesFolder set during the folder scan can survive to the end even when nothing else
    /// matched.
    /// </summary>
    public ResolveState ResultState;

    /// <summary>
    /// The file or folder that is to be resolved
    /// </summary>
    public string FilePath = string.Empty;

    /// <summary>
    /// Title of the accepted movie hit, or for tagged movies the primary ID read from the file.
    /// </summary>
    private string matchedName = string.Empty;
    /// <summary>
    /// Version of the accepted movie hit, or for tagged movies the secondary ID read from the file.
    /// </summary>
    private string matchedAlias = string.Empty;

    /// <summary>
    /// Leaves FilePath empty and resolves nothing; the caller must set FilePath and then call
    /// ResolveFile itself.
    /// </summary>
    public MediaFileResolver()
    {
    }
    /// <summary>
    /// Create an instance of MediaFileResolver //
    /// </summary>
    /// <param name="File">Any filename to analyse</param>
    public MediaFileResolver(string File)
    {
        // No file? Don't even bother //
        if (String.IsNullOrEmpty(File))
            return;

        // See if this is an MCM file //
        if (File.ToLower().TrimEnd('\\').EndsWith(".mcm"))
            return;

        // Only a non-empty path that does not end in .mcm (ignoring case and trailing backslashes)
        // is stored. For any other path the instance stays empty and HasAnyMatch returns false.
        FilePath = File;
        // Resolution happens inside the constructor, so creating an instance can touch the disk
        // and, when allowed, the online scrapers.
        ResolveFile();
    }

    #region Public Members //
    /// <summary>
    /// Returns the series name, the season/episode text and the extension of the filename //
    /// </summary>
    static string[] GetQuestionableFilename(string file)
    {
        // Builds a three-element array of display name, season/episode text and extension from a
        // single parse, with no disk or online work.
        string returnValue = String.Empty;
        // Parse the the Series/Season/Episode //
        String[] FilenameTVDBParse = Utils.GetFilenameSeasonAndEpisode(file, false);

        // Element 1 of the parse doubles as a marker: when it starts with this text, element 0
        // holds a date-like value instead of a season number.
        if (FilenameTVDBParse[1].StartsWith("MassiveSeasonEpisodeGeneral"))
        {
            try
            {
                // DateTime.Parse follows the current culture, so the same text can yield different
                // dates, or fail, on machines with different settings.
                returnValue = DateTime.Parse(FilenameTVDBParse[0]).ToShortDateString();
            }
            catch
            {
                // A failed parse is not an error here; the raw value is returned inside a readable
                // hint instead.
                returnValue = "Possible Date Value: " + FilenameTVDBParse[0] + " its a 6-digit number indicating [YYYY-MM-DD] or [DD-MM-YYYY]";
            }
        }
        else if (FilenameTVDBParse[1].StartsWith("FilenameDate"))
        {
            // A date recognised directly in the file name is passed through as text, without
            // reformatting.
            returnValue = "Absolute Date Value: " + FilenameTVDBParse[0];
        }
        else if (FilenameTVDBParse.Length == 3)
        {
            // Three parts mean an episode range. Parts 1, 2 and 3 become 1x02x03: the episode
            // numbers are padded to two digits and the season is left unpadded.
            returnValue = Utils.ParseToInt(FilenameTVDBParse[0]).ToString() + "x" + Utils.ParseToInt(FilenameTVDBParse[1]).ToString("00") + "x" + Utils.ParseToInt(FilenameTVDBParse[2]).ToString("00");
        }
        else
        {
            // Final format //
            returnValue = Utils.ParseToInt(FilenameTVDBParse[0]).ToString() + "x" + Utils.ParseToInt(FilenameTVDBParse[1]).ToString("00");
        }
        // Only the middle element comes from the season/episode parse; the name and extension are
        // read straight from the path.
        return new string[] { Utils.GetFilenameName(file, true, false), returnValue, Utils.GetFilenameExtension(file) };
    }

    /// <summary>
    /// Works out whether the path is an episode, a series folder or a movie //
    /// </summary>
    public void ResolveFile()
    {
        // Step 1 parses the name and the season/episode before any prefix stripping, so the cache
        // lookup sees FilePath exactly as it was given.
        string cachedSeriesName = Utils.GetFilenameName(FilePath, false, false);
        // The cache is consulted only when the path yields both a season/episode and a series
        // name.
        string[] cachedParts = Utils.GetFilenameSeasonAndEpisode(FilePath, false);

        // Step 1: the series is already in the local cache //
        if (Utils.HasSeasonEpisode(cachedParts) && Utils.HasValue(cachedSeriesName))
        {
            // The whole cache list is loaded once and shared by the ID search, the loop and the
            // title lookup below.
            List<MCMCache> cacheItems = PluginSerializer.GetAllCache();
            MCMCache cacheItem = null;
            // Automatic is kept only if no cache entry supplies a fetcher.
            ShowInfo.FetcherKind fetcher = ShowInfo.FetcherKind.Automatic;
            // The ID found here may be numeric or an IMDb ID; the loop tests both forms against
            // each cache entry.
            string cachedSeriesId = ShowInfo.FetcherLookup.FindSeriesId(cachedSeriesName, cacheItems);

            if (!string.IsNullOrEmpty(cachedSeriesId))
            {
                // The first cache entry whose ID matches wins; later entries with the same ID are
                // ignored.
                foreach (MCMCache item in cacheItems)
                {
                    // Numeric IDs are compared exactly after trimming whitespace, and only when
                    // the ID parses above zero.
                    if (Utils.ParseToInt(cachedSeriesId) > 0 && item.TheTVDB_ID.Trim() == cachedSeriesId.Trim())
                    {
                        cacheItem = item;
                        fetcher = cacheItem.ShowFetcherToUse;
                        break;
                    }
                    // IMDb IDs are compared ignoring case and surrounding whitespace.
                    if (Utils.IsImdbId(cachedSeriesId) && item.IMDB_ID.Trim().ToLower() == cachedSeriesId.Trim().ToLower())
                    {
                        cacheItem = item;
                        fetcher = cacheItem.ShowFetcherToUse;
                        break;
                    }
                }
            }

            // When the ID search finds no entry, a title lookup in the cache is tried with the
            // same series name.
            if (cacheItem == null)
            {
                cacheItem = PluginSerializer.FindCacheByTitle(cachedSeriesName, cacheItems, true);
                if (cacheItem != null)
                {
                    // The entry's stored ID is adopted only when it is numeric or an IMDb ID.
                    // Otherwise cachedSeriesId keeps the value found earlier, which may be empty,
                    // and the default fetcher is used.
                    if (Utils.IsNumeric(cacheItem.ShowSeriesIDToUse) || Utils.IsImdbId(cacheItem.ShowSeriesIDToUse))
                    {
                        cachedSeriesId = cacheItem.ShowSeriesIDToUse;
                        fetcher = cacheItem.ShowFetcherToUse;
                    }
                    else
                    {
                        fetcher = ShowInfo.GetDefaultFetcher();
                    }
                }
            }

            if (cacheItem != null)
            {
                // A folder whose name carries a season/episode and is in the cache becomes a
                // series folder. seriesResolved stays false, so HasAnyMatch is false and callers
                // must check IsFolderMatch or ResultState.
                if (FileHelper.DirectoryExists(FilePath))
                {
                    Show = new ShowInfo();
                    // PathInfo is used for folders and FastFileInfo for files: FileName is the
                    // folder's own name and FolderName is its parent.
                    Show.FileName = new PathInfo(FilePath).GetName();
                    Show.FolderName = new PathInfo(FilePath).GetParent().GetFullPath();
                    Show.SeriesId = cachedSeriesId;
                    // The cached title wins over the name parsed from the path whenever it has a
                    // value.
                    Show.SeriesName = Utils.HasValue(cacheItem.Title) ? cacheItem.Title : cachedSeriesName;
                    // Season, episode, end episode and air date all come from the same parse of
                    // the unstripped path.
                    Show.Season = Utils.GetSeasonPart(cachedParts);
                    Show.Episode = Utils.GetEpisodePart(cachedParts);
                    Show.EpisodeEnd = Utils.GetEpisodeEndPart(cachedParts);
                    Show.AirDate = Utils.GetAiredPart(cachedParts);
                    // The fetcher chosen from the cache entry travels with the show, so later
                    // lookups use the same source.
                    Show.SetFetcher(fetcher);
                    Utils.UILogMsg(StringTable.Get(-2124171632));
                    folderMatch = true;
                    ResultState = ResolveState.SeriesFolder;
                    return;
                }

                // A cached file becomes an episode result straight away, with no disk inspection
                // and no online search.
                Show = new ShowInfo();
                Show.FileName = new FastFileInfo(FilePath).GetFileName();
                Show.FolderName = new FastFileInfo(FilePath).GetParentFolder().GetFullPath();
                Show.SeriesId = cachedSeriesId;
                Show.SeriesName = Utils.HasValue(cacheItem.Title) ? cacheItem.Title : cachedSeriesName;
                Show.Season = Utils.GetSeasonPart(cachedParts);
                Show.Episode = Utils.GetEpisodePart(cachedParts);
                Show.EpisodeEnd = Utils.GetEpisodeEndPart(cachedParts);
                Show.AirDate = Utils.GetAiredPart(cachedParts);
                Show.SetFetcher(fetcher);
                Utils.UILogMsg(StringTable.Get(-2124174885));
                // seriesResolved is what makes HasAnyMatch true for the caller.
                seriesResolved = true;
                ResultState = ResolveState.Episode;
                return;
            }
        }

        // When the path starts with this marker, its first three characters are cut off and
        // strippedPrefix is remembered. A stripped path that is not on disk may still be searched
        // online, and in the year search it counts as an online lookup.
        bool strippedPrefix = FilePath.StartsWith(StringTable.Get(-2124251516));
        if (strippedPrefix)
            FilePath = FilePath.Substring(3);

        // fileData wraps the path after stripping; later steps read its name, parent and
        // extension.
        FastFileInfo fileData = new FastFileInfo(FilePath);
        MediaMetadata metadata = new MediaMetadata();
        // notOnDisk and searchOnline steer every later step. searchOnline starts true and the
        // checks below only ever clear it, except the not-on-disk branch, which sets it from
        // strippedPrefix.
        bool notOnDisk = false;
        bool searchOnline = true;
        string metadataFile = string.Empty;
        // nfoCount is filled only for folders; three or more NFO files later block the online
        // search.
        int nfoCount = 0;

        if (FileHelper.FileExists(FilePath))
        {
            // For a file, the embedded metadata is read from the file itself.
            metadataFile = FilePath;
            Utils.UILogMsg(StringTable.Get(-2124174983) + fileData.GetFileName() + StringTable.Get(-2124238352));
            Utils.UILogMsg(StringTable.Get(-2124239409) + FilePath);
        }
        else if (FileHelper.DirectoryExists(FilePath))
        {
            // For a folder, metadata comes from the NFO file that Utils.GetNFOFilename picks for
            // it.
            metadataFile = Utils.GetNFOFilename(FilePath);
            nfoCount = Utils.GetNfoFileCount(FilePath);
            Utils.UILogMsg(StringTable.Get(-2124174983) + new PathInfo(FilePath).GetName() + StringTable.Get(-2124238352));
            Utils.UILogMsg(StringTable.Get(-2124239409) + FilePath);
            Utils.UILogMsg(StringTable.Get(-2124175138) + metadataFile);
        }
        else
        {
            // The two strings removed here are the same ones FindFolderSeriesId wraps around a
            // folder name, so the log shows the bare name for such synthetic paths.
            Utils.UILogMsg(StringTable.Get(-2124174983) + FilePath.Replace(StringTable.Get(-2124251296), string.Empty).Replace(StringTable.Get(-2124238321), string.Empty) + StringTable.Get(-2124238352));
            Utils.UILogMsg(StringTable.Get(-2124175229));
            // A path missing from disk can still be resolved from its name, but it is searched
            // online only if the prefix was stripped.
            notOnDisk = true;
            searchOnline = strippedPrefix;
        }

        // The stamp times the metadata read and is marked once the media information has been
        // logged.
        LogStamp stamp = new LogStamp();
        PluginSerializer.LogDebug(StringTable.Get(-2124175347));

        // With no metadata file (a missing path), metadata remains the empty instance created
        // above.
        if (!string.IsNullOrEmpty(metadataFile))
        {
            try
            {
                // A read failure is swallowed, so a broken file behaves like one without metadata.
                metadata = new MediaMetadata(metadataFile);
            }
            catch
            {
            }
        }

        #region Step 2: Log the embedded media information //
        // This region only logs; it changes no state.
        if (metadata.HasMetadata())
        {
            PluginSerializer.LogDebug(StringTable.Get(-2124268856) + metadata.GetFormat());
            PluginSerializer.LogDebug(StringTable.Get(-2124268814) + metadata.GetHeight().ToString() + "x" + metadata.GetWidth().ToString() + StringTable.Get(-2124268905) + metadata.GetTitle() + StringTable.Get(-2124268928) + metadata.GetDescription() + StringTable.Get(-2124268870));
            PluginSerializer.LogDebug(StringTable.Get(-2124268878) + metadata.GetLanguage());
            PluginSerializer.LogDebug(StringTable.Get(-2124268964) + metadata.GetCategory());
            PluginSerializer.LogDebug(StringTable.Get(-2124268936) + metadata.GetRating() + StringTable.Get(-2124268905) + metadata.GetReleaseDate() + StringTable.Get(-2124268870));
            PluginSerializer.LogDebug(StringTable.Get(-2124268960) + metadata.GetRuntime().TotalMinutes.ToString(StringTable.Get(-2124267636)) + StringTable.Get(-2124269053));
            PluginSerializer.LogDebug(StringTable.Get(-2124269006) + metadata.GetEpisodeTitle());
            PluginSerializer.LogDebug(StringTable.Get(-2124268066) + metadata.GetSeries());
            PluginSerializer.LogDebug(StringTable.Get(-2124268048) + metadata.GetVideoCodec());
            PluginSerializer.LogDebug(StringTable.Get(-2124268142) + metadata.GetVideoProfile());
            PluginSerializer.LogDebug(StringTable.Get(-2124268109) + metadata.GetVideoBitrate());
            PluginSerializer.LogDebug(StringTable.Get(-2124268202) + metadata.GetVideoFormat() + StringTable.Get(-2124268905) + metadata.GetSubtitleFormat() + StringTable.Get(-2124268870));
        }
        else
        {
            PluginSerializer.LogDebug(StringTable.Get(-2124175316));
        }
        #endregion

        stamp.Mark(StringTable.Get(-2124174399));

        bool hasMovieYear = false;
        bool ranFullParse = false;
        int episodeScore = 0;
        // parts is reparsed from the possibly stripped path and is reused by the not-on-disk
        // check, Step 5 and the tagged-movie check.
        string[] parts = Utils.GetFilenameSeasonAndEpisode(FilePath, false);
        // Three parts mean an end episode is present, so the name describes a multi-episode range.
        bool hasEpisodeEnd = parts.Length == 3;

        // An episode range is taken as proof of TV content, so no movie search is done.
        if (hasEpisodeEnd)
            searchOnline = false;

        if (notOnDisk)
        {
            // A name-only path needs both a season and an episode above zero. Otherwise resolution
            // stops here with no match and ResultState untouched.
            if (Utils.ParseToInt(parts[0]) == 0 || Utils.ParseToInt(parts[1]) == 0)
            {
                Utils.UILogMsg(StringTable.Get(-2124174445));
                return;
            }
        }

        #region Step 3: Count the episodes in a folder //
        // Step 3 decides whether a folder holds episodes, and whether a movie search is still
        // worthwhile for a file. An exception leaves the flags as they were set up to that point.
        try
        {
            if (FileHelper.DirectoryExists(FilePath))
            {
                // A folder with no video files is not searched online.
                int videoCount = Utils.GetVideoFileCount(FilePath, false);
                if (videoCount == 0)
                    searchOnline = false;

                // Scoring runs only when the folder has files and is not a disc structure.
                if (Utils.GetDirectoryFileCount(FilePath, 10) > 0 && !Utils.IsDiscStructure(FilePath))
                {
                    // Only top-level files are scored; subfolders are not examined.
                    foreach (string file in FileHelper.GetFiles(FilePath, null, SearchOption.TopDirectoryOnly, false))
                    {
                        if (Utils.IsVideoFile(file) || Utils.IsDiscImage(file))
                        {
                            // Samples and extras are left out of the score.
                            PluginSerializer.LibraryItemType itemType = PluginSerializer.GetLibraryItemType(file, false);
                            string[] fileParts = Utils.GetFilenameSeasonAndEpisode(file, false);

                            if (itemType != PluginSerializer.LibraryItemType.Sample && itemType != PluginSerializer.LibraryItemType.Extra)
                            {
                                // The runtime check applies only to plain videos, and only when
                                // the folder path has no end episode.
                                if (!hasEpisodeEnd && itemType == PluginSerializer.LibraryItemType.Video)
                                {
                                    MediaMetadata fileMetadata;
                                    // When this video is the folder's own metadata file (compared
                                    // case-insensitively), the metadata already loaded is reused
                                    // instead of being read again.
                                    if (file.Trim().ToLower() == metadataFile.Trim().ToLower())
                                        fileMetadata = metadata;
                                    else
                                        fileMetadata = new MediaMetadata(file);

                                    // Long videos are not counted as episodes //
                                    if (fileMetadata.HasMetadata())
                                    {
                                        // A video longer than 60 minutes is skipped without
                                        // scoring; one with zero or unknown runtime is still
                                        // scored.
                                        if (fileMetadata.GetRuntime().TotalMinutes > 0d)
                                        {
                                            if (fileMetadata.GetRuntime().TotalMinutes > 60d)
                                                continue;
                                        }
                                    }
                                }

                                // A name whose second part starts with either marker scores 2; a
                                // plain positive season and episode scores 1. Example: three files
                                // parsed as 1/1, 1/2 and 1/3 score 3.
                                if (fileParts[1].StartsWith(StringTable.Get(-2124198276)))
                                    episodeScore += 2;
                                else if (fileParts[1].StartsWith(StringTable.Get(-2124201660)))
                                    episodeScore += 2;
                                else if (Utils.ParseToInt(fileParts[0]) > 0 && Utils.ParseToInt(fileParts[1]) > 0)
                                    episodeScore++;
                            }
                        }
                    }

                    // Normally two points are needed, for example two plainly numbered episodes or
                    // one marked file. One setting value lowers the bar to a single point.
                    int threshold = 2;
                    if (Utils.GetSetting(StringTable.Get(-2124174496)) == StringTable.Get(-2124272145))
                        threshold = 1;

                    // Reaching the threshold marks an episode folder and stops the online search;
                    // the decision is finalised after the try block.
                    if (episodeScore >= threshold)
                    {
                        ResultState = ResolveState.EpisodeFolder;
                        searchOnline = false;
                    }

                    // The folder's NFO metadata can also mark it a series folder, when it gives a
                    // runtime of an hour or less or when the path has an end episode. This can
                    // overwrite an EpisodeFolder result set just above.
                    if (metadata.HasMetadata())
                    {
                        if (metadata.GetRuntime().TotalMinutes > 0d)
                        {
                            if (metadata.GetRuntime().TotalMinutes <= 60d | hasEpisodeEnd)
                            {
                                searchOnline = false;
                                ResultState = ResolveState.SeriesFolder;
                            }
                        }
                    }
                }

                // Three or more videos outside a disc structure stop the online search even when
                // the score did not reach the threshold.
                if (videoCount >= 3 && !Utils.IsDiscStructure(FilePath))
                    searchOnline = false;

                // Three or more NFO files likewise stop the online search.
                if (nfoCount >= 3)
                    searchOnline = false;
            }
            else if (!hasEpisodeEnd)
            {
                // For a file without an end episode, a known runtime of an hour or less rules out
                // a movie search.
                if (metadata.HasMetadata())
                {
                    if (metadata.GetRuntime().TotalMinutes > 0d)
                    {
                        if (metadata.GetRuntime().TotalMinutes <= 60d)
                            searchOnline = false;
                    }
                }

                // The search is also stopped when Utils.GetDirectoryFileCount, called with
                // argument 10, returns more than 2 for the file's parent. The check is skipped if
                // the parent is the folder named by the setting read here.
                if (searchOnline && fileData.GetParentFolder().GetFullPath().ToLower() != Utils.GetSetting(StringTable.Get(-2124266869)).Trim().ToLower() && Utils.GetDirectoryFileCount(fileData.GetParentFolder().GetFullPath(), 10) > 2)
                    searchOnline = false;
            }
        }
        catch
        {
        }
        #endregion

        // An episode folder is final here. A score above 1 keeps EpisodeFolder; a score of exactly
        // 1, possible only with the lowered threshold, is reported as SeriesFolder. Neither path
        // sets folderMatch.
        if (ResultState == ResolveState.EpisodeFolder)
        {
            if (episodeScore > 1)
            {
                Utils.UILogMsg(StringTable.Get(-2124174572));
                return;
            }
            Utils.UILogMsg(StringTable.Get(-2124174715));
            ResultState = ResolveState.SeriesFolder;
            return;
        }

        #region Step 4: Title match for recordings //
        // Step 4 handles only existing files with one of two extensions, and asks TitleMatch for
        // the season and episode.
        if (!HasAnyMatch())
        {
            try
            {
                if (FileHelper.FileExists(FilePath))
                {
                    // The extension is lower-cased and a table string is removed from it before
                    // comparing.
                    string extension = fileData.GetExtension().ToLower().Replace(StringTable.Get(-2124273639), string.Empty);
                    if (extension == StringTable.Get(-2124170415) || extension == StringTable.Get(-2124170418))
                    {
                        int season, episode;
                        MCMCache matchedCache;
                        // The cache entry returned by TryMatch is not read here; the series ID is
                        // looked up afresh below.
                        if (TitleMatch.TryMatch(FilePath, out season, out episode, out matchedCache))
                        {
                            // A second TitleMatch on the same path supplies the series name, air
                            // date and episode title.
                            TitleMatch titleMatch = new TitleMatch(FilePath);
                            Show = new ShowInfo();
                            Show.AirDate = titleMatch.GetAirDate().ToString();
                            Show.EpisodeTitle = titleMatch.GetEpisodeTitle();
                            // Episode is padded to two digits; Season uses a format string from
                            // the table.
                            Show.Episode = episode.ToString("00");
                            Show.FileName = fileData.GetFileName();
                            Show.FolderName = fileData.GetDirectoryPath();
                            Show.Season = season.ToString(StringTable.Get(-2124269045));
                            Show.SeriesName = titleMatch.GetSeriesName();

                            PluginSerializer.LogDebug(StringTable.Get(-2124174802) + titleMatch.GetSeriesName());
                            PluginSerializer.LogDebug(StringTable.Get(-2124173829) + titleMatch.GetAirDate().ToString());
                            PluginSerializer.LogDebug(StringTable.Get(-2124173843) + titleMatch.GetEpisodeTitle());
                            PluginSerializer.LogDebug(StringTable.Get(-2124173930) + episode.ToString());

                            // Series ID sources are tried in order: the recording's series name,
                            // the name parsed from the path, the cache by title, then an online
                            // fetcher picked by the default fetcher kind. In the first two tests,
                            // a lookup that succeeds is run a second time to assign its result.
                            if (ShowInfo.FetcherLookup.FindSeriesId(titleMatch.GetSeriesName(), null).Length > 0)
                            {
                                Show.SeriesId = ShowInfo.FetcherLookup.FindSeriesId(titleMatch.GetSeriesName(), null);
                            }
                            else if (ShowInfo.FetcherLookup.FindSeriesId(Utils.GetFilenameName(FilePath, true, false), null).Length > 0)
                            {
                                Show.SeriesId = ShowInfo.FetcherLookup.FindSeriesId(Utils.GetFilenameName(FilePath, true, false), null);
                            }
                            else
                            {
                                MCMCache seriesCache = PluginSerializer.FindCacheByTitle(titleMatch.GetSeriesName(), null, false);
                                if (seriesCache != null)
                                {
                                    Show.SeriesId = seriesCache.ShowSeriesIDToUse;
                                }
                                else if (ShowInfo.GetDefaultFetcher() == ShowInfo.FetcherKind.Standard)
                                {
                                    // Standard uses TvShowFetcher, Alternate uses
                                    // TvShowFetcherAlt, and every other kind falls through to
                                    // TmdbSeriesSource.
                                    TvShowFetcher showFetcher = new TvShowFetcher();
                                    Show.SeriesId = showFetcher.FindSeriesId(titleMatch.GetSeriesName());
                                }
                                else if (ShowInfo.GetDefaultFetcher() == ShowInfo.FetcherKind.Alternate)
                                {
                                    TvShowFetcherAlt showFetcher = new TvShowFetcherAlt();
                                    Show.SeriesId = showFetcher.FindSeriesId(titleMatch.GetSeriesName(), true);
                                }
                                else
                                {
                                    TmdbSeriesSource seriesSource = new TmdbSeriesSource();
                                    Show.SeriesId = seriesSource.FindSeriesId(titleMatch.GetSeriesName(), true);
                                }
                            }

                            // Show stays assigned even when no ID was found, but seriesResolved is
                            // set only for a non-empty ID.
                            if (Show.SeriesId.Length > 0)
                                seriesResolved = true;
                        }
                    }
                }
            }
            catch (Exception Fail)
            {
                // Failures are logged, and resolution moves on to the next step.
                PluginSerializer.LogDebug(StringTable.Get(-2124173903));
                PluginSerializer.LogDebug(DiagnosticsHelper.DescribeException(Fail));
            }
        }
        #endregion

        #region Step 5: Season/episode strings and the parent folder //
        // Step 5 tries name-based rules before any online work.
        if (!HasAnyMatch())
        {
            // Any positive episode score on a folder, even below the threshold, makes it a series
            // folder here.
            if (episodeScore > 0 && FileHelper.DirectoryExists(FilePath))
            {
                folderMatch = true;
                Utils.UILogMsg(StringTable.Get(-2124174715));
                ResultState = ResolveState.SeriesFolder;
                return;
            }

            try
            {
                // This is the marker that scored 2 in the folder scan. A folder becomes a series
                // folder; a file becomes an episode parsed by ShowInfo, without its series ID
                // being checked.
                if (parts[1].StartsWith(StringTable.Get(-2124198276)))
                {
                    if (FileHelper.DirectoryExists(FilePath))
                    {
                        folderMatch = true;
                        Utils.UILogMsg(StringTable.Get(-2124174715));
                        ResultState = ResolveState.SeriesFolder;
                        return;
                    }

                    // ShowInfo is built with both flags false here, unlike in the full parse
                    // later.
                    Show = new ShowInfo(FilePath, false, false);
                    Show.SetFetcher(ShowInfo.FetcherKind.Automatic);
                    Utils.UILogMsg(StringTable.Get(-2124174015));
                    seriesResolved = true;
                    ResultState = ResolveState.Episode;
                    return;
                }
            }
            catch
            {
            }

            // When the path contains this text, a ShowInfo parse is accepted only if both the
            // series ID and the episode parse above zero; otherwise Show keeps the unresolved
            // result.
            if (FilePath.Contains(StringTable.Get(-2124174101)))
            {
                try
                {
                    Show = new ShowInfo(FilePath, false, false);
                    if (Utils.ParseToInt(Show.SeriesId) > 0 && Utils.ParseToInt(Show.Episode) > 0)
                        seriesResolved = true;
                }
                catch
                {
                }
            }

            try
            {
                if (FileHelper.FileExists(FilePath))
                {
                    // A long video (over an hour, without an end episode) is not matched through
                    // its parent folder.
                    bool longVideo = false;
                    if (metadata.HasMetadata())
                    {
                        if (metadata.GetRuntime().TotalMinutes > 60d && !hasEpisodeEnd)
                            longVideo = true;
                    }

                    if (!longVideo)
                    {
                        // The parent folder is resolved on its own; a series ID comes back only if
                        // that nested resolution found a series.
                        string folderSeriesId = FindFolderSeriesId(fileData.GetParentFolder().GetFullPath());
                        if (!string.IsNullOrEmpty(folderSeriesId))
                        {
                            string[] folderParts = Utils.GetFilenameSeasonAndEpisode(fileData.GetParentFolder().GetName(), false);
                            // The folder name must carry a season above zero, or one of the two
                            // date markers, before its parts are used for the episode.
                            if (Utils.ParseToInt(folderParts[0]) > 0 || folderParts[1].StartsWith("FilenameDate") || folderParts[1].StartsWith("MassiveSeasonEpisodeGeneral"))
                            {
                                // The series name comes from the parent folder path, and season,
                                // episode, end episode and air date come from the folder name, not
                                // from the file name.
                                string folderSeriesName = Utils.GetFilenameName(fileData.GetParentFolder().GetFullPath(), true, false);
                                Show = new ShowInfo();
                                Show.FileName = fileData.GetFileName();
                                Show.FolderName = fileData.GetParentFolder().GetFullPath();
                                Show.SeriesId = folderSeriesId;
                                Show.SeriesName = folderSeriesName;
                                Show.Season = Utils.GetSeasonPart(folderParts);
                                Show.Episode = Utils.GetEpisodePart(folderParts);
                                Show.EpisodeEnd = Utils.GetEpisodeEndPart(folderParts);
                                Show.AirDate = Utils.GetAiredPart(folderParts);
                                Show.SetFetcher(ShowInfo.FetcherKind.Automatic);
                                Utils.UILogMsg(StringTable.Get(-2124174183));
                                seriesResolved = true;
                                ResultState = ResolveState.Episode;
                                return;
                            }
                        }
                    }
                }

                // While an online search is still allowed, the name is checked for a year when it
                // carries no season and episode, or when its first part parses to 19 or 20. The
                // parent folder name is tried first, then the file name.
                if (searchOnline)
                {
                    if (Utils.ParseToInt(parts[0]) < 1 && Utils.ParseToInt(parts[1]) < 1 || (Utils.ParseToInt(parts[0]) == 19 || Utils.ParseToInt(parts[0]) == 20))
                    {
                        string title, year;
                        Utils.ParseTitleAndYear(new FastFileInfo(FilePath).GetParentFolder().GetName(), out title, out year, true, true);
                        // A year counts only when it cleans to a number other than 0 and 1900; a
                        // parsed year of 1900 sets nothing.
                        if (Utils.ParseToInt(Utils.CleanYear(year)) != 1900 && Utils.ParseToInt(Utils.CleanYear(year)) != 0)
                            hasMovieYear = true;

                        // The file name is consulted only when the folder name gave no year.
                        if (!hasMovieYear)
                        {
                            Utils.ParseTitleAndYear(new FastFileInfo(FilePath).GetFileNameWithoutExtension(), out title, out year, true, true);
                            if (Utils.ParseToInt(Utils.CleanYear(year)) != 1900 && Utils.ParseToInt(Utils.CleanYear(year)) != 0)
                                hasMovieYear = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        // When a year was found, the full ShowInfo parse is skipped. ranFullParse keeps the
        // lighter parse near the end from repeating this one.
        if (!hasMovieYear && !HasAnyMatch())
        {
            ranFullParse = true;
            // The second constructor argument is true only in this parse.
            Show = new ShowInfo(FilePath, true, false);
            // Success needs a series ID and an episode that both parse above zero; a folder then
            // becomes a series folder instead of an episode.
            if (Utils.ParseToInt(Show.SeriesId) > 0 && Utils.ParseToInt(Show.Episode) > 0)
            {
                if (FileHelper.DirectoryExists(FilePath))
                {
                    folderMatch = true;
                    Utils.UILogMsg(StringTable.Get(-2124174715));
                    ResultState = ResolveState.SeriesFolder;
                    return;
                }
                seriesResolved = true;
            }
        }

        #region Step 6: Tagged files //
        // Step 6 reads tags inside the file; paths with an end episode skip it.
        if (!HasAnyMatch() && !hasEpisodeEnd)
        {
            try
            {
                // FileKindDetector.Detect is called again for each comparison below.
                if (FileHelper.FileExists(FilePath) && FileKindDetector.Detect(FilePath) != FileKindDetector.FileKind.None)
                {
                    if (FileKindDetector.Detect(FilePath) == FileKindDetector.FileKind.Movie)
                    {
                        // A tagged movie is handled only when an online search is allowed;
                        // otherwise resolution falls through to the later steps.
                        if (searchOnline)
                        {
                            // Same name test as in Step 5: no season and episode, or a first part
                            // of 19 or 20.
                            if (Utils.ParseToInt(parts[0]) < 1 && Utils.ParseToInt(parts[1]) < 1 || (Utils.ParseToInt(parts[0]) == 19 || Utils.ParseToInt(parts[0]) == 20))
                            {
                                // This scraper is replaced by the other one when a primary ID is
                                // present.
                                ScraperLoader scraper = ScraperLoader.Load(StringTable.Get(-2124174329), false);
                                matchedName = FileKindDetector.GetPrimaryId(FilePath);
                                matchedAlias = FileKindDetector.GetSecondaryId(FilePath);
                                LogStamp lookupStamp = new LogStamp();

                                // With a primary ID, the second scraper fetches by that ID.
                                // Without one, the first scraper looks up the secondary ID, with
                                // the empty primary ID as the second argument.
                                if (matchedName != string.Empty)
                                {
                                    scraper = ScraperLoader.Load(StringTable.Get(-2124256099), false);
                                    SearchHit = scraper.GetById(matchedName);
                                    lookupStamp.Mark(StringTable.Get(-2124174286) + matchedName + StringTable.Get(-2124268870));
                                }
                                else
                                {
                                    SearchHit = scraper.Lookup(matchedAlias, matchedName);
                                    lookupStamp.Mark(StringTable.Get(-2124173361) + matchedAlias + StringTable.Get(-2124268870));
                                }

                                // A hit whose identifier contains this table string is treated as
                                // no result.
                                if (!SearchHit.GetIdentifier().ToLower().Contains(StringTable.Get(-2124173412)))
                                {
                                    // Only an accepted hit sets titleMatched, onlineLookup and the
                                    // Movie state.
                                    SetTitleMatched(true);
                                    onlineLookup = true;
                                    ResultState = ResolveState.Movie;
                                    Utils.UILogMsg(StringTable.Get(-2124173426) + matchedName + StringTable.Get(-2124173555) + matchedName + StringTable.Get(-2124173508));
                                }
                            }
                            // Whenever an online search is allowed, a tagged movie ends resolution
                            // here, even if the name test failed or no hit was accepted.
                            return;
                        }
                    }
                    else if (FileKindDetector.Detect(FilePath) == FileKindDetector.FileKind.Episode)
                    {
                        // The flags are set up front and undone below if no series ID comes out.
                        seriesResolved = true;
                        onlineLookup = true;
                        Show = new ShowInfo();

                        string taggedSeriesId = FileKindDetector.GetSeriesId(FilePath);
                        string taggedPrimaryId = FileKindDetector.GetPrimaryId(FilePath);

                        // The cache is searched by the tagged series ID with the preferred
                        // fetcher, then by the primary ID with the Standard fetcher.
                        MCMCache taggedCache = PluginSerializer.FindCacheById(taggedSeriesId, ShowInfo.GetPreferredFetcher(), null);
                        if (taggedCache == null)
                            taggedCache = PluginSerializer.FindCacheById(taggedPrimaryId, ShowInfo.FetcherKind.Standard, null);

                        // The fetcher comes from the cache entry when one was found, and from the
                        // default otherwise.
                        ShowInfo.FetcherKind taggedFetcher = ShowInfo.GetDefaultFetcher();
                        if (taggedCache != null)
                            taggedFetcher = taggedCache.ShowFetcherToUse;

                        Show.Season = FileKindDetector.GetSeason(FilePath);
                        Show.Episode = FileKindDetector.GetEpisode(FilePath);
                        Show.FileName = new FastFileInfo(FilePath).GetFileName();
                        Show.FolderName = new FastFileInfo(FilePath).GetParentFolder().GetFullPath();

                        // Each fetcher branch prefers the cached series ID unless it is empty or
                        // equals a table string. The fallback is the primary ID for Standard and
                        // the tagged series ID for the other kinds.
                        if (taggedFetcher == ShowInfo.FetcherKind.Standard)
                        {
                            Show.SeriesId = taggedCache != null && taggedCache.ShowSeriesIDToUse.Length > 0 && taggedCache.ShowSeriesIDToUse != StringTable.Get(-2124269045) ? taggedCache.ShowSeriesIDToUse : taggedPrimaryId;
                            // The series name is extracted from the fetched series data. The
                            // episode title and air date are each the text between a pair of table
                            // markers in the episode data, which is fetched separately for each.
                            Show.SeriesName = General.ExtractTitle(TvShowFetcher.GetSeriesXml(Show.SeriesId));
                            Show.EpisodeTitle = Utils.GetTextBetween(TvShowFetcher.GetEpisodeXml(Show.SeriesId, Show.Season, Show.Episode), StringTable.Get(-2124233323), StringTable.Get(-2124233287), 0, true);
                            Show.AirDate = Utils.GetTextBetween(TvShowFetcher.GetEpisodeXml(Show.SeriesId, Show.Season, Show.Episode), StringTable.Get(-2124233218), StringTable.Get(-2124233247), 0, true);
                        }
                        else if (taggedFetcher == ShowInfo.FetcherKind.Alternate)
                        {
                            Show.SeriesId = taggedCache != null && taggedCache.ShowSeriesIDToUse.Length > 0 && taggedCache.ShowSeriesIDToUse != StringTable.Get(-2124269045) ? taggedCache.ShowSeriesIDToUse : taggedSeriesId;
                            Show.SeriesName = General.ExtractTitle(TvShowFetcherAlt.GetSeriesXml(Show.SeriesId));
                            Show.EpisodeTitle = Utils.GetTextBetween(TvShowFetcherAlt.GetEpisodeXml(Show.SeriesId, Show.Season, Show.Episode), StringTable.Get(-2124233323), StringTable.Get(-2124233287), 0, true);
                            Show.AirDate = Utils.GetTextBetween(TvShowFetcherAlt.GetEpisodeXml(Show.SeriesId, Show.Season, Show.Episode), StringTable.Get(-2124233218), StringTable.Get(-2124233247), 0, true);
                        }
                        else
                        {
                            Show.SeriesId = taggedCache != null && taggedCache.ShowSeriesIDToUse.Length > 0 && taggedCache.ShowSeriesIDToUse != StringTable.Get(-2124269045) ? taggedCache.ShowSeriesIDToUse : taggedSeriesId;
                            Show.SeriesName = General.ExtractTitle(TmdbSeriesSource.GetSeriesData(Show.SeriesId));
                            Show.EpisodeTitle = Utils.GetTextBetween(TmdbSeriesSource.GetEpisodeData(Show.SeriesId, Show.Season, Show.Episode), StringTable.Get(-2124233323), StringTable.Get(-2124233287), 0, true);
                            Show.AirDate = Utils.GetTextBetween(TmdbSeriesSource.GetEpisodeData(Show.SeriesId, Show.Season, Show.Episode), StringTable.Get(-2124233218), StringTable.Get(-2124233247), 0, true);
                        }

                        // A non-blank series ID makes this an episode; the log pads the season and
                        // episode to two digits.
                        if (Show.SeriesId.Trim().Length > 0)
                        {
                            ResultState = ResolveState.Episode;
                            Utils.UILogMsg(StringTable.Get(-2124173524) + Show.SeriesId + StringTable.Get(-2124173649) + Utils.ParseToInt(Show.Season).ToString("00") + StringTable.Get(-2124229787) + Utils.ParseToInt(Show.Episode).ToString("00") + StringTable.Get(-2124173508));
                            return;
                        }

                        // Without an ID the tagged episode counts for nothing, and resolution
                        // continues with the later steps.
                        seriesResolved = false;
                        onlineLookup = false;
                        Show = null;
                    }
                    else
                    {
                        // A detected kind other than movie or episode ends resolution with no
                        // match.
                        return;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Step 7: ID files beside the video //
        // Step 7 looks in the file's folder for files that match a table pattern and have one of
        // two extensions, and takes the first ID that SubtitleFinder extracts.
        if (searchOnline && !HasAnyMatch())
        {
            string foundId = string.Empty;
            try
            {
                foreach (string file in FileHelper.GetFiles(new FastFileInfo(FilePath).GetDirectoryPath(), StringTable.Get(-2124270782), SearchOption.TopDirectoryOnly, false))
                {
                    // Errors on single files are skipped, so the rest of the folder is still
                    // searched.
                    try
                    {
                        // Both comparisons strip the same table string from the lower-cased
                        // extension.
                        if (new FastFileInfo(file).GetExtension().ToLower().Replace(StringTable.Get(-2124273639), string.Empty) == StringTable.Get(-2124173735) || new FastFileInfo(file).GetExtension().ToLower().Replace(StringTable.Get(-2124273639), string.Empty) == StringTable.Get(-2124173741))
                        {
                            foundId = SubtitleFinder.ExtractId(file);
                            if (!string.IsNullOrEmpty(foundId))
                                break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            if (!string.IsNullOrEmpty(foundId))
            {
                LogStamp idStamp = new LogStamp();
                // The ID is looked up with the second scraper; if that scraper cannot be loaded,
                // nothing is matched.
                ScraperLoader scraper = ScraperLoader.Load(StringTable.Get(-2124256099), false);
                if (scraper != null)
                {
                    SearchHit = scraper.Lookup(foundId, string.Empty);
                    idStamp.Mark(StringTable.Get(-2124174286) + foundId + StringTable.Get(-2124268870));
                    if (!SearchHit.GetIdentifier().ToLower().Contains(StringTable.Get(-2124173412)))
                    {
                        // An accepted ID hit is always flagged as a fallback match.
                        matchedName = SearchHit.Title;
                        fallbackMatch = true;
                        titleMatched = true;
                    }
                }
            }
        }
        #endregion

        #region Step 8: Online search with title and year //
        // Step 8 searches online only when the name yields a usable year.
        if (searchOnline && !HasAnyMatch())
        {
            string title, year;
            // Existing files and prefix-stripped paths take the title from the file name and count
            // as an online lookup; folders use their own name.
            if (FileHelper.FileExists(FilePath) | strippedPrefix)
            {
                onlineLookup = true;
                Utils.ParseTitleAndYear(new FastFileInfo(FilePath).GetFileNameWithoutExtension(), out title, out year, true, true);
            }
            else
            {
                Utils.ParseTitleAndYear(new PathInfo(FilePath).GetName(), out title, out year, true, true);
            }

            // An empty title from a folder name is retried with the file-name parse.
            if (title.Trim().Length == 0)
                Utils.ParseTitleAndYear(new FastFileInfo(FilePath).GetFileNameWithoutExtension(), out title, out year, true, true);

            // Same year rule as before: a year that cleans to 0 or 1900 skips this step entirely.
            if (Utils.ParseToInt(Utils.CleanYear(year)) != 1900 && Utils.ParseToInt(Utils.CleanYear(year)) != 0)
            {
                ScraperLoader scraper = null;
                LogStamp searchStamp = new LogStamp();

                // The first scraper is tried first; the second runs only if the first gave no
                // match.
                if ((scraper = ScraperLoader.Load(StringTable.Get(-2124174329), false)) != null)
                {
                    List<MCM_Common.MovieResult> results = scraper.Search(title, year);
                    searchStamp.Mark(StringTable.Get(-2124173747) + title + StringTable.Get(-2124173714) + results.Count.ToString() + StringTable.Get(-2124268870));
                    if (results.Count > 0)
                    {
                        // Results are reordered by relevance to the title before FindBest chooses
                        // among them.
                        DirectoryMatcher.SortByRelevance(title, ref results);
                        try
                        {
                            searchStamp.Mark();
                            SearchHit = MovieLookup.FindBest(StringTable.Get(-2124174329), title, year, results, false, false);
                            searchStamp.Mark(StringTable.Get(-2124173807) + SearchHit.Version + StringTable.Get(-2124268870));
                            if (!SearchHit.GetIdentifier().ToLower().Contains(StringTable.Get(-2124173412)))
                            {
                                if (DirectoryMatcher.IsMatch(SearchHit.GetIdentifier(), title) || DirectoryMatcher.IsMatch(SearchHit.Copyright, title) || DirectoryMatcher.IsMatch(SearchHit.Website, title))
                                {
                                    titleMatched = true;
                                    matchedName = SearchHit.Title;
                                    matchedAlias = SearchHit.Version;
                                    // fallbackMatch marks a match made for a path that was not
                                    // counted as an online lookup, such as a folder.
                                    if (!onlineLookup)
                                        fallbackMatch = true;
                                }
                            }
                        }
                        catch (Exception Fail)
                        {
                            PluginSerializer.LogDebug(StringTable.Get(-2124173778));
                            PluginSerializer.LogDebug(DiagnosticsHelper.DescribeException(Fail));
                        }
                    }
                }

                if (!HasAnyMatch())
                {
                    if ((scraper = ScraperLoader.Load(StringTable.Get(-2124256099), false)) != null)
                    {
                        searchStamp.Mark();
                        List<MCM_Common.MovieResult> results = scraper.Search(title, year);
                        if (results.Count > 0)
                        {
                            DirectoryMatcher.SortByRelevance(title, ref results);
                            searchStamp.Mark(StringTable.Get(-2124176897) + title + StringTable.Get(-2124173714) + results.Count.ToString() + StringTable.Get(-2124268870));
                            try
                            {
                                searchStamp.Mark();
                                SearchHit = MovieLookup.FindBest(StringTable.Get(-2124256099), title, year, results, false, false);
                                searchStamp.Mark(StringTable.Get(-2124174286) + SearchHit.Title + StringTable.Get(-2124268870));
                                if (!SearchHit.GetIdentifier().ToLower().Contains(StringTable.Get(-2124173412)))
                                {
                                    if (DirectoryMatcher.IsMatch(SearchHit.GetIdentifier(), title) || DirectoryMatcher.IsMatch(SearchHit.Copyright, title) || DirectoryMatcher.IsMatch(SearchHit.Website, title))
                                    {
                                        // The second scraper adds one more test: the cleaned
                                        // identifier must not contain this table string.
                                        if (!Utils.CleanTitle(SearchHit.GetIdentifier()).Contains(StringTable.Get(-2124177008)))
                                        {
                                            titleMatched = true;
                                            matchedName = SearchHit.Title;
                                            matchedAlias = SearchHit.Version;
                                            if (!onlineLookup)
                                                fallbackMatch = true;
                                        }
                                    }
                                }
                            }
                            catch (Exception Fail)
                            {
                                PluginSerializer.LogDebug(StringTable.Get(-2124177009));
                                PluginSerializer.LogDebug(DiagnosticsHelper.DescribeException(Fail));
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Step 9: Online search with title only //
        // Step 9 repeats the two searches without requiring a year, for names that Step 8 rejected
        // or could not match.
        if (searchOnline && !HasAnyMatch())
        {
            string title, year;
            // Here only existing files set onlineLookup; a prefix-stripped path is parsed from its
            // name, as a folder would be.
            if (FileHelper.FileExists(FilePath))
            {
                onlineLookup = true;
                Utils.ParseTitleAndYear(new FastFileInfo(FilePath).GetFileNameWithoutExtension(), out title, out year, true, true);
            }
            else
            {
                Utils.ParseTitleAndYear(new PathInfo(FilePath).GetName(), out title, out year, true, true);
            }

            ScraperLoader scraper = null;
            LogStamp searchStamp = new LogStamp();

            // This first search is not inside a try block, so an exception from it propagates out
            // of ResolveFile to the caller.
            if ((scraper = ScraperLoader.Load(StringTable.Get(-2124174329), false)) != null)
            {
                List<MCM_Common.MovieResult> results = scraper.Search(title, year);
                searchStamp.Mark(StringTable.Get(-2124173747) + title + StringTable.Get(-2124173714) + results.Count.ToString() + StringTable.Get(-2124268870));
                if (results.Count > 0)
                {
                    DirectoryMatcher.SortByRelevance(title, ref results);
                    searchStamp.Mark();
                    SearchHit = MovieLookup.FindBest(StringTable.Get(-2124174329), title, year, results, false, false);
                    searchStamp.Mark(StringTable.Get(-2124173807) + SearchHit.Version + StringTable.Get(-2124268870));
                    if (!SearchHit.GetIdentifier().ToLower().Contains(StringTable.Get(-2124173412)))
                    {
                        if (DirectoryMatcher.IsMatch(SearchHit.GetIdentifier(), title) || DirectoryMatcher.IsMatch(SearchHit.Copyright, title) || DirectoryMatcher.IsMatch(SearchHit.Website, title))
                        {
                            titleMatched = true;
                            matchedName = SearchHit.Title;
                            matchedAlias = SearchHit.Version;
                        }
                    }
                }
            }

            if (!HasAnyMatch())
            {
                if ((scraper = ScraperLoader.Load(StringTable.Get(-2124256099), false)) != null)
                {
                    searchStamp.Mark();
                    List<MCM_Common.MovieResult> results = scraper.Search(title, year);
                    searchStamp.Mark(StringTable.Get(-2124176897) + title + StringTable.Get(-2124173714) + results.Count.ToString() + StringTable.Get(-2124268870));
                    if (results.Count > 0)
                    {
                        DirectoryMatcher.SortByRelevance(title, ref results);
                        try
                        {
                            searchStamp.Mark();
                            SearchHit = MovieLookup.FindBest(StringTable.Get(-2124256099), title, year, results, false, false);
                            searchStamp.Mark(StringTable.Get(-2124174286) + SearchHit.Title + StringTable.Get(-2124268870));
                            if (!SearchHit.GetIdentifier().ToLower().Contains(StringTable.Get(-2124173412)))
                            {
                                if (DirectoryMatcher.IsMatch(SearchHit.GetIdentifier(), title) || DirectoryMatcher.IsMatch(SearchHit.Copyright, title) || DirectoryMatcher.IsMatch(SearchHit.Website, title))
                                {
                                    if (!Utils.CleanTitle(SearchHit.GetIdentifier()).Contains(StringTable.Get(-2124177008)))
                                    {
                                        titleMatched = true;
                                        matchedName = SearchHit.Title;
                                        matchedAlias = SearchHit.Version;
                                        if (!onlineLookup)
                                            fallbackMatch = true;
                                    }
                                }
                            }
                        }
                        catch (Exception Fail)
                        {
                            PluginSerializer.LogDebug(StringTable.Get(-2124177009));
                            PluginSerializer.LogDebug(DiagnosticsHelper.DescribeException(Fail));
                        }
                    }
                }
            }
        }
        #endregion

        // A last, lighter ShowInfo parse runs only when the full parse was skipped because a year
        // was found, and no match has appeared since.
        if (!HasAnyMatch() && !ranFullParse)
        {
            try
            {
                Show = new ShowInfo(FilePath, false, false);
                // Same acceptance rule as the full parse: series ID and episode must both be above
                // zero, and a folder becomes a series folder.
                if (Utils.ParseToInt(Show.SeriesId) > 0 && Utils.ParseToInt(Show.Episode) > 0)
                {
                    if (FileHelper.DirectoryExists(FilePath))
                    {
                        folderMatch = true;
                        Utils.UILogMsg(StringTable.Get(-2124174715));
                        ResultState = ResolveState.SeriesFolder;
                        return;
                    }
                    seriesResolved = true;
                }
            }
            catch
            {
            }
        }

        #region Step 10: Report the result //
        // Step 10 reports in order of precedence: season zero, then any resolved series, then a
        // movie, and otherwise a no-match message.
        if (IsSeasonZero())
        {
            // A resolved season 0 is logged with the series name, episode and episode title, and
            // is still reported as an episode.
            Utils.UILogMsg(StringTable.Get(-2124177072));
            Utils.UILogMsg(StringTable.Get(-2124177202) + Show.SeriesName + StringTable.Get(-2124177283) + Show.Episode + StringTable.Get(-2124203158) + Show.EpisodeTitle + StringTable.Get(-2124275211));
            ResultState = ResolveState.Episode;
            return;
        }

        if (seriesResolved)
        {
            // An end episode of 0 means a single episode. Season 1, episode 5 logs as 1x05; with
            // end episode 6 it logs as 1x05x06.
            if (Utils.ParseToInt(Show.EpisodeEnd) == 0)
            {
                Utils.UILogMsg(StringTable.Get(-2124177303) + Show.SeriesName + StringTable.Get(-2124238315) + Show.Season + "x" + Utils.ParseToInt(Show.Episode).ToString("00") + StringTable.Get(-2124203158) + Show.EpisodeTitle + StringTable.Get(-2124275211));
            }
            else
            {
                Utils.UILogMsg(StringTable.Get(-2124177303) + Show.SeriesName + StringTable.Get(-2124238315) + Show.Season + "x" + Utils.ParseToInt(Show.Episode).ToString("00") + "x" + Utils.ParseToInt(Show.EpisodeEnd).ToString("00") + StringTable.Get(-2124203158) + Show.EpisodeTitle + StringTable.Get(-2124275211));
            }
            ResultState = ResolveState.Episode;
            return;
        }

        // A movie result needs both a title match and an online search that is still allowed.
        if (searchOnline && HasTitleMatch())
        {
            Utils.UILogMsg(StringTable.Get(-2124176406) + SearchHit.GetIdentifier() + StringTable.Get(-2124268905) + SearchHit.License + StringTable.Get(-2124173508));
            ResultState = ResolveState.Movie;
            return;
        }

        // With no match, ResultState keeps any value set earlier, such as SeriesFolder from the
        // folder scan, and the message depends on whether the path is an existing file.
        Utils.UILogMsg(StringTable.Get(-2124176528) + (FileHelper.FileExists(FilePath) ? StringTable.Get(-2124232622) : StringTable.Get(-2124176686)) + StringTable.Get(-2124176689));
        #endregion
    }
    #endregion

    /// <summary>
    /// Resolves the parent folder on its own and returns its series ID if it is a series //
    /// </summary>
    private static string FindFolderSeriesId(string folder)
    {
        try
        {
            // The folder named by this setting is never treated as a series folder.
            if (folder.ToLower().Trim() == Utils.GetSetting(StringTable.Get(-2124266869)).ToLower().Trim())
                return string.Empty;

            // Folders whose path contains .mcm are skipped, in line with the constructor's refusal
            // of .mcm paths.
            if (folder.ToLower().Contains(".mcm"))
                return string.Empty;

            // Two table strings are removed from the folder name and the result is trimmed. It is
            // then wrapped in the same table strings that ResolveFile removes when logging a path
            // not on disk, and resolved by a new instance whose constructor runs the full
            // ResolveFile.
            MediaFileResolver folderResolver = new MediaFileResolver(StringTable.Get(-2124251296) + new PathInfo(folder).GetName().Replace(StringTable.Get(-2124176671), string.Empty).Replace(StringTable.Get(-2124187564), string.Empty).Trim() + StringTable.Get(-2124238321));
            // Only a resolved series gives an ID; a movie or title match returns empty.
            if (folderResolver.HasAnyMatch() && folderResolver.IsSeriesResolved())
                return folderResolver.Show.SeriesId;
        }
        catch
        {
        }
        // Any failure, including one thrown inside the nested resolver, yields an empty ID.
        return string.Empty;
    }

    /// <summary>
    /// Title of the accepted movie hit, or the tagged primary ID, or empty when no movie step
    /// stored one.
    /// </summary>
    public string GetMatchedName()
    {
        return matchedName;
    }

    /// <summary>
    /// Version of the accepted movie hit, or the tagged secondary ID.
    /// </summary>
    public string GetMatchedAlias()
    {
        return matchedAlias;
    }

    /// <summary>
    /// True for a title match or a resolved series; a series-folder result on its own does not
    /// count.
    /// </summary>
    public bool HasAnyMatch()
    {
        return titleMatched || seriesResolved;
    }

    /// <summary>
    /// True only for episode results, not for folder or movie results.
    /// </summary>
    public bool IsSeriesResolved()
    {
        return seriesResolved;
    }

    /// <summary>
    /// Show is read only after seriesResolved is confirmed, so a null Show is not touched when
    /// nothing resolved.
    /// </summary>
    public bool IsSeasonZero()
    {
        return seriesResolved && Utils.ParseToInt(Show.Season) == 0;
    }

    /// <summary>
    /// Set by some series-folder outcomes; the folder-scan and episode-folder outcomes leave it
    /// false.
    /// </summary>
    public bool IsFolderMatch()
    {
        return folderMatch;
    }

    /// <summary>
    /// True when a movie title or ID lookup was accepted.
    /// </summary>
    public bool HasTitleMatch()
    {
        return titleMatched;
    }

    /// <summary>
    /// Public setter for titleMatched; it changes HasAnyMatch and HasTitleMatch but not
    /// ResultState.
    /// </summary>
    public void SetTitleMatched(bool matched)
    {
        titleMatched = matched;
    }

    /// <summary>
    /// True when the tags, or a title search based on the file name, were used.
    /// </summary>
    public bool WasOnlineLookup()
    {
        return onlineLookup;
    }

    /// <summary>
    /// True when the movie match came from an ID file or from a search that was not counted as an
    /// online lookup.
    /// </summary>
    public bool WasFallbackMatch()
    {
        return fallbackMatch;
    }
}
