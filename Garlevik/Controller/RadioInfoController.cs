/*
 * Discovers radios attached to this machine and fills a RadioInfo for each. GetUsbInfo lists
 * matching Plug and Play devices through WMI, keyed by upper-cased name. GetRadioInfo then pairs
 * each network interface with an entry by its description, takes its addresses and runs
 * GetRadioXcmpInfo against it. GetRadioXcmpInfo opens an XCMP session and lets its message handler
 * drive a chain of requests, each reply sending the next, while a SysMap broadcast supplies the
 * GOB address that the later steps need. The results are read from locals captured by the handlers
 * once XCMPConnect returns, and every lookup swallows failures, so a radio that does not answer
 * keeps its defaults.
 */
using Garlevik.Xnl.Messages;
using Garlevik.Xcmp.Messages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

using Garlevik.Xcmp;

namespace Garlevik.Controller 
{
    /// <summary>
    /// Retreiving radio info (XCMP, Serial Number, etc) and USB driver info.
    /// </summary>
    public class RadioInfoController
    {
        /// <summary>
        /// Creates the single controller on first read and returns that same one on every later
        /// read.
        /// </summary>
        public static RadioInfoController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new RadioInfoController();
                }
                return (_instance);
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain a controller.
        /// </summary>
        RadioInfoController()
        {
        }

        const string UnknownRadio = "Unknown";
        const string AUTH_KEY = "XXXXXXXX XXXXXXXX XXXXXXXX XXXXXXXX";
        const string DELTA = "9E3779B9";
        /// <summary>
        /// Default XNL port, used by the one-argument GetRadioInfo and by the IPAddress overload.
        /// </summary>
        public const int XnlPort = 8002;

        /// <summary>
        /// Obtain radio information using XCMP on port 8002. Ignored if radio doesn't respond.
        /// </summary>
        /// <returns></returns>
        public ICollection<RadioInfo> GetRadioInfo(bool bluetoothPAN)
        {
            return GetRadioInfo(XnlPort, bluetoothPAN);
        }

        /// <summary>
        /// Obtain radio information using XCMP on given XNL port. Ignored if radio doesn't respond.
        /// </summary>
        /// <returns></returns>
        public ICollection<RadioInfo> GetRadioInfo(int port, bool bluetoothPAN)
        {
            // Starts from the USB list, without driver lookups; an interface that matches none of
            // its keys is ignored unless it is a tunnel.
            Dictionary<string, RadioInfo> radioInfoDictionary = GetUsbInfo(false, bluetoothPAN);
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                RadioInfo info;
                // Only the text before the first '-' is kept and trimmed, so "Radio X - Adapter"
                // gives "Radio X", upper-cased here to match the dictionary key.
                string name = ni.Description.Split('-')[0].Trim();
                if (radioInfoDictionary.TryGetValue(name.ToUpper(), out info))
                {
                    try
                    {
                        // Peripheral takes the interface's first IPv4 address and Local its first
                        // IPv4 gateway; a null gateway leaves LocalIPAddress as it was, since its
                        // setter ignores null.
                        info.PeripheralIPAddress = GetIPAddress(ni);
                        info.LocalIPAddress = GetGatewayAddress(ni);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        // Connects to LocalIPAddress, so it must come after the address lookup;
                        // any failure leaves the entry with what USB discovery gave it.
                        GetRadioXcmpInfo(info, port);
                    }
                    catch
                    {
                    }
                }
                else if (name.Contains("GARLEVIK Tunnel"))
                {
                    // A tunnel interface with no USB entry becomes an MNIS entry with ID 0, keyed
                    // by its IP string rather than by a name; the tunnel test on the name is
                    // case-sensitive.
                    info = new RadioInfo();
                    info.ID = 0;
                    info.Type = RadioType.MNIS;
                    info.PeripheralIPAddress = GetIPAddress(ni);
                    if (info.PeripheralIPAddress == null)
                    {
                        // A tunnel without an IPv4 address gives no entry.
                        continue;
                    }
                    byte[] mnisIp = info.PeripheralIPAddress.GetAddressBytes();
                    mnisIp[3]--;
                    info.LocalIPAddress = new IPAddress(mnisIp);
                    radioInfoDictionary.Add(info.PeripheralIPAddress.ToString(), info);
                }
            }

            // radio found via usb that don't respond to our inquires 
            foreach (RadioInfo r in radioInfoDictionary.Values)
            {
                if (r.Type != RadioType.MNIS && (r.ID == 0 || r.LocalIPAddress == null || string.IsNullOrEmpty(r.LocalIPAddress.ToString())))
                {
                    r.DeviceName = UnknownRadio;
                }
                else
                {
                    r.DeviceName = r.LocalIPAddress + " / " + r.ID;
                }
            }

            // Returns the dictionary's value collection, with USB entries and tunnel entries
            // together.
            return radioInfoDictionary.Values;
        }

        #region Helper Methods
        /// <summary>
        /// Returns the first IPv4 unicast address in enumeration order, or null when there is none;
        /// IPv6 addresses are skipped.
        /// </summary>
        private IPAddress GetIPAddress(NetworkInterface ni)
        {
            IPAddress ipAddress = null;
            foreach (UnicastIPAddressInformation uni in ni.GetIPProperties().UnicastAddresses)
            {
                if (uni.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipAddress = uni.Address;
                    break;
                }
            }

            return ipAddress;
        }

        /// <summary>
        /// Same scan as GetIPAddress over the gateway list: the first IPv4 gateway, or null.
        /// </summary>
        private IPAddress GetGatewayAddress(NetworkInterface ni)
        {
            IPAddress ipAddress = null;
            foreach (GatewayIPAddressInformation uni in ni.GetIPProperties().GatewayAddresses)
            {
                if (uni.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipAddress = uni.Address;
                    break;
                }
            }
            return ipAddress;
        }

        /// <summary>
        /// Prepares a value for a single-quoted WQL string: backslashes are doubled first and only
        /// then do quotes get a backslash, so the added backslashes are not doubled again; e.g. a'b
        /// becomes a\'b, and null becomes empty.
        /// </summary>
        private static string EscapeWql(string value)
        {
            return value == null ? string.Empty : value.Replace("\\", "\\\\").Replace("'", "\\'");
        }
        #endregion

        #region Addressable Devices
        /// <summary>
        /// Obtain Gob Address From SysMap Array
        /// </summary>
        /// <param name="connectedDevices"></param>
        /// <returns>GOB Address</returns>
        public ushort GetGobAddress(SysmapDevice[] connectedDevices)
        {
            // Zero means no GOB was found, and GetRadioXcmpInfo then skips the GOB steps; a null
            // array also ends in zero because the exception is swallowed.
            ushort gobAddress = 0;
            try
            {
                foreach (SysmapDevice connectedDevice in connectedDevices)
                {
                    // The sub-ID is bits 8 to 15 of LogicalIdentifier, e.g. 0x1234 gives 0x12; the
                    // first device whose sub-ID equals DeviceType.GOB wins.
                    int subID = ((connectedDevice.LogicalIdentifier >> 8) & 0xFF);

                    if (subID == (int)DeviceType.GOB) // the Addressable Device for GOB
                    {
                        gobAddress = connectedDevice.XNLAddress;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
                      
            return gobAddress;
        }
        #endregion

        #region xCMP Methods
        /// <summary>
        /// Connect to the radio
        /// </summary>
        /// <param name="xcmp"></param>
        /// <param name="ipConnect">IP to connect to</param>
        /// <param name="port">port to use</param>
        private void XCMPConnect(Xcmp.Xcmp xcmp, string ipConnect, int port)
        {
            try
            {
                // The handlers registered by the caller carry out the whole exchange before
                // Join(15000) returns, and anything they have not finished by then stays unset;
                // Disconnect then ends the session even if the chain stopped partway, and any
                // exception just ends it.
                xcmp.Connect(ipConnect, port, AUTH_KEY, DELTA);
                xcmp.Join(15000);
                xcmp.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Get Radio XCmp Info
        /// </summary>
        /// <param name="ri"></param>
        /// <param name="port"></param>
        public void GetRadioXcmpInfo(RadioInfo ri, int port)
        {
            // One session per call; the handlers below close over this instance and the locals
            // that follow, filling them as replies arrive.
            Xcmp.Xcmp xcmp = new Xcmp.Xcmp();

            string radioFwVer = string.Empty;
            // These stay null until the GOB steps answer; any value still null or empty at the end
            // is reported as "Can not be read".
            string gobFWVer = null;
            string gobHWVer = null;
            StartVectorAddress activeApp = StartVectorAddress.Unknown;
            // Set by the SysMap handler; zero makes the chain stop after the radio firmware
            // version.
            ushort gobAddress = 0;

            #region Local State Definitions
            // Tells which request a VersionInfo reply answers, since those replies carry no step
            // of their own; it is set just before each version request.
            LocalState localState = LocalState.None;
            #endregion

            #region Message Method Delegates
            // Request chain: RadioId, SerialNumber, radio version, GOB hardware version, GOB
            // third-party app version, flash access open, GetActiveApp broadcast, flash access
            // close, Disconnect; the part from the GOB hardware version on runs only when
            // gobAddress is nonzero.
            XcmpMessageReceived onMessageReceivedDelegate = (XcmpMessage message, Object state) =>
            {
                if (message is XcmpRadioStatusReply)
                {
                    XcmpRadioStatusReply msg = (XcmpRadioStatusReply)message;

                    switch (msg.Condition)
                    {
                        case StatusCondition.RadioId:
                            // Setting ID makes RadioInfo rebuild DeviceName, and CaiIPAddress too
                            // when a CAI network ID is set, so the next request carries the new
                            // name.
                            ri.ID = msg.RadioID;

                            xcmp.DeviceDiscovery.SendXcmpRadioStatusRequest(StatusCondition.SerialNumber, ri.DeviceName);
                            break;
                        case StatusCondition.SerialNumber:
                            ri.SerialNumber = msg.SerialNumber.Replace("\0", string.Empty);

                            // The state is set before the request so that the reply is taken as
                            // the radio firmware version.
                            localState = LocalState.RadioFWVersion;
                            xcmp.DeviceDiscovery.SendVerInfoRequest(VerInfoDeviceType.Radio, 0);
                            break;
                        case StatusCondition.ModelNumber:
                            break;
                        case StatusCondition.ModeCondition:
                            break;
                        case StatusCondition.NetId:
                            break;
                        case StatusCondition.GroupNetId:
                            break;
                        case StatusCondition.RemoteStatus:
                            break;
                        case StatusCondition.DeviceType:
                            break;
                        default:
                            break;
                    }
                }
                else if (message is XcmpVersionInfoReply)
                {
                    switch (localState)
                    {
                        case LocalState.RadioFWVersion:
                            ProcessXcmpVerInfoReply(message, out radioFwVer);

                            // gobAddress comes from the SysMap broadcast; if none has arrived by
                            // now the chain ends here.
                            if (gobAddress != 0)
                            {
                                localState = LocalState.GOBHWVersion;
                                xcmp.DeviceDiscovery.SendVerInfoRequest(VerInfoDeviceType.GOBI2C3, gobAddress);
                            }
                            else
                            {
                                xcmp.Disconnect();
                            }

                            break;
                        case LocalState.GOBHWVersion:
                            ProcessXcmpVerInfoReply(message, out gobHWVer);

                            localState = LocalState.GOBFWVersion;
                            // The ThirdPartyApp version is what gets stored as the GOB firmware
                            // version.
                            xcmp.DeviceDiscovery.SendVerInfoRequest(VerInfoDeviceType.ThirdPartyApp, gobAddress);

                            break;
                        case LocalState.GOBFWVersion:
                            ProcessXcmpVerInfoReply(message, out gobFWVer);

                            // Opens flash access on the GOB; ProcessXcmpDataReply answers the
                            // reply by asking for the active app.
                            xcmp.DataTransfer.SendXcmpDataRequest(DataTransferFunction.FlashCAccessOpen,
                                DataProtocol.GobFlash, 0, gobAddress, null);

                            
                            break;
                        case LocalState.None:
                            break;
                    }
                }
                else if (message is XcmpDataReply)
                {
                    // Handles the replies to both the open and the close steps of flash access.
                    ProcessXcmpDataReply(message, xcmp, gobAddress, null);
                }
                else if (message is XcmpDataBroadcast)
                {
                    XcmpDataBroadcast dataBroadcast = (XcmpDataBroadcast)message;
                    if (dataBroadcast.DataPayload.PayloadLength > 0)
                    {
                        if (dataBroadcast.DataPayload.Payload[0] == (byte)GobFlashMessageType.GetActiveApp)
                        {
                            // A payload starting with 0x08 carries the active app. A second byte
                            // of 0x01 gives GobBootLoader, and any other value gives ThirdParty.
                            activeApp = dataBroadcast.DataPayload.Payload[1] == 0x01 ? StartVectorAddress.GobBootLoader : StartVectorAddress.ThirdParty;
                        }
                    }
                    // Every data broadcast, whatever its content, is answered by closing flash
                    // access with its session ID; the reply to the close then disconnects.
                    xcmp.DataTransfer.SendXcmpDataRequest(DataTransferFunction.FlashCAccessClose, DataProtocol.Ascii, dataBroadcast.DataPayload.SessionID, gobAddress, null);
                }
                else if (message is XcmpDevInitStatus)
                {
                    XcmpDevInitStatus devInfo = (XcmpDevInitStatus)message;
                    if (devInfo.DeviceStatusInfo != null && devInfo.DeviceStatusInfo.DevType == DeviceType.Radio)
                    {
                        byte radioKind = devInfo.DeviceStatusInfo.GetDeviceDescriptorValue(XcmpDeviceAttribute.RadioType);
                        // Descriptor value 0 is taken as mobile and every other value as portable.
                        if (radioKind == 0)
                        {
                            ri.Type = RadioType.MOBILE;
                        }
                        else
                        {
                            ri.Type = RadioType.PORTABLE;
                        }
                    }
                }
            };
            #endregion

            #region OnConnect() Delegate Method
            // The message handler is attached only once the connection is up, and the first
            // request sent from here starts the chain.
            xcmp.OnConnect += new XcmpConnectionDelegate(() =>
            {
                xcmp.OnMessageReceived += onMessageReceivedDelegate; 
                xcmp.DeviceDiscovery.SendXcmpRadioStatusRequest(StatusCondition.RadioId, ri.DeviceName);
            });
            #endregion

            // Register SysMap Delegate
            xcmp.OnSysMapBroadcast += new XcmpSysMapBroadcastDelegate(
                delegate(SysmapDevice[] connectedDevices)
                {
                    // Keeps the SysMap on the RadioInfo and derives the GOB address from it, which
                    // the version step reads later.
                    ri.SysmapArray = connectedDevices;
                    gobAddress = GetGobAddress(connectedDevices);
                });

            // Connect to device
            XCMPConnect(xcmp, ri.LocalIPAddress.ToString(), port);

            // These lines run after the session has ended, so they copy whatever the handlers
            // managed to fill, with embedded NUL characters removed.
            ri.GOBActiveApp = activeApp;
            ri.RadioFwVer = string.IsNullOrEmpty(radioFwVer) ? "Can not be read" : radioFwVer.Replace("\0", string.Empty);
            ri.GobFWVer = string.IsNullOrEmpty(gobFWVer) ? "Can not be read" : gobFWVer.Replace("\0", string.Empty);
            ri.GobHWVer = string.IsNullOrEmpty(gobHWVer) ? "Can not be read" : gobHWVer.Replace("\0", string.Empty);
        }

        private void ProcessXcmpVerInfoReply(XcmpMessage message, out string value)
        {
            XcmpVersionInfoReply versionInfoReply = (XcmpVersionInfoReply)message;
            // Any result other than Ok gives null, which the caller reports as "Can not be read".
            if (versionInfoReply.Result == ResultCodes.Ok)
            {
                value = versionInfoReply.Value;
            }
            else
            {
                value = null;
            }
        }
      
        /// <summary>
        /// Process xCMP Data Reply
        /// </summary>
        /// <param name="message"></param>
        /// <param name="xcmp"></param>
        /// <param name="destinationAddress"></param>
        private void ProcessXcmpDataReply(XcmpMessage message, IXcmp xcmp, ushort destinationAddress, object state)
        {
            XcmpDataReply xcmpDataReply = (XcmpDataReply)message;

            // Only the two flash access functions are acted on; after a failed open nothing more
            // is sent, so the session ends when Join returns.
            if (xcmpDataReply.Function == DataTransferFunction.FlashCAccessOpen)
            {
                if (xcmpDataReply.Result == ResultCodes.Ok)
                {
                    // Asks the GOB for its active app in the session just opened, with a four-byte
                    // zero payload; the answer comes back as an XcmpDataBroadcast.
                    xcmp.DataTransfer.SendXcmpDataBroadcast(
                      DataSessionState.Running,
                      xcmpDataReply.SessionID,
                      GobFlashMessageType.GetActiveApp,
                      destinationAddress,
                      BitConverter.GetBytes(0));

                }
            }
            else if (xcmpDataReply.Function == DataTransferFunction.FlashCAccessClose)
            {
                xcmp.Disconnect();
            }
        }
        #endregion
        #region USB/Driver Methods
        /// <summary>
        /// Gets all connected USB devices. Dictionary is read from, copied and returned.
        /// </summary>
        private Dictionary<string, RadioInfo> GetUsbInfo(bool DriverInfo, bool BluetoothPan)
        {
            // A new dictionary on each call, holding one RadioInfo per matching Plug and Play
            // device.
            Dictionary<string, RadioInfo> radioDictionary = new Dictionary<string, RadioInfo>();
            string vendorProductID = string.Empty;

            // Matches vendor ID 0CAD with product IDs 1020 to 1027; [_] stands for a literal
            // underscore, since _ alone is a WQL LIKE wildcard.
            string query = "SELECT PNPDeviceID, Name, Service FROM Win32_PnPEntity WHERE PNPDeviceID LIKE '%VID[_]0CAD&PID[_]102[0-7]%'";
            // With BluetoothPan set, devices served by BthPan are included as well.
            if (BluetoothPan)
                query += " OR Service = 'BthPan'";

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            RadioInfo info = null;

            using (ManagementObjectSearcher devices = searcher)
            using (ManagementObjectCollection found = devices.Get())
            foreach (ManagementObject o in found)
            {                
                info = new RadioInfo();
                // A WMI property may be null, and each one is then stored as an empty string.
                info.PnpDeviceID = o["PNPDeviceID"] != null ? o["PNPDeviceID"].ToString() : string.Empty;
                info.DeviceName = o["Name"] != null ? o["Name"].ToString() : string.Empty;
                info.Service = o["Service"] != null ? o["Service"].ToString() : string.Empty;
                info.DriverPath = info.InfName = string.Empty;
                info.Type = RadioType.UNKNOWN;

                vendorProductID = info.PnpDeviceID;
                vendorProductID = vendorProductID.Substring(vendorProductID.IndexOf("PID_") + 4, 4);
                
                // Driver lookups run only when DriverInfo is true; GetRadioInfo passes false, so
                // DriverPath and InfName stay empty there.
                if (DriverInfo)
                {
                    
                    // The service name is escaped before it goes between quotes, and the paths of
                    // all matching drivers are appended one after another.
                    query = "SELECT PathName FROM Win32_SystemDriver WHERE Name='" + EscapeWql(info.Service) + "'";
                    using (searcher = new ManagementObjectSearcher(query))
                    using (ManagementObjectCollection drivers = searcher.Get())
                    foreach (ManagementObject os in drivers)
                    {
                        info.DriverPath += os["PathName"];
                    }
                }

                if (DriverInfo)
                {
                    // The signed-driver lookup goes by friendly name, not by PnP ID.
                    query = "SELECT InfName FROM Win32_PnPSignedDriver WHERE FriendlyName='" + EscapeWql(info.DeviceName) + "'";
                    using (searcher = new ManagementObjectSearcher(query))
                    using (ManagementObjectCollection drivers = searcher.Get())
                    foreach (ManagementObject os in drivers)
                    {
                        info.InfName += os["InfName"];
                    }
                }

                // Devices of one name share one entry, the last one found.
                radioDictionary[info.DeviceName.ToUpper()] = info;
            }
            return radioDictionary;
        }
        #endregion

        /// <summary>
        /// Obtain information about radio's operation mode, XCMP, Serial Number, etc via XNL.
        /// Ignored if radio doesn't respond.
        /// </summary>
        /// <param name="address">IPAddress of the MESB we are connecting to</param>
        /// <param name="caiNetID">Cai NetworkId of the MESB we are connecting to, 0 is not set</param>
        /// <param name="caiGroupNetID">Cai GroupNetworkId of the MESB we are connecting to, 0 is not set</param>
        /// <returns></returns>
        public RadioInfo GetRadioInfo(IPAddress address, byte caiNetID, byte caiGroupNetID)
        {
            // The new RadioInfo carries the default CAI IDs, 12 and 225, while XCMP runs, so the
            // DeviceName built when the ID arrives uses those.
            RadioInfo ri = new RadioInfo();
            ri.LocalIPAddress = address;

            GetRadioXcmpInfo(ri, XnlPort);

            // Setting CaiNetworkID afterwards recomputes CaiIPAddress from the ID that was read,
            // or clears it for 0, but leaves DeviceName as it was.
            ri.CaiNetworkID = caiNetID;
            ri.CaiGroupNetworkID = caiGroupNetID;

            return ri;
        }

        #region Enums
        /// <summary>
        /// Steps of the version chain in GetRadioXcmpInfo; in None, VersionInfo replies are
        /// ignored.
        /// </summary>
        enum LocalState : byte
        {
            None,
            RadioFWVersion,
            GOBHWVersion,
            GOBFWVersion,
        }
        #endregion

        private static RadioInfoController _instance = null;
    }
}
