using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace VelteVik.Plugins
{
	/// <summary>
	/// A release as a search plug-in describes it in JSON: "name" (the release name), "title",
	/// "group" (the release tags), and "files", each with a "path" and a "size" in bytes.
	/// </summary>
	public sealed class ReleaseInfo
	{
		private readonly JObject _data;

		public ReleaseInfo(string json, bool strict)
		{
			try
			{
				_data = JObject.Parse(json);
			}
			catch
			{
				if (strict)
					throw;
				_data = new JObject();
			}
		}

		public string GetName()
		{
			return (string)_data["name"] ?? string.Empty;
		}

		public string GetTitle()
		{
			return (string)_data["title"] ?? GetName();
		}

		public string GetReleaseGroup()
		{
			return (string)_data["group"] ?? string.Empty;
		}

		public List<string> GetFileNames()
		{
			var names = new List<string>();
			foreach (JToken file in _data["files"] ?? new JArray())
				names.Add((string)file["path"]);
			return names;
		}

		public long GetTotalSize()
		{
			long size = 0;
			foreach (JToken file in _data["files"] ?? new JArray())
				size += (long?)file["size"] ?? 0;
			return size;
		}
	}
}
