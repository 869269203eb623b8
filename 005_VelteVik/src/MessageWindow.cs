using System;
using System.Diagnostics;
using System.Windows.Forms;

/// <summary>A notice from the program's makers: its title, and the page (Tag, a Uri) that it points to, opened in the browser.</summary>
public sealed class MessageWindow : Form
{
	public MessageWindow()
	{
		LinkLabel link = new LinkLabel();
		link.Dock = DockStyle.Fill;
		link.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		link.LinkClicked += delegate { Process.Start(((Uri)Tag).AbsoluteUri); };
		Controls.Add(link);
		Load += delegate { link.Text = ((Uri)Tag).AbsoluteUri; };
	}
}
