/*
 * Writes call-trace lines to System.Diagnostics.Trace under the category given at construction.
 * Each public Trace overload passes a frame offset to a TraceCore variant. That variant describes
 * the caller's frame by type, method and thread id, optionally adds the file, line and a walked
 * call stack, and then appends a message or formatted text. All output goes through
 * Trace.WriteLine, so it reaches whatever trace listeners are configured.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;

namespace BELRADOR.FreedomBridge.Common.Diagnostics
{
    public class DiagnosticsCallTrace : ICallTrace
    {
        private const int MAX_DEPTH = 100;
        private string category;

        public DiagnosticsCallTrace(string category)
        {
            this.category = category;
        }

        /// <summary>
        /// skipFrames 2 steps past TraceCore and the public Trace method to the code that called
        /// Trace.
        /// </summary>
        private void TraceCore(bool includeStack, int skipFrames)
        {
            var stackFrame = new StackFrame(skipFrames, true);
            string msg = GetCallTraceMessage(stackFrame, includeStack);
            System.Diagnostics.Trace.WriteLine(msg, category);
        }

        private string GetCallTraceMessage(StackFrame frame,bool includeStack)
        {
            if (includeStack)
            {
                // The file name comes back null and the line comes back zero when no debug symbols
                // are available.
                string format = "{0}.{1} file = {2}, line = {3} thread = {4}, callstack = {5}";
                var method = frame.GetMethod();
                // GetCallStack(4) skips itself, GetCallTraceMessage, TraceCore and Trace, so the
                // stack starts at the same caller as the frame described above.
                return string.Format(format, GetMethodDeclaringTypeName(method), method.Name, frame.GetFileName(),frame.GetFileLineNumber(), System.Threading.Thread.CurrentThread.ManagedThreadId, includeStack? GetCallStack(4) : "N/A");
            }
            else
            {
                string format = "{0}.{1} thread = {2}";
                var method = frame.GetMethod();
                return string.Format(format, GetMethodDeclaringTypeName(method), method.Name, System.Threading.Thread.CurrentThread.ManagedThreadId);
            }
        }

        private string GetMethodDeclaringTypeName(MethodBase method)
        {
            string res = string.Empty;
            if (method != null && method.DeclaringType != null)
            {
                res = method.DeclaringType.Name;
            }
            return res;
        }

        private string GetCallStack(int skipFrames)
        {
            var sb = new StringBuilder();
            StackFrame frame = new StackFrame(skipFrames);
            var method = frame.GetMethod();
			sb.AppendFormat("{0}.{1}", GetMethodDeclaringTypeName(method), method.Name);
            // Walks at most MAX_DEPTH - 1 further frames. It stops early when a frame has no
            // method, which happens past the end of the stack.
            for (int frameInx = skipFrames + 1; frameInx < skipFrames + MAX_DEPTH; frameInx++)
            {
                try
                {
                    frame = new StackFrame(frameInx);
                    method = frame.GetMethod();
                    if (method == null)
                        break;
                    sb.AppendFormat(" from {0}.{1}", GetMethodDeclaringTypeName(method), method.Name);
                }
                catch (Exception)
                {
                    break;
                }
            }
            return sb.ToString();
        }

        private void TraceCore(bool includeStack, int skipFrames, string message)
        {
            var stackFrame = new StackFrame(skipFrames, true);
            var sb = new StringBuilder(GetCallTraceMessage(stackFrame, includeStack))
                .AppendFormat(": {0}", message);
            System.Diagnostics.Trace.WriteLine(sb.ToString(), category);
        }

        /// <summary>
        /// A format string that does not fit its arguments still yields a trace line, with an error
        /// note in place of the text. The finally block writes the line even if some other
        /// exception escapes.
        /// </summary>
        private void TraceCore(bool includeStack, int skipFrames, string format, params object[] args)
        {
            var stackFrame = new StackFrame(skipFrames, true);
            var sb = new StringBuilder(GetCallTraceMessage(stackFrame, includeStack));
            try
            {
                sb.Append(": ");
                sb.AppendFormat(format, args);
            }
            catch (FormatException)
            {
                sb.Append("Error formatting arguments.");
            }
            finally
            {
                System.Diagnostics.Trace.WriteLine(sb.ToString(), category);
            }
        }
        #region ICallTrace Members

        /// <summary>
        /// Every overload passes 2, so the traced frame is always the caller's, whichever overload
        /// and TraceCore variant are used.
        /// </summary>
        public void Trace() { this.TraceCore(false, 2); }
        public void Trace(string message) { this.TraceCore(false, 2, message); }
        public void Trace(string format, params object[] args) { this.TraceCore(false, 2, format, args); }
        public void Trace(bool includeStack) { this.TraceCore(includeStack, 2); }
        public void Trace(bool includeStack, string message) { this.TraceCore(includeStack, 2, message); }
        public void Trace(bool includeStack, string format, params object[] args) { this.TraceCore(includeStack, 2, format, args); }

        #endregion
    }
}
