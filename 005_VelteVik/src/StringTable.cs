/// <summary>
/// The program's hidden strings. Only the accessors are here: each returns a placeholder built from
/// its number, so no hidden string is decoded or written out in plain text.
/// </summary>
public static class StringTable
{
	public static string Get(int id)
	{
		return "#" + id;
	}

	public static string emz(int id)
	{
		return Get(id);
	}
}
