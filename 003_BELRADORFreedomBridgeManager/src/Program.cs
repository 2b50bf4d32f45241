/*
 * Runs MainForm as the Windows Forms application's main window, with visual styles on, until it
 * closes; also defines event arguments carrying one boolean flag fixed at construction.
 */
using System;
using System.Windows.Forms;

namespace BELRADOR.FreedomBridge.Manager {
    public class ConnectedEventArgs: EventArgs {
        public bool IsDemoReadOnly { get; private set; }
        
        public ConnectedEventArgs(bool isDemo) {
            IsDemoReadOnly = isDemo;
        }
    }

    internal static class Program {
        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
