using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// Data sent within a session, either way, without a reply of its own.
    /// </summary>
    public class XcmpDataBroadcast : XcmpMessage
    {
        public XcmpDataBroadcast() : base(XcmpOpCode.DataBroadcast)
        {
            DataPayload = new XcmpDataPayload();
        }

        public DataSessionState State { get; set; }

        [StructField(Order = 1)]
        public byte StateValue
        {
            get { return (byte)State; }
            set { State = (DataSessionState)value; }
        }

        public XcmpDataPayload DataPayload { get; set; }

        protected override object[] Parts
        {
            get { return new object[] { this, DataPayload }; }
        }
    }
}
