using System;
using System.Runtime.InteropServices;

/// <summary>
/// Browse for folders.
/// </summary>
public sealed class ShellFolderNative
{
	#region Methods

	#region Static


	/// <summary>
	/// Prompt the user to select a folder.
	/// </summary>
	/// <returns>The item identifier list of the chosen folder.</returns>
	/// <param name="browseInfo">The settings of the dialog.</param>
	[DllImport("shell32.dll", CharSet = CharSet.Auto)]
	public static extern IntPtr SHBrowseForFolder( BrowseInfo browseInfo );

	/// <summary>
	/// Convert an address of an ItemID list PIDL into an NT file system
	/// path.
	/// </summary>
	/// <returns>true if the path is SUCCEEDED.</returns>
	/// <param name="ppidl">Pidl.</param>
	/// <param name="szPath">Sz path.</param>
	[DllImport("shell32.dll", CharSet = CharSet.Auto)]
	public static extern bool SHGetPathFromIDList( IntPtr ppidl,  IntPtr szPath );

	/// <summary>
	/// Return the location of a forder from its csidl.
	/// </summary>
	/// <returns>The special folder location.</returns>
	/// <param name="hwndOwner">Hwnd owner.</param>
	/// <param name="nFolder">N folder.</param>
	/// <param name="pidl">Pidl.</param>
	[DllImport("shell32.dll", CharSet = CharSet.Auto)]
	public static extern int SHGetSpecialFolderLocation( IntPtr hwndOwner,
			int nFolder, ref IntPtr pidl );


	#endregion
	#endregion//Methods
}
