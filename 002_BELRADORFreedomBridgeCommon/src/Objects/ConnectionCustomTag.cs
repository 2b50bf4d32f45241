/*
 * Holds one per-connection custom tag entry: a numeric tag id with its value, the message type and
 * position it is tied to, and a free comment. Connection.CopyFrom clones each entry through the
 * copy constructor, and Connection.Equals compares entries pairwise in list order.
 */
using System;
using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    [DataContract]
    public class ConnectionCustomTag
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public long ConnectionId { get; set; }

        [DataMember]
        public int TagId { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public FixMessageType MessageType { get; set; }

        [DataMember]
        public CustomTagPositionInMessage PositionInMessage { get; set; }

        [DataMember]
        public string Comment { get; set; }

        /// <summary>
        /// Leaves numbers at zero, enums at their zero value and Value and Comment null.
        /// </summary>
        public ConnectionCustomTag()
        {
        }

        /// <summary>
        /// Delegates to CopyFrom, so a null argument fails there with NullReferenceException.
        /// </summary>
        public ConnectionCustomTag(ConnectionCustomTag customTag)
        {
            this.CopyFrom(customTag);
        }

        /// <summary>
        /// Copies all seven properties; strings are immutable, so sharing their references does not
        /// link the two tags.
        /// </summary>
        public void CopyFrom(ConnectionCustomTag customTag)
        {
            this.Id = customTag.Id;
            this.ConnectionId = customTag.ConnectionId;
            this.TagId = customTag.TagId;
            this.Value = customTag.Value;
            this.MessageType = customTag.MessageType;
            this.PositionInMessage = customTag.PositionInMessage;
            this.Comment = customTag.Comment;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ConnectionCustomTag);
        }

        /// <summary>
        /// Includes Id and ConnectionId, so two tags with the same TagId, Value and placement still
        /// differ when they belong to different rows or connections.
        /// </summary>
        public bool Equals(ConnectionCustomTag other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (this.Id != other.Id)
            {
                return false;
            }

            if (this.ConnectionId != other.ConnectionId)
            {
                return false;
            }

            if (this.TagId != other.TagId)
            {
                return false;
            }

            if (this.Value != other.Value)
            {
                return false;
            }

            if (this.MessageType != other.MessageType)
            {
                return false;
            }

            if (this.PositionInMessage != other.PositionInMessage)
            {
                return false;
            }

            if (this.Comment != other.Comment)
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            return string.Format("ConnectionCustomTag: Id = {0}, ConnectionId = {1}, TagId = {2}, Value = {3}, MessageType = {4}, PositoinType = {5}, Comment = {6}", this.Id, this.ConnectionId, this.TagId, this.Value, this.MessageType, this.PositionInMessage, this.Comment);
        }
    }
}
