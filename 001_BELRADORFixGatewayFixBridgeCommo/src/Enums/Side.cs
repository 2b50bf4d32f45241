/*
 * Buy or sell side, numbered 1 and 2, with no display names.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum Side
    {
        Buy = 1,

        Sell = 2
    }
}
