namespace BELRADOR.MT5Bridge.Manager
{
   using System.Windows.Forms;

   /// <summary>
   /// The shared message box of UI.Common, under the name 004's files use.
   /// </summary>
   internal static class MessageBoxEx
   {
      internal static DialogResult Show(IWin32Window owner, string text)
      {
         return FreedomBridge.UI.Common.Forms.MessageBoxEx.Show(owner, text);
      }

      internal static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
      {
         return FreedomBridge.UI.Common.Forms.MessageBoxEx.Show(owner, text, caption, buttons, icon);
      }
   }
}
