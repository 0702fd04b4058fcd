using System;
using System.Net;
using System.Text;
using Garlevik.Udp;

namespace Garlevik.Lrrp
{
    public delegate void LrrpResponseDelegate(LrrpMessage response);

    /// <summary>
    /// The PC side of LRRP: one UDP socket bound on ip:port, sending requests to the same port
    /// of a radio or of XRC. Each request gets an ID that its response carries back; timeouts
    /// are the caller's.
    /// </summary>
    public class LrrpController
    {
        public event LrrpResponseDelegate OnResponse;

        /// <summary>
        /// Null until Connect and again after Disconnect; the sends use it unchecked.
        /// </summary>
        private UdpSocket _udp;

        private int _port;

        private ushort _requestId;

        /// <summary>
        /// Drops any earlier socket, then binds ip:port and listens; throws if the address is not
        /// local or the port is taken.
        /// </summary>
        public void Connect(string ip, int port)
        {
            Disconnect();
            UdpSocket udp = new UdpSocket();
            udp.Connect(ip, port, ProcessMessage);
            _port = port;
            _udp = udp;
        }

        public void Disconnect()
        {
            UdpSocket udp = _udp;
            _udp = null;
            if (udp != null)
            {
                udp.Disconnect();
            }
        }

        /// <summary>
        /// Asks the radio at its CAI address, as CSBK data when csbk is set; returns the request ID.
        /// </summary>
        public ushort SendRequest(IPAddress radio, bool csbk)
        {
            LrrpMessage message = new LrrpMessage(LrrpPduTypeEnum.Request);
            message.Csbk = csbk;
            return Send(message, radio);
        }

        /// <summary>
        /// Asks radio radioId through XRC (Connect Plus); returns the request ID.
        /// </summary>
        public ushort SendConnectPlusRequest(IPAddress xrc, int radioId)
        {
            LrrpMessage message = new LrrpMessage(LrrpPduTypeEnum.Request);
            message.Address = Encoding.Unicode.GetBytes(radioId.ToString());
            return Send(message, xrc);
        }

        private ushort Send(LrrpMessage message, IPAddress to)
        {
            message.RequestId = ++_requestId;
            _udp.SendData(message.ToByteArray(), new IPEndPoint(to, _port));
            return message.RequestId;
        }

        private void ProcessMessage(byte[] data, IPEndPoint from)
        {
            LrrpMessage message;
            try
            {
                message = LrrpMessage.ReadFromByteArray(data);
            }
            catch (Exception)
            {
                // A datagram too short for LRRP answers no request; an exception left to the
                // socket's callback would end listening.
                return;
            }
            if (OnResponse != null)
            {
                OnResponse(message);
            }
        }
    }
}
