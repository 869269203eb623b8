/*
 * Decides whether a torrent passes a list of filter rules. It can read the torrent from three
 * sources: a .torrent file loaded through MonoTorrent, a metadata document read from the same
 * path, or a ReleaseInfo built from text. Each source has a per-rule method that switches on the
 * rule type, and all three apply the same semantics. Regex rules count only when the first match
 * covers the whole subject. File rules test each file name without its extension, extension rules
 * compare against the raw parameter, and size rules compare a byte total. The list methods stop at
 * the first rule that is not Matched, and errors inside a rule are logged and reported as
 * Untested.
 */
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Web;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using VelteVik;
using VelteVik.Downloading;
using VelteVik.Common;
using MonoTorrent.Common;
using Ionic.Zip;
using VelteVik.Plugins;
using Newtonsoft.Json;

/// <summary>
/// Holds no fields and every member is static, so calls share nothing except the logs they write
/// to.
/// </summary>
public sealed class FilterRuleMatcher
{
    /// <summary>
    /// Tests each rule against the .torrent file in list order and stops at the first one that is
    /// not Matched. An Untested result, from a rule that threw or has an unhandled type, is folded
    /// into DidNotMatch here. An empty list returns Matched. MatchTorrentRule reloads the torrent
    /// for every rule.
    /// </summary>
    public static FilterRuleMatchResult MatchAllTorrentRules(string torrentFilePath, string vuzeRelativeDownloadPath, List<FilterRule> rules)
    {
        foreach (FilterRule rule in rules)
        {
            // Parameter.ToString() runs outside any try, so a rule with a null Parameter throws
            // from this method instead of producing a result.
            PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.TestingRule, rule.Type.ToString(), rule.Parameter.ToString()));
            if (MatchTorrentRule(torrentFilePath, vuzeRelativeDownloadPath, rule) != FilterRuleMatchResult.Matched)
                return FilterRuleMatchResult.DidNotMatch;
        }
        return FilterRuleMatchResult.Matched;
    }

    /// <summary>
    /// Same loop as MatchAllTorrentRules, but each rule goes through MatchMetadataRule, which
    /// rereads the metadata document for every rule.
    /// </summary>
    public static FilterRuleMatchResult MatchAllMetadataRules(string torrentFilePath, string vuzeRelativeDownloadPath, List<FilterRule> rules)
    {
        foreach (FilterRule rule in rules)
        {
            PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.TestingRule, rule.Type.ToString(), rule.Parameter.ToString()));
            if (MatchMetadataRule(torrentFilePath, vuzeRelativeDownloadPath, rule) != FilterRuleMatchResult.Matched)
                return FilterRuleMatchResult.DidNotMatch;
        }
        return FilterRuleMatchResult.Matched;
    }

    /// <summary>
    /// Keeps only the second out value of SplitInTwo and discards the first. FormatDisplayTitle
    /// treats that second part as a possible year.
    /// </summary>
    private static string TorrentFileStripReleaseGroupFromName(string torrentFileName)
    {
        string Container, ReleaseGroup;
        torrentFileName.SplitInTwo(out Container, out ReleaseGroup, true, true);
        return ReleaseGroup;
    }

    /// <summary>
    /// Builds the string that the keyword rules on the torrent and metadata paths are tested
    /// against. Every return path wraps the result in a leading and a trailing hyphen, so a keyword
    /// pattern must also cover those two characters to count as a full match. Exceptions in either
    /// branch are swallowed, and control falls through to the plain fallback at the end.
    /// </summary>
    public static string FormatDisplayTitle(string JsonName)
    {
        string release = JsonName;

        // The year branch runs only when the split-off part parses to a number above 1900.
        if (Utils.ToInt(TorrentFileStripReleaseGroupFromName(JsonName)) > 1900)
        {
            try
            {
                // Takes the text after the year, with +5 skipping four digits and one separator.
                // Example: if the split part is "2010" and the name is "Movie 2010 Extended Cut",
                // IndexOf gives 6 and Substring(11) gives "Extended Cut", so the result is
                // "-Extended Cut-". For "Movie 2010", 6+5 exceeds the length of 10, so Substring
                // throws and the catch moves on to the scan below.
                if (release.Contains(TorrentFileStripReleaseGroupFromName(JsonName)))
                    return "-" + Utils.SafeTrim(release.Substring(release.IndexOf(TorrentFileStripReleaseGroupFromName(JsonName)) + 5)).Replace('-', ' ') + "-";
            }
            catch { }
            // Second attempt: scans the years 1900 to 2050 in ascending order and cuts after the
            // first one the name contains. If a name holds both 1999 and 2010, the cut is made
            // after 1999 wherever the two appear. The same +5 rule applies, and an out-of-range
            // cut is swallowed.
            try
            {
                for (int i = 1900; i <= 2050; i++)
                if (release.Contains(i.ToString()))
                {
                    return "-" + Utils.SafeTrim(release.Substring(release.IndexOf(i.ToString()) + 5)).Replace('-', ' ') + "-";
                }
            }
            catch { }
        }
        else
        {
            // Without a year, the name goes through ReverseString in two cases: when the first
            // part from SplitInTwo(false) starts with "The" (a case-sensitive test), or when
            // either part parses above zero. A result with fewer than two elements throws into the
            // catch unless the "The" test has already returned.
            try
            {
                string[] result = release.SplitInTwo(false);
                if (result[0].StartsWith("The"))
                    return "-" + release.ReverseString() + "-";
                else if (Utils.ToInt(result[0]) > 0 || Utils.ToInt(result[1]) > 0)
                    return "-" + release.ReverseString() + "-";
            }
            catch { }
        }

        // Fallback when no branch returned. release still holds JsonName, so the result is the
        // trimmed name with hyphens turned into spaces and wrapped in hyphens; for example,
        // "Some-Name" gives "-Some Name-".
        if (string.IsNullOrEmpty(release))
            return "-" + Utils.SafeTrim(JsonName).Replace('-', ' ') + "-";
        else
            return "-" + Utils.SafeTrim(release).Replace('-', ' ') + "-";
    }

    /// <summary>
    /// Evaluates one rule against a .torrent file loaded with MonoTorrent's Torrent.Load. Returns
    /// Untested when something throws: an unreadable torrent, a non-string Parameter for a regex or
    /// extension rule, or an invalid pattern. Also returns Untested when the rule type matches no
    /// case below.
    /// </summary>
    public static FilterRuleMatchResult MatchTorrentRule(string torrentFilePath, string vuzeRelativeDownloadPath, FilterRule rule)
    {
        try
        {
            Torrent Information = Torrent.Load(torrentFilePath);

            // Title rules test the download path passed in when it has content; otherwise they
            // fall back to the name stored in the torrent.
            string torrentName = vuzeRelativeDownloadPath;

            if (!torrentName.IsNotNullOrBlank())
                torrentName = Information.Name;

            // Keyword rules test this hyphen-wrapped display string, not torrentName itself.
            string releaseGroup = FormatDisplayTitle(torrentName);

            // Byte total of all files. It is computed and logged for every rule type, but only the
            // size rules compare it.
            long totalSize = 0;

            foreach (TorrentFile trf in Information.Files)
            {
                totalSize += trf.Length;
            }

            PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.DetectedTotalSizeOfContent, SizeFormatter.FormatBytes(totalSize)));

            switch (rule.Type)
            {
                // Full-match test: Regex.Match returns the first match, and its Length equals the
                // name's length only when that match spans the whole name. Example: the pattern
                // Movie.* on "Movie.2010" gives length 10 of 10, so Matched; the pattern Movie
                // gives 5, so DidNotMatch. A failed match has length 0, so an empty name counts as
                // Matched.
                case FilterRuleType.Title_MustMatch:

                    string TitleMustMatch = AdjustRelativePath((string)rule.Parameter);

                    return (Regex.Match(torrentName, TitleMustMatch, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length == torrentName.Length) ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                // Inverse of the title rule: passes whenever the first match does not cover the
                // whole name, including when nothing matches. An empty name therefore never
                // passes.
                case FilterRuleType.Title_MustNotMatch:
                    string TitleMustNotMatch = AdjustRelativePath((string)rule.Parameter);

                    return (Regex.Match(torrentName, TitleMustNotMatch, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length != torrentName.Length) ?
                         FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                // Matched only when the first match spans the whole hyphen-wrapped display string.
                // The replacements inside the two UI lines only change the logged form of the
                // pattern, not the pattern that is matched.
                case FilterRuleType.Keywords_MustMatch:
                    string KeywordsMustMatch = AdjustRelativePath((string)rule.Parameter);
                    PluginSerializer.LogUI(Localization.Lang.RemovedPath + torrentName);
                    PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.RemovedRelease, releaseGroup, KeywordsMustMatch.Replace("\\s+", string.Empty).Replace("\\.", string.Empty).Replace("ESCAPEDPIPE", "\\|")));
                    Match FoundKeywordsMustMatch = Regex.Match(releaseGroup, KeywordsMustMatch, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase));
                    PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.DidWeFindMatchInFile, FoundKeywordsMustMatch.Success.ToString()));
                    // A failing keyword rule is also written to the general log through Utils.Log.
                    if (FoundKeywordsMustMatch.Length != releaseGroup.Length)
                    {
                        Utils.Log(Localization.Lang.RemovedPath + torrentName);
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.RemovedRelease, releaseGroup, KeywordsMustMatch.Replace("\\s+", string.Empty).Replace("\\.", string.Empty).Replace("ESCAPEDPIPE", "\\|")));
                    }
                    return (FoundKeywordsMustMatch.Length == releaseGroup.Length) ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                // Passes unless the first match covers the whole display string. The UI line
                // reports the negated Success, so it shows True only when the pattern matched
                // nowhere in the string.
                case FilterRuleType.Keywords_MustNotMatch:
                    string KeywordsMustNotMatch = AdjustRelativePath((string)rule.Parameter);
                    PluginSerializer.LogUI(Localization.Lang.RemovedPath + torrentName);
                    PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.RemovedRelease, releaseGroup, KeywordsMustNotMatch.Replace("\\s+", string.Empty).Replace("\\.", string.Empty).Replace("ESCAPEDPIPE", "\\|")));
                    Match FoundKeywordsMustNotMatch = Regex.Match(releaseGroup, KeywordsMustNotMatch, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase));
                    PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.DidWeFindMatchInFile, (!FoundKeywordsMustNotMatch.Success).ToString()));
                    // Only a full match, which is the failing case here, is written to the general
                    // log.
                    if (FoundKeywordsMustNotMatch.Length == releaseGroup.Length)
                    {
                        Utils.Log(Localization.Lang.RemovedPath + torrentName);
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.RemovedRelease, releaseGroup, KeywordsMustNotMatch.Replace("\\s+", string.Empty).Replace("\\.", string.Empty).Replace("ESCAPEDPIPE", "\\|")));
                    }
                    return (FoundKeywordsMustNotMatch.Length != releaseGroup.Length) ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                // Passes on the first file whose name without extension, as FastFileInfo gives it,
                // is fully matched by the pattern. A torrent whose Files list is empty fails this
                // rule.
                case FilterRuleType.Files_MustInclude:
                    string FilesMustInclude = AdjustRelativePath((string)rule.Parameter);

                    foreach (TorrentFile trf in Information.Files)
                    {
                        FastFileInfo ffi = new FastFileInfo(trf.Path);

                        string testPath = ffi.GetFileNameWithoutExtension();

                        if (Regex.Match(testPath, FilesMustInclude, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length == testPath.Length)
                        {
                            return FilterRuleMatchResult.Matched;
                        }

                    }
                    return FilterRuleMatchResult.DidNotMatch;

                // Fails on the first file whose name without extension is fully matched. Passes
                // when no file matches, which includes an empty Files list.
                case FilterRuleType.Files_MustNotInclude:
                    string FilesMustNotInclude = AdjustRelativePath((string)rule.Parameter);

                    foreach (TorrentFile trf in Information.Files)
                    {
                        FastFileInfo ffi = new FastFileInfo(trf.Path);

                        string testPath = ffi.GetFileNameWithoutExtension();

                        if (Regex.Match(testPath, FilesMustNotInclude, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length == testPath.Length)
                        {
                            return FilterRuleMatchResult.DidNotMatch;
                        }
                    }
                    return FilterRuleMatchResult.Matched;

                // Compares each file's extension, with leading periods and surrounding spaces
                // removed, to the raw parameter. The parameter itself is not trimmed, so it only
                // matches when written without a period, for example mkv rather than .mkv. When
                // the rule is not case sensitive, both sides are lowercased, so "Ep1.MKV" passes
                // for "MKV" or "mkv". The loop keeps checking every file after a hit.
                case FilterRuleType.Extensions_MustInclude:

                    bool ValidExtensionFound = false;

                    foreach (TorrentFile trf in Information.Files)
                    {
                        string fileName = trf.Path;
                        string extension = (string)rule.Parameter;

                        if (!rule.CaseSensitive)
                        {
                            fileName = fileName.ToLower();
                            extension = extension.ToLower();
                        }

                        FastFileInfo ffi = new FastFileInfo(fileName);

                        if (ffi.GetExtension().TrimStart(new char[] { '.' }).Trim() == extension)
                            ValidExtensionFound = true;
                    }
                    return ValidExtensionFound ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;


                // Same extension comparison, but any single file with the extension fails the rule
                // at once. An empty file list passes.
                case FilterRuleType.Extensions_MustNotInclude:

                    foreach (TorrentFile trf in Information.Files)
                    {
                        string fileName = trf.Path;
                        string extension = (string)rule.Parameter;

                        if (!rule.CaseSensitive)
                        {
                            fileName = fileName.ToLower();
                            extension = extension.ToLower();
                        }

                        FastFileInfo ffi = new FastFileInfo(fileName);

                        if (ffi.GetExtension().TrimStart(new char[] { '.' }).Trim() == extension)
                            return FilterRuleMatchResult.DidNotMatch;
                    }
                    return FilterRuleMatchResult.Matched;


                // A total equal to the minimum passes; only a smaller total fails, and it is
                // logged with the detected and required sizes. Utils.ToLong converts the parameter
                // again on each read.
                case FilterRuleType.TotalSize_Minimum:
                    if (totalSize < Utils.ToLong(rule.Parameter))
                    {
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.TooSmallDetected, SizeFormatter.FormatBytes(totalSize)));
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.TooSmallRequired, SizeFormatter.FormatBytes(Utils.ToLong(rule.Parameter))));
                    }
                    return (totalSize < Utils.ToLong(rule.Parameter)) ?
                        FilterRuleMatchResult.DidNotMatch : FilterRuleMatchResult.Matched;

                // A total equal to the maximum passes; only a larger total fails. Example: with a
                // parameter of 1073741824 and files of 700000000 and 400000000 bytes, the total is
                // 1100000000, which is larger, so the rule fails.
                case FilterRuleType.TotalSize_Maximum:
                    if (totalSize > Utils.ToLong(rule.Parameter))
                    {
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.TooSmallDetected, SizeFormatter.FormatBytes(totalSize)));
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.TooBigRequired, SizeFormatter.FormatBytes(Utils.ToLong(rule.Parameter))));
                    }
                    return (totalSize > Utils.ToLong(rule.Parameter)) ?
                        FilterRuleMatchResult.DidNotMatch : FilterRuleMatchResult.Matched;
            }
        }
        catch (Exception ex)
        {
            // The exception is logged with its chain and not rethrown; the method then returns
            // Untested below.
            PluginSerializer.LogUI("Error testing rule - " + DiagnosticsHelper.DescribeExceptionChain(ex));
        }

        // Reached after a caught exception, or when rule.Type matches none of the cases.
        return FilterRuleMatchResult.Untested;
    }

    /// <summary>
    /// Same rule semantics as MatchTorrentRule, but the name and file list come from
    /// MetadataDocument.readTorrent. The files value holds one entry per line, with the path and
    /// the size separated by a tab. A line without a tab makes split[1] throw, so every rule on
    /// that document comes back Untested.
    /// </summary>
    public static FilterRuleMatchResult MatchMetadataRule(string torrentFilePath, string vuzeRelativeDownloadPath, FilterRule rule)
    {
        try
        {
            MetadataDocument jt = MetadataDocument.readTorrent(torrentFilePath);

            // Title rules test the document's name value directly.
            string torrentName = jt.GetValue("name");

            string releaseGroup = FormatDisplayTitle(torrentName);

            long totalSize = 0;

            // Adds the second tab-separated field of each line as its byte size. For example,
            // lines "a.mkv\t700" and "b.srt\t20" give 720.
            foreach (string trf in jt.GetValue("files").SplitSentence("\n"))
            {
                string[] split = trf.SplitSentence("\t");
                totalSize += Utils.ToLong(split[1]);
            }

            PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.DetectedTotalSizeOfContent, SizeFormatter.FormatBytes(totalSize)));

            switch (rule.Type)
            {

                // Full-match title test: passes only when the first match spans the whole name,
                // and an empty name passes.
                case FilterRuleType.Title_MustMatch:

                    string titleMustMatch = AdjustRelativePath((string)rule.Parameter);

                    return (Regex.Match(torrentName, titleMustMatch, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length == torrentName.Length) ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                case FilterRuleType.Title_MustNotMatch:
                    string TitleMustNotMatch = AdjustRelativePath((string)rule.Parameter);

                    return (Regex.Match(torrentName, TitleMustNotMatch, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length != torrentName.Length) ?
                         FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                // Tested against the hyphen-wrapped display form of the name, as on the .torrent
                // path, with a failure also written to the general log.
                case FilterRuleType.Keywords_MustMatch:

                    string keywordsMustMatch = AdjustRelativePath((string)rule.Parameter);
                    PluginSerializer.LogUI(Localization.Lang.RemovedPath + torrentName);
                    PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.RemovedRelease, releaseGroup, keywordsMustMatch.Replace("\\s+", string.Empty).Replace("\\.", string.Empty).Replace("ESCAPEDPIPE", "\\|")));
                    Match FoundKeywordsMustMatch = Regex.Match(releaseGroup, keywordsMustMatch, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase));
                    PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.DidWeFindMatchInFile, FoundKeywordsMustMatch.Success.ToString()));
                    if (FoundKeywordsMustMatch.Length != releaseGroup.Length)
                    {
                        Utils.Log(Localization.Lang.RemovedPath + torrentName);
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.RemovedRelease, releaseGroup, keywordsMustMatch.Replace("\\s+", string.Empty).Replace("\\.", string.Empty).Replace("ESCAPEDPIPE", "\\|")));
                    }
                    return (FoundKeywordsMustMatch.Length == releaseGroup.Length) ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                // Passes unless the first match covers the whole display string; only the failing
                // full match is logged.
                case FilterRuleType.Keywords_MustNotMatch:

                    string keywordsMustNotMatch = AdjustRelativePath((string)rule.Parameter);
                    PluginSerializer.LogUI(Localization.Lang.RemovedPath + torrentName);
                    PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.RemovedRelease, releaseGroup, keywordsMustNotMatch.Replace("\\s+", string.Empty).Replace("\\.", string.Empty).Replace("ESCAPEDPIPE", "\\|")));
                    Match FoundKeywordsMustNotMatch = Regex.Match(releaseGroup, keywordsMustNotMatch, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase));
                    PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.DidWeFindMatchInFile, (!FoundKeywordsMustNotMatch.Success).ToString()));
                    if (FoundKeywordsMustNotMatch.Length == releaseGroup.Length)
                    {
                        Utils.Log(Localization.Lang.RemovedPath + torrentName);
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.RemovedRelease, releaseGroup, keywordsMustNotMatch.Replace("\\s+", string.Empty).Replace("\\.", string.Empty).Replace("ESCAPEDPIPE", "\\|")));
                    }
                    return (FoundKeywordsMustNotMatch.Length != releaseGroup.Length) ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                // The files value is split again for each file rule. Only the path field before
                // the tab is matched, as a name without extension, and the first full match
                // passes.
                case FilterRuleType.Files_MustInclude:

                    string filesMustInclude = AdjustRelativePath((string)rule.Parameter);

                    foreach (string trf in jt.GetValue("files").SplitSentence("\n"))
                    {
                        FastFileInfo ffi = new FastFileInfo(trf.SplitSentence("\t")[0]);
                        string testPath = ffi.GetFileNameWithoutExtension();

                        if (Regex.Match(testPath, filesMustInclude, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length == testPath.Length)
                        {
                            return FilterRuleMatchResult.Matched;
                        }
                    }
                    return FilterRuleMatchResult.DidNotMatch;


                // Fails on the first entry whose name without extension is fully matched by the
                // pattern.
                case FilterRuleType.Files_MustNotInclude:

                    string FilesMustNotInclude = AdjustRelativePath((string)rule.Parameter);

                    foreach (string trf in jt.GetValue("files").SplitSentence("\n"))
                    {
                        FastFileInfo ffi = new FastFileInfo(trf.SplitSentence("\t")[0]);
                        string testPath = ffi.GetFileNameWithoutExtension();

                        if (Regex.Match(testPath, FilesMustNotInclude, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length == testPath.Length)
                        {
                            return FilterRuleMatchResult.DidNotMatch;
                        }

                    }
                    return FilterRuleMatchResult.Matched;


                // Extension check over the path field of each entry. It applies the same
                // lowercasing as the .torrent path and needs the parameter written without a
                // period.
                case FilterRuleType.Extensions_MustInclude:

                    bool validExtensionFound = false;

                    foreach (string trf in jt.GetValue("files").SplitSentence("\n"))
                    {
                        string fileName = trf.SplitSentence("\t")[0];
                        string extension = (string)rule.Parameter;

                        if (!rule.CaseSensitive)
                        {
                            fileName = fileName.ToLower();
                            extension = extension.ToLower();
                        }

                        FastFileInfo ffi = new FastFileInfo(fileName);

                        if (ffi.GetExtension().TrimStart(new char[] { '.' }).Trim() == extension)
                            validExtensionFound = true;
                    }
                    return validExtensionFound ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;


                // Fails on the first entry whose path carries the extension.
                case FilterRuleType.Extensions_MustNotInclude:

                    foreach (string trf in jt.GetValue("files").SplitSentence("\n"))
                    {
                        string fileName = trf.SplitSentence("\t")[0];
                        string extension = (string)rule.Parameter;

                        if (!rule.CaseSensitive)
                        {
                            fileName = fileName.ToLower();
                            extension = extension.ToLower();
                        }

                        FastFileInfo ffi = new FastFileInfo(fileName);

                        if (ffi.GetExtension().TrimStart(new char[] { '.' }).Trim() == extension)
                            return FilterRuleMatchResult.DidNotMatch;
                    }
                    return FilterRuleMatchResult.Matched;


                // Compares the sum of the tab-separated sizes; a total equal to the limit passes
                // both the minimum and the maximum rule.
                case FilterRuleType.TotalSize_Minimum:
                    if (totalSize < Utils.ToLong(rule.Parameter))
                    {
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.TooSmallDetected, SizeFormatter.FormatBytes(totalSize)));
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.TooSmallRequired, SizeFormatter.FormatBytes(Utils.ToLong(rule.Parameter))));
                    }
                    return (totalSize < Utils.ToLong(rule.Parameter)) ?
                        FilterRuleMatchResult.DidNotMatch : FilterRuleMatchResult.Matched;

                case FilterRuleType.TotalSize_Maximum:
                    if (totalSize > Utils.ToLong(rule.Parameter))
                    {
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.TooSmallDetected, SizeFormatter.FormatBytes(totalSize)));
                        Utils.Log(Localization.ReplaceParameters(Localization.Lang.TooBigRequired, SizeFormatter.FormatBytes(Utils.ToLong(rule.Parameter))));
                    }
                    return (totalSize > Utils.ToLong(rule.Parameter)) ?
                        FilterRuleMatchResult.DidNotMatch : FilterRuleMatchResult.Matched;
            }
        }
        catch (Exception ex)
        {
            // The exception is logged and turned into Untested, as in MatchTorrentRule.
            PluginSerializer.LogUI("Error testing rule - " + DiagnosticsHelper.DescribeExceptionChain(ex));
        }

        return FilterRuleMatchResult.Untested;
    }

    /// <summary>
    /// Evaluates all rules against an already built ReleaseInfo without reading any file. It
    /// returns the first result that is not Matched as is, so Untested reaches the caller, unlike
    /// MatchAllTorrentRules, which folds it into DidNotMatch.
    /// </summary>
    public static FilterRuleMatchResult MatchRulesAgainstData(ReleaseInfo JsonInfo, List<FilterRule> rules)
    {
        return PretendTorrentFileMatchesFilterRules(string.Empty, rules, JsonInfo);
    }

    /// <summary>
    /// Tests rules in order and logs each result. An empty list returns Matched.
    /// </summary>
    private static FilterRuleMatchResult PretendTorrentFileMatchesFilterRules(string torrentFilePath, List<FilterRule> rules, ReleaseInfo Information)
    {
        foreach (FilterRule rule in rules)
        {
            FilterRuleMatchResult result = PretendTorrentFileMatchesFilterRule(rule, Information);
            PluginSerializer.LogUI(Localization.Lang.MatchResult + result);
            if (result != FilterRuleMatchResult.Matched)
                return result;
        }
        return FilterRuleMatchResult.Matched;
    }

    /// <summary>
    /// Reads the whole file as text, builds a ReleaseInfo from it and evaluates one rule. The read
    /// and the constructor run outside any try, so a missing or unreadable file throws to the
    /// caller instead of returning Untested.
    /// </summary>
    public static FilterRuleMatchResult MatchRuleAgainstFile(string torrentFilePath, FilterRule rule, bool fromPretend)
    {
        ReleaseInfo xht = new ReleaseInfo(File.ReadAllText(torrentFilePath), false);
        return PretendTorrentFileMatchesFilterRule(rule, xht);
    }

    /// <summary>
    /// Replaces each backslash-escaped regex metacharacter with a placeholder word, so the escape
    /// no longer acts as one. For example, a\.b becomes aESCAPEDPERIODb, which as a pattern matches
    /// only that literal text. Escapes not listed, such as \s or \d, stay regex classes. Each
    /// replacement runs on the previous one's output, so in \\. the \. is replaced first, leaving
    /// \ESCAPEDPERIOD.
    /// </summary>
    private static string AdjustRelativePath(string regex)
    {
        return regex
            .Replace("\\.", "ESCAPEDPERIOD")
            .Replace("\\\\", "ESCAPEDSLASH1")
            .Replace("\\/", "ESCAPEDSLASH2")
            .Replace("\\(", "ESCAPEDOPENBRACKET")
            .Replace("\\)", "ESCAPEDCLOSEBRACKET")
            .Replace("\\^", "ESCAPEDCARET")
            .Replace("\\$", "ESCAPEDDOLLAR")
            .Replace("\\?", "ESCAPEDQUESTION")
            .Replace("\\*", "ESCAPEDSTAR")
            .Replace("\\+", "ESCAPEDPLUS")
            .Replace("\\{", "ESCAPEDOPENCURLY")
            .Replace("\\}", "ESCAPEDCLOSECURLY")
            .Replace("\\[", "ESCAPEDOPENSQUARE")
            .Replace("\\]", "ESCAPEDCLOSESQUARE")
            .Replace("\\|", "ESCAPEDPIPE");
    }

    /// <summary>
    /// Evaluates one rule against ReleaseInfo getters: GetTitle for title rules, GetReleaseGroup
    /// for keyword rules, GetFileNames for file and extension rules, and GetTotalSize for size
    /// rules. Unlike the torrent and metadata paths, keywords are tested against GetReleaseGroup as
    /// returned, without FormatDisplayTitle's hyphen wrapping. Any exception, including a
    /// non-string Parameter, gives Untested.
    /// </summary>
    private static FilterRuleMatchResult PretendTorrentFileMatchesFilterRule(FilterRule rule, ReleaseInfo Information)
    {
        try
        {
            switch (rule.Type)
            {
                case FilterRuleType.Title_MustMatch:
                    string ntle = AdjustRelativePath((string)rule.Parameter);

                    // Full-match test as on the other paths: the first match must be as long as
                    // the title, and an empty title passes.
                    return (Regex.Match(Information.GetTitle(), ntle, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length == Information.GetTitle().Length) ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                // Passes when the first match falls short of the whole title, or when nothing
                // matches.
                case FilterRuleType.Title_MustNotMatch:
                    string ntln = AdjustRelativePath((string)rule.Parameter);

                    return (Regex.Match(Information.GetTitle(), ntln, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length != Information.GetTitle().Length) ?
                         FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                // Logs the name, the title and the display form of the pattern before matching the
                // release group. The must-not-match case below logs nothing.
                case FilterRuleType.Keywords_MustMatch:
                    string kwm = AdjustRelativePath((string)rule.Parameter);
                    PluginSerializer.LogUI("Release name: " + Information.GetName());
                    PluginSerializer.LogUI(Localization.Lang.RemovedPath + Information.GetTitle());
                    PluginSerializer.LogUI(Localization.ReplaceParameters(Localization.Lang.RemovedRelease, Information.GetReleaseGroup(), kwm.Replace("\\s+", string.Empty).Replace("\\.", string.Empty).Replace("ESCAPEDPIPE", "\\|")));

                    return (Regex.Match(Information.GetReleaseGroup(), kwm, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length == Information.GetReleaseGroup().Length) ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                // Passes unless the first match spans the whole release group.
                case FilterRuleType.Keywords_MustNotMatch:
                    string kwnm = AdjustRelativePath((string)rule.Parameter);

                    return (Regex.Match(Information.GetReleaseGroup(), kwnm, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length != Information.GetReleaseGroup().Length) ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;

                // Passes on the first file whose name without extension is fully matched. With no
                // file names, the rule gives DidNotMatch.
                case FilterRuleType.Files_MustInclude:
                    string fmi = AdjustRelativePath((string)rule.Parameter);

                    foreach (string trf in Information.GetFileNames())
                    {
                        FastFileInfo ffi = new FastFileInfo(trf);

                        string AdjPath = ffi.GetFileNameWithoutExtension();

                        if (Regex.Match(AdjPath, fmi, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length == AdjPath.Length)
                        {
                            return FilterRuleMatchResult.Matched;
                        }
                    }
                    return FilterRuleMatchResult.DidNotMatch;

                // Fails on the first fully matched file name; with no file names, the rule gives
                // Matched.
                case FilterRuleType.Files_MustNotInclude:
                    string fmni = AdjustRelativePath((string)rule.Parameter);

                    foreach (string trf in Information.GetFileNames())
                    {
                        FastFileInfo ffi = new FastFileInfo(trf);

                        string AdjPath = ffi.GetFileNameWithoutExtension();

                        if (Regex.Match(AdjPath, fmni, (rule.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase)).Length == AdjPath.Length)
                        {
                            return FilterRuleMatchResult.DidNotMatch;
                        }
                    }
                    return FilterRuleMatchResult.Matched;

                // Same extension comparison as the other paths: leading periods and spaces are
                // stripped from the file side only, and both sides are lowercased when the rule is
                // not case sensitive.
                case FilterRuleType.Extensions_MustInclude:

                    bool ValidExtensionFound = false;

                    foreach (string trf in Information.GetFileNames())
                    {
                        string fileName = trf;
                        string extension = (string)rule.Parameter;

                        if (!rule.CaseSensitive)
                        {
                            fileName = fileName.ToLower();
                            extension = extension.ToLower();
                        }

                        FastFileInfo ffi = new FastFileInfo(fileName);

                        if (ffi.GetExtension().TrimStart(new char[] { '.' }).Trim() == extension)
                            ValidExtensionFound = true;
                    }
                    return ValidExtensionFound ?
                        FilterRuleMatchResult.Matched : FilterRuleMatchResult.DidNotMatch;


                // Any file carrying the extension fails the rule immediately.
                case FilterRuleType.Extensions_MustNotInclude:

                    foreach (string trf in Information.GetFileNames())
                    {
                        string fileName = trf;
                        string extension = (string)rule.Parameter;

                        if (!rule.CaseSensitive)
                        {
                            fileName = fileName.ToLower();
                            extension = extension.ToLower();
                        }

                        FastFileInfo ffi = new FastFileInfo(fileName);

                        if (ffi.GetExtension().TrimStart(new char[] { '.' }).Trim() == extension)
                            return FilterRuleMatchResult.DidNotMatch;
                    }
                    return FilterRuleMatchResult.Matched;

                // Logs both numbers, then fails only when the total is strictly below the minimum.
                case FilterRuleType.TotalSize_Minimum:
                    PluginSerializer.LogUI("Min Parameter - " + Utils.ToLong(rule.Parameter).ToString());
                    PluginSerializer.LogUI("Torrent Total Size - " + Information.GetTotalSize());
                    return (Information.GetTotalSize() < Utils.ToLong(rule.Parameter)) ?
                        FilterRuleMatchResult.DidNotMatch : FilterRuleMatchResult.Matched;

                // Fails only when the total is strictly above the maximum; an equal total passes.
                case FilterRuleType.TotalSize_Maximum:
                    PluginSerializer.LogUI("Max Parameter - " + Utils.ToLong(rule.Parameter).ToString());
                    PluginSerializer.LogUI("Torrent Total Size - " + Information.GetTotalSize());
                    return (Information.GetTotalSize() > Utils.ToLong(rule.Parameter)) ?
                        FilterRuleMatchResult.DidNotMatch : FilterRuleMatchResult.Matched;
            }
        }
        catch(Exception ex)
        {
            // Logged and reported as Untested below, which MatchRulesAgainstData passes back to
            // its caller unchanged.
            PluginSerializer.LogUI("Error testing rule - " + DiagnosticsHelper.DescribeExceptionChain(ex));
        }
        return FilterRuleMatchResult.Untested;
    }
}
