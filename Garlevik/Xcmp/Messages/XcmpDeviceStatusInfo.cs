using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// A device's type and its descriptors, as pairs of attribute and value bytes.
    /// </summary>
    public class XcmpDeviceStatusInfo
    {
        public XcmpDeviceStatusInfo()
        {
            Descriptors = new byte[0];
        }

        public DeviceType DevType { get; set; }

        [StructField(Order = 1)]
        public byte DevTypeValue
        {
            get { return (byte)DevType; }
            set { DevType = (DeviceType)value; }
        }

        [StructField(Order = 2)]
        public byte DescriptorCount
        {
            get { return (byte)(Descriptors.Length / 2); }
            set { Descriptors = new byte[value * 2]; }
        }

        [StructField(Order = 3)]
        public byte[] Descriptors { get; set; }

        /// <summary>
        /// The value of the given attribute; 0 when the device does not list it.
        /// </summary>
        public byte GetDeviceDescriptorValue(XcmpDeviceAttribute attribute)
        {
            for (int i = 0; i + 1 < Descriptors.Length; i += 2)
            {
                if (Descriptors[i] == (byte)attribute)
                {
                    return Descriptors[i + 1];
                }
            }
            return 0;
        }
    }
}
