using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// Device management: a function (e.g. GobReset) for a device, with its device number and a value byte.
    /// </summary>
    public class XcmpDevMgmtRequest : XcmpMessage
    {
        public XcmpDevMgmtRequest() : base(XcmpOpCode.DevMgmtRequest)
        {
        }

        public DeviceType DevType { get; set; }

        [StructField(Order = 1)]
        public byte DevTypeValue
        {
            get { return (byte)DevType; }
            set { DevType = (DeviceType)value; }
        }

        public GobFunction Function { get; set; }

        [StructField(Order = 2)]
        public byte FunctionValue
        {
            get { return (byte)Function; }
            set { Function = (GobFunction)value; }
        }

        [StructField(Order = 3)]
        public byte DeviceNumber { get; set; }

        [StructField(Order = 4)]
        public byte Value { get; set; }
    }
}
