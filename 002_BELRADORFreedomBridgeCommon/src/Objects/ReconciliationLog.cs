/*
 * Data contract holding a sequence of ReconciliationLogItem entries plus a HasMoreItems flag for
 * paged results.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects
{
	[DataContract]
	public class ReconciliationLog
	{
		[DataMember]
		public IEnumerable<ReconciliationLogItem> Items { get; set; }

		[DataMember]
		public bool HasMoreItems { get; set; }
	}
}
