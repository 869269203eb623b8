using System;
using System.IO;
using System.Net;
using VelteVik.Common;

/// <summary>
/// A request to the program's information service: the parts of the path are joined onto the
/// address in the setting "InfoServer". With no address set, no request is made and it fails.
/// </summary>
public sealed class DownloadRequest
{
	public bool Success;

	private string _response = string.Empty;

	public DownloadRequest(string[] pathParts, int timeoutSeconds)
	{
		string server = Utils.ifa("InfoServer");
		if (server.Length == 0)
			return;
		try
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(server.TrimEnd('/') + "/" + string.Join(string.Empty, pathParts).Replace("//", "/").TrimStart('/'));
			request.Timeout = timeoutSeconds * 1000;
			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				_response = reader.ReadToEnd();
			Success = true;
		}
		catch (Exception)
		{
			Success = false;
		}
	}

	public string GetResponseText()
	{
		return _response;
	}
}
