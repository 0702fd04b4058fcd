// The TCP side shared by the DDMS server and XRC presence server stand-ins (DdmsServer.cs,
// XrcServer.cs): PnMessages framed as PresenceNotifierClient frames them, a two-byte length
// then the message.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Garlevik.PresenceNotifier;
using Pritatro;

namespace Stubs
{
    /// <summary>
    /// Listens on ip and options["port"]; every message a client sends is answered with Answer's
    /// messages.
    /// </summary>
    public abstract class PnServer : TcpServer
    {
        protected PnServer(IPAddress ip, IDictionary<string, string> options, int defaultPort)
            : base(ip, int.Parse(Option(options, "port", defaultPort.ToString())))
        {
            Radios = Option(options, "radios", string.Empty)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(int.Parse)
                .ToArray();
        }

        /// <summary>
        /// The radio ids given by options["radios"] (comma-separated).
        /// </summary>
        protected int[] Radios { get; private set; }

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

        protected override void Serve(NetworkStream stream)
        {
            while (true)
            {
                byte[] length = new byte[2];
                Util.ReadExactly(stream, length, 0);
                byte[] data = new byte[2 + BitConverter.ToUInt16(Util.ReverseBytes((byte[])length.Clone(), ByteOrder.Pritatro), 0)];
                length.CopyTo(data, 0);
                Util.ReadExactly(stream, data, 2);
                foreach (PnMessage answer in Answer(PnMessage.ReadFromByteArray(data, ByteOrder.Pritatro)))
                {
                    byte[] bytes = answer.ToByteArray();
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
        }
    }
}
