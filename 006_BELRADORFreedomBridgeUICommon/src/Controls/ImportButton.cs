using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELRADOR.FreedomBridge.UI.Common.Controls
{
    /// <summary>
    /// A button that drops down the import formats a view offers; each format raises its own
    /// event.
    /// </summary>
    public class ImportButton : Button
    {
        private readonly ContextMenuStrip _menu = new ContextMenuStrip();
        private readonly ToolStripMenuItem _xmlItem = new ToolStripMenuItem("XML...");

        public ImportButton()
        {
            _menu.Items.Add(_xmlItem);
            // The formats drop down on a click and are also the button's context menu.
            ContextMenuStrip = _menu;
            _xmlItem.Click += (s, e) =>
            {
                if (ImportFromXmlClicked != null)
                {
                    ImportFromXmlClicked(this, EventArgs.Empty);
                }
            };
        }

        public event EventHandler ImportFromXmlClicked;

        [DefaultValue(true)]
        public bool ImportFromXmlVisible
        {
            get { return _xmlItem.Available; }
            set { _xmlItem.Available = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            _menu.Show(this, new Point(0, Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _menu.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
