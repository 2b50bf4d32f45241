/*
 * Implements every ICallTrace overload with an empty body, so any trace call on it does nothing.
 * CallTraceFactory returns this type.
 */
using System.Diagnostics;

namespace BELRADOR.FreedomBridge.Common.Diagnostics
{
    public class VoidCallTrace : ICallTrace
    {
        public void Trace() { }
        public void Trace(string message) { }
        public void Trace(string format, params object[] args) { }
        public void Trace(bool includeStack) { }
        public void Trace(bool includeStack, string message) { }
        public void Trace(bool includeStack, string format, params object[] args) { }
    }
}
