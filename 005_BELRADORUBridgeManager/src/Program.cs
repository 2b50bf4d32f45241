/*
 * Runs the Windows Forms message loop on MainForm; closing that form ends the application.
 */
using System;
using System.Windows.Forms;

namespace BELRADOR.UBridge.Manager
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
