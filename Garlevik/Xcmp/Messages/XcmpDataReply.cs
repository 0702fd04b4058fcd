using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// The answer to a data request; SessionID is the session the radio opened or used.
    /// </summary>
    public class XcmpDataReply : XcmpMessage
    {
        public XcmpDataReply() : base(XcmpOpCode.DataReply)
        {
        }

        public DataTransferFunction Function { get; set; }

        [StructField(Order = 1)]
        public byte FunctionValue
        {
            get { return (byte)Function; }
            set { Function = (DataTransferFunction)value; }
        }

        public ResultCodes Result { get; set; }

        [StructField(Order = 2)]
        public byte ResultValue
        {
            get { return (byte)Result; }
            set { Result = (ResultCodes)value; }
        }

        [StructField(Order = 3)]
        public byte SessionID { get; set; }
    }
}
