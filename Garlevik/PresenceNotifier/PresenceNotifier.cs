using System;
using System.Threading.Tasks;
using System.Net.Sockets;
using System.Diagnostics.CodeAnalysis;
using System.Net;

using System.Runtime.CompilerServices;

namespace Garlevik.PresenceNotifier
{
    public delegate void ReceiveMessageDelegate(PnMessage message);
    public delegate void ErrorDelegate(object obj);

    /// <summary>
    /// The contract for a client that keeps a connection to a presence service, sends PnMessages,
    /// and raises events for received messages and errors.
    /// </summary>
    public interface IPresenceNotifier
    {
        /// <summary>
        /// Raised with each PnMessage parsed from incoming data.
        /// </summary>
        event ReceiveMessageDelegate OnMessageReceived;

        /// <summary>
        /// The argument is typed as object, so handlers must check what they receive.
        /// </summary>
        event ErrorDelegate OnError;

        Boolean Connected { get; }

        /// <summary>
        /// Sets the byte order used to encode and decode message lengths and integer Tlvs.
        /// </summary>
        Pritatro.ByteOrder ByteOrder { get; set; }

        /// <summary>
        /// Connects to a remote host using an IPEndPoint as the parameter. Only one connection is supported to the same destination at any time.
        /// </summary>
        /// <param name="remoteIP"></param>
        void Connect(IPEndPoint remoteIP);

        /// <summary>
        /// Connects to a remote host using an IPAddress, Port combination. Only one connection is supported to the same destination at any time.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="port"></param>
        void Connect(IPAddress address, Int32 port);

        /// <summary>
        /// Connects to a remote host using an IPAddress, Port combination. Only one connection is supported to the same destination at any time.
        /// </summary>
        /// <param name="ipAddresses"></param>
        /// <param name="port"></param>
        void Connect(IPAddress[] ipAddresses, int port);

        /// <summary>
        /// Connects to a remote host using an Host/IP, Port combination. Only one connection is supported to the same destination at any time.
        /// </summary>
        /// <param name="hostname">Hostname to resolve using DNS or an IP Address.</param>
        /// <param name="port">Port number of the remote host to connect to.</param>
        void Connect(String hostname, Int32 port);

        Task ConnectAsync(IPAddress address, Int32 port);

        Task ConnectAsync(IPAddress[] addresses, Int32 port);

        Task ConnectAsync(String host, Int32 port);
        IAsyncResult BeginConnect(IPAddress address, Int32 port, AsyncCallback requestCallback, Object state);

        IAsyncResult BeginConnect(IPAddress[] addresses, Int32 port, AsyncCallback requestCallback, Object state);

        IAsyncResult BeginConnect(String host, Int32 port, AsyncCallback requestCallback, Object state);

        /// <summary>
        /// Sends the message's ToByteArray output.
        /// </summary>
        void Send(PnMessage m);

        void Disconnect();
    }

    /// <summary>
    /// These are MessageID values. They match the documented ranges 1–4, 20–22 and 255 in
    /// hexadecimal.
    /// </summary>
    public enum PnMessageEnum : byte
    {
        Subscribe = 0x01,
        Notify = 0x02,
        ReliableSubscribe = 0x03,
        ReliableNotify = 0x04,
        SubscribeV2 = 0x14,
        DeleteMobility = 0x15,
        UpdateMobility = 0x16,
        Heartbeat = 0xFF
    }
}
