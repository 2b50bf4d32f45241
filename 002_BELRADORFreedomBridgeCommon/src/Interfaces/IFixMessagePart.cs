/*
 * Contract for a piece of a FIX message: an int-keyed field map plus ToString.
 */
using System.Collections.Generic;

namespace BELRADOR.FreedomBridge.Common.Interfaces
{
    public interface IFixMessagePart
    {
        Dictionary<int, object> MessageParts { get; }

        string ToString();
    }
}
