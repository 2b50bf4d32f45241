/*
 * Seven message categories, numbered implicitly from 0 (Accept) to 6 (Logon).
 */
namespace BELRADOR.FreedomBridge.Common
{
	public enum MessageTypes
	{
		Accept,
		Regect,
		System,
		Prices,
		Unknown,
		Logout,
		Logon
	}
}
