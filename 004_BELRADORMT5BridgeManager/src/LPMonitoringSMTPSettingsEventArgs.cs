/*
 * Event data that carries one LP monitoring SMTP settings object, fixed at construction and
 * readable only inside this assembly.
 */
namespace BELRADOR.MT5Bridge.Manager
{
   using System;
   using LPMonitoringSMTPSettings = BELRADOR.FreedomBridge.Common.Objects.LPMonitoringSMTPSettings;

   internal class LPMonitoringSMTPSettingsEventArgs : EventArgs
   {
      internal LPMonitoringSMTPSettingsEventArgs(LPMonitoringSMTPSettings settings)
      {
         Settings = settings;
      }

      internal LPMonitoringSMTPSettings Settings { get; private set; }
   }
}
