/*
 * Runs the shared EditCommandsAndXml script over seven object views. Each call passes the view and
 * edit form types, the controller list being edited, the form control whose text the first column
 * shows, a filler for the other required fields, whether names must be unique, whether items can
 * move, the export and import button names, and the resource name of the import message. Where a
 * form needs another object first, such as a market connection or an orders control profile, the
 * test adds it through the controller and waits for it to appear. One more test opens a B-book
 * rule added straight through the controller.
 */
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;
using static BELRADOR.Tests.FreedomManager.ViewSteps;

namespace BELRADOR.Tests.FreedomManager
{
    /// <summary>
    /// The edit commands and the XML export and import of the seven views that edit the server's
    /// objects.
    /// </summary>
    [Collection(FreedomManagerFixture.Collection)]
    public class ObjectViewsTests
    {
        private readonly FreedomManagerFixture _fixture;

        public ObjectViewsTests(FreedomManagerFixture fixture)
        {
            _fixture = fixture;
            _fixture.Connect();
        }

        private static ApplicationController Controller
        {
            get { return ApplicationController.Instance; }
        }

        [Fact]
        public void LPAggregations()
        {
            // The market connection gives the aggregation form's connection list an entry, which
            // the filler then checks.
            UiThread.Run(() => Controller.AddConnection(new Connection { Name = "LP feed", Type = ConnectionType.Market }));
            WaitUntil(() => Controller.MarketConnections.Any(c => c.Name == "LP feed"));

            EditCommandsAndXml<LPAggregationsView, LPAggregationEditForm, Aggregation>(_fixture, Controller.NonAutomaticAggregations, a => a.Name, "tbName",
                f => UiThread.Find<CheckedListBox>(f, "clbConnections").SetItemChecked(0, true), true, false, "exportButton", "importButton", "AggregationsImportedMessage");
            // After the script has renamed Item A to Item C, the edited aggregation must hold
            // exactly one connection, the one added here. This shows that the first checked entry
            // was this connection and that it survived the edit.
            Assert.Equal(UiThread.Run(() => Controller.MarketConnections.Single(c => c.Name == "LP feed").Id), UiThread.Run(() => Controller.NonAutomaticAggregations.Single(a => a.Name == "Item C").ConnectionIds.Single()));
        }

        [Fact]
        public void Symbols()
        {
            // Symbol names are unique and symbols do not move, so the copy step checks the
            // duplicate-name refusal and the move steps are skipped.
            EditCommandsAndXml<SymbolsView, SymbolModelEditForm, Symbol>(_fixture, Controller.Symbols, s => s.Name, "tbName",
                f => SetText(f, "tbLPSymbolName", "EUR/USD"), true, false, "exportButton", "importButton", "SymbolsImportedMessage");
        }

        [Fact]
        public void ExecutionRouting()
        {
            // Routings can be reordered, so the move steps run; the filler sets the symbol filter
            // to "*".
            EditCommandsAndXml<ExecutionRoutingView, ExecutionRoutingEditForm, ExecutionRouting>(_fixture, Controller.ExecutionRoutings, r => r.Name, "tbName",
                f => SetText(f, "tbSymbols", "*"), true, true, "exportButton", "importButton", "ExecutionRoutingsImported");
        }

        [Fact]
        public void BbooksControl()
        {
            // A B-book rule needs both a group filter and a symbol filter before the form accepts
            // it.
            EditCommandsAndXml<BbooksControlView, BbooksControlEditForm, BbooksControlRule>(_fixture, Controller.BbooksControlRules, r => r.Name, "tbName",
                f => { SetText(f, "cbGroups", "real-std"); SetText(f, "cbSymbols", "EURUSD"); }, true, true, "exportButton", "importButton", "BbooksControlRulesImportedMessage");
        }

        [Fact]
        public void BbooksControlRuleAboveTheValueFieldsMaximumOpensForEditing()
        {
            // The rule is added through the controller rather than the form, so its Value is not
            // limited by the form's input field.
            UiThread.Run(() => Controller.AddBbooksControlRule(new BbooksControlRule { Name = "Big exposure", GroupFilter = "*", SymbolFilter = "*", Value = 1000000, Action = BbooksControlActionType.Block }));
            WaitUntil(() => Controller.BbooksControlRules.Any(r => r.Name == "Big exposure"));

            ClickRow(_fixture.Select<BbooksControlView>(), "Big exposure");
            var editing = _fixture.Click("editMenuItem");
            var form = UiThread.WaitForForm<BbooksControlEditForm>();
            // The form must open and load the rule, shown by its name in tbName.
            Assert.Equal("Big exposure", UiThread.Run(() => UiThread.Find<TextBox>(form, "tbName").Text));
            UiThread.Click(form, DialogResult.Cancel);
            UiThread.Wait(editing);
        }

        [Fact]
        public void OrdersControl()
        {
            // The profile has to exist because the filler selects index 0 in cbProfile, and
            // setting SelectedIndex 0 on an empty combo box throws.
            UiThread.Run(() => Controller.AddOrdersControlProfile(new OrdersControlProfile { Name = "Slow" }));
            WaitUntil(() => Controller.OrdersControlProfiles.Any(p => p.Name == "Slow"));

            // This view names its buttons btnExport and btnImport instead of exportButton and
            // importButton.
            EditCommandsAndXml<OrdersControlView, OrdersControlEditForm, OrdersControlRule>(_fixture, Controller.OrdersControlRules, r => r.Name, "tbName",
                f => UiThread.Find<ComboBox>(f, "cbProfile").SelectedIndex = 0, true, true, "btnExport", "btnImport", "OrdersControlRulesImported");
        }

        [Fact]
        public void OrdersControlProfiles()
        {
            // The filler checks the first delay type, which the profile form requires.
            EditCommandsAndXml<OrdersControlProfilesView, OrdersControlProfileEditForm, OrdersControlProfile>(_fixture, Controller.OrdersControlProfiles, p => p.Name, "tbName",
                f => UiThread.Find<CheckedListBox>(f, "clbDelayType").SetItemChecked(0, true), true, false, "btnExport", "btnImport", "OrdersControlProfilesImported");
        }

        [Fact]
        public void AdditionalProcessing()
        {
            // The key is the group filter and uniqueNames is false, so the copy step skips the
            // duplicate-name refusal.
            EditCommandsAndXml<AdditionalProcessingView, AdditionalProcessingItemEditForm, AdditionalProcessingItem>(_fixture, Controller.AdditionalProcessingItems, i => i.GroupFilter, "tbGroups",
                f => SetText(f, "tbAccounts", "5001"), false, true, "btnExport", "btnImport", "AdditionalProcessingItemsImported");
        }
    }
}
