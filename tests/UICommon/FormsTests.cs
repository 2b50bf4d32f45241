/*
 * Drives three modal dialogs from the test thread. A call that blocks is started with
 * UiThread.RunAsync, and the test waits for its window. It reads or sets controls through
 * UiThread.Run and clicks a button, and then UiThread.Wait returns what the modal call returned.
 * ProgressDialog is checked for where its operation runs and how a failure reaches Error,
 * ConnectForm for when OK is enabled and what it hands back, and MessageBoxEx for its result.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.UICommon
{
    public class FormsTests
    {
        [Fact]
        public void ProgressDialog_RunsTheOperationOffTheUIThread_KeepsItsExceptionInError_AndClosesItself()
        {
            var failure = new TimeoutException("no answer");
            int uiThread = UiThread.Run(() => Thread.CurrentThread.ManagedThreadId);
            // Starting from the UI thread's id makes the NotEqual check fail if the operation
            // never ran at all.
            int operationThread = uiThread;

            Func<Action, Exception> run = operation => UiThread.Run(() =>
            {
                using (var dialog = new ProgressDialog { Description = Strings.LoadingSymbols, Operation = operation })
                {
                    dialog.ShowDialog();
                    // ShowDialog returning at all shows that the dialog closed itself once the
                    // operation ended.
                    return dialog.Error;
                }
            });

            Assert.Null(run(() => { operationThread = Thread.CurrentThread.ManagedThreadId; Thread.Sleep(100); }));
            Assert.NotEqual(uiThread, operationThread);
            // Same, not Equal: Error must hold the thrown instance itself.
            Assert.Same(failure, run(() => { throw failure; }));
        }

        [Fact]
        public void ConnectForm_EnablesOKOnlyWithAHostAndALogin_AndReturnsWhatWasTyped()
        {
            var form = UiThread.Run(() => new ConnectForm { Host = "localhost:8008" });
            try
            {
                var showing = UiThread.RunAsync(() => form.ShowDialog());
                UiThread.WaitForForm<ConnectForm>();
                // Every control access goes through UiThread.Run, because WinForms controls must
                // be touched from the thread that created them.
                Func<bool> okEnabled = () => UiThread.Run(() => UiThread.Find<Button>(form, "_btnOK").Enabled);

                Assert.False(okEnabled());
                UiThread.Run(() => UiThread.Find<TextBox>(form, "_tbLogin").Text = "admin");
                Assert.True(okEnabled());
                // A host of only a space counts as missing, so OK goes back to disabled even
                // though a login is set.
                UiThread.Run(() => UiThread.Find<TextBox>(form, "_tbHost").Text = " ");
                Assert.False(okEnabled());

                UiThread.Run(() =>
                {
                    UiThread.Find<TextBox>(form, "_tbHost").Text = "bridge:8008";
                    UiThread.Find<TextBox>(form, "_tbPassword").Text = "secret";
                });
                UiThread.Click(form, DialogResult.OK);

                Assert.Equal(DialogResult.OK, UiThread.Wait(showing));
                Assert.Equal(new[] { "bridge:8008", "admin", "secret" }, UiThread.Run(() => new[] { form.Host, form.Login, form.Password }));
            }
            finally
            {
                // A modal form closed through DialogResult is hidden, not disposed, so it is
                // disposed here on the thread that created it.
                UiThread.Run(() => form.Dispose());
            }
        }

        [Fact]
        public void MessageBoxEx_ReturnsTheButtonThatClosedIt()
        {
            var asking = UiThread.RunAsync(() => MessageBoxEx.Show(null, Strings.SaveChangesQuestion, Strings.ConfirmationTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
            UiThread.Click(UiThread.WaitForMessageBox(), DialogResult.No);
            Assert.Equal(DialogResult.No, UiThread.Wait(asking));
        }
    }
}
