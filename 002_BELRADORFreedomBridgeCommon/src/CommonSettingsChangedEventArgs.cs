/*
 * Carries the changed CommonSettings to event subscribers; the value is fixed when the args are
 * built.
 */
using System;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common
{
    public class CommonSettingsChangedEventArgs : EventArgs
    {
        public CommonSettingsChangedEventArgs(CommonSettings settings)
        {
            Settings = settings;
        }

        public CommonSettings Settings { get; private set; }
    }
}
