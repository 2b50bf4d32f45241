using BELRADOR.FreedomBridge.UI.Common.Views;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    /// <summary>
    /// Base for edit screens whose enabled state follows the controller's connection to the bridge
    /// server.
    /// </summary>
    public class ManagerViewBase : ViewBase
    {
        internal ManagerViewBase()
        {
            // Subscribing to application controller connects/disconnects events to manage the enabled state.
            // Thus the form will be disabled if the application controller is not connected to the server and vice versa.
            Enabled = false; // initially, while the application controller is not connected
            ApplicationController.Instance.Disconnected += (s, e) =>
                                                           {
                                                               // Pending edits are dropped on disconnect so that
                                                               // stale changes are not carried into the next
                                                               // session.
                                                               IsChanged = false;
                                                               Enabled = false;
                                                           };
            ApplicationController.Instance.Connected += (s, e) =>
                                                        {
                                                            // Connecting only enables the form. IsChanged is
                                                            // left as it is.
                                                            Enabled = true;
                                                        };
        }
    }
}
