/*
 * Defines six rule kinds with explicit values 0 through 5, each labelled by an EnumResources key
 * that repeats the member name.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum BbooksControlRuleType
    {
        [Display(Name = "BbooksControlRuleType_Exposure", ResourceType = typeof(EnumResources))]
        Exposure = 0,

        [Display(Name = "BbooksControlRuleType_OrderSize", ResourceType = typeof(EnumResources))]
        OrderSize = 1,

        [Display(Name = "BbooksControlRuleType_TotalPositionsSize", ResourceType = typeof(EnumResources))]
        TotalPositionsSize = 2,

        [Display(Name = "BbooksControlRuleType_SymbolViolatility", ResourceType = typeof(EnumResources))]
        SymbolViolatility = 3,

        [Display(Name = "BbooksControlRuleType_TradingDisabledTimePeriod", ResourceType = typeof(EnumResources))]
        TradingDisabledTimePeriod = 4,

        /// <summary>
        /// A new rule kind should take 6, because reusing a written value would make stored numbers
        /// read as a different rule.
        /// </summary>
        [Display(Name = "BbooksControlRuleType_Delay", ResourceType = typeof(EnumResources))]
        Delay = 5
    }
}
