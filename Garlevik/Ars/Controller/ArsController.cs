using System;
using System.Net;
using Garlevik.Udp;
using Pritatro;
using Udp.Exceptions;

namespace Garlevik.Ars.Controller
{
    public delegate void ArsErrorDelegate(object error);

    public delegate void ArsMessageDelegate(ArsMessage message, IPEndPoint from);

    /// <summary>
    /// The PC side of ARS: one UDP socket bound on ip:port, sending to the radios on the same
    /// port.
    /// </summary>
    public class ArsController
    {
        public event ArsErrorDelegate OnError;

        public event ArsMessageDelegate OnMessageReceived;

        /// <summary>
        /// Null until Connect succeeds and again after Disconnect.
        /// </summary>
        private UdpSocket _udp;

        private int _port;

        /// <summary>
        /// Binds ip:port and listens; false when that fails, e.g. for "" when the local radio has
        /// no address, or when the address is not local or the port is taken.
        /// </summary>
        public bool Connect(string ip, int port)
        {
            UdpSocket udp = new UdpSocket();
            try
            {
                udp.Connect(ip, port, ProcessMessage);
            }
            catch (Exception)
            {
                return false;
            }
            _port = port;
            _udp = udp;
            return true;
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

        public void SendAck(IPEndPoint to)
        {
            Send(new ArsMessage(ArsPduTypeEnum.Ack), to);
        }

        /// <summary>
        /// Asks radio caiNet.(id>>16).(id>>8).id on the ARS port; failures go to OnError.
        /// </summary>
        public void SendQuery(int radioId, byte caiNet)
        {
            Send(new ArsMessage(ArsPduTypeEnum.Query), new IPEndPoint(Util.GetIPAddress(caiNet, radioId), _port));
        }

        /// <summary>
        /// Never throws: the queries run on a plain thread, where an exception would end the
        /// program.
        /// </summary>
        private void Send(ArsMessage message, IPEndPoint to)
        {
            try
            {
                UdpSocket udp = _udp;
                if (udp == null)
                {
                    throw new UdpNotConnectedException("ARS is not connected");
                }
                udp.SendData(message.ToByteArray(), to);
            }
            catch (Exception ex)
            {
                ReportError(ex.Message);
            }
        }

        /// <summary>
        /// Catches everything: an exception left to the socket's callback would end listening.
        /// </summary>
        private void ProcessMessage(byte[] data, IPEndPoint from)
        {
            try
            {
                ArsMessage message = ArsMessage.ReadFromByteArray(data);
                if (OnMessageReceived != null)
                {
                    OnMessageReceived(message, from);
                }
            }
            catch (Exception ex)
            {
                ReportError(String.Format("ARS message from {0}: {1}", from, ex.Message));
            }
        }

        private void ReportError(string error)
        {
            if (OnError != null)
            {
                OnError(error);
            }
        }
    }
}
