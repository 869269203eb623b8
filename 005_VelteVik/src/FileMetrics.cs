using System;
using System.IO;

public static class FileMetrics
{
	public static DateTime GetModifiedDate(string path)
	{
		return File.GetLastWriteTime(path);
	}

	public static DateTime GetAccessDate(string path)
	{
		return File.GetLastAccessTime(path);
	}
}
