/*
 * Holds what is known about one radio: USB and driver details, addresses, CAI network IDs,
 * firmware versions and position. Setting ID or CaiNetworkID recomputes CaiIPAddress through
 * Pritatro.Util, and setting ID also rebuilds DeviceName, so the order of those assignments
 * decides the final values. The pair ID and CaiNetworkID is the identity for both equality and
 * sorting. ReadXml and WriteXml store the radio as attributes of one element and accept IP
 * addresses in either integer or dotted form.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Net;
using Pritatro;

namespace Garlevik
{
    [Serializable]
    [XmlRootAttribute("Radios")]
    public class RadioInfo : IEquatable<RadioInfo>, IComparable, IXmlSerializable
    {
        #region Member Variables
        [XmlIgnore]
        public string PnpDeviceID { get; set; }
        [XmlIgnore]
        public string DeviceName { get; set; }
        [XmlIgnore]
        public string Service { get; set; }
        [XmlIgnore]
        public string DriverPath { get; set; }
        [XmlIgnore]
        public string InfName { get; set; }

        /// <summary>
        /// True only while ID is 0.
        /// </summary>
        public bool AllowEdit
        {
            get { return ID == 0; }
        }

        [XmlIgnore]
        private IPAddress _localIPAddress;
        /// <summary>
        /// The setter ignores null, so once set the address can be replaced but never cleared, and
        /// a null lookup result does not erase an earlier value.
        /// </summary>
        public IPAddress LocalIPAddress
        {
            get
            {
                return _localIPAddress;
            }

            set
            {
                if (value != null)
                {
                    _localIPAddress = value;
                }
            }
        }

        [XmlIgnore]
        public IPAddress PeripheralIPAddress { get; set; }
        [XmlIgnore]
        public RadioType Type { get; set; }
        [XmlIgnore]
        public bool RouteAdded { get; set; }
        [XmlIgnore]
        public string SerialNumber { get; set; }
        [XmlIgnore]
        public string RadioFwVer { get; set; }
        [XmlIgnore]
        public string GobFWVer { get; set; }
        [XmlIgnore]
        public string GobHWVer { get; set; }
        [XmlIgnore]
        public StartVectorAddress GOBActiveApp { get; set; }

        private int _id;
        [XmlIgnore]
        public int ID
        {
            get
            {
                return _id;
            }

            // With a nonzero CAI network ID, the CAI address is derived from it and this ID, and
            // the name becomes "address / ID"; with 0 the address is cleared and the name is just
            // the ID, e.g. "42". Any DeviceName set earlier is replaced.
            set
            {
                _id = value;
                if (_caiNetworkID != 0)
                {
                    _caiIPAddress = Pritatro.Util.GetIPAddress(_caiNetworkID, _id);
                    DeviceName = CaiIPAddress + " / " + _id;
                }
                else
                {
                    _caiIPAddress = null;
                    DeviceName = _id.ToString();
                }

            }
        }

        private IPAddress _caiIPAddress;
        [XmlIgnore]
        public IPAddress CaiIPAddress
        {
            get
            {
                return _caiIPAddress;
            }

            set
            {
                _caiIPAddress = value;
            }
        }

        private byte _caiNetworkID;
        [XmlIgnore]
        public byte CaiNetworkID
        {
            get
            {
                return _caiNetworkID;
            }
            // Recomputes the CAI address from the current ID but leaves DeviceName alone, so
            // setting it after ID keeps a name built with the previous network ID.
            set
            {
                _caiNetworkID = value;
                
                // Calculate the new IP address
                if (_caiNetworkID != 0)
                {
                    
                    _caiIPAddress = Pritatro.Util.GetIPAddress(value, ID);
                }
                else
                {
                    _caiIPAddress = null;
                }

            }
        }
        
        [XmlIgnore]
        public byte CaiGroupNetworkID { get; set; }
        [XmlIgnore]
        public double Longitude { get; set; }
        [XmlIgnore]
        public double Latitude { get; set; }
        [XmlIgnore]
        public double LevelOfConfidence { get; set; }

        [XmlIgnore]
        public Garlevik.Xnl.Messages.SysmapDevice[] SysmapArray { get; set; }
        #endregion

        #region Constructor

        public RadioInfo()
        {
            // Set while ID is still 0, so CaiIPAddress is the one derived for network 12 and ID 0.
            CaiNetworkID = 12; //default
            CaiGroupNetworkID = 225;
            DeviceName = "Unknown";
            this.RouteAdded = false;
            Type = RadioType.UNKNOWN;
            Service = "Unknown";                        
        }

        public RadioInfo(int id, byte netID, byte grpNetID, string name)
        {
            // ID is set while the network ID is still 0, so it first clears CaiIPAddress and names
            // the radio by ID; CaiNetworkID then derives the address, and DeviceName is rebuilt
            // from it. With netID 0 the address stays null and the name begins with " / ".
            ID = id;
            CaiNetworkID = netID;
            CaiGroupNetworkID = grpNetID;
            DeviceName = CaiIPAddress + " / " + ID;
            PnpDeviceID = string.Empty;
            Service = string.Empty;
            DriverPath = string.Empty;
            InfName = string.Empty;
            Type = RadioType.UNKNOWN;
            
        }
        #endregion
        #region IComparable Members
        /// <summary>
        /// The name argument is replaced: an UNKNOWN radio is named by its CAI address and any
        /// other by its local address, followed by " / " and the ID. That address must be non-null,
        /// since ToString is called on it.
        /// </summary>
        public void UpdateRadioData(int id, byte netID, byte grpID, string name)
        {
            ID = id;
            CaiNetworkID = netID;
            CaiGroupNetworkID = grpID;

            if (Type == RadioType.UNKNOWN)
            {
                name = CaiIPAddress.ToString();
            }
            else
            {
                name = LocalIPAddress.ToString();
            }

            DeviceName = name + " / " + ID;
        }

        /// <summary>
        /// Orders by ID and then by CaiNetworkID, e.g. (5, 12) comes before (5, 13) and after (4,
        /// 200); the argument must be a RadioInfo, as it is cast directly.
        /// </summary>
        public int CompareTo(object obj)
        {
            RadioInfo ri = (RadioInfo)obj;
            int byID = ID.CompareTo(ri.ID);
            return byID != 0 ? byID : CaiNetworkID.CompareTo(ri.CaiNetworkID);
        }
        #endregion

        #region IEquatable<RadioInfo> Members

        /// <summary>
        /// Uses the same key as CompareTo, so radios that are equal here compare as 0; all other
        /// fields are ignored.
        /// </summary>
        public bool Equals(RadioInfo ri)
        {
            return 
                this.ID.Equals(ri.ID) &&
                this.CaiNetworkID.Equals(ri.CaiNetworkID);
        }
                
        #endregion
        #region IXmlSerializable Members

        /// <summary>
        /// Returns null, as IXmlSerializable implementations normally do.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads attributes of the current element; a missing attribute comes back null, which
        /// Convert turns into 0 or false, so a missing Type gives PORTABLE.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            this.PnpDeviceID = reader["PnpDeviceID"];
            this.Service = reader["Service"];
            this.DriverPath = reader["DriverPath"];
            this.InfName = reader["InfName"];
            
            // LocalIPAddress ignores null, so an unparsable value keeps the address already held.
            this.LocalIPAddress = ReadIpAddress(reader["LocalIPAddress"]);
            this.PeripheralIPAddress = ReadIpAddress(reader["PeripheralIPAddress"]);
            this.CaiIPAddress = ReadIpAddress(reader["CaiIPAddress"]);

            
            Type = (RadioType)Convert.ToInt32(reader["Type"]);
            this.RouteAdded = Convert.ToBoolean(reader["RouteAdded"]);
            // Order matters. ID and then CaiNetworkID recompute CaiIPAddress, replacing the value
            // read above, and ID rebuilds DeviceName, so the stored name is read after them.
            this.ID = Convert.ToInt32(reader["ID"]);
            this.CaiNetworkID = Convert.ToByte(reader["CaiNetworkID"]);
            this.DeviceName = reader["DeviceName"];
            this.CaiGroupNetworkID = Convert.ToByte(reader["CaiGroupNetworkID"]);

            // Moves the reader past this element so the caller can go on to the next one.
            reader.Read();
        }

        /// <summary>
        /// Parses ipstr as an unsigned integer or an IP address string and returns the IP.
        /// 
        /// </summary>
        /// <param name="ipstr"></param>
        /// <returns></returns>
        IPAddress ReadIpAddress(string ipstr)
        {
            uint ip;
            // Check if the string is an unsigned integer (old data file)
            if (UInt32.TryParse(ipstr, out ip))
            {
                return (ip != 0 ? new IPAddress(ToByteArray(ip)) : null);
            }
            else
            {
                // Check to see if the string is an IP address.
                bool valid = Pritatro.Util.ValidIP(ipstr);
                return valid ? IPAddress.Parse(ipstr) : null;
            }
        }
                       

        /// <summary>
        /// Writes every value as an attribute, null addresses as empty strings and Type as its
        /// integer, in the form ReadXml expects; SerialNumber, the version fields and the position
        /// values are not written.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("PnpDeviceID", this.PnpDeviceID);
            writer.WriteAttributeString("DeviceName", this.DeviceName);
            writer.WriteAttributeString("Service", this.Service);
            writer.WriteAttributeString("DriverPath", this.DriverPath);
            writer.WriteAttributeString("InfName", this.InfName);

            string ipAsString;
            ipAsString = this.LocalIPAddress != null ? (this.LocalIPAddress.ToString()) : "";
            writer.WriteAttributeString("LocalIPAddress", ipAsString);
            
            ipAsString = this.PeripheralIPAddress != null ? (this.PeripheralIPAddress.ToString()) : "";
            writer.WriteAttributeString("PeripheralIPAddress",ipAsString );

            ipAsString = this.CaiIPAddress != null ? (this.CaiIPAddress.ToString()) : "";
            writer.WriteAttributeString("CaiIPAddress",ipAsString );
            

            writer.WriteAttributeString("Type", ((int)Type).ToString());
            writer.WriteAttributeString("RouteAdded", this.RouteAdded.ToString());
            writer.WriteAttributeString("ID", this.ID.ToString());
            writer.WriteAttributeString("CaiNetworkID", this.CaiNetworkID.ToString());
            writer.WriteAttributeString("CaiGroupNetworkID", this.CaiGroupNetworkID.ToString());
        }


        /// <summary>
        /// Inverse of ToByteArray: bytes[0] is the low byte, so {127, 0, 0, 1} gives 0x0100007F.
        /// </summary>
        private uint ToUInt(byte[] bytes)
        {
            return ((uint)bytes[3] << 24 | (uint)bytes[2] << 16 | (uint)bytes[1] << 8 | (uint)bytes[0]);
        }

        /// <summary>
        /// Splits ip low byte first into bytes 0 to 3, the order IPAddress reads as its first to
        /// last octet.
        /// </summary>
        private byte[] ToByteArray(uint ip)
        {
            byte[] ba = new byte[4];
            ba[0] = (byte)(ip & 0xFF);
            ba[1] = (byte)((ip >> 8) & 0xFF);
            ba[2] = (byte)((ip >> 16) & 0xFF);
            ba[3] = (byte)((ip >> 24) & 0xFF);
            return ba;
        }
        #endregion

    }
}
