/*
 * Enumerates the FIX message kinds the bridge names: session messages such as Logon, Logout,
 * Heartbeat, TestRequest, ResendRequest and Reject, and application messages for market data
 * requests, full and incremental snapshots, new orders and execution reports, each with a
 * localized display name.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    /// <summary>
    /// Values are explicit numbers 0 to 10 in this list's order; they are not the FIX MsgType (tag
    /// 35) codes, so turning a member into a wire message type needs a separate mapping, e.g. Logon
    /// is 0 here but "A" in FIX.
    /// </summary>
    public enum FixMessageType
    {
        [Display(Name = "FixMessageType_Logon", ResourceType = typeof(EnumResources))]
        Logon = 0,
        [Display(Name = "FixMessageType_Logout", ResourceType = typeof(EnumResources))]
        Logout = 1,
        [Display(Name = "FixMessageType_Heartbeat", ResourceType = typeof(EnumResources))]
        Heartbeat = 2,
        [Display(Name = "FixMessageType_MarketDataRequest", ResourceType = typeof(EnumResources))]
        MarketDataRequest = 3,
        [Display(Name = "FixMessageType_NewOrder", ResourceType = typeof(EnumResources))]
        NewOrder = 4,
        [Display(Name = "FixMessageType_ResendRequest", ResourceType = typeof(EnumResources))]
        ResendRequest = 5,
        [Display(Name = "FixMessageType_TestRequest", ResourceType = typeof(EnumResources))]
        TestRequest = 6,
        [Display(Name = "FixMessageType_ExecutionReport", ResourceType = typeof(EnumResources))]
        ExecutionReport = 7,
        [Display(Name = "FixMessageType_MarketDataSnapshotFullRefresh", ResourceType = typeof(EnumResources))]
        MarketDataSnapshotFullRefresh = 8,
        [Display(Name = "FixMessageType_MarketDataSnapshotIncrementalRefresh", ResourceType = typeof(EnumResources))]
        MarketDataSnapshotIncrementalRefresh = 9,
        [Display(Name = "FixMessageType_Reject", ResourceType = typeof(EnumResources))]
        Reject = 10
    }
}
