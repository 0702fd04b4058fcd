using System;
using System.Net.Sockets;

namespace Garlevik.Mnis.Controller
{
    /// <summary>
    /// The TCP link to MNIS at its address and TCP server port.
    /// </summary>
    public class MnisController
    {
        private static readonly MnisController _instance = new MnisController();
        private TcpClient _client;

        public static MnisController Instance
        {
            get { return _instance; }
        }

        private MnisController()
        {
        }

        public bool IsConnected
        {
            get { return _client != null && _client.Connected; }
        }

        /// <summary>
        /// Throws when nothing accepts the connection.
        /// </summary>
        public void Connect(string ip, int port)
        {
            Disconnect();
            _client = new TcpClient(ip, port);
        }

        public void Disconnect()
        {
            if (_client != null)
            {
                _client.Close();
                _client = null;
            }
        }
    }
}
