namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// Broadcast by the radio right after the XNL login: the device's type and descriptors.
    /// </summary>
    public class XcmpDevInitStatus : XcmpMessage
    {
        public XcmpDevInitStatus() : base(XcmpOpCode.DevInitStatus)
        {
            DeviceStatusInfo = new XcmpDeviceStatusInfo();
        }

        public XcmpDeviceStatusInfo DeviceStatusInfo { get; set; }

        protected override object[] Parts
        {
            get { return new object[] { this, DeviceStatusInfo }; }
        }
    }
}
