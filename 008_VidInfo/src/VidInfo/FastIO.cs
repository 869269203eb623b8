using System;
using System.IO;

namespace VidInfo {

	public class FastIO {

		public static FileAttributes GetFileAttributes (string sFileName) {
			return (File.GetAttributes (sFileName));
		}

		public static DateTime LastWriteTimeOfFile (string sFileName) {
			return (File.GetLastWriteTime (sFileName));
		}

		public static DateTime CreationTimeOfFile (string sFileName) {
			return (File.GetCreationTime (sFileName));
		}

	}
}
