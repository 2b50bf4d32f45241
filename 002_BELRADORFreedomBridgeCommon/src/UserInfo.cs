/*
 * Serializable account record; Balance and Credit use decimal, unlike the double amounts in the
 * other types, while Login, Leverage and AgentAccount are integers.
 */
using System;

namespace BELRADOR.FreedomBridge.Common
{
	[Serializable]
  public class UserInfo
  {
    public int Login
    { set; get; }

    public string Name
    { set; get; }

    public string Group
    { set; get; }

    public decimal Balance
    { set; get; }

    public decimal Credit
    { set; get; }

    public bool Enabled
    { set; get; }

    public int Leverage
    { set; get; }

		public int AgentAccount
		{ set; get; }

    public string ZipCode
    { set; get; }
  }
}
