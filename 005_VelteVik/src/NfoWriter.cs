/*
 * Builds plain-text NFO metadata files for a cached media item and writes them as UTF-8 beside its
 * video files. WriteNfo loads the cache and then branches: a movie or adult item yields one file
 * next to cache.VideoFile, while a TV series yields one file per episode in each expandable
 * directory that PluginSerializer lists. Both branches append XML-like elements to a string,
 * taking values from cache fields, cache.xml and episode metadata, and pass person and genre names
 * through FormatPersonName. Every error is swallowed, so a failed run shows up only as missing or
 * unchanged files.
 */
using System;
using System.IO;
using System.Security;
using System.Text;
using VelteVik;
using VelteVik.Common;

/// <summary>
/// Holds no state of its own; all the work happens in the static WriteNfo.
/// </summary>
internal sealed class NfoWriter
{
	public NfoWriter()
	{
	}

	/// <summary>
	/// Writes the NFO output for one cache entry, choosing the movie path or the TV path from its
	/// metadata flags, and does nothing if the item is neither.
	/// </summary>
	public static void WriteNfo(MCMCache cache)
    {
        // Any exception ends the whole run silently. On the movie path nothing reaches disk before
        // the final WriteAllText, so a failure part-way through leaves no partial file.
        try
        {
            // If the directory in cache.ewi does not exist, the method stops before any loading or
            // writing.
            if (!FileHelper.DirectoryExists(cache.ewi))
            {
                return;
            }
            // These three calls come before any cache field or cache.xml value is read below, so
            // every later read sees the loaded state.
            cache.fbg(MCMCache.CacheLoadMode.Default);
            cache.xml.Load();
            cache.idj(cache.FileOrFolder);
            // The path stays empty unless a video file is known, and an empty path stops the movie
            // branch at the check below.
            string nfoPath = string.Empty;
            if (cache.MetaData_IsMovieOrAdult)
            {
                if (!string.IsNullOrEmpty(cache.VideoFile))
                {
                    FastFileInfo fastFileInfo = new FastFileInfo(cache.VideoFile);
                    // The NFO sits in the video's directory and is named from GetFileName plus
                    // ".nfo". For a directory "D:\Movies" and a name "X", the path becomes
                    // "D:\Movies\X.nfo".
                    nfoPath = fastFileInfo.GetDirectoryPath() + Path.DirectorySeparatorChar + fastFileInfo.GetFileName() + ".nfo";
                }
                if (string.IsNullOrEmpty(nfoPath))
                {
                    return;
                }
                // Elements are appended in a fixed order with no root element. Free-text values go
                // through SecurityElement.Escape, so characters such as & and < are written as
                // entities.
                string content = string.Empty;
                content = content + "<title>" + SecurityElement.Escape(cache.Title) + "</title>";
                content = content + "<originaltitle>" + SecurityElement.Escape(cache.Title) + "</originaltitle>";
                content += "<isuserclosed>False</isuserclosed>";
                content = content + "<year>" + SecurityElement.Escape(cache.Year) + "</year>";
                content += "<sorttitle />";
                content = content + "<plot>" + SecurityElement.Escape(cache.Description) + "</plot>";
                // The id is the numeric form of TMDB_ID, formatted with a format string from the
                // string table.
                content = content + "<id>" + Utils.ffy(cache.TMDB_ID).ToString(StringTable.emz(-2124212745)) + "</id>";
                // DateTime.Parse throws on a missing or unparseable rating_date, and the catch
                // then writes an empty releasedate element, so the tag is present either way.
                try
                {
                    content = content + "<releasedate>" + DateTime.Parse(cache.xml.GetValue("rating_date")).ToString("yyyy-MM-dd") + "</releasedate>";
                }
                catch
                {
                    content += "<releasedate></releasedate>";
                }
                content += "<thumb />";
                // The bits add up independently. Flag 2 is set when the first character of
                // rating_code gives 2 or more through Utils.ffy, and flag 4096 is set when
                // VideoBitRate is at least 1200. With both set the value is 4098.
                int flags = 0;
                // The length check comes first so that Substring(0, 1) is never called on an empty
                // code.
                if (cache.xml.GetValue("rating_code").Length > 0 && Utils.ffy(cache.xml.GetValue("rating_code").Substring(0, 1)) >= 2)
                {
                    flags += 2;
                }
                if (Utils.ffy(cache.xml.GetValue("VideoBitRate")) >= 1200)
                {
                    flags += 4096;
                }
                content = content + "<videoflags>" + flags.ToString() + "</videoflags>";
                // Takes 1.3 off the user rating, truncates toward zero, then clamps the result to
                // 1..7. For example, 8.5 gives 7.2 and then 7; 5.0 gives 3.7 and then 3; 2.0 gives
                // 0.7, then 0, and is raised to 1.
                int rating = (int)(Utils.ifl(cache.xml.GetValue("user_rating")) - 1.3);
                if (rating < 1)
                {
                    rating = 1;
                }
                if (rating > 7)
                {
                    rating = 7;
                }
                content = content + "<scrapperRating>" + rating.ToString() + "</scrapperRating>";
                // Walks the pieces cut from a section of the cache XML at the actor-name marker.
                // Only pieces that carry the server-response marker can add a countries element,
                // and empty extracts are skipped.
                foreach (string relation in Utils.ifr(Utils.ffy(cache.xml.GetXml(), StringTable.emz(-2124247948), StringTable.emz(-2124247965), 0, true), "=cm_actor_name=:"))
                {
                    if (relation.Contains("=Server_Response=:"))
                    {
                        try
                        {
                            string country = Utils.ffy(relation, string.Empty, "=Server_Response=:", 0, true).Trim();
                            if (country.Trim() != string.Empty)
                            {
                                content = content + "<countries>" + country.Trim() + "</countries>";
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // The director is written only when present, in the reordered form that
                // FormatPersonName produces.
                if (cache.Director.Length > 0)
                {
                    content = content + "<director>" + FormatPersonName(cache.Director) + "</director>";
                }
                // Unlike the other text fields, genres is copied as it is stored, without escaping
                // or reformatting.
                if (cache.xml.GetValue("genres").Length > 0)
                {
                    content = content + "<genre>" + cache.xml.GetValue("genres") + "</genre>";
                }
                // Only pieces carrying the job-name marker are examined. One becomes a credits
                // element only when its Use_By_User value is non-blank and its Person value reads
                // "yes", ignoring case and surrounding spaces.
                foreach (string job in Utils.ifr(Utils.ffy(cache.xml.GetXml(), StringTable.emz(-2124246237), StringTable.emz(-2124246317), 0, true), "job_name=Screenplay=,=job=:"))
                {
                    if (job.Contains("=job_name=:"))
                    {
                        try
                        {
                            string personName = Utils.ffy(job, "=cm_actor_name=:", StringTable.emz(-2124246384), 0, true);
                            string usedByUser = Utils.ffy(job, "=Use_By_User=:", StringTable.emz(-2124246341), 0, true);
                            string isPerson = Utils.ffy(job, "=Person=:", StringTable.emz(-2124246362), 0, true);
                            if (usedByUser.Trim() != string.Empty && isPerson.Trim().ToLower() == "yes")
                            {
                                content = content + "<credits>" + FormatPersonName(personName.Trim()) + "</credits>";
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // The rating code is normalised by trimming, upper-casing and removing "NOT RATED"
                // and "NOT RATE D", so " pg13 " becomes "PG13" and matches the PG-13 case.
                string ratingCode = cache.xml.GetValue("rating_code").Trim().ToUpper().Replace("NOT RATED", string.Empty)
                    .Replace("NOT RATE D", string.Empty);
                // Exactly one mpaa element is appended. Codes that match no case or table entry
                // fall through to "Not Rated".
                switch (ratingCode)
                {
                    case "G":
                        content += "<mpaa>G</mpaa>";
                        break;
                    case "PG":
                        content += "<mpaa>PG</mpaa>";
                        break;
                    case "PG13":
                    case "TV14":
                        content += "<mpaa>PG-13</mpaa>";
                        break;
                    case "R":
                    case "TVMA":
                        content += "<mpaa>R</mpaa>";
                        break;
                    case "NC17":
                        content += "<mpaa>NC-17</mpaa>";
                        break;
                    default:
                        if (ratingCode == StringTable.emz(-2124165604) || ratingCode == StringTable.emz(-2124165621) || ratingCode == StringTable.emz(-2124165627) || ratingCode == StringTable.emz(-2124165584))
                        {
                            content += "<mpaa>G</mpaa>";
                        }
                        else if (ratingCode == StringTable.emz(-2124165590))
                        {
                            content += "<mpaa>PG</mpaa>";
                        }
                        else if (ratingCode == StringTable.emz(-2124168762) || ratingCode == StringTable.emz(-2124168718) || ratingCode == StringTable.emz(-2124168721))
                        {
                            // This branch appends a whole stored string from the table rather than
                            // a literal mpaa element.
                            content += StringTable.emz(-2124168844);
                        }
                        else
                        {
                            content += "<mpaa>Not Rated</mpaa>";
                        }
                        break;
                }
                // WriteAllText replaces any existing NFO, so the movie path always refreshes its
                // file, unlike the TV path.
                File.WriteAllText(nfoPath, content, Encoding.UTF8);
            }
            else if (cache.MetaData_IsTVSeries)
            {
                // Only directories flagged ShouldExpand are searched for episodes.
                foreach (MediaDirectory mediaDirectory in PluginSerializer.ListDirectories(cache.FileOrFolder))
                {
                    if (mediaDirectory.ShouldExpand)
                    {
                        foreach (MediaEpisode mediaEpisode in PluginSerializer.ListEpisodes(mediaDirectory.dir_fullname))
                        {
                            string episodeContent = string.Empty;
                            // The per-episode try means a failure on one episode skips only that
                            // file, and the loop carries on with the rest.
                            try
                            {
                                FastFileInfo episodeFileInfo = new FastFileInfo(mediaEpisode.VideoFile);
                                string episodeNfoPath = episodeFileInfo.GetDirectoryPath() + Path.DirectorySeparatorChar + episodeFileInfo.GetFileName() + ".nfo";
                                // An existing episode NFO is never overwritten, so reruns write
                                // only the files that are missing.
                                if (!FileHelper.FileExists(episodeNfoPath))
                                {
                                    episodeContent = episodeContent + "<title>" + SecurityElement.Escape(cache.Title) + "</title>";
                                    episodeContent = episodeContent + "<originaltitle>" + SecurityElement.Escape(cache.Title) + "</originaltitle>";
                                    // "???" in the episode title and plot is turned into an
                                    // apostrophe before escaping.
                                    episodeContent = episodeContent + "<episodetitle>" + SecurityElement.Escape(mediaEpisode.Metadata.GetValue("title").Replace("???", "'")) + "</episodetitle>";
                                    episodeContent = episodeContent + "<season>" + Utils.ffy(mediaEpisode.Season) + "</season>";
                                    // The episode number is zero-padded to two digits, so 3 is
                                    // written as "03".
                                    episodeContent = episodeContent + "<episode>" + Utils.ffy(mediaEpisode.Episode).ToString("00") + "</episode>";
                                    episodeContent += "<isuserclosed>False</isuserclosed>";
                                    episodeContent = episodeContent + "<plot>" + SecurityElement.Escape(mediaEpisode.Description.Replace("???", "'")) + "</plot>";
                                    try
                                    {
                                        // Both dates come from the same rating_date string. A
                                        // parse failure writes both as empty elements, and since
                                        // the same text is parsed twice, either both dates are set
                                        // or neither is.
                                        episodeContent = episodeContent + "<aired>" + DateTime.Parse(mediaEpisode.Metadata.GetValue("rating_date")).ToString("dd MMMM yyyy") + "</aired>";
                                        episodeContent = episodeContent + "<releasedate>" + DateTime.Parse(mediaEpisode.Metadata.GetValue("rating_date")).ToString("yyyy-MM-dd") + "</releasedate>";
                                    }
                                    catch
                                    {
                                        episodeContent += "<aired></aired>";
                                        episodeContent += "<releasedate></releasedate>";
                                    }
                                    // The studio comes from the series-level Network and is
                                    // written without escaping.
                                    episodeContent = episodeContent + "<studio>" + cache.Network + "</studio>";
                                    // The rating is taken from the series XML, not from episode
                                    // metadata, so every episode gets the same mpaa value.
                                    string episodeRatingCode = cache.xml.GetValue("rating_code").Trim().ToUpper().Replace("NOT RATED", string.Empty)
                                        .Replace("NOT RATE D", string.Empty);
                                    switch (episodeRatingCode)
                                    {
                                        case "G":
                                            episodeContent += "<mpaa>G</mpaa>";
                                            break;
                                        case "PG":
                                            episodeContent += "<mpaa>PG</mpaa>";
                                            break;
                                        case "PG13":
                                        case "TV14":
                                            episodeContent += "<mpaa>PG-13</mpaa>";
                                            break;
                                        case "R":
                                        // Here NC17 maps to R, whereas the movie branch writes
                                        // NC-17 for it.
                                        case "NC17":
                                        case "TVMA":
                                            episodeContent += "<mpaa>R</mpaa>";
                                            break;
                                        default:
                                            if (episodeRatingCode == StringTable.emz(-2124165604) || episodeRatingCode == StringTable.emz(-2124165627))
                                            {
                                                episodeContent += "<mpaa>G</mpaa>";
                                            }
                                            else if (episodeRatingCode == StringTable.emz(-2124165621))
                                            {
                                                episodeContent += StringTable.emz(-2124169150);
                                            }
                                            else if (episodeRatingCode == StringTable.emz(-2124165584))
                                            {
                                                episodeContent += StringTable.emz(-2124169112);
                                            }
                                            else if (episodeRatingCode == StringTable.emz(-2124165590))
                                            {
                                                episodeContent += "<mpaa>PG</mpaa>";
                                            }
                                            else if (episodeRatingCode == StringTable.emz(-2124213474))
                                            {
                                                episodeContent += StringTable.emz(-2124168240);
                                            }
                                            else
                                            {
                                                episodeContent += "<mpaa>Not Rated</mpaa>";
                                            }
                                            break;
                                    }
                                    // The episode's own user_rating is written through the shared
                                    // format string, with none of the offset and clamping used for
                                    // movies.
                                    episodeContent = episodeContent + "<scrapperRating>" + Utils.ffy(mediaEpisode.Metadata.GetValue("user_rating")).ToString(StringTable.emz(-2124212745)) + "</scrapperRating>";
                                    // Countries are collected the same way as for movies, but
                                    // without a per-piece try, so a parse error here abandons this
                                    // episode.
                                    foreach (string relation in Utils.ifr(Utils.ffy(cache.xml.GetXml(), StringTable.emz(-2124247948), StringTable.emz(-2124247965), 0, true), "=cm_actor_name=:"))
                                    {
                                        string country = relation.Contains("=Server_Response=:") ? Utils.ffy(relation, string.Empty, "=Server_Response=:", 0, true) : string.Empty;
                                        if (country.Trim().Length > 0)
                                        {
                                            episodeContent = episodeContent + "<countries>" + country.Trim() + "</countries>";
                                        }
                                    }
                                    // The director element is always written, even when
                                    // director-primary is blank.
                                    episodeContent = episodeContent + "<director>" + FormatPersonName(mediaEpisode.Metadata.GetValue("director-primary").Trim()) + "</director>";
                                    // Each non-blank piece of the episode genres becomes its own
                                    // genre element, passed through FormatPersonName.
                                    foreach (string genre in Utils.ifr(mediaEpisode.Metadata.GetValue("genres"), ","))
                                    {
                                        if (genre.Trim().Length > 0)
                                        {
                                            episodeContent = episodeContent + "<genre>" + FormatPersonName(genre.Trim()) + "</genre>";
                                        }
                                    }
                                    // Credits come from the series-level Director value, one
                                    // element per non-blank piece.
                                    foreach (string credit in Utils.ifr(cache.xml.GetValue("Director"), ","))
                                    {
                                        if (credit.Trim().Length > 0)
                                        {
                                            episodeContent = episodeContent + "<credits>" + FormatPersonName(credit.Trim()) + "</credits>";
                                        }
                                    }
                                    foreach (string writer in Utils.ifr(mediaEpisode.Metadata.GetValue("Writer"), ","))
                                    {
                                        if (writer.Trim().Length > 0)
                                        {
                                            episodeContent = episodeContent + "<writer>" + FormatPersonName(writer.Trim()) + "</writer>";
                                        }
                                    }
                                    // Actor names are only trimmed and escaped, not reordered by
                                    // FormatPersonName.
                                    foreach (string actor in Utils.ifr(Utils.ffy(cache.xml.GetXml(), "=cm_actor_name=:", "=Server_Response=:", 0, true), ","))
                                    {
                                        if (actor.Trim().Length > 0)
                                        {
                                            episodeContent = episodeContent + "<actor><name>" + SecurityElement.Escape(actor.Trim()) + "</name></actor>";
                                        }
                                    }
                                    File.WriteAllText(episodeNfoPath, episodeContent, Encoding.UTF8);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }
        catch
        {
        }
    }

	/// <summary>
	/// Moves the last comma-separated piece of an escaped name to the front and ends it with a
	/// semicolon. With pieces A and B, the result is "B;A,". When the last piece starts with "jr.",
	/// the last two pieces move together, so A, B and Jr. give "B,Jr.;A,".
	/// </summary>
	private static string FormatPersonName(string name)
	{
		string[] parts = Utils.ffz(SecurityElement.Escape(name), ",");
		string result = string.Empty;
		// A lone "Jr." piece makes parts.Length - 2 negative. The throw happens before result
		// changes, so control drops to the general path, which returns "Jr.;".
		if (parts[parts.Length - 1].ToLower().StartsWith("jr."))
		{
			try
			{
				result = result + parts[parts.Length - 2] + "," + parts[parts.Length - 1] + ";";
				for (int i = 0; i < parts.Length - 2; i++)
				{
					result = result + parts[i] + ",";
				}
				// Trim removes only whitespace, so the trailing comma after the last moved piece
				// remains.
				return result.Trim();
			}
			catch
			{
			}
		}
		try
		{
			result = result + parts[parts.Length - 1] + ";";
			for (int i = 0; i < parts.Length - 1; i++)
			{
				result = result + parts[i] + ",";
			}
			return result.Trim();
		}
		catch
		{
			// If the reordering fails, the escaped name is returned unchanged with a semicolon
			// added.
			return SecurityElement.Escape(name) + ";";
		}
	}
}
