/*
 * Serializable fault payload carrying a message; the parameterless constructor leaves Message
 * null.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace BELRADOR.FixGateway.FixBridge.Common
{
    [DataContract]
    public class ServiceFaultInfo
    {
        [DataMember]
        public string Message;

        public ServiceFaultInfo()
        {
        }

        public ServiceFaultInfo(string message)
        {
            this.Message = message;
        }
    }
}
