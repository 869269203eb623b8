using System.Windows.Forms;

/// <summary>What each window of the program gets on setup beyond its designer: nothing that the project's files tell.</summary>
public static class FormInitializer
{
	public static void emk(Form form)
	{
	}
}
