/*
 * Captures System.Diagnostics.Trace output in a string so that DiagnosticsCallTrace's line layout
 * and its handling of bad format strings can be checked. A second test checks which ICallTrace
 * CallTraceFactory hands out.
 */
using System.Diagnostics;
using System.IO;
using BELRADOR.FreedomBridge.Common.Diagnostics;
using Xunit;

namespace BELRADOR.Tests.Libraries
{
    public class CallTraceTests
    {
        [Fact]
        public void DiagnosticsCallTraceNamesTheCallerAndFormatsTheMessage()
        {
            var writer = new StringWriter();
            var listener = new TextWriterTraceListener(writer);
            // Trace.Listeners is process-wide, so the listener is removed in the finally block to
            // keep other tests' trace output out of this writer.
            Trace.Listeners.Add(listener);
            try
            {
                ICallTrace trace = new DiagnosticsCallTrace("Bridge");
                trace.Trace("{0} orders", 3);
                // Index 1 is out of range for a single argument, so the trace writes a fixed error
                // text instead of throwing.
                trace.Trace("{1}", 3);
                listener.Flush();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            var lines = writer.ToString().Split('\n');
            // The line starts with the trace's name, then the calling class and method, then the
            // thread.
            Assert.StartsWith("Bridge: CallTraceTests.DiagnosticsCallTraceNamesTheCallerAndFormatsTheMessage thread = ", lines[0]);
            Assert.EndsWith(": 3 orders", lines[0].TrimEnd());
            Assert.EndsWith(": Error formatting arguments.", lines[1].TrimEnd());
        }

        [Fact]
        public void FactoryHandsOutTheSilentTrace()
        {
            // The factory ignores DiagnosticsCallTrace and returns the trace that writes nothing.
            Assert.IsType<VoidCallTrace>(CallTraceFactory.Create("Bridge"));
        }
    }
}
