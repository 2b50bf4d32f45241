namespace BELRADOR.UBridge.Manager.Forms
{
	/// <summary>
	/// The suite's about box; it names the program that runs.
	/// </summary>
	public class AboutBox : FreedomBridge.UI.Common.Forms.AboutBox
	{
	}
}
