/*
 * Each test adds one row through a view's edit form and changes one field through Edit. It then
 * passes the view, the controller's BindingList for that view and a name selector to one generic
 * routine, which copies, reorders, disables, exports, deletes and reimports the rows. Every check
 * waits on that list, because server callbacks fill it some time after a command, and reads it on
 * the UI thread through Find. At the end each test checks that a value set before the export came
 * back through the import.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.MT5Bridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.MT5Manager
{
    /// <summary>
    /// Each object view through its edit form: Add, Edit, Copy, Move Up, Enabled, XML export,
    /// Delete of both rows, and XML import bringing them back as exported.
    /// </summary>
    [Collection(MT5ManagerCollection.Name)]
    public class ObjectsViewsTests
    {
        private readonly MT5ManagerFixture _f;

        public ObjectsViewsTests(MT5ManagerFixture f)
        {
            _f = f;
        }

        /// <summary>
        /// Returns null when no row matches, which the waits use to detect a deletion.
        /// </summary>
        private T Find<T>(BindingList<T> list, Func<T, bool> match)
        {
            return UiThread.Run(() => list.FirstOrDefault(match));
        }

        /// <summary>
        /// The steps after the first row (named name) is added and edited: Copy, Move Up,
        /// Enabled, export, Delete of both, import.
        /// </summary>
        private void CopyMoveEnableExportDeleteImport<TForm, T>(ViewBase view, BindingList<T> list, Func<T, string> name, string first)
            where TForm : Form where T : ObjectBase
        {
            // The waits expect Copy to name the new row after the original with this suffix.
            string copy = first + " - Copy";
            // A new temp path, so the save dialog never asks to overwrite.
            string file = MT5ManagerFixture.NewFile(".xml");

            _f.Select<T>(view, o => name(o) == first);
            // The copy form is accepted unchanged, so the copy should carry every value of the
            // first row.
            _f.Edit<TForm>(view, "Copy...", form => { });
            _f.WaitUntil(() => Find(list, o => name(o) == copy) != null);

            _f.Select<T>(view, o => name(o) == copy);
            UiThread.Wait(_f.Command(view, "Move Up"));
            // The order is read from the controller's list, not from the grid.
            _f.WaitUntil(() => list.IndexOf(Find(list, o => name(o) == copy)) < list.IndexOf(Find(list, o => name(o) == first)));

            _f.Select<T>(view, o => name(o) == first);
            // The first row is disabled before the export, so the final assert can check that the
            // import keeps the disabled state.
            UiThread.Wait(_f.Command(view, "Enabled"));
            _f.WaitUntil(() => !Find(list, o => name(o) == first).IsEnabled);

            _f.Export(view, "XML...", file);

            // Both rows are selected so one Delete removes them together, and the import then
            // finds neither present.
            _f.Select<T>(view, o => name(o) == first || name(o) == copy);
            _f.Delete(view);
            _f.WaitUntil(() => Find(list, o => name(o) == first) == null && Find(list, o => name(o) == copy) == null);

            // Both rows were just deleted, so the import's report must count two added, as in ": 2
            // added, ".
            Assert.Contains(": 2 added, ", _f.ImportXml(view, file));
            _f.WaitUntil(() => Find(list, o => name(o) == first) != null && Find(list, o => name(o) == copy) != null);
            Assert.False(Find(list, o => name(o) == first).IsEnabled);
        }

        [Fact]
        public void LPAggregators()
        {
            var view = _f.ShowView<LPAggregatorsView>();
            var list = _f.Controller.NonAutomaticAggregators;

            _f.Edit<LPAggregatorEditForm>(view, "Add...", form =>
            {
                MT5ManagerFixture.Box(form, "tbName").Text = "AGG.A";
                // Choose matches the combo box item by its displayed text; "Best Bid" is expected
                // to map to AggregationType.BestBid.
                MT5ManagerFixture.Choose(form, "cbType", "Best Bid");
            });
            _f.WaitUntil(() => Find(list, a => a.Name == "AGG.A") != null);
            Assert.Equal(AggregationType.BestBid, Find(list, a => a.Name == "AGG.A").Type);

            _f.Select<Aggregator>(view, a => a.Name == "AGG.A");
            _f.Edit<LPAggregatorEditForm>(view, "Edit...", form => MT5ManagerFixture.Choose(form, "cbType", "Best Ask"));
            _f.WaitUntil(() => Find(list, a => a.Name == "AGG.A").Type == AggregationType.BestAsk);

            CopyMoveEnableExportDeleteImport<LPAggregatorEditForm, Aggregator>(view, list, a => a.Name, "AGG.A");
            // The copy still having Best Ask after the import shows that Copy took over the edited
            // type.
            Assert.Equal(AggregationType.BestAsk, Find(list, a => a.Name == "AGG.A - Copy").Type);
        }

        [Fact]
        public void ExecutionRoutings()
        {
            var view = _f.ShowView<ExecutionRoutingsView>();
            var list = _f.Controller.ExecutionRoutings;

            _f.Edit<ExecutionRoutingModelEditForm>(view, "Add...", form =>
            {
                MT5ManagerFixture.Box(form, "tbName").Text = "ER.A";
                MT5ManagerFixture.Box(form, "tbGroupFilter").Text = "real*";
            });
            _f.WaitUntil(() => Find(list, r => r.Name == "ER.A") != null);
            Assert.Equal("real*", Find(list, r => r.Name == "ER.A").GroupFilter);

            _f.Select<ExecutionRouting>(view, r => r.Name == "ER.A");
            // The NumericUpDown takes a decimal, and the saved multiplier is then compared with
            // 2.5.
            _f.Edit<ExecutionRoutingModelEditForm>(view, "Edit...", form => UiThread.Find<NumericUpDown>(form, "nudMultiplier").Value = 2.5m);
            _f.WaitUntil(() => Find(list, r => r.Name == "ER.A").Multiplier == 2.5);

            CopyMoveEnableExportDeleteImport<ExecutionRoutingModelEditForm, ExecutionRouting>(view, list, r => r.Name, "ER.A");
            Assert.Equal(2.5, Find(list, r => r.Name == "ER.A").Multiplier);
        }

        [Fact]
        public void BbooksControl()
        {
            var view = _f.ShowView<BbooksControlView>();
            var list = _f.Controller.BbooksControlRules;

            _f.Edit<BbooksControlEditForm>(view, "Add...", form =>
            {
                MT5ManagerFixture.Box(form, "tbName").Text = "BB.A";
                MT5ManagerFixture.Choose(form, "cbType", "Order Size");
                UiThread.Find<NumericUpDown>(form, "nudValue").Value = 10m;
            });
            _f.WaitUntil(() => Find(list, r => r.Name == "BB.A") != null);
            Assert.Equal(BbooksControlRuleType.OrderSize, Find(list, r => r.Name == "BB.A").Type);

            _f.Select<BbooksControlRule>(view, r => r.Name == "BB.A");
            _f.Edit<BbooksControlEditForm>(view, "Edit...", form => MT5ManagerFixture.Choose(form, "cbAction", "Process"));
            _f.WaitUntil(() => Find(list, r => r.Name == "BB.A").Action == BbooksControlActionType.Process);

            CopyMoveEnableExportDeleteImport<BbooksControlEditForm, BbooksControlRule>(view, list, r => r.Name, "BB.A");
            // A value of 10 was set in the Add form and never edited, so it must survive the copy,
            // export and import.
            Assert.Equal(10, Find(list, r => r.Name == "BB.A").Value);
        }

        [Fact]
        public void OrdersControl()
        {
            // The profile is added through the controller first so the rule form's profile combo
            // box can offer it; its Id is then checked against the rule's ProfileId.
            UiThread.Run(() => _f.Controller.AddOrdersControlProfile(new OrdersControlProfile { Name = "P.OC" }));
            _f.WaitUntil(() => Find(_f.Controller.OrdersControlProfiles, p => p.Name == "P.OC") != null);
            long profileId = Find(_f.Controller.OrdersControlProfiles, p => p.Name == "P.OC").Id;
            var view = _f.ShowView<OrdersControlView>();
            var list = _f.Controller.OrdersControlRules;

            _f.Edit<OrdersControlEditForm>(view, "Add...", form => MT5ManagerFixture.Box(form, "tbName").Text = "OC.A");
            _f.WaitUntil(() => Find(list, r => r.Name == "OC.A") != null);

            _f.Select<OrdersControlRule>(view, r => r.Name == "OC.A");
            _f.Edit<OrdersControlEditForm>(view, "Edit...", form => MT5ManagerFixture.Choose(form, "cbProfile", "P.OC"));
            _f.WaitUntil(() => Find(list, r => r.Name == "OC.A").ProfileId == profileId);

            CopyMoveEnableExportDeleteImport<OrdersControlEditForm, OrdersControlRule>(view, list, r => r.Name, "OC.A");
            Assert.Equal(profileId, Find(list, r => r.Name == "OC.A").ProfileId);
        }

        [Fact]
        public void OrdersControlProfiles()
        {
            var view = _f.ShowView<OrdersControlProfilesView>();
            var list = _f.Controller.OrdersControlProfiles;

            _f.Edit<OrdersControlProfileEditForm>(view, "Add...", form =>
            {
                MT5ManagerFixture.Box(form, "tbName").Text = "PR.A";
                UiThread.Find<NumericUpDown>(form, "nudDelayValue").Value = 500m;
                // The assert below expects checking items 0 and 2 to give Regular | StopLoss, so
                // it depends on the order of the checked list.
                UiThread.Find<CheckedListBox>(form, "clbDelayTypes").SetItemChecked(0, true);
                UiThread.Find<CheckedListBox>(form, "clbDelayTypes").SetItemChecked(2, true);
            });
            _f.WaitUntil(() => Find(list, p => p.Name == "PR.A") != null);
            Assert.Equal(OrdersControlType.Regular | OrdersControlType.StopLoss, Find(list, p => p.Name == "PR.A").DelayType);

            _f.Select<OrdersControlProfile>(view, p => p.Name == "PR.A");
            // Checking item 1 of the slippage commands is expected to give Command.Sell.
            _f.Edit<OrdersControlProfileEditForm>(view, "Edit...", form => UiThread.Find<CheckedListBox>(form, "clbSlippageCommands").SetItemChecked(1, true));
            _f.WaitUntil(() => Find(list, p => p.Name == "PR.A").SlippageCommand == Command.Sell);

            CopyMoveEnableExportDeleteImport<OrdersControlProfileEditForm, OrdersControlProfile>(view, list, p => p.Name, "PR.A");
            // The reimported profile must keep the delay flags and value from the Add form and the
            // slippage command from the Edit form.
            var imported = Find(list, p => p.Name == "PR.A");
            Assert.Equal(OrdersControlType.Regular | OrdersControlType.StopLoss, imported.DelayType);
            Assert.Equal(500, imported.DelayValue);
            Assert.Equal(Command.Sell, imported.SlippageCommand);
        }
    }
}
