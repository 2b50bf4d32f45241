namespace BELRADOR.MT5Bridge.Manager.Controls
{
   /// <summary>
   /// The shared controls of UI.Common under the names 004's designers use.
   /// </summary>
   public class ExportButton : FreedomBridge.UI.Common.Controls.ExportButton
   {
   }

   public class ImportButton : FreedomBridge.UI.Common.Controls.ImportButton
   {
   }

   public class RoundedNumericUpDown : FreedomBridge.UI.Common.Controls.RoundedNumericUpDown
   {
   }

   public class AutoResizedDateTimePicker : FreedomBridge.UI.Common.Controls.AutoResizedDateTimePicker
   {
   }
}
