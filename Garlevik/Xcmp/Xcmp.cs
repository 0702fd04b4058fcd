/*
 * Carries XCMP messages over a TCP link to one radio. Connect opens the socket and starts a
 * receive loop that runs the XNL login and then decodes each data packet into an XcmpMessage. The
 * three helper objects build requests and pass them to Send, which wraps each one in an XNL data
 * packet with a new transaction id and stores the caller's state under that id. When a reply with
 * the same id arrives, Receive removes the state and hands it to OnMessageReceived together with
 * the message.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using Garlevik.Xcmp.Messages;
using Garlevik.Xnl;
using Garlevik.Xnl.Messages;

namespace Garlevik.Xcmp
{
    /// <summary>
    /// XCMP over an XNL (TCP) link to one radio. Each Connect opens a new link with a receive thread of
    /// its own that logs in and raises the events; handlers may Send, Disconnect or Connect again, and
    /// may block, since no lock is held while an event runs. After Disconnect a link raises nothing more.
    /// </summary>
    public class Xcmp : IXcmp
    {
        public const int DEFAULT_PORT = 8002;

        public event XcmpConnectionDelegate OnConnect;
        public event XcmpMessageReceived OnMessageReceived;
        public event XcmpSysMapBroadcastDelegate OnSysMapBroadcast;

        /// <summary>
        /// _lock guards only the _link reference; each Link is locked separately for its stream
        /// writes, addresses, transaction counter and States.
        /// </summary>
        private readonly object _lock = new object();
        private Link _link;

        public Xcmp()
        {
            DeviceDiscovery = new XcmpDeviceDiscovery(this);
            DataTransfer = new XcmpDataTransfer(this);
            DeviceOperation = new XcmpDeviceOperation(this);
        }

        public XcmpDeviceDiscovery DeviceDiscovery { get; private set; }
        public XcmpDataTransfer DataTransfer { get; private set; }
        public XcmpDeviceOperation DeviceOperation { get; private set; }

        public bool IsConnected
        {
            get
            {
                lock (_lock)
                {
                    // True from Connect until the link closes, even before the login has been
                    // accepted.
                    return _link != null && !_link.Closed;
                }
            }
        }

        public void Connect(string ip, string authKey, string delta)
        {
            Connect(ip, DEFAULT_PORT, authKey, delta);
        }

        public void Connect(string ip, int port, string authKey, string delta)
        {
            // The TcpClient constructor connects at once, so a connection failure throws here and
            // leaves _link unchanged.
            Link link = new Link(new TcpClient(ip, port), authKey, delta);
            lock (_lock)
            {
                _link = link;
            }
            // The thread keeps this link object, so if a later Connect replaces _link, the thread
            // goes on working with its own socket.
            Thread thread = new Thread(() => Receive(link));
            thread.IsBackground = true;
            thread.Start();
        }

        public void Disconnect()
        {
            Link link;
            lock (_lock)
            {
                link = _link;
            }
            if (link != null)
            {
                // Close runs outside _lock; the receive thread blocked on this socket then fails
                // its read and ends.
                link.Close();
            }
        }

        /// <summary>
        /// Blocks until the current link ends (Disconnect or the radio closing it) or ms pass.
        /// </summary>
        public void Join(int ms)
        {
            Link link;
            lock (_lock)
            {
                link = _link;
            }
            if (link != null)
            {
                // Only the link that is current at the call is waited on; if no link exists yet,
                // Join returns at once.
                link.Ended.WaitOne(ms);
            }
        }

        /// <summary>
        /// Sends a message to the XNL address destination (0 is the radio itself); state comes back
        /// with the reply.
        /// </summary>
        internal void Send(XcmpMessage message, ushort destination, object state)
        {
            Link link;
            lock (_lock)
            {
                link = _link;
            }
            XnlPacket packet = new XnlPacket();
            packet.OpCode = XnlOpCode.DataMessage;
            packet.Payload = message.ToBytes();
            // Locking the link stops this write from interleaving with the login packets that
            // Receive writes, and keeps the transaction counter and States consistent.
            lock (link)
            {
                // Destination 0 is replaced by the master address learned at login.
                packet.Destination = destination != 0 ? destination : link.Master;
                packet.Source = link.Address;
                // Zero is skipped because broadcasts carry transaction id 0: after 65535 the
                // counter wraps to 0 and is incremented again to 1.
                packet.TransactionId = ++link.Transaction == 0 ? ++link.Transaction : link.Transaction;
                if (state != null)
                {
                    // A state stored under a reused id replaces the older one.
                    link.States[packet.TransactionId] = state;
                }
                packet.Write(link.Stream);
            }
        }

        private void Receive(Link link)
        {
            try
            {
                // The login starts with an AuthKeyRequest whose addresses stay 0, because none is
                // known yet.
                XnlPacket request = new XnlPacket();
                request.OpCode = XnlOpCode.AuthKeyRequest;
                lock (link)
                {
                    request.Write(link.Stream);
                }

                while (!link.Closed)
                {
                    XnlPacket packet = XnlPacket.Read(link.Stream);
                    // Checked again after the blocking read, so a packet that arrives around
                    // Disconnect is dropped instead of raised.
                    if (link.Closed)
                    {
                        break;
                    }

                    switch (packet.OpCode)
                    {
                        case XnlOpCode.AuthKeyReply:
                            XnlPacket answer = new XnlPacket();
                            answer.OpCode = XnlOpCode.ConnectionRequest;
                            answer.Destination = packet.Source;
                            // The challenge in the reply's payload is enciphered with this link's
                            // key and delta, then sent back to the address that issued it.
                            answer.Payload = XnlAuthentication.Encrypt(packet.Payload, link.AuthKey, link.Delta);
                            lock (link)
                            {
                                answer.Write(link.Stream);
                            }
                            break;
                        case XnlOpCode.ConnectionReply:
                            // A missing or refusing reply ends the loop; the finally block closes
                            // the link and OnConnect is never raised.
                            if (packet.Payload.Length == 0 || packet.Payload[0] != XnlPacket.CONNECTION_ACCEPTED)
                            {
                                return;
                            }
                            lock (link)
                            {
                                // From here on, Send uses Master for destination 0 and Address as
                                // its source.
                                link.Master = packet.Source;
                                link.Address = packet.Destination;
                            }
                            // Each handler is copied to a local first, so an unsubscribe between
                            // the null check and the call cannot leave a null delegate.
                            XcmpConnectionDelegate onConnect = OnConnect;
                            if (onConnect != null)
                            {
                                onConnect();
                            }
                            break;
                        case XnlOpCode.SysMapBroadcast:
                            XcmpSysMapBroadcastDelegate onSysMap = OnSysMapBroadcast;
                            if (onSysMap != null)
                            {
                                onSysMap(SysmapDevice.FromPayload(packet.Payload));
                            }
                            break;
                        case XnlOpCode.DataMessage:
                            // FromBytes returns null for an unknown opcode; such a packet still
                            // clears its transaction's state but raises no event.
                            XcmpMessage message = XcmpMessage.FromBytes(packet.Payload);
                            object state;
                            lock (link)
                            {
                                if (link.States.TryGetValue(packet.TransactionId, out state))
                                {
                                    link.States.Remove(packet.TransactionId);
                                }
                            }
                            XcmpMessageReceived onMessage = OnMessageReceived;
                            if (message != null && onMessage != null)
                            {
                                onMessage(message, state);
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // The link was closed or broke; it simply ends.
            }
            finally
            {
                // Runs on every exit path, so Ended is set and Join returns whether the login was
                // refused, the stream ended or a handler threw.
                link.Close();
            }
        }

        /// <summary>
        /// One connection: its socket, login values, addresses and the states of unanswered requests.
        /// </summary>
        private class Link
        {
            public Link(TcpClient client, string authKey, string delta)
            {
                Client = client;
                Stream = client.GetStream();
                AuthKey = authKey;
                Delta = delta;
                States = new Dictionary<ushort, object>();
                Ended = new ManualResetEvent(false);
            }

            public TcpClient Client;
            public NetworkStream Stream;
            public string AuthKey;
            public string Delta;
            public ushort Master;
            public ushort Address;
            public ushort Transaction;
            /// <summary>
            /// Caller states keyed by transaction id; Send adds them and Receive removes each one
            /// when its reply arrives.
            /// </summary>
            public Dictionary<ushort, object> States;
            public ManualResetEvent Ended;
            public volatile bool Closed;

            /// <summary>
            /// Closed is set first so the loop's checks stop it even if a read still completes;
            /// Ended is set last so Join returns only after the socket is closed.
            /// </summary>
            public void Close()
            {
                Closed = true;
                Client.Close();
                Ended.Set();
            }
        }
    }
}
