/*
 * Runs the ffmpeg command-line tool once on a video file and answers questions about it by picking
 * apart the text ffmpeg writes back. The constructor keeps that whole text in sResultChunk, and
 * each property parses it again on every access. A property cuts out the ': Video: ', ': Audio: '
 * or 'Duration: ' line, then matches pieces of it against fixed tables of names and size
 * thresholds. Most parse failures are caught and become 0, 'unknown' or a zero TimeSpan. The
 * nested launcher gathers both output streams of the child process into one buffer under a lock
 * and returns it once the process has exited.
 */
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Threading;
using System;

namespace VidInfo
{
	public class FFMPEG
	{
		/// <summary>
		/// False when the file was missing or launching ffmpeg threw; sResultChunk then stays
		/// empty, so the catching properties return their defaults.
		/// </summary>
		public bool Valid;

		private string sResultChunk = string.Empty;

		/// <summary>
		/// Kept only so VideoBitrate can check the file extension.
		/// </summary>
		private string FileAnalyzed = string.Empty;

		/// <summary>
		/// Leaves Valid false and the captured text empty.
		/// </summary>
		public FFMPEG()
		{
		}
		public FFMPEG(string sFileName)
		{
			// A missing file never starts a process.
			if (DiskTools.FileExists(sFileName) == false)
			{
				Valid = false;
				return;
			}

			try
			{
				sResultChunk = LaunchFFMPEG(sFileName);
				FileAnalyzed = sFileName;
				Valid = true;
			}
			catch
			{
				Valid = false;
			}
		}
		public string Aspect
		{
			get
			{
				string result = "unknown";
				// Only used by the fallback below, which matches the ratio text ffmpeg prints when
				// the pixel size gives no usable ratio.
				string ret = Utils.ChopperBlank(sResultChunk, ": Video: ", "\r\n");
				try
				{
					// Width and Height return 0 on failure, so 0/0 gives NaN and n/0 gives
					// Infinity; both are thrown so the catch can try the printed ratio text
					// instead.
					string[] dims = new[] {Width.ToString(), Height.ToString()};
					double aspect = Utils.CDbl(dims[0]) / Utils.CDbl(dims[1]);
					if (double.IsNaN(aspect) || double.IsInfinity(aspect))
					{
						throw new FormatException();
					}
					// Bands on width/height: 720x576 = 1.25 gives "4:3", 1920x1080 = 1.78 gives
					// "16:9", 1920x800 = 2.4 gives "2.35:1".
					if (aspect <= 1.5D)
					{
						result = "4:3";
					}
					else if (aspect <= 1.7D)
					{
						result = "5:3";
					}
					else if (aspect <= 1.8D)
					{
						result = "16:9";
					}
					else if (aspect <= 2D)
					{
						result = "1.85:1";
					}
					else
					{
						result = "2.35:1";
					}
				}
				catch
				{
					// The leading space keeps " 4:3" from matching inside a longer ratio like
					// "14:3".
					if (ret.Contains(" 4:3"))
					{
						result = "4:3";
					}
					else if (ret.Contains(" 5:3"))
					{
						result = "16:9";
					}
					else if (ret.Contains(" 15:9"))
					{
						result = "16:9";
					}
					else if (ret.Contains(" 16:9"))
					{
						result = "16:9";
					}
					else if (ret.Contains(" 11:6"))
					{
						result = "16:9";
					}
					else if (ret.Contains(" 39:22"))
					{
						result = "2.35:1";
					}
					else if (ret.Contains(" 49:20"))
					{
						result = "2.35:1";
					}
					else
					{
						Utils.Logger("WARNING:  unknown aspect " + sResultChunk);
					}
				}

				return result;
			}
		}
		public string AspectForMB
		{
			get
			{
				try
				{
					// Turns the Aspect label into one decimal ratio: "16:9" becomes 16/9 =
					// "1.78:1" and "2.35:1" stays "2.35:1"; "unknown" has no second part, so the
					// catch gives "0.00:1".
					var aspect = Utils.SubStringsDups(Aspect, ":");
					double dAspect = Utils.CDbl(aspect[0]) / Utils.CDbl(aspect[1]);
					string s = (dAspect.ToString("0.00") + ":1");
					return s;
				}
				catch
				{
				}

				return "0.00:1";
			}
		}
		public int Width
		{
			get
			{
				string ret = Utils.ChopperBlank(sResultChunk, ": Video: ", "\r\n");
				try
				{
					// Regex.Split puts capture groups into the result, so "h264, yuv420p,
					// 1920x1080, ..." splits into [before, "1920", "x", "1080", after] and index 1
					// is the width; with no match there is one element and the index throws,
					// giving 0.
					return Utils.CInt(Regex.Split(ret, ", ([0-9]+)([x]{1})([0-9]+)")[1]);
				}
				catch
				{
				}

				return 0;
			}
		}
		public int Height
		{
			get
			{
				string ret = Utils.ChopperBlank(sResultChunk, ": Video: ", "\r\n");
				try
				{
					// Index 3 is the third capture group, the number after the "x".
					return Utils.CInt(Regex.Split(ret, ", ([0-9]+)([x]{1})([0-9]+)")[3]);
				}
				catch
				{
				}

				return 0;
			}
		}
		public string AudioChannels
		{
			get
			{
				string ret = Utils.ChopperBlank(sResultChunk, ": Audio: ", "\r\n");
				string s;
				// Two layouts are handled: "48000 Hz, 6 channels, ..." and "48000 Hz, stereo,
				// ...", both found after the sample rate's trailing "00 Hz, ".
				if (ret.Contains(" channel"))
				{
					s = Utils.ChopperBlank(ret, "00 Hz, ", " channel");
				}
				else
				{
					s = Utils.ChopperBlank(ret, "00 Hz, ", ",");
				}

				// Drops a layout suffix, so "5.1(side)" becomes "5.1".
				s = Utils.Chopper(s, null, " (");
				s = Utils.Chopper(s, null, "(");
				if (s == "stereo")
				{
					return "2";
				}
				// Bare channel counts become speaker layouts: "6" gives "5.1", "8" gives "7.1".
				if (s == "3")
				{
					return "2.1";
				}
				else if (s == "6")
				{
					return "5.1";
				}
				else if (s == "62")
				{
					return "5.1";
				}
				else if (s == "8")
				{
					return "7.1";
				}
				else if (s == "82")
				{
					return "7.1";
				}
				else
				{
					return s;
				}
			}
		}
		/// <summary>
		/// Like AudioChannels, but only "stereo" is renamed; counts come back as ffmpeg printed
		/// them.
		/// </summary>
		public string AudioChannelsRaw
		{
			get
			{
				string ret = Utils.ChopperBlank(sResultChunk, ": Audio: ", "\r\n");
				string s;
				if (ret.Contains(" channel"))
				{
					s = Utils.ChopperBlank(ret, "00 Hz, ", " channel");
				}
				else
				{
					s = Utils.ChopperBlank(ret, "00 Hz, ", ",");
				}

				s = Utils.Chopper(s, null, " (");
				s = Utils.Chopper(s, null, "(");
				if (s == "stereo")
				{
					return "2";
				}
				return s;
			}
		}
		public string AudioChannelsCombined
		{
			get
			{
				string c = AudioChannels;
				if (c.Contains(".") == false)
				{
					return c;
				}

				// Adds both sides of the layout: "5.1" gives 6 and "7.1" gives 8.
				return (Utils.CInt(Utils.SubStrings(c, ".")[0]) + Utils.CInt(Utils.SubStrings(c, ".")[1])).ToString();
			}
		}
		public string VideoFrameRate
		{
			get
			{
				string ret = Utils.ChopperBlank(sResultChunk, ": Video: ", "\r\n");
				// Takes the part of the video line ending at " tbr", then drops everything up to
				// the fps and bitrate fields.
				ret = Utils.ChopperBlank(ret, ", ", " tbr");
				if (ret.Contains("fps"))
				{
					ret = Utils.ChopperBlank(ret, "fps, ", string.Empty);
				}

				if (ret.Contains("kb/s"))
				{
					ret = Utils.ChopperBlank(ret, "kb/s, ", string.Empty);
				}

				// Removes comma-separated fields from the front until none remain, so "23.98 fps,
				// 23.98" ends as the last number before " tbr".
				while (ret.Contains(","))
				{
					ret = Utils.Chopper(ret, ",", string.Empty).Trim();
				}

				return ret;
			}
		}
		public string AudioCodec
		{
			get
			{
				string s = Utils.ChopperBlank(Utils.ChopperBlank(sResultChunk, ": Audio: ", "\r\n"), string.Empty, ",");
				// These DTS profiles are matched on the whole first field before the parentheses
				// are cut below; afterwards "dts (dts-hd ma)" would be just "dts".
				if (s.ToLower() == "dts (dts-ma)")
				{
					return "DTS-HD MA";
				}

				if (s.ToLower() == "dts (dts-hd ma)")
				{
					return "DTS-HD MA";
				}

				if (s.ToLower() == "dts (dts-hd/core)")
				{
					return "DTS-HD MA";
				}

				if (s.ToLower() == "dts (dts-hd)")
				{
					return "DTS-HD";
				}

				if (s.ToLower() == "dts (dts-es)")
				{
					return "DTS-ES";
				}

				s = Utils.Chopper(s, null, " (");
				s = Utils.Chopper(s, null, "(");
				if (s.ToLower() == "a_dts")
				{
					return "DTS";
				}

				if (s.ToLower() == "dca")
				{
					return "DTS";
				}

				if (s.ToLower() == "vorbis")
				{
					return "Vorbis";
				}

				if (s == "DTSVorbis")
				{
					return "DTS";
				}

				if (s == "MPEG Audio")
				{
					return "MP3";
				}

				if (s == "MPEG")
				{
					return "MP3";
				}

				if (s == "AC-3")
				{
					return "AC3";
				}

				// Any codec not in the table comes back upper-cased, e.g. "aac" gives "AAC".
				return s.ToUpper();
			}
		}
		public string AudioCodecRaw
		{
			get
			{
				return Utils.Chopper(Utils.Chopper(Utils.ChopperBlank(Utils.ChopperBlank(sResultChunk, ": Audio: ", "\r\n"), string.Empty, ","), null, " ("), null, "(").ToUpper();
			}
		}
		public string AudioFreq
		{
			get
			{
				string s = Utils.ChopperBlank(Utils.ChopperBlank(sResultChunk, ": Audio: ", "\r\n"), ", ", " Hz");
				return s;
			}
		}
		public string AudioBitrate
		{
			get
			{
				string s = Utils.ChopperBlank(sResultChunk, ": Audio: ", "\r\n");
				if (s.Contains(", "))
				{
					// Reads the last comma-separated field, e.g. "..., fltp, 640 kb/s" gives
					// "640".
					return Utils.CInt(Utils.ChopperBlank(s.Substring(s.LastIndexOf(", ") + 2), string.Empty, " kb/s")).ToString();
				}

				return string.Empty;
			}
		}
		public string VideoCodec
		{
			get
			{
				string s = Utils.ChopperBlank(Utils.ChopperBlank(sResultChunk, ": Video: ", "\r\n"), string.Empty, ",");
				if (s.ToLower().Contains("xvid"))
				{
					return "XviD";
				}

				s = Utils.Chopper(s, null, " (");
				s = Utils.Chopper(s, null, "(");
				if (s == "mpegvideo")
				{
					return "MPEG-1";
				}

				if (s == "mpeg1video")
				{
					return "MPEG-1";
				}

				else if (s == "mpeg2video")
				{
					return "MPEG-2";
				}

				else if (s == "MPEG-4 Visual")
				{
					return "MPEG-4";
				}

				else if (s == "msmpeg4v1")
				{
					return "MPEG-4";
				}

				else if (s == "msmpeg4v2")
				{
					return "MPEG-4";
				}

				else if (s == "msmpeg4")
				{
					return "MPEG-4";
				}

				else if (s == "mpeg4")
				{
					return "MPEG-4";
				}

				else if (s == "mpeg4v1")
				{
					return "MPEG-4";
				}

				else if (s == "mpeg4v2")
				{
					return "MPEG-4";
				}

				else if (s == "m4v")
				{
					return "MPEG-4";
				}

				else if (s == "mov")
				{
					return "MPEG-4";
				}

				else if (s == "mp4")
				{
					return "MPEG-4";
				}

				else if (s == "m4a")
				{
					return "MPEG-4";
				}

				else if (s == "3gp")
				{
					return "MPEG-4";
				}

				else if (s == "3g2")
				{
					return "MPEG-4";
				}

				else if (s == "mj2")
				{
					return "MPEG-4";
				}

				else if (s == "h264")
				{
					return "H.264";
				}

				else if (s == "livx264")
				{
					return "x264";
				}

				else if (s == "libxvid")
				{
					return "XviD";
				}

				else if (s == "wmv1")
				{
					return "WMV7";
				}

				else if (s == "wmv2")
				{
					return "WMV8";
				}

				else if (s == "wmv3")
				{
					return "WMV9";
				}

				else if (s == "rv10")
				{
					return "RV 1.0";
				}

				else if (s == "rv20")
				{
					return "RV 2.0";
				}

				else if (s == "rv30")
				{
					return "RV 3.0";
				}

				else if (s == "rv40")
				{
					return "RV 4.0";
				}

				else if (s == "flv")
				{
					return "Flash";
				}

				return s.ToUpper();
			}
		}
		public string VideoCodecRaw
		{
			get
			{
				return Utils.ChopperBlank(Utils.ChopperBlank(sResultChunk, ": Video: ", "\r\n"), string.Empty, ",").ToUpper().Replace("AVC", "H.264");
			}
		}
		public string VideoBitrate
		{
			get
			{
				int res = 0;
				// For .dvr-ms and .wtv files the stream bitrate is never read, so the overall
				// figure below is always used.
				if (FileAnalyzed.ToLower().EndsWith(".dvr-ms") == false && FileAnalyzed.ToLower().EndsWith(".wtv") == false)
				{
					res = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(sResultChunk, ": Video: ", "\r\n"), "], ", " kb/s"));
				}

				if (res == 0)
				{
					// Falls back to the container bitrate on the Duration line minus the audio
					// bitrate: 5000 kb/s total with 640 kb/s audio gives 4360.
					res = Utils.CInt(Utils.ChopperBlank(Utils.ChopperBlank(sResultChunk, "Duration: ", "\r\n"), "bitrate: ", " kb/s"));
					res -= Utils.CInt(AudioBitrate);
				}

				return res.ToString();
			}
		}
		public TimeSpan Length
		{
			get
			{
				try
				{
					// "Duration: 01:52:33.45, ..." splits into hours 1, minutes 52 and seconds
					// 33.45, which the cast cuts to 33, so fractions of a second are lost.
					var result = Utils.SubStringsDups(Utils.ChopperBlank(sResultChunk, "Duration: ", ", "), ":");
					return new TimeSpan(Utils.CInt(result[0]), Utils.CInt(result[1]), (int)Utils.CDbl(result[2]));
				}
				catch
				{
				}

				return new TimeSpan();
			}
		}
		public string Quality
		{
			get
			{
				int w = Width;
				int h = Height;
				// Exact classic sizes are checked before the bands; without them 1024x768 would
				// fall into "Good (720-like HD)" and 640x480 into "Standard".
				if (w == 1024 && h == 768)
				{
					return "Great (XGA)";
				}

				if (w == 800 && h == 600)
				{
					return "Good (SVGA)";
				}

				if (w == 640 && h == 480)
				{
					return "Standard (VGA)";
				}

				if (w == 320 && h == 240)
				{
					return "Poor (QVGA)";
				}

				if (w >= 7680 && h >= 3110)
				{
					return "Phenomenal (8K UHD)";
				}

				if (w >= 6400 && h >= 2600)
				{
					return "Phenomenal (8K-like UHD)";
				}

				if (w >= 3840 && h >= 1576)
				{
					return "Superior (4K UHD)";
				}

				if (w >= 3200 && h >= 1300)
				{
					return "Superior (4K-like UHD)";
				}

				// Minimum heights sit far below the usual 16:9 heights, so a 1920x800 widescreen
				// encode still rates as 1080p.
				if (w >= 1920 && h >= 788)
				{
					return "Excellent (1080p HD)";
				}

				if (w >= 1600 && h >= 665)
				{
					return "Excellent (1080-like HD)";
				}

				if (w >= 1280 && h >= 520)
				{
					return "Great (720p HD)";
				}

				if (w >= 940 && h >= 390)
				{
					return "Good (720-like HD)";
				}

				if (w >= 720 && h >= 300)
				{
					return "Good (DVD)";
				}

				if (w >= 600 && h >= 250)
				{
					return "Standard";
				}

				if (w >= 480 && h >= 200)
				{
					return "Sub-Standard";
				}

				if (w >= 320 && h >= 120)
				{
					return "Poor";
				}

				// Only a 0 width or height, e.g. from a failed parse, reaches "unknown".
				if (w >= 1 && h >= 1)
				{
					return "Terrible";
				}

				return "unknown";
			}
		}
		public string QualityShort
		{
			get
			{
				int w = Width;
				int h = Height;
				// Uses the same bands as Quality but has no exact-size checks.
				if (w >= 3840 && h >= 1576)
				{
					return "2160p";
				}

				if (w >= 3200 && h >= 1300)
				{
					return "2160";
				}

				if (w >= 1920 && h >= 788)
				{
					return "1080p";
				}

				if (w >= 1600 && h >= 665)
				{
					return "1080";
				}

				if (w >= 1280 && h >= 520)
				{
					return "720p";
				}

				if (w >= 940 && h >= 390)
				{
					return "720";
				}

				if (w >= 720 && h >= 300)
				{
					return "DVD";
				}

				if (w >= 600 && h >= 250)
				{
					return "SD";
				}

				if (w >= 480 && h >= 200)
				{
					return "LOW";
				}

				if (w >= 320 && h >= 120)
				{
					return "LOW";
				}

				if (w >= 1 && h >= 1)
				{
					return "LOW";
				}

				return "unknown";
			}
		}
		/// <summary>
		/// Each static helper starts a new ffmpeg process, so asking for width and height this way
		/// runs ffmpeg twice.
		/// </summary>
		public static string GetAspect(string sFileName)
		{
			FFMPEG pFF = new FFMPEG(sFileName);
			return pFF.Aspect;
		}
		public static int GetWidth(string sFileName)
		{
			FFMPEG pFF = new FFMPEG(sFileName);
			return pFF.Width;
		}
		public static int GetHeight(string sFileName)
		{
			FFMPEG pFF = new FFMPEG(sFileName);
			return pFF.Height;
		}
		private static string LaunchFFMPEG(string sVideoFile)
		{
			LaunchFFMPEGForInfo pLFFMPEG = new LaunchFFMPEGForInfo();
			return pLFFMPEG.Go(sVideoFile);
		}

		/// <summary>
		/// Collects everything ffmpeg prints for one file; an instance holds one run's text.
		/// </summary>
		private class LaunchFFMPEGForInfo
		{
			/// <summary>
			/// The two redirected streams raise their events on their own threads, so appends to
			/// the shared buffer are serialised.
			/// </summary>
			private object locker = new object();

			private string FFMPEG_Data = string.Empty;
			public string Go(string sVideoFile)
			{
				FFMPEG_Data = string.Empty;
				using (Process pFFMPEG = new Process())
				{
					ProcessStartInfo pFFMPEG_Info = new ProcessStartInfo();
					pFFMPEG_Info.UseShellExecute = false;
					pFFMPEG_Info.WindowStyle = ProcessWindowStyle.Hidden;
					// Only -i is given with video and audio disabled and no output file, so ffmpeg
					// just reports the input's streams.
					pFFMPEG_Info.Arguments = "-i " + '"' + sVideoFile + '"' + " -vn -an";
					pFFMPEG_Info.RedirectStandardInput = true;
					pFFMPEG_Info.RedirectStandardOutput = true;
					pFFMPEG_Info.RedirectStandardError = true;
					pFFMPEG_Info.StandardOutputEncoding = System.Text.Encoding.UTF8;
					// The bare name is resolved by the process start rules, so ffmpeg must be on
					// the PATH or otherwise findable.
					pFFMPEG_Info.FileName = Utils.WindowsEnvironment ? "ffmpeg.exe" : "ffmpeg";
					pFFMPEG_Info.CreateNoWindow = true;
					pFFMPEG_Info.WorkingDirectory = System.IO.Directory.GetCurrentDirectory();
					pFFMPEG.StartInfo = pFFMPEG_Info;
					pFFMPEG.EnableRaisingEvents = true;
					pFFMPEG.OutputDataReceived += pFFMPEG_OutputDataReceived;
					pFFMPEG.ErrorDataReceived += pFFMPEG_ErrorDataReceived;
					pFFMPEG.Start();
					pFFMPEG.BeginOutputReadLine();
					pFFMPEG.BeginErrorReadLine();
					try
					{
						// Setting the priority throws if the process has already exited, so
						// failure is ignored.
						pFFMPEG.PriorityClass = ProcessPriorityClass.BelowNormal;
					}
					catch
					{
					}

					do
					{
						Thread.Sleep(10);
					}
					while (pFFMPEG.HasExited == false);

					// The parameterless WaitForExit also waits for the async output and error
					// handlers to finish, so the buffer is complete before it is returned.
					pFFMPEG.WaitForExit();

					try
					{
						// The process has already exited here, so Kill normally throws and is
						// swallowed.
						pFFMPEG.Kill();
					}
					catch
					{
					}

					try
					{
						object i = pFFMPEG.ExitCode;
					}
					catch
					{
					}
				}

				return FFMPEG_Data;
			}

			private void pFFMPEG_ErrorDataReceived(object sender, DataReceivedEventArgs e)
			{
				lock (locker)
                {
					// Null marks the end of a stream and blank lines add nothing, so both are
					// skipped.
					if (string.IsNullOrEmpty(e.Data)) { return; }
					FFMPEG_Data += e.Data + "\r\n";
				}
			}
			private void pFFMPEG_OutputDataReceived(object sender, DataReceivedEventArgs e)
			{
				lock (locker)
                {
					if (string.IsNullOrEmpty(e.Data)) { return; }
					FFMPEG_Data += e.Data + "\r\n";
                }
			}
		}
	}
}
