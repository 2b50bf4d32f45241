/*
 * Shows the orders-control rules held by the application controller in a grid and passes every
 * add, edit, copy, reorder, enable toggle, delete and reload to controller methods, so the view
 * never changes the bound list itself. Profile cells show the profile name found by id. XML export
 * writes each rule with its profile name. Import turns those names back into ids, then adds or
 * updates rules matched by name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using BELRADOR.FixGateway.FixBridge.Common;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common.Enums;

namespace BELRADOR.MT5Bridge.Manager.Views
{
	public class OrdersControlView : ObjectsViewBase
	{
		#region Constructors

		public OrdersControlView()
		{
			InitializeComponent();

			DataGridView = dataGridView;
			// The grid binds to the controller's own rule list object; this view only reads it.
			DataSource = ApplicationController.Instance.OrdersControlRules;
		}

		#endregion

		#region Properties

		private IList<OrdersControlRule> DataSource
		{
			get
			{
				return (IList<OrdersControlRule>)BindingSource.DataSource;
			}

			set
			{
				BindingSource.DataSource = value;
			}
		}

		#endregion

		#region Events Handlers

		private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Only real data rows of the profile column are handled, so the header row (-1) and
			// any index at or past the list count are skipped; with 3 rules, row 3 is left alone.
			if (e.RowIndex >= 0 && e.RowIndex < DataSource.Count && e.ColumnIndex == profileColumn.Index)
			{
				OrdersControlRule rule = DataSource[e.RowIndex];
				OrdersControlProfile profile = ApplicationController.Instance.OrdersControlProfiles.FirstOrDefault(r =>
					r.Id == rule.ProfileId);
				// When no profile matches, including a null ProfileId, the cell keeps its raw
				// bound value.
				if (profile != null)
				{
					e.Value = profile.Name;
				}
			}
		}

		private void exportButton_ExportToXmlClicked(object sender, EventArgs e)
		{
			ExportToXml();
		}

		private void importButton_ImportFromXmlClicked(object sender, EventArgs e)
		{
			ImportFromXml();
		}

		#endregion

		#region Protected Methods

		protected override void ShowEditForm(ObjectBase[] objects, ShowEditFormMode mode)
		{
			// Add needs no selection; Edit and Copy need the first selected object to be a rule,
			// and otherwise nothing opens.
			if ((objects == null || objects.Length < 1 || !(objects[0] is OrdersControlRule)) && mode != ShowEditFormMode.Add)
			{
				return;
			}

			OrdersControlRule rule = mode == ShowEditFormMode.Add ? null : (OrdersControlRule)objects[0];

			using (OrdersControlEditForm form = new OrdersControlEditForm())
			{
				// The dialog edits a new rule object built from the selected one, not the bound
				// instance, so cancelling leaves the grid's rule unchanged.
				form.Rule = mode == ShowEditFormMode.Add ? new OrdersControlRule() : new OrdersControlRule(rule);
				// A copy gets id 0 and a name suffix, and because its mode is not Edit it is saved
				// through AddOrdersControlRule as a new rule.
				if (mode == ShowEditFormMode.Copy)
				{
					form.Rule.Id = 0;
					form.Rule.Name += Strings.CopyString;
				}

				// In Edit mode the rule being edited is skipped by reference, so keeping its own
				// name passes. In Add and Copy every existing name counts, so copying "A"
				// unchanged would clash without the suffix.
				form.UniqueNameValidationFunc = (name) =>
				{
					foreach (OrdersControlRule r in DataSource)
					{
						if (mode != ShowEditFormMode.Edit || !Object.ReferenceEquals(r, rule))
						{
							if (r.Name == name)
							{
								return false;
							}
						}
					}

					return true;
				};

				// A failed save shows the error and reopens the dialog with the entered values. A
				// successful save, or an unchanged rule, ends the loop, and Cancel also exits.
				while (form.ShowDialog() == DialogResult.OK)
				{
					try
					{
						if (!form.Rule.Equals(rule))
						{
							if (mode != ShowEditFormMode.Edit)
							{
								ApplicationController.Instance.AddOrdersControlRule(form.Rule);
							}
							else
							{
								ApplicationController.Instance.UpdateOrdersControlRule(form.Rule);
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
			ApplicationController.Instance.LoadOrdersControlRules();
		}

		protected override void MoveObjectsUp(List<ObjectBase> objects)
		{
			ApplicationController.Instance.MoveOrdersControlRulesUp(objects.Select(o => (OrdersControlRule)o).ToArray());
		}

		protected override void MoveObjectsDown(List<ObjectBase> objects)
		{
			ApplicationController.Instance.MoveOrdersControlRulesDown(objects.Select(o => (OrdersControlRule)o).ToArray());
		}

		protected override void ToggleEnableObjects(List<ObjectBase> objects, bool enable)
		{
			// Non-rule objects are filtered out. The flag is set on clones, and the bound rules
			// change only when the controller applies the update.
			List<OrdersControlRule> rows = objects.Where(r => r is OrdersControlRule).Select(r => (OrdersControlRule)r.Clone()).ToList();

			rows.ForEach(r => r.IsEnabled = enable);

			ApplicationController.Instance.UpdateOrdersControlRules(rows.ToArray());
		}

		protected override void DeleteObjects(List<ObjectBase> objects)
		{
			ApplicationController.Instance.DeleteOrdersControlRules(objects.Select(o => (OrdersControlRule)o).ToArray());
		}

		protected override string GetXmlDefaultFileName()
		{
			return "OrdersControlRules";
		}

		protected override void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("OrdersControlRules");

			foreach (OrdersControlRule rule in ApplicationController.Instance.OrdersControlRules)
			{
				writer.WriteStartElement("OrdersControlRule");
				OrdersControlProfile profile = ApplicationController.Instance.OrdersControlProfiles.FirstOrDefault(a => a.Id == rule.ProfileId);
				// Profiles are stored by name rather than id, and an id with no matching profile
				// is written as an empty string.
				writer.WriteAttributeString("Profile", profile != null ? profile.Name : String.Empty);
				writer.WriteAttributeString("Name", rule.Name);
				writer.WriteAttributeString("GroupFilter", rule.GroupFilter);
				writer.WriteAttributeString("AccountFilter", rule.AccountFilter);
				writer.WriteAttributeString("SymbolFilter", rule.SymbolFilter);
				writer.WriteAttributeString("ZipCodeFilter", rule.ZipCodeFilter);
				// Boolean.ToString writes "True" or "False", which Boolean.Parse reads back on
				// import.
				writer.WriteAttributeString("Enabled", rule.IsEnabled.ToString());
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		protected override void ImportXml(string fileName)
		{
			int addedCount = 0;
			int updatedCount = 0;
			List<OrdersControlRule> rules = new List<OrdersControlRule>();

			using (XmlReader reader = new XmlTextReader(fileName) { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null })
			{
				while (reader.Read())
				{
					// Any node with this name is read as one rule; the writer closes each
					// attribute-only rule element as an empty tag, so each exported rule gives one
					// such node.
					if (reader.Name != "OrdersControlRule")
					{
						continue;
					}

					reader.MoveToElement();

					OrdersControlRule rule = new OrdersControlRule();

					MoveToAttribute(reader, "Profile");
					// A blank profile means no profile. An unknown name throws, and because rules
					// are only applied after the whole file is read, nothing has been changed at
					// that point.
					if (!String.IsNullOrWhiteSpace(reader.Value))
					{
						OrdersControlProfile profile = ApplicationController.Instance.OrdersControlProfiles.FirstOrDefault(a =>
							a.Name == reader.Value);
						if (profile == null)
						{
							throw new ApplicationException(String.Format(Strings.InvalidProfileName, reader.Value));
						}

						rule.ProfileId = profile.Id;
					}
					else
					{
						rule.ProfileId = null;
					}

					MoveToAttribute(reader, "Name");
					rule.Name = reader.Value;

					MoveToAttribute(reader, "GroupFilter");
					rule.GroupFilter = reader.Value;

					MoveToAttribute(reader, "AccountFilter");
					rule.AccountFilter = reader.Value;

					MoveToAttribute(reader, "SymbolFilter");
					rule.SymbolFilter = reader.Value;

					MoveToAttribute(reader, "ZipCodeFilter");
					rule.ZipCodeFilter = reader.Value;

					MoveToAttribute(reader, "Enabled");
					// Boolean.Parse accepts "true" or "false" in any case and throws on other text
					// such as "1".
					rule.IsEnabled = Boolean.Parse(reader.Value);

					rules.Add(rule);
				}
			}

			// Rules are matched to existing ones by name. A match takes the existing id and order,
			// so it replaces that rule in place. For a file with A and B where A already exists,
			// the result is 1 updated, 1 added and 2 in total.
			foreach (OrdersControlRule rule in rules)
			{
				OrdersControlRule existing = ApplicationController.Instance.OrdersControlRules.FirstOrDefault(s => s.Name == rule.Name);
				if (existing == null)
				{
					ApplicationController.Instance.AddOrdersControlRule(rule);
					++addedCount;
				}
				else
				{
					rule.Id = existing.Id;
					rule.Order = existing.Order;
					ApplicationController.Instance.UpdateOrdersControlRule(rule);
					++updatedCount;
				}
			}

			MessageBoxEx.Show(this, String.Format(Strings.OrdersControlRulesImported, addedCount + updatedCount,
				addedCount, updatedCount), Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion

		#region Cleanup

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Non-Public Fields and Constants

		private IContainer components;
		private DataGridView dataGridView;
		private DataGridViewTextBoxColumn nameColumn;
		private DataGridViewTextBoxColumn groupFilterColumn;
		private DataGridViewTextBoxColumn accountFilterColumn;
		private DataGridViewTextBoxColumn symbolFilterColumn;
		private DataGridViewTextBoxColumn zipCodeFilterColumn;
		/// <summary>
		/// Bound to ProfileId, but CellFormatting replaces the shown value with the profile name.
		/// </summary>
		private DataGridViewTextBoxColumn profileColumn;
		private Controls.ExportButton exportButton;
		private Controls.ImportButton importButton;
		#endregion

		#region Non-Public Methods

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrdersControlView));
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupFilterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.accountFilterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.symbolFilterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.zipCodeFilterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.profileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.importButton = new BELRADOR.MT5Bridge.Manager.Controls.ImportButton();
			this.exportButton = new BELRADOR.MT5Bridge.Manager.Controls.ExportButton();
			this._headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _headerPanel
			// 
			this._headerPanel.Controls.Add(this.exportButton);
			this._headerPanel.Controls.Add(this.importButton);
			this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
			this._headerPanel.Controls.SetChildIndex(this.importButton, 0);
			this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);
			// 
			// dataGridView
			// 
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.groupFilterColumn,
            this.accountFilterColumn,
            this.symbolFilterColumn,
            this.zipCodeFilterColumn,
            this.profileColumn});
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.Location = new System.Drawing.Point(0, 34);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.Size = new System.Drawing.Size(459, 243);
			this.dataGridView.TabIndex = 3;
			this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
			// 
			// nameColumn
			// 
			this.nameColumn.DataPropertyName = "Name";
			this.nameColumn.HeaderText = "Name";
			this.nameColumn.Name = "nameColumn";
			// 
			// groupFilterColumn
			// 
			this.groupFilterColumn.DataPropertyName = "GroupFilter";
			this.groupFilterColumn.HeaderText = "Groups";
			this.groupFilterColumn.Name = "groupFilterColumn";
			// 
			// accountFilterColumn
			// 
			this.accountFilterColumn.DataPropertyName = "AccountFilter";
			this.accountFilterColumn.HeaderText = "Accounts";
			this.accountFilterColumn.Name = "accountFilterColumn";
			// 
			// symbolFilterColumn
			// 
			this.symbolFilterColumn.DataPropertyName = "SymbolFilter";
			this.symbolFilterColumn.HeaderText = "Symbols";
			this.symbolFilterColumn.Name = "symbolFilterColumn";
			// 
			// zipCodeFilterColumn
			// 
			this.zipCodeFilterColumn.DataPropertyName = "ZipCodeFilter";
			this.zipCodeFilterColumn.HeaderText = "Zip codes";
			this.zipCodeFilterColumn.Name = "zipCodeFilterColumn";
			// 
			// profileColumn
			// 
			this.profileColumn.DataPropertyName = "ProfileId";
			this.profileColumn.HeaderText = "Profile";
			this.profileColumn.Name = "profileColumn";
			// 
			// importButton
			// 
			this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.importButton.Image = ((System.Drawing.Image)(resources.GetObject("importButton.Image")));
			this.importButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.importButton.ImportFromXmlVisible = true;
			this.importButton.Location = new System.Drawing.Point(298, 4);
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
			this.exportButton.Location = new System.Drawing.Point(379, 4);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(75, 23);
			this.exportButton.TabIndex = 2;
			this.exportButton.Text = "Export to";
			this.exportButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.exportButton.UseVisualStyleBackColor = true;
			this.exportButton.ExportToXmlClicked += new System.EventHandler(this.exportButton_ExportToXmlClicked);
			// 
			// OrdersControlView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Name = "OrdersControlView";
			this.Controls.SetChildIndex(this._headerPanel, 0);
			this.Controls.SetChildIndex(this.dataGridView, 0);
			this._headerPanel.ResumeLayout(false);
			this._headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
