/*
 * Looks up adult titles in the TMDb v3 web API and turns the replies into serialized MCM_Common
 * objects for the host. The replies are read as raw text with string cutting (ChopperBlank,
 * SubStrings, ReadJSONField) rather than a JSON parser, so every field lookup depends on the exact
 * key spelling and quoting the API returns. Searches produce MovieResult lists. FetchByIDs_V3
 * builds one text blob from several endpoint replies, then fills a MovieInfo from it, pulling
 * posters and backdrops through GetAllPosters and GetAllBackdrops. Cast photos are written into
 * per-person folders. The configuration reply and the last image reply are cached in static fields
 * shared by all calls.
 */
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Collections.Generic;
using System.Windows.Forms;
using MCM_Common;

namespace TMDbA {
   /// <summary>
   /// All members are static, so the two caches below (_ConfigJSON and the single-entry image
   /// cache) are shared by every caller for the life of the process.
   /// </summary>
   public class MCMInterface {
      /// <summary>
      /// Prefix put in front of every log line this class writes; the markup is passed through to
      /// the host's Logger as is.
      /// </summary>
      const string Tag = "<color=#01D277><backcolor=#081C24><b>themoviedb.org:</b></backcolor></color>  ";
      /// <summary>
      /// Appended as the api_key query parameter to every request URL built in this class.
      /// </summary>
      const string API_Key = "YOUR_TMDB_API_KEY";


      /// <summary>
      /// Returns the serialized PluginDetails the host reads to identify this plug-in: an adult
      /// metadata fetcher whose source is an API.
      /// </summary>
      public static string Vitals() {
         PluginDetails vitals;
         vitals = new PluginDetails();
         vitals.Author = "VelteVik, Inc.";
         vitals.Name = "TMDb-Adult metadata fetcher for VelteVik.";
         vitals.PluginSystemVersion = 2.4;
         vitals.PluginType = PluginTypes.AdultMetaFetcher;
         vitals.ReleaseDate = "2021/10/24";
         vitals.Version = "1.09";
         vitals.Source = "themoviedb.org (adult)";
         vitals.SourceType = PluginSourceType.API;
         return MCM_Common.Utils.SerializeObject(vitals);
      }

      /// <summary>
      /// sYear is not used; matching is by title only. Every error path returns the empty list, and
      /// the empty catch also swallows anything thrown while parsing, keeping whatever results were
      /// added before the failure.
      /// </summary>
      public static List<string> SearchByTitleAndYear(string sTitle, string sYear) {
         string sRawMovieLookup;
         string[] sRawMovieResults;
         string sFoundTitle;
         string sFoundOriginalTitle;
         string sFoundYear;
         string sFoundID;
         List<string> Results = new List<string>();
         try {
            sRawMovieLookup = API3__Search(sTitle);
            // The text returned by API3__Search is checked for the "[timeout]" and "[exception: "
            // prefixes as failure markers before any parsing, so an error string is never treated
            // as results.
            if(sRawMovieLookup.StartsWith("[timeout]")) {
               MCM_Common.Utils.Logger(Tag + "<color=#B00000><u><b>it appears that themoviedb.org is offline</b></u></color>");
               return Results;
            }
            if(sRawMovieLookup.StartsWith("[exception: ")) {
               MCM_Common.Utils.Logger(Tag + "<color=#B00000><u><b>themoviedb.org is online, but experiencing technical difficulties</b></u></color>");
               MCM_Common.Utils.Logger(Tag + "<color=#B00000>" + sRawMovieLookup.Replace("[exception: ", "[") + "</color>");
               return Results;
            }
            // A reply with zero pages and zero results is logged as "no results" instead of being
            // parsed.
            if(sRawMovieLookup.Contains("\"total_pages\":0,\"total_results\":0")){
               MCM_Common.Utils.Logger(Tag + "<color=#B00000><u>no results (by title)</u></color>");
               return Results;
            }
            // Each piece after a "{" is treated as one candidate result. Pieces without an "id"
            // key, such as the page header before the results array, are skipped.
            sRawMovieResults = MCM_Common.Utils.SubStrings(sRawMovieLookup, "{");
            foreach(string sRawMovieResult in sRawMovieResults) {
               if(!sRawMovieResult.Contains("\"id\":")) { continue; }

               // Only results flagged "adult":true are kept, so a title with the same name that is
               // not adult is dropped here.
               if(!sRawMovieResult.Contains("\"adult\":true")) { continue; }

               sFoundTitle = ReadJSONField(sRawMovieResult,"title");
               sFoundOriginalTitle = ReadJSONField(sRawMovieResult,"original_title");
               sFoundYear = MCM_Common.Utils.SafeYear(ReadJSONField(sRawMovieResult,"release_date"));
               sFoundID = ReadJSONField(sRawMovieResult,"id");

               // If the search text loosely matches the original title but not the localized
               // title, the original title is reported. For example, a search on a
               // foreign-language name shows that name rather than its translation.
               if(!MCM_Common.Utils.CompareMovieTitlesLoose(sTitle, sFoundTitle) && MCM_Common.Utils.CompareMovieTitlesLoose(sTitle, sFoundOriginalTitle)) { sFoundTitle = sFoundOriginalTitle; }

               MCM_Common.Utils.Logger(Tag + "Found #" + sFoundID + ", \"" + sFoundTitle + "\" (" + sFoundYear + ")");
               var mov = new MCM_Common.MovieResult();
               mov.ID = sFoundID;
               mov.Title = sFoundTitle;
               mov.Year = sFoundYear;
               Results.Add(MCM_Common.Utils.SerializeObject(mov));
            }
         } catch { }
         return Results;
      }

      /// <summary>
      /// Same parsing as SearchByTitleAndYear, but it writes no log lines at all and does not apply
      /// the "adult":true filter, so every result with an id is returned.
      /// </summary>
      public static List<string> SearchByTitleAndYearQuietly(string sTitle, string sYear) {
         string sRawMovieLookup;
         string[] sRawMovieResults;
         string sFoundTitle;
         string sFoundOriginalTitle;
         string sFoundYear;
         string sFoundID;
         List<string> Results = new List<string>();
         try {
            sRawMovieLookup = API3__Search(sTitle);
            if(sRawMovieLookup.StartsWith("[timeout]")) {
               return Results;
            }
            if(sRawMovieLookup.StartsWith("[exception: ")) {
               return Results;
            }
            if(sRawMovieLookup.Contains("\"total_pages\":0,\"total_results\":0")){
               return Results;
            }
            sRawMovieResults = MCM_Common.Utils.SubStrings(sRawMovieLookup, "{");
            foreach(string sRawMovieResult in sRawMovieResults) {
               if(!sRawMovieResult.Contains("\"id\":")) { continue; }

               sFoundTitle = ReadJSONField(sRawMovieResult,"title");
               sFoundOriginalTitle = ReadJSONField(sRawMovieResult,"original_title");
               sFoundYear = MCM_Common.Utils.SafeYear(ReadJSONField(sRawMovieResult,"release_date"));
               sFoundID = ReadJSONField(sRawMovieResult,"id");

               if(!MCM_Common.Utils.CompareMovieTitlesLoose(sTitle, sFoundTitle) && MCM_Common.Utils.CompareMovieTitlesLoose(sTitle, sFoundOriginalTitle)) { sFoundTitle = sFoundOriginalTitle; }

               var mov = new MCM_Common.MovieResult();
               mov.ID = sFoundID;
               mov.Title = sFoundTitle;
               mov.Year = sFoundYear;
               Results.Add(MCM_Common.Utils.SerializeObject(mov));
            }
         } catch { }
         return Results;
      }

      /// <summary>
      /// Builds an ordered, de-duplicated list of full-size poster URLs and returns it split on
      /// "|"; on any exception it returns the single entry "[Error with fetcher]". sExternalID is
      /// not used. Order: first, posters from the language-restricted image request; then, from the
      /// unrestricted request, posters whose iso_639_1 starts with LanguageID; then posters with a
      /// null or "xx" language; then everything left.
      /// </summary>
      public static string[] GetAllPosters(string sLocalID, string sExternalID) {
         string AllPosters;
         string JSONConfig;
         string BaseURL;
         string JSONImages;
         string[] JSONPosters;
         try {
            AllPosters = string.Empty;
            JSONConfig = API3__Config;

            // The image base URL comes from the cached configuration reply, with the "original"
            // size appended, so each entry looks like base_url + "original/" + file path.
            BaseURL = MCM_Common.Utils.ChopperBlank(JSONConfig, "\"base_url\":\"", "\"") + "original";

            JSONImages = "";
            // API3__GetMovieImages keeps only the last reply. This restricted call and the
            // unrestricted call below each cost a request unless the same id and mode were the
            // very last image request made.
            JSONImages = MCM_Common.Utils.ChopperBlank(API3__GetMovieImages(sLocalID, true), "\"posters\":[", "]");
            // Splitting on "\"file_path" gives one piece per image. Each piece begins with the
            // rest of that key, so the path is read between ":"/ and the next quote.
            JSONPosters = MCM_Common.Utils.SubStrings(JSONImages, "\"file_path");
            foreach(string sJSON in JSONPosters) {
               if(!sJSON.Contains("\":\"/")) { continue; }
               // Each URL is stored with a leading "|", and the Contains test on "|"+URL keeps a
               // poster already added by an earlier pass from appearing twice.
               if(!AllPosters.Contains("|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\""))) {
                  AllPosters += "|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\"");
               }
            }

            JSONImages = MCM_Common.Utils.ChopperBlank(API3__GetMovieImages(sLocalID, false), "\"posters\":[", "]");
            JSONPosters = MCM_Common.Utils.SubStrings(JSONImages, "\"file_path");

            // language-specific (second priority)
            foreach(string sJSON in JSONPosters) {
               if(!sJSON.Contains("\":\"/")) { continue; }
               // The language test has no closing quote, so it is a prefix match on the iso_639_1
               // value.
               if(!sJSON.Contains("\"iso_639_1\":\"" + LanguageID)) { continue; }
               if(!AllPosters.Contains("|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\""))) {
                  AllPosters += "|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\"");
               }
            }

            // language-independent (third priority)
            JSONPosters = MCM_Common.Utils.SubStrings(JSONImages, "\"file_path");
            foreach(string sJSON in JSONPosters) {
               if(!sJSON.Contains("\":\"/")) { continue; }
               if(sJSON.Contains("\"iso_639_1\":null") || sJSON.Contains("\"iso_639_1\":\"xx\"")) {
                  if(!AllPosters.Contains("|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\""))) {
                     AllPosters += "|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\"");
                  }
               }
            }

            // everything else (fourth/last priority)
            JSONPosters = MCM_Common.Utils.SubStrings(JSONImages, "\"file_path");
            foreach(string sJSON in JSONPosters) {
               if(!sJSON.Contains("\":\"/")) { continue; }
               if(!AllPosters.Contains("|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\""))) {
                  AllPosters += "|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\"");
               }
            }

            // AllPosters starts with "|", so callers such as FetchByIDs_V3 take element [0] as the
            // top-priority poster, as SubStrings returns it.
            return MCM_Common.Utils.SubStrings(AllPosters, "|");
         } catch {
            return new string[]{"[Error with fetcher]"};
         }
      }

      /// <summary>
      /// Same four-pass ordering and de-duplication as GetAllPosters, applied to the "backdrops"
      /// array of the same image replies. It returns "[Error with fetcher]" as the only entry on
      /// any exception.
      /// </summary>
      public static string[] GetAllBackdrops(string sLocalID, string sExternalID) {
         string AllBackdrops;
         string BaseURL;
         string JSONImages;
         string[] JSONBackdrops;
         try {
            AllBackdrops = string.Empty;

            BaseURL = MCM_Common.Utils.ChopperBlank(API3__Config, "\"base_url\":\"", "\"") + "original";

            JSONImages = "";
            // Called right after GetAllPosters for the same id, the single-entry cache holds the
            // unrestricted reply, so this restricted call fetches again. The unrestricted call
            // that follows then fetches again as well.
            JSONImages = MCM_Common.Utils.ChopperBlank(API3__GetMovieImages(sLocalID, true), "\"backdrops\":[", "]");
            JSONBackdrops = MCM_Common.Utils.SubStrings(JSONImages, "\"file_path");
            foreach(string sJSON in JSONBackdrops) {
               if(!sJSON.Contains("\":\"/")) { continue; }
               if(!AllBackdrops.Contains("|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\""))) {
                  AllBackdrops += "|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\"");
               }
            }

            JSONImages = MCM_Common.Utils.ChopperBlank(API3__GetMovieImages(sLocalID, false), "\"backdrops\":[", "]");
            JSONBackdrops = MCM_Common.Utils.SubStrings(JSONImages, "\"file_path");

            // language-specific (second priority)
            foreach(string sJSON in JSONBackdrops) {
               if(! sJSON.Contains("\":\"/")) { continue; }
               if(! sJSON.Contains("\"iso_639_1\":\"" + LanguageID)) { continue; }
               if(! AllBackdrops.Contains("|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\""))) {
                  AllBackdrops += "|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\"");
               }
            }

            // language-independent (third priority)
            JSONBackdrops = MCM_Common.Utils.SubStrings(JSONImages, "\"file_path");
            foreach(string sJSON in JSONBackdrops) {
               if(! sJSON.Contains("\":\"/")) { continue; }
               if(sJSON.Contains("\"iso_639_1\":null") || sJSON.Contains("\"iso_639_1\":\"xx\"")) {
                  if(!AllBackdrops.Contains("|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\""))) {
                     AllBackdrops += "|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\"");
                  }
               }
            }

            // everything else (fourth/last priority)
            JSONBackdrops = MCM_Common.Utils.SubStrings(JSONImages, "\"file_path");
            foreach(string sJSON in JSONBackdrops) {
               if(! sJSON.Contains("\":\"/")) { continue; }
               if(!AllBackdrops.Contains("|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\""))) {
                  AllBackdrops += "|" + BaseURL + "/" + MCM_Common.Utils.ChopperBlank(sJSON, "\":\"/", "\"");
               }
            }

            return MCM_Common.Utils.SubStrings(AllBackdrops, "|");
         } catch {
            return new string[]{"[Error with fetcher]"};
         }
      }

      /// <summary>
      /// Removes the braced sub-objects from a JSON text so that a later ReadJSONField finds a
      /// top-level key instead of the same key inside a nested object. Example:
      /// {"a":{"id":5},"id":9} loses its leading brace, then the span {"id":5} is cut, leaving
      /// "a":,"id":9}, from which "id" reads 9.
      /// </summary>
      private static string JSON_StripSubparts(string sIn) {
         if(sIn.StartsWith("{")) { sIn = sIn.Substring(1); }
         // Each pass cuts from the first "{" to the first "}" after it. The loop ends once no "{"
         // remains or no "}" follows it; an unclosed brace is left in place.
         while(sIn.Contains("{") && sIn.Substring(sIn.IndexOf("{")+1).Contains("}")) {
            string sPre = string.Empty;
            string sPost = string.Empty;
            if(sIn.IndexOf("{") > 0) { sPre = sIn.Substring(0, sIn.IndexOf("{")); }
            // n is counted from the opening brace, so sPre.Length + n + 1 is the index just past
            // the closing brace in the whole string.
            int n = sIn.Substring(sIn.IndexOf("{")).IndexOf("}");
            sPost = sIn.Substring(sPre.Length + n + 1);
            sIn = sPre + sPost;
         }
         return sIn;
      }

      /// <summary>
      /// One request for the base movie record, with no language parameter, no cast, no images and
      /// no extra endpoints. If anything throws, the error is logged and the MovieInfo is still
      /// serialized with whatever fields were set before the failure.
      /// </summary>
      public static string FetchByIDsVeryBasic(string sLocalID) {
         MovieInfo info = new MovieInfo();
         try {
            string sJSON3 = string.Empty;

            sJSON3 = API3__GetMovieInfo_Quick(sLocalID);

            info.Budget = ReadJSONField(sJSON3, "budget");
            info.IMDB_ID = ReadJSONField(sJSON3, "imdb_id");
            info.IMDBscore = ReadJSONField(sJSON3, "vote_average");
            info.Revenue = ReadJSONField(sJSON3, "revenue");
            info.Runtime = ReadJSONField(sJSON3, "runtime");
            info.Summary = ReadJSONField(sJSON3, "overview");
            info.Title = ReadJSONField(sJSON3, "title");
            info.Original_Title = ReadJSONField(sJSON3, "original_title");
            // The id is read after stripping sub-objects, because nested objects in the record can
            // carry their own "id" keys ahead of the movie's own.
            info.TMDB_ID = ReadJSONField(JSON_StripSubparts(sJSON3), "id");
            info.Year = MCM_Common.Utils.SafeYear(ReadJSONField(sJSON3, "release_date"));

            // Only the first spoken language's code is taken.
            info.Language = MCM_Common.Utils.ChopperBlank(sJSON3, "\"spoken_languages\":[{\"iso_639_1\":\"", "\"");

            info.NumberOfVotes = ReadJSONField(sJSON3, "vote_count");
            info.Plot = info.Summary;

            info.TagLine = ReadJSONField(sJSON3, "tagline");

            info.Website = ReadJSONField(sJSON3, "homepage");
            info.TheatricalRelease = ReadJSONField(sJSON3, "release_date");
         } catch(Exception ex) {
            MCM_Common.Utils.Logger(MCM_Common.Utils.GetAllErrorDetails(ex));
         }
         return MCM_Common.Utils.SerializeObject(info);
      }

      /// <summary>
      /// Builds the full MovieInfo for one movie. It reads the combined multi-endpoint text from
      /// API3__GetMovieInfo_Full, parses cast and crew (downloading person photos as a side
      /// effect), genres, studios, ratings, the certification, trailer, collection, keywords and
      /// similar titles, and packs extras into info.Extra as "Key||value**" entries. Any exception
      /// is logged and the partly filled object is still returned serialized. bQuiet only
      /// suppresses the language-fallback log line.
      /// </summary>
      private static string FetchByIDs_V3(string sLocalID, string sExternalID, bool bQuiet) {
         string sJSON3;
         string[] TempSplit;
         string TempWriters;
         string sGenres;
         int iTemp;
         MovieInfo info = new MovieInfo();
         string sSimilar;
         string sRaw;
         try {
            sJSON3 = string.Empty;

            // The external id is used only when the local id does not parse to 1 or more and an
            // external id was actually given; otherwise the local id is sent.
            if(MCM_Common.Utils.CInt(sLocalID) < 1 && !string.IsNullOrEmpty(sExternalID)) {
               sJSON3 = API3__GetMovieInfo_Full(sExternalID, bQuiet);
            } else {
               sJSON3 = API3__GetMovieInfo_Full(sLocalID, bQuiet);
            }

            TempWriters = string.Empty;
            string sSlugLine;
            string sPersonBasePic;
            string sThisPerson;
            // cast and crew
            foreach(string s in MCM_Common.Utils.SubStrings(sJSON3, "\r\n**[[]]**\r\n")) {
               if(s.Contains("\"cast\":")) {
                  foreach(string sName in MCM_Common.Utils.SubStrings(s, "{")) {
                     if(ReadJSONField(sName, "name") != string.Empty) {
                        // Only entries with a non-empty character value are added as actors, each
                        // as name*actor*character*photoURL followed by "|". Crew entries have no
                        // character and are left out of AllCastAndCrew but still feed the director
                        // and writer checks below.
                        if(ReadJSONField(sName, "character") != string.Empty) {
                           info.AllCastAndCrew += ReadJSONField(sName, "name") + "*";
                           info.AllCastAndCrew += "actor*";
                           info.AllCastAndCrew += ReadJSONField(sName, "character") + "*";
                           sPersonBasePic = ReadJSONField(sName, "profile_path");
                           if(!string.IsNullOrEmpty(sPersonBasePic)) { sPersonBasePic = "https://image.tmdb.org/t/p/w300_and_h450_bestv2" + sPersonBasePic; }

                           info.AllCastAndCrew += sPersonBasePic + "|";
                        }

                        try {
                           // The person folder is looked up without creating it, and a download is
                           // attempted only when the folder is missing or holds neither folder.jpg
                           // nor folder.png. Failures here are swallowed so one bad photo does not
                           // abort the movie.
                           if(ReadJSONField(sName, "profile_path").Length > 0) {
                              string ilbn = ImagesByNamePath(ReadJSONField(sName, "name"), false);
                              bool need_folder_image = false;
                              if(!DiskTools.DirectoryExists(ilbn)) {
                                 need_folder_image = true;
                              } else if(!DiskTools.FileExists(ilbn + "\\folder.jpg") && !DiskTools.FileExists(ilbn + "\\folder.png")) {
                                 need_folder_image = true;
                              }
                              if(need_folder_image) {
                                 sThisPerson = MCM_Common.Utils.ChopperBlank(sName, " url=\"http://www.themoviedb.org/person/", "\"");
                                 if(ReadJSONField(sName, "character") != string.Empty) {
                                    // Cast photos download unless DownloadCastThumbs is set to
                                    // "false". Crew photos download only when DownloadCrewThumbs
                                    // is "true", so by default only cast photos are saved.
                                    if(MCM_Common.Utils.GetAppSetting("DownloadCastThumbs").ToLower() != "false") {
                                       AddOrUpdatePerson(ReadJSONField(sName, "name"), "http://image.tmdb.org/t/p/original" + ReadJSONField(sName, "profile_path"));
                                    }
                                 } else {
                                    if(MCM_Common.Utils.GetAppSetting("DownloadCrewThumbs").ToLower() == "true") {
                                       AddOrUpdatePerson(ReadJSONField(sName, "name"), "http://image.tmdb.org/t/p/original" + ReadJSONField(sName, "profile_path"));
                                    }
                                 }
                              }
                           }
                        } catch {
                        }

                        // The first entry whose job is "director" (case-insensitive) wins; later
                        // directors are ignored.
                        if(string.IsNullOrEmpty(info.Director)) {
                           if(ReadJSONField(sName, "job").ToLower() == "director") {
                              info.Director = ReadJSONField(sName, "name");
                           }
                        }
                        // Any department beginning with "writ" (for example "Writing") adds that
                        // person to the writers list, so a writer credited twice appears twice.
                        if(ReadJSONField(sName, "department").ToLower().StartsWith("writ")) {
                           TempWriters = TempWriters + ReadJSONField(sName, "name") + "|";
                        }
                     }
                  }
               }
            }
            if(TempWriters.Length > 0) { info.Writers = MCM_Common.Utils.SubStrings(TempWriters, "|"); }

            // genres
            sGenres = string.Empty;
            TempSplit = MCM_Common.Utils.SubStrings(MCM_Common.Utils.ChopperBlank(sJSON3, "\"genres\":[", "]"), "{");
            foreach(string sThisGenre in TempSplit) {
               if(ReadJSONField(sThisGenre, "name") != string.Empty) {
                  sGenres = sGenres + ReadJSONField(sThisGenre, "name") + "|";
               }
            }
            // "X-Rated" is appended unless it is already among the genres.
            if(!sGenres.Contains("X-Rated")) { sGenres += "|X-Rated"; }
            info.AllGenres = MCM_Common.Utils.SubStrings(sGenres, "|");

            // studios
            TempSplit = MCM_Common.Utils.SubStrings(MCM_Common.Utils.ChopperBlank(sJSON3, "\"production_companies\":[", "]"), "{");
            foreach(string sStudioID in TempSplit) {
               if(ReadJSONField(sStudioID, "name") != string.Empty) {
                  info.Studios = info.Studios + ReadJSONField(sStudioID, "name") + "|";
               }
            }
            // Studio names are joined with "|", and the trailing separator is removed.
            info.Studios = info.Studios.TrimEnd(new char[] { '|' });

            info.Budget = ReadJSONField(sJSON3, "budget");
            info.IMDB_ID = ReadJSONField(sJSON3, "imdb_id");
            info.IMDBscore = ReadJSONField(sJSON3, "vote_average");
            // The certification is chosen from the releases reply included in sJSON3; see
            // CertificationToUse for the country rules.
            info.MPAArating = CertificationToUse(sJSON3);
            info.Revenue = ReadJSONField(sJSON3, "revenue");
            info.Runtime = ReadJSONField(sJSON3, "runtime");
            info.Summary = ReadJSONField(sJSON3, "overview");
            info.Title = ReadJSONField(sJSON3, "title");
            info.Original_Title = ReadJSONField(sJSON3, "original_title");
            info.TMDB_ID = ReadJSONField(JSON_StripSubparts(sJSON3), "id");
            info.Year = MCM_Common.Utils.SafeYear(ReadJSONField(sJSON3, "release_date"));
            try {
               // Backdrops and posters are looked up by the TMDB_ID read from the reply rather
               // than by the ids passed in, so they follow any id correction made in
               // API3__GetMovieInfo_Full.
               info.Backdrops = GetAllBackdrops(info.TMDB_ID, string.Empty);
            } catch {
            }
            info.Country = MCM_Common.Utils.ChopperBlank(sJSON3, "\"production_countries\":[{\"iso_3166_1\":\"", "\"");
            info.Language = MCM_Common.Utils.ChopperBlank(sJSON3, "\"spoken_languages\":[{\"iso_639_1\":\"", "\"");
            // BackdropURL takes the first entry, which is the top-priority backdrop or the error
            // marker if GetAllBackdrops failed.
            if(info.Backdrops.Length > 0) { info.BackdropURL = info.Backdrops[0]; }

            info.NumberOfVotes = ReadJSONField(sJSON3, "vote_count");
            info.Plot = info.Summary;
            try {
               info.PosterURL = GetAllPosters(info.TMDB_ID, string.Empty)[0];
            } catch {
            }

            info.TagLine = ReadJSONField(sJSON3, "tagline");

            // Takes the first YouTube trailer object and reads its "source" value. The code then
            // turns that into a watch URL, and the two Chopper calls cut off anything from a
            // leftover quote or comma onward.
            info.Trailer = MCM_Common.Utils.UnHTML(MCM_Common.Utils.ChopperBlank(MCM_Common.Utils.ChopperBlank(sJSON3, "\"youtube\":[{\"name\":", "\"}"), "\"source\":\"", null));
            if(!string.IsNullOrEmpty(info.Trailer)) {
               info.Trailer = "http://www.youtube.com/watch?v=" + info.Trailer.Trim() + "&has_verified=1";
               info.Trailer = MCM_Common.Utils.Chopper(info.Trailer, null, "\"");
               info.Trailer = MCM_Common.Utils.Chopper(info.Trailer, null, ",");
            }

            info.Website = ReadJSONField(sJSON3, "homepage");
            info.TheatricalRelease = ReadJSONField(sJSON3, "release_date");

            info.Extra = "Popularity||" + ReadJSONField(sJSON3, "popularity") + "**";
            info.Extra += "VoteCount||" + ReadJSONField(sJSON3, "vote_count") + "**";
            // The collection id is read from belongs_to_collection. The same value is stored as
            // both TMDbCollectionId and CollectionNumber, and it is 0 when the field is missing or
            // unparsable, in which case no collection lookup is made.
            iTemp = MCM_Common.Utils.CInt(MCM_Common.Utils.ChopperBlank(sJSON3, "\"belongs_to_collection\":{\"id\":", ",").Trim());
            sRaw = iTemp.ToString();
            info.Extra += "TMDbCollectionId||" + sRaw + "**";
            info.Extra += "CollectionNumber||" + sRaw + "**";
            if(MCM_Common.Utils.CInt(sRaw) > 0) {
               string sCollectionName = MCM_Common.Utils.ChopperBlank(GetRawCollectionDetails(sRaw), ",\"name\":\"", "\"");
               // Strips a trailing " collection" of 11 characters, matched case-insensitively. For
               // example, a collection named "Foo Collection" is stored as "Foo".
               try { if(sCollectionName.ToLower().EndsWith(" collection")) { sCollectionName = sCollectionName.Substring(0, sCollectionName.Length - 11); } } catch { }
               if(sCollectionName.Trim().Length > 0) {
                  info.Extra += "CollectionName||" + sCollectionName + "**";
               }
            }

            sSlugLine = string.Empty;
            // Keywords are the keyword reply's array split on each {"id": entry. Non-empty names
            // are joined with "@@", and the stray separators at the ends are trimmed before
            // storing.
            foreach(string sKW in MCM_Common.Utils.SubStrings(MCM_Common.Utils.ChopperBlank(sJSON3, ",\"keywords\":[", "]}"), "{\"id\":")) {
               if(sKW.Contains("\"name\":\"")) {
                  string sKeyword = MCM_Common.Utils.ChopperBlank(sKW, "\"name\":\"", "\"").Trim();
                  if(!string.IsNullOrEmpty(sKeyword)) { sSlugLine = sSlugLine + sKeyword + "@@"; }
               }
            }
            if(sSlugLine.Trim(new Char[] { '@' }).Length > 0) {
               info.Extra += "Keywords||" + sSlugLine.Trim(new Char[] { '@' }) + "**";
            }


            // info has been fetched, but we have to get similar movies from a separate call
            sSimilar = API3__GetSimilarMovieInfo(info.TMDB_ID);

            string similarmoviesall = string.Empty;
            // Similar titles are split on the start of each "adult" key. Pieces whose adult flag
            // is true are skipped, so only entries not flagged adult are listed, joined with "@@".
            foreach(string sKW in MCM_Common.Utils.SubStrings(sSimilar, "{\"ad")) {
               if(sKW.Contains("\"title\":\"") && !sKW.Contains("ult\":true,")) {
                  string sMovie = MCM_Common.Utils.ChopperBlank(sKW, "\"title\":\"", "\"").Trim();
                  if(!string.IsNullOrEmpty(sMovie)) { similarmoviesall = similarmoviesall + sMovie + "@@"; }
               }
            }
            if(similarmoviesall.Trim(new Char[] { '@' }).Length > 0) {
               info.Extra += "SimilarMovies||" + similarmoviesall.Trim(new Char[] { '@' }) + "**";
            }
         } catch(Exception ex) {
            MCM_Common.Utils.Logger(MCM_Common.Utils.GetAllErrorDetails(ex));
         }

         return MCM_Common.Utils.SerializeObject(info);
      }

      /// <summary>
      /// FetchByIDs and FetchByIDsNoImages make the same call, and so do the two quiet variants;
      /// the only difference between the pairs is bQuiet.
      /// </summary>
      public static string FetchByIDs(string sLocalID, string sExternalID) { return FetchByIDs_V3(sLocalID, sExternalID, false); }
      public static string FetchByIDsNoImages(string sLocalID, string sExternalID) { return FetchByIDs_V3(sLocalID, sExternalID, false); }
      public static string FetchByIDsQuietly(string sLocalID, string sExternalID) { return FetchByIDs_V3(sLocalID, sExternalID, true); }
      public static string FetchByIDsNoImagesQuietly(string sLocalID, string sExternalID) { return FetchByIDs_V3(sLocalID, sExternalID, true); }

      /// <summary>
      /// The TMDb language code from the app settings, defaulting to "en". A setting of "sl" is
      /// replaced by "sk" before use.
      /// </summary>
      private static string LanguageID {
         get {
            string sLang = MCM_Common.Utils.GetAppSetting("TMDb_LanguageAbbreviation");
            if(string.IsNullOrEmpty(sLang)) { sLang = "en"; }
            if(sLang == "sl") { sLang = "sk"; }
            return sLang;
         }
      }

      /// <summary>
      /// Used only in the log message shown when the configured language is not available.
      /// </summary>
      private static string LanguageName {
         get {
            string sLang = MCM_Common.Utils.GetAppSetting("TMDb_LanguageName");
            if(string.IsNullOrEmpty(sLang)) { sLang = "English"; }
            return sLang;
         }
      }

      /// <summary>
      /// The country whose certification is preferred, defaulting to "US".
      /// </summary>
      private static string CertificationCountryCode {
         get {
            string sCC = MCM_Common.Utils.GetAppSetting("TMDb_CountryAbbreviation");
            if(string.IsNullOrEmpty(sCC)) { sCC = "US"; }
            return sCC;
         }
      }

      /// <summary>
      /// Splits the text on "},{" so each release entry is its own piece, then makes up to three
      /// passes. Pass 1 takes the certification of the configured country. Pass 2 runs only when
      /// that setting is "UK" and takes the "GB" entry. Pass 3 runs only when it is "GB" and takes
      /// a "UK" entry. Example: with "UK" configured and only a GB release listed, pass 1 finds
      /// nothing and pass 2 returns the GB rating. Once output is set, every later loop breaks at
      /// once. It returns empty if nothing matches.
      /// </summary>
      private static string CertificationToUse(string input) {
         string output = string.Empty;
         try {
            string[] sJSON = MCM_Common.Utils.SubStrings(input, "},{");
            for(int j = 1; j <= 3; j++) {
               foreach(string s in sJSON) {
                  if(!string.IsNullOrEmpty(output)) { break; }
                  if(s.Contains("\"certification\"") && s.Contains("\"iso_3166_1\"")) {
                     if(j == 1 && s.Contains("\"iso_3166_1\":\"" + CertificationCountryCode + "\"")) { output = MCM_Common.Utils.ChopperBlank(s, "\"certification\":\"", "\""); }
                     if(j == 2 && (CertificationCountryCode == "UK") && s.Contains("\"iso_3166_1\":\"GB\"")) { output = MCM_Common.Utils.ChopperBlank(s, "\"certification\":\"", "\""); }
                     if(j == 3 && (CertificationCountryCode == "GB") && s.Contains("\"iso_3166_1\":\"UK\"")) { output = MCM_Common.Utils.ChopperBlank(s, "\"certification\":\"", "\""); }
                  }
               }
            }
         } catch { }
         return output;
      }

      /// <summary>
      /// The configuration reply is fetched once and reused for every later call; an empty reply or
      /// a failure marker is fetched again the next time.
      /// </summary>
      static string _ConfigJSON = string.Empty;
      private static string API3__Config {
         get {
            if(string.IsNullOrEmpty(_ConfigJSON) || _ConfigJSON.StartsWith("[timeout]") || _ConfigJSON.StartsWith("[exception: "))
               _ConfigJSON = MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/configuration?api_key=" + API_Key);

            return _ConfigJSON;
         }
      }

      /// <summary>
      /// "en" is always treated as available with no request. Any other language costs one
      /// translations request per lookup.
      /// </summary>
      private static bool API3__PreferredLanguageAvailable(string sID) {
         if(LanguageID == "en") { return true; }
         return MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/movie/" + sID.Trim() + "/translations?api_key=" + API_Key).Contains("\"iso_639_1\":\"" + LanguageID + "\"");
      }

      /// <summary>
      /// Concatenates the movie record (in LanguageID when a translation exists, otherwise with no
      /// language parameter) and the casts, images, releases, trailers and keywords replies. The
      /// replies are separated by "\r\n**[[]]**\r\n", which FetchByIDs_V3 relies on to split them
      /// back apart.
      /// </summary>
      private static string API3__GetMovieInfo_Full(string sID, bool bQuiet) {
         string result = string.Empty;
         if(API3__PreferredLanguageAvailable(sID)) {
            result = result + MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/movie/" + sID.Trim() + "?api_key=" + API_Key + "&language=" + LanguageID) + "\r\n**[[]]**\r\n";
         } else {
            if(!bQuiet) { MCM_Common.Utils.Logger(Tag + "<color=#800000>The configured language (" + LanguageName + ") isn't available for this title, so English will be used instead."); }
            result = result + MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/movie/" + sID.Trim() + "?api_key=" + API_Key) + "\r\n**[[]]**\r\n";
         }

         // new layer of protection against IDs that don't match.
         // example: "AD">"Assylum Down Under"


         string sTMP = ReadJSONField(JSON_StripSubparts(result), "id");
         // The five follow-up requests use the id read from the first reply's top-level fields, so
         // they describe the same movie the record came back for.
         if(sTMP != "") { sID = sTMP; }

         result = result + MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/movie/" + sID.Trim() + "/casts?api_key=" + API_Key) + "\r\n**[[]]**\r\n";
         result = result + MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/movie/" + sID.Trim() + "/images?api_key=" + API_Key) + "\r\n**[[]]**\r\n";
         result = result + MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/movie/" + sID.Trim() + "/releases?api_key=" + API_Key) + "\r\n**[[]]**\r\n";
         result = result + MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/movie/" + sID.Trim() + "/trailers?api_key=" + API_Key) + "\r\n**[[]]**\r\n";
         result = result + MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/movie/" + sID.Trim() + "/keywords?api_key=" + API_Key) + "\r\n**[[]]**\r\n";

         return result;
      }

      private static string API3__GetSimilarMovieInfo(string sID) {
         return MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/movie/" + sID.Trim() + "/similar_movies?api_key=" + API_Key);
      }

      private static string API3__GetMovieInfo_Quick(string sID) {
         return MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/movie/" + sID.Trim() + "?api_key=" + API_Key);
      }

      private static string _LastImageSearch = string.Empty;
      private static string _Images = string.Empty;
      /// <summary>
      /// Single-entry cache: the key is the trimmed id, plus "R" when the request is
      /// language-restricted. Example: asking for id 5 restricted, then unrestricted, then
      /// restricted again makes three requests, because each call replaces the cached key.
      /// </summary>
      private static string API3__GetMovieImages(string sID, bool restrict_to_language = false) {
         if(_LastImageSearch == sID.Trim() + (restrict_to_language ? "R" : "")) {
            return _Images;
         }
         _LastImageSearch = sID.Trim() + (restrict_to_language ? "R" : "");
         string lang = restrict_to_language ? "&language=" + LanguageID : "";
         _Images = MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/movie/" + sID.Trim() + "/images?api_key=" + API_Key + lang);
         return _Images;
      }

      /// <summary>
      /// Fetches page 1 with adult titles included, then every further page the reply reports, and
      /// returns all replies concatenated as one string. Example: total_pages 3 gives extraPages 2,
      /// so pages 2 and 3 are appended. A failure on an extra page is skipped and the pages already
      /// fetched are kept.
      /// </summary>
      private static string API3__Search(string sTitle) {
         string RunningTotal = MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/search/movie?api_key=" + API_Key + "&query=" + HttpUtility.UrlEncode(MCM_Common.Utils.FixTitleForSearching_KeepStopWords(sTitle)) + "&include_adult=true");
         int extraPages = MCM_Common.Utils.CInt(MCM_Common.Utils.ChopperBlank(RunningTotal, "\"total_pages\":", ",")) - 1;
         if(extraPages > 0) {
            for(int i = 0; i < extraPages; i++) {
               try {
                  RunningTotal += MCM_Common.Utils.PageFetch("http://api.themoviedb.org/3/search/movie?api_key=" + API_Key + "&page=" + (i + 2).ToString() + "&query=" + HttpUtility.UrlEncode(MCM_Common.Utils.FixTitleForSearching_KeepStopWords(sTitle)) + "&include_adult=true");
               } catch { }
            }
         }
         return RunningTotal;
      }

      /// <summary>
      /// Selects whether person folders are nested under a first-letter subfolder (New) or placed
      /// directly under the people folder (Old).
      /// </summary>
      enum ImagesByNameModes {
         Old,
         New
      }

      /// <summary>
      /// Old only when the ImagesByNameMode setting is "old" (trimmed, case-insensitive). Any other
      /// value, or an error reading it, gives New.
      /// </summary>
      private static ImagesByNameModes ImagesByNameMode {
         get {
            try {
               if(MCM_Common.Utils.GetAppSetting("ImagesByNameMode").Trim().ToLower() == "old") {
                  return ImagesByNameModes.Old;
               }
            } catch { }
            return ImagesByNameModes.New;
         }
      }
      /// <summary>
      /// Returns the folder for one person's picture and, when auto_create is set, creates any
      /// missing folders on the way. A ThumbnailLocation setting that points to an existing folder
      /// is used as the root. Otherwise the root is the ProgramData folder under
      /// MediaBrowser\ImagesByName\People. Example in New mode with no ThumbnailLocation: a name
      /// beginning with "Ñ" is filed under ...\People\N\ followed by the transliterated name. It
      /// returns empty if the ProgramData folder is missing or an exception occurs, for example
      /// when the name is empty and the first-letter Substring throws.
      /// </summary>
      private static string ImagesByNamePath(string sName, bool auto_create) {
         string thumbspath;
         thumbspath = string.Empty;
         string sThumbLocation = string.Empty;
         if(Utils.GetAppSetting("ThumbnailLocation") != string.Empty && DiskTools.DirectoryExists(Utils.GetAppSetting("ThumbnailLocation"))) {
            sThumbLocation = Utils.GetAppSetting("ThumbnailLocation");
         }


         thumbspath = Utils.ProgramDataFolder.Trim();
         // The name is made filename-safe first, then the accented letters below are replaced with
         // plain ASCII ones, so the folder name and its first-letter folder use unaccented
         // characters.
         sName = Utils.GetValidFilename(sName);


         sName = sName.Replace("À", "A");
         sName = sName.Replace("Â", "A");
         sName = sName.Replace("Ã", "A");
         sName = sName.Replace("Ä", "A");
         sName = sName.Replace("Å", "A");
         sName = sName.Replace("Æ", "Ae");
         sName = sName.Replace("Ç", "C");
         sName = sName.Replace("È", "E");
         sName = sName.Replace("É", "E");
         sName = sName.Replace("Ê", "E");
         sName = sName.Replace("Ë", "E");
         sName = sName.Replace("Ì", "I");
         sName = sName.Replace("Í", "I");
         sName = sName.Replace("Î", "I");
         sName = sName.Replace("Ï", "I");
         sName = sName.Replace("Ð", "D");
         sName = sName.Replace("Ñ", "N");
         sName = sName.Replace("Ò", "O");
         sName = sName.Replace("Ó", "O");
         sName = sName.Replace("Ô", "O");
         sName = sName.Replace("Õ", "O");
         sName = sName.Replace("Ö", "O");
         sName = sName.Replace("×", "x");
         sName = sName.Replace("Ø", "O");
         sName = sName.Replace("Ù", "U");
         sName = sName.Replace("Ú", "U");
         sName = sName.Replace("Û", "U");
         sName = sName.Replace("Ü", "U");
         sName = sName.Replace("Ý", "Y");
         sName = sName.Replace("ß", "B");
         sName = sName.Replace("à", "a");
         sName = sName.Replace("á", "a");
         sName = sName.Replace("â", "a");
         sName = sName.Replace("ã", "a");
         sName = sName.Replace("ä", "a");
         sName = sName.Replace("å", "a");
         sName = sName.Replace("æ", "ae");
         sName = sName.Replace("ç", "c");
         sName = sName.Replace("è", "e");
         sName = sName.Replace("é", "e");
         sName = sName.Replace("ê", "e");
         sName = sName.Replace("ë", "e");
         sName = sName.Replace("ì", "i");
         sName = sName.Replace("í", "i");
         sName = sName.Replace("î", "i");
         sName = sName.Replace("ï", "i");
         sName = sName.Replace("ð", "s");
         sName = sName.Replace("ñ", "n");
         sName = sName.Replace("ò", "o");
         sName = sName.Replace("ó", "o");
         sName = sName.Replace("ô", "o");
         sName = sName.Replace("õ", "o");
         sName = sName.Replace("ö", "o");
         sName = sName.Replace("ø", "o");
         sName = sName.Replace("ù", "u");
         sName = sName.Replace("ú", "u");
         sName = sName.Replace("û", "u");
         sName = sName.Replace("ü", "u");
         sName = sName.Replace("ý", "y");
         sName = sName.Replace("ÿ", "y");

         try {
            if(sThumbLocation == string.Empty) {
               if(thumbspath.Length > 0 && DiskTools.DirectoryExists(thumbspath)) {
                  if(auto_create) {
                     // Parent folders are created top-down, because each level must exist before
                     // the next is made.
                     if(!DiskTools.DirectoryExists(thumbspath + "\\MediaBrowser")) { Directory.CreateDirectory(thumbspath + "\\MediaBrowser"); }
                     if(!DiskTools.DirectoryExists(thumbspath + "\\MediaBrowser\\ImagesByName")) { Directory.CreateDirectory(thumbspath + "\\MediaBrowser\\ImagesByName"); }
                     if(!DiskTools.DirectoryExists(thumbspath + "\\MediaBrowser\\ImagesByName\\People")) { Directory.CreateDirectory(thumbspath + "\\MediaBrowser\\ImagesByName\\People"); }
                  }

                  string ilbn_extra_path = string.Empty;
                  if(ImagesByNameMode == ImagesByNameModes.New) {
                     ilbn_extra_path = sName.Substring(0, 1) + "\\";
                     if(auto_create) {
                        if(!DiskTools.DirectoryExists(thumbspath + "\\MediaBrowser\\ImagesByName\\People\\" + (sName.Substring(0, 1)))) { Directory.CreateDirectory(thumbspath + "\\MediaBrowser\\ImagesByName\\People\\" + sName.Substring(0, 1)); }
                     }
                  }
                  if(auto_create) {
                     if(!DiskTools.DirectoryExists(thumbspath + "\\MediaBrowser\\ImagesByName\\People\\" + ilbn_extra_path + sName.Trim())) { Directory.CreateDirectory(thumbspath + "\\MediaBrowser\\ImagesByName\\People\\" + ilbn_extra_path + sName.Trim()); }
                  }
                  return thumbspath + "\\MediaBrowser\\ImagesByName\\People\\" + ilbn_extra_path + sName.Trim();
               }
            } else {
               string ilbn_extra_path = string.Empty;
               if(ImagesByNameMode == ImagesByNameModes.New) {
                  ilbn_extra_path = sName.Substring(0, 1) + "\\";
                  if(auto_create) {
                     if(!DiskTools.DirectoryExists(sThumbLocation + "\\" + sName.Substring(0, 1))) { Directory.CreateDirectory(sThumbLocation + "\\" + sName.Substring(0, 1)); }
                  }
               }
               if(auto_create) {
                  if(!DiskTools.DirectoryExists(sThumbLocation + "\\" + ilbn_extra_path + sName.Trim())) { Directory.CreateDirectory(sThumbLocation + "\\" + ilbn_extra_path + sName.Trim()); }
               }
               return sThumbLocation + "\\" + ilbn_extra_path + sName.Trim();
            }
         } catch(Exception e) {
            Utils.Logger("<color=#ff0000>Exception: " + e.GetType().ToString() + "\r\n" + e.Message + "</color>");
         }
         return string.Empty;
      }

      /// <summary>
      /// Downloads a person's photo to folder.jpg in their folder, creating the folder. It does
      /// nothing when the URL is empty or is just the image prefix with no profile path, and it
      /// never overwrites an existing folder.jpg or folder.png. Download errors are logged, not
      /// thrown.
      /// </summary>
      private static void AddOrUpdatePerson(string sName, string sPersonURL) {
         string destmp;
         destmp = string.Empty;
         if(string.IsNullOrEmpty(sPersonURL)) { return; }
         if(sPersonURL == "http://image.tmdb.org/t/p/original/") { return; }
         destmp = ImagesByNamePath(sName, true);
         if(string.IsNullOrEmpty(destmp)) { return; }
         try {
            if(!DiskTools.FileExists(destmp + "\\folder.jpg") && !DiskTools.FileExists(destmp + "\\folder.png")) {
               Utils.Logger(Tag + "fetching cast/crew \"" + sName + "\"");
               string sTMP = sPersonURL;
               if(sTMP != "") {
                  using(WebClient wc = new WebClient()) {
                     wc.DownloadFile(sTMP, destmp + "\\folder.jpg");
                  }
               }
            }
         } catch(Exception e) {
            Utils.Logger("<color=#ff0000>Exception: " + e.GetType().ToString() + "\r\n" + e.Message + "</color>");
         }
      }

      /// <summary>
      /// Returns the top-priority poster URL from GetAllPosters, or empty if that lookup throws.
      /// </summary>
      private static string FindBestPoster(string LocalID) {
         try {
            return GetAllPosters(LocalID, string.Empty)[0];
         } catch { }
         return string.Empty;
      }

      /// <summary>
      /// Reads the value that follows the first occurrence of "field": in the text, which may be
      /// inside a nested object, so callers strip sub-objects when that matters. It returns empty
      /// when the key is absent or anything throws.
      /// </summary>
      private static string ReadJSONField(string sJSON, string sField) {
         string val;
         try {
            if(!sJSON.Contains("\"" + sField.Trim() + "\":")) { return string.Empty; }
            val = MCM_Common.Utils.ChopperBlank(sJSON, "\"" + sField.Trim() + "\":", null);
            // Quoted value: skips escaped quotes, cuts at the first unescaped quote, then
            // unescapes them. Example: "title":"A \"B\" C","x" gives A "B" C.
            if(val.StartsWith("\"")) {
               val = val.Substring(1);
               for(int i = 0; i < val.Length; i++) {
                  if(val[i] == '\\' && val[i + 1] == '"') {
                     i++;
                  } else if(val[i] == '"') {
                     val = val.Substring(0, i);
                     break;
                  }
               }
               val = val.Replace("\\\"", "\"");
            } else {
               // Unquoted value: keeps leading characters that are digits or "." and stops at the
               // first other one, so "runtime":95, gives 95.
               for(int i = 0; i < val.Length; i++) {
                  if(MCM_Common.Utils.CInt(val[i]) <= 0 && val[i] != '0' && val[i] != '.') {
                     val = val.Substring(0, i);
                     break;
                  }
               }
            }
            return MCM_Common.Utils.UnHTML(val);
         } catch { }
         return string.Empty;
      }

      /// <summary>
      /// Fetches the collection record in the configured language. The id is passed through CInt
      /// first, so a non-numeric value becomes whatever number CInt gives for it. Any failure
      /// returns empty.
      /// </summary>
      static string GetRawCollectionDetails(string collection_id) {
         try {
            string sBaseURL = "http://api.themoviedb.org/3/collection/";
            int cn = MCM_Common.Utils.CInt("" + collection_id);
            return MCM_Common.Utils.PageFetch(sBaseURL + cn.ToString() + "?api_key=" + API_Key + "&language=" + System.Web.HttpUtility.UrlEncode(LanguageID));
         } catch { }
         return string.Empty;
      }
   }
}
