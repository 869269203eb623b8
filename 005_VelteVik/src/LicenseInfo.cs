using System;

/// <summary>
/// The program's licence. No licence is checked or made here: the current one (cbb) is none, its
/// end (cbm) long past, so the program runs unregistered.
/// </summary>
public sealed class LicenseInfo
{
	public static readonly LicenseInfo cbb = new LicenseInfo();

	public DateTime cbm = DateTime.MinValue;
}
