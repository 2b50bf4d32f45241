/*
 * Running state of the gateway; Stopped is 0, so a default value is Stopped.
 */
namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum GatewayState
    {
        Stopped = 0,
        Started = 1
    }
}
