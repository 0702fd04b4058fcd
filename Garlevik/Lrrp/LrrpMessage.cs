using System;
using Pritatro;

namespace Garlevik.Lrrp
{
    /// <summary>
    /// PDU types of an LRRP message, in the low nibble of its header.
    /// </summary>
    public enum LrrpPduTypeEnum : byte
    {
        /// <summary>
        /// The PC asking a radio for its location.
        /// </summary>
        Request = 0x04,

        /// <summary>
        /// The radio's answer, carrying the request's ID.
        /// </summary>
        Response = 0x05
    }

    /// <summary>
    /// The named result codes of a response; a radio may send any other code.
    /// </summary>
    public enum LrrpResultEnum : ushort
    {
        Success = 0,
        InsufficientGps = 10
    }

    /// <summary>
    /// One LRRP datagram, in network order: length (the bytes after it), header (PDU type, CSBK
    /// bit), request ID, result code, address size and address (the radio ID as UTF-16LE text
    /// when the request goes through XRC, else empty), then for a successful response latitude,
    /// longitude and level of confidence as 8-byte doubles.
    /// </summary>
    public class LrrpMessage
    {
        /// <summary>
        /// Low nibble of the header holds the PDU type.
        /// </summary>
        private const byte PDU_TYPE_MASK = 0x0F;

        /// <summary>
        /// Set on a request to be sent to the radio as CSBK data.
        /// </summary>
        private const byte CSBK_MASK = 0x20;

        /// <summary>
        /// Latitude, longitude and level of confidence.
        /// </summary>
        private const int POSITION_SIZE = 24;

        [StructField(Order = 1)]
        public ushort Length
        {
            // Header, request ID, result code and address size are 6 bytes; e.g. a position
            // response without an address gives 6+24 = 30. The value read is not kept.
            get { return (ushort)(6 + Address.Length + (HasPosition ? POSITION_SIZE : 0)); }
            set { }
        }

        [StructField(Order = 2)]
        public byte Header { get; set; }

        [StructField(Order = 3)]
        public ushort RequestId { get; set; }

        /// <summary>
        /// A LrrpResultEnum value or another error code.
        /// </summary>
        [StructField(Order = 4)]
        public ushort ResultCode { get; set; }

        [StructField(Order = 5)]
        public byte AddressSize
        {
            get { return (byte)Address.Length; }
            // Reading sets the size first, which allocates the buffer the address is read into.
            set { Address = new byte[value]; }
        }

        [StructField(Order = 6)]
        public byte[] Address { get; set; }

        public LrrpPduTypeEnum PduType
        {
            get { return (LrrpPduTypeEnum)(Header & PDU_TYPE_MASK); }
        }

        public bool Csbk
        {
            get { return (Header & CSBK_MASK) != 0; }
            set { Header = (byte)(value ? Header | CSBK_MASK : Header & ~CSBK_MASK); }
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double LevelOfConfidence { get; set; }

        private bool HasPosition
        {
            get { return PduType == LrrpPduTypeEnum.Response && ResultCode == (ushort)LrrpResultEnum.Success; }
        }

        /// <summary>
        /// Used only when parsing, where every field is read from the packet.
        /// </summary>
        private LrrpMessage()
        {
            Address = new byte[0];
        }

        public LrrpMessage(LrrpPduTypeEnum type) : this()
        {
            Header = (byte)type;
        }

        public byte[] ToByteArray()
        {
            byte[] data = new byte[2 + Length];
            int pos = Util.Write(this, data, 0, ByteOrder.Pritatro, false);
            if (HasPosition)
            {
                foreach (double value in new double[] { Latitude, Longitude, LevelOfConfidence })
                {
                    Array.Copy(Util.ReverseBytes(BitConverter.GetBytes(value)), 0, data, pos, 8);
                    pos += 8;
                }
            }
            return data;
        }

        /// <summary>
        /// Throws for a datagram shorter than its fields.
        /// </summary>
        public static LrrpMessage ReadFromByteArray(byte[] data)
        {
            LrrpMessage message = new LrrpMessage();
            int pos = Util.Read(message, data, 0, ByteOrder.Pritatro, false);
            if (message.HasPosition)
            {
                double[] values = new double[3];
                for (int i = 0; i < values.Length; i++, pos += 8)
                {
                    byte[] bytes = new byte[8];
                    Array.Copy(data, pos, bytes, 0, 8);
                    values[i] = BitConverter.ToDouble(Util.ReverseBytes(bytes), 0);
                }
                message.Latitude = values[0];
                message.Longitude = values[1];
                message.LevelOfConfidence = values[2];
            }
            return message;
        }
    }
}
