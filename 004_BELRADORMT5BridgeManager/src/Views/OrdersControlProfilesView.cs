/*
 * Shows the shared list of orders control profiles in a grid and lets the user add, copy, edit,
 * reorder, enable or disable, delete, import and export them. The base view calls the protected
 * overrides, and each one passes its change to ApplicationController.Instance rather than editing
 * the grid's list directly. Add, copy and edit go through a modal edit form that checks name
 * uniqueness and reopens after a failed save. For XML, flag fields are written as comma-separated
 * enum names and parsed back into flags on import, where a profile whose name matches an existing
 * one updates it instead of being added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.FreedomBridge.UI.Common.Enums;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    /// <summary>
    /// Grid view over the controller's profile list; the add/edit/delete commands themselves come
    /// from ObjectsViewBase.
    /// </summary>
    public class OrdersControlProfilesView : ObjectsViewBase
    {
        private IContainer components;
        private DataGridView dataGridView;
        private Controls.ExportButton exportButton;
        private Controls.ImportButton importButton;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn delayValueColumn;
        private DataGridViewTextBoxColumn delayTypeColumn;
        private DataGridViewTextBoxColumn delayCommandColumn;
        private DataGridViewTextBoxColumn slippageValueColumn;
        private DataGridViewTextBoxColumn slippageTypeColumn;
        private DataGridViewTextBoxColumn slippageCommandColumn;

        public OrdersControlProfilesView()
        {
            InitializeComponent();

            // The designer grid exists only after InitializeComponent, so this assignment must
            // follow it.
            DataGridView = dataGridView;
            DataSource = ApplicationController.Instance.OrdersControlProfiles;
        }

        /// <summary>
        /// The getter casts BindingSource.DataSource, so it throws InvalidCastException if anything
        /// other than an IList&lt;OrdersControlProfile&gt; was bound.
        /// </summary>
        IList<OrdersControlProfile> DataSource
        {
            get
            {
                return (IList<OrdersControlProfile>)BindingSource.DataSource;
            }
            set
            {
                BindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// In Add mode the objects argument is ignored. Otherwise only objects[0] is used, and the
        /// call returns silently when it is missing or is not a profile.
        /// </summary>
        protected override void ShowEditForm(ObjectBase[] objects, ShowEditFormMode mode)
        {
            if ((objects == null || objects.Length < 1 || !(objects[0] is OrdersControlProfile)) && mode != ShowEditFormMode.Add)
            {
                return;
            }

            // The selected instance is kept for the unchanged check and for the name check, and
            // stays null in Add mode.
            OrdersControlProfile orderControlProfile = mode == ShowEditFormMode.Add ? null : (OrdersControlProfile)objects[0];
            using (OrdersControlProfileEditForm form = new OrdersControlProfileEditForm())
            {
                // The form edits a profile object newly built from the selected one, not the
                // listed instance itself.
                form.Profile = mode == ShowEditFormMode.Add ? new OrdersControlProfile() : new OrdersControlProfile(orderControlProfile);
                // A copy has its Id reset to 0 and Strings.CopyString appended to its name; since
                // the mode is not Edit, it is later saved through AddOrdersControlProfile.
                if (mode == ShowEditFormMode.Copy)
                {
                    form.Profile.Id = 0;
                    form.Profile.Name += Strings.CopyString;
                }

                // Only in Edit mode is the profile being edited skipped, matched by reference, so
                // it can keep its own name. In Add and Copy every listed name counts: copying "A"
                // checks "A" plus the suffix against all names, including "A".
                form.UniqueNameValidationFunc = name =>
                                                    {
                                                        foreach (OrdersControlProfile profile in DataSource)
                                                        {
                                                            if (mode != ShowEditFormMode.Edit || !ReferenceEquals(profile, orderControlProfile))
                                                            {
                                                                if (profile.Name == name)
                                                                {
                                                                    return false;
                                                                }
                                                            }
                                                        }

                                                        return true;
                                                    };

                // After a failed save the same form reopens with the user's input still in it. The
                // loop ends on Cancel, on a successful save, or when nothing changed.
                while (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // A profile equal to the original is not saved at all, and the dialog
                        // simply closes.
                        if (!form.Profile.Equals(orderControlProfile))
                        {
                            // Add and Copy both create a new profile; only Edit updates an
                            // existing one.
                            if (mode != ShowEditFormMode.Edit)
                            {
                                ApplicationController.Instance.AddOrdersControlProfile(form.Profile);
                            }
                            else
                            {
                                ApplicationController.Instance.UpdateOrdersControlProfile(form.Profile);
                            }
                        }

                        break;
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex, Strings.ErrorTitle);
                    }
                }
            }
        }

        protected override void LoadData()
        {
            ApplicationController.Instance.LoadOrdersControlProfiles();
        }

        /// <summary>
        /// Every object is cast, so a non-profile in the list throws InvalidCastException.
        /// </summary>
        protected override void MoveObjectsUp(List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveOrdersControlProfilesUp(objects.Select(o => (OrdersControlProfile)o).ToArray());
        }

        protected override void MoveObjectsDown(List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveOrdersControlProfilesDown(objects.Select(o => (OrdersControlProfile)o).ToArray());
        }

        protected override void ToggleEnableObjects(List<ObjectBase> objects, bool enable)
        {
            // Unlike the move and delete methods, non-profiles are filtered out here. The flag is
            // set on the Clone results rather than the listed objects, and all of them are sent in
            // one update call.
            List<OrdersControlProfile> modifiedObjects = objects.Where(r => r is OrdersControlProfile).Select(r => ((OrdersControlProfile)r.Clone())).ToList();
            modifiedObjects.ForEach(r => r.IsEnabled = enable);

            ApplicationController.Instance.UpdateOrdersControlProfiles(modifiedObjects.ToArray());
        }

        protected override void DeleteObjects(List<ObjectBase> objects)
        {
            ApplicationController.Instance.DeleteOrdersControlProfiles(objects.Select(o => ((OrdersControlProfile)o)).ToArray());
        }

        /// <summary>
        /// File name without extension, offered by the base view when exporting.
        /// </summary>
        protected override string GetXmlDefaultFileName()
        {
            return "OrdersControlProfiles";
        }

        /// <summary>
        /// Exports every profile held by the controller in list order, regardless of which grid
        /// rows are selected.
        /// </summary>
        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("OrdersControlProfiles");
            foreach (OrdersControlProfile profile in ApplicationController.Instance.OrdersControlProfiles)
            {
                writer.WriteStartElement("OrdersControlProfile");
                writer.WriteAttributeString("Name", profile.Name);
                // Invariant culture keeps the number format the same as the invariant int.Parse
                // used on import.
                writer.WriteAttributeString("DelayValue", profile.DelayValue.ToString(CultureInfo.InvariantCulture));
                StringBuilder builder = new StringBuilder();
                // An enum member is written when all of its bits are set in the field, in
                // Enum.GetValues order. A field holding two members gives "First,Second". A member
                // with value 0, if one exists, passes the test for every profile.
                foreach (OrdersControlType type in Enum.GetValues(typeof(OrdersControlType)))
                {
                    if ((profile.DelayType & type) == type)
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(",");
                        }
                        builder.Append(type);
                    }
                }
                writer.WriteAttributeString("DelayType", builder.ToString());
                // The builder is shared by the four flag attributes and must be cleared between
                // them.
                builder.Clear();
                foreach (Command command in Enum.GetValues(typeof(Command)))
                {
                    if ((profile.DelayCommand & command) == command)
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(",");
                        }
                        builder.Append(command);
                    }
                }
                writer.WriteAttributeString("DelayCommand", builder.ToString());
                writer.WriteAttributeString("SlippageValue", profile.SlippageValue.ToString(CultureInfo.InvariantCulture));
                builder.Clear();
                foreach (OrdersControlType type in Enum.GetValues(typeof(OrdersControlType)))
                {
                    if ((profile.SlippageType & type) == type)
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(",");
                        }
                        builder.Append(type);
                    }
                }
                writer.WriteAttributeString("SlippageType", builder.ToString());
                builder.Clear();
                foreach (Command command in Enum.GetValues(typeof(Command)))
                {
                    if ((profile.SlippageCommand & command) == command)
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(",");
                        }
                        builder.Append(command);
                    }
                }
                writer.WriteAttributeString("SlippageCommand", builder.ToString());
                // bool.ToString gives "True" or "False", which Boolean.Parse reads back on import.
                writer.WriteAttributeString("Enabled", profile.IsEnabled.ToString());
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// All profiles are parsed before any is saved, so a malformed file throws before the
        /// controller is changed.
        /// </summary>
        protected override void ImportXml(string fileName)
        {
            int addedCount = 0;
            int modifiedCount = 0;
            List<OrdersControlProfile> items = new List<OrdersControlProfile>();
            // With XmlResolver set to null, external entities and DTDs are not fetched while
            // reading.
            using (XmlReader reader = new XmlTextReader(fileName) { XmlResolver = null })
            {
                while (reader.Read())
                {
                    // Exact name match, so the outer "OrdersControlProfiles" element is not taken
                    // as a profile.
                    if (reader.Name == "OrdersControlProfile")
                    {
                        reader.MoveToElement();

                        OrdersControlProfile profile = new OrdersControlProfile();
                        MoveToAttribute(reader, "Name");
                        profile.Name = reader.Value;

                        MoveToAttribute(reader, "DelayValue");
                        // Throws FormatException for a non-integer value and aborts the whole
                        // import.
                        profile.DelayValue = int.Parse(reader.Value, CultureInfo.InvariantCulture);

                        MoveToAttribute(reader, "DelayType");
                        string[] delayTypes = reader.Value.Split(',');
                        // Each non-blank, trimmed name is ORed into the field. " A, B" yields A|B,
                        // an empty attribute leaves the field at its constructed value, and an
                        // unknown or wrongly cased name makes Enum.Parse throw.
                        delayTypes.Where(t => !string.IsNullOrWhiteSpace(t)).ToList().ForEach(t => profile.DelayType |= (OrdersControlType)Enum.Parse(typeof(OrdersControlType), t.Trim()));

                        MoveToAttribute(reader, "DelayCommand");
                        string[] delayCommands = reader.Value.Split(',');
                        delayCommands.Where(a => !string.IsNullOrWhiteSpace(a)).ToList().ForEach(a => profile.DelayCommand |= (Command)Enum.Parse(typeof(Command), a.Trim()));

                        MoveToAttribute(reader, "SlippageValue");
                        profile.SlippageValue = int.Parse(reader.Value, CultureInfo.InvariantCulture);

                        MoveToAttribute(reader, "SlippageType");
                        string[] slippageTypes = reader.Value.Split(',');
                        slippageTypes.Where(t => !string.IsNullOrWhiteSpace(t)).ToList().ForEach(t => profile.SlippageType |= (OrdersControlType)Enum.Parse(typeof(OrdersControlType), t.Trim()));

                        MoveToAttribute(reader, "SlippageCommand");
                        string[] slippageCommands = reader.Value.Split(',');
                        slippageCommands.Where(a => !string.IsNullOrWhiteSpace(a)).ToList().ForEach(a => profile.SlippageCommand |= (Command)Enum.Parse(typeof(Command), a.Trim()));

                        MoveToAttribute(reader, "Enabled");
                        // Boolean.Parse ignores case but throws on anything other than true or
                        // false.
                        profile.IsEnabled = Boolean.Parse(reader.Value);

                        items.Add(profile);
                    }
                }
            }

            foreach (OrdersControlProfile profile in items)
            {
                // Matching is by exact, case-sensitive name, and the first match wins.
                OrdersControlProfile existedProfile = ApplicationController.Instance.OrdersControlProfiles.FirstOrDefault(s => s.Name == profile.Name);
                if (existedProfile == null)
                {
                    ApplicationController.Instance.AddOrdersControlProfile(profile);
                    addedCount++;
                }
                else
                {
                    // Copying Id and Order makes the update replace the existing record and keep
                    // its position, instead of taking the values read from the file.
                    profile.Id = existedProfile.Id;
                    profile.Order = existedProfile.Order;
                    ApplicationController.Instance.UpdateOrdersControlProfile(profile);
                    modifiedCount++;
                }
            }

            // Format arguments: total processed, then added, then updated.
            MessageBoxEx.Show(this, string.Format(Strings.OrdersControlProfilesImported, addedCount + modifiedCount, addedCount, modifiedCount), Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Parsing and applying the file happen in the base flow, which calls ImportXml.
        /// </summary>
        private void importButton_ImportFromXmlClicked(object sender, EventArgs e)
        {
            ImportFromXml();
        }

        /// <summary>
        /// Writing happens in the base flow, which calls WriteXml.
        /// </summary>
        private void exportButton_ExportToXmlClicked(object sender, EventArgs e)
        {
            ExportToXml();
        }

        #region InitializeComponent

        /// <summary>
        /// components is released only when it is non-null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the import and export buttons to the inherited header panel and fills the rest of
        /// the view with the grid. The flag columns bind to the *String display properties rather
        /// than the raw enum fields.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrdersControlProfilesView));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.importButton = new BELRADOR.MT5Bridge.Manager.Controls.ImportButton();
            this.exportButton = new BELRADOR.MT5Bridge.Manager.Controls.ExportButton();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delayValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delayTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delayCommandColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.slippageValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.slippageTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.slippageCommandColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.exportButton);
            this._headerPanel.Controls.Add(this.importButton);
            this._headerPanel.Size = new System.Drawing.Size(787, 34);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.importButton, 0);
            this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.delayValueColumn,
            this.delayTypeColumn,
            this.delayCommandColumn,
            this.slippageValueColumn,
            this.slippageTypeColumn,
            this.slippageCommandColumn});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 34);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(787, 276);
            this.dataGridView.TabIndex = 3;
			// 
			// importButton
			// 
			this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.importButton.Image = ((System.Drawing.Image)(resources.GetObject("importButton.Image")));
			this.importButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.importButton.ImportFromXmlVisible = true;
			this.importButton.Location = new System.Drawing.Point(626, 4);
			this.importButton.Name = "importButton";
			this.importButton.Size = new System.Drawing.Size(75, 23);
			this.importButton.TabIndex = 1;
			this.importButton.Text = "Import from";
			this.importButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.importButton.UseVisualStyleBackColor = true;
			this.importButton.ImportFromXmlClicked += new System.EventHandler(this.importButton_ImportFromXmlClicked);
			// 
			// exportButton
			// 
			this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.exportButton.ExportToHtmlVisible = false;
			this.exportButton.ExportToXmlVisible = true;
			this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
			this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.exportButton.Location = new System.Drawing.Point(707, 4);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(75, 23);
			this.exportButton.TabIndex = 2;
			this.exportButton.Text = "Export to";
			this.exportButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.exportButton.UseVisualStyleBackColor = true;
			this.exportButton.ExportToXmlClicked += new System.EventHandler(this.exportButton_ExportToXmlClicked);
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.Name = "nameColumn";
            // 
            // delayValueColumn
            // 
            this.delayValueColumn.DataPropertyName = "DelayValue";
            this.delayValueColumn.HeaderText = "Delay";
            this.delayValueColumn.Name = "delayValueColumn";
            // 
            // delayTypeColumn
            // 
            this.delayTypeColumn.DataPropertyName = "DelayTypeString";
            this.delayTypeColumn.HeaderText = "Delay type";
            this.delayTypeColumn.Name = "delayTypeColumn";
            // 
            // delayCommandColumn
            // 
            this.delayCommandColumn.DataPropertyName = "DelayCommandString";
            this.delayCommandColumn.HeaderText = "Delay command";
            this.delayCommandColumn.Name = "delayCommandColumn";
            this.delayCommandColumn.Width = 120;
            // 
            // slippageValueColumn
            // 
            this.slippageValueColumn.DataPropertyName = "SlippageValue";
            this.slippageValueColumn.HeaderText = "Slippage";
            this.slippageValueColumn.Name = "slippageValueColumn";
            // 
            // slippageTypeColumn
            // 
            this.slippageTypeColumn.DataPropertyName = "SlippageTypeString";
            this.slippageTypeColumn.HeaderText = "Slippage type";
            this.slippageTypeColumn.Name = "slippageTypeColumn";
            // 
            // slippageCommandColumn
            // 
            this.slippageCommandColumn.DataPropertyName = "SlippageCommandString";
            this.slippageCommandColumn.HeaderText = "Slippage command";
            this.slippageCommandColumn.Name = "slippageCommandColumn";
            this.slippageCommandColumn.Width = 120;
            // 
            // OrdersControlProfilesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "OrdersControlProfilesView";
            this.Size = new System.Drawing.Size(787, 310);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
