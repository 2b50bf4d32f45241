/*
 * A serializable row holding one custom FIX tag: its id, value, the message type it applies to,
 * and where it goes in the message.
 */
namespace BELRADOR.MT5Bridge.Manager.Forms
{
    using System;
    using BELRADOR.FixGateway.FixBridge.Common.Enums;

    [Serializable]
    public class CustomTagRow
    {
        public long Id { get; set; }

        public string TagId { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// MessageType and PositionInMessage are enums from the gateway's common enum namespace.
        /// </summary>
        public FixMessageType MessageType { get; set; }

        public CustomTagPositionInMessage PositionInMessage { get; set; }

        public string Comment { get; set; }
    }
}
