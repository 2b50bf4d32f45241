using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;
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

            // Mono's duplex client can hand the reply of a ping made meanwhile to the import, which
            // runs long (the stand-in calls back for each object it replaces): the ping timer
            // waits until the import is over.
            var pingTimer = MT5ManagerFixture.Field<Timer>(_f.Controller, "_pingTimer");
            pingTimer.Change(Timeout.Infinite, Timeout.Infinite);
            var importing = _f.Click(_f.Field<ToolStripMenuItem>("importConfigMenuItem"));
            UiThread.AnswerFileDialog(file);
            // A call that fails ends only at the 2-minute operation timeout (Mono).
            string error = _f.WaitOrCloseMessage(importing, TimeSpan.FromMinutes(3));
            pingTimer.Change(5000, 5000);
            if (error != null)
            {
                // Such a channel stops (Mono): a new session for the tests that follow.
                UiThread.Wait(_f.Click(_f.Field<ToolStripMenuItem>("disconnectToolStripMenuItem")));
                _f.Connect();
            }
            Assert.Null(error);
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
