/*
 * Ignores the category and always returns a VoidCallTrace, so traces made through this factory are
 * discarded.
 */
namespace BELRADOR.FreedomBridge.Common.Diagnostics
{
    public class CallTraceFactory
    {
        public static ICallTrace Create(string category)
        {
            return new VoidCallTrace();
        }
    }
}
