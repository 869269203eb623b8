// P/Invoke wrapper of the native MediaInfo library (MediaInfo.dll; on Linux Debian's
// libmediainfo0v5, reached through the MediaInfo.dll link that the build puts beside VidInfo.exe).
using System;
using System.Runtime.InteropServices;

namespace VidInfo.MediaInfoLib {

	public enum StreamKind {
		General,
		Video,
		Audio,
		Text,
	}

	public enum InfoKind {
		Name,
		Text,
	}

	public class MediaInfo {

		[DllImport ("MediaInfo.dll", CharSet = CharSet.Ansi)]
		private static extern IntPtr MediaInfoA_New ();

		[DllImport ("MediaInfo.dll", CharSet = CharSet.Ansi)]
		private static extern UIntPtr MediaInfoA_Open (IntPtr Handle, string FileName);

		[DllImport ("MediaInfo.dll", CharSet = CharSet.Ansi)]
		private static extern void MediaInfoA_Close (IntPtr Handle);

		[DllImport ("MediaInfo.dll", CharSet = CharSet.Ansi)]
		private static extern IntPtr MediaInfoA_Inform (IntPtr Handle, UIntPtr Reserved);

		[DllImport ("MediaInfo.dll", CharSet = CharSet.Ansi)]
		private static extern IntPtr MediaInfoA_Get (IntPtr Handle, UIntPtr StreamKind, UIntPtr StreamNumber, string Parameter, UIntPtr KindOfInfo, UIntPtr KindOfSearch);

		[DllImport ("MediaInfo.dll", CharSet = CharSet.Ansi)]
		private static extern IntPtr MediaInfoA_Option (IntPtr Handle, string Option, string Value);

		private IntPtr Handle;

		public MediaInfo () {
			Handle = MediaInfoA_New ();
			if (Environment.OSVersion.Platform == PlatformID.Unix) {
				Option ("CharSet", "UTF-8");
			}
		}

		public int Open (string FileName) {
			return ((int)MediaInfoA_Open (Handle, FileName));
		}

		public void Close () {
			MediaInfoA_Close (Handle);
		}

		public string Inform () {
			return (Marshal.PtrToStringAnsi (MediaInfoA_Inform (Handle, UIntPtr.Zero)));
		}

		public string Get (StreamKind StreamKind, int StreamNumber, string Parameter, InfoKind KindOfInfo = InfoKind.Text, InfoKind KindOfSearch = InfoKind.Name) {
			return (Marshal.PtrToStringAnsi (MediaInfoA_Get (Handle, (UIntPtr)(int)StreamKind, (UIntPtr)StreamNumber, Parameter, (UIntPtr)(int)KindOfInfo, (UIntPtr)(int)KindOfSearch)));
		}

		public string Option (string Option, string Value = "") {
			return (Marshal.PtrToStringAnsi (MediaInfoA_Option (Handle, Option, Value)));
		}

	}
}
