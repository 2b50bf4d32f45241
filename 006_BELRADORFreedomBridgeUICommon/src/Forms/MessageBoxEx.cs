/*
 * Shows a modal message dialog built by hand instead of the system message box, and returns the
 * DialogResult of the button that closed it. Show works out the owner form from the window passed
 * in and picks where the dialog opens. MessageForm turns the MessageBoxButtons value into a row of
 * result buttons and the MessageBoxIcon value into a system icon. It then sizes itself to the
 * wrapped text and that button row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELRADOR.FreedomBridge.UI.Common.Forms
{
    /// <summary>
    /// A message box owned by the form of the given window (a view or any control will do) and
    /// centred on it. It returns the DialogResult of the button that closed it.
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(IWin32Window owner, string text)
        {
            // An empty caption, one OK button and no icon, so this overload can only return OK, or
            // Cancel when the window is closed another way.
            return Show(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var form = new MessageForm(text, caption, buttons, icon))
            {
                // A window that is not a Control gives no owner form, so the dialog is centred on
                // the screen.
                var control = owner as Control;
                var ownerForm = control != null ? (control as Form ?? control.FindForm()) : null;

                if (ownerForm != null && ownerForm.Visible)
                {
                    // Here the constructor's CenterParent places the dialog over the owner form. A
                    // hidden owner goes to the fallback below.
                    return form.ShowDialog(ownerForm);
                }

                form.StartPosition = FormStartPosition.CenterScreen;
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// The dialog itself: the icon and the text above a row of buttons, sized to its text.
        /// </summary>
        internal class MessageForm : Form
        {
            public MessageForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                const int margin = 12;
                var image = GetIcon(icon);
                // With no icon the text starts at the margin. With an icon it starts 12 + 32 + 12
                // = 56 pixels in.
                int textLeft = margin;

                if (image != null)
                {
                    Controls.Add(new PictureBox { Image = image.ToBitmap(), Location = new Point(margin, margin), Size = new Size(32, 32) });
                    textLeft += 32 + margin;
                }

                // The text wraps at 400 pixels and is at least as tall as the icon.
                var textSize = TextRenderer.MeasureText(text, Font, new Size(400, 0), TextFormatFlags.WordBreak);
                // The label is 4 pixels wider than the measured text. Its height is never less
                // than the 32-pixel icon, so a one-line text sits centred beside the icon.
                var label = new Label { Name = "_lbText", Text = text, Location = new Point(textLeft, margin), Size = new Size(textSize.Width + 4, Math.Max(textSize.Height, 32)), TextAlign = ContentAlignment.MiddleLeft };
                Controls.Add(label);

                var results = GetResults(buttons);
                // The buttons are 75 wide with a 6-pixel gap, so each takes 81. For example, 3
                // buttons give 3 * 81 - 6 = 237, without a trailing gap.
                int buttonsWidth = results.Length * 81 - 6;
                // The dialog is as wide as the wider of the text and the button row, plus margins.
                // For example, label.Right 300 and 3 buttons give max(300, 249) + 12 = 312.
                int width = Math.Max(label.Right, buttonsWidth + margin) + margin;
                int top = label.Bottom + margin;

                // The buttons sit in a row at the bottom right, in the order of MessageBox.
                for (int i = 0; i < results.Length; i++)
                {
                    var button = new Button { DialogResult = results[i], Text = GetText(results[i]), Name = "_btn" + results[i], Size = new Size(75, 23) };
                    // Right-aligned row: with width 312 the buttons start at 312 - 12 - 237 = 63,
                    // then 144 and 225, so the last one ends at 300, one margin from the edge.
                    button.Location = new Point(width - margin - buttonsWidth + i * 81, top);
                    Controls.Add(button);

                    if (i == 0)
                    {
                        // Enter presses the first button, for example OK or Yes.
                        AcceptButton = button;
                    }

                    // Escape maps to Cancel if there is one, else to No, else to the only button.
                    // YesNoCancel gets Cancel, YesNo gets No, OK gets OK, and AbortRetryIgnore
                    // gets none.
                    if (results[i] == DialogResult.Cancel || (results[i] == DialogResult.No && Array.IndexOf(results, DialogResult.Cancel) < 0) || results.Length == 1)
                    {
                        CancelButton = button;
                    }
                }

                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
                Text = caption;
                // The height is the button row's top plus the 23-pixel button height and a bottom
                // margin.
                ClientSize = new Size(width, top + 23 + margin);
            }

            private static DialogResult[] GetResults(MessageBoxButtons buttons)
            {
                switch (buttons)
                {
                    case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                    case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                    case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                    // MessageBoxButtons.OK and any value not listed above give a single OK button.
                    default: return new[] { DialogResult.OK };
                }
            }

            private static string GetText(DialogResult result)
            {
                // Every caption except OK gets an Alt mnemonic on its first letter, for example
                // "&Yes" or "&Retry".
                return result == DialogResult.OK ? "OK" : "&" + result;
            }

            private static Icon GetIcon(MessageBoxIcon icon)
            {
                switch (icon)
                {
                    // MessageBoxIcon's aliases share values, so Hand and Stop land here too, and
                    // Exclamation and Asterisk match Warning and Information.
                    case MessageBoxIcon.Error: return SystemIcons.Error;
                    case MessageBoxIcon.Question: return SystemIcons.Question;
                    case MessageBoxIcon.Warning: return SystemIcons.Warning;
                    case MessageBoxIcon.Information: return SystemIcons.Information;
                    // None, and any value not listed, gives no picture box.
                    default: return null;
                }
            }
        }
    }
}
