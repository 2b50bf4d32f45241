/*
 * Data contract holding a sequence of FixLogItem entries plus a HasMoreItems flag for paged
 * results.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    [DataContract]
    public class FixLog
	{
        [DataMember]
        public IEnumerable<FixLogItem> Items { get; set; }

		[DataMember]
		public bool HasMoreItems { get; set; }
	}
}
