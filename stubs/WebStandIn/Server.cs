/*
 * Stand-in for the web sites that the plug-ins read: cduniverse.com's pages, imdb.com's pages,
 * themoviedb.org's v3 API with its image host, and opensubtitles.org's XML search and downloads.
 * It is not those sites: it is an HTTP proxy on this machine (the host program's configuration
 * points its web calls at it, see README) and answers from the titles in catalogue.json, each site
 * in the shape of the pages its plug-in reads. Start: WebStandIn.exe [port], 8780 where none is given.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebStandIn
{
	public static class Server
	{
		private const int PageSize = 2;

		private static List<JToken> _titles;

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8780;
			Start(port);
			Console.WriteLine("Answering as the sites on localhost:" + port);
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>Answers on localhost:port, from threads of its own.</summary>
		public static void Start(int port)
		{
			_titles = JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.json"))).ToList();
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(() =>
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					new Thread(() => Serve(client)) { IsBackground = true }.Start();
				}
			}) { IsBackground = true }.Start();
		}

		private static void Serve(TcpClient client)
		{
			using (client)
			{
				StreamReader reader = new StreamReader(client.GetStream());
				string target = reader.ReadLine().Split(' ')[1];
				string host = string.Empty, cookie = string.Empty, setCookie = null;
				for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
				{
					if (line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
						host = line.Substring(5).Trim();
					if (line.StartsWith("Cookie:", StringComparison.OrdinalIgnoreCase))
						cookie = line.Substring(7).Trim();
				}
				Uri url = new Uri(target.StartsWith("http") ? target : "http://" + host + target);
				var query = HttpUtility.ParseQueryString(url.Query);
				string body = null;
				if (url.Host == "www.cduniverse.com")
					body = CdUniverse(url.AbsolutePath, query, cookie, out setCookie);
				else if (url.Host == "www.imdb.com")
					body = Imdb(url.AbsolutePath, query);
				else if (url.Host == "api.themoviedb.org")
					body = Tmdb(url.AbsolutePath, query);
				else if (url.Host == "image.tmdb.org")
					body = Picture(url.AbsolutePath);
				else if (url.Host == "www.opensubtitles.org")
					body = OpenSubtitles(url.AbsolutePath);
				byte[] bytes = Encoding.UTF8.GetBytes(body ?? "Not Found");
				string head = "HTTP/1.1 " + (body == null ? "404 Not Found" : "200 OK") + "\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + bytes.Length
					+ "\r\nConnection: close\r\n" + (setCookie == null ? string.Empty : "Set-Cookie: " + setCookie + "\r\n") + "\r\n";
				Stream stream = client.GetStream();
				stream.Write(Encoding.ASCII.GetBytes(head), 0, head.Length);
				stream.Write(bytes, 0, bytes.Length);
			}
		}

		private static string S(JToken title, string field)
		{
			return (string)title[field] ?? string.Empty;
		}

		private static string Year(JToken title)
		{
			return S(title, "Released").Substring(0, 4);
		}

		private static string Html(string text)
		{
			return HttpUtility.HtmlEncode(text);
		}

		private static string Words(string text)
		{
			return Regex.Replace((text ?? string.Empty).ToLower(), "[^a-z0-9]+", " ").Trim();
		}

		/// <summary>The titles that hold every word of the query (exact: the title is the query).</summary>
		private static List<JToken> Search(string query, bool exact)
		{
			string[] words = Words(query).Split(' ');
			return _titles.Where(t => exact ? Words(S(t, "Title")) == Words(query) : words.All(w => Words(S(t, "Title")).Split(' ').Contains(w))).ToList();
		}

		private static JToken Find(string field, string id)
		{
			return _titles.FirstOrDefault(t => S(t, field) == id);
		}

		// cduniverse.com: an age check that sets a cookie, then the search and the product pages
		private static string CdUniverse(string path, NameValueCollection query, string cookie, out string setCookie)
		{
			setCookie = null;
			string gate = "<html><body><form action=\"/warning.asp\">You must be 18 to enter. <input type=\"submit\" name=\"Decision\" value=\"I Agree - ENTER\"></form></body></html>";
			if (path == "/warning.asp" && (query["Decision"] ?? string.Empty).StartsWith("I Agree"))
				setCookie = "AgeVerified=1; path=/";
			if (path == "/" || path == "/warning.asp" || !cookie.Contains("AgeVerified=1"))
				return setCookie == null ? gate : "<html><body>Welcome</body></html>";
			if (path == "/sresult.asp")
			{
				var page = new StringBuilder("<html><body><table>");
				foreach (JToken t in Search(query["HT_Search_Info"], false).Where(t => t["Cdu"] != null && (S(t, "Style") == string.Empty ? "ice" : S(t, "Style")) == query["style"]))
					page.Append("<tr><td style=\"width:120px;\"><a  href=\"/productinfo.asp?pid=" + S(t, "Cdu") + "&amp;style=" + query["style"] + "\"><font size=\"2\"><b>" + Html(S(t, "Title")) + "</b></font></a></td></tr>\n");
				return page + "</table></body></html>";
			}
			JToken title = Find("Cdu", query["pid"]);
			if (path != "/productinfo.asp" || title == null)
				return null;
			string row = "<tr><td style=\"white-space:nowrap;\">";
			return "<html><head><title>" + Html(S(title, "Title")) + " DVD</title></head><body>\n"
				+ "<div id=\"igcover\"><a href=\"#\" onmouseover=\"getPopUpImageImg2(this, 'http://images.cduniverse.com/Medium/" + S(title, "Cdu") + ".jpg')\"><img src=\"/x.jpg\"></a></div>\n<table>\n"
				+ row + "Starring</td><td>" + string.Concat(title["Cast"].Select(c => "<a style=\"text-decoration:none;;color:blue;\" href=\"/search?n=1\">" + Html((string)c[0]) + "</a> ")) + "</td></tr>\n"
				+ row + "Director</td><td><a href=\"/search?d=1\">" + Html(S(title, "Director")) + "</a></td></tr>\n"
				+ row + "Label</td><td><a href=\"/search?l=1\">" + Html(S(title, "Studio")) + "</a></td></tr>\n"
				+ row + "Category</td><td>" + string.Concat(title["Genres"].Select(g => "<a href=\"/browse?c=1\">" + Html((string)g) + "</a> ")) + "</td></tr>\n"
				+ row + "Release Date</td><td>" + DateTime.Parse(S(title, "Released"), CultureInfo.InvariantCulture).ToString("M/d/yyyy", CultureInfo.InvariantCulture) + "</td></tr>\n"
				+ "<tr><td style=\"padding-left:6px;\"><a title=\"" + ((double)title["Rating"] / 2).ToString(CultureInfo.InvariantCulture) + " out of 5 stars\">*</a></td></tr>\n"
				+ "</table>\n<span id=\"description\">" + S(title, "Summary") + "</span>\n</body></html>";
		}

		// imdb.com: the title search (lister), the find page, and a title's main, reference, plot and parental pages
		private static string Imdb(string path, NameValueCollection query)
		{
			if (path == "/search/title")
				return "<html><body><div class=\"lister-list\">\n" + string.Concat(Search(query["title"], false).Where(t => t["Imdb"] != null).Select(t =>
					"<div class=\"lister-item mode-simple\">\n<div class=\"lister-item-image\"><img alt=\"" + Html(S(t, "Title")) + "\" src=\"/x.jpg\"></div>\n"
					+ "<div class=\"lister-item-content\"><a href=\"/title/" + S(t, "Imdb") + "/\">" + Html(S(t, "Title")) + "</a>\n"
					+ "<span class=\"lister-item-year text-muted unbold\">(" + Year(t) + ")</span></div>\n</div>\n")) + "</div></body></html>";
			if (path == "/find")
				return "<html><body><h3 class=\"findSectionHeader\"><a name=\"tt\"></a>Titles</h3>\n<table class=\"findList\">\n" + string.Concat(Search(query["q"], query["exact"] == "true").Where(t => t["Imdb"] != null).Select(t =>
					"<tr class=\"findResult odd\"> <td class=\"primary_photo\"><a href=\"/title/" + S(t, "Imdb") + "/?ref_=fn_tt_tt_1\" ><img src=\"/x.jpg\" /></a> </td> <td class=\"result_text\"> <a href=\"/title/"
					+ S(t, "Imdb") + "/?ref_=fn_tt_tt_1\" >" + Html(S(t, "Title")) + "</a> (" + Year(t) + ") </td> </tr>")) + "</table></body></html>";
			Match match = Regex.Match(path, "^/title/(tt[0-9]+)/?([a-z]*)$");
			JToken title = match.Success ? Find("Imdb", match.Groups[1].Value) : null;
			if (title == null)
				return null;
			string name = Html(S(title, "Title"));
			int runtime = (int)title["Runtime"];
			if (match.Groups[2].Value == string.Empty)
				return "<html><head><title>" + name + " (" + Year(title) + ") - IMDb</title>\n"
					+ "<meta property='og:type' content=\"video.movie\" />\n<meta property='og:title' content=\"" + name + " (" + Year(title) + ")\" />\n"
					+ "<script type=\"application/ld+json\">{\n  \"@type\": \"Movie\",\n  \"name\": \"" + name + "\",\n  \"contentRating\": \"" + S(title, "Certification") + "\",\n"
					+ "  \"director\": {\n    \"@type\": \"Person\",\n    \"name\": \"" + Html(S(title, "Director")) + "\"\n  },\n"
					+ "  \"description\": \"" + Html(S(title, "Summary")) + "\",\n  \"aggregateRating\": {\n    \"ratingValue\": \"" + ((double)title["Rating"]).ToString("0.0", CultureInfo.InvariantCulture) + "\"\n  },\n"
					+ "  \"duration\": \"PT" + (runtime >= 60 ? runtime / 60 + "H" : string.Empty) + (runtime % 60 > 0 ? runtime % 60 + "M" : string.Empty) + "\"\n}</script>\n</head><body>\n"
					+ "<div class=\"poster\"><a href=\"/title/" + S(title, "Imdb") + "/mediaviewer\"><img alt=\"" + name + " Poster\" src=\"https://m.media-amazon.com/images/M/" + S(title, "Imdb") + "@._V1_UX182_CR0,0,182,268_AL_.jpg\" /></a></div>\n"
					+ "<meta itemprop=\"contentRating\" content=\"" + S(title, "Certification") + "\">\n<table><tr><td>\n"
					+ "<div class=\"credit_summary_item\"><h4 class=\"inline\">Director:</h4><a href=\"/name/nm1/\"><span class=\"itemprop\" itemprop=\"name\">" + Html(S(title, "Director")) + "</span></a></div>\n"
					+ "<div class=\"credit_summary_item\"><h4 class=\"inline\">Writers:</h4>" + string.Concat(title["Writers"].Select(w => "<a href=\"/name/nm2/\" itemprop='url'>" + Html((string)w) + "</a> ")) + "</div>\n</td></tr></table>\n"
					+ "<div class=\"see-more inline canwrap\"><h4 class=\"inline\">Genres:</h4>" + string.Concat(title["Genres"].Select(g => " <a href=\"/search/title?genres=" + ((string)g).ToLower() + "&explore=title_type,genres\">" + Html((string)g) + "</a>")) + "</div>\n"
					+ "<div class=\"txt-block\"><h4 class=\"inline\">Country:</h4><a href=\"/search/title?country_of_origin=1\">" + S(title, "Country") + "</a></div>\n"
					+ "<div class=\"txt-block\"><h4 class=\"inline\">Language:</h4><a href=\"/search/title?primary_language=1\">" + S(title, "Language") + "</a></div>\n"
					+ "<div class=\"txt-block\"><h4 class=\"inline\">Release Date:</h4> " + DateTime.Parse(S(title, "Released"), CultureInfo.InvariantCulture).ToString("d MMMM yyyy", CultureInfo.InvariantCulture) + " (" + S(title, "Country") + ")</div>\n"
					+ ((long)title["Budget"] > 0 ? "<div class=\"txt-block\"><h4 class=\"inline\">Budget:</h4>$" + ((long)title["Budget"]).ToString("N0", CultureInfo.InvariantCulture) + "\n(estimated)</div>\n" : string.Empty)
					+ ((long)title["Revenue"] > 0 ? "<div class=\"txt-block\"><h4 class=\"inline\">Cumulative Worldwide Gross:</h4> $" + ((long)title["Revenue"]).ToString("N0", CultureInfo.InvariantCulture) + "</div>\n" : string.Empty)
					+ "<div class=\"txt-block\"><h4 class=\"inline\">Production Co:</h4><a href=\"/company/co1\"><span class=\"itemprop\" itemprop=\"name\">" + Html(S(title, "Studio")) + "</span></a></div>\n</body></html>";
			if (match.Groups[2].Value == "reference")
				return "<html><body><span class=\"ipl-rating-star__total-votes\">(" + ((long)title["Votes"]).ToString("N0", CultureInfo.InvariantCulture) + ")</span>\n"
					+ "<a href=\"/Glossary/D#director\">Directed by</a> <a href=\"/name/nm1/\">" + Html(S(title, "Director")) + "</a>&nbsp;\n<table class=\"cast\">\n"
					+ string.Concat(title["Cast"].Select(c => "<tr><td class=\"hs\"><img src=\"/x.jpg\"></td><td class=\"nm\"><a href=\"/name/nm3/\">" + Html((string)c[0]) + "</a></td><td class=\"ddd\"> ... </td><td class=\"char\">" + Html((string)c[1]) + "</td></tr>\n"))
					+ "</table>\n<h5>Certification:</h5><div class=\"info-content\">" + S(title, "Country") + ":" + S(title, "Certification") + "</div></div>\n"
					+ "<h5><a href=\"/mpaa\">MPAA</a>:</h5><div class=\"info-content\">Rated " + S(title, "Certification") + "</div></div>\n"
					+ "<table><tr><td class=\"ipl-zebra-list__label\">Taglines</td><td>" + Html(S(title, "Tagline")) + "</td></tr></table>\n</body></html>";
			if (match.Groups[2].Value == "plotsummary")
				return "<html><body><ul class=\"ipl-zebra-list\" id=\"plot-summaries-content\"><li class=\"ipl-zebra-list__item\"><p>" + S(title, "Summary") + "</p></li></ul>\n"
					+ "<ul class=\"ipl-zebra-list\" id=\"plot-synopsis-content\"><li class=\"ipl-zebra-list__item\" id=\"synopsis-py1\">" + S(title, "Summary") + "</li></ul></body></html>";
			if (match.Groups[2].Value == "parentalguide")
			{
				string[] advisories = { "nudity\">Sex & Nudity", "violence\">Violence & Gore", "profanity\">Profanity", "alcohol\">Alcohol, Drugs & Smoking", "frightening\">Frightening & Intense Scenes" };
				return "<html><body>" + string.Concat(advisories.Select((a, i) => "<a href=\"#advisory-" + a + "</a> (" + title["Parental"][i] + ")\n")) + "</body></html>";
			}
			return match.Groups[2].Value == "synopsis" ? "<html><body>" + S(title, "Summary") + "</body></html>" : null;
		}

		private static string Json(object value)
		{
			return JsonConvert.SerializeObject(value);
		}

		private static object Result(JToken t)
		{
			return new { adult = (bool)t["Adult"], id = (int)t["Tmdb"], original_title = S(t, "Title"), release_date = S(t, "Released"), title = S(t, "Title") };
		}

		private static object[] Pictures(JToken title, string field, string language)
		{
			return title[field].Where(p => language == null || (string)p[1] == language).Select(p => (object)new { aspect_ratio = 1.5, file_path = (string)p[0], iso_639_1 = (string)p[1] }).ToArray();
		}

		// themoviedb.org v3: search (in pages), configuration, a movie and its casts, images, releases, trailers, keywords, similar movies, translations; collections
		private static string Tmdb(string path, NameValueCollection query)
		{
			if (path == "/3/configuration")
				return Json(new { images = new { base_url = "http://image.tmdb.org/t/p/", secure_base_url = "https://image.tmdb.org/t/p/" } });
			if (path == "/3/search/movie")
			{
				List<JToken> found = Search(query["query"], false).Where(t => t["Tmdb"] != null && (query["include_adult"] == "true" || !(bool)t["Adult"])).ToList();
				int page = int.Parse(query["page"] ?? "1");
				return Json(new { page = page, results = found.Skip((page - 1) * PageSize).Take(PageSize).Select(Result), total_pages = (found.Count + PageSize - 1) / PageSize, total_results = found.Count });
			}
			Match match = Regex.Match(path, "^/3/(movie|collection)/([0-9]+)/?([a-z_]*)$");
			if (!match.Success)
				return null;
			int id = int.Parse(match.Groups[2].Value);
			if (match.Groups[1].Value == "collection")
			{
				List<JToken> parts = _titles.Where(t => (int?)t["Collection"] == id).ToList();
				return parts.Count == 0 ? null : Json(new { id = id, name = S(parts[0], "CollectionName"), parts = parts.Select(Result) });
			}
			JToken title = _titles.FirstOrDefault(t => (int?)t["Tmdb"] == id);
			if (title == null)
				return null;
			switch (match.Groups[3].Value)
			{
				case "":
					return Json(new
					{
						adult = (bool)title["Adult"],
						backdrop_path = title["Backdrops"].Select(p => (string)p[0]).FirstOrDefault(),
						belongs_to_collection = title["Collection"] == null ? null : new { id = (int)title["Collection"], name = S(title, "CollectionName") },
						budget = (long)title["Budget"],
						genres = title["Genres"].Select((g, i) => new { id = i + 1, name = (string)g }),
						homepage = string.Empty,
						id = id,
						imdb_id = (string)title["Imdb"],
						original_title = S(title, "Title"),
						overview = S(title, "Summary"),
						popularity = 1.5,
						production_companies = new[] { new { id = 1, name = S(title, "Studio") } },
						production_countries = new[] { new { iso_3166_1 = S(title, "Country"), name = S(title, "Country") } },
						release_date = S(title, "Released"),
						revenue = (long)title["Revenue"],
						runtime = (int)title["Runtime"],
						spoken_languages = new[] { new { iso_639_1 = S(title, "Language"), name = S(title, "Language") } },
						tagline = S(title, "Tagline"),
						title = S(title, "Title"),
						vote_average = (double)title["Rating"],
						vote_count = (int)title["Votes"]
					});
				case "casts":
					return Json(new
					{
						id = id,
						cast = title["Cast"].Select((c, i) => new { character = (string)c[1], id = i + 1, name = (string)c[0], profile_path = (string)c[2] }),
						crew = new[] { new { department = "Directing", job = "Director", name = S(title, "Director") } }.Concat(title["Writers"].Select(w => new { department = "Writing", job = "Screenplay", name = (string)w }))
							.Select((c, i) => new { department = c.department, id = 100 + i, job = c.job, name = c.name, profile_path = (string)null })
					});
				case "images":
					return Json(new { backdrops = Pictures(title, "Backdrops", query["language"]), id = id, posters = Pictures(title, "Posters", query["language"]) });
				case "releases":
					return Json(new { id = id, countries = new[] { new { certification = S(title, "Certification"), iso_3166_1 = S(title, "Country"), release_date = S(title, "Released") } } });
				case "trailers":
					return Json(new { id = id, quicktime = new object[0], youtube = S(title, "Trailer") == string.Empty ? new object[0] : new object[] { new { name = "Trailer", size = "HD", source = S(title, "Trailer"), type = "Trailer" } } });
				case "keywords":
					return Json(new { id = id, keywords = title["Keywords"].Select((k, i) => new { id = i + 1, name = (string)k }) });
				case "similar_movies":
					List<JToken> similar = _titles.Where(t => t != title && t["Tmdb"] != null && t["Genres"].Any(g => title["Genres"].Any(h => (string)h == (string)g))).ToList();
					return Json(new { page = 1, results = similar.Select(Result), total_pages = 1, total_results = similar.Count });
				case "translations":
					return Json(new { id = id, translations = new[] { new { iso_639_1 = S(title, "Language"), name = S(title, "Language") } } });
			}
			return null;
		}

		// image.tmdb.org: the pictures the catalogue names (their bytes stand for the picture)
		private static string Picture(string path)
		{
			string file = path.Substring(path.LastIndexOf('/'));
			bool known = _titles.Any(t => t["Posters"].Concat(t["Backdrops"]).Any(p => (string)p[0] == file) || t["Cast"].Any(c => (string)c[2] == file));
			return known ? "picture " + file : null;
		}

		// www.opensubtitles.org: the XML search by name or IMDb number, a title's subtitles (a series': its
		// episodes, each a search by its IMDb number) and a subtitle's file (the title's summary as its one line)
		private static string OpenSubtitles(string path)
		{
			List<JToken> titles = _titles.Concat(_titles.SelectMany(t => t["Episodes"] ?? new JArray())).ToList();
			var subtitles = titles.SelectMany(t => (t["Subtitles"] ?? new JArray()).Select(row => new { Title = t, Row = row })).ToList();
			if (path.StartsWith("/en/download/sub/"))
			{
				var found = subtitles.FirstOrDefault(s => path == "/en/download/sub/" + s.Row[0]);
				return found == null ? null : "1\r\n00:00:01,000 --> 00:00:05,000\r\n" + S(found.Title, "Summary") + "\r\n";
			}
			Match match = Regex.Match(path, "^/en/search2?/sublanguageid-all/(moviename|imdbid|idmovie)-([^/]*)(/xml)?$");
			if (!match.Success)
				return null;
			string key = Uri.UnescapeDataString(match.Groups[2].Value);
			JToken title = titles.FirstOrDefault(t => S(t, "Imdb") == "tt" + key);
			IEnumerable<string> nodes;
			if (match.Groups[1].Value == "moviename")
				nodes = Search(Regex.Replace(key, "\\bs[0-9]+e[0-9]+\\b", string.Empty, RegexOptions.IgnoreCase), false).Where(t => t["Subtitles"] != null || t["Episodes"] != null).Select(t => SubtitleNode(t, null));
			else if (title == null)
				return null;
			else if (match.Groups[1].Value == "imdbid")
				nodes = new[] { SubtitleNode(title, null) };
			else if (title["Episodes"] != null)
				nodes = title["Episodes"].Select(e => SubtitleNode(e, null, "/en/search2/sublanguageid-all/imdbid-" + S(e, "Imdb").Substring(2)));
			else
				nodes = subtitles.Where(s => s.Title == title).Select(s => SubtitleNode(title, s.Row));
			return "<opensubtitles><search><results>\n" + string.Concat(nodes) + "</results></search></opensubtitles>";
		}

		// a title (no row) or one of its subtitles (row: id, language, release, date, CDs, user, fps), as the site lists it;
		// the link leads to the title's subtitles
		private static string SubtitleNode(JToken title, JToken row, string link = null)
		{
			string id = S(title, "Imdb").Substring(2);
			string node = "<subtitle><IDSubtitle" + (row == null ? ">" + id : " LinkDownload=\"/en/download/sub/" + row[0] + "\">" + row[0]) + "</IDSubtitle>"
				+ "<MovieID Link=\"" + (link ?? "/en/search/sublanguageid-all/idmovie-" + id + "/xml") + "\">" + id + "</MovieID><MovieName>" + Html(S(title, "Title")) + "</MovieName>"
				+ "<MovieYear>" + Year(title) + "</MovieYear><MovieImdbID>" + id + "</MovieImdbID>";
			if (row != null)
				node += "<LanguageName>" + row[1] + "</LanguageName><MovieReleaseName>" + row[2] + "</MovieReleaseName><SubDate>" + row[3] + "</SubDate>"
					+ "<SubSumCD>" + row[4] + "</SubSumCD><UserNickName>" + row[5] + "</UserNickName><MovieFPS>" + row[6] + "</MovieFPS>";
			return node + "</subtitle>\n";
		}
	}
}
