using System;
using System.Diagnostics;

namespace VidInfo {

	public class ProgramLauncher {

		public static string AllOutput = string.Empty;

		public static Exception Error;

		public static string LaunchProgram (string sProgram, string sArguments) {
			AllOutput = string.Empty;
			Error = null;

			try {
				var psi = new ProcessStartInfo (sProgram, sArguments);
				psi.UseShellExecute = false;
				psi.CreateNoWindow = true;
				psi.RedirectStandardOutput = true;
				psi.RedirectStandardError = true;
				psi.StandardOutputEncoding = System.Text.Encoding.UTF8;

				using (var p = Process.Start (psi)) {
					var stderr = p.StandardError.ReadToEndAsync ();
					var stdout = p.StandardOutput.ReadToEnd ();
					p.WaitForExit ();
					AllOutput = stdout + stderr.Result;
					return (stdout);
				}
			} catch (Exception ex) {
				Error = ex;
				return (string.Empty);
			}
		}

	}
}
