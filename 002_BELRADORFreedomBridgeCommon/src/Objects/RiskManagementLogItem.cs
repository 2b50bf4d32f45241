/*
 * Serializable risk-management record that ties a side, symbol and size to the action taken, a
 * rule name and a numeric value.
 */
using System;
using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common.Objects
{
	[DataContract]
	public class RiskManagementLogItem
	{
		/// <summary>
		/// Id is not a DataMember, so it stays local and is absent from serialized entries.
		/// </summary>
		public long Id { get; set; }

		[DataMember]
		public DateTime DateTime { get; set; }

		[DataMember]
		public RiskManagementLogItemType ItemType { get; set; }

		[DataMember]
		public Sides Side { get; set; }

		[DataMember]
		public string Symbol { get; set; }

		[DataMember]
		public double Size { get; set; }

		[DataMember]
		public RiskManagementLogActionType Action { get; set; }

		[DataMember]
		public string RuleName { get; set; }

		[DataMember]
		public double Value { get; set; }
	}
}
