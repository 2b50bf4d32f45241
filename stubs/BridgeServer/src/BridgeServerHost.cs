// Stand-in for the trading-bridge server (see README): hosts the Freedom Bridge manager service and
// the MT5 (FIX gateway) manager service with the binding that the managers' clients build.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Interfaces;
using BELRADOR.FreedomBridge.Common.Interfaces;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.BridgeServer
{
    /// <summary>
    /// Stand-in for the trading-bridge server, hosted by Program.Main or in-process by tests.
    /// <para>API for tests (host it on free ports, never on the default 8008/8101):</para>
    /// <code>
    /// using (var server = new BridgeServerHost(settings, data))   // or (settingsFile, dataFile)
    /// {
    ///     server.Start(BridgeServerHost.GetFreePort(), BridgeServerHost.GetFreePort());
    ///     // a client connects to "localhost:" + server.FreedomPort (or MT5Port) and logs in as a
    ///     // User of the settings (MT5: or as one of its Managers)
    ///     server.SetGatewayState(GatewayState.Stopped);        // MT5: GatewayStateChanged to each client
    ///     server.UpdateExposureReport(infos, false);           // Freedom: ExposureReportUpdated, next Version
    /// }                                                        // Dispose: clients lose the connection
    /// </code>
    /// Under Mono a client notices a lost connection, or a call the stand-in refuses (a wrong
    /// login, a name taken), only when its call times out (the managers wait 2 minutes).
    /// Minimal settings in code: <c>new BridgeServerSettings { Users = new[] { new User { Login = "admin",
    /// Password = "admin" } } }</c>; data: <c>new BridgeServerData()</c> (empty) or with rows set on its
    /// Freedom and MT5 parts. The files hold the same objects as XML (see ServerFiles.cs and the
    /// sample files DefaultSettingsFile and DefaultDataFile beside the assembly): a null path or a
    /// missing data file means no data.
    /// </summary>
    public sealed class BridgeServerHost : IDisposable
    {
        public const string FreedomServiceName = "FreedomBridgeManager";
        public const string MT5ServiceName = "FixGatewayManager";
        public const int DefaultFreedomPort = 8008;
        public const int DefaultMT5Port = 8101;

        private readonly FreedomBridgeManagerService _freedomService;
        private readonly FixGatewayManagerService _mt5Service;
        private ServiceHost _freedomHost;
        private ServiceHost _mt5Host;

        public BridgeServerHost(string settingsFile, string dataFile)
            : this(XmlObjectReader.ReadFile<BridgeServerSettings>(settingsFile), XmlObjectReader.ReadFile<BridgeServerData>(dataFile))
        {
        }

        public BridgeServerHost(BridgeServerSettings settings, BridgeServerData data)
        {
            XmlObjectReader.Fill(settings);
            _freedomService = new FreedomBridgeManagerService(settings, XmlObjectReader.Fill(data.Freedom ?? new FreedomData()));
            _mt5Service = new FixGatewayManagerService(settings, XmlObjectReader.Fill(data.MT5 ?? new MT5Data()));
        }

        public static string DefaultSettingsFile
        {
            get { return Path.Combine(AssemblyFolder, "BridgeServer.settings.xml"); }
        }

        public static string DefaultDataFile
        {
            get { return Path.Combine(AssemblyFolder, "BridgeServer.data.xml"); }
        }

        public int FreedomPort { get; private set; }
        public int MT5Port { get; private set; }

        public Uri FreedomAddress
        {
            get { return new Uri(string.Format("net.tcp://localhost:{0}/{1}", FreedomPort, FreedomServiceName)); }
        }

        public Uri MT5Address
        {
            get { return new Uri(string.Format("net.tcp://localhost:{0}/{1}", MT5Port, MT5ServiceName)); }
        }

        /// <summary>
        /// Opens both services; a port of 0 leaves that service out.
        /// </summary>
        public void Start(int freedomPort, int mt5Port)
        {
            FreedomPort = freedomPort;
            MT5Port = mt5Port;

            if (freedomPort != 0)
                _freedomHost = Open(_freedomService, typeof(IFreedomBridgeManagerService), FreedomAddress);
            if (mt5Port != 0)
                _mt5Host = Open(_mt5Service, typeof(IFixGatewayManagerService), MT5Address);
        }

        /// <summary>
        /// A free TCP port of this machine for a test's Start.
        /// </summary>
        public static int GetFreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The MT5 gateway's state changes: every MT5 client gets GatewayStateChanged.
        /// </summary>
        public void SetGatewayState(GatewayState state)
        {
            _mt5Service.SetGatewayState(state);
        }

        /// <summary>
        /// The Freedom exposure (or, with mt4UnboundOnly, the reconciliation) report gets these
        /// items and a new version, and every Freedom client gets ExposureReportUpdated.
        /// </summary>
        public void UpdateExposureReport(ExposureInfo[] items, bool mt4UnboundOnly)
        {
            _freedomService.UpdateExposureReport(items, mt4UnboundOnly);
        }

        public void Dispose()
        {
            _freedomService.Clients.AbortAll();
            _mt5Service.Clients.AbortAll();

            if (_freedomHost != null)
                _freedomHost.Abort();
            if (_mt5Host != null)
                _mt5Host.Abort();
            _freedomHost = _mt5Host = null;
        }

        private static string AssemblyFolder
        {
            get { return Path.GetDirectoryName(typeof(BridgeServerHost).Assembly.Location); }
        }

        private static ServiceHost Open(object service, Type contract, Uri address)
        {
            var binding = new NetTcpBinding();
            binding.ReceiveTimeout = new TimeSpan(0, 10, 0);
            binding.MaxBufferSize = 1024 * 1024 * 1024;
            binding.MaxReceivedMessageSize = 1024 * 1024 * 1024;
            binding.ReaderQuotas.MaxStringContentLength = 1024 * 1024 * 1024;
            binding.Security.Mode = SecurityMode.None;
            binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.None;

            var host = new ServiceHost(service);
            ServiceEndpoint endpoint = host.AddServiceEndpoint(contract, binding, address);

            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                var dataContractBehavior = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (dataContractBehavior != null)
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
            }

            host.Open();
            return host;
        }
    }
}
