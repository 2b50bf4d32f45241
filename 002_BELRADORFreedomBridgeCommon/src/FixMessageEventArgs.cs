/*
 * Carries one IFixMessage to event subscribers; only the constructor sets the message.
 */
using System;
using BELRADOR.FreedomBridge.Common.Interfaces;

namespace BELRADOR.FreedomBridge.Common
{
    public class FixMessageEventArgs : EventArgs
    {
        public FixMessageEventArgs(IFixMessage message)
        {
            Message = message;
        }

        public IFixMessage Message { get; private set; }
    }
}
