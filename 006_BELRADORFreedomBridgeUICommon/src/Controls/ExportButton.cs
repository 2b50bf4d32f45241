/*
 * Shows a drop-down menu of export formats under the button on every click, and turns a click on a
 * format item into that format's own event. The same menu is also the button's context menu, so a
 * right-click offers it too. Each Visible property sets the item's Available flag, which takes the
 * item out of the menu's layout rather than leaving a gap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELRADOR.FreedomBridge.UI.Common.Controls
{
    /// <summary>
    /// A button that drops down the export formats a view offers; each format raises its own
    /// event.
    /// </summary>
    public class ExportButton : Button
    {
        private readonly ContextMenuStrip _menu = new ContextMenuStrip();
        private readonly ToolStripMenuItem _htmlItem = new ToolStripMenuItem("HTML...");
        private readonly ToolStripMenuItem _xmlItem = new ToolStripMenuItem("XML...");

        public ExportButton()
        {
            _menu.Items.AddRange(new ToolStripItem[] { _htmlItem, _xmlItem });
            // The formats drop down on a click and are also the button's context menu.
            ContextMenuStrip = _menu;
            _htmlItem.Click += (s, e) => Raise(ExportToHtmlClicked);
            _xmlItem.Click += (s, e) => Raise(ExportToXmlClicked);
        }

        public event EventHandler ExportToHtmlClicked;

        public event EventHandler ExportToXmlClicked;

        [DefaultValue(true)]
        public bool ExportToHtmlVisible
        {
            get { return _htmlItem.Available; }
            set { _htmlItem.Available = value; }
        }

        [DefaultValue(true)]
        public bool ExportToXmlVisible
        {
            get { return _xmlItem.Available; }
            set { _xmlItem.Available = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Point (0, Height) is in the button's own coordinates, so the menu opens flush below
            // the button's bottom-left corner.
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

        /// <summary>
        /// The event's current delegate is passed in, so an event with no subscribers arrives as
        /// null and is skipped.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
