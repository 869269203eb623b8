using System.Net;

namespace cdUniverse
{
	/// <summary>The plug-in's web pages: the site's cookies are kept between calls where asked (its age check sets one).</summary>
	public class Comm
	{
		private static readonly CookieContainer Cookies = new CookieContainer();

		public class CommFetchOptions
		{
			public enum Referers
			{
				None,
				Full_URL
			}

			public bool WantCookies;
			public Referers Referer = Referers.None;
			public string CustomRefererURL = string.Empty;
		}

		/// <summary>A page's text, or "[timeout]" where the site gives no answer.</summary>
		public static string PageFetch(string url, CommFetchOptions options)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			if (options.WantCookies)
				request.CookieContainer = Cookies;
			if (options.Referer == CommFetchOptions.Referers.Full_URL)
				request.Referer = options.CustomRefererURL;
			return MCM_Common.Utils.PageFetch(request);
		}
	}
}
