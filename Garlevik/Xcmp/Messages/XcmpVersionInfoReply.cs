/*
 * Decodes a version reply: a result byte, then a 16-bit length and that many ASCII bytes, which
 * Value reads as text.
 */
using System.Text;
using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// The version asked for, as ASCII text; empty with a result other than Ok.
    /// </summary>
    public class XcmpVersionInfoReply : XcmpMessage
    {
        public XcmpVersionInfoReply() : base(XcmpOpCode.VersionInfoReply)
        {
            ValueBytes = new byte[0];
        }

        public ResultCodes Result { get; set; }

        [StructField(Order = 1)]
        public byte ResultValue
        {
            get { return (byte)Result; }
            set { Result = (ResultCodes)value; }
        }

        [StructField(Order = 2)]
        public ushort ValueLength
        {
            get { return (ushort)ValueBytes.Length; }
            // Reading sets the length before the bytes, so this allocates the array that the next
            // field fills.
            set { ValueBytes = new byte[value]; }
        }

        [StructField(Order = 3)]
        public byte[] ValueBytes { get; set; }

        public string Value
        {
            get { return Encoding.ASCII.GetString(ValueBytes); }
            // A null value is sent as zero bytes, and characters outside ASCII are encoded as
            // question marks.
            set { ValueBytes = Encoding.ASCII.GetBytes(value ?? string.Empty); }
        }
    }
}
