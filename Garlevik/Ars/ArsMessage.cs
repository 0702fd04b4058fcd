using System;
using Pritatro;

namespace Garlevik.Ars
{
    /// <summary>
    /// PDU types of an ARS message, in the low nibble of its header.
    /// </summary>
    public enum ArsPduTypeEnum : byte
    {
        /// <summary>
        /// A radio registering with the PC; the PC answers with Ack.
        /// </summary>
        Request = 0x00,

        /// <summary>
        /// The PC asking one radio whether it is present.
        /// </summary>
        Query = 0x04,

        /// <summary>
        /// A radio's answer to a query.
        /// </summary>
        Response = 0x05,

        /// <summary>
        /// The PC acknowledging a registration.
        /// </summary>
        Ack = 0x0F
    }

    /// <summary>
    /// One ARS datagram, laid out like a TMS message: a length (the bytes after it, network
    /// order) and a header byte with the PDU type and the CSBK bit.
    /// </summary>
    public class ArsMessage
    {
        /// <summary>
        /// Low nibble of the header holds the PDU type.
        /// </summary>
        private const byte PDU_TYPE_MASK = 0x0F;

        /// <summary>
        /// Set by a radio that can also be reached through CSBK data.
        /// </summary>
        private const byte CSBK_MASK = 0x20;

        [StructField(Order = 1)]
        public ushort Length
        {
            // Only the header follows the length; the value read from a packet is not kept.
            get { return 1; }
            set { }
        }

        [StructField(Order = 2)]
        public byte Header { get; set; }

        public ArsPduTypeEnum PduType
        {
            get { return (ArsPduTypeEnum)(Header & PDU_TYPE_MASK); }
        }

        public bool CsbkEnabled
        {
            get { return (Header & CSBK_MASK) != 0; }
            set { Header = (byte)(value ? Header | CSBK_MASK : Header & ~CSBK_MASK); }
        }

        /// <summary>
        /// Used only when parsing, where the header is read from the packet.
        /// </summary>
        private ArsMessage()
        {
        }

        public ArsMessage(ArsPduTypeEnum type)
        {
            Header = (byte)type;
        }

        public byte[] ToByteArray()
        {
            byte[] data = new byte[2 + Length];
            Util.Write(this, data, 0, ByteOrder.Pritatro, false);
            return data;
        }

        /// <summary>
        /// Throws IndexOutOfRangeException for a datagram shorter than length and header.
        /// </summary>
        public static ArsMessage ReadFromByteArray(byte[] data)
        {
            ArsMessage message = new ArsMessage();
            Util.Read(message, data, 0, ByteOrder.Pritatro, false);
            return message;
        }
    }
}
