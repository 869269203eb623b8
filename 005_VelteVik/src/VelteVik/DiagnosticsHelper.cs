/*
 * Builds diagnostic text for the application: a check of whether the running executable's file
 * version equals the latest published version, and readable reports of exceptions and process
 * uptime. GetLatestVersion fetches the remote version text once and keeps it in CacheStore for an
 * hour, so IsVersionCurrent can call it twice and pay for one fetch. DescribeExceptionChain and
 * DescribeExceptionDetailed call each other recursively to walk base and inner exceptions. Almost
 * every step sits in its own try/catch, so a failing section leaves the rest of the text intact
 * and no method here passes an exception to its caller.
 */
using System;
using System.Collections.Generic;
using VelteVik;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Ionic.Zip;
using System.ServiceProcess;
using System.Reflection;
using System.Management;
using VelteVik.Common;
namespace VelteVik {
	/// <summary>
	/// Holds only static members; the private constructor stops instances being created.
	/// </summary>
	public sealed class DiagnosticsHelper {
		private DiagnosticsHelper() {
		}
		/// <summary>
		/// Returns the cached version string if one is stored under the two keys; otherwise it
		/// fetches fresh text through SearchClient.hlh, normalizes it and caches it. An empty
		/// return means the fetched text lacked the expected marker.
		/// </summary>
		private static string GetLatestVersion() {
			object cached = CacheStore.cnb().cnc(StringTable.emz(-2124244820), StringTable.emz(-2124244902));
			// Only a string is accepted from the cache; any other cached object type is ignored
			// and the value is fetched again.
			if (cached != null && object.ReferenceEquals(cached.GetType(), typeof(string))) {
				return (string)cached;
			}
			string version = SearchClient.hlh(VelteVik.Common.Utils.ifa(StringTable.emz(-2124244905)) + StringTable.emz(-2124244872));
			// Failed lookups return early and are never cached, so the next call fetches again
			// instead of waiting an hour.
			if (!version.Contains(StringTable.emz(-2124244965))) {
				return string.Empty;
			}
			// The replacement text depends on whether the string already contains it: if it does,
			// the matched token is removed; if not, the token is swapped for that text, so it is
			// not inserted a second time.
			version = version.Replace(StringTable.emz(-2124244936), version.Contains(StringTable.emz(-2124273655)) ? string.Empty : StringTable.emz(-2124273655));
			// Expiry is one hour after the current local time; later calls within that hour skip
			// the fetch.
			CacheStore.cnb().cnb(StringTable.emz(-2124244820), StringTable.emz(-2124244902), (object)version, DateTime.Now.AddHours(1d));
			return version;
		}
		/// <summary>
		/// Returns true only when all four version parts match. An empty latest version, fewer than
		/// four parts, or any exception gives false.
		/// </summary>
		public static bool IsVersionCurrent() {
			try {
				if (string.IsNullOrEmpty(GetLatestVersion())) {
					return false;
				}
				FileVersionInfo info = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
				// The second GetLatestVersion call is normally answered from the cache the first
				// call filled. The text is cut at the marker, trimmed and split into parts, and
				// parts[0] to parts[3] are read below.
				string[] parts = VelteVik.Common.Utils.ifr(VelteVik.Common.Utils.ffy(GetLatestVersion(), StringTable.emz(-2124244965), StringTable.emz(-2124273655), 0, true).Trim(), StringTable.emz(-2124273639));
				// Major, minor, build and private parts are joined with the same separator and
				// format string used for the latest version, so the two strings can be compared
				// directly.
				string currentVersion = info.FileMajorPart.ToString(StringTable.emz(-2124244944)) + StringTable.emz(-2124273639) + info.FileMinorPart.ToString(StringTable.emz(-2124244944)) + StringTable.emz(-2124273639) + info.FileBuildPart.ToString(StringTable.emz(-2124244944)) + StringTable.emz(-2124273639) + info.FilePrivatePart.ToString(StringTable.emz(-2124244944));
				string latestVersion = VelteVik.Common.Utils.ffy((object)parts[0]).ToString(StringTable.emz(-2124244944)) + StringTable.emz(-2124273639) + VelteVik.Common.Utils.ffy((object)parts[1]).ToString(StringTable.emz(-2124244944)) + StringTable.emz(-2124273639) + VelteVik.Common.Utils.ffy((object)parts[2]).ToString(StringTable.emz(-2124244944)) + StringTable.emz(-2124273639) + VelteVik.Common.Utils.ffy((object)parts[3]).ToString(StringTable.emz(-2124244944));
				return currentVersion == latestVersion;
			} catch {
			}
			return false;
		}
		/// <summary>
		/// Returns the text between the start marker and the end marker, minus the start marker,
		/// with backslashes turned into forward slashes. If either marker is missing, the default
		/// text is returned.
		/// </summary>
		public static string ExtractPathSegment(string text) {
			string result = StringTable.emz(-2124244948);
			try {
				if (!text.Contains(VelteVik.Common.Utils.ifa(StringTable.emz(-2124244004)))) {
					return result;
				}
				if (!text.Contains(StringTable.emz(-2124244020))) {
					return result;
				}
				// Length is the end marker's index minus the start marker's index. If the end
				// comes first, the length is negative, Substring throws, and result keeps its
				// default.
				result = text.Substring(text.IndexOf(VelteVik.Common.Utils.ifa(StringTable.emz(-2124244004))), text.IndexOf(StringTable.emz(-2124244020)) - text.IndexOf(VelteVik.Common.Utils.ifa(StringTable.emz(-2124244004))));
				result = result.Replace(VelteVik.Common.Utils.ifa(StringTable.emz(-2124244004)), string.Empty);
				result = result.Replace('\\', '/');
			} catch {
			}
			return result;
		}
		/// <summary>
		/// Null gives a fixed text. Otherwise it gives type name, separator and message, or just
		/// the type name if building that string throws.
		/// </summary>
		public static string DescribeException(Exception exception) {
			if (exception == null) {
				return StringTable.emz(-2124244026);
			}
			try {
				return exception.GetType().ToString() + StringTable.emz(-2124270565) + exception.Message;
			} catch {
				return exception.GetType().ToString();
			}
		}
		/// <summary>
		/// Starts the detailed report with an empty context list, so the parameter section is never
		/// written along this path.
		/// </summary>
		public static string DescribeExceptionChain(Exception exception) {
			return DescribeExceptionDetailed(exception, new List<object>());
		}
		/// <summary>
		/// Builds a multi-section report. When the base exception differs from this one, the base
		/// exception is described first, then this exception. Without a null check, a null
		/// exception fails on GetBaseException and is handled by the outer catch.
		/// </summary>
		public static string DescribeExceptionDetailed(Exception exception, List<object> context) {
			try {
				string report = string.Empty;
				// The base exception is its own base, so the recursive call does not run this
				// branch again and the recursion ends.
				if (!object.Equals(exception.GetBaseException(), exception)) {
					report += DescribeExceptionChain(exception.GetBaseException());
					report += StringTable.emz(-2124281133);
					report += StringTable.emz(-2124281133);
				}
				report += StringTable.emz(-2124243991);
				report = report + StringTable.emz(-2124244051) + exception.GetType() + StringTable.emz(-2124281133);
				if (!string.IsNullOrEmpty(exception.Message)) {
					report = report + StringTable.emz(-2124244144) + exception.Message + StringTable.emz(-2124281133);
				}
				// Everything beyond the type and message lines is added only when
				// PluginSerializer.hcc() returns true.
				if (VelteVik.PluginSerializer.hcc()) {
					try {
						if (!string.IsNullOrEmpty(exception.StackTrace) && !object.Equals(exception.TargetSite, null)) {
							string location = string.Empty;
							// Scans the normalized stack-trace lines for the first line holding
							// either marker, rewrites that marker and uses the line as the throw
							// location.
							foreach (string line in VelteVik.Common.Utils.ffz(exception.StackTrace.TrimEnd(new char[0]).Replace(StringTable.emz(-2124244157), StringTable.emz(-2124244111)), StringTable.emz(-2124281133))) {
								if (line.Contains(StringTable.emz(-2124244128))) {
									location = line.TrimEnd(new char[0]).Replace(StringTable.emz(-2124244128), StringTable.emz(-2124244208)) + StringTable.emz(-2124268870);
									break;
								}
								if (line.Contains(StringTable.emz(-2124244223))) {
									location = line.TrimEnd(new char[0]).Replace(StringTable.emz(-2124244223), StringTable.emz(-2124244175)) + StringTable.emz(-2124268870);
									break;
								}
							}
							if (!string.IsNullOrEmpty(location)) {
								StackFrame[] frames = new StackTrace(exception, true).GetFrames();
								// When the location contains the product name between separators,
								// only the text after its last occurrence is kept, with slashes
								// normalized.
								if (location.Contains(StringTable.emz(-2124270610) + Application.ProductName + StringTable.emz(-2124270610))) {
									location = location.Substring(location.LastIndexOf(StringTable.emz(-2124270610) + Application.ProductName + StringTable.emz(-2124270610)) + (StringTable.emz(-2124270610) + Application.ProductName + StringTable.emz(-2124270610)).Length).Replace('\\', '/');
								}
								report = report + StringTable.emz(-2124244190) + location.Trim() + StringTable.emz(-2124281133);
								// Bit 16 of MethodAttributes is Static. Static methods are
								// prefixed with the namespace of the first stack frame's reflected
								// type.
								if (((int)exception.TargetSite.Attributes & 1) > 0) {
									report = report + StringTable.emz(-2124244267) + exception.TargetSite.Name + StringTable.emz(-2124244227);
								} else if (((int)exception.TargetSite.Attributes & 16) > 0) {
									if (frames != null) {
										report = report + StringTable.emz(-2124244248) + frames[0].GetMethod().ReflectedType.Namespace + StringTable.emz(-2124273639) + exception.TargetSite.Name + StringTable.emz(-2124244227);
									}
								} else {
									report = report + StringTable.emz(-2124244248) + exception.TargetSite.Name + StringTable.emz(-2124244227);
								}
								try {
									// Parameter types, names and defaults are listed only when the
									// caller supplied a non-empty context list.
									if (context.Count > 0) {
										ParameterInfo[] parameters = exception.TargetSite.GetParameters();
										if (parameters.Length > 0) {
											foreach (ParameterInfo parameter in parameters) {
												report = report + StringTable.emz(-2124244325) + parameter.ParameterType + StringTable.emz(-2124273647) + parameter.Name + StringTable.emz(-2124244338) + parameter.DefaultValue + StringTable.emz(-2124281133);
											}
										}
									}
								} catch {
								}
							}
						}
					} catch {
					}
					report += StringTable.emz(-2124243991);
					try {
						// Inner exceptions are described through the same recursion, each with a
						// fresh empty context.
						if (!object.Equals(exception.InnerException, null)) {
							report += StringTable.emz(-2124244296);
							report += DescribeExceptionChain(exception.InnerException);
							report += StringTable.emz(-2124243991);
						}
					} catch {
					}
					try {
						if (!object.Equals(exception.TargetSite, null)) {
							report += StringTable.emz(-2124244318);
							report = report + StringTable.emz(-2124244397) + exception.TargetSite.Name + StringTable.emz(-2124244227);
							report = report + StringTable.emz(-2124244410) + exception.TargetSite.Module.Name + StringTable.emz(-2124281133);
							report = report + StringTable.emz(-2124244375) + exception.TargetSite.Attributes + StringTable.emz(-2124281133);
							report += StringTable.emz(-2124243991);
						}
					} catch {
					}
					try {
						// Each Data entry is written as key, separator, value and line terminator.
						if (exception.Data != null && exception.Data.Count > 0) {
							report += StringTable.emz(-2124244452);
							System.Collections.IEnumerator entries = exception.Data.GetEnumerator();
							while (entries.MoveNext()) {
								System.Collections.DictionaryEntry entry = (System.Collections.DictionaryEntry)entries.Current;
								report = report + entry.Key + StringTable.emz(-2124270565) + entry.Value + StringTable.emz(-2124281133);
							}
							report += StringTable.emz(-2124243991);
						}
					} catch {
					}
					try {
						if (!string.IsNullOrEmpty(exception.StackTrace)) {
							report += StringTable.emz(-2124244469);
							string trace = string.Empty;
							// Every stack-trace line is copied. Lines with either marker get that
							// marker rewritten and a different ending than plain lines.
							foreach (string line in VelteVik.Common.Utils.ffz(exception.StackTrace.TrimEnd(new char[0]).Replace(StringTable.emz(-2124244157), StringTable.emz(-2124244111)), StringTable.emz(-2124281133))) {
								if (line.Contains(StringTable.emz(-2124244128))) {
									trace = trace + line.TrimEnd(new char[0]).Replace(StringTable.emz(-2124244128), StringTable.emz(-2124244208)) + StringTable.emz(-2124244431);
								} else if (line.Contains(StringTable.emz(-2124244223))) {
									trace = trace + line.TrimEnd(new char[0]).Replace(StringTable.emz(-2124244223), StringTable.emz(-2124244175)) + StringTable.emz(-2124244431);
								} else {
									trace = trace + line.TrimEnd(new char[0]) + StringTable.emz(-2124281133);
								}
							}
							report += trace;
							report += StringTable.emz(-2124243991);
						}
					} catch {
					}
				}
				return report;
			} catch {
				// Fallback when the report itself throws. It tries type plus message, then type
				// alone; for a null exception both attempts throw and the fixed null text is
				// returned.
				try {
					return exception.GetType().ToString() + StringTable.emz(-2124270565) + exception.Message;
				} catch {
					if (exception == null) {
						return StringTable.emz(-2124244026);
					}
					return exception.GetType().ToString();
				}
			}
		}
		/// <summary>
		/// Uptime is the current local time minus the process start time. It is followed by two
		/// terminators and the output of EnvironmentInfo.cnv(false, true). The Process object is
		/// disposed after use.
		/// </summary>
		public static string GetProcessRuntimeInfo() {
			string info = string.Empty;
			using (Process process = Process.GetCurrentProcess()) {
				return info + StringTable.emz(-2124244437) + (DateTime.Now - process.StartTime).ToString() + StringTable.emz(-2124281133) + StringTable.emz(-2124281133) + EnvironmentInfo.cnv(false, true);
			}
		}
	}
}
