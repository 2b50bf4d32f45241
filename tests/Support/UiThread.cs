// The one WinForms UI thread of the test run. WinForms under Mono has thread affinity, so every
// form, control and view a test makes must be created and used on this thread.
//
//   var view = UiThread.Run(() => new MyView());                  // run on the UI thread, wait
//   var deleting = UiThread.RunAsync(() => view.DeleteSelected()); // returns at once; it opens a modal box
//   var box = UiThread.WaitForMessageBox();                       // the shown MessageBoxEx
//   UiThread.Click(box, DialogResult.OK);                         // press its OK button
//   UiThread.Wait(deleting);                                      // the call's own result or exception
//
// WaitForForm<TForm>() waits for any form (an edit form, a ProgressDialog, ...); Run(() => ...)
// sets its fields, UiThread.Find<TextBox>(form, "name") finds a control by Name, and
// Click(form, "buttonName") or Click(form, DialogResult) presses a button. Every wait fails the
// test with a TimeoutException after DefaultTimeout instead of hanging; a timed-out wait closes the
// modal forms left open, so the next test starts clean. An exception that escapes to the UI
// thread's message loop is thrown by the next Run or Wait.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BELRADOR.Tests.Support
{
    public static class UiThread
    {
        public static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(20);

        private static readonly Control _invoker;
        private static Exception _unhandled;

        static UiThread()
        {
            // Under Mono the finalizer thread frees a Font that nothing holds (libgdiplus) unsafely
            // while the UI thread draws: now and then that corrupts the heap, the test host crashes
            // and, its crash handler deadlocked, never ends. From here until the test domain
            // unloads, the finalizer thread waits in the gate's finalizer and frees nothing.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => FinalizerGate.Open.Set();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => FinalizerGate.Open.Set();
            FinalizerGate.Create();
            GC.Collect();

            // Mono's file dialog opens in the folder it last showed (~/.mono/mwf_config), or on its
            // Desktop when that folder is gone; from there its listing thread calls the dialog
            // before it has a handle, and the dialog hangs. The test run's dialogs open here.
            var config = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
            if (config != null)
            {
                config.GetMethod("SetValue", BindingFlags.Static | BindingFlags.Public).Invoke(null, new object[] { "FileDialog", "LastFolder", AppDomain.CurrentDomain.BaseDirectory });
            }

            Control invoker = null;
            Exception error = null;
            var started = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                try
                {
                    Application.ThreadException += (s, e) => _unhandled = e.Exception;
                    invoker = new Control();
                    var handle = invoker.Handle;
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                started.Set();
                if (error == null)
                {
                    Application.Run(new ApplicationContext());
                }
            });
            thread.IsBackground = true;
            thread.Name = "UI";
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            started.Wait();

            if (error != null)
            {
                throw new InvalidOperationException("The UI thread did not start (is there a display? run under xvfb-run -a)", error);
            }

            _invoker = invoker;
        }

        /// <summary>Runs the action on the UI thread and returns when it has run.</summary>
        public static void Run(Action action)
        {
            Wait(RunAsync(action));
        }

        public static T Run<T>(Func<T> func)
        {
            return Wait(RunAsync(func));
        }

        /// <summary>Queues the action on the UI thread; the task ends when the action has run.</summary>
        public static Task RunAsync(Action action)
        {
            return RunAsync<object>(() => { action(); return null; });
        }

        public static Task<T> RunAsync<T>(Func<T> func)
        {
            var source = new TaskCompletionSource<T>();
            MethodInvoker call = () =>
            {
                try
                {
                    source.SetResult(func());
                }
                catch (Exception ex)
                {
                    source.SetException(ex);
                }
            };
            // Called on the UI thread itself (from a handler), it runs at once instead of waiting
            // for itself.
            if (_invoker.InvokeRequired)
            {
                _invoker.BeginInvoke(call);
            }
            else
            {
                call();
            }
            return source.Task;
        }

        /// <summary>Waits for the task and throws its exception, or a TimeoutException.</summary>
        public static void Wait(Task task, TimeSpan? timeout = null)
        {
            try
            {
                if (!task.Wait(timeout ?? DefaultTimeout))
                {
                    CloseModalForms();
                    throw new TimeoutException("The UI thread did not finish the call in time.");
                }
            }
            catch (AggregateException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
            ThrowUnhandled();
        }

        public static T Wait<T>(Task<T> task, TimeSpan? timeout = null)
        {
            Wait((Task)task, timeout);
            return task.Result;
        }

        /// <summary>Waits until a visible form of the type is open and returns it.</summary>
        public static TForm WaitForForm<TForm>(TimeSpan? timeout = null) where TForm : Form
        {
            return (TForm)WaitForForm(f => f is TForm, typeof(TForm).Name, timeout);
        }

        /// <summary>Waits until a MessageBoxEx is shown and returns its form.</summary>
        public static Form WaitForMessageBox(TimeSpan? timeout = null)
        {
            return WaitForForm<BELRADOR.FreedomBridge.UI.Common.Forms.MessageBoxEx.MessageForm>(timeout);
        }

        /// <summary>
        /// Waits for an open or save file dialog and answers it with the path, as if typed and
        /// confirmed.
        /// </summary>
        public static void AnswerFileDialog(string path, TimeSpan? timeout = null)
        {
            var dialog = WaitForForm(f => f.GetType().DeclaringType == typeof(CommonDialog), "file dialog", timeout);
            Run(() =>
            {
                All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            });
        }

        /// <summary>The text a MessageBoxEx shows.</summary>
        public static string MessageText(Form messageBox)
        {
            return Run(() => Find<Label>(messageBox, "_lbText").Text);
        }

        /// <summary>Presses the form's button with that DialogResult.</summary>
        public static void Click(Form form, DialogResult result)
        {
            Run(() => All(form).OfType<Button>().First(b => b.DialogResult == result).PerformClick());
        }

        /// <summary>Presses the form's button with that Name.</summary>
        public static void Click(Form form, string buttonName)
        {
            Run(() => Find<Button>(form, buttonName).PerformClick());
        }

        /// <summary>The control of that type and Name under root (call it on the UI thread).</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            var control = All(root).OfType<T>().FirstOrDefault(c => c.Name == name);
            if (control == null)
            {
                throw new InvalidOperationException(string.Format("No {0} named {1} in {2}.", typeof(T).Name, name, root.Name));
            }
            return control;
        }

        private static Form WaitForForm(Func<Form, bool> match, string name, TimeSpan? timeout)
        {
            var end = DateTime.UtcNow + (timeout ?? DefaultTimeout);
            while (DateTime.UtcNow < end)
            {
                var form = Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f)));
                if (form != null)
                {
                    return form;
                }
                Thread.Sleep(20);
            }

            CloseModalForms();
            throw new TimeoutException(string.Format("No {0} was shown in time.", name));
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (var grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        private static void CloseModalForms()
        {
            RunAsync(() =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    form.DialogResult = DialogResult.Cancel;
                }
            }).Wait(DefaultTimeout);
        }

        /// <summary>An object whose finalizer holds the finalizer thread until Open is set.</summary>
        private sealed class FinalizerGate
        {
            public static readonly ManualResetEvent Open = new ManualResetEvent(false);

            ~FinalizerGate()
            {
                Open.WaitOne();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void Create()
            {
                new FinalizerGate();
            }
        }

        private static void ThrowUnhandled()
        {
            var ex = Interlocked.Exchange(ref _unhandled, null);
            if (ex != null)
            {
                ExceptionDispatchInfo.Capture(ex).Throw();
            }
        }
    }
}
