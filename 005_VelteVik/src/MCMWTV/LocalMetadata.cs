using System;
using VidInfo.MediaInfoLib;

namespace MCMWTV
{
	/// <summary>A video file's own details, read from the file by MediaInfo (VidInfo's wrapper).</summary>
	public sealed class LocalMetadata
	{
		private readonly VidInfo.MediaInfo _info;

		public LocalMetadata(string file)
		{
			_info = new VidInfo.MediaInfo(file);
		}

		public bool IsLoaded
		{
			get { return _info.Valid; }
		}

		private string Get(StreamKind kind, int stream, string name)
		{
			return _info.MI.Get(kind, stream, name);
		}

		public string GetTitle() { return Get(StreamKind.General, 0, "Title"); }
		public string GetDescription() { return Get(StreamKind.General, 0, "Description"); }
		public string GetRating() { return Get(StreamKind.General, 0, "LawRating"); }
		public string GetReleaseDate() { return Get(StreamKind.General, 0, "Released_Date"); }
		public string GetLanguage() { return Get(StreamKind.General, 0, "Language"); }
		public string GetFormat() { return Get(StreamKind.General, 0, "Format"); }
		public string GetCountry() { return Get(StreamKind.General, 0, "Country"); }
		public string GetCategory() { return Get(StreamKind.General, 0, "Genre"); }
		public string GetEpisodeTitle() { return Get(StreamKind.General, 0, "Part"); }
		public int GetYear() { return VidInfo.Utils.CInt(Get(StreamKind.General, 0, "Recorded_Date")); }
		public int GetTrackNumber() { return VidInfo.Utils.CInt(Get(StreamKind.General, 0, "Track/Position")); }
		public bool IsFavorite() { return VidInfo.Utils.CBool(Get(StreamKind.General, 0, "Rating")); }
		public TimeSpan GetRuntime() { return TimeSpan.FromMilliseconds(VidInfo.Utils.CDbl(Get(StreamKind.General, 0, "Duration"))); }
		public int GetHeight() { return _info.Height; }
		public int GetWidth() { return _info.Width; }
		public int GetDefaultAudioStream() { return Math.Max(_info.WhichStreamToUseForAudio, 0); }
		public string GetAudioLanguage(int stream) { return Get(StreamKind.Audio, stream, "Language"); }
		public string GetAudioCodec(int stream) { return _info.AudioCodec(stream); }
		public string GetAudioBitrate(int stream) { return _info.AudioBitrateRaw(stream); }
		public string GetAudioSampleRate(int stream) { return _info.AudioFreq(stream); }
		public string GetAudioDescription(int stream) { return Get(StreamKind.Audio, stream, "Title"); }
		public bool HasDolbyAudio(int stream) { return GetAudioCodec(stream).ToUpper().Contains("AC3") || GetAudioCodec(stream).ToUpper().Contains("DOLBY"); }
		public bool HasSurroundAudio(int stream) { return VidInfo.Utils.CInt(Get(StreamKind.Audio, stream, "Channel(s)")) > 2; }
		public string GetSubtitleTrack(int stream) { return Get(StreamKind.Text, stream, "Language"); }
		public string GetSubtitleName(int stream) { return Get(StreamKind.Text, stream, "Title"); }
		public string GetVideoWidth(int stream) { return Get(StreamKind.Video, stream, "Width"); }
		public string GetVideoLevel(int stream) { return Get(StreamKind.Video, stream, "Format_Level"); }
	}
}
