/*
 * Keeps a TCP connection to one host and port alive and turns the incoming bytes into text events.
 * Connect only arms a watchdog timer. Each tick that finds the client disconnected, with
 * reconnection armed and KeepAlive set, starts a fresh asynchronous connect, and the connect
 * callback then starts a read loop that raises MessageReceived for each chunk. A socket error
 * drops to DisconnectInternal, and the next tick retries. _lock guards the current TcpClient, a
 * separate lock guards the connected flag, and Connected and Disconnected fire only when that flag
 * actually changes.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Security.Cryptography.X509Certificates;

namespace BELRADOR.FreedomBridge.Common
{
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(string message, DateTime dateTime)
        {
            Message = message;
            DateTime = dateTime;
        }

        public string Message { get; private set; }

        public DateTime DateTime { get; private set; }
    }

    public class AsyncTcpClient
    {
        /// <summary>
        /// Guards _tcpClient, which is used from the timer thread, from callers of Write and from
        /// the socket callbacks.
        /// </summary>
        private readonly object _lock = new object();
        private string _hostName;
        private int _port;
        private TcpClient _tcpClient;
        private bool _isReconnect;
        private object _isConnectedLock = new object();
        private bool _isConnected;
        /// <summary>
        /// Runs ReconnectWatchdog. It stays idle until Connect sets its schedule, and Disconnect
        /// halts it.
        /// </summary>
        private readonly Timer _watchdogTimer;

        private void ReconnectWatchdog(object state)
        {
            try
            {
                lock (_lock)
                {
                    // Does nothing while connected, after Disconnect has cleared the reconnect
                    // flag, or when KeepAlive is off. Exceptions are swallowed so the timer keeps
                    // ticking.
                    if (!IsConnected && _isReconnect && KeepAlive)
                    {
                        ConnectInternal();
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The private constructor runs first: it rejects a negative port and sets ASCII encoding
        /// and KeepAlive. The host name is resolved through DNS again on every connect attempt.
        /// </summary>
        public AsyncTcpClient(string hostNameOrAddress, int port) : this(port)
        {
            _hostName = hostNameOrAddress;
            _watchdogTimer = new Timer(ReconnectWatchdog);
        }

        private AsyncTcpClient(int port)
        {
            if (port < 0)
                throw new ArgumentException();
            this._port = port;
            Encoding = System.Text.Encoding.ASCII;
            KeepAlive = true;
        }

        public Encoding Encoding { get; set; }

        /// <summary>
        /// delay is in seconds before the first attempt, and retries then come every 10 seconds. So
        /// Connect(5) tries at 5 s, 15 s, 25 s and so on while still disconnected.
        /// </summary>
        public void Connect(int delay)
        {
            _watchdogTimer.Change(delay * 1000, 10000);
            _isReconnect = true;
        }

        private void ConnectInternal()
        {
            try
            {
                if (!_isReconnect)
                    return;
                // Drops any previous client first, which raises Disconnected if it was connected,
                // so the new client replaces the old one.
                DisconnectInternal();
                lock (_lock)
                {
                    _tcpClient = new TcpClient();
                    _tcpClient.NoDelay = true;
                    // The TcpClient itself is passed as state so ConnectCallback can tell whether
                    // it is still the current attempt.
                    _tcpClient.BeginConnect(Dns.GetHostAddresses(_hostName), _port, ConnectCallback, _tcpClient);
                }
            }
            catch(Exception)
            {
                DisconnectInternal();
            }
        }

        public void Disconnect()
        {
            _watchdogTimer.Change(-1,-1);
            _isReconnect = false;
            DisconnectInternal();
        }

        private void DisconnectInternal()
        {
            lock (_lock)
            {
                if (_tcpClient != null && _tcpClient.Connected)
                {
                    _tcpClient.Close();

                }
                _tcpClient = null;
            }
            IsConnected = false;
        }

        /// <summary>
        /// Returns true once the write is queued, not when the bytes reach the peer. False means
        /// the client is not connected, or the stream failed and the client was dropped.
        /// </summary>
        public bool Write(string data)
        {
            var bytes = Encoding.GetBytes(data);
            return Write(bytes);
        }

        private bool Write(byte[] bytes)
        {
            lock (_lock)
            {
                if (IsConnected)
                {
                    try
                    {
                        var stream = _tcpClient.GetStream();
                        stream.BeginWrite(bytes, 0, bytes.Length, WriteCallback, null);
                        return true;
                    }
                    catch (Exception)
                    {
                        DisconnectInternal();
                        return false;
                    }
                }
                return false;
            }
        }

        private void WriteCallback(IAsyncResult result)
        {
            try
            {
                var stream = _tcpClient.GetStream();
                stream.EndWrite(result);
            }
            catch (Exception)
            {
                // A failed write surfaces here and drops the connection, and the watchdog
                // reconnects later.
                DisconnectInternal();
            }
        }

        private void ConnectCallback(IAsyncResult result)
        {
            var client = (TcpClient)result.AsyncState;
            try
            {
                client.EndConnect(result);
                lock (_lock)
                {
                    // A newer attempt or a disconnect replaced _tcpClient in the meantime, so this
                    // late connection is closed instead of used.
                    if (client != _tcpClient)
                    {
                        client.Close();
                        return;
                    }
                    var stream = client.GetStream();
                    // One buffer, sized to the socket's receive buffer, is reused for every read
                    // on this connection.
                    var buffer = new byte[client.ReceiveBufferSize];
                    stream.BeginRead(buffer, 0, buffer.Length, ReadCallback, buffer);
                }
                // Set outside _lock so that Connected handlers run without holding it.
                IsConnected = true;
            }
            catch (Exception)
            {
                if (client == _tcpClient)
                    DisconnectInternal();
                else
                    client.Close();
            }
        }

        private void ReadCallback(IAsyncResult result)
        {
            try
            {
                if (_tcpClient == null)
                    return;
                var stream = _tcpClient.GetStream();
                int count = stream.EndRead(result);
                // A zero-byte read means the peer closed the connection.
                if (count == 0)
                {
                    DisconnectInternal();
                    return;
                }
                var buffer = result.AsyncState as byte[];
                // Each event carries exactly what one read returned. TCP keeps no message
                // boundaries, so a logical message may arrive split across events or joined with
                // the next one.
                string message = Encoding.GetString(buffer, 0, count);
                MessageReceived(this, new MessageEventArgs(message, DateTime.UtcNow));
                // The next read starts only after the handlers return, so a handler that throws
                // ends the loop and disconnects the client.
                stream.BeginRead(buffer, 0, buffer.Length, ReadCallback, buffer);
            }
            catch (Exception)
            {
                DisconnectInternal();
            }
        }

        public bool IsConnected
        {
            get
            {
                lock (_isConnectedLock)
                {
                    return _isConnected;
                }
            }
            private set
            {
                bool raiseEvent = false;
                lock (_isConnectedLock)
                {
                    if (_isConnected != value)
                    {
                        raiseEvent = true;
                        _isConnected = value;
                    }
                }
                // Events are raised after the lock is released and only on a real change, so
                // repeated DisconnectInternal calls produce a single Disconnected.
                if (raiseEvent)
                {
                    if (value)
                        Connected(this, EventArgs.Empty);
                    else
                        Disconnected(this, EventArgs.Empty);
                }
            }
        }

        public bool IsReconnect
        {
            get
            {
                return _isReconnect;
            }
        }

        public bool KeepAlive { get; set; }

        /// <summary>
        /// Empty default handlers let the class raise events without null checks.
        /// </summary>
        public event EventHandler<MessageEventArgs> MessageReceived = (s, e) => { };
        public event EventHandler Connected = (s, e) => { };
        public event EventHandler Disconnected = (s, e) => { };
    }
}
