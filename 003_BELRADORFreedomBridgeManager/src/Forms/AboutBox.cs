namespace BELRADOR.FreedomBridge.Manager.Forms
{
    /// <summary>
    /// The shared about box, under the name MainForm opens.
    /// </summary>
    public class AboutBox : UI.Common.Forms.AboutBox
    {
    }
}
