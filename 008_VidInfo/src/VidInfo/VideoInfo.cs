/*
 * Gathers a video file's properties behind one object. It reads them from a MediaInfo instance and
 * uses an FFMPEG instance only when MediaInfo cannot be built or is not valid. Each property takes
 * the MediaInfo value when it is usable, then the FFMPEG value, then an empty string, zero or a
 * zero TimeSpan. IsBad uses these properties to flag files with no picture size or too short a
 * running time.
 */
using System;

namespace VidInfo {
	public class VideoInfo {

		MediaInfo MI;
		FFMPEG FF;

		void SaveVideoDetails() {
			if (!Valid) {
				return;
			}

			var sDetails = string.Empty;
		}

		/// <summary>
		/// True when either reader object exists, even if that object reports itself as not valid.
		/// </summary>
		public bool Valid {
			get {
				if (MI != null || FF != null) {
					return (true);
				}

				return (false);
			}
		}
	
		/// <summary>
		/// FFMPEG is built only when MediaInfo fails or is invalid. As a result, when MediaInfo is
		/// valid but lacks one value, there is no FFMPEG fallback for it and that property gives
		/// its empty or zero result.
		/// </summary>
		public VideoInfo (string sVideoFile) {
			try {
				MI = new MediaInfo (sVideoFile);
			} catch {
			}

			if (MI == null || !MI.Valid) {
				FF = new FFMPEG (sVideoFile);
			}
		}


		public static bool IsBad(string sVideoFile) {
			string sReason;
			return IsBad (sVideoFile, out sReason);
        }

		/// <summary>
		/// BadReason is set to an empty string first and carries the reason once a check fails. Any
		/// exception counts as bad: its type name becomes the reason and its details are logged.
		/// </summary>
		public static bool IsBad (string sVideoFile, out string BadReason) {
			try {
				BadReason = string.Empty;

				var fi = new FastFileInfo (sVideoFile);
				var ext = fi.Extension.ToLower().Replace (".", string.Empty);

				// Files with the extensions dvr-ms and wtv are never flagged. The extension is
				// matched in lower case with the dot removed.
				if (ext == "dvr-ms" || ext == "wtv") {
					return (false);
				}

				var vi = new VideoInfo (sVideoFile);

				if (vi.Height < 1) {
					BadReason = "Video resolution height < 1: " + vi.Height.ToString();
					return (true);
				}

				if (vi.Width < 1) {
					BadReason = "Video resolution width < 1: " + vi.Width.ToString();
					return (true);
				}

				// A running time of 8 minutes or less counts as bad, including 0 when neither
				// reader gave a length.
				if (vi.Length.TotalMinutes <= 8) {
					BadReason = "Video file length < 8 minutes: " + vi.Length.TotalMinutes.ToString();
					return (true);
				}

				return (false);
			} catch (Exception ex) {
				BadReason = ex.GetType ().ToString ();
				Utils.Logger (Errors.GetAllErrorDetails (ex));
				return (true);
			}
		}

		public string VideoCodecFriendly {
			get {
				// The MediaInfo label is used unless it reads "unknown". After that, any codec
				// containing "avc" in any case becomes "H.264", and other codecs only get their
				// MPEG names shortened.
				if ((MI != null && MI.Valid) && MI.VideoCodecFriendly != "unknown") {
					return (MI.VideoCodecFriendly);
				}

				if (VideoCodec.ToLower().Contains ("avc")) {
					return ("H.264");
				}

				return(VideoCodec.Replace ("MPEG4", "MP4").Replace ("MPEG4", "MP4").Replace ("MPEG Video", "MPG"));
			}
		}

		public string Aspect {
			get {
				if (MI != null && MI.Valid) {
					if (!string.IsNullOrEmpty (MI.Aspect)) {
						return (MI.Aspect);
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.Aspect);
				}

				return (string.Empty);
			}
		}

		/// <summary>
		/// Zero from MediaInfo is treated as missing. The fallback then gives the FFMPEG value, or
		/// 0 when there is no valid FFMPEG instance.
		/// </summary>
		public int Width {
			get {
				if (MI != null && MI.Valid) {
					if (MI.Width != 0) {
						return (MI.Width);
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.Width);
				}

				return (0);
			}
		}

		public int Height {
			get {
				if (MI != null && MI.Valid) {
					if (MI.Height != 0) {
						return (MI.Height);
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.Height);
				}

				return (0);
			}
		}

		public string AudioChannels {
			get {
				if (MI != null && MI.Valid) {
					// The audio properties read the MediaInfo stream index returned by
					// WhichStreamToUseForAudio. FFMPEG takes no stream index.
					if (!string.IsNullOrEmpty (MI.AudioChannels(MI.WhichStreamToUseForAudio))) {
						return (MI.AudioChannels(MI.WhichStreamToUseForAudio));
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.AudioChannels);
				}

				return (string.Empty);
			}
		}

		public string AudioCodec {
			get {
				if (MI != null && MI.Valid) {
					if (!string.IsNullOrEmpty (MI.AudioCodec(MI.WhichStreamToUseForAudio))) {
						return (MI.AudioCodec(MI.WhichStreamToUseForAudio));
					}
				}
		
				if (FF != null && FF.Valid) {
					return (FF.AudioCodec);
				}

				return (string.Empty);
			}
		}

		public string AudioCodecRaw {
			get {
				if (MI != null && MI.Valid) {
					if (!string.IsNullOrEmpty (MI.AudioCodecRaw(MI.WhichStreamToUseForAudio))) {
						return (MI.AudioCodecRaw(MI.WhichStreamToUseForAudio));
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.AudioCodecRaw);
				}

				return (string.Empty);
			}
		}

		public string AudioFreq {
			get {
				if (MI != null && MI.Valid) {
					if (!string.IsNullOrEmpty (MI.AudioFreq(MI.WhichStreamToUseForAudio))) {
						return (MI.AudioFreq(MI.WhichStreamToUseForAudio));
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.AudioFreq);
				}

				return (string.Empty);
			}
		}

		public string AudioBitrate {
			get {
				if (MI != null && MI.Valid) {
					if (!string.IsNullOrEmpty (MI.AudioBitrate(MI.WhichStreamToUseForAudio))) {
						return (MI.AudioBitrate(MI.WhichStreamToUseForAudio));
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.AudioBitrate);
				}

				return (string.Empty);
			}
		}

		public string VideoCodec {
			get {
				if (MI != null && MI.Valid) {
					if (!string.IsNullOrEmpty (MI.VideoCodec)) {
						return (MI.VideoCodec);
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.VideoCodec);
				}

				return (string.Empty);
			}
		}

		public string VideoCodecRaw {
			get {
				if (MI != null && MI.Valid) {
					if (!string.IsNullOrEmpty (MI.VideoCodecRaw)) {
						return (MI.VideoCodecRaw);
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.VideoCodecRaw);
				}

				return (string.Empty);
			}
		}

		public string VideoBitrate {
			get {
				if (MI != null && MI.Valid) {
					if (!string.IsNullOrEmpty (MI.VideoBitrate)) {
						return (MI.VideoBitrate);
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.VideoBitrate);
				}

				return (string.Empty);
			}
		}

		public TimeSpan Length {
			get {
				if (MI != null && MI.Valid) {
					// Any positive MediaInfo length is used. Only a zero or negative length moves
					// on to FFMPEG.
					if (MI.Length.TotalMinutes > 0) {
						return (MI.Length);
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.Length);
				}

				return (new TimeSpan (0, 0, 0));
			}
		}

		public string Quality {
			get {
				if (MI != null && MI.Valid) {
					if (!string.IsNullOrEmpty (MI.Quality)) {
						return (MI.Quality);
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.Quality);
				}

				return (string.Empty);
			}
		}

		public string QualityShort {
			get {
				if (MI != null && MI.Valid) {
					if (!string.IsNullOrEmpty (MI.QualityShort)) {
						return (MI.QualityShort);
					}
				}

				if (FF != null && FF.Valid) {
					return (FF.QualityShort);
				}

				return (string.Empty);
			}
		}

		public string FPS {
			get {
				// Comes only from MediaInfo. With no valid MediaInfo value it is always empty.
				if ((MI != null && MI.Valid) && (!string.IsNullOrEmpty (MI.FPS))) {
					return (MI.FPS);
				}

				return (string.Empty);
			}
		}


		/// <summary>
		/// Maps the long quality labels to short codes; any label not listed is returned unchanged.
		/// Labels ending in "-like" map to the code without the trailing "p", so "Excellent (1080p
		/// HD)" gives "1080p" and "Excellent (1080-like HD)" gives "1080".
		/// </summary>
		public static string ConvertLongQualityToShort (string sQualityIn) {
			if (sQualityIn == "Great (XGA)") {
    			return ("720");
    		}
    		if (sQualityIn == "Good (SVGA)") {
    			return ("DVD");
    		}
    		if (sQualityIn == "Standard (VGA)") {
    			return ("SD");
    		}
    		if (sQualityIn == "Poor (QGA)") {
    			return ("LOW");
    		}
    		if (sQualityIn == "Poor (QVGA)") {
    			return ("LOW");
    		}
    		if (sQualityIn == "Phenomenal (8K UHD)") {
    			return ("8K");
    		}
    		if (sQualityIn == "Phenomenal (8K-like UHD)") {
    			return ("8K");
    		}
    		if (sQualityIn == "Superior (4K UHD)") {
    			return ("4K");
    		}
    		if (sQualityIn == "Superior (4K-like UHD)") {
    			return ("4K");
    		}
    		if (sQualityIn == "Excellent (1080p HD)") {
    			return ("1080p");
    		}
    		if (sQualityIn == "Excellent (1080-like HD)") {
    			return ("1080");
    		}
    		if (sQualityIn == "Great (720p HD)") {
    			return ("720p");
    		}
    		if (sQualityIn == "Good (720-like HD)") {
    			return ("720");
    		}
    		if (sQualityIn == "Good (DVD)") {
    			return ("DVD");
    		}
    		if (sQualityIn == "Standard") {
    			return ("SD");
    		}
    		if (sQualityIn == "Sub-Standard") {
    			return ("LOW");
    		}
    		if (sQualityIn == "Poor") {
    			return ("LOW");
    		}
    		if (sQualityIn == "Terrible") {
    			return ("LOW");
    		}

    		return (sQualityIn);
		}

	}
}
