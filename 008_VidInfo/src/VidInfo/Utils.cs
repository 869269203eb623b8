/*
 * Holds the static helpers the video code shares. Loose parsers turn any object into bool, int,
 * long or double, falling back to a default value instead of throwing. String helpers cut, split
 * and replace text. Formatters turn raw codec and channel values into short labels. Thread helpers
 * run an action on a new thread and poll it with an optional timeout. There is also a
 * natural-order sort built on TrueNameCompare, and image loading, saving and pixel comparison
 * through System.Drawing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Drawing;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace VidInfo {

	public class Utils {

		public static void Logger (string s) {
			Console.WriteLine (s);
		}

		public static bool WindowsEnvironment {
			// Any platform other than Unix or MacOSX counts as Windows.
			get { return (Environment.OSVersion.Platform != PlatformID.Unix && Environment.OSVersion.Platform != PlatformID.MacOSX); }
		}

		/// <summary>
		/// A whitespace-only string counts as invalid, as do null and empty.
		/// </summary>
		public static bool ValidText (string s) {
			return (!string.IsNullOrEmpty (s) && s.Trim ().Length > 0);
		}

		/// <summary>
		/// Matching ignores case and outer spaces, so " Yes " gives true. Any value outside the six
		/// recognised words, null included, returns bDefault.
		/// </summary>
		public static bool CBool (object oData, bool bDefault = false) {
			var s = oData == null ? string.Empty : oData.ToString ().Trim ().ToLower ();

			if (s == "1" || s == "true" || s == "yes") {
				return (true);
			}

			if (s == "0" || s == "false" || s == "no") {
				return (false);
			}

			return (bDefault);
		}

		/// <summary>
		/// Parses with the invariant culture and NumberStyles.Float, which allows no thousands
		/// separator. "1.5" gives 1.5, while "1,5" falls back to dDefault.
		/// </summary>
		public static double CDbl_FFPROBE (object oData, double dDefault = 0.0) {
			double dReturn;

			if (oData != null && Double.TryParse (oData.ToString ().Trim (), NumberStyles.Float, CultureInfo.InvariantCulture, out dReturn)) {
				return (dReturn);
			}

			return (dDefault);
		}

		/// <summary>
		/// Characters are replaced in cFind order, so a replacement that contains a later character
		/// is replaced again. With cFind {'a','b'} and sReplace "b", "a" becomes "b".
		/// </summary>
		public static string ReplaceCharacters (string sText, char[] cFind, string sReplace) {
			foreach (var c in cFind) {
				sText = sText.Replace (c.ToString (), sReplace);
			}

			return (sText);
		}

		public enum StringReplacePosition {
			Anywhere,
			Beginning,
		}

		public static string StringReplace (string sText, string sFind, string sReplace, bool bIgnoreCase = false, StringReplacePosition pPosition = StringReplacePosition.Anywhere) {
			var comparison = bIgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

			if (pPosition == StringReplacePosition.Beginning) {
				return (sText.StartsWith (sFind, comparison) ? sReplace + sText.Substring (sFind.Length) : sText);
			}

			// The next search starts just past the inserted text, so a replacement that contains
			// sFind is never matched again. Trace: "aaa" with "a" to "aa" hits indexes 0, 2 and 4
			// and ends as six a's.
			for (var i = sText.IndexOf (sFind, comparison); i >= 0; i = sText.IndexOf (sFind, i + sReplace.Length, comparison)) {
				sText = sText.Substring (0, i) + sReplace + sText.Substring (i + sFind.Length);
			}

			return (sText);
		}

		/// <summary>
		/// Maps a raw channel count to the usual speaker layout: "6" becomes "5.1" and "8" becomes
		/// "7.1". Counts with no mapping gain ".0" when they are a single digit, so "2" becomes
		/// "2.0", while "10" is returned as is.
		/// </summary>
		public static string PrettyAudioChannels (object count) {
			var ChannelCount = count.ToString ();

			// For a value such as "8 / 6" only the part before the first slash is used, so the
			// result is "7.1".
			if (ChannelCount.Contains ("/")) {
				ChannelCount = SubStringsDups (ChannelCount, "/") [0].Trim();
			}

			if (ChannelCount == "9") { ChannelCount = "7.2"; }
			if (ChannelCount == "8") { ChannelCount = "7.1"; }
			if (ChannelCount == "7") { ChannelCount = "6.1"; }
			if (ChannelCount == "6") { ChannelCount = "5.1"; }
			if (ChannelCount == "5") { ChannelCount = "4.1"; }
			if (ChannelCount == "3") { ChannelCount = "2.1"; }

			if (ChannelCount.Length == 1) {
				ChannelCount += ".0";
			}

			return (ChannelCount);
		}

		/// <summary>
		/// The "A_" prefix is stripped first, so "A_DTS" with profile "MA/CORE" gives "DTS-HD MA".
		/// Any raw name containing DTS returns one of the four DTS labels and skips the
		/// replacements below.
		/// </summary>
		public static string PrettyAudioCodec (string codec_raw, string codec_profile = "") {
			if (codec_raw.StartsWith ("A_")) {
				codec_raw = codec_raw.Substring (2);
			}

			if (codec_raw.Contains ("DTS")) {
				if (codec_profile == "MA/CORE") {
					return ("DTS-HD MA");
				}

				if (codec_profile == "HD") {
					return ("DTS-HD");
				}

				if (codec_profile == "ES") {
					return ("DTS-ES");
				}

				return ("DTS");
			}

			if (codec_raw == "TRUEHD") {
				return ("TrueHD");
			}

			// The order matters. "MPEG Audio" is replaced before "MPEG", so it becomes "MP3" and
			// not "MP3 Audio". "AC-3" is replaced before "E-AC3", so "E-AC-3" turns into "E-AC3"
			// and then into "AC3".
			codec_raw = codec_raw.Replace ("MPEG Audio", "MP3");
			codec_raw = codec_raw.Replace ("MPEG", "MP3");
			codec_raw = codec_raw.Replace ("AC-3", "AC3");
			codec_raw = codec_raw.Replace ("E-AC3", "AC3");

			return (codec_raw);
		}

		/// <summary>
		/// Both values go through CInt with a default of 0, so an unparseable argument competes as
		/// 0. On a tie the earlier argument wins, which gives the same number either way.
		/// </summary>
		public static int BiggerInt (object o1, object o2) {
			var i1 = CInt (o1, 0);
			var i2 = CInt (o2, 0);

			if (i1 >= i2) {
				return (i1);
			}

			return (i2);
		}

		public static int BiggerInt (object o1, object o2, object o3) {
			var i1 = CInt (o1, 0);
			var i2 = CInt (o2, 0);
			var i3 = CInt (o3, 0);

			if (i1 >= i2 && i1 >= i3) {
				return (i1);
			}

			if (i2 >= i1 && i2 >= i3) {
				return (i2);
			}

			return (i3);
		}

		public static double BiggerDbl (object o1, object o2) {
			var i1 = CDbl (o1, 0);
			var i2 = CDbl (o2, 0);

			if (i1 >= i2) {
				return (i1);
			}

			return (i2);
		}

		public static double BiggerDbl (object o1, object o2, object o3) {
			var i1 = CDbl (o1, 0);
			var i2 = CDbl (o2, 0);
			var i3 = CDbl (o3, 0);

			if (i1 >= i2 && i1 >= i3) {
				return (i1);
			}

			if (i2 >= i1 && i2 >= i3) {
				return (i2);
			}

			return (i3);
		}

		/// <summary>
		/// Returns iDefault for null or an empty string. Double, decimal and float are rounded with
		/// Math.Round, which rounds halves to even, so 2.5 gives 2. Any other type is parsed from
		/// its trimmed ToString with the invariant culture. A string such as "12.7" fails that
		/// integer parse and gives iDefault, while the double 12.7 gives 13.
		/// </summary>
		public static int CInt (object oData, int iDefault = 0) {
			try {
				if (oData == null) {
					return (iDefault);
				}

				var oDataType = oData.GetType ();

				if (oDataType == typeof(string) && (string)oData == string.Empty) {
					return (iDefault);
				}

				if (oDataType == typeof(double)) {
					return ((int)Math.Round ((double)oData));
				}

				if (oDataType == typeof(decimal)) {
					return ((int)Math.Round ((decimal)oData));
				}

				if (oDataType == typeof(float)) {
					return ((int)Math.Round ((double)(float)oData));
				}

				if (oDataType == typeof(long)) {
					return ((int)(long)oData);
				}
			} catch {
			}

			// The first try block returns for each type it handles. Other types, including int and
			// numeric strings, fall through to this text parse.
			try {
				int iReturn;

				if (Int32.TryParse (oData.ToString ().Trim (), NumberStyles.Integer, CultureInfo.InvariantCulture, out iReturn)) {
					return (iReturn);
				}
			} catch {
			}

			return (iDefault);
		}

		/// <summary>
		/// Works like CInt, but the fallback text parse first removes the current culture's group
		/// separator. Under a culture that groups with commas, "1,234" gives 1234.
		/// </summary>
		public static long CLng (object oData, long lDefault = 0) {
			try {
				if (oData == null) {
					return (lDefault);
				}

				var oDataType = oData.GetType ();

				if (oDataType == typeof(string) && (string)oData == string.Empty) {
					return (lDefault);
				}

				if (oDataType == typeof(double)) {
					return ((long)Math.Round ((double)oData));
				}

				if (oDataType == typeof(decimal)) {
					return ((long)Math.Round ((decimal)oData));
				}

				if (oDataType == typeof(float)) {
					return ((long)Math.Round ((double)(float)oData));
				}

				if (oDataType == typeof(int)) {
					return ((int)oData);
				}
			} catch {
			}

			try {
				long lReturn;

				if (Int64.TryParse (oData.ToString ().Trim ().Replace (NumberFormatInfo.CurrentInfo.NumberGroupSeparator, string.Empty), NumberStyles.Integer, 
				                    CultureInfo.InvariantCulture, out lReturn)) {
					return (lReturn);
				}
			} catch {
			}

			return (lDefault);
		}

		/// <summary>
		/// Double values are not handled in the type checks. They fall through to the text path,
		/// which parses their ToString.
		/// </summary>
		public static double CDbl (object oData, double dDefault = 0.0) {
			try {
				if (oData == null) {
					return (dDefault);
				}

				var oDataType = oData.GetType ();

				if (oDataType == typeof(string) && (string)oData == string.Empty) {
					return (dDefault);
				}

				if (oDataType == typeof(decimal)) {
					return ((double)(decimal)oData);
				}

				if (oDataType == typeof(float)) {
					return ((float)oData);
				}

				if (oDataType == typeof(long)) {
					return ((long)oData);
				}

				if (oDataType == typeof(int)) {
					return ((int)oData);
				}
			} catch {
			}

			try {			
				double dReturn;

				// Strips "$", the current currency symbol and the group separator, then swaps the
				// current decimal separator for '.' and parses invariantly. In a culture with '.'
				// for groups and ',' for decimals, "1.234,5" becomes "1234.5".
				if (Double.TryParse (
                    		                		oData.ToString ().Trim ().Replace ("$", string.Empty).Replace (NumberFormatInfo.CurrentInfo.CurrencySymbol, string.Empty).Replace (NumberFormatInfo.CurrentInfo.NumberGroupSeparator, string.Empty)
                    	                			.Replace (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dReturn)) {
					return (dReturn);
				}
			} catch {
			}

			return (dDefault);
		}

		/// <summary>
		/// Empty pieces are dropped: "a//b" split on "/" gives ["a","b"].
		/// </summary>
		public static string[] SubStrings (string sText, string sSplitter) {
			return (sText.Split (new string[] { sSplitter }, StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>
		/// Empty pieces are kept: "a//b" split on "/" gives ["a","","b"].
		/// </summary>
		public static string[] SubStringsDups (string sText, string sSplitter) {
			return (sText.Split (new string[] { sSplitter }, StringSplitOptions.None));
		}

		/// <summary>
		/// Returns the text that starts offset characters after the first sSearch and stops before
		/// the next sEnd. For example, ("a=5;b", "=", ";") gives "5". If sSearch is absent, or the
		/// cut throws, the whole sText comes back; if a cut was made before the throw, the text cut
		/// so far is returned instead. A null or empty sEnd keeps everything to the end.
		/// </summary>
		public static string Chopper (string sText, string sSearch, string sEnd, int offset) {
			var b = string.Empty;

			try {
				if (string.IsNullOrEmpty (sSearch)) {
					b = sText.Substring (offset);
				} else {
					if (!sText.Contains (sSearch)) {
						return (sText);
					}

					b = sText.Substring (sText.IndexOf (sSearch) + sSearch.Length + offset);
				}

				if (string.IsNullOrEmpty (sEnd)) {
					return (b);
				}

				if (b.Contains (sEnd)) {
					return (b.Substring (0, b.IndexOf (sEnd)));
				} else {
					return (b);
				}
			} catch {
			}

			if (b != string.Empty) {
				return (b);
			}

			return (sText);
		}

		public static string Chopper (string sText, string sSearch, string sEnd) {
			return (Chopper (sText, sSearch, sEnd, 0));
		}

		public static string Chopper (string sText, string sSearch) {
			return (Chopper (sText, sSearch, null, 0));
		}


		/// <summary>
		/// Cuts the same way as Chopper, but gives an empty string when sSearch is not found or
		/// when the cut throws before any text was taken.
		/// </summary>
		public static string ChopperBlank (string sText, string sSearch, string sEnd, int offset) {
			var sReturn = string.Empty;

			try {
				if (string.IsNullOrEmpty (sSearch)) {
					sReturn = sText.Substring (offset);
				} else {
					var iStart = sText.IndexOf (sSearch);

					if (iStart == -1) {
						return (string.Empty);
					}

					sReturn = sText.Substring (iStart  + sSearch.Length + offset);
				}

				if (string.IsNullOrEmpty (sEnd)) {
					return (sReturn);
				}

				var iEnd = sReturn.IndexOf (sEnd);

				if (iEnd == -1) {
					return (sReturn);
				}

				return (sReturn.Substring (0, iEnd));
			} catch {
			}

			if (sReturn != string.Empty) {
				return (sReturn);
			}

			return (string.Empty);
		}

		public static string ChopperBlank (string sText, string sSearch, string sEnd) {
			return (ChopperBlank (sText, sSearch, sEnd, 0));
		}

		public static void StartMethodMultithreadedAndWait (Action target) {
			StartMethodMultithreadedAndWait (target, 0);
		}

		/// <summary>
		/// The int overload counts its timeout in seconds. A literal such as 5 selects it, while
		/// 5.0 selects the double overload, which counts milliseconds. A timeout of 0 or less waits
		/// until the thread ends. Exceptions thrown by target are swallowed inside the thread.
		/// </summary>
		public static void StartMethodMultithreadedAndWait (Action target, int iHowLongToWait) {
			try {
				var t = new Thread (() => {
					try {
						target ();
					} catch {
					}
				});

				t.IsBackground = true;
				t.Start ();

				var dStarted = DateTime.Now;

				while (true) {
					if (iHowLongToWait > 0) {
						if ((DateTime.Now - dStarted).TotalSeconds > iHowLongToWait) {
							try {
								t.Abort ();
								break;
							} catch {
								break;
							}
						}
					}

					// The bits are tested with a mask because a background thread's state also
					// carries the Background flag.
					if ((t.ThreadState & (ThreadState.Stopped | ThreadState.StopRequested | ThreadState.Aborted | ThreadState.AbortRequested)) != 0) {
						break;
					}

					// Polls every 5 ms rather than blocking on Join.
					Thread.Sleep (5);
				}
			} catch {
			}
		}

		public static void StartMethodMultithreadedAndWait (Action target, double dHowLongToWait) {
			try {
				var t = new Thread (() => {
					try {
						target ();
					} catch {
					}
				});

				t.IsBackground = true;
				t.Start ();

				var dStarted = DateTime.Now;

				while (true) {
					if (dHowLongToWait > 0) {
						if ((DateTime.Now - dStarted).TotalMilliseconds > dHowLongToWait) {
							try {
								t.Abort ();
								break;
							} catch {
								break;
							}
						}
					}

					if ((t.ThreadState & (ThreadState.Stopped | ThreadState.StopRequested | ThreadState.Aborted | ThreadState.AbortRequested)) != 0) {
						break;
					}

					Thread.Sleep (5);
				}
			} catch {
			}
		}

		/// <summary>
		/// Uses a foreground thread and a millisecond timeout. Its state test compares for exact
		/// equality instead of masking bits.
		/// </summary>
		public static void StartMethodAndWait (Action target, double dHowLongToWait) {
			try {
				var t = new Thread (() => {
					try {
						target ();
					} catch {
					}
				});

				t.IsBackground = false;
				t.Start ();

				var dStarted = DateTime.Now;

				while (true) {
					if (dHowLongToWait > 0) {
						if ((DateTime.Now - dStarted).TotalMilliseconds > dHowLongToWait) {
							try {
								t.Abort ();
								break;
							} catch {
								break;
							}
						}
					}

					if (t.ThreadState == ThreadState.Stopped || t.ThreadState == ThreadState.StopRequested || t.ThreadState == ThreadState.Aborted || t.ThreadState == ThreadState.AbortRequested) {
						break;
					}

					Thread.Sleep (5);
				}
			} catch {
			}
		}

		/// <summary>
		/// Starts target on a background thread without waiting and swallows any exception it
		/// throws.
		/// </summary>
		public static void StartMethodMultithreaded (Action target) {
			var t = new Thread (() => {
				try {
					target ();
				} catch {
				}
			});

			t.IsBackground = true;
			t.Start ();
		}

		/// <summary>
		/// Sorts in natural order through TrueNameCompare. The list passed in is cleared and
		/// refilled, so the caller's instance is the one returned. Null gives a new empty list.
		/// </summary>
		public static List<string> ReSortList (List<string> list) {
			if (list == null) {
				return (new List<string> ());
			}

			if (list.Count < 2) {
				return (list);
			}

			var tcl = new List<TrueNameCompare> ();

			foreach (var sRow in list) {
				tcl.Add (new TrueNameCompare (sRow));
			}

			tcl.Sort ();

			list.Clear ();

			foreach (var t in tcl) {
				list.Add (t.Value);
			}

			tcl.Clear ();

			return (list);
		}

		/// <summary>
		/// Returns a new sorted array and leaves the input array in its original order. Null gives
		/// an empty array.
		/// </summary>
		public static string[] ReSortList (string[] array) {
			if (array == null) {
				return (new string[] {});
			}

			if (array.Length < 2) {
				return (array);
			}

			var tcl = new List<TrueNameCompare> ();

			foreach (var sRow in array) {
				tcl.Add (new TrueNameCompare (sRow));
			}

			tcl.Sort ();

			var qrow = new List<string> ();

			foreach (var t in tcl) {
				qrow.Add (t.Value);
			}

			tcl.Clear ();

			return (qrow.ToArray());
		}

		/// <summary>
		/// Returns null for a missing file, a file of 100 bytes or less, or any load failure.
		/// FileShare.ReadWrite lets the file be read while another process holds it open for
		/// writing.
		/// </summary>
		public static Image LoadPictureFromDisk (string sFileName) {
			if (!DiskTools.FileExists (sFileName)) {
				return (null);
			}

			if (DiskTools.GetFileSize (sFileName) <= 100) {
				return (null);
			}

			FileStream fs = null;

			try {
				fs = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				var image = Image.FromStream (fs);
				// An image made by Image.FromStream needs its stream to stay open. The clone does
				// not, so it can outlive the stream closed just below.
				var img = (Image)image.Clone ();
				image.Dispose ();
				fs.Close ();
				fs.Dispose ();
				return (img);
			} catch {
				if (fs != null) {
					try {
						fs.Close ();
						fs.Dispose ();
					} catch {
					}
				}
			}

			return (null);
		}
			

		/// <summary>
		/// Returns the first installed encoder whose MIME type matches exactly, or null.
		/// </summary>
		private static ImageCodecInfo GetEncoderInfo (string mimeType) {
			foreach (ImageCodecInfo encoder in ImageCodecInfo.GetImageEncoders()) {
				if (encoder.MimeType == mimeType) {
					return (encoder);
				}
			}

			return (null);
		}

		/// <summary>
		/// Saves as PNG on a background thread and waits with no timeout. It then disposes iImage,
		/// so the caller must not use the image afterwards. Failures are swallowed, so nothing is
		/// written.
		/// </summary>
		public static void SaveImage_HQ (string sFileName, Image iImage) {
			StartMethodMultithreadedAndWait (() => {
				try {
					var coder = GetEncoderInfo ("image/png");
					var encoderParameter = new EncoderParameter(Encoder.Quality, 100L);
					var encoderParameters = new EncoderParameters(1);
					encoderParameters.Param[0] = encoderParameter;
					iImage.Save(sFileName, coder, encoderParameters);
					iImage.Dispose();
				} catch {
				}
			});
		}

		/// <summary>
		/// Locks bits over a.Size for a, b and the output, so b must be at least as large as a. In
		/// 32bppArgb memory each pixel is stored as B, G, R, A.
		/// </summary>
		public unsafe static Bitmap PixelDiff (Bitmap a, Bitmap b) {
			Bitmap output = new Bitmap(a.Width, a.Height, PixelFormat.Format32bppArgb);

            var area = new Rectangle(Point.Empty, a.Size);

			using (Extensions.DisposableImageData aData = a.LockBitsDisposable(area, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb)) 
			using (Extensions.DisposableImageData bData = b.LockBitsDisposable(area, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb))
			using (Extensions.DisposableImageData outputData = output.LockBitsDisposable(area, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb)) {
				byte* aPtr = (byte*)aData.Scan0.ToPointer();
				byte* bPtr = (byte*)bData.Scan0.ToPointer();
				byte* outputPtr = (byte*)outputData.Scan0.ToPointer();

				// Walks Stride × Height bytes of all three buffers at once.
				for (int count = aData.Stride * aData.Height, i = 0; i < count; i++) {
					// Every fourth byte, the alpha channel, gets the average of the two alphas.
					// Colour bytes get NOT XOR, so equal bytes give 255: 0x10 against 0x10 gives
					// 0xFF, and 0x00 against 0xFF gives 0x00.
					if ((i + 1) % 4 == 0) {
						*outputPtr = (byte)((*aPtr + *bPtr) / 2);
					} else {
						*outputPtr = (byte)~(*aPtr ^ *bPtr);
					}

					++outputPtr;
					++aPtr;
					++bPtr;
				}
			}

			return output;
		}


		/// <summary>
		/// Wraps a string so that List.Sort orders numbers inside names by value. With it, "ep2"
		/// sorts before "ep10".
		/// </summary>
		private class TrueNameCompare : IComparable<TrueNameCompare> {

			public static implicit operator string (TrueNameCompare x) {
				return (x.Value);
			}

			public string Value = string.Empty;

			public TrueNameCompare (string sData) {
				Value = sData;
			}

			/// <summary>
			/// Finds the first index where the strings differ and steps back to the start of any
			/// digit run around it. It then reads up to 10 digits from each string at that point
			/// and compares them as numbers. Trace: "ep2" against "ep10" first differs at index 2,
			/// which gives 2 and 10, so "ep2" comes first.
			/// </summary>
			public int CompareTo (TrueNameCompare tOtherTitle) {
				var last = Value;
				var newf = tOtherTitle.Value;

				if (last == newf) {
					return (0);
				}

				try {
					var found = -1;

					for (var i = 0; i < last.Length; i++) {
						// When one string is a prefix of the other, no digits are compared and
						// ordinary string comparison decides.
						if (i >= newf.Length) {
							return (last.CompareTo(newf));
						}

						if (last [i] != newf [i]) {
							found = i;
							break;
						}
					}

					if (found == -1) {
						return (last.CompareTo(newf));
					}

					// Backing up keeps a shared leading digit in the number: "x12" against "x15"
					// compares 12 with 15, not 2 with 5.
					while (found > 0 && Char.IsNumber (last [found - 1])) {
						found--;
					}

					var lastnum = -1;
					var newfnum = -1;

					for (var i = 0; i < 10; i++) {
						if (found + i >= last.Length || found + i >= last.Length || !Char.IsNumber(last [found + i])) {
							break;
						}

						if (lastnum == -1) {
							lastnum = Utils.CInt (last.Substring (found + i, 1));
						} else {
							lastnum = (lastnum * 10) + Utils.CInt (last.Substring (found + i, 1));
						}
					}

					for (var i = 0; i < 10; i++) {
						if (found + i >= newf.Length || found + i >= newf.Length || !Char.IsNumber(newf [found + i])) {
							break;
						}

						if (newfnum == -1) {
							newfnum = Utils.CInt (newf.Substring (found + i, 1));
						} else {
							newfnum = (newfnum * 10) + Utils.CInt (newf.Substring (found + i, 1));
						}
					}

					// Numbers are compared only when both strings have a digit at the split point.
					// Otherwise the plain string comparison below decides.
					if (lastnum > -1 && newfnum > -1) {
						return (lastnum.CompareTo(newfnum));
					}
				} catch {
				}

				return (last.CompareTo(newf));
			}

		}

	}
}
