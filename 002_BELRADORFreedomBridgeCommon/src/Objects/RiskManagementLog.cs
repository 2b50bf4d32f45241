/*
 * Data contract holding a sequence of RiskManagementLogItem entries plus a HasMoreItems flag for
 * paged results.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects
{
	[DataContract]
	public class RiskManagementLog
	{
		[DataMember]
		public IEnumerable<RiskManagementLogItem> Items { get; set; }

		[DataMember]
		public bool HasMoreItems { get; set; }
	}
}
