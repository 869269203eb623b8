using System;

namespace VidInfo {

	public class Errors {

		public static string GetAllErrorDetails (Exception ex) {
			var sDetails = string.Empty;

			for (var e = ex; e != null; e = e.InnerException) {
				sDetails += e.GetType ().ToString () + ": " + e.Message + "\r\n" + e.StackTrace + "\r\n";
			}

			return (sDetails);
		}

	}
}
