// The one MT5 Bridge Manager of the test run (ApplicationController is a singleton): the bridge
// server stand-in hosted in-process on a free port with its sample files, and 004's MainForm
// shown on the UI thread and logged in through its LoginForm. Tests of 004 join the collection:
//
//   [Collection(MT5ManagerCollection.Name)]
//   public class MyTests
//   {
//       private readonly MT5ManagerFixture _f;
//       public MyTests(MT5ManagerFixture f) { _f = f; }
//
//       var view = _f.ShowView<SymbolsView>();                   // select its tree node
//       var adding = _f.Command(view, "Add...");                  // press an Edit-menu item
//       var form = UiThread.WaitForForm<SymbolModelEditForm>();   // answer what it opens
//       _f.WaitUntil(() => _f.Controller.Symbols.Count > 0);      // callbacks arrive later
//   }
//
// A test leaves the form connected as Login (Connect logs in again after a test that logs out).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BELRADOR.BridgeServer;
using BELRADOR.MT5Bridge.Manager;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.MT5Bridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.MT5Manager
{
    [CollectionDefinition(Name)]
    public class MT5ManagerCollection : ICollectionFixture<MT5ManagerFixture>
    {
        public const string Name = "MT5 Bridge Manager";
    }

    public sealed class MT5ManagerFixture : IDisposable
    {
        public const string Login = "admin";
        public const string Password = "admin";

        public MT5ManagerFixture()
        {
            // The sample files: user admin/admin, the built-in manager manager/manager, and the
            // MT5 rows (exposure, trade history, MT5 symbols).
            SampleDay = DateTime.UtcNow.Date;
            Server = NewServer();
            Server.Start(0, BridgeServerHost.GetFreePort());
            Address = "localhost:" + Server.MT5Port;

            MainForm = UiThread.Run(() => new MainForm());
            UiThread.RunAsync(() => MainForm.Show());
            AnswerLoginForm(Address, Login, Password);
            WaitUntilConnected();
        }

        public BridgeServerHost Server { get; private set; }

        /// <summary>
        /// The UTC day the stand-in gave its sample rows that hold only a time: the day it read
        /// them, which a run across midnight no longer calls today.
        /// </summary>
        public DateTime SampleDay { get; private set; }

        /// <summary>"localhost:port" of the stand-in's MT5 service.</summary>
        public string Address { get; private set; }

        public MainForm MainForm { get; private set; }

        internal ApplicationController Controller
        {
            get { return ApplicationController.Instance; }
        }

        /// <summary>A field of MainForm's designer (a view, menu item or status label).</summary>
        public T Field<T>(string name)
        {
            return Field<T>(MainForm, name);
        }

        /// <summary>A private field of the object (a view's designer control, say).</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Selects the view's node in the tree, so it is shown and fills the Edit menu.</summary>
        public T ShowView<T>() where T : ViewBase
        {
            return UiThread.Run(() =>
            {
                var view = FindView<T>(Field<TreeView>("categoriesTreeView").Nodes);
                view.Node.TreeView.SelectedNode = view.Node;
                return view;
            });
        }

        /// <summary>Clicks the item on the UI thread; the task ends when its handler returns.</summary>
        public Task Click(ToolStripItem item)
        {
            return UiThread.RunAsync(() => item.PerformClick());
        }

        /// <summary>Clicks the view's Edit-menu item with that text ("Add...", "Delete", ...).</summary>
        public Task Command(ViewBase view, string text)
        {
            return UiThread.RunAsync(() => view.EditMenuItems.First(i => i.Text == text).PerformClick());
        }

        /// <summary>The view's visible grid.</summary>
        public DataGridView Grid(ViewBase view)
        {
            return UiThread.Run(() => AllControls(view).OfType<DataGridView>().First(g => g.Visible));
        }

        /// <summary>Selects exactly these rows of the view's grid, the first one current.</summary>
        public void Select(ViewBase view, params int[] rows)
        {
            var grid = Grid(view);
            UiThread.Run(() =>
            {
                grid.CurrentCell = grid.Rows[rows[0]].Cells.Cast<DataGridViewCell>().Last(c => c.Visible);
                grid.ClearSelection();
                foreach (int row in rows)
                {
                    grid.Rows[row].Selected = true;
                }
            });
        }

        /// <summary>Selects the rows whose bound items match, the first one current.</summary>
        public void Select<T>(ViewBase view, Func<T, bool> match)
        {
            var grid = Grid(view);
            Select(view, UiThread.Run(() => grid.Rows.Cast<DataGridViewRow>().Where(r => r.DataBoundItem is T && match((T)r.DataBoundItem)).Select(r => r.Index).ToArray()));
        }

        /// <summary>
        /// Presses the command, waits for the edit form it opens, lets fill change its controls
        /// (on the UI thread) and presses OK; returns when the view has saved.
        /// </summary>
        public void Edit<TForm>(ViewBase view, string command, Action<TForm> fill) where TForm : Form
        {
            var editing = Command(view, command);
            var form = UiThread.WaitForForm<TForm>();
            UiThread.Run(() => fill(form));
            UiThread.Click(form, "btnOk");
            UiThread.Wait(editing);
        }

        /// <summary>The text box of that name in the form (call it on the UI thread).</summary>
        public static TextBox Box(Control form, string name)
        {
            return UiThread.Find<TextBox>(form, name);
        }

        /// <summary>Selects the combo box item shown with that text (call it on the UI thread).</summary>
        public static void Choose(Control form, string name, string text)
        {
            var box = UiThread.Find<ComboBox>(form, name);
            box.SelectedIndex = Enumerable.Range(0, box.Items.Count).First(i => box.GetItemText(box.Items[i]) == text);
        }

        /// <summary>A new path in the temp folder (the save dialog asks before it overwrites).</summary>
        public static string NewFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
        }

        /// <summary>Delete, confirmed with OK.</summary>
        public void Delete(ViewBase view)
        {
            var deleting = Command(view, "Delete");
            UiThread.Click(UiThread.WaitForMessageBox(), DialogResult.OK);
            UiThread.Wait(deleting);
        }

        /// <summary>
        /// Export to > XML... (or HTML...) into the file. An HTML report is then opened with the
        /// system's browser; where none is registered (Mono without xdg-open) the view says so in
        /// a message box, which is closed here.
        /// </summary>
        public void Export(ViewBase view, string format, string path)
        {
            var exporting = ButtonMenu(view, "exportButton", format);
            UiThread.AnswerFileDialog(path);
            WaitOrCloseMessage(exporting, UiThread.DefaultTimeout);
        }

        /// <summary>
        /// Waits for the task; a message box shown meanwhile is closed and its text returned.
        /// </summary>
        public string WaitOrCloseMessage(Task task, TimeSpan timeout)
        {
            string text = null;
            var end = DateTime.UtcNow + timeout;
            while (!task.IsCompleted && DateTime.UtcNow < end)
            {
                if (UiThread.Run(() => Application.OpenForms.OfType<FreedomBridge.UI.Common.Forms.MessageBoxEx.MessageForm>().Any()))
                {
                    var box = UiThread.WaitForMessageBox();
                    text = UiThread.MessageText(box);
                    UiThread.Click(box, DialogResult.OK);
                }
                Thread.Sleep(50);
            }
            UiThread.Wait(task, TimeSpan.FromSeconds(1));
            return text;
        }

        /// <summary>Import from > XML... of the file; returns the message that reports it.</summary>
        public string ImportXml(ViewBase view, string path)
        {
            var importing = ButtonMenu(view, "importButton", "XML...");
            UiThread.AnswerFileDialog(path);
            var box = UiThread.WaitForMessageBox();
            string text = UiThread.MessageText(box);
            UiThread.Click(box, DialogResult.OK);
            UiThread.Wait(importing);
            return text;
        }

        /// <summary>Server > Connect, answered with these credentials; waits until connected.</summary>
        public void Connect(string host = null, string login = Login, string password = Password)
        {
            var connecting = Click(Field<ToolStripMenuItem>("connectToolStripMenuItem"));
            AnswerLoginForm(host ?? Address, login, password);
            UiThread.Wait(connecting);
            WaitUntilConnected();
        }

        /// <summary>Polls the condition on the UI thread until it holds.</summary>
        public void WaitUntil(Func<bool> condition)
        {
            var end = DateTime.UtcNow + UiThread.DefaultTimeout;
            while (!UiThread.Run(condition))
            {
                if (DateTime.UtcNow > end)
                {
                    throw new TimeoutException("The condition did not hold in time.");
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// A stand-in on the sample files beside the tests (xunit runs a shadow copy of the
        /// assemblies, away from the files).
        /// </summary>
        public static BridgeServerHost NewServer()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            return new BridgeServerHost(Path.Combine(folder, "BridgeServer.settings.xml"), Path.Combine(folder, "BridgeServer.data.xml"));
        }

        /// <summary>
        /// MainForm enables its commands once every view has loaded its rows.
        /// </summary>
        private void WaitUntilConnected()
        {
            WaitUntil(() => Field<ToolStripMenuItem>("disconnectToolStripMenuItem").Enabled);
        }

        public void Dispose()
        {
            // Disconnected first: a connected form would report the stopped server as a lost
            // connection in a message box during the next collection's tests.
            UiThread.Run(() =>
            {
                Controller.Disconnect();
                MainForm.Dispose();
            });
            Server.Dispose();
        }

        /// <summary>
        /// Clicks the format in the drop-down of the view's export or import button.
        /// </summary>
        private Task ButtonMenu(ViewBase view, string buttonName, string item)
        {
            return UiThread.RunAsync(() =>
            {
                var button = UiThread.Find<Button>(view, buttonName);
                var menu = (ContextMenuStrip)button.GetType().BaseType.GetField("_menu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(button);
                menu.Items.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
            });
        }

        private static void AnswerLoginForm(string host, string login, string password)
        {
            var form = UiThread.WaitForForm<LoginForm>();
            UiThread.Run(() =>
            {
                form.Host = host;
                form.Login = login;
                UiThread.Find<TextBox>(form, "_tbPassword").Text = password;
            });
            UiThread.Click(form, DialogResult.OK);
        }

        private static T FindView<T>(TreeNodeCollection nodes) where T : ViewBase
        {
            foreach (TreeNode node in nodes)
            {
                var view = node.Tag as T ?? FindView<T>(node.Nodes);
                if (view != null)
                {
                    return view;
                }
            }
            return null;
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (var grandChild in AllControls(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
