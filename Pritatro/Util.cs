using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace Pritatro
{
    public static class Util
    {
        const int MAX_ID = 16776415;
        const int MAX_CAPACITY_PLUS_ID = 65535;

        static PropertyInfo[] StructFields(object instance)
        {
            return instance.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.IsDefined(typeof(StructFieldAttribute), true))
                .OrderBy(p => ((StructFieldAttribute)p.GetCustomAttributes(typeof(StructFieldAttribute), true)[0]).Order)
                .ToArray();
        }

        /// <summary>
        /// Writes the StructField properties of instance into data from offset; returns the index after the last byte.
        /// </summary>
        public static int Write(object instance, byte[] data, int offset, ByteOrder order, bool reserved)
        {
            foreach (PropertyInfo p in StructFields(instance))
            {
                object value = p.GetValue(instance, null);
                byte[] bytes;
                if (p.PropertyType == typeof(byte))
                {
                    bytes = new byte[] { (byte)value };
                }
                else if (p.PropertyType == typeof(ushort))
                {
                    bytes = ReverseBytes(BitConverter.GetBytes((ushort)value), order);
                }
                else
                {
                    bytes = (byte[])value;
                }
                Array.Copy(bytes, 0, data, offset, bytes.Length);
                offset += bytes.Length;
            }
            return offset;
        }

        /// <summary>
        /// Reads the StructField properties of instance from data at offset, each setter running before the next
        /// getter; returns the index after the last byte.
        /// </summary>
        public static int Read(object instance, byte[] data, int offset, ByteOrder order, bool reserved)
        {
            foreach (PropertyInfo p in StructFields(instance))
            {
                if (p.PropertyType == typeof(byte))
                {
                    p.SetValue(instance, data[offset], null);
                    offset++;
                }
                else if (p.PropertyType == typeof(ushort))
                {
                    byte[] bytes = new byte[] { data[offset], data[offset + 1] };
                    p.SetValue(instance, BitConverter.ToUInt16(ReverseBytes(bytes, order), 0), null);
                    offset += 2;
                }
                else
                {
                    byte[] bytes = new byte[((byte[])p.GetValue(instance, null)).Length];
                    Array.Copy(data, offset, bytes, 0, bytes.Length);
                    p.SetValue(instance, bytes, null);
                    offset += bytes.Length;
                }
            }
            return offset;
        }

        /// <summary>
        /// Converts host-order bytes to the given order, in place, and returns them.
        /// </summary>
        public static byte[] ReverseBytes(byte[] data, ByteOrder order = ByteOrder.Pritatro)
        {
            if ((order == ByteOrder.Pritatro) == BitConverter.IsLittleEndian)
            {
                Array.Reverse(data);
            }
            return data;
        }

        /// <summary>
        /// net.(id>>16).(id>>8).id
        /// </summary>
        public static IPAddress GetIPAddress(byte net, int id)
        {
            return new IPAddress(new byte[] { net, (byte)(id >> 16), (byte)(id >> 8), (byte)id });
        }

        public static void GetNetworkIDAndGarlevikID(IPAddress address, out byte networkId, out int radioId)
        {
            byte[] bytes = address.GetAddressBytes();
            networkId = bytes[0];
            radioId = (bytes[1] << 16) | (bytes[2] << 8) | bytes[3];
        }

        /// <summary>
        /// The local address this machine sends from toward peer:port (a UDP connect sends nothing).
        /// </summary>
        public static IPAddress LocalAddressToward(IPAddress peer, int port)
        {
            using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                s.Connect(peer, port);
                return ((IPEndPoint)s.LocalEndPoint).Address;
            }
        }

        public static string PreviousIP(string ip)
        {
            byte[] bytes = IPAddress.Parse(ip).GetAddressBytes();
            bytes[3]--;
            return new IPAddress(bytes).ToString();
        }

        public static string IncreaseNetNumber(string ip)
        {
            byte[] bytes = IPAddress.Parse(ip).GetAddressBytes();
            bytes[0]++;
            return new IPAddress(bytes).ToString();
        }

        public static bool ValidIP(this string ip)
        {
            string[] parts = (ip ?? string.Empty).Split('.');
            byte b;
            return parts.Length == 4 && parts.All(s => s.Length > 0 && s.All(char.IsDigit) && byte.TryParse(s, out b));
        }

        public static int IPInNumber(this string ip)
        {
            return IPAddress.Parse(ip).GetAddressBytes().Aggregate(0, (n, b) => (n << 8) | b);
        }

        public static bool ValidPortNumber(string port)
        {
            int value;
            return int.TryParse(port, out value) && value > 0 && value <= 65535;
        }

        /// <summary>
        /// Filters typed text: digits only, and the last character dropped while the ID is too large.
        /// </summary>
        public static string ValidID(string id)
        {
            id = IntOnly(id);
            return (id.Length > 0 && long.Parse(id) > MAX_ID) ? id.Substring(0, id.Length - 1) : id;
        }

        public static bool ValidID(int id, bool analog)
        {
            return id >= 1 && id <= (analog ? MAX_ID : MAX_CAPACITY_PLUS_ID);
        }

        public static string IntOnly(string text)
        {
            return new string((text ?? string.Empty).Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Filters a typed CAI network: 1-126, or the last character is dropped.
        /// </summary>
        public static string ValidNetID(string net)
        {
            int value;
            if (int.TryParse(net, out value) && (value < 1 || value > 126))
            {
                return net.Substring(0, net.Length - 1);
            }
            return net;
        }

        /// <summary>
        /// Filters a group network being typed: kept while it can still become 225-239.
        /// </summary>
        public static string ValidPartialGrpNetID(string net)
        {
            for (int value = 225; value <= 239; value++)
            {
                if (value.ToString().StartsWith(net))
                {
                    return net;
                }
            }
            return net.Substring(0, net.Length - 1);
        }

        /// <summary>
        /// The group network when it is 225-239, else empty.
        /// </summary>
        public static string ValidGrpNetID(string net)
        {
            int value;
            return (int.TryParse(net, out value) && value >= 225 && value <= 239) ? net : string.Empty;
        }

        /// <summary>
        /// The text of a TLV value (UTF-16LE), without NULs.
        /// </summary>
        public static string byteArrayDecimalToString(byte[] data)
        {
            return System.Text.Encoding.Unicode.GetString(data).Replace("\0", string.Empty);
        }

        /// <summary>
        /// Fills data from offset to its end; throws EndOfStreamException when the stream ends first.
        /// </summary>
        public static void ReadExactly(Stream stream, byte[] data, int offset)
        {
            while (offset < data.Length)
            {
                int read = stream.Read(data, offset, data.Length - offset);
                if (read <= 0)
                {
                    throw new EndOfStreamException();
                }
                offset += read;
            }
        }

        /// <summary>
        /// Runs a program and waits for it; returns its exit code.
        /// </summary>
        public static int ExecuteCommand(string program, string arguments, out string output)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.CreateNoWindow = true;
            using (Process process = Process.Start(info))
            {
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
