using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common
{
    /// <summary>
    /// Sent by the server monitor; no client reads its content.
    /// </summary>
    [DataContract]
    public class CountersInfo
    {
    }
}
