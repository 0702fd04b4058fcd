using System.Collections.Generic;
using Pritatro;

namespace Garlevik.Xnl.Messages
{
    /// <summary>
    /// One device of the radio's system map: its logical identifier (device type in bits 8-15) and XNL address.
    /// </summary>
    public class SysmapDevice
    {
        [StructField(Order = 1)]
        public ushort LogicalIdentifier { get; set; }
        [StructField(Order = 2)]
        public ushort XNLAddress { get; set; }

        /// <summary>
        /// The payload of a SysMapBroadcast: four bytes per device, in network order.
        /// </summary>
        public static byte[] ToPayload(SysmapDevice[] devices)
        {
            byte[] data = new byte[devices.Length * 4];
            for (int i = 0; i < devices.Length; i++)
            {
                Util.Write(devices[i], data, i * 4, ByteOrder.Pritatro, false);
            }
            return data;
        }

        public static SysmapDevice[] FromPayload(byte[] data)
        {
            List<SysmapDevice> devices = new List<SysmapDevice>();
            for (int offset = 0; offset + 4 <= data.Length; offset += 4)
            {
                SysmapDevice device = new SysmapDevice();
                Util.Read(device, data, offset, ByteOrder.Pritatro, false);
                devices.Add(device);
            }
            return devices.ToArray();
        }
    }
}
