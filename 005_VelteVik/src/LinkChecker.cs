using System.IO;

/// <summary>
/// Tells links apart from real files and folders: ajc, a symbolic link or junction; ajb, a shell shortcut.
/// </summary>
public static class LinkChecker
{
	public static bool ajc(string path)
	{
		try
		{
			return (File.GetAttributes(path) & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint;
		}
		catch
		{
			return false;
		}
	}

	public static bool ajb(string path)
	{
		return path.ToLower().EndsWith(".lnk");
	}
}
