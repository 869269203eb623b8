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

	/// <summary>A size as people read it: bytes, KB, MB, GB or TB.</summary>
	public static string FormatBytes(long bytes)
	{
		string[] units = { "bytes", "KB", "MB", "GB", "TB" };
		double size = bytes;
		int unit = 0;
		while (size >= 1024 && unit < units.Length - 1)
		{
			size /= 1024;
			unit++;
		}
		return unit == 0 ? bytes + " bytes" : size.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + " " + units[unit];
	}
}
