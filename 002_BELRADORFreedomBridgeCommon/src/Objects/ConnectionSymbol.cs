/*
 * Maps a symbol name used by a connection to that connection's code, contract multiplier and
 * security type. Connection finds entries by SymbolName in GetSymbolCode, GetContractMultiplier
 * and GetSecurityType, clones them in CopyFrom and compares them in order in Equals.
 */
using System;
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    [DataContract]
    public class ConnectionSymbol
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public long ConnectionId { get; set; }

        [DataMember]
        public string SymbolName { get; set; }

        [DataMember]
        public string SymbolCode { get; set; }

        [DataMember]
        public double ContractMultiplier { get; set; }

        [DataMember]
        public string SecurityType { get; set; }

        /// <summary>
        /// Every new entry starts with a multiplier of 10000.0; the strings start null and the ids
        /// zero.
        /// </summary>
        public ConnectionSymbol()
        {
            this.ContractMultiplier = 10000.0;
        }

        /// <summary>
        /// Runs the default constructor first, then CopyFrom overwrites every property, so the copy
        /// keeps the source's multiplier even when it is 0.
        /// </summary>
        public ConnectionSymbol(ConnectionSymbol symbol)
            : this()
        {
            this.CopyFrom(symbol);
        }

        public void CopyFrom(ConnectionSymbol symbol)
        {
            this.Id = symbol.Id;
            this.ConnectionId = symbol.ConnectionId;
            this.SymbolName = symbol.SymbolName;
            this.SymbolCode = symbol.SymbolCode;
            this.ContractMultiplier = symbol.ContractMultiplier;
            this.SecurityType = symbol.SecurityType;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ConnectionSymbol);
        }

        /// <summary>
        /// Compares all six properties, including Id and ConnectionId, returning false at the first
        /// difference.
        /// </summary>
        public bool Equals(ConnectionSymbol other)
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

            if (this.SymbolName != other.SymbolName)
            {
                return false;
            }

            if (this.SymbolCode != other.SymbolCode)
            {
                return false;
            }

            // Exact double comparison: 10000.0 and 10000.0000001 count as different. A NaN
            // multiplier never equals another NaN, so only the same-instance check above makes
            // such an entry equal.
            if (this.ContractMultiplier != other.ContractMultiplier)
            {
                return false;
            }

            if (this.SecurityType != other.SecurityType)
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            return string.Format("ConnectionSymbol: Id = {0}, ConnectionId = {1}, SymbolName = {2}, SymbolCode = {3}, ContractMultiplier = {4}, SecurityType = {5}", this.Id, this.ConnectionId, this.SymbolName, this.SymbolCode, this.ContractMultiplier, this.SecurityType);
        }
    }
}
