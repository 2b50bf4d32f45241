namespace BELRADOR.MT5Bridge.Manager
{
   /// <summary>
   /// Net open size of one symbol: on MT5, at the LPs, and the difference kept in the B-book.
   /// </summary>
   public class ExposureTotalItem
   {
      public string Symbol { get; set; }

      public double MTSize { get; set; }

      public double LPSize { get; set; }

      public double BSize { get; set; }
   }
}
