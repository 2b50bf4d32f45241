/*
 * Runs AsyncTcpClient against a loopback TcpListener and passes one four-byte ASCII message each
 * way. Both directions are checked through the client's Connected and MessageReceived events,
 * which the test turns into waitable signals.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BELRADOR.FreedomBridge.Common;
using Xunit;

namespace BELRADOR.Tests.Libraries
{
    public class AsyncTcpClientTests
    {
        [Fact]
        public void ExchangesMessagesWithAListener()
        {
            // Port 0 lets the operating system pick a free port, which is then read back from the
            // endpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var client = new AsyncTcpClient("localhost", port);
            var connected = new ManualResetEventSlim();
            var received = new ManualResetEventSlim();
            string message = null;
            client.Connected += (s, e) => connected.Set();
            // The event comes on another thread, so the text is stored before the signal is set.
            client.MessageReceived += (s, e) => { message = e.Message; received.Set(); };
            try
            {
                client.Connect(1);
                // This blocks until the client's connection attempt reaches the listener.
                using (var peer = listener.AcceptTcpClient())
                {
                    Assert.True(connected.Wait(TimeSpan.FromSeconds(10)));
                    Assert.True(client.Write("ping"));
                    var buffer = new byte[4];
                    var stream = peer.GetStream();
                    // A single Read may return fewer than four bytes, so the loop reads until the
                    // whole message is in.
                    for (int read = 0; read < 4; )
                    {
                        read += stream.Read(buffer, read, 4 - read);
                    }
                    Assert.Equal("ping", Encoding.ASCII.GetString(buffer));

                    stream.Write(Encoding.ASCII.GetBytes("pong"), 0, 4);
                    Assert.True(received.Wait(TimeSpan.FromSeconds(10)));
                    Assert.Equal("pong", message);
                }
            }
            finally
            {
                // The client is disconnected even when an assertion fails, so the check below runs
                // on a client that was shut down either way.
                client.Disconnect();
                listener.Stop();
            }
            Assert.False(client.IsConnected);
        }
    }
}
