namespace VelteVik
{
	/// <summary>The texts that the program writes to its log, with {0}, {1}… for the values put in.</summary>
	public static class Localization
	{
		public static class Lang
		{
			public const string TestingRule = "Testing rule {0}: {1}";
			public const string DetectedTotalSizeOfContent = "Total size of the content: {0}";
			public const string RemovedPath = "Name: ";
			public const string RemovedRelease = "Release tags {0} against {1}";
			public const string DidWeFindMatchInFile = "Matched: {0}";
			public const string TooSmallDetected = "Size found: {0}";
			public const string TooSmallRequired = "Smallest size allowed: {0}";
			public const string TooBigRequired = "Largest size allowed: {0}";
			public const string MatchResult = "Result: ";
		}

		public static string ReplaceParameters(string text, params string[] values)
		{
			for (int i = 0; i < values.Length; i++)
				text = text.Replace("{" + i + "}", values[i]);
			return text;
		}
	}
}
