using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// Asks the radio to shut down; the radio closes the link without a reply.
    /// </summary>
    public class XcmpShutDownRequest : XcmpMessage
    {
        public XcmpShutDownRequest() : base(XcmpOpCode.ShutDownRequest)
        {
        }

        public ShutDownFunction Function { get; set; }

        [StructField(Order = 1)]
        public byte FunctionValue
        {
            get { return (byte)Function; }
            set { Function = (ShutDownFunction)value; }
        }

        public ShutdownReason Reason { get; set; }

        [StructField(Order = 2)]
        public byte ReasonValue
        {
            get { return (byte)Reason; }
            set { Reason = (ShutdownReason)value; }
        }

        [StructField(Order = 3)]
        public byte Option { get; set; }
    }
}
