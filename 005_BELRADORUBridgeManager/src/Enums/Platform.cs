namespace BELRADOR.UBridge.Manager.Enums
{
	/// <summary>
	/// The trading platform whose bridge manager is shown; the number is stored in the settings.
	/// </summary>
	public enum Platform
	{
		MetaTrader4 = 0,
		MetaTrader5 = 1
	}
}
