/// <summary>Names of the program's own settings that Utils.MCM_String reads.</summary>
public static class MCM_Strings
{
	public const string BaseLanguage = "BaseLanguage";

	public const string SubtitleInfo_URL = "SubtitleInfo_URL";
}
