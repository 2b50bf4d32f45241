using System;

namespace BELRADOR.FreedomBridge.Common
{
    /// <summary>
    /// Group settings that the trading server returns for a group and symbol.
    /// </summary>
    [Serializable]
    public class GroupInfo
    {
        public string Name
        { set; get; }
    }
}
