/*
 * Carries the ImportOrder whose status changed to that event's handlers.
 */
using System;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Manager
{
    public class ImportOrderStatusChangedEventArgs : EventArgs
    {
        public ImportOrder Order { get; set; }
    }
}
