using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELRADOR.FreedomBridge.UI.Common.Controls
{
    /// <summary>
    /// A DateTimePicker as wide as its text plus the drop-down button, for a tool strip host that
    /// does not size it.
    /// </summary>
    public class AutoResizedDateTimePicker : DateTimePicker
    {
        public AutoResizedDateTimePicker()
        {
            ResizeToText();
        }

        protected override void OnFormatChanged(EventArgs e)
        {
            base.OnFormatChanged(e);
            ResizeToText();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ResizeToText();
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            ResizeToText();
        }

        private void ResizeToText()
        {
            Width = TextRenderer.MeasureText(Text, Font).Width + SystemInformation.VerticalScrollBarWidth + 16;
        }
    }
}
