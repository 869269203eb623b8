public sealed class Marker
{
	public Marker()
	{
	}

	/// <summary>Marks a window with the settings element it stands for; where it keeps its place is not in the project's files.</summary>
	public static void zn(System.Windows.Forms.Form form, string element)
	{
	}
}
