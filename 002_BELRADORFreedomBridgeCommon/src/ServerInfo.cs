/*
 * Serializable pair of company and server names held in public fields.
 */
using System;

namespace BELRADOR.FreedomBridge.Common
{
	[Serializable]
  public class ServerInfo
  {
    public string CompanyName;
    public string ServerName;
  }
}
