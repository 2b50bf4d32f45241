/*
 * Serializable trade request holding an id, account login and group, transaction type and command,
 * symbol, volume, three price fields, stop levels, order references, deviation and a comment, with
 * a one-line text form.
 */
using System;
using System.Linq;
using System.ServiceModel;
using BELRADOR.FreedomBridge.Common;
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common
{
    [Serializable]
    public class RequestInfo
    {
        public int Id { get; set; }

        public int Login { get; set; }

        public TransactionType Type { get; set; }

        public Command Cmd { get; set; }

        public string Group { get; set; }

        public string Symbol { get; set; }

        public double Volume { get; set; }

        public double Price { get; set; }

        public double Price1 { get; set; }

        public double Price2 { get; set; }

        public double StopLoss { get; set; }

        public double TakeProfit { get; set; }

        public int Order { get; set; }

        public int OrderBy { get; set; }

        public int Deviation { get; set; }

        public string Comment { get; set; }

        public override string ToString()
        {
            // Placeholders {0} through {15} bind by position to the sixteen arguments below; an
            // index past the argument count throws FormatException at run time, so a new field
            // needs both a placeholder and an argument, in the same order.
            return string.Format("RequestInfo: Id = {0}, Login = {1}, Type = {2}, Cmd = {3}, Group = {4}, Symbol = {5}, Volume = {6}, Price = {7}, Price1 = {8}, Price2 = {9} SL = {10}, TP = {11}, Order = {12}, OrderBy = {13}, Deviation = {14}, Comment = {15}",
                this.Id,
                this.Login,
                this.Type,
                this.Cmd,
                this.Group,
                this.Symbol,
                this.Volume,
                this.Price,
                this.Price1,
                this.Price2,
                this.StopLoss,
                this.TakeProfit,
                this.Order,
                this.OrderBy,
                this.Deviation,
                this.Comment);
        }
    }
}
