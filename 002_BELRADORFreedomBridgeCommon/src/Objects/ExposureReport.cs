/*
 * Serializable snapshot of exposure items with an update time, a version number and an
 * MT4UnboundOnly flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects
{
	[DataContract]
	public class ExposureReport
	{
		[DataMember]
		public IEnumerable<ExposureInfo> Items { get; set; }

		[DataMember]
		public DateTime LastUpdateDateTime { get; set; }

		[DataMember]
		public bool MT4UnboundOnly { get; set; }

		[DataMember]
		public long Version { get; set; }
		
		/// <summary>
		/// Starts Items as an empty list, so a newly built report can be enumerated without a null
		/// check.
		/// </summary>
		public ExposureReport()
		{
			this.Items = new List<ExposureInfo>();
		}
	}
}
