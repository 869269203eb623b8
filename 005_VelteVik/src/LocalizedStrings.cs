/// <summary>Texts of the options window in the user's language. Like StringTable, they stay hidden: each gives a placeholder built from its name.</summary>
public static class LocalizedStrings
{
	public static string amx() { return "#amx"; }
	public static string amy() { return "#amy"; }
	public static string amz() { return "#amz"; }
	public static string ana() { return "#ana"; }
	public static string anb() { return "#anb"; }
	public static string anc() { return "#anc"; }
	public static string ane() { return "#ane"; }
	public static string anf() { return "#anf"; }
	public static string ang() { return "#ang"; }
	public static string anh() { return "#anh"; }
	public static string ani() { return "#ani"; }
	public static string anj() { return "#anj"; }
	public static string ank() { return "#ank"; }
	public static string anl() { return "#anl"; }
	public static string anm() { return "#anm"; }
	public static string ann() { return "#ann"; }
	public static string hng() { return "#hng"; }
}
