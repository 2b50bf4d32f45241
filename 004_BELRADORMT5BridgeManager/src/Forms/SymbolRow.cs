/*
 * A serializable row of settings for one symbol, keyed by its own Id and a separate SymbolId.
 */
namespace BELRADOR.MT5Bridge.Manager.Forms
{
    using System;

    [Serializable]
    public class SymbolRow
    {
        public long Id { get; set; }

        public long SymbolId { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// Multiplier, FoK, IoC and Return are all strings, so no numeric or flag format is
        /// enforced here.
        /// </summary>
        public string Multiplier { get; set; }

        public string SecurityType { get; set; }

        public string FoK { get; set; }

        public string IoC { get; set; }

        public string Return { get; set; }
    }
}
