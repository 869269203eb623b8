using System;

public static class EnvironmentInfo
{
	/// <summary>The system the program runs on, for error reports: the runtime too, and the machine's name when asked.</summary>
	public static string cnv(bool withMachineName, bool withRuntime)
	{
		string info = "OS: " + Environment.OSVersion + (Environment.Is64BitOperatingSystem ? " (64-bit)" : string.Empty) + Environment.NewLine;
		if (withRuntime)
			info += "CLR: " + Environment.Version + Environment.NewLine;
		if (withMachineName)
			info += "Machine: " + Environment.MachineName + Environment.NewLine;
		return info;
	}
}
