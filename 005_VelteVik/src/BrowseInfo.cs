using System;
using System.Runtime.InteropServices;

/// <summary>The settings of shell32's folder dialog (BROWSEINFO).</summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
public sealed class BrowseInfo
{
	public IntPtr hwndOwner;
	public IntPtr pidlRoot;
	public IntPtr pszDisplayName;
	public string lpszTitle;
	public uint ulFlags;
	public IntPtr lpfn;
	public IntPtr lParam;
	public int iImage;
}
