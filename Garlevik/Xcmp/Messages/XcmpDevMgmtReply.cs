/*
 * Decodes the answer to a device management request: a result byte, then the function it answers,
 * each kept both as its enum and as the raw byte on the wire.
 */
using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    public class XcmpDevMgmtReply : XcmpMessage
    {
        public XcmpDevMgmtReply() : base(XcmpOpCode.DevMgmtReply)
        {
        }

        public ResultCodes Result { get; set; }

        [StructField(Order = 1)]
        public byte ResultValue
        {
            get { return (byte)Result; }
            set { Result = (ResultCodes)value; }
        }

        public GobFunction Function { get; set; }

        [StructField(Order = 2)]
        public byte FunctionValue
        {
            get { return (byte)Function; }
            set { Function = (GobFunction)value; }
        }
    }
}
