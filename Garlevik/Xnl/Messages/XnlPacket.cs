using System.IO;
using Pritatro;

namespace Garlevik.Xnl.Messages
{
    /// <summary>
    /// One XNL packet on the TCP stream, integers in network order: the length of what follows the
    /// length field, the opcode, destination and source XNL addresses, the transaction id that pairs a
    /// reply with its request (0 in broadcasts), and the payload after its length.
    /// </summary>
    public class XnlPacket
    {
        /// <summary>
        /// A ConnectionReply payload starting with this byte accepts the login.
        /// </summary>
        public const byte CONNECTION_ACCEPTED = 0x01;

        public XnlPacket()
        {
            Payload = new byte[0];
        }

        [StructField(Order = 1)]
        public ushort Length
        {
            // Opcode, addresses, transaction id and payload length take 9 bytes.
            get { return (ushort)(9 + Payload.Length); }
            set { }
        }

        public XnlOpCode OpCode { get; set; }

        [StructField(Order = 2)]
        public byte OpCodeValue
        {
            get { return (byte)OpCode; }
            set { OpCode = (XnlOpCode)value; }
        }

        [StructField(Order = 3)]
        public ushort Destination { get; set; }

        [StructField(Order = 4)]
        public ushort Source { get; set; }

        [StructField(Order = 5)]
        public ushort TransactionId { get; set; }

        [StructField(Order = 6)]
        public ushort PayloadLength
        {
            get { return (ushort)Payload.Length; }
            // Reading sets the length first, which allocates the payload read next.
            set { Payload = new byte[value]; }
        }

        [StructField(Order = 7)]
        public byte[] Payload { get; set; }

        public void Write(Stream stream)
        {
            byte[] data = new byte[2 + Length];
            Util.Write(this, data, 0, ByteOrder.Pritatro, false);
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Reads the next packet; throws EndOfStreamException when the stream ends.
        /// </summary>
        public static XnlPacket Read(Stream stream)
        {
            byte[] data = new byte[2];
            Util.ReadExactly(stream, data, 0);
            int length = (data[0] << 8) | data[1];
            System.Array.Resize(ref data, 2 + length);
            Util.ReadExactly(stream, data, 2);

            XnlPacket packet = new XnlPacket();
            Util.Read(packet, data, 0, ByteOrder.Pritatro, false);
            return packet;
        }
    }
}
