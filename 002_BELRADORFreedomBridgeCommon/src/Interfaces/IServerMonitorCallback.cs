/*
 * Carries the two one-way pushes of the server monitor. ServiceKnownType registers CountersInfo
 * and MessageInfo with the serializer for every operation in the contract.
 */
using System.ServiceModel;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common.Interfaces
{
    [ServiceKnownType(typeof(CountersInfo))]
    [ServiceContract]
    [ServiceKnownType(typeof(MessageInfo))]
    public interface IServerMonitorCallback
    {
        [OperationContract(IsOneWay = true)]
        void SendMessage(MessageInfo messageInfo);

        [OperationContract(IsOneWay = true)]
        void SendCountersInfo(CountersInfo countersInfo);
    }
}
