/*
 * Declares Trace overloads that take nothing, a message, or a format with arguments, and each
 * again with an includeStack flag.
 */
namespace BELRADOR.FreedomBridge.Common.Diagnostics
{
	public interface ICallTrace
	{
		void Trace();
		void Trace(string message);
		void Trace(string format, params object[] args);

		void Trace(bool includeStack);
		void Trace(bool includeStack, string message);
		void Trace(bool includeStack, string format, params object[] args);
	}
}
