/*
 * Writes a file's four-part version and a combined size total, divided by 1024, into a writable
 * subkey under HKEY_LOCAL_MACHINE, then logs success or the exception chain.
 */
using System;
using System.Data;
using System.Management;
using System.Windows.Forms;

using Microsoft.Win32;

using VelteVik.Common;
using System.Data.SQLite;
using System.Windows;

namespace VelteVik
{
	public sealed partial class General
	{
		private sealed partial class VersionRegistryWriter
		{
			internal void WriteVersionToRegistry()
			{
				// Any failure, including a missing subkey that leaves registryKey null, falls to
				// the outer catch, which logs rather than rethrows.
				try
				{
					long bytes = 0;
					// The same Program.hju flag decides whether a middle segment is added to both
					// the file path and the subkey path.
					System.Diagnostics.FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(Utils.ffz() + StringTable.emz(-2124189790) + (Program.hju ? StringTable.emz(-2124189859) : string.Empty) + StringTable.emz(-2124388299));
					RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(StringTable.emz(-2124388128) + (Program.hju ? StringTable.emz(-2124388258) : string.Empty) + StringTable.emz(-2124388276), true);
					try
					{
						bytes += SizeFormatter.hyi(Utils.ffz());
					}
					catch
					{
						// A fixed fallback byte count keeps the total usable when sizing fails.
						bytes += 31981568L;
					}
					try
					{
						// Trailing backslashes are trimmed from the stored path before sizing.
						bytes += SizeFormatter.hyi(registryKey.GetValue(StringTable.emz(-2124389464)).ToString().TrimEnd(new char[]
						{
							'\\'
						}));
					}
					catch
					{
						bytes += 2588865L;
					}
					registryKey.SetValue(StringTable.emz(-2123980598), fileVersionInfo.FileMajorPart + StringTable.emz(-2124273639) + fileVersionInfo.FileMinorPart.ToString(StringTable.emz(-2124271046)) + StringTable.emz(-2124273639) + fileVersionInfo.FileBuildPart + StringTable.emz(-2124273639) + fileVersionInfo.FilePrivatePart, RegistryValueKind.String);
					// Integer division truncates: the two fallbacks, 31981568 + 2588865 = 34570433
					// bytes, give 33760.
					registryKey.SetValue(StringTable.emz(-2123980545), (bytes /1024).ToString(), RegistryValueKind.DWord);
					registryKey.Close();
					PluginSerializer.iks(StringTable.emz(-2123980573));
				}
				catch (Exception exception)
				{
					PluginSerializer.iks(DiagnosticsHelper.DescribeExceptionChain(exception));
				}
			}
		}
	}
}
