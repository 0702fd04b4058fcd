/*
 * Locates a Windows service by its fixed name, reports its state, starts and stops it, and reads
 * its gateway settings from XML files under the common application data folder. ReadMnisConfig
 * takes the folder path and reads an index file to get the active configuration file name. It then
 * scans that file for network ids, a tunnel address and several ports, stores them in static
 * fields that read-only properties expose, and finally raises OnReadMnisConfig. Until a read
 * succeeds, those properties return null or zero. Every use of the private MNIS property runs a
 * new service lookup, which also refreshes the flag behind MnisServiceExists.
 */
using System;
using System.Linq;
using System.ServiceProcess;

using System.Xml;
using System.Management;
using System.Net;
using System.IO;

using Pritatro;



namespace Garlevik.MnisUtility
{
    #region Enums
    /// <summary>
    /// Values 1 to 7 equal the numeric values of ServiceControllerStatus, which lets
    /// GetMnisServiceStatus cast a service status straight into this type; Unknown marks a service
    /// that was not found.
    /// </summary>
    public enum MnisStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7,
        CONSOLE_CONFIG = 8,
        Unknown = 99999
    }

    #endregion


    public static class MnisUtility
    {

        #region delegates

        /// <summary>
        /// Signature of the OnReadMnisConfig event: no arguments and no result, so handlers read
        /// the static properties themselves.
        /// </summary>
        public delegate void ActionDelegate();

        #endregion

        #region private and public fields

        /// <summary>
        /// Overwritten with the common application data folder on every GetMnisProgramDataPath
        /// call.
        /// </summary>
        private static string _programDataPath = string.Empty;
        private const string MNIS_SERVICE_NAME = "mtrbgwsvc";
        /// <summary>
        /// Starts with a backslash because it is appended to the folder path with no separator
        /// added.
        /// </summary>
        private const string MNIS_PROGRAM_DATA_NAME = @"\Motorola\Wireline Gateway\config";
        private const string MNIS_GW_DEFAULT = "gw_index.xml";
        /// <summary>
        /// Replaced by each GetMnisServiceStatus call, and null when no service of that name
        /// exists.
        /// </summary>
        private static ServiceController _mnisService = null;

        /// <summary>
        /// Set together with _tunnelIp, and only from a tunnel_configuration element; null until
        /// then.
        /// </summary>
        private static IPAddress _localIp;
        private static IPAddress _tunnelIp;
        /// <summary>
        /// The port and id fields stay zero until parsed, and a later read whose value fails to
        /// parse leaves the earlier value in place.
        /// </summary>
        private static int _lrrpPort;
        private static int _xcmpDataServPort;
        private static int _arsPort;
        private static int _tmsPort;
        private static int _pnPort;
        private static int _mnisPort;
        private static byte _caiNetworkID;
        private static byte _caiGroupNetworkID;

        #endregion

        #region Properties

        /// <summary>
        /// Each read enumerates all services again and returns a new controller, so MnisRunning can
        /// query twice and TurnOff up to three times.
        /// </summary>
        private static ServiceController MNIS
        {
            get
            {
                GetMnisServiceStatus();

                return _mnisService;
            }
        }

        public static IPAddress LocalIP
        {
            get
            {
                return _localIp;
            }
        }


        public static IPAddress TunnelIP
        {
            get
            {
                return _tunnelIp;
            }
        }

        public static int LrrpPort
        {
            get
            {
                return _lrrpPort;
            }
        }

        public static int XcmpDataServerPort
        {
            get
            {
                return _xcmpDataServPort;
            }
        }

        public static int ArsPort
        {
            get
            {
                return _arsPort;
            }
        }


        public static int TmsPort
        {
            get
            {
                return _tmsPort;
            }
        }

        public static int PnPort
        {
            get
            {
                return _pnPort;
            }
        }


        public static int MnisPort
        {
            get
            {
                return _mnisPort;
            }
        }

        public static byte CaiNetworkID
        {
            get
            {
                return _caiNetworkID;
            }
        }

        public static byte CaiGroupNetworkID
        {
            get
            {
                return _caiGroupNetworkID;
            }
        }


        

        #endregion

        #region Public Methods

        public static string GetMnisProgramDataPath()
        {
            // For a folder of C:\ProgramData, the result is that text followed directly by the
            // constant sub-path.
            _programDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

            return _programDataPath + MNIS_PROGRAM_DATA_NAME;
        }

        /// <summary>
        /// Stays false until GetMnisServiceStatus or the MNIS property has run at least once.
        /// </summary>
        private static bool _mnisServiceExist = false;

        public static bool MnisServiceExists
        {
            get { return _mnisServiceExist; }
        }

        public static bool MnisRunning
        {
            get
            {
                try
                {
                    if (MNIS == null)
                    {
                        return false;
                    }

                    // Any exception while reading Status, such as a service that disappears
                    // between lookups, is mapped to false below.
                    return MNIS.Status == ServiceControllerStatus.Running;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns Unknown when no service has the name MNIS_SERVICE_NAME. _mnisServiceExist is set
        /// to true only after a service was found and its status read, and to false when none is
        /// found or the lookup throws.
        /// </summary>
        public static MnisStatus GetMnisServiceStatus()
        {
            MnisStatus emnisStatus = MnisStatus.Unknown;

            try
            {
                // Exact, case-sensitive comparison against the service name.
                _mnisService = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == MNIS_SERVICE_NAME);
                if (_mnisService == null)
                {
                    _mnisServiceExist = false;
                    emnisStatus = MnisStatus.Unknown;
                    return emnisStatus;
                }

                emnisStatus = (MnisStatus)_mnisService.Status;
                _mnisServiceExist = true;
                
            }
            catch (Exception)
            {
                _mnisServiceExist = false;
            }

            return emnisStatus;
        }

        public static string GetMnisServicePath()
        {
            // WMI query over installed products by display name; if several match, the last one's
            // InstallLocation wins, and if none match, the empty string is returned.
            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_Product WHERE Name = 'GARLEVIK Network Interface Service'");
            string installLocation = string.Empty;
            using (managementObjectSearcher)
            using (ManagementObjectCollection products = managementObjectSearcher.Get())
            foreach (ManagementObject msi in products)
            {
                installLocation = msi["InstallLocation"].ToString();
            }
            return installLocation;
        }

        #endregion

        #region Events
        /// <summary>
        /// Raised synchronously on the calling thread, only after ReadMnisFields has finished
        /// without throwing.
        /// </summary>
        public static event ActionDelegate OnReadMnisConfig;

        #endregion

        #region Methods

        /// <summary>
        /// Find the selected gw_file_X.xml and gets important fields
        /// that can be used for checking UDP/TCP connections.
        /// </summary>
        public static bool ReadMnisConfig()
        {
            try
            {
                string dataPath = GetMnisProgramDataPath();
                // A missing folder returns false before any field is touched and without raising
                // the event.
                if (!Directory.Exists(dataPath))
                {
                    return false;
                }

                // If the index file has no usable active_cfg name, filename is empty and the
                // combined path names the folder itself; opening it throws and the catch returns
                // false.
                string filename = GetMnisActiveConfig();
                // Fields parsed before an exception keep their new values even though the method
                // then returns false.
                ReadMnisFields(dataPath + "\\" + filename);

                if (OnReadMnisConfig != null)
                {
                    OnReadMnisConfig();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void TurnOff()
        {
            try
            {
                // Stop and WaitForStatus each get a fresh controller for the same service;
                // WaitForStatus throws if Stopped is not reached within 120 seconds.
                if (MNIS.CanStop)
                {
                    MNIS.Stop();
                    MNIS.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(120));
                }
                else
                {
                    // Caught by the handler below and rethrown to the caller like any other
                    // failure.
                    throw new Exception("The MNIS couldn't be stopped.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void TurnOn()
        {
            try
            {
                // Returns once the start request is sent, without waiting for the Running state.
                MNIS.Start();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static string GetMnisActiveConfig()
        {
            // The index file sits directly in the configuration folder, beside the configuration
            // files it names.
            string filePath = GetMnisProgramDataPath() + "\\" + MNIS_GW_DEFAULT;

            string value = string.Empty;
            string xml = string.Empty;

            // The whole file is read into memory before parsing, so the file is closed before the
            // XML scan begins.
            using (StreamReader file = new StreamReader(filePath))
            {
                xml = file.ReadToEnd();
            }

            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                while (reader.Read())
                {
                    // The first active_cfg element with a non-blank name attribute wins;
                    // <active_cfg name="gw_file_2.xml"/> returns "gw_file_2.xml".
                    if ((reader.NodeType == XmlNodeType.Element) &&
                        (reader.Name.Equals("active_cfg")) &&
                        (reader.HasAttributes))
                    {
                        value = reader.GetAttribute("name") ?? string.Empty;
                    }

                    // A whitespace-only name keeps the scan going, but a name that passes is
                    // returned untrimmed.
                    if (!string.IsNullOrEmpty(value.Trim()))
                    {
                        break;
                    }
                }
            }

            return value;
        }

        private static void ReadMnisFields(string filename)
        {
            string xml = string.Empty;

            using (StreamReader file = new StreamReader(filename))
            {
                xml = file.ReadToEnd();
            }

            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                while (reader.Read())
                {
                    // Each matching element overwrites its field, so when one repeats, the last
                    // parsable value wins; a byte value such as "300" fails TryParse and leaves
                    // the old id.
                    if ((reader.NodeType == XmlNodeType.Element) &&
                        (reader.Name.Equals("cai_individual_network_id")) &&
                        (reader.HasAttributes))
                    {
                        byte id = 0;

                        if (byte.TryParse(reader.GetAttribute("value"), out id))
                        {
                            _caiNetworkID = id;
                        }
                    }
                    else if ((reader.NodeType == XmlNodeType.Element) &&
                        (reader.Name.Equals("cai_group_network_id")) &&
                        (reader.HasAttributes))
                    {
                        byte id = 0;

                        if (byte.TryParse(reader.GetAttribute("value"), out id))
                        {
                            _caiGroupNetworkID = id;
                        }
                    }

                    else if ((reader.NodeType == XmlNodeType.Element) &&
                        (reader.Name.Equals("tunnel_configuration")) &&
                        (reader.HasAttributes))
                    {
                        string ip = reader.GetAttribute("ip");
                        // Unlike the other branches, Parse throws on a missing or malformed ip
                        // attribute, ending the scan; the exception propagates to ReadMnisConfig,
                        // which returns false.
                        _tunnelIp = IPAddress.Parse(ip);

                        // The local address is derived from the tunnel address text through
                        // Pritatro.Util.PreviousIP.
                        _localIp = IPAddress.Parse(Pritatro.Util.PreviousIP(ip));
                    }
                    else if ((reader.NodeType == XmlNodeType.Element) &&
                        (reader.Name.Equals("lrrp_server_port")) &&
                        (reader.HasAttributes))
                    {
                        // Any int is accepted: "4001" gives 4001, while "abc" leaves the earlier
                        // port in place.
                        int port = 0;

                        if (int.TryParse(reader.GetAttribute("value"), out port))
                        {
                            _lrrpPort = port;
                        }
                    }
                    else if ((reader.NodeType == XmlNodeType.Element) &&
                        (reader.Name.Equals("xcmp_data_server_port")) &&
                        (reader.HasAttributes))
                    {
                        int port = 0;

                        if (int.TryParse(reader.GetAttribute("value"), out port))
                        {
                            _xcmpDataServPort = port;
                        }
                    }
                    else if ((reader.NodeType == XmlNodeType.Element) &&
                        (reader.Name.Equals("ars_udp_port_id")) &&
                        (reader.HasAttributes))
                    {
                        int port = 0;

                        if (int.TryParse(reader.GetAttribute("value"), out port))
                        {
                            _arsPort = port;
                        }
                    }
                    else if ((reader.NodeType == XmlNodeType.Element) &&
                        (reader.Name.Equals("tms_udp_port_id")) &&
                        (reader.HasAttributes))
                    {
                        int port = 0;

                        if (int.TryParse(reader.GetAttribute("value"), out port))
                        {
                            _tmsPort = port;
                        }
                    }
                    else if ((reader.NodeType == XmlNodeType.Element) &&
                        (reader.Name.Equals("pn_server_port")) &&
                        (reader.HasAttributes))
                    {
                        int port = 0;

                        if (int.TryParse(reader.GetAttribute("value"), out port))
                        {
                            _pnPort = port;
                        }
                    }
                    else if ((reader.NodeType == XmlNodeType.Element) &&
                        (reader.Name.Equals("mnis_tcp_Server_port")) &&
                        (reader.HasAttributes))
                    {
                        // Element names are compared with ordinal Equals, so the mixed-case
                        // spelling here must match the file exactly.
                        int port = 0;

                        if (int.TryParse(reader.GetAttribute("value"), out port))
                        {
                            _mnisPort = port;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
