using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.MT5Manager
{
    [Collection(MT5ManagerCollection.Name)]
    public class MainFormTests
    {
        private readonly MT5ManagerFixture _f;

        public MainFormTests(MT5ManagerFixture f)
        {
            _f = f;
        }

        private bool HasSymbol(string name)
        {
            return _f.Controller.Symbols.Any(s => s.Name == name);
        }

        [Fact]
        public void ConfigurationImportRestoresTheExportedOne()
        {
            string file = MT5ManagerFixture.NewFile(".xml");
            UiThread.Run(() => _f.Controller.AddSymbol(new Symbol { Name = "CFG.KEPT" }));
            _f.WaitUntil(() => HasSymbol("CFG.KEPT"));

            var exporting = _f.Click(_f.Field<ToolStripMenuItem>("exportConfigMenuItem"));
            UiThread.AnswerFileDialog(file);
            UiThread.Wait(exporting);
            Assert.Contains("CFG.KEPT", File.ReadAllText(file));

            UiThread.Run(() => _f.Controller.AddSymbol(new Symbol { Name = "CFG.LATER" }));
            _f.WaitUntil(() => HasSymbol("CFG.LATER"));

            var importing = _f.Click(_f.Field<ToolStripMenuItem>("importConfigMenuItem"));
            UiThread.AnswerFileDialog(file);
            UiThread.Wait(importing);
            _f.WaitUntil(() => !HasSymbol("CFG.LATER"));
            Assert.True(UiThread.Run(() => HasSymbol("CFG.KEPT")));
        }

        [Fact]
        public void HelpAboutShowsTheAboutBox()
        {
            var showing = _f.Click(_f.Field<ToolStripMenuItem>("aboutToolStripMenuItem"));
            var about = UiThread.WaitForForm<AboutBox>();
            UiThread.Click(about, DialogResult.OK);
            UiThread.Wait(showing);
        }
    }
}
