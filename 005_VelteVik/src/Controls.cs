using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;

/// <summary>The details box: a text box whose web links can be clicked.</summary>
public class LinkTextBox : RichTextBox
{
	/// <summary>The colours its links are drawn in: a RichTextBox keeps the system's, so these are not used.</summary>
	public void ant(Color color)
	{
	}

	public void ans(Color color)
	{
	}
}

/// <summary>A page of the details tabs that grows with what it holds.</summary>
public class AutoSizedContentPanel : Panel
{
}

/// <summary>A page of the details tabs.</summary>
public class TabContentPanel : Panel
{
}

/// <summary>A page of the details tabs.</summary>
public class ExtendedContentPanel : Panel
{
}

/// <summary>The program's background service, named in the main window.</summary>
public class ServiceInstallerComponent : ServiceBase
{
}
