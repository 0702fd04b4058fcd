using System;
using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// An XCMP message, the payload of an XNL data packet: the opcode, then the StructField
    /// properties of each of its Parts in turn, in network order.
    /// </summary>
    public abstract class XcmpMessage
    {
        protected XcmpMessage(XcmpOpCode opCode)
        {
            OpCode = opCode;
        }

        public XcmpOpCode OpCode { get; private set; }

        [StructField(Order = 0)]
        public ushort OpCodeValue
        {
            get { return (ushort)OpCode; }
            // The opcode chose the class, so reading leaves it as it is.
            set { }
        }

        /// <summary>
        /// The objects whose fields make the message: the message itself, then any parts it holds.
        /// </summary>
        protected virtual object[] Parts
        {
            get { return new object[] { this }; }
        }

        public byte[] ToBytes()
        {
            byte[] data = new byte[ushort.MaxValue];
            int length = 0;
            foreach (object part in Parts)
            {
                length = Util.Write(part, data, length, ByteOrder.Pritatro, false);
            }
            Array.Resize(ref data, length);
            return data;
        }

        /// <summary>
        /// Reads a message; null for an opcode this library does not know.
        /// </summary>
        public static XcmpMessage FromBytes(byte[] data)
        {
            XcmpMessage message = Create((XcmpOpCode)((data[0] << 8) | data[1]));
            if (message != null)
            {
                int offset = 0;
                foreach (object part in message.Parts)
                {
                    offset = Util.Read(part, data, offset, ByteOrder.Pritatro, false);
                }
            }
            return message;
        }

        private static XcmpMessage Create(XcmpOpCode opCode)
        {
            switch (opCode)
            {
                case XcmpOpCode.RadioStatusRequest:
                    return new XcmpRadioStatusRequest();
                case XcmpOpCode.RadioStatusReply:
                    return new XcmpRadioStatusReply();
                case XcmpOpCode.VersionInfoRequest:
                    return new XcmpVersionInfoRequest();
                case XcmpOpCode.VersionInfoReply:
                    return new XcmpVersionInfoReply();
                case XcmpOpCode.DataRequest:
                    return new XcmpDataRequest();
                case XcmpOpCode.DataReply:
                    return new XcmpDataReply();
                case XcmpOpCode.DataBroadcast:
                    return new XcmpDataBroadcast();
                case XcmpOpCode.DevInitStatus:
                    return new XcmpDevInitStatus();
                case XcmpOpCode.DevMgmtRequest:
                    return new XcmpDevMgmtRequest();
                case XcmpOpCode.DevMgmtReply:
                    return new XcmpDevMgmtReply();
                case XcmpOpCode.ShutDownRequest:
                    return new XcmpShutDownRequest();
                default:
                    return null;
            }
        }
    }
}
