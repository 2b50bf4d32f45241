using System.Linq;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.Tests.Support;
using Xunit;
using static BELRADOR.Tests.FreedomManager.ViewSteps;

namespace BELRADOR.Tests.FreedomManager
{
    [Collection(FreedomManagerFixture.Collection)]
    public class LPAggregationsViewTests
    {
        private readonly FreedomManagerFixture _fixture;

        public LPAggregationsViewTests(FreedomManagerFixture fixture)
        {
            _fixture = fixture;
            _fixture.Connect();
        }

        [Fact]
        public void EditCommandsAndXmlImportExport()
        {
            var controller = ApplicationController.Instance;
            UiThread.Run(() => controller.AddConnection(new Connection { Name = "LP feed", Type = FreedomBridge.Common.Enums.ConnectionType.Market }));
            WaitUntil(() => controller.MarketConnections.Any(c => c.Name == "LP feed"));
            var view = _fixture.Select<LPAggregationsView>();

            // A name that an existing connection has is refused, then a free one is taken.
            var adding = _fixture.Click("addMenuItem");
            AnswerEditForm<LPAggregationEditForm>(f =>
            {
                SetText(f, "tbName", "LP feed");
                UiThread.Find<CheckedListBox>(f, "clbConnections").SetItemChecked(0, true);
            });
            Assert.Equal(Strings.ThereAreSomeErrors, AnswerMessageBox(DialogResult.OK));
            AnswerEditForm<LPAggregationEditForm>(f => SetText(f, "tbName", "Group A"));
            UiThread.Wait(adding);
            WaitUntil(() => controller.NonAutomaticAggregations.Any(a => a.Name == "Group A" && a.ConnectionIds.Count == 1));

            Find(_fixture, "Group A");
            var editing = _fixture.Click("editMenuItem");
            AnswerEditForm<LPAggregationEditForm>(f => SetText(f, "tbName", "Group B"));
            UiThread.Wait(editing);
            WaitUntil(() => controller.NonAutomaticAggregations.Single().Name == "Group B");

            var copying = _fixture.Click("copyMenuItem");
            AnswerEditForm<LPAggregationEditForm>(f => Assert.Equal("Group B" + Strings.CopyString, UiThread.Find<TextBox>(f, "tbName").Text));
            UiThread.Wait(copying);
            WaitUntil(() => controller.NonAutomaticAggregations.Count == 2);

            UiThread.Wait(_fixture.Click("enabledMenuItem"));
            WaitUntil(() => !controller.NonAutomaticAggregations[0].IsEnabled && controller.NonAutomaticAggregations[1].IsEnabled);

            // Find goes on below the selected row: to the copy, then no further.
            Find(_fixture, "Group");
            var findingNext = _fixture.Click("findNextMenuItem");
            Assert.Equal(string.Format(Strings.CanNotFind, "Group"), AnswerMessageBox(DialogResult.OK));
            UiThread.Wait(findingNext);

            // The copy is deleted between export and import, so the import adds it again.
            var message = ExportThenImportXml(view, "exportButton", "importButton", () =>
            {
                var deleting = _fixture.Click("deleteMenuItem");
                Assert.Equal(Strings.DeleteItemQuestion, AnswerMessageBox(DialogResult.OK));
                UiThread.Wait(deleting);
                WaitUntil(() => controller.NonAutomaticAggregations.Single().Name == "Group B");
            });
            Assert.Equal(string.Format(Strings.AggregationsImportedMessage, 2, 1, 1), message);
            WaitUntil(() => controller.NonAutomaticAggregations.Count == 2);

            UiThread.Wait(_fixture.Click("refreshMenuItem"));
            Assert.Equal(UiThread.Run(() => controller.NonAutomaticAggregations.Count), UiThread.Run(() => UiThread.Find<DataGridView>(view, "dataGridView").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)));
            UiThread.Wait(_fixture.Click("autoresizeColumnsMenuItem"));
            Assert.False(UiThread.Run(() => view.AutoResizeGridColumns));
            UiThread.Wait(_fixture.Click("autoresizeColumnsMenuItem"));
            Assert.True(UiThread.Run(() => view.AutoResizeGridColumns));
        }
    }
}
