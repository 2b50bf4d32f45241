/*
 * Contract for one FIX message: its fields sit in MessageParts, keyed by int. Header values such
 * as sequence number, sender, target, duplicate flag and timestamps, plus the owning connection
 * and the receive time, are settable properties.
 */
using System;
using System.Collections.Generic;
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common.Interfaces
{
    public interface IFixMessage
    {
        Dictionary<int, object> MessageParts { get; }
        string ToString();

        bool IsAdminMessage { get; }
        string MsgType { get; }

        bool IsValid { get; }

        int MsgSeqNum { get; set; }
        string Sender { get; set; }
        string Target { get; set; }
        bool PossDupFlag { get; set; }
        object OrigSendingTime { get; set; }
        object SendingTime { get; set; }
        IFixConnection Connection { get; set; }
        DateTime ReceivingTime { get; set; }
    }
}
