/*
 * The test acts as the presence server on a loopback listener that Pn2Watcher connects to. It
 * sends a heartbeat PING and reads back a reply of the same length, which must be a PONG. Leaving
 * the using block closes the server side, which must raise OnError and leave the watcher
 * disconnected. Pn2Watcher.Instance is shared, so the finally block removes the handler and
 * disconnects.
 */
using System.Net;
using System.Net.Sockets;
using Garlevik.Pn2Watcher;
using Garlevik.PresenceNotifier;
using Garlevik.PresenceNotifier.Messages;
using Pritatro;
using Xunit;

namespace Tests
{
    public class PresenceTests
    {
        [Fact]
        public void PingIsAnsweredWithPongAndADroppedServerRaisesOnError()
        {
            // Port 0 lets the system pick a free port, which the Connect call reads back from
            // LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.5.4"), 0);
            listener.Start();
            object error = null;
            ErrorDelegate onError = e => error = e;
            Pn2Watcher.Instance.OnError += onError;
            try
            {
                Pn2Watcher.Instance.Connect(IPAddress.Parse("127.0.5.4"), ((IPEndPoint)listener.LocalEndpoint).Port);
                using (TcpClient server = listener.AcceptTcpClient())
                {
                    // Without a timeout, a missing reply would leave the read below blocked for
                    // good; with it, the read fails after 3 seconds.
                    server.ReceiveTimeout = 3000;
                    byte[] ping = new HeartbeatMessage(HeartbeatEnum.PING).ToByteArray();
                    server.GetStream().Write(ping, 0, ping.Length);
                    // The PONG is expected to be exactly as long as the PING.
                    byte[] pong = new System.IO.BinaryReader(server.GetStream()).ReadBytes(ping.Length);
                    Assert.Equal(HeartbeatEnum.PONG, new HeartbeatMessage(pong, ByteOrder.Pritatro).BodyTextAsEnum);
                }

                // Support.Wait pumps messages for up to its 5000 ms default and returns false if
                // OnError never ran.
                Assert.True(Support.Wait(() => error != null));
                Assert.False(Pn2Watcher.Instance.Connected);
            }
            finally
            {
                Pn2Watcher.Instance.OnError -= onError;
                Pn2Watcher.Instance.Disconnect();
                listener.Stop();
            }
        }
    }
}
