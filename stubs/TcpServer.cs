// The TCP side shared by the stand-ins that are servers (Radio.cs, and PnServer.cs for DDMS and
// XRC presence): a listener on the stand-in's own 127.x address and a thread for each connection.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Stubs
{
    /// <summary>
    /// Listens on ip:port from Start; each connection is served by Serve on a thread of its own and
    /// closed when Serve ends. Stop closes the listener and every connection.
    /// </summary>
    public abstract class TcpServer
    {
        private readonly TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        protected TcpServer(IPAddress ip, int port)
        {
            _listener = new TcpListener(ip, port);
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        }

        public virtual void Start()
        {
            _listener.Start();
            Thread accept = new Thread(Accept);
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            _listener.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                {
                    client.Close();
                }
                _clients.Clear();
            }
        }

        /// <summary>
        /// Serves one connection until it ends; an exception ends it too.
        /// </summary>
        protected abstract void Serve(NetworkStream stream);

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    lock (_clients)
                    {
                        _clients.Add(client);
                    }
                    Thread serve = new Thread(() => Run(client));
                    serve.IsBackground = true;
                    serve.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private void Run(TcpClient client)
        {
            try
            {
                Serve(client.GetStream());
            }
            catch (Exception)
            {
                // The peer closed the connection or the stand-in was stopped.
            }
            lock (_clients)
            {
                _clients.Remove(client);
            }
            client.Close();
        }
    }
}
