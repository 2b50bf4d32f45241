// Stand-in for the trading-bridge server (see README): starts both manager services with the
// settings and data files beside the program, on the default ports or on the ports given as
// arguments (Freedom port, then MT5 port), and runs until Enter or Ctrl+C.
using System;
using System.Globalization;
using System.Threading;

namespace BELRADOR.BridgeServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int freedomPort = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : BridgeServerHost.DefaultFreedomPort;
            int mt5Port = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : BridgeServerHost.DefaultMT5Port;

            using (var host = new BridgeServerHost(BridgeServerHost.DefaultSettingsFile, BridgeServerHost.DefaultDataFile))
            {
                host.Start(freedomPort, mt5Port);

                Console.WriteLine("Bridge server stand-in");
                Console.WriteLine("  settings: {0}", BridgeServerHost.DefaultSettingsFile);
                Console.WriteLine("  data:     {0}", BridgeServerHost.DefaultDataFile);
                Console.WriteLine("  Freedom Bridge Manager service: {0}", host.FreedomAddress);
                Console.WriteLine("  MT5 Bridge Manager service:     {0}", host.MT5Address);
                Console.WriteLine("Press Enter or Ctrl+C to stop.");

                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                new Thread(() =>
                {
                    // Without a console input (ReadLine gives null) only Ctrl+C stops it.
                    if (Console.ReadLine() != null)
                        stop.Set();
                }) { IsBackground = true }.Start();

                stop.WaitOne();
            }

            return 0;
        }
    }
}
