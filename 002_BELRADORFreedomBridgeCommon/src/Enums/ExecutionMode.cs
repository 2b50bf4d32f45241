/*
 * Defines three modes by position: Manual = 0, Auto = 1 and Activity = 2.
 */
namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum ExecutionMode
    {
        Manual,
        Auto,
        Activity
    }
}
