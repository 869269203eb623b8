using System.IO;

public static class SizeFormatter
{
	/// <summary>The size in bytes of all files in a folder and its subfolders.</summary>
	public static long hyi(string folder)
	{
		long bytes = 0;
		foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
			bytes += new FileInfo(file).Length;
		return bytes;
	}
}
