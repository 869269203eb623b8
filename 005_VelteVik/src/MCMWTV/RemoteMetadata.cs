using System;
using System.Collections.Generic;

namespace MCMWTV
{
	/// <summary>A video's details as the information service sends them: "name=value" lines.</summary>
	public sealed class RemoteMetadata
	{
		private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

		public RemoteMetadata(string response)
		{
			foreach (string line in response.Split('\n'))
				if (line.Contains("="))
					_values[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
		}

		public bool IsLoaded
		{
			get { return _values.Count > 0; }
		}

		private string Get(string name)
		{
			string value;
			return _values.TryGetValue(name, out value) ? value : string.Empty;
		}

		public string GetTitle() { return Get("title"); }
		public string GetRating() { return Get("rating"); }
		public string GetReleaseDate() { return Get("release_date"); }
		public string GetLanguage() { return Get("language"); }
		public string GetFormat() { return Get("format"); }
		public string GetCountry() { return Get("country"); }
		public int GetHeight() { return VidInfo.Utils.CInt(Get("height")); }
		public int GetWidth() { return VidInfo.Utils.CInt(Get("width")); }
		public TimeSpan GetRuntime() { return TimeSpan.FromSeconds(VidInfo.Utils.CDbl(Get("duration"))); }
		public string GetAudioLanguage() { return Get("audio_language"); }
		public string GetAudioBitrate() { return Get("audio_bitrate"); }
		public string GetAudioSampleRate() { return Get("audio_samplerate"); }
		public string GetSubtitleTrack() { return Get("subtitle"); }
		public string GetVideoWidth() { return Get("width"); }
	}
}
