/*
 * Declares a subset of the manager contract with no editing operations: ping, login, the exposure
 * report, trade history with its filter lists, and the server time. Each operation has the same
 * signature as on IFreedomBridgeManagerService. It names no callback contract, so it works over
 * plain request-reply bindings and clients receive no pushed updates. Every operation is
 * request-reply and declares ServiceFaultInfo as its typed fault.
 */
using System;
using System.ServiceModel;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Common.Enums;
using System.ComponentModel.DataAnnotations;

namespace BELRADOR.FreedomBridge.Common.Interfaces
{
    [ServiceContract]
    public interface IFreedomBridgeViewerService
    {
        #region ping

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        bool Ping();

        #endregion
        #region settings

        /// <summary>
        /// As on the manager contract, this operation returns nothing, so a rejected login can
        /// reach the caller only as a fault or exception.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        void Login(string login, string password);

        #endregion
        #region logs

        #region exposure report

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        ExposureReport GetExposureReport(string connection, string symbol, bool abooks);

        #endregion
        #region trade history

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        TradeHistory GetTradeHistory(int itemsCount, int? ticket, string connection, DateTime? startDateTime,
            DateTime? endDateTime, string symbol, TradeHistoryStatus? status, bool bbooksOnly);

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetExposureMonitorFilterSymbolList();

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        string[] GetExposureMonitorFilterConnectionList();

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        string[] GetTradeHistoryFilterSymbolList();

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetTradeHistoryFilterConnectionList();

        #endregion
        #endregion
        #region service management

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        DateTime GetServerTime();

        #endregion
    }
}
