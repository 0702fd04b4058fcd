using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// Asks the addressed device for a version; Data carries any extra request bytes (none by default).
    /// </summary>
    public class XcmpVersionInfoRequest : XcmpMessage
    {
        public XcmpVersionInfoRequest() : base(XcmpOpCode.VersionInfoRequest)
        {
            Data = new byte[0];
        }

        public VerInfoDeviceType InfoType { get; set; }

        [StructField(Order = 1)]
        public byte InfoTypeValue
        {
            get { return (byte)InfoType; }
            set { InfoType = (VerInfoDeviceType)value; }
        }

        [StructField(Order = 2)]
        public ushort DataLength
        {
            get { return (ushort)Data.Length; }
            set { Data = new byte[value]; }
        }

        [StructField(Order = 3)]
        public byte[] Data { get; set; }
    }
}
