namespace VidInfo {

	public class FastDirectoryInfo {

		public string FullName = string.Empty;

		public FastDirectoryInfo (string path) {
			FullName = path;
		}

	}
}
