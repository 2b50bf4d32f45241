/*
 * Fault contract carrying one serialized Message, set through the constructor or directly; the
 * empty constructor leaves it null.
 */
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common
{
	[DataContract]
	public class ServiceFaultInfo
	{
		public ServiceFaultInfo()
		{ }

		public ServiceFaultInfo(string message)
		{
			this.Message = message;
		}

		[DataMember]
		public string Message;
	}
}
