/*
 * Base user control for the manager's views, linking each view to its navigation tree node and to
 * the application's connection state. On connect, each view re-enables its controls and runs
 * LoadData with the Initializing flag set. On disconnect, it disables itself. Refresh, export and
 * import commands go through virtual hooks that subclasses override: LoadData, WriteXml, ImportXml
 * and the report and file-name getters. Every exception from these hooks is shown in a message box
 * by HandleException rather than passed on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using BELRADOR.FixGateway.FixBridge.Common;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;
using BELRADOR.MT5Bridge.Manager;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.MT5Bridge.Manager.Properties;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    public class ViewBase : UserControl
    {
        /// <summary>
        /// Short date plus long time, with milliseconds added. If the time pattern ends with an
        /// AM/PM designator, ".fff" goes before it, for example "h:mm:ss tt" becomes "h:mm:ss.fff
        /// tt". Otherwise it is appended, for example "HH:mm:ss" becomes "HH:mm:ss.fff".
        /// </summary>
        public static string LogDateTimeFormat = CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern + " " +
            (CultureInfo.CurrentUICulture.DateTimeFormat.LongTimePattern.EndsWith(" tt") ? CultureInfo.CurrentUICulture.DateTimeFormat.LongTimePattern.Insert(CultureInfo.CurrentUICulture.DateTimeFormat.LongTimePattern.Length - 3,".fff") : CultureInfo.CurrentUICulture.DateTimeFormat.LongTimePattern + ".fff");
        private TreeNode _node = null;

        protected Panel _headerPanel;
        protected Label _lbHeader;
        private ToolStripButton _btnRefresh;
        private ToolStripMenuItem _refreshMainMenuItem;

        public ViewBase()
        {
            InitializeComponent();

            // Views start disabled. The UpdateControls call at the end of the constructor enables
            // them if a connection already exists.
            Enabled = _btnRefresh.Enabled = _refreshMainMenuItem.Enabled = false;

            ApplicationController.Instance.Disconnected += (s, e) => UpdateControls();
            // Initializing is true only while LoadData runs because of a new connection, so an
            // override can tell that load apart from a user refresh. A LoadData failure is shown
            // as an error, and the flag is still reset afterwards.
            ApplicationController.Instance.Connected += (s, e) => { UpdateControls(); Initializing = true;
                                                                    CallWithExceptinsHandling(() => LoadData(), Strings.ErrorTitle);
                                                                    Initializing = false; };

            UpdateControls();
        }

        protected bool Initializing { get; set; }

        [Browsable(false)]
        public TreeNode Node
        {
            get { return _node; }
            set
            {
                // The old node's Tag is cleared so it no longer points at this view. The new
                // node's Tag points back at the view, and the node takes the header text.
                if (_node != null)
                {
                    _node.Tag = null;
                }

                _node = value;

                if (_node != null)
                {
                    _node.Tag = this;

                    if (_lbHeader != null)
                    {
                        _node.Text = _lbHeader.Text;
                    }
                }
            }
        }

        [Browsable(true)]
        public string Header
        {
            get
            {
                return _lbHeader.Text;
            }
            set
            {
                _lbHeader.Text = value;

                // Keeps the tree node caption equal to the header label text.
                if (_node != null && _lbHeader != null)
                {
                    _node.Text = _lbHeader.Text;
                }
            }
        }

        public virtual ToolStripItem[] ToolBarItems
        {
            get
            {
                return new ToolStripItem[]
                {
                    _btnRefresh
                };
            }
        }

        public virtual ToolStripItem[] EditMenuItems
        {
            get
            {
                return new ToolStripItem[]
                {
                    _refreshMainMenuItem
                };
            }
        }

        protected virtual void UpdateControls()
        {
            bool refreshEnabled = ApplicationController.Instance.IsConnected;
            // Disabling the whole control also blocks input to every child control while
            // disconnected.
            Enabled = _btnRefresh.Enabled = _refreshMainMenuItem.Enabled = refreshEnabled;
        }

        protected virtual void LoadData()
        {
        }

        protected virtual void OnRefreshClick()
        {
            CallWithExceptinsHandling(() => LoadData(), Strings.RefreshTitle);
        }

        protected virtual void ExportToHtml()
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.FileName = GetHtmlReportFileName();
                saveDialog.DefaultExt = "*.html";
                saveDialog.Filter = Strings.HTMLFilesFilter;
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    // After the report is written and closed, Process.Start opens the file with
                    // the program the shell associates with its extension.
                    StreamWriter sw = new StreamWriter(saveDialog.FileName);
                    sw.Write(GetHtmlReport());
                    sw.Close();

                    System.Diagnostics.Process.Start(saveDialog.FileName);
                }

            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        protected virtual void ExportToXml()
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.FileName = GetXmlDefaultFileName();
                saveDialog.DefaultExt = "*.xml";
                saveDialog.Filter = Strings.XMLFilesFilter;
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    using (XmlTextWriter writer = new XmlTextWriter(saveDialog.FileName, Encoding.UTF8))
                    {
                        writer.Formatting = Formatting.Indented;

                        // Only the XML declaration is written here. Everything after it comes from
                        // WriteXml. Disposing the writer flushes and closes the file.
                        writer.WriteStartDocument();

                        WriteXml(writer);
                    }
                }

            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        protected virtual void ImportFromXml()
        {
            try
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.FileName = GetXmlDefaultFileName();
                openDialog.DefaultExt = "*.xml";
                openDialog.Filter = Strings.XMLFilesFilter;

                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    ImportXml(openDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        protected virtual void WriteXml(XmlWriter writer)
        {
        }

        protected virtual void ImportXml(string fileName)
        {
        }

        protected virtual string GetHtmlReportFileName()
        {
            return string.Empty;
        }

        protected virtual string GetXmlDefaultFileName()
        {
            return string.Empty;
        }

        protected virtual string GetHtmlReport()
        {
            return string.Empty;
        }

        /// <summary>
        /// Positions the reader on the named attribute. A missing attribute throws FormatException
        /// naming it, which aborts the import and is shown through HandleException.
        /// </summary>
        protected void MoveToAttribute(XmlReader reader, string attribute)
        {
            if (!reader.MoveToAttribute(attribute))
            {
                throw new FormatException(string.Format(Strings.AttributeNotFound, attribute));
            }
        }

        protected static void AutoResizeToolStripComboBox(ToolStripComboBox comboBox, int minWidth = 75)
        {
            int width = minWidth;

            // Items come from the DataSource when it is enumerable, otherwise from the Items
            // collection.
            IEnumerable enumerable = (comboBox.ComboBox.DataSource as IEnumerable) ?? comboBox.Items;

            foreach (var item in enumerable)
            {
                var size = TextRenderer.MeasureText(comboBox.ComboBox.GetItemText(item), comboBox.Font);

                // Each measured text width gets 16 pixels added, and the widest result wins if it
                // exceeds minWidth. Example: with minWidth 75 and items measuring 40 and 90, the
                // widths are 56 and 106, so the box becomes 106 wide.
                int itemWidth = size.Width + 16;
                width = itemWidth > width ? itemWidth : width;
            }

            comboBox.Size = new Size(width, comboBox.Size.Height);
            // Clears any text selection left in the combo box.
            comboBox.Select(0, 0);
        }

        protected void HandleException(Exception ex, string caption)
        {
            // The service-fault case must be tested first, because FaultException derives from
            // CommunicationException and would otherwise get the generic server-unavailable
            // message.
            if (ex is FaultException<ServiceFaultInfo>)
            {
                var faultEx = (FaultException<ServiceFaultInfo>)ex;
                MessageBoxEx.Show(this, faultEx.Detail.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (ex is CommunicationException)
            {
                MessageBoxEx.Show(this, Strings.ServerNotAvailable, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBoxEx.Show(this, ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }      
        }

        /// <summary>
        /// Exceptions are shown and swallowed, so the caller continues as if the action had
        /// finished.
        /// </summary>
        protected void CallWithExceptinsHandling(Action action, string caption)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                HandleException(ex, caption);
            }
        }

        /// <summary>
        /// Shared by the toolbar button and the F5 menu item.
        /// </summary>
        private void Refresh_Click(object sender, EventArgs e)
        {
            OnRefreshClick();
        }

        /// <summary>
        /// The header panel is docked at the top with its label. Refresh appears as both a toolbar
        /// button and a main-menu item.
        /// </summary>
        private void InitializeComponent()
        {
            _headerPanel = new Panel();
            _lbHeader = new Label();
            _btnRefresh = new ToolStripButton();
            _refreshMainMenuItem = new ToolStripMenuItem();
            _headerPanel.SuspendLayout();
            SuspendLayout();

            _headerPanel.BorderStyle = BorderStyle.FixedSingle;
            _headerPanel.Controls.Add(_lbHeader);
            _headerPanel.Dock = DockStyle.Top;
            _headerPanel.Location = new Point(0, 0);
            _headerPanel.Name = "_headerPanel";
            _headerPanel.Size = new Size(459, 34);
            _headerPanel.TabIndex = 1;

            _lbHeader.AutoSize = true;
            _lbHeader.Dock = DockStyle.Top;
            _lbHeader.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            _lbHeader.Location = new Point(0, 0);
            _lbHeader.Name = "_lbHeader";
            _lbHeader.Padding = new Padding(0, 3, 0, 3);
            _lbHeader.Size = new Size(82, 31);
            _lbHeader.TabIndex = 0;
            _lbHeader.Text = "Header";

            _btnRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnRefresh.Image = Resources.refresh;
            _btnRefresh.ImageTransparentColor = Color.Magenta;
            _btnRefresh.Name = "_btnRefresh";
            _btnRefresh.Size = new Size(23, 22);
            _btnRefresh.Text = "Refresh";
            _btnRefresh.Click += Refresh_Click;

            _refreshMainMenuItem.Image = Resources.refresh;
            _refreshMainMenuItem.Name = "_refreshMainMenuItem";
            _refreshMainMenuItem.ShortcutKeys = Keys.F5;
            _refreshMainMenuItem.Size = new Size(152, 22);
            _refreshMainMenuItem.Text = "Refresh";
            _refreshMainMenuItem.Click += Refresh_Click;

            Controls.Add(_headerPanel);
            Name = "ViewBase";
            Size = new Size(459, 277);
            _headerPanel.ResumeLayout(false);
            _headerPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
