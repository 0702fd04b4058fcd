using System;
using System.Text;
using Pritatro;
namespace Garlevik.PresenceNotifier
{
    public enum MessageBodyTags : byte
    {
        Unknown = 0x00,
        Expires = 0x01,
        Event = 0x02,
        SubscriptionState = 0x03,
        TCPPortNumber = 0x06,
        DeviceID = 0x0A,
        IPv4Address = 0x0D,
        PresenceState = 0x0E,
        SystemTag = 0x15,
        SystemConfiguration = 0x16,
        LEDomainIpAddress = 0x18,
        SiteIdTag = 0x19,
        SlotNumberTag = 0x1a,
        SlotTypeTag = 0x1b,
        PeerIdTag = 0x1c,
        CsbkDataCapabilityTag = 0x1d,
        Type = 0x1e,
        PAYLOAD_TAG = 0x1f,
        RadioID = DeviceID,
        SOURCE_IP_TAG = DeviceID,
        EVENT_TYPE_TAG = Event,
        OBCapability = CsbkDataCapabilityTag
    }

    public enum TlvSubscriptionState : uint
    {
        SubscriptionRejected = 0x01,
        SubscriptionAccpted = 0x02,
        SubscriptionTerminated = 0x03,
        SubscriptionRefresh = 0x04,
    }

    public enum TlvPresenceState : byte
    {
        Unknown = 0x00,
        Present = 0x01,
        Absent = 0x02
    }

    /// <summary>
    /// One tag byte and one length byte are followed by Length value bytes.
    /// </summary>
    public class Tlv
    {
        public ByteOrder ByteOrder { get; set; }

        public Tlv()
        {
            ByteOrder = ByteOrder.Pritatro;
        }

        /// <summary>
        /// Creates a Tlv out of an intenger
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="length"></param>
        /// <param name="value"></param>
        public Tlv(MessageBodyTags tag, UInt16 length, int value, ByteOrder byteOrder)
            : this()
        {
            ByteOrder = byteOrder;
            this.Tag = tag;
            this.Length = length;
            // Value holds the int in ByteOrder, and Length stays as passed in. toByteArray copies
            // the first Length bytes, so in Pritatro order (low bytes last) a Length under four
            // keeps only the low Length bytes in Value.
            this.Value = BitConverter.GetBytes(value);
            Pritatro.Util.ReverseBytes(this.Value, ByteOrder);
            if (ByteOrder == ByteOrder.Pritatro && length < this.Value.Length)
            {
                Byte[] low = new Byte[length];
                Array.Copy(this.Value, this.Value.Length - length, low, 0, length);
                this.Value = low;
            }
        }

        public Tlv(MessageBodyTags tag, UInt16 length, byte[] value)
            : this()
        {
            this.Tag = tag;
            this.Length = length;
            this.Value = value;
        }

        public Tlv(MessageBodyTags tag, UInt16 length, string value)
        {
            this.Tag = tag;
            this.Length = length;//This is the length in bytes calculated somewhere before (never should be greater than 65536)
            this.Value = new byte[length];
            // Each char becomes two UTF-16 bytes, so Value can be longer than Length. For example,
            // "AB" gives four bytes.
            Byte[] utf16 = new Byte[value.Length * 2];
            Buffer.BlockCopy(value.ToCharArray(), 0, utf16, 0, utf16.Length);
            this.Value = utf16;
        }

        public Tlv(MessageBodyTags tag, int value)
        {
            this.Tag = tag;
            this.Length = CalculateLength(value);
            this.Value = BitConverter.GetBytes(value);
        }

        /// <summary>
        /// An unsigned eight bit valued tag. Possible value:
        /// 0 Unknown
        /// 1 Expires
        /// 2 Event
        /// 3 Subscription-state
        /// 6 TCP Port Number
        /// </summary>
        public MessageBodyTags Tag { get; set; }

        /// <summary>
        /// Sixteen Bit unsigned integer specifying the length of the value in bytes
        /// </summary>
        public UInt16 Length { get; set; }

        /// <summary>
        /// Variable length based upon the Tag, can be a single element, or a stream of elements
        /// </summary>
        public Byte[] Value { get; set; }

        public virtual Byte[] toByteArray()
        {
            int count = 0;
            // Only the low byte of Length is written, so lengths above 255 are truncated on the
            // wire.
            Byte[] output = new Byte[2 + Length];
            output[count] = (byte)Tag;
            count++;
            output[count] = (byte)Length;
            count++;
            int length = Value.Length;
            // This copy throws if Value is shorter than Length.
            Array.Copy(Value, 0, output, count, Length);
            count += length;
            return output;
        }

        public UInt16 CalculateLength(int value)
        {
            // Each further byte of the value adds one. For example, 255 gives 1, 256 gives 2, and
            // 3000 gives 2.
            if (value <= 0xFF)
            {
                return 1;
            }
            return (UInt16)(1 + Convert.ToUInt16(CalculateLength(value >> 8)));
        }
    }
}
