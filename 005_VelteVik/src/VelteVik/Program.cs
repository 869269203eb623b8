using System;
using System.Windows.Forms;

namespace VelteVik
{
	internal static partial class Program
	{
		/// <summary>This is the home edition, not the commercial one.</summary>
		internal const bool IsCommercialVersion = false;

		[STAThread]
		private static void Main()
		{
			Application.Run(new Forms.frmMain());
		}

		/// <summary>True on a 64-bit system, where 32-bit programs and their registry keys stand apart.</summary>
		internal static bool hju
		{
			get { return Environment.Is64BitOperatingSystem; }
		}
	}
}
