// The Freedom Bridge Manager of the test run: the bridge server stand-in on free ports, and one
// MainForm connected to it as admin. ApplicationController is a process-wide singleton, so every
// test of 003 shares this fixture:
//
//   [Collection(FreedomManagerFixture.Collection)]
//   public class MyViewTests
//   {
//       public MyViewTests(FreedomManagerFixture fixture) { ... }
//       var view = fixture.Select<MyView>();                // its tree node is selected, as a click does
//       var adding = fixture.Click("addMenuItem");          // a menu item of MainForm; returns at once
//       var form = UiThread.WaitForForm<MyEditForm>();      // ... then answer it with UiThread
//   }
//
// A test that disconnects or stops the server calls fixture.Connect() (after fixture.StartServer())
// to leave the manager connected for the next test.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BELRADOR.BridgeServer;
using BELRADOR.FreedomBridge.Manager;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.FreedomManager
{
    [CollectionDefinition(FreedomManagerFixture.Collection)]
    public class FreedomManagerCollection : ICollectionFixture<FreedomManagerFixture>
    {
    }

    public sealed class FreedomManagerFixture : IDisposable
    {
        public const string Collection = "FreedomManager";
        public const string Login = "admin";
        public const string Password = "admin";

        public FreedomManagerFixture()
        {
            StartServer();
            MainForm = UiThread.Run(() =>
            {
                var form = new MainForm { ShowConnectionForm = false };
                form.Show();
                return form;
            });
            Connect();
        }

        public BridgeServerHost Server { get; private set; }

        /// <summary>
        /// The UTC day the stand-in gave its sample rows that hold only a time: the day it read
        /// them, which a run across midnight no longer calls today.
        /// </summary>
        public DateTime SampleDay { get; private set; }

        public MainForm MainForm { get; private set; }

        /// <summary>The server as the user types it: "localhost:port".</summary>
        public string Host
        {
            get { return "localhost:" + Server.FreedomPort; }
        }

        /// <summary>A new stand-in with the sample settings and data, on new free ports.</summary>
        public void StartServer()
        {
            // The files beside the test assembly: xunit runs a shadow copy of it, without them.
            string folder = Path.GetDirectoryName(new Uri(typeof(BridgeServerHost).Assembly.CodeBase).LocalPath);
            SampleDay = DateTime.UtcNow.Date;
            Server = new BridgeServerHost(Path.Combine(folder, "BridgeServer.settings.xml"), Path.Combine(folder, "BridgeServer.data.xml"));
            Server.Start(BridgeServerHost.GetFreePort(), 0);
        }

        /// <summary>Connects as admin unless connected; every view then loads its rows.</summary>
        public void Connect()
        {
            if (!UiThread.Run(() => ApplicationController.Instance.IsConnected))
            {
                Assert.True(UiThread.Run(() => MainForm.ExternalConnect(Host, Login, Password)));
            }
        }

        /// <summary>Selects the view's node in the tree, which makes it MainForm's current view.</summary>
        public TView Select<TView>() where TView : ManagerViewBase
        {
            return UiThread.Run(() =>
            {
                var tree = UiThread.Find<TreeView>(MainForm, "categoriesTreeView");
                var node = Nodes(tree.Nodes).First(n => n.Tag is TView);
                tree.SelectedNode = node;
                return (TView)node.Tag;
            });
        }

        /// <summary>
        /// A menu, tool bar or status bar item of MainForm by Name (use it on the UI thread).
        /// </summary>
        public ToolStripItem Item(string name)
        {
            return MainForm.Controls.OfType<ToolStrip>().SelectMany(s => Items(s.Items)).First(i => i.Name == name);
        }

        /// <summary>Clicks the item on the UI thread; the task ends when the click has run.</summary>
        public Task Click(string itemName)
        {
            return UiThread.RunAsync(() =>
            {
                Assert.True(Item(itemName).Enabled, itemName + " is disabled");
                Item(itemName).PerformClick();
            });
        }

        public void Dispose()
        {
            UiThread.Run(() =>
            {
                ApplicationController.Instance.Disconnect();
                MainForm.Dispose();
            });
            Server.Dispose();
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        private static System.Collections.Generic.IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? Items(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]));
        }
    }
}
