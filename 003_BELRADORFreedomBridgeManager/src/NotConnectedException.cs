using System;

namespace BELRADOR.FreedomBridge.Manager
{
    /// <summary>
    /// Thrown by the controller when a server call is made while it is not connected.
    /// </summary>
    public class NotConnectedException : Exception
    {
        public NotConnectedException()
            : base("Not connected to the server.")
        {
        }
    }
}
