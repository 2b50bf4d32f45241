namespace BELRADOR.MT5Bridge.Manager
{
   using System;

   /// <summary>
   /// Thrown by a service call made while no connection to the server is open.
   /// </summary>
   internal class NotConnectedException : Exception
   {
      internal NotConnectedException()
         : base(Strings.ServerNotAvailable)
      {
      }
   }
}
