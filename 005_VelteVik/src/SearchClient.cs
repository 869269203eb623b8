using System.Net;
using System.Text;

public static class SearchClient
{
	/// <summary>The text at a web address, or "" where it cannot be fetched.</summary>
	public static string hlh(string url)
	{
		try
		{
			using (WebClient client = new WebClient())
			{
				client.Encoding = Encoding.UTF8;
				return client.DownloadString(url);
			}
		}
		catch
		{
			return string.Empty;
		}
	}
}
