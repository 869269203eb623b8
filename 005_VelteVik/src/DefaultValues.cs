/// <summary>Default texts of options. Like StringTable, they stay hidden: each gives a placeholder built from its name.</summary>
public static class DefaultValues
{
	public static string huk() { return "#huk"; }
}
