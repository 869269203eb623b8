namespace VelteVik.Downloading
{
	public enum FilterRuleType
	{
		Title_MustMatch,
		Title_MustNotMatch,
		Keywords_MustMatch,
		Keywords_MustNotMatch,
		Files_MustInclude,
		Files_MustNotInclude,
		Extensions_MustInclude,
		Extensions_MustNotInclude,
		TotalSize_Minimum,
		TotalSize_Maximum
	}

	public enum FilterRuleMatchResult
	{
		Untested,
		Matched,
		DidNotMatch
	}

	/// <summary>A rule that a download must pass: its kind, its value (a pattern, an extension or a size in bytes) and whether case counts.</summary>
	public sealed class FilterRule
	{
		public FilterRuleType Type;

		public object Parameter;

		public bool CaseSensitive;
	}
}
