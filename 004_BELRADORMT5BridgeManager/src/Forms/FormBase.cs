/*
 * Appends a demo read-only marker to the form title on load in demo read-only mode.
 */
using System;
using System.Windows.Forms;

namespace BELRADOR.MT5Bridge.Manager.Forms
{
	public class FormBase : Form
	{
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (ApplicationController.Instance.IsDemoReadOnly)
			{
				Text += " [DEMO - READ ONLY !!!]";
			}
		}
	}
}
