/*
 * Contract for one FIX connection: Start and Stop control its life, and Connected and Disconnected
 * report link changes. SendMessage reports success as a bool. Incoming messages arrive through
 * MessageReceived or, separately, through PriceMessageReceived.
 */
using System;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common.Interfaces
{
    public interface IFixConnection
    {
        bool IsConnected { get; }
        bool IsReconnect { get; }
        Connection Config { get; }
        string Name { get; }


        bool SendMessage(IFixMessage message);
        void Start();
        void Stop();

        event EventHandler<FixMessageEventArgs> MessageReceived;
        event EventHandler<FixMessageEventArgs> PriceMessageReceived;
        event EventHandler Connected;
        event EventHandler Disconnected;

        IFixMessage GetSentMessage(int msgSeqNum);
    }
}
