using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// A data transfer request: flash access open/close, data session start/end, or a single data
    /// unit (a self test carries its SelfTestType as the one data byte).
    /// </summary>
    public class XcmpDataRequest : XcmpMessage
    {
        public XcmpDataRequest() : base(XcmpOpCode.DataRequest)
        {
            Data = new byte[0];
        }

        public DataTransferFunction Function { get; set; }

        [StructField(Order = 1)]
        public byte FunctionValue
        {
            get { return (byte)Function; }
            set { Function = (DataTransferFunction)value; }
        }

        public DataProtocol Protocol { get; set; }

        [StructField(Order = 2)]
        public byte ProtocolValue
        {
            get { return (byte)Protocol; }
            set { Protocol = (DataProtocol)value; }
        }

        [StructField(Order = 3)]
        public byte SessionID { get; set; }

        [StructField(Order = 4)]
        public ushort DataLength
        {
            get { return (ushort)Data.Length; }
            set { Data = new byte[value]; }
        }

        [StructField(Order = 5)]
        public byte[] Data { get; set; }
    }
}
