using System.IO;

namespace VidInfo {

	public class DiskTools {

		public static bool FileExists (string sFileName) {
			return (File.Exists (sFileName));
		}

		public static long GetFileSize (string sFileName) {
			return (new FileInfo (sFileName).Length);
		}

	}
}
