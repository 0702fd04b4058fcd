// The TCP side shared by the DDMS server and XRC presence server stand-ins (DdmsServer.cs,
// XrcServer.cs): PnMessages framed as 004 frames them, a two-byte length then the message.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Garlevik.PresenceNotifier;
using Pritatro;

namespace Stubs
{
    /// <summary>
    /// Listens on ip and options["port"]; every message a client sends is answered with Answer's
    /// messages. Stop closes the listener and every connection.
    /// </summary>
    public abstract class PnServer
    {
        private readonly TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        protected PnServer(IPAddress ip, IDictionary<string, string> options, int defaultPort)
        {
            _listener = new TcpListener(ip, int.Parse(Option(options, "port", defaultPort.ToString())));
            Radios = Option(options, "radios", string.Empty)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(int.Parse)
                .ToArray();
        }

        /// <summary>
        /// The radio ids given by options["radios"] (comma-separated).
        /// </summary>
        protected int[] Radios { get; private set; }

        public void Start()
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

        protected abstract IEnumerable<PnMessage> Answer(PnMessage request);

        protected static string Option(IDictionary<string, string> options, string name, string otherwise)
        {
            string value;
            return options.TryGetValue(name, out value) ? value : otherwise;
        }

        /// <summary>
        /// A text value as the messages carry it (UTF-16LE, two bytes a character).
        /// </summary>
        protected static Tlv Text(MessageBodyTags tag, string text)
        {
            return new Tlv(tag, (ushort)(2 * text.Length), text);
        }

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
                    Thread serve = new Thread(() => Serve(client));
                    serve.IsBackground = true;
                    serve.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] length = new byte[2];
                while (Read(stream, length, 0))
                {
                    byte[] data = new byte[2 + BitConverter.ToUInt16(Util.ReverseBytes((byte[])length.Clone(), ByteOrder.Pritatro), 0)];
                    length.CopyTo(data, 0);
                    if (!Read(stream, data, 2))
                    {
                        break;
                    }
                    foreach (PnMessage answer in Answer(PnMessage.ReadFromByteArray(data, ByteOrder.Pritatro)))
                    {
                        byte[] bytes = answer.ToByteArray();
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
            }
            catch (Exception)
            {
                // The connection was closed.
            }
            lock (_clients)
            {
                _clients.Remove(client);
            }
            client.Close();
        }

        private static bool Read(NetworkStream stream, byte[] data, int offset)
        {
            while (offset < data.Length)
            {
                int n = stream.Read(data, offset, data.Length - offset);
                if (n == 0)
                {
                    return false;
                }
                offset += n;
            }
            return true;
        }
    }
}
