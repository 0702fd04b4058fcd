using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// The session and payload of a data broadcast; the payload's first byte is a GobFlashMessageType
    /// (or 0x10 for factory test results).
    /// </summary>
    public class XcmpDataPayload
    {
        public XcmpDataPayload()
        {
            Payload = new byte[0];
        }

        [StructField(Order = 1)]
        public byte SessionID { get; set; }

        [StructField(Order = 2)]
        public ushort PayloadLength
        {
            get { return (ushort)Payload.Length; }
            set { Payload = new byte[value]; }
        }

        [StructField(Order = 3)]
        public byte[] Payload { get; set; }
    }
}
