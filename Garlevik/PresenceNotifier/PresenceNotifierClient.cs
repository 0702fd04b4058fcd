/*
 * Every Connect overload, including the Task and IAsyncResult variants that run it on the thread
 * pool, goes through Open. Open drops any previous connection, connects a fresh TcpClient,
 * publishes it in _client and starts a background reader on it. The reader splits the stream into
 * length-prefixed frames, answers PING with PONG, and hands each message to OnMessageReceived.
 * _client is shared under _lock by Send, Disconnect and the reader. A reader whose client is no
 * longer current ends silently.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Garlevik.PresenceNotifier.Messages;

namespace Garlevik.PresenceNotifier
{
    /// <summary>
    /// The TCP client of a presence service: each message on the wire is a two-byte length in
    /// ByteOrder followed by that many bytes. A heartbeat PING is answered with a PONG. OnError is
    /// raised when the connection fails or is lost, not after Disconnect.
    /// </summary>
    public class PresenceNotifierClient : IPresenceNotifier
    {
        public event ReceiveMessageDelegate OnMessageReceived;
        public event ErrorDelegate OnError;

        /// <summary>
        /// Send writes under this lock, so frames sent from several threads do not interleave. The
        /// reader also checks under it whether its client is still the current one.
        /// </summary>
        private readonly object _lock = new object();
        private TcpClient _client;

        public PresenceNotifierClient()
        {
            ByteOrder = Pritatro.ByteOrder.Pritatro;
        }

        public Boolean Connected
        {
            get
            {
                // Read once into a local so that a concurrent Disconnect cannot null the field
                // between the check and the Connected call.
                TcpClient client = _client;
                return client != null && client.Connected;
            }
        }

        public Pritatro.ByteOrder ByteOrder { get; set; }

        public void Connect(IPEndPoint remoteIP)
        {
            Open(c => c.Connect(remoteIP));
        }

        public void Connect(IPAddress address, Int32 port)
        {
            Open(c => c.Connect(address, port));
        }

        public void Connect(IPAddress[] ipAddresses, int port)
        {
            Open(c => c.Connect(ipAddresses, port));
        }

        public void Connect(String hostname, Int32 port)
        {
            Open(c => c.Connect(hostname, port));
        }

        public Task ConnectAsync(IPAddress address, Int32 port)
        {
            return Task.Run(() => Connect(address, port));
        }

        public Task ConnectAsync(IPAddress[] addresses, Int32 port)
        {
            return Task.Run(() => Connect(addresses, port));
        }

        public Task ConnectAsync(String host, Int32 port)
        {
            return Task.Run(() => Connect(host, port));
        }

        public IAsyncResult BeginConnect(IPAddress address, Int32 port, AsyncCallback requestCallback, Object state)
        {
            return Begin(() => Connect(address, port), requestCallback, state);
        }

        public IAsyncResult BeginConnect(IPAddress[] addresses, Int32 port, AsyncCallback requestCallback, Object state)
        {
            return Begin(() => Connect(addresses, port), requestCallback, state);
        }

        public IAsyncResult BeginConnect(String host, Int32 port, AsyncCallback requestCallback, Object state)
        {
            return Begin(() => Connect(host, port), requestCallback, state);
        }

        public void Send(PnMessage m)
        {
            byte[] data = m.ToByteArray();
            lock (_lock)
            {
                if (_client == null)
                {
                    throw new InvalidOperationException("Not connected.");
                }
                _client.GetStream().Write(data, 0, data.Length);
            }
        }

        public void Disconnect()
        {
            TcpClient client;
            lock (_lock)
            {
                client = _client;
                _client = null;
            }
            // Closed outside the lock, which makes the reader's pending read fail. Because _client
            // is already null, that reader then returns without raising OnError.
            if (client != null)
            {
                client.Close();
            }
        }

        /// <summary>
        /// Replaces any open connection with a new one; throws when the connect fails.
        /// </summary>
        private void Open(Action<TcpClient> connect)
        {
            Disconnect();
            TcpClient client = new TcpClient();
            try
            {
                connect(client);
            }
            catch (Exception)
            {
                // The failed client never reaches _client, so no reader starts and the caller gets
                // the original exception.
                client.Close();
                throw;
            }
            lock (_lock)
            {
                _client = client;
            }
            // The reader captures its own client instead of reading _client, so after a reconnect
            // it can recognise that it has been replaced.
            Thread reader = new Thread(() => Receive(client));
            reader.IsBackground = true;
            reader.Start();
        }

        private IAsyncResult Begin(Action connect, AsyncCallback requestCallback, Object state)
        {
            // The Task doubles as the IAsyncResult, and passing state makes its AsyncState the
            // caller's object. The callback runs as a continuation whether connect finishes or
            // throws.
            Task task = Task.Factory.StartNew(s => connect(), state);
            if (requestCallback != null)
            {
                task.ContinueWith(t => requestCallback(t));
            }
            return task;
        }

        private void Receive(TcpClient client)
        {
            Exception error;
            try
            {
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    byte[] length = new byte[2];
                    Pritatro.Util.ReadExactly(stream, length, 0);
                    // The prefix is cloned because the reversal may work in place, and the
                    // untouched prefix is copied into the frame next. For example, a length of 5
                    // gives a 7-byte buffer holding the prefix and the 5 body bytes.
                    byte[] data = new byte[2 + BitConverter.ToUInt16(Pritatro.Util.ReverseBytes((byte[])length.Clone(), ByteOrder), 0)];
                    length.CopyTo(data, 0);
                    Pritatro.Util.ReadExactly(stream, data, 2);

                    PnMessage message;
                    // The length test keeps a frame with an empty body from indexing a missing
                    // type byte. Such a frame goes to the general parser.
                    if (data.Length > 2 && data[2] == (byte)PnMessageEnum.Heartbeat)
                    {
                        HeartbeatMessage heartbeat = new HeartbeatMessage(data, ByteOrder);
                        if (heartbeat.BodyTextAsEnum == HeartbeatEnum.PING)
                        {
                            HeartbeatMessage pong = new HeartbeatMessage(HeartbeatEnum.PONG);
                            pong.ByteOrder = ByteOrder;
                            // Sent from the reader thread through Send. If it throws, for example
                            // after a Disconnect, the exception ends the loop like a read error.
                            Send(pong);
                        }
                        message = heartbeat;
                    }
                    else
                    {
                        message = PnMessage.ReadFromByteArray(data, ByteOrder);
                    }

                    if (OnMessageReceived != null)
                    {
                        // Handlers run on this thread, so the next frame waits for them, and an
                        // exception from a handler ends the connection.
                        OnMessageReceived(message);
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex;
            }

            lock (_lock)
            {
                if (_client != client)
                {
                    return;
                }
                _client = null;
            }
            client.Close();
            if (OnError != null)
            {
                OnError(error);
            }
        }
    }
}
