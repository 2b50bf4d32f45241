/*
 * A duplex WCF contract for monitoring the server. Clients connect and disconnect with one-way
 * calls, read client, connection and counter data, and adjust a timer interval. Pushes of
 * MessageInfo and CountersInfo arrive through IServerMonitorCallback.
 */
using System.ServiceModel;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common.Interfaces
{
    [ServiceContract(CallbackContract = typeof(IServerMonitorCallback))]
    public interface IServerMonitor
    {
        [OperationContract(IsOneWay = true)]
        void Connect();

        [OperationContract(IsOneWay = true)]
        void Disconnect();

        [OperationContract]
        int GetActiveClientsCount();

        [OperationContract]
        int[] GetActiveClientsInfo();

        [OperationContract]
        ConnectionInfo GetConnectionInfo();

        [OperationContract]
        CountersInfo GetCountersInfo();

        [OperationContract(IsOneWay = true)]
        void ResetCountersInfo();

        [OperationContract(IsOneWay = true)]
        void ResetSpeedCountersInfo();

        [OperationContract(IsOneWay = true)]
        void SetTimerInterval(int interval);

        [OperationContract]
        int GetTimerInterval();

        [OperationContract]
        void UpdateData(int number, double value);

        [OperationContract]
        void DeleteData(int number);

        /// <summary>
        /// This method and SendServerMessage below have no OperationContract, so WCF leaves them
        /// out of the exposed service. They can be called only in process, directly on an
        /// implementation.
        /// </summary>
        void SendBridgeMessage(IFixMessage message);

        void SendServerMessage(IFixMessage message);
    }
}
