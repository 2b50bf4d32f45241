/*
 * Shows order-control profiles in a grid bound to the application controller's profile list, and
 * supports add, edit, copy, delete, enable toggling and XML import and export. The constructor
 * gives the designer's grid and binding source to the base view and binds the controller's
 * collection. Every change (delete, toggle, edit, import) goes through
 * ApplicationController.Instance rather than writing to the bound list, and toggles and edits work
 * on copies. Export writes one element per profile, with flag fields written as comma-separated
 * enum names. Import reads that same shape and merges by name: new names are added, and matching
 * names are updated under the existing Id and Order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using Strings = BELRADOR.FreedomBridge.UI.Common.Strings;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class OrdersControlProfilesView : ManagerViewBase
    {
        public OrdersControlProfilesView()
        {
            InitializeComponent();

            DataGridView = dataGridView;
            BindingSource = bindingSource;
            IsMoveItemsSupport = false;
            // The DataSource setter swaps the designer's type placeholder for the live controller
            // list and refreshes the bindings.
            DataSource = ApplicationController.Instance.OrdersControlProfiles;
        }

        #region Properties

        IList<OrdersControlProfile> DataSource
        {
            // The cast assumes the binding source holds an IList<OrdersControlProfile>, which is
            // true once the constructor has run.
            get { return (IList<OrdersControlProfile>) bindingSource.DataSource; }
            set
            {
                bindingSource.DataSource = value;
                // ResetBindings(false) makes bound controls reread the items without rereading the
                // schema, since the item type does not change.
                bindingSource.ResetBindings(false);
            }
        }

        OrdersControlProfile Current 
        { 
            // This is null when no row is current.
            get { return bindingSource.Current as OrdersControlProfile; }
        }

        #endregion

        #region Public Methods

        public override void LoadData()
        {
            // The controller reloads its profiles before the base view does its own loading.
            ApplicationController.Instance.LoadOrdersControlProfiles();
            base.LoadData();
        }

        #endregion

        #region CRUD

        protected override void OnDeleteSelected(List<object> itemsToDelete)
        {
            try
            {
                // Only OrdersControlProfile instances are passed on, and other objects in the
                // selection are dropped. A failure is reported through HandleException and not
                // rethrown.
                ApplicationController.Instance.
                    DeleteOrdersControlProfiles((from s in itemsToDelete where s is OrdersControlProfile select (OrdersControlProfile) s).ToArray());
            }
            catch (Exception x)
            {
                HandleException(x, Strings.ErrorTitle);
            }
        }

        protected override void OnToggleEnabledSelected(List<object> items)
        {
            try
            {
                // Clones are changed, so the bound objects stay untouched until the controller
                // update. If any selected profile is disabled, the toggle enables. Example: with
                // {on, off, off}, enable is true and only the two off profiles are sent, now on.
                // With {on, on}, both are sent off. An empty selection sends an empty array.
                List<OrdersControlProfile> s = (from t in items where t is OrdersControlProfile select (OrdersControlProfile) ((OrdersControlProfile) t).Clone()).ToList();
                bool enable = s.Any(p => !p.IsEnabled);
                s = s.Where(p => p.IsEnabled != enable).ToList();
                s.ForEach(r => r.IsEnabled = enable);
                ApplicationController.Instance.UpdateOrdersControlProfiles(s.ToArray());
            }
            catch (Exception x)
            {
                HandleException(x, Strings.ErrorTitle);
            }
        }

        public override void ShowEditForm(ShowEditFormMode mode)
        {
            using (OrdersControlProfileEditForm f = new OrdersControlProfileEditForm())
            {
                // New starts from a blank profile. Edit and Copy start from a copy of Current, so
                // cancelling leaves the bound row unchanged.
                f.Profile = mode == ShowEditFormMode.New
                                ? new OrdersControlProfile()
                                : new OrdersControlProfile(Current);

                if (mode == ShowEditFormMode.Copy) f.Profile.Name += Strings.CopyString;

                // In Edit mode the profile being edited is skipped, so keeping its own name
                // passes. New and Copy compare the name against every profile. Example: editing
                // "A" and leaving it "A" returns true, but a copy named "A" returns false.
                f.UniqueNameValidationFunc = name =>
                {
                    foreach (OrdersControlProfile profile in DataSource)
                        if ((mode != ShowEditFormMode.Edit || profile != Current) && profile.Name == name) return false;
                    return true;
                };

                // After a failed save the dialog is shown again with the user's input kept. The
                // loop ends on success, on no change, or when the dialog is not confirmed with OK.
                while (f.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // When the edited profile equals Current, no controller call is made.
                        if (!f.Profile.Equals(Current))
                        {
                            if (mode == ShowEditFormMode.Edit)
                                ApplicationController.Instance.UpdateOrdersControlProfile(f.Profile);
                            else ApplicationController.Instance.AddOrdersControlProfile(f.Profile);
                        }
                        break;
                    }
                    catch (Exception x)
                    {
                        HandleException(x, Strings.ErrorTitle);
                    }
                }
            }
        }

        #endregion
        #region Import/Export methods

        protected override string GetXmlDefaultFileName()
        {
            return "OrdersControlProfiles";
        }

        /// <summary>
        /// Every element this writes has attributes only, which is the layout ImportXml reads back.
        /// </summary>
        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("OrdersControlProfiles");
            foreach (OrdersControlProfile profile in ApplicationController.Instance.OrdersControlProfiles)
            {
                writer.WriteStartElement("OrdersControlProfile");
                writer.WriteAttributeString("Name", profile.Name);
                
                // The invariant culture matches the int.Parse call in ImportXml.
                writer.WriteAttributeString("DelayValue", profile.DelayValue.ToString(CultureInfo.InvariantCulture));
                StringBuilder sb = new StringBuilder();
                // Each enum member whose bits are all set in the field is written by name.
                // Example: a field holding the bits of members X and Y gives "X,Y". A member whose
                // value is zero always passes this test and is always written.
                foreach (OrdersControlType value in Enum.GetValues(typeof(OrdersControlType)))
                {
                    if ((profile.DelayType & value) != value) continue;
                    if (sb.Length > 0) sb.Append(",");
                    sb.Append(value.ToString());
                }
                writer.WriteAttributeString("DelayType", sb.ToString());
                sb.Clear();
                foreach (ActionType value in Enum.GetValues(typeof(ActionType)))
                {
                    if ((profile.DelayAction & value) != value) continue;
                    if (sb.Length > 0) sb.Append(",");
                    sb.Append(value.ToString());
                }
                writer.WriteAttributeString("DelayAction", sb.ToString());
                
                writer.WriteAttributeString("SlipValue", profile.SlipValue.ToString(CultureInfo.InvariantCulture));
                sb.Clear();
                foreach (OrdersControlType value in Enum.GetValues(typeof(OrdersControlType)))
                {
                    if ((profile.SlipType & value) != value) continue;
                    if (sb.Length > 0) sb.Append(",");
                    sb.Append(value.ToString());
                }
                writer.WriteAttributeString("SlipType", sb.ToString());
                sb.Clear();
                foreach (ActionType value in Enum.GetValues(typeof(ActionType)))
                {
                    if ((profile.SlipAction & value) != value) continue;
                    if (sb.Length > 0) sb.Append(",");
                    sb.Append(value.ToString());
                }
                writer.WriteAttributeString("SlipAction", sb.ToString());
                
                // bool.ToString gives "True" or "False", which bool.Parse accepts on import.
                writer.WriteAttributeString("Enabled", profile.IsEnabled.ToString());

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        protected override void ImportXml(string fileName)
        {
            int createdCount = 0;
            int modifiedCount = 0;
            List<OrdersControlProfile> profiles = new List<OrdersControlProfile>();
            // A file that contains a DTD makes the reader throw instead of processing it.
            using (XmlReader reader = new XmlTextReader(fileName) { DtdProcessing = DtdProcessing.Prohibit })
            {
                while (reader.Read())
                {
                    // Each node named OrdersControlProfile produces one profile, and its
                    // attributes are read in turn through the base MoveToAttribute helper.
                    if (reader.Name != "OrdersControlProfile") continue;
                    reader.MoveToElement();
                    OrdersControlProfile profile = new OrdersControlProfile();
                    MoveToAttribute(reader, "Name"); 
                    profile.Name = reader.Value;
                    
                    MoveToAttribute(reader, "DelayValue");
                    // A non-integer value throws here. Parsing finishes for the whole file before
                    // anything is saved, so a bad file leaves the controller unchanged.
                    profile.DelayValue = int.Parse(reader.Value, CultureInfo.InvariantCulture);
                    MoveToAttribute(reader, "DelayType");
                    string[] delayTypes = reader.Value.Split(',');
                    // Blank entries are skipped, each name is trimmed, and the names are OR-ed
                    // into the flag field. An unknown name makes Enum.Parse throw.
                    delayTypes.Where(t => !String.IsNullOrWhiteSpace(t)).ToList().ForEach(t => profile.DelayType |= (OrdersControlType)Enum.Parse(typeof(OrdersControlType), t.Trim()));
                    MoveToAttribute(reader, "DelayAction");
                    string[] delayActions = reader.Value.Split(',');
                    delayActions.Where(a => !String.IsNullOrWhiteSpace(a)).ToList().ForEach(a => profile.DelayAction |= (ActionType)Enum.Parse(typeof(ActionType), a.Trim()));
                    
                    MoveToAttribute(reader, "SlipValue");
                    profile.SlipValue = int.Parse(reader.Value, CultureInfo.InvariantCulture);
                    MoveToAttribute(reader, "SlipType");
                    string[] slipTypes = reader.Value.Split(',');
                    slipTypes.Where(t => !String.IsNullOrWhiteSpace(t)).ToList().ForEach(t => profile.SlipType |= (OrdersControlType)Enum.Parse(typeof(OrdersControlType), t.Trim()));
                    MoveToAttribute(reader, "SlipAction");
                    string[] slipActions = reader.Value.Split(',');
                    slipActions.Where(a => !String.IsNullOrWhiteSpace(a)).ToList().ForEach(a => profile.SlipAction |= (ActionType)Enum.Parse(typeof(ActionType), a.Trim()));

                    MoveToAttribute(reader, "Enabled");
                    profile.IsEnabled = bool.Parse(reader.Value);

                    profiles.Add(profile);
                }
            }

            // Names are matched with exact, case-sensitive equality against the controller's
            // current list.
            foreach (OrdersControlProfile profile in profiles)
            {
                OrdersControlProfile p = ApplicationController.Instance.OrdersControlProfiles.FirstOrDefault(s => s.Name == profile.Name);
                if (p == null)
                {
                    ApplicationController.Instance.AddOrdersControlProfile(profile);
                    createdCount++;
                }
                else
                {
                    // The existing Id and Order are copied over so the update replaces the stored
                    // profile in place.
                    profile.Id = p.Id;
                    profile.Order = p.Order;
                    ApplicationController.Instance.UpdateOrdersControlProfile(profile);
                    modifiedCount++;
                }
            }
            // Example: three imported profiles, one with a new name and two matching existing
            // ones, are reported as 3 total, 1 created and 2 modified.
            MessageBoxEx.Show(this,
                            String.Format(
                                Strings.OrdersControlProfilesImported,
                                createdCount + modifiedCount, createdCount, modifiedCount),
                            Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        
        #endregion

        #region Control Events

        void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The bounds check skips the header row (RowIndex -1) and any row at or past the
            // list's count, such as the grid's new-row placeholder. Disabled profiles are painted
            // light gray.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
                e.CellStyle.BackColor = DataSource[e.RowIndex].IsEnabled ? Color.White : Color.LightGray;
        }

        private void btnImport_ImportFromXmlClicked(object sender, EventArgs e)
        {
            ImportFromXml();
        }

        private void btnExport_ExportToXmlClicked(object sender, EventArgs e)
        {
            ExportToXml();
        }
        #endregion
    }
}
