/*
 * Serializable reconciliation entry with time, connection, symbol, side, size, status and the
 * resulting exposure.
 */
using System;
using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common.Objects
{
	[DataContract]
	public class ReconciliationLogItem
	{
		/// <summary>
		/// Id has no DataMember, so the data contract serializer leaves it out of transmitted
		/// items.
		/// </summary>
		public long Id { get; set; }

		[DataMember]
		public DateTime DateTime { get; set; }

		[DataMember]
		public string Connection { get; set; }

		[DataMember]
		public string Symbol { get; set; }

		[DataMember]
		public Sides Side { get; set; }

		[DataMember]
		public double Size { get; set; }

		[DataMember]
		public ReconciliationStatus Status { get; set; }
		
		[DataMember]
		public double Exposure { get; set; }
	}
}
