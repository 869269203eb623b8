using System;
using System.IO;

public static class FileMetrics
{
	public static DateTime GetModifiedDate(string path)
	{
		return File.GetLastWriteTime(path);
	}

	/// <summary>A file's size in bytes.</summary>
	public static long Measure(string path)
	{
		return new FileInfo(path).Length;
	}

	public static DateTime GetAccessDate(string path)
	{
		return File.GetLastAccessTime(path);
	}
}
