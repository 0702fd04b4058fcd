/*
 * Central singleton that holds the radio lists and the chosen system configuration, and drives the
 * services used to test radios. SetSystemConfiguration picks the local radio and CAI IDs for the
 * chosen configuration and saves the settings; CreateConnections then connects the matching
 * service in the background. AddRadio builds RadioAdvisor entries through ConstructRadioObj from
 * the same CAI source, RadioResultTest records per-test statuses on them, and
 * GetRadioStatusImageIndex turns a status into an image index. The validation methods check MNIS
 * state, routes and the text connection before tests run.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

using Garlevik;
using Garlevik.Ars;
using Garlevik.Ddms;
using Garlevik.Lrrp;
using Garlevik.Tms;
using Garlevik.Pn2Watcher;
using Garlevik.PresenceNotifier;
using Garlevik.MnisUtility;
using Garlevik.Controller;
using Garlevik.Route;
using ConfigAdvisorUI.Model;

using Pritatro;

namespace ConfigAdvisorUI.Controllers {
    public class RadioController {

        private const string AUTH_KEY = "00000000 00000000 00000000 00000000"; //16 bytes
        private const string DELTA = "9E3779B9";

        private const string USB = "USB";
        private const string BLUETOOTH = "BTHPAN";

        public delegate void ErrorDelegate(string msg);
        public delegate void UpdatedListRadiosDelegate();
        public delegate void ListRadiosDelegate(RadioListType type);

        public event ErrorDelegate OnError;

        /// <summary>
        /// Replaced by a new list on each BindingRadiosLocalStorage call, so a reference taken
        /// earlier from StoreLocal keeps the old contents.
        /// </summary>
        private IList<RadioInfo> _rLocal;
        /// <summary>
        /// _rRemote holds every added radio; _rRemoteDiscovery holds only the CapacityPlus, Connect
        /// or ConnectPlus radios added through the single-ID AddRadio. DisconnectAll replaces both
        /// with empty lists.
        /// </summary>
        private IList<RadioAdvisor> _rRemote;
        private IList<RadioAdvisor> _rRemoteDiscovery;
        private RadioInfo _localRadio;
        private SystemConfig _systemConfiguration;
        private RepeaterTopology _topology;

        private static RadioController _instance;
        public static RadioController Instance {
            get {
                if (_instance == null) {
                    _instance = new RadioController();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Compõe uma lista dos rádios cadastrados no RPT. Sempre é filtrada baseado nas configurações feitas.
        /// </summary>
        public IList<RadioInfo> StoreLocal {
            get {
                return _rLocal;
            }
        }

        public IList<RadioAdvisor> StoreRemote {
            get {
                return _rRemote;
            }
        }

        public IList<RadioAdvisor> StoreRemoteDiscovery {
            get {
                return _rRemoteDiscovery;
            }
        }

        public RadioInfo LocalRadio {
            get {
                return _localRadio;
            }
            // Assigning null first tears down every service connection and empties the remote
            // lists through DisconnectAll.
            set {
                if (value == null) {
                    DisconnectAll();
                }
                _localRadio = value;
            }
        }

        public SystemConfig SystemConfiguration {
            get {
                return _systemConfiguration;
            }
        }

        public RepeaterTopology Topology {
            get {
                return _topology;
            }
            set {
                _topology = value;
            }
        }

        private RadioController() {
            _rLocal = new List<RadioInfo>();
            _rRemote = new List<RadioAdvisor>();
            _rRemoteDiscovery = new List<RadioAdvisor>();

            // Errors from the MNIS advisor's Disconnect are forwarded to this class's OnError
            // subscribers through MnisConfig_OnError.
            MnisAdvisorController.Instance.OnError += new MnisAdvisorController.DefaultDelegate(MnisConfig_OnError);
        }

        /// <summary>
        /// Closes the ARS, DDMS, presence notifier, text and MNIS connections, then drops remote
        /// results by creating new lists rather than clearing the old ones.
        /// </summary>
        public void DisconnectAll() {
            ArsUtility.Instance.Disconnect();
            DdmsUtility.Instance.Disconnect();
            PresenceNotifierUtility.Instance.Disconnect();
            TextUtility.Instance.Disconnect();
            MnisAdvisorController.Instance.Disconnect();

            _rRemote = new List<RadioAdvisor>();
            _rRemoteDiscovery = new List<RadioAdvisor>();
        }

        /// <summary>
        /// Linear scan of _rRemote by type; returns a new list, so removing from the result leaves
        /// StoreRemote unchanged.
        /// </summary>
        public List<RadioAdvisor> GetRadiosFiltered(RadioType type) {
            List<RadioAdvisor> result = new List<RadioAdvisor>();
            foreach (RadioAdvisor r in _rRemote) {
                if (r.Radio.Type == type) {
                    result.Add(r);
                }
            }
            return result;
        }

        /// <summary>
        /// For CONTROL_STATION the local radio must already be set (e.g. by
        /// SetControlStationForSettingsScreen) because its CAI IDs are copied into the settings;
        /// the other cases build a new local radio. Save is called in every case, but it writes
        /// nothing when validation fails.
        /// </summary>
        public void SetSystemConfiguration(SystemConfig systemConfig) {
            _systemConfiguration = systemConfig;
            RadioInfo radio = null;

            switch (_systemConfiguration) {
                case SystemConfig.CONTROL_STATION:
                    SettingsController.Instance.CaiNetwork = _localRadio.CaiNetworkID;
                    SettingsController.Instance.CaiGroupNetwork = _localRadio.CaiGroupNetworkID;
                    break;
                case SystemConfig.LOCAL_MNIS:
                    SettingsController.Instance.CaiNetwork = MnisUtility.CaiNetworkID;
                    SettingsController.Instance.CaiGroupNetwork = MnisUtility.CaiGroupNetworkID;
                    // The local radio takes the CAI IDs read from the MNIS config, its local IP
                    // and its tunnel IP.
                    radio = new RadioInfo(-1, MnisUtility.CaiNetworkID, MnisUtility.CaiGroupNetworkID, "Local MNIS");
                    radio.LocalIPAddress = MnisUtility.LocalIP;
                    radio.PeripheralIPAddress = MnisUtility.TunnelIP;
                    _localRadio = radio;
                    break;
                case SystemConfig.REMOTE_MNIS:
                    // REMOTE_MNIS and XRC keep the CAI IDs already in the settings;
                    // IPAddress.Parse throws if the stored MNIS or XRC IP is empty or malformed,
                    // and then Save is not reached.
                    radio = new RadioInfo(SettingsController.Instance.MnisPort, SettingsController.Instance.CaiNetwork, SettingsController.Instance.CaiGroupNetwork, "Remote MNIS");
                    radio.LocalIPAddress = IPAddress.Parse(SettingsController.Instance.MnisIP);
                    _localRadio = radio;
                    break;
                case SystemConfig.XRC:
                    radio = new RadioInfo(SettingsController.Instance.PNPort, SettingsController.Instance.CaiNetwork, SettingsController.Instance.CaiGroupNetwork, "XRC");
                    radio.LocalIPAddress = IPAddress.Parse(SettingsController.Instance.XRCIP);
                    _localRadio = radio;
                    break;
            }
            SettingsController.Instance.Save();
        }

        public void CreateConnections() {
            // The work runs in a background task and the method returns at once; each step catches
            // and discards its exceptions, so one failing service does not stop the text
            // connection below.
            Task.Factory.StartNew(delegate {
                switch (_systemConfiguration) {
                    case SystemConfig.CONTROL_STATION:
                        try {
                            // The control station's peripheral IP becomes the ARS server; no DDMS
                            // or presence notifier connection is made for it.
                            ArsUtility.Instance.SetArsServer(Instance.LocalRadio.PeripheralIPAddress);
                        } catch (Exception) { }
                        break;
                    case SystemConfig.LOCAL_MNIS:
                        try {
                            // Both MNIS configurations connect DDMS at the address held in the
                            // settings.
                            DdmsUtility.Instance.Connect(IPAddress.Parse(SettingsController.Instance.DdmsIP));
                        } catch (Exception) { }
                        break;
                    case SystemConfig.REMOTE_MNIS:
                        try {
                            DdmsUtility.Instance.Connect(IPAddress.Parse(SettingsController.Instance.DdmsIP));
                        } catch (Exception) { }
                        break;
                    case SystemConfig.XRC:
                        try {
                            PresenceNotifierUtility.Instance.Connect(IPAddress.Parse(SettingsController.Instance.XRCIP), SettingsController.Instance.PNPort);
                        } catch (Exception) { }
                        break;
                }
                try {
                    // The text link connects only when a local radio exists, but StartListen is
                    // called in every case.
                    if (!TextUtility.Instance.IsConnected) {
                        if (Instance.LocalRadio != null) {
                            TextUtility.Instance.Connect();
                        }
                    }
                    TextUtility.Instance.StartListen();
                } catch (Exception) { }
            });
        }

        /// <summary>
        /// Rereads the MNIS config first. True only when both CAI IDs match and the status is
        /// neither CONSOLE_CONFIG nor Unknown.
        /// </summary>
        public bool ValidateMnisServiceForSettingsScreen(byte caiNetwork, byte caiGroupNetwork) {
            MnisUtility.ReadMnisConfig();
            MnisStatus status = MnisUtility.GetMnisServiceStatus();

            if (MnisUtility.CaiNetworkID.Equals(caiNetwork)) {
                if (MnisUtility.CaiGroupNetworkID.Equals(caiGroupNetwork)) {
                    if (status != MnisStatus.CONSOLE_CONFIG & status != MnisStatus.Unknown) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the CAI IDs from the settings onto the given radio and makes it the local radio;
        /// returns false only if this throws, e.g. for a null radio.
        /// </summary>
        public bool SetControlStationForSettingsScreen(RadioInfo radio) {
            bool result = false;

            try {
                radio.CaiNetworkID = SettingsController.Instance.CaiNetwork;
                radio.CaiGroupNetworkID = SettingsController.Instance.CaiGroupNetwork;

                Instance.LocalRadio = radio;
                result = true;
            } catch (Exception) {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Requires a connected text link. For REMOTE_MNIS the check is the route to the CAI
        /// network, and a missing route also resets the ARS, DDMS, presence notifier and text
        /// connections; other configurations pass unless local MNIS is chosen and not running.
        /// </summary>
        public bool ValidateInterfaceForIndividualTextMessage() {
            bool validate = false;
            if (TextUtility.Instance.IsConnected) {
                if (Instance.SystemConfiguration == SystemConfig.REMOTE_MNIS) {
                    validate = Instance.CheckLocalRadioWithRoute();
                    if (!validate) {
                        ResetConnectionsToDefault();
                    }
                } else {
                    validate = Instance.CheckLocalRadioInterface(true);
                }
            }
            return validate;
        }

        /// <summary>
        /// Non-numeric IDs are ignored; only the first matching entry is removed, and the break
        /// right after Remove keeps the loop from enumerating the changed list.
        /// </summary>
        public void RemoveRadioFromList(string radioID) {
            int id;
            if (int.TryParse(radioID, out id)) {
                foreach (RadioAdvisor r in _rRemote) {
                    if (r.Radio.ID == id) {
                        _rRemote.Remove(r);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Non-numeric IDs are ignored. Trunked types (CapacityPlus, Connect, ConnectPlus) also go
        /// into the discovery list, and each list is appended only when Contains finds no equal
        /// entry.
        /// </summary>
        public void AddRadio(string radioID, RadioType type, bool foundViaCsbk) {
            int id;
            if (int.TryParse(radioID, out id)) {
                RadioAdvisor r = ConstructRadioObj(id);
                r.Radio.Type = type;
                r.Csbk = foundViaCsbk;

                if (type == RadioType.CapacityPlus || type == RadioType.Connect || type == RadioType.ConnectPlus) {
                    if (!_rRemoteDiscovery.Contains(r)) {
                        _rRemoteDiscovery.Add(r);
                    }
                }
                if (!_rRemote.Contains(r)) {
                    _rRemote.Add(r);
                }
            }
        }

        /// <summary>
        /// Bulk add from text entries: each entry is trimmed, empty and non-numeric ones are
        /// skipped, and IDs failing ValidID are dropped. These get type UNKNOWN and never enter the
        /// discovery list.
        /// </summary>
        public void AddRadio(string[] radios) {
            int id;
            RadioAdvisor r;
            string radioId;

            foreach (string ri in radios) {
                radioId = ri.Trim();
                if (!string.IsNullOrEmpty(radioId)) {
                    if (int.TryParse(radioId, out id)) {
                        // Every topology except CapacityPlus is treated as analog for ID
                        // validation.
                        bool analogRadio = (_topology != RepeaterTopology.CapacityPlus);
                        if (Pritatro.Util.ValidID(id, analogRadio)) {
                            r = ConstructRadioObj(id);
                            r.Radio.Type = RadioType.UNKNOWN;
                            if (r.Radio != null && !_rRemote.Contains(r)) {
                                _rRemote.Add(r);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Obtém a imagem que representa o estado do teste de conectividade do rádio.
        /// </summary>
        /// <param name="r">Rádio</param>
        /// <returns>Número indicando qual imagem deve ser exibida.</returns>
        public int GetRadioStatusImageIndex(RadioAdvisor r, RadioListType type) {
            // Returns the status enum's integer value for the chosen test; Discovery or any other
            // list type gives 0.
            int result = 0;
            switch (type) {
                case RadioListType.Reachability:
                    result = (int)r.ReachabilityStatus;
                    break;
                case RadioListType.IndividualTextMsg:
                    result = (int)r.IndividualTextMsgStatus;
                    break;
                case RadioListType.GroupTextMsg:
                    result = (int)r.GroupTextMsgStatus;
                    break;
                case RadioListType.Location:
                    result = (int)r.LocationStatus;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Fails only when the configuration is LOCAL_MNIS, validateMnis is true and MNIS is not
        /// running; every other combination returns true.
        /// </summary>
        public bool CheckLocalRadioInterface(bool validateMnis) {
            if (_systemConfiguration == SystemConfig.LOCAL_MNIS & validateMnis) {
                if (!MnisUtility.MnisRunning) {
                    return false;
                }
            }
            return true;
        }

        public bool ValidateControlStation() {
            bool validate = false;
            //se o link de saída não estiver updated: identificador inválido para envio TMS.
            if (Instance.CheckLocalRadioInterface(false)) {
                //se control station mas mnis tb está rodando no console, valida identificador do mnis x identificador do link de saída.
                if (MnisUtility.MnisRunning) {
                    // Identical network and group IDs (e.g. 12 and 225 on both sides) reject the
                    // control station; a difference in either accepts it.
                    if (MnisUtility.CaiNetworkID.Equals(SettingsController.Instance.CaiNetwork)
                        && MnisUtility.CaiGroupNetworkID.Equals(SettingsController.Instance.CaiGroupNetwork)) {
                        validate = false;
                    } else {
                        validate = true;
                    }
                } else {
                    validate = true;
                }
            }
            return validate;
        }

        public bool ValidateLocalMnis() {
            #region Valida MNIS local rodando ou não
            return MnisUtility.MnisRunning;
            #endregion
        }

        /// <summary>
        /// True when some route has destination equal to the CAI address of the local network with host
        /// part 0 and gateway equal to the local IP. Without a local radio the result is false.
        /// </summary>
        public bool CheckLocalRadioWithRoute() {
            bool result = false;
            if (_localRadio != null) {
                foreach (RadioRoute route in Route.Instance.GetRoutes(_localRadio)) {
                    // The comparison is between the text of each address, and the loop stops at
                    // the first route whose destination and gateway both match.
                    if (route.destination.Equals(Pritatro.Util.GetIPAddress(_localRadio.CaiNetworkID, 0).ToString())) {
                        if (route.gateway.Equals(_localRadio.LocalIPAddress.ToString())) {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the radio in _rRemote by wrapping it in a new RadioAdvisor and using IndexOf; an
        /// unknown radio or a Discovery result changes nothing.
        /// </summary>
        public void RadioResultTest(RadioInfo ri, RadioListType listType, RadioTestStatus testStatus) {
            RadioAdvisor r = new RadioAdvisor(ri);
            int index = _rRemote.IndexOf(r);
            if (index > -1) {
                switch (listType) {
                    case RadioListType.Discovery:
                        break;
                    case RadioListType.Reachability:
                        _rRemote[index].ReachabilityStatus = testStatus;
                        break;
                    case RadioListType.IndividualTextMsg:
                        _rRemote[index].IndividualTextMsgStatus = testStatus;
                        break;
                    case RadioListType.GroupTextMsg:
                        _rRemote[index].GroupTextMsgStatus = testStatus;
                        break;
                    case RadioListType.Location:
                        _rRemote[index].LocationStatus = testStatus;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Reseta todas as configurações de conexão.
        /// </summary>
        private void ResetConnectionsToDefault() {
            // Unlike DisconnectAll, this leaves the MNIS connection and the remote lists
            // untouched.
            TextUtility.Instance.Disconnect();
            ArsUtility.Instance.Disconnect();
            DdmsUtility.Instance.Disconnect();
            PresenceNotifierUtility.Instance.Disconnect();
        }

        /// <summary>
        /// Returns the first IPv4 unicast address of the interface, or null if it has none.
        /// </summary>
        private IPAddress GetIPAddress(NetworkInterface ni) {
            IPAddress ip = null;
            foreach (UnicastIPAddressInformation ipInfo in ni.GetIPProperties().UnicastAddresses) {
                if (ipInfo.Address.AddressFamily == AddressFamily.InterNetwork) {
                    ip = ipInfo.Address;
                    break;
                }
            }
            return ip;
        }

        /// <summary>
        /// The 1 ms sleep spaces out consecutive calls, as in AddRadio's loop, so they are less
        /// likely to read the same DateTime.Now tick count; the serial is that count as decimal
        /// text.
        /// </summary>
        private string GenerateSerialNumberForRemoteRadio() {
            System.Threading.Thread.Sleep(1);
            return System.DateTime.Now.Ticks.ToString();
        }

        /// <summary>
        /// Construir um novo rádio advisor.
        /// </summary>
        /// <param name="radioID">Identificador do rádio.</param>
        private RadioAdvisor ConstructRadioObj(int radioID) {
            // Each configuration takes its CAI IDs from the same source SetSystemConfiguration
            // uses, so remote radios share the local network; before one is chosen (NONE), from
            // the settings.
            RadioInfo ri = null;
            switch (_systemConfiguration) {
                case SystemConfig.CONTROL_STATION:
                    ri = new RadioInfo(radioID, _localRadio.CaiNetworkID, _localRadio.CaiGroupNetworkID, radioID.ToString());
                    break;
                case SystemConfig.LOCAL_MNIS:
                    ri = new RadioInfo(radioID, MnisUtility.CaiNetworkID, MnisUtility.CaiGroupNetworkID, radioID.ToString());
                    break;
                case SystemConfig.REMOTE_MNIS:
                case SystemConfig.XRC:
                case SystemConfig.NONE:
                    ri = new RadioInfo(radioID, SettingsController.Instance.CaiNetwork, SettingsController.Instance.CaiGroupNetwork, radioID.ToString());
                    break;
            }

            // Every advisor gets a new serial, so two objects built for the same ID still differ
            // in serial.
            ri.SerialNumber = GenerateSerialNumberForRemoteRadio();
            return new RadioAdvisor(ri);
        }

        /// <summary>
        /// Faz o bind da lista de rádios locais.
        /// </summary>
        public void BindingRadiosLocalStorage() {
            // Rebuilds the list from the radios reported on the XNL port, skipping IDs of 0 or
            // less, the MNIS tunnel address and GPS entries, and stamps each with the CAI IDs from
            // the settings.
            _rLocal = new List<RadioInfo>();

            foreach (RadioInfo ri in RadioInfoController.Instance.GetRadioInfo(SettingsController.Instance.XnlPort, true)) {
                if (ri.ID > 0 && !ri.LocalIPAddress.Equals(MnisUtility.TunnelIP) && ri.Type != RadioType.GPS) {
                    ri.CaiNetworkID = SettingsController.Instance.CaiNetwork;
                    ri.CaiGroupNetworkID = SettingsController.Instance.CaiGroupNetwork;
                    if(!_rLocal.Contains(ri)){
                        _rLocal.Add(ri);
                    }
                }
            }
        }

        #region Handlers
        private void MnisConfig_OnError(string errorMsg) {
            if (OnError != null) {
                OnError(errorMsg);
            }
        }
        #endregion
    }
}
