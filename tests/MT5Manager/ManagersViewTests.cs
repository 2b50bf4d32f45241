/*
 * Takes one manager through the managers view: it is added, given admin rights, disabled and
 * enabled again, given a new password, used to log in, and deleted. Each result is awaited on the
 * controller's list, which server callbacks update later. The test then logs in again with the
 * fixture's own credentials, so the form is left connected as the fixture expects.
 */
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.MT5Bridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;
using Manager = BELRADOR.FixGateway.FixBridge.Common.Objects.Manager;

namespace BELRADOR.Tests.MT5Manager
{
    [Collection(MT5ManagerCollection.Name)]
    public class ManagersViewTests
    {
        private readonly MT5ManagerFixture _f;

        public ManagersViewTests(MT5ManagerFixture f)
        {
            _f = f;
        }

        /// <summary>
        /// Wraps the lookup in UiThread.Run so it can be called from the test thread; it returns
        /// null once the manager is gone.
        /// </summary>
        private Manager Find(string userName)
        {
            return UiThread.Run(() => _f.Controller.Managers.FirstOrDefault(m => m.UserName == userName));
        }

        [Fact]
        public void AddEditEnableChangePasswordLogInAndDelete()
        {
            var view = _f.ShowView<ManagersView>();

            _f.Edit<ManagerEditForm>(view, "Add...", form =>
            {
                MT5ManagerFixture.Box(form, "tbUserName").Text = "mgr.a";
                MT5ManagerFixture.Box(form, "tbPassword").Text = "first";
            });
            _f.WaitUntil(() => Find("mgr.a") != null);
            // A manager added without any rights checked is expected to have None.
            Assert.Equal(ManagerAccessRights.None, Find("mgr.a").Rights);

            _f.Select<Manager>(view, m => m.UserName == "mgr.a");
            _f.Edit<ManagerEditForm>(view, "Edit...", form => UiThread.Find<CheckBox>(form, "chkAdmin").Checked = true);
            _f.WaitUntil(() => Find("mgr.a").Rights == ManagerAccessRights.Admin);

            // A server update may move the grid's selection, so each command selects its row again.
            _f.Select<Manager>(view, m => m.UserName == "mgr.a");
            // The same "Enabled" command is pressed twice, and the waits expect it to disable the
            // manager and then enable it again.
            UiThread.Wait(_f.Command(view, "Enabled"));
            _f.WaitUntil(() => !Find("mgr.a").IsEnabled);
            _f.Select<Manager>(view, m => m.UserName == "mgr.a");
            UiThread.Wait(_f.Command(view, "Enabled"));
            _f.WaitUntil(() => Find("mgr.a").IsEnabled);

            _f.Select<Manager>(view, m => m.UserName == "mgr.a");
            _f.Edit<ChangePasswordForm>(view, "Change Password...", form =>
            {
                MT5ManagerFixture.Box(form, "tbPassword").Text = "second";
                MT5ManagerFixture.Box(form, "tbConfirmPassword").Text = "second";
            });

            UiThread.Wait(_f.Click(_f.Field<ToolStripMenuItem>("disconnectToolStripMenuItem")));
            // Logging in as the new manager with the new password shows that the change reached
            // the server.
            _f.Connect(login: "mgr.a", password: "second");
            Assert.Equal("mgr.a", _f.Controller.UserName);
            UiThread.Wait(_f.Click(_f.Field<ToolStripMenuItem>("disconnectToolStripMenuItem")));
            _f.Connect();

            // Showing the view again selects its node, so it fills the Edit menu for the Delete
            // that follows.
            _f.ShowView<ManagersView>();
            _f.Select<Manager>(view, m => m.UserName == "mgr.a");
            _f.Delete(view);
            _f.WaitUntil(() => Find("mgr.a") == null);
        }
    }
}
