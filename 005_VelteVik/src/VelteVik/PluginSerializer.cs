/*
 * Builds a name string for a media path by loading a template with Utils.StreamXMLData, expanding
 * its tag pairs with CreateXMLExportString and CleanTemplate, and then replacing each placeholder
 * token with a value. There are three routes. The bXML route fills the template from the input
 * string and fixed StringTable values. The movie and series routes read an MCMCache built from the
 * path. All three share the same tag tables and end with the same sequence: CleanName, symbol
 * replacement, tag removal, CleanName again, optional lowercasing, then Utils.RemovePipes. The
 * movie route can also pull stream details from cached XML or a MetadataLookup, and it may write a
 * detected release kind back into the cache XML.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;

using VelteVik.Common;

namespace VelteVik
{
    public sealed partial class PluginSerializer
    {
        /// <summary>
        /// Returns the finished name. It returns an empty string when a cache route throws, or when
        /// neither iParseTarget nor the cache selects a route. iParseTarget 1 forces the movie
        /// route, 2 forces the series route, and any other value lets the cache decide. The bXML
        /// branch sits before the try block, so exceptions raised there reach the caller instead of
        /// being logged.
        /// </summary>
        public static string BuildMediaName(string input, bool bXML, int iParseTarget)
        {
            // The path is wrapped in a FileContext because MetadataLookup takes one as its Context
            // further down; everywhere else only FilePath is read from it.
            FileContext fileContext = new FileContext();
            fileContext.FilePath = input;
            // Starts empty and stays empty when no route assigns it, which is what the final
            // return hands back in that case.
            string strXML = string.Empty;
            // Set when the expanded template still holds any of the lowerCaseTags tokens; each
            // route then lowercases its entire result just before RemovePipes. Once set it is
            // never reset to false.
            bool bIncreaseMY = false;

            // These three strings are passed unchanged to every CreateXMLExportString call. The
            // separator is also passed to CleanTemplate, and it joins the folder and file names
            // used for release-kind matching.
            string fieldStart = StringTable.Get(-2123930342);
            string fieldEnd = StringTable.Get(-2123976093);
            string separator = StringTable.Get(-2124270610);

            // Each row pairs a first key with the token key the route later replaces. The second
            // keys of the last eight rows are the title tokens, filled with eight casing and
            // spacing variants of the title. The second keys of the first four rows are tokens
            // that only the bXML and movie routes fill.
            int[,] titleTags =
            {
                { -2123930349, -2123930354 },
                { -2124256099, -2123930319 },
                { -2124174329, -2123930336 },
                { -2123930401, -2123930424 },
                { -2124307163, -2123930427 },
                { -2123930388, -2123930394 },
                { -2123930483, -2123930489 },
                { -2123930450, -2123930536 },
                { -2124307233, -2123930545 },
                { -2123930506, -2123930527 },
                { -2123930616, -2123930621 },
                { -2123930582, -2123930587 }
            };
            // These are the second keys of titleTags rows 6, 7, 10 and 11 (counting from zero),
            // which are exactly the tokens that receive ToLower variants of the title. Finding any
            // of them after the title expansion sets bIncreaseMY.
            int[] lowerCaseTags = { -2123930489, -2123930536, -2123930621, -2123930587 };
            // Pairs expanded after the title tags in the bXML and movie routes; the second key of
            // each row is a token that later receives the result text, year, stream details, date,
            // cache fields or a default.
            int[,] detailTags =
            {
                { -2123929652, -2123929608 },
                { -2123929632, -2123929700 },
                { -2123929724, -2123929680 },
                { -2123929768, -2123929772 },
                { -2123929732, -2123929751 },
                { -2123929839, -2123929842 },
                { -2123929802, -2123929821 },
                { -2123929909, -2123929864 },
                { -2123929888, -2123929960 },
                { -2123929961, -2123929983 },
                { -2123929939, -2123929947 },
                { -2123930025, -2123930046 },
                { -2123930014, -2123930083 },
                { -2123930050, -2123930071 },
                { -2123933225, -2123933246 },
                { -2123933212, -2123933281 },
                { -2123933249, -2123933270 },
                { -2123933368, -2123933373 },
                { -2123933342, -2123933411 },
                { -2123933380, -2123933385 },
                { -2123933483, -2123933490 },
                { -2124259056, -2123933451 },
                { -2124258957, -2123933538 },
                { -2123933554, -2123933562 },
                { -2124179961, -2123933513 },
                { -2124375963, -2123933603 }
            };
            // A subset of detailTags, namely its row 8 and its last five rows. With it, the series
            // route expands only the year token and the tokens later filled from ContentRating,
            // Genre, Type2, RatingValue and Director.
            int[,] seriesTags =
            {
                { -2123929888, -2123929960 },
                { -2124259056, -2123933451 },
                { -2124258957, -2123933538 },
                { -2123933554, -2123933562 },
                { -2124179961, -2123933513 },
                { -2124375963, -2123933603 }
            };
            // Applied in row order after the first CleanName. The twelve source keys map onto just
            // three targets in the first six rows and three others in the last six, so several
            // different inputs collapse to the same output.
            int[,] symbolReplacements =
            {
                { -2123932677, -2124273619 },
                { -2124279521, -2124273627 },
                { -2123932684, -2124273543 },
                { -2123932691, -2124273619 },
                { -2123932698, -2124273627 },
                { -2123932769, -2124273543 },
                { -2123932792, -2124268870 },
                { -2124279544, -2124271075 },
                { -2123932799, -2124272675 },
                { -2123932742, -2124268870 },
                { -2123932749, -2124271075 },
                { -2123932756, -2124272675 }
            };
            // Each of these strings is deleted outright from the result once the symbol
            // replacements have run.
            int[] removedTags = { -2123932763, -2123932833, -2123932855, -2123932861, -2123932803, -2123932809 };

            // The bXML route builds no MCMCache. It uses the input string as the title, and
            // StringTable constants plus the current date and year for every other token.
            if (bXML)
            {
                string strSerie = string.Empty;
                // The same Contains test picks the template here and the value of the type token
                // further down. A path containing this key gets the template that the series route
                // uses, while any other path gets the movie route's template.
                if (fileContext.FilePath.Contains(StringTable.Get(-2124312516)))
                {
                    strSerie = Utils.StreamXMLData(StringTable.Get(-2124307189));
                }
                else
                {
                    strSerie = Utils.StreamXMLData(StringTable.Get(-2124307941));
                }

                strXML = strSerie;
                // Title tags are expanded first and the lowerCaseTags check runs before the detail
                // expansion, so that check sees only the text produced after the title pass.
                for (int i = 0; i < titleTags.GetLength(0); i++)
                    strXML = CreateXMLExportString(strXML, fieldStart, fieldEnd, StringTable.Get(titleTags[i, 0]), StringTable.Get(titleTags[i, 1]), separator);

                // A single match is enough to set the flag.
                foreach (int tag in lowerCaseTags)
                {
                    if (strXML.Contains(StringTable.Get(tag)))
                        bIncreaseMY = true;
                }

                // Detail tags are expanded next, and CleanTemplate runs once, after both loops and
                // before the first placeholder replacement.
                for (int i = 0; i < detailTags.GetLength(0); i++)
                    strXML = CreateXMLExportString(strXML, fieldStart, fieldEnd, StringTable.Get(detailTags[i, 0]), StringTable.Get(detailTags[i, 1]), separator);

                strXML = CleanTemplate(strXML, separator);

                // The four tokens that only this route and the movie route fill get fixed strings
                // here; the fourth is a label returned by Utils.Translate.
                strXML = strXML.Replace(StringTable.Get(-2123930354), StringTable.Get(-2123984735));
                strXML = strXML.Replace(StringTable.Get(-2123930319), StringTable.Get(-2123933632));
                strXML = strXML.Replace(StringTable.Get(-2123930336), StringTable.Get(-2123933584));
                strXML = strXML.Replace(StringTable.Get(-2123930424), Utils.Translate(StringTable.Get(-2123933589), StringTable.Get(-2123933679)));

                // Eight title variants taken from the input string: trimmed, spaces turned to
                // dots, lowercased, lowercased with dots, and then the same four starting from
                // FirstCharUpper, which are not trimmed. For example, a capitalized value "Some
                // Name" gives "some.name" in the lowercase dotted variant.
                strXML = strXML.Replace(StringTable.Get(-2123930427), Utils.Capitalize(fileContext.FilePath).Trim());
                strXML = strXML.Replace(StringTable.Get(-2123930394), Utils.Capitalize(fileContext.FilePath).Trim().Replace(' ', '.'));
                strXML = strXML.Replace(StringTable.Get(-2123930489), Utils.Capitalize(fileContext.FilePath).Trim().ToLower());
                strXML = strXML.Replace(StringTable.Get(-2123930536), Utils.Capitalize(fileContext.FilePath).Trim().ToLower().Replace(' ', '.'));
                strXML = strXML.Replace(StringTable.Get(-2123930545), FirstCharUpper(Utils.Capitalize(fileContext.FilePath)));
                strXML = strXML.Replace(StringTable.Get(-2123930527), FirstCharUpper(Utils.Capitalize(fileContext.FilePath)).Replace(' ', '.'));
                strXML = strXML.Replace(StringTable.Get(-2123930621), FirstCharUpper(Utils.Capitalize(fileContext.FilePath)).ToLower());
                strXML = strXML.Replace(StringTable.Get(-2123930587), FirstCharUpper(Utils.Capitalize(fileContext.FilePath)).ToLower().Replace(' ', '.'));

                // The detail-result variants apply the same eight transformations to a fixed table
                // string instead of a value read from a cache.
                strXML = strXML.Replace(StringTable.Get(-2123929608), Utils.Capitalize(StringTable.Get(-2123933681)).Trim());
                strXML = strXML.Replace(StringTable.Get(-2123929700), Utils.Capitalize(StringTable.Get(-2123933681)).Trim().Replace(' ', '.'));
                strXML = strXML.Replace(StringTable.Get(-2123929680), Utils.Capitalize(StringTable.Get(-2123933681)).Trim().ToLower());
                strXML = strXML.Replace(StringTable.Get(-2123929772), Utils.Capitalize(StringTable.Get(-2123933681)).Trim().ToLower().Replace(' ', '.'));
                strXML = strXML.Replace(StringTable.Get(-2123929751), FirstCharUpper(Utils.Capitalize(StringTable.Get(-2123933681))));
                strXML = strXML.Replace(StringTable.Get(-2123929842), FirstCharUpper(Utils.Capitalize(StringTable.Get(-2123933681))).Replace(' ', '.'));
                strXML = strXML.Replace(StringTable.Get(-2123929821), FirstCharUpper(Utils.Capitalize(StringTable.Get(-2123933681))).ToLower());
                strXML = strXML.Replace(StringTable.Get(-2123929864), FirstCharUpper(Utils.Capitalize(StringTable.Get(-2123933681))).ToLower().Replace(' ', '.'));

                // The year token gets the current year as text, and the country tokens and several
                // stream tokens get fixed table strings.
                strXML = strXML.Replace(StringTable.Get(-2123929960), DateTime.Now.Year.ToString());
                strXML = strXML.Replace(StringTable.Get(-2123929947), StringTable.Get(-2124402817));
                // The date token gets the current time formatted with a format string from the
                // table.
                strXML = strXML.Replace(StringTable.Get(-2123933490), DateTime.Now.ToString(StringTable.Get(-2124257137)));
                strXML = strXML.Replace(StringTable.Get(-2123933451), StringTable.Get(-2124258972));
                strXML = strXML.Replace(StringTable.Get(-2123933538), StringTable.Get(-2123944262));
                // Mirrors the template choice made above, so the type token matches the template
                // that was loaded.
                if (fileContext.FilePath.Contains(StringTable.Get(-2124312516)))
                    strXML = strXML.Replace(StringTable.Get(-2123933562), StringTable.Get(-2123933651));
                else
                    strXML = strXML.Replace(StringTable.Get(-2123933562), StringTable.Get(-2124205003));
                strXML = strXML.Replace(StringTable.Get(-2123933513), StringTable.Get(-2124267061));
                strXML = strXML.Replace(StringTable.Get(-2123929983), StringTable.Get(-2124402817));
                strXML = strXML.Replace(StringTable.Get(-2123933411), StringTable.Get(-2124205003));
                strXML = strXML.Replace(StringTable.Get(-2123933270), StringTable.Get(-2124403535));
                strXML = strXML.Replace(StringTable.Get(-2123933281), StringTable.Get(-2123932712));
                strXML = strXML.Replace(StringTable.Get(-2123933385), StringTable.Get(-2124307795));
                strXML = strXML.Replace(StringTable.Get(-2123933373), StringTable.Get(-2124274984));
                strXML = strXML.Replace(StringTable.Get(-2123930071), StringTable.Get(-2124212242));
                strXML = strXML.Replace(StringTable.Get(-2123930083), StringTable.Get(-2124267031));
                strXML = strXML.Replace(StringTable.Get(-2123930046), StringTable.Get(-2123932716));
                strXML = strXML.Replace(StringTable.Get(-2123933246), StringTable.Get(-2123932721));
                strXML = strXML.Replace(StringTable.Get(-2123933603), StringTable.Get(-2124256921));

                // Closing sequence shared by all three routes. CleanName runs first, then the
                // symbolReplacements pairs, then removal of removedTags, and CleanName again. The
                // second call works on the text those passes leave behind.
                strXML = Utils.CleanName(strXML);
                for (int i = 0; i < symbolReplacements.GetLength(0); i++)
                    strXML = strXML.Replace(StringTable.Get(symbolReplacements[i, 0]), StringTable.Get(symbolReplacements[i, 1]));
                foreach (int tag in removedTags)
                    strXML = strXML.Replace(StringTable.Get(tag), string.Empty);
                strXML = Utils.CleanName(strXML);

                // Only when the result lacks the string for key -2124273647 is every occurrence of
                // the -2124194461 string swapped for the -2124273639 string; the loop repeats
                // until none is left.
                if (!strXML.Contains(StringTable.Get(-2124273647)))
                {
                    while (strXML.Contains(StringTable.Get(-2124194461)))
                        strXML = strXML.Replace(StringTable.Get(-2124194461), StringTable.Get(-2124273639));
                }

                // Lowercasing comes after every replacement, so it covers inserted values as well
                // as template text.
                if (bIncreaseMY)
                    strXML = strXML.ToLower();

                // RemovePipes is the last transformation on every successful return.
                return Utils.RemovePipes(strXML);
            }

            // Locals shared by the movie and series routes. strTrimPath and strFileName hold the
            // title and year, taken either from cache metadata or from Utils.SplitName on the
            // path.
            MCMCache Cache;
            bool bInc = false;
            bool bWriten = false;
            string strResult;
            double dResult;
            string strTrimPath, strFileName;
            string strLowerName, strXMLValue;

            try
            {
                // Everything from here on is read from this cache, including whether metadata
                // exists. An exception anywhere in the try block is logged and the method returns
                // an empty string.
                Cache = new MCMCache(fileContext.FilePath);

                bInc = false;
                bWriten = false;

                // iParseTarget overrides cache detection. For other values IsMovieOrAdult is
                // checked before IsTV, so a cache reporting both takes the movie route. A cache
                // reporting neither leaves both flags false, and the method falls through to
                // return the empty strXML.
                if (iParseTarget == 1)
                    bInc = true;
                else if (iParseTarget == 2)
                    bWriten = true;
                else if (Cache.IsMovieOrAdult)
                {
                    bInc = true;
                }
                else if (Cache.IsTV)
                {
                    bWriten = true;
                }

                if (bInc)
                {
                    // The movie route always loads this template, whatever the path contains,
                    // unlike the bXML route, which picks the template by path.
                    string strTemplate = Utils.StreamXMLData(StringTable.Get(-2124307941));
                    strResult = string.Empty;
                    strXML = strTemplate;

                    // Same expansion order as the bXML route: title tags, then the lowerCaseTags
                    // check, then detail tags, then CleanTemplate.
                    for (int i = 0; i < titleTags.GetLength(0); i++)
                        strXML = CreateXMLExportString(strXML, fieldStart, fieldEnd, StringTable.Get(titleTags[i, 0]), StringTable.Get(titleTags[i, 1]), separator);

                    foreach (int tag in lowerCaseTags)
                    {
                        if (strXML.Contains(StringTable.Get(tag)))
                            bIncreaseMY = true;
                    }

                    for (int i = 0; i < detailTags.GetLength(0); i++)
                        strXML = CreateXMLExportString(strXML, fieldStart, fieldEnd, StringTable.Get(detailTags[i, 0]), StringTable.Get(detailTags[i, 1]), separator);

                    strXML = CleanTemplate(strXML, separator);

                    // Without metadata, the title and year come from splitting the path. The
                    // detail result stays empty, so every result variant below inserts an empty
                    // string.
                    if (!Cache.HasMetaData)
                    {
                        Utils.SplitName(fileContext.FilePath, out strTrimPath, out strFileName, true, true);
                        strResult = string.Empty;
                    }
                    else
                    {
                        // With metadata, the title and year come from the cache and the detail
                        // result is read from a cached XML entry.
                        strTrimPath = Cache.Title.Trim();
                        strFileName = Cache.Year.Trim();
                        strResult = Cache.xml.EntryValue(StringTable.Get(-2124255985));

                        // The detail result is dropped when the template contains the -2123932831
                        // string and DirectoryMatcher.Matches reports a match between that result
                        // and the title.
                        if (strXML.Contains(StringTable.Get(-2123932831)) && DirectoryMatcher.Matches(strResult, strTrimPath))
                            strResult = string.Empty;
                    }

                    // The first token gets the video file's extension, with the -2124273639 string
                    // removed and then uppercased. The next two tokens get Cache.IMDB_ID and
                    // Cache.TMDB_ID.
                    strXML = strXML.Replace(StringTable.Get(-2123930354), new FastFileInfo(Cache.VideoFile).GetExtension().Replace(StringTable.Get(-2124273639), string.Empty).ToUpper());
                    strXML = strXML.Replace(StringTable.Get(-2123930319), Cache.IMDB_ID);
                    strXML = strXML.Replace(StringTable.Get(-2123930336), Cache.TMDB_ID);

                    // Same eight title variants as in the bXML route, built here from strTrimPath.
                    strXML = strXML.Replace(StringTable.Get(-2123930427), Utils.Capitalize(strTrimPath).Trim());
                    strXML = strXML.Replace(StringTable.Get(-2123930394), Utils.Capitalize(strTrimPath).Trim().Replace(' ', '.'));
                    strXML = strXML.Replace(StringTable.Get(-2123930489), Utils.Capitalize(strTrimPath).Trim().ToLower());
                    strXML = strXML.Replace(StringTable.Get(-2123930536), Utils.Capitalize(strTrimPath).Trim().ToLower().Replace(' ', '.'));
                    strXML = strXML.Replace(StringTable.Get(-2123930545), FirstCharUpper(Utils.Capitalize(strTrimPath)));
                    strXML = strXML.Replace(StringTable.Get(-2123930527), FirstCharUpper(Utils.Capitalize(strTrimPath)).Replace(' ', '.'));
                    strXML = strXML.Replace(StringTable.Get(-2123930621), FirstCharUpper(Utils.Capitalize(strTrimPath)).ToLower());
                    strXML = strXML.Replace(StringTable.Get(-2123930587), FirstCharUpper(Utils.Capitalize(strTrimPath)).ToLower().Replace(' ', '.'));

                    // Eight variants of strResult; all of them are empty when there is no metadata
                    // or the directory match cleared the result.
                    strXML = strXML.Replace(StringTable.Get(-2123929608), Utils.Capitalize(strResult).Trim());
                    strXML = strXML.Replace(StringTable.Get(-2123929700), Utils.Capitalize(strResult).Trim().Replace(' ', '.'));
                    strXML = strXML.Replace(StringTable.Get(-2123929680), Utils.Capitalize(strResult).Trim().ToLower());
                    strXML = strXML.Replace(StringTable.Get(-2123929772), Utils.Capitalize(strResult).Trim().ToLower().Replace(' ', '.'));
                    strXML = strXML.Replace(StringTable.Get(-2123929751), FirstCharUpper(Utils.Capitalize(strResult)));
                    strXML = strXML.Replace(StringTable.Get(-2123929842), FirstCharUpper(Utils.Capitalize(strResult)).Replace(' ', '.'));
                    strXML = strXML.Replace(StringTable.Get(-2123929821), FirstCharUpper(Utils.Capitalize(strResult)).ToLower());
                    strXML = strXML.Replace(StringTable.Get(-2123929864), FirstCharUpper(Utils.Capitalize(strResult)).ToLower().Replace(' ', '.'));

                    // The digits of strFileName must come to more than 1900 for it to be used. A
                    // year of 1999 passes and strFileName is inserted unchanged. Otherwise the
                    // year token and three other strings are removed.
                    if (Utils.ToInt(Utils.ExtractDigits(strFileName)) > 1900)
                        strXML = strXML.Replace(StringTable.Get(-2123929960), strFileName);
                    else
                    {
                        strXML = strXML.Replace(StringTable.Get(-2123932912), string.Empty);
                        strXML = strXML.Replace(StringTable.Get(-2123932927), string.Empty);
                        strXML = strXML.Replace(StringTable.Get(-2123932878), string.Empty);
                        strXML = strXML.Replace(StringTable.Get(-2123929960), string.Empty);
                    }

                    // Stream details are filled only when the template contains the -2123932893
                    // string. The first source available wins: the cached XML entry for key
                    // -2124260998, then a MetadataLookup when MediaInfo is available, and
                    // otherwise defaults and blanks.
                    if (strXML.Contains(StringTable.Get(-2123932893)))
                    {
                        if (!string.IsNullOrEmpty(Cache.xml.EntryValue(StringTable.Get(-2124260998))))
                        {
                            // Both country tokens take the normalized entry; the second one also
                            // has two more table strings stripped out.
                            strXML = strXML.Replace(StringTable.Get(-2123929947), MediaMetadata.NormalizeValue(Cache.xml.EntryValue(StringTable.Get(-2124260998))));
                            strXML = strXML.Replace(StringTable.Get(-2123929983), MediaMetadata.NormalizeValue(Cache.xml.EntryValue(StringTable.Get(-2124260998))).Replace(StringTable.Get(-2124402838), string.Empty).Replace(StringTable.Get(-2124158828), string.Empty));
                            // The entry that fills the -2123933385 token below also decides this
                            // token: a value of 940 or more inserts a table string, and anything
                            // lower inserts nothing.
                            strXML = strXML.Replace(StringTable.Get(-2123933411), Utils.ToInt(Cache.xml.EntryValue(StringTable.Get(-2124261011))) >= 940 ? StringTable.Get(-2124205003) : string.Empty);
                            // Three strings are stripped and then substitutions are applied. The
                            // same chain is applied to GetCacheKey in the MetadataLookup branch,
                            // so both sources produce the same format.
                            strXML = strXML.Replace(StringTable.Get(-2123933270), Cache.xml.EntryValue(StringTable.Get(-2124260963)).Replace(StringTable.Get(-2124273567), string.Empty).Replace(StringTable.Get(-2124273647), string.Empty).Replace(StringTable.Get(-2124273639), string.Empty).Replace(StringTable.Get(-2123932973), StringTable.Get(-2124213169)).Replace(StringTable.Get(-2123932973), StringTable.Get(-2124213169)).Replace(StringTable.Get(-2123932977), StringTable.Get(-2124213142)));
                            // The numeric entry is divided by 1000 and printed with a table
                            // suffix. In a culture that uses a dot as the decimal mark, 1500
                            // becomes "1.5" followed by the suffix.
                            dResult = Utils.ToDouble(Cache.xml.EntryValue(StringTable.Get(-2124260886))) / 1000D;
                            strXML = strXML.Replace(StringTable.Get(-2123933281), dResult.ToString() + StringTable.Get(-2123932929));
                            strXML = strXML.Replace(StringTable.Get(-2123933385), Cache.xml.EntryValue(StringTable.Get(-2124261011)));
                            strXML = strXML.Replace(StringTable.Get(-2123933373), Cache.xml.EntryValue(StringTable.Get(-2124260954)));
                            // Two strings are stripped, and three different strings are all mapped
                            // to one replacement. This matches the chain applied to GetVideoFormat
                            // in the lookup branch.
                            strXML = strXML.Replace(StringTable.Get(-2123930071), Cache.xml.EntryValue(StringTable.Get(-2124261067)).Replace(StringTable.Get(-2124273567), string.Empty).Replace(StringTable.Get(-2124273647), string.Empty).Replace(StringTable.Get(-2124167436), StringTable.Get(-2124186713)).Replace(StringTable.Get(-2123932937), StringTable.Get(-2124186713)).Replace(StringTable.Get(-2124186799), StringTable.Get(-2124186713)));
                            // The entry is used unchanged if it already contains the -2124273639
                            // string; otherwise a table suffix is appended to it.
                            strXML = strXML.Replace(StringTable.Get(-2123930083), Cache.xml.EntryValue(StringTable.Get(-2124261119)).Contains(StringTable.Get(-2124273639)) ? Cache.xml.EntryValue(StringTable.Get(-2124261119)) : Cache.xml.EntryValue(StringTable.Get(-2124261119)) + StringTable.Get(-2123977394));
                            // Same divide-by-1000 formatting as above, applied to a different
                            // entry.
                            dResult = Utils.ToDouble(Cache.xml.EntryValue(StringTable.Get(-2124261090))) / 1000D;
                            strXML = strXML.Replace(StringTable.Get(-2123930046), dResult.ToString() + StringTable.Get(-2123932929));
                            strXML = strXML.Replace(StringTable.Get(-2123933246), Cache.xml.EntryValue(StringTable.Get(-2124261174)));
                        }
                        else if (IsMediaInfoAvailable())
                        {
                            // The lookup receives the shared FileContext. Its Load method is
                            // handed to Utils.SetDebugInfo as a delegate, with a label built from
                            // the path, and metaLookup.Metadata is read after that call.
                            MetadataLookup metaLookup = new MetadataLookup();
                            metaLookup.Context = fileContext;
                            metaLookup.Metadata = null;
                            Utils.SetDebugInfo(new Action(metaLookup.Load), StringTable.Get(-2123932957) + metaLookup.Context.FilePath, (string)null);

                            // An empty country falls back to the same default string used when no
                            // source is available.
                            if (metaLookup.Metadata.GetCountry() == string.Empty)
                            {
                                strXML = strXML.Replace(StringTable.Get(-2123929947), StringTable.Get(-2124257295));
                                strXML = strXML.Replace(StringTable.Get(-2123929983), StringTable.Get(-2124257295));
                            }
                            else
                            {
                                strXML = strXML.Replace(StringTable.Get(-2123929947), metaLookup.Metadata.GetCountry());
                                strXML = strXML.Replace(StringTable.Get(-2123929983), metaLookup.Metadata.GetCountry().Replace(StringTable.Get(-2124402838), string.Empty).Replace(StringTable.Get(-2124158828), string.Empty));
                            }

                            // The same 940 rule, applied here to GetHeight.
                            strXML = strXML.Replace(StringTable.Get(-2123933411), metaLookup.Metadata.GetHeight() >= 940 ? StringTable.Get(-2124205003) : string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123933270), metaLookup.Metadata.GetCacheKey().Replace(StringTable.Get(-2124273567), string.Empty).Replace(StringTable.Get(-2124273647), string.Empty).Replace(StringTable.Get(-2124273639), string.Empty).Replace(StringTable.Get(-2123932973), StringTable.Get(-2124213169)).Replace(StringTable.Get(-2123932973), StringTable.Get(-2124213169)).Replace(StringTable.Get(-2123932977), StringTable.Get(-2124213142)));
                            // Where the cached branch divided numeric entries by 1000, these
                            // tokens get the lookup's strings directly, with the suffix appended
                            // where the cached branch also appends it.
                            strXML = strXML.Replace(StringTable.Get(-2123933281), metaLookup.Metadata.GetLanguage() + StringTable.Get(-2123932929));
                            strXML = strXML.Replace(StringTable.Get(-2123933385), metaLookup.Metadata.GetHeight().ToString());
                            strXML = strXML.Replace(StringTable.Get(-2123933373), metaLookup.Metadata.GetWidth().ToString());
                            strXML = strXML.Replace(StringTable.Get(-2123930071), metaLookup.Metadata.GetVideoFormat().Replace(StringTable.Get(-2124273567), string.Empty).Replace(StringTable.Get(-2124273647), string.Empty).Replace(StringTable.Get(-2124167436), StringTable.Get(-2124186713)).Replace(StringTable.Get(-2123932937), StringTable.Get(-2124186713)).Replace(StringTable.Get(-2124186799), StringTable.Get(-2124186713)));
                            strXML = strXML.Replace(StringTable.Get(-2123930083), metaLookup.Metadata.GetVideoCodec().Contains(StringTable.Get(-2124273639)) ? metaLookup.Metadata.GetVideoCodec() : metaLookup.Metadata.GetVideoCodec() + StringTable.Get(-2123977394));
                            strXML = strXML.Replace(StringTable.Get(-2123930046), metaLookup.Metadata.GetVideoProfile() + StringTable.Get(-2123932929));
                            strXML = strXML.Replace(StringTable.Get(-2123933246), metaLookup.Metadata.GetVideoBitrate());
                        }
                        else
                        {
                            // With no source, both country tokens get the default string and all
                            // nine stream-detail tokens are removed.
                            strXML = strXML.Replace(StringTable.Get(-2123929947), StringTable.Get(-2124257295));
                            strXML = strXML.Replace(StringTable.Get(-2123929983), StringTable.Get(-2124257295));

                            strXML = strXML.Replace(StringTable.Get(-2123933411), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123933270), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123933281), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123933385), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123933373), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123930071), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123930083), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123930046), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123933246), string.Empty);
                        }
                    }

                    // The cached date entry is inserted as its original text only when DateParser
                    // can parse it. DateTime.MinValue serves as the fallback marker, so an entry
                    // that fails to parse clears the token.
                    if (DateParser.Parse(Cache.xml.EntryValue(StringTable.Get(-2124257649)), DateTime.MinValue) != DateTime.MinValue)
                        strXML = strXML.Replace(StringTable.Get(-2123933490), Cache.xml.EntryValue(StringTable.Get(-2124257649)));
                    else
                        strXML = strXML.Replace(StringTable.Get(-2123933490), string.Empty);

                    // These five tokens come straight from the cache, exactly as in the series
                    // route.
                    strXML = strXML.Replace(StringTable.Get(-2123933451), Cache.ContentRating);
                    strXML = strXML.Replace(StringTable.Get(-2123933538), Cache.Genre);
                    // RefreshType(false) is called before Type2 is read.
                    Cache.RefreshType(false);
                    strXML = strXML.Replace(StringTable.Get(-2123933562), Cache.Type2);
                    // The rating is formatted with a table format string and any comma is turned
                    // into a dot, so "7,5" from a culture that uses a decimal comma becomes "7.5".
                    strXML = strXML.Replace(StringTable.Get(-2123933513), Cache.RatingValue.ToString(StringTable.Get(-2124257643)).Replace(',', '.'));
                    strXML = strXML.Replace(StringTable.Get(-2123933603), Cache.Director);

                    // Release-kind detection runs only when the kind token is present and
                    // Cache.FileOrFolder exists as a directory; otherwise the token is left for
                    // the closing passes.
                    if (strXML.Contains(StringTable.Get(-2123930424)) && FileHelper.DirectoryExists(Cache.FileOrFolder))
                    {
                        ReleaseKind kind = ReleaseKind.None;
                        // Matching uses the lowercased folder name without its extension, then the
                        // separator, then the lowercased bare video file name.
                        strLowerName = new PathInfo(Cache.FileOrFolder).GetNameWithoutExtension().Trim().ToLower() + separator + Cache.VideoFile_Bare.Trim().ToLower();

                        // Each loop runs until its string no longer occurs. The first loop deletes
                        // one string, and the next two turn spaces and underscores into dots.
                        while (strLowerName.Contains(StringTable.Get(-2124273567)))
                            strLowerName = strLowerName.Replace(StringTable.Get(-2124273567), string.Empty);

                        while (strLowerName.Contains(StringTable.Get(-2124273647)))
                            strLowerName = strLowerName.Replace(' ', '.');

                        while (strLowerName.Contains(StringTable.Get(-2124267774)))
                            strLowerName = strLowerName.Replace('_', '.');

                        // Cached metadata is consulted first. ReadXmlValue tries one pair of keys
                        // and then a second pair if the first gives nothing.
                        if (Cache.HasMetaData)
                        {
                            strXMLValue = Utils.ReadXmlValue(Cache.xml.GetDocument(), StringTable.Get(-2123933013), StringTable.Get(-2123933092), 0, true);
                            if (string.IsNullOrEmpty(strXMLValue))
                                strXMLValue = Utils.ReadXmlValue(Cache.xml.GetDocument(), StringTable.Get(-2123933106), StringTable.Get(-2123933068), 0, true);

                            // The value is trimmed, uppercased and stripped of four strings before
                            // it is compared with four table strings.
                            string strFormat = strXMLValue.Trim().ToUpper().Replace(StringTable.Get(-2123933157), string.Empty).Replace(StringTable.Get(-2123933163), string.Empty).Replace(StringTable.Get(-2124273567), string.Empty).Replace(StringTable.Get(-2124273647), string.Empty);

                            // The four strings compared here are the same values that the switch
                            // below writes back into the cache XML.
                            if (strFormat == StringTable.Get(-2123933169))
                                kind = ReleaseKind.Dvd;
                            else if (strFormat == StringTable.Get(-2123933126))
                                kind = ReleaseKind.HdDvd;
                            else if (strFormat == StringTable.Get(-2123933131))
                                kind = ReleaseKind.BluRay;
                            else if (strFormat == StringTable.Get(-2123933152))
                                kind = ReleaseKind.Hd;
                        }

                        // The name is checked only when metadata gave no kind. Marker groups are
                        // tested in the order Dvd, BluRay, HdDvd, Hd, and the first group that
                        // matches wins, so a name carrying markers from several groups gets the
                        // earliest one.
                        if (kind == ReleaseKind.None)
                        {
                            if (strLowerName.Contains(StringTable.Get(-2123932197)) || strLowerName.Contains(StringTable.Get(-2124267336)) || strLowerName.Contains(StringTable.Get(-2123932202)))
                            {
                                kind = ReleaseKind.Dvd;
                            }
                            else if (strLowerName.Contains(StringTable.Get(-2123932219)) || strLowerName.Contains(StringTable.Get(-2123932175)) || strLowerName.Contains(StringTable.Get(-2123932179)) || strLowerName.Contains(StringTable.Get(-2123932262)) || strLowerName.Contains(StringTable.Get(-2123932266)) || strLowerName.Contains(StringTable.Get(-2124267315)) || strLowerName.Contains(StringTable.Get(-2123932286)))
                            {
                                kind = ReleaseKind.BluRay;
                            }
                            else if (strLowerName.Contains(StringTable.Get(-2123932239)) || strLowerName.Contains(StringTable.Get(-2124267518)) || strLowerName.Contains(StringTable.Get(-2123932244)))
                            {
                                kind = ReleaseKind.HdDvd;
                            }
                            else if (strLowerName.Contains(StringTable.Get(-2123932325)) || strLowerName.Contains(StringTable.Get(-2123932329)) || strLowerName.Contains(StringTable.Get(-2123932349)) || strLowerName.Contains(StringTable.Get(-2123932304)) || strLowerName.Contains(StringTable.Get(-2123932308)) || strLowerName.Contains(StringTable.Get(-2124267398)) || strLowerName.Contains(StringTable.Get(-2123932392)))
                            {
                                kind = ReleaseKind.Hd;
                            }
                            else if (IsMediaInfoAvailable() && Utils.IsEnabled(StringTable.Get(-2124307841)))
                            {
                                if (strLowerName.Contains(StringTable.Get(-2124267261)) || strLowerName.Contains(StringTable.Get(-2124267355)))
                                {
                                    kind = DetectReleaseKind(Cache.VideoFile);
                                    if (kind == ReleaseKind.None)
                                    {
                                        kind = DetectReleaseKindFallback(Cache.VideoFile);
                                    }
                                }
                            }
                        }

                        // When no kind was found, this stays empty and the kind token is replaced
                        // with nothing.
                        string strKindName = string.Empty;
                        // Each kind gets a translated label. When metadata is present, the
                        // matching format string is also written into the cache XML and saved, so
                        // building a name can change the cache.
                        switch (kind)
                        {
                            case ReleaseKind.Dvd:
                                strKindName = Utils.Translate(StringTable.Get(-2123933589), StringTable.Get(-2123933679));
                                if (Cache.HasMetaData)
                                {
                                    Cache.xml.WriteString(StringTable.Get(-2124163304), StringTable.Get(-2123932393), StringTable.Get(-2123933169));
                                    Cache.xml.Save(Cache);
                                }
                                break;
                            case ReleaseKind.HdDvd:
                                strKindName = Utils.Translate(StringTable.Get(-2123932410), StringTable.Get(-2123932372));
                                if (Cache.HasMetaData)
                                {
                                    Cache.xml.WriteString(StringTable.Get(-2124163304), StringTable.Get(-2123932393), StringTable.Get(-2123933126));
                                    Cache.xml.Save(Cache);
                                }
                                break;
                            case ReleaseKind.BluRay:
                                strKindName = Utils.Translate(StringTable.Get(-2123932454), StringTable.Get(-2123932480));
                                if (Cache.HasMetaData)
                                {
                                    Cache.xml.WriteString(StringTable.Get(-2124163304), StringTable.Get(-2123932393), StringTable.Get(-2123933131));
                                    Cache.xml.Save(Cache);
                                }
                                break;
                            case ReleaseKind.Hd:
                                strKindName = Utils.Translate(StringTable.Get(-2123932418), StringTable.Get(-2123932444));
                                if (Cache.HasMetaData)
                                {
                                    Cache.xml.WriteString(StringTable.Get(-2124163304), StringTable.Get(-2123932393), StringTable.Get(-2123933152));
                                    Cache.xml.Save(Cache);
                                }
                                break;
                        }
                        strXML = strXML.Replace(StringTable.Get(-2123930424), strKindName);
                    }

                    // Same closing sequence as the bXML route.
                    strXML = Utils.CleanName(strXML);
                    for (int i = 0; i < symbolReplacements.GetLength(0); i++)
                        strXML = strXML.Replace(StringTable.Get(symbolReplacements[i, 0]), StringTable.Get(symbolReplacements[i, 1]));
                    foreach (int tag in removedTags)
                        strXML = strXML.Replace(StringTable.Get(tag), string.Empty);
                    strXML = Utils.CleanName(strXML);

                    if (!strXML.Contains(StringTable.Get(-2124273647)))
                    {
                        while (strXML.Contains(StringTable.Get(-2124194461)))
                            strXML = strXML.Replace(StringTable.Get(-2124194461), StringTable.Get(-2124273639));
                    }

                    if (bIncreaseMY)
                        strXML = strXML.ToLower();

                    return Utils.RemovePipes(strXML);
                }

                // The series route fills fewer tokens than the movie route: there is no extension,
                // ids, kind, detail result, date or stream data.
                if (bWriten)
                {
                    // The series route always loads this template, whatever the path contains.
                    string strTemplate = Utils.StreamXMLData(StringTable.Get(-2124307189));

                    if (!Cache.HasMetaData)
                        Utils.SplitName(fileContext.FilePath, out strTrimPath, out strFileName, true, true);
                    else
                    {
                        strTrimPath = Cache.Title.Trim();
                        strFileName = Cache.Year.Trim();
                    }

                    strXML = strTemplate;
                    // Starts at row 4, which skips the four tokens that only the bXML and movie
                    // routes fill.
                    for (int i = 4; i < titleTags.GetLength(0); i++)
                        strXML = CreateXMLExportString(strXML, fieldStart, fieldEnd, StringTable.Get(titleTags[i, 0]), StringTable.Get(titleTags[i, 1]), separator);

                    foreach (int tag in lowerCaseTags)
                    {
                        if (strXML.Contains(StringTable.Get(tag)))
                            bIncreaseMY = true;
                    }

                    // seriesTags takes the place of detailTags here, so only six detail pairs are
                    // expanded.
                    for (int i = 0; i < seriesTags.GetLength(0); i++)
                        strXML = CreateXMLExportString(strXML, fieldStart, fieldEnd, StringTable.Get(seriesTags[i, 0]), StringTable.Get(seriesTags[i, 1]), separator);

                    strXML = CleanTemplate(strXML, separator);

                    strXML = strXML.Replace(StringTable.Get(-2123930427), Utils.Capitalize(strTrimPath).Trim());
                    strXML = strXML.Replace(StringTable.Get(-2123930394), Utils.Capitalize(strTrimPath).Trim().Replace(' ', '.'));
                    strXML = strXML.Replace(StringTable.Get(-2123930489), Utils.Capitalize(strTrimPath).Trim().ToLower());
                    strXML = strXML.Replace(StringTable.Get(-2123930536), Utils.Capitalize(strTrimPath).Trim().ToLower().Replace(' ', '.'));
                    strXML = strXML.Replace(StringTable.Get(-2123930545), FirstCharUpper(Utils.Capitalize(strTrimPath)));
                    strXML = strXML.Replace(StringTable.Get(-2123930527), FirstCharUpper(Utils.Capitalize(strTrimPath)).Replace(' ', '.'));
                    strXML = strXML.Replace(StringTable.Get(-2123930621), FirstCharUpper(Utils.Capitalize(strTrimPath)).ToLower());
                    strXML = strXML.Replace(StringTable.Get(-2123930587), FirstCharUpper(Utils.Capitalize(strTrimPath)).ToLower().Replace(' ', '.'));

                    // The year is handled only if its token survived expansion. SplitTitleYear
                    // runs on the partly filled result. If that text already yields a year above
                    // 1900, the year token and three strings are removed so that no second year is
                    // added. Otherwise strFileName is used when its digits come to more than 1900,
                    // and failing that the same removal happens.
                    if (strXML.Contains(StringTable.Get(-2123929960)))
                    {
                        string strNamePart, strTemplateYear;
                        Utils.SplitTitleYear(strXML, out strNamePart, out strTemplateYear);

                        if (Utils.ToInt(Utils.ExtractDigits(strTemplateYear)) > 1900)
                        {
                            strXML = strXML.Replace(StringTable.Get(-2123932912), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123932927), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123932878), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123929960), string.Empty);
                        }
                        else if (Utils.ToInt(Utils.ExtractDigits(strFileName)) > 1900)
                        {
                            strXML = strXML.Replace(StringTable.Get(-2123929960), strFileName);
                        }
                        else
                        {
                            strXML = strXML.Replace(StringTable.Get(-2123932912), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123932927), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123932878), string.Empty);
                            strXML = strXML.Replace(StringTable.Get(-2123929960), string.Empty);
                        }
                    }

                    // The same five cache fields as in the movie route, including the RefreshType
                    // call before Type2 and the comma-to-dot rating format.
                    strXML = strXML.Replace(StringTable.Get(-2123933451), Cache.ContentRating);
                    strXML = strXML.Replace(StringTable.Get(-2123933538), Cache.Genre);
                    Cache.RefreshType(false);
                    strXML = strXML.Replace(StringTable.Get(-2123933562), Cache.Type2);
                    strXML = strXML.Replace(StringTable.Get(-2123933513), Cache.RatingValue.ToString(StringTable.Get(-2124257643)).Replace(',', '.'));
                    strXML = strXML.Replace(StringTable.Get(-2123933603), Cache.Director);

                    // Same closing sequence as the other routes.
                    strXML = Utils.CleanName(strXML);
                    for (int i = 0; i < symbolReplacements.GetLength(0); i++)
                        strXML = strXML.Replace(StringTable.Get(symbolReplacements[i, 0]), StringTable.Get(symbolReplacements[i, 1]));
                    foreach (int tag in removedTags)
                        strXML = strXML.Replace(StringTable.Get(tag), string.Empty);
                    strXML = Utils.CleanName(strXML);

                    if (!strXML.Contains(StringTable.Get(-2124273647)))
                    {
                        while (strXML.Contains(StringTable.Get(-2124194461)))
                            strXML = strXML.Replace(StringTable.Get(-2124194461), StringTable.Get(-2124273639));
                    }

                    if (bIncreaseMY)
                        strXML = strXML.ToLower();

                    return Utils.RemovePipes(strXML);
                }
            }
            catch (Exception X1ExceptError)
            {
                // Any exception in the cache routes is logged with its full chain, and the result
                // becomes empty.
                LogError(DiagnosticsHelper.DescribeExceptionChain(X1ExceptError));
                strXML = string.Empty;
            }

            // Reached only after an exception, or when neither route flag was set.
            return strXML;
        }
    }
}
