/*
 * Singleton that holds the communication settings (ports, timeouts in seconds, CAI IDs and service
 * IP addresses) and persists them through the application Settings store. The private constructor
 * calls Load, so the first use of Instance replaces the starting field values with the stored
 * ones. Setters change only memory until Save runs. Save calls Validate first and, if any checked
 * value is out of range, writes nothing and returns false.
 */
using System;
using System.Net;

using ConfigAdvisorUI.Properties;

namespace ConfigAdvisorUI.Controllers {
    public class SettingsController {

        #region Constantes e variáveis
        /// <summary>
        /// Starting values. Load then overwrites ports, timeouts, CAI IDs, MNIS IP and DDMS IP
        /// with the stored ones.
        /// </summary>
        private int _msgTimeout = 30;
        private int _pingTimeout = 15;
        private int _lrrpTimeout = 30;
        private int _ddmsPort = 3000;
        private int _lrrpPort = 4001;
        private int _arsPort = 4005;
        private int _tmsPort = 4007;
        private int _mnisPort = 5000;
        private int _xnlPort = 8002;
        private int _xrcPort = 4444, _pnPort = 4005;
        /// <summary>
        /// 12 lies in the 1–126 network range Validate accepts, and 225 (0xE1) is the lowest group
        /// value it accepts.
        /// </summary>
        private byte _caiNetwork = 12;
        private byte _caiGroupNetwork = 225;
        private string _mnisIP = string.Empty;
        private string _ddmsIP = IPAddress.Loopback.ToString();
        private string _xrcIP = "";
        #endregion

        private static SettingsController _instance;
        public static SettingsController Instance {
            get {
                if (_instance == null) {
                    _instance = new SettingsController();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Seconds; the setter has no range check, which happens only in Validate when saving.
        /// </summary>
        public int TmsTimeout {
            get {
                return _msgTimeout;
            }
            set {
                _msgTimeout = value;
            }
        }

        /// <summary>
        /// Seconds to milliseconds, e.g. 30 becomes 30000; Validate rejects values at or above
        /// int.MaxValue / 1000 (2147483), which keeps this product within int range for any value
        /// that passes.
        /// </summary>
        public int TmsTimeoutInMilliSeconds {
            get {
                return _msgTimeout * 1000;
            }
        }

        public int PingTimeout {
            get {
                return _pingTimeout;
            }
            set {
                _pingTimeout = value;
            }
        }

        /// <summary>
        /// Used as the Ping.Send timeout in PingController, e.g. 15 seconds gives 15000 ms.
        /// </summary>
        public int PingTimeoutInMilliSeconds {
            get {
                return _pingTimeout * 1000;
            }
        }

        public int LrrpTimeout {
            get {
                return _lrrpTimeout;
            }
            set {
                _lrrpTimeout = value;
            }
        }

        public int LrrpTimeoutInMilliSeconds {
            get {
                return _lrrpTimeout * 1000;
            }
        }

        public int ArsPort {
            get {
                return _arsPort;
            }
            set {
                _arsPort = value;
            }
        }

        public int TmsPort {
            get {
                return _tmsPort;
            }
            set {
                _tmsPort = value;
            }
        }

        public int XnlPort {
            get {
                return _xnlPort;
            }
            set {
                _xnlPort = value;
            }
        }

        public int LrrpPort {
            get {
                return _lrrpPort;
            }
            set {
                _lrrpPort = value;
            }
        }

        public int DdmsPort {
            get {
                return _ddmsPort;
            }
            set {
                _ddmsPort = value;
            }
        }

        /// <summary>
        /// Kept as text; RadioController parses it with IPAddress.Parse when it connects DDMS, and
        /// a parse failure there is caught.
        /// </summary>
        public string DdmsIP {
            get {
                return _ddmsIP;
            }
            set {
                _ddmsIP = value;
            }
        }

        /// <summary>
        /// Stored as a byte, so the setter accepts any 0–255 value and only Validate's 1–126 check
        /// limits what can be saved.
        /// </summary>
        public byte CaiNetwork {
            get {
                return _caiNetwork;
            }
            set {
                _caiNetwork = value;
            }
        }

        public byte CaiGroupNetwork {
            get {
                return _caiGroupNetwork;
            }
            set {
                _caiGroupNetwork = value;
            }
        }

        /// <summary>
        /// Also passed as the first RadioInfo argument for the remote MNIS local radio, next to the
        /// MNIS IP.
        /// </summary>
        public int MnisPort {
            get {
                return _mnisPort;
            }
            set {
                _mnisPort = value;
            }
        }

        /// <summary>
        /// Empty by default; RadioController parses it for the remote MNIS local radio, and
        /// MnisAdvisorController passes it with MnisPort to connect.
        /// </summary>
        public string MnisIP {
            get {
                return _mnisIP;
            }
            set {
                _mnisIP = value;
            }
        }

        public int XRCPort {
            get {
                return _xrcPort;
            }
            set {
                _xrcPort = value;
            }
        }

        /// <summary>
        /// Used both as the presence notifier port and as the first RadioInfo argument for the XRC
        /// local radio.
        /// </summary>
        public int PNPort {
            get {
                return _pnPort;
            }
            set {
                _pnPort = value;
            }
        }

        /// <summary>
        /// Not read by Load or written by Save, so it holds only what is set during the current
        /// run.
        /// </summary>
        public string XRCIP {
            get {
                return _xrcIP;
            }
            set {
                _xrcIP = value;
            }
        }

        /// <summary>
        /// Load runs once, on first access to Instance, so stored values win over the field
        /// initialisers.
        /// </summary>
        private SettingsController() {
            Load();
        }

        /// <summary>
        /// All fifteen values are written to Settings.Default and persisted with a single Save
        /// call; on failed validation nothing is written.
        /// </summary>
        public bool Save() {
            if (Validate()) {
                Settings.Default.ArsPort = _arsPort;
                Settings.Default.TmsPort = _tmsPort;
                Settings.Default.XnlPort = _xnlPort;
                Settings.Default.LrrpPort = _lrrpPort;
                Settings.Default.DdmsPort = _ddmsPort;
                Settings.Default.CaiNetwork = _caiNetwork;
                Settings.Default.CaiGroupNetwork = _caiGroupNetwork;
                Settings.Default.MnisPort = _mnisPort;
                Settings.Default.MnisIP = _mnisIP;
                Settings.Default.XrcPort = _xrcPort;
                Settings.Default.PnPort = _pnPort;
                Settings.Default.DdmsIP = _ddmsIP;
                Settings.Default.PingTimeout = _pingTimeout;
                Settings.Default.TmsTimeout = _msgTimeout;
                Settings.Default.LrrpTimeout = _lrrpTimeout;
                Settings.Default.Save();
            } else {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads back the same fifteen values that Save writes.
        /// </summary>
        private void Load() {
            _arsPort = Settings.Default.ArsPort;
            _tmsPort = Settings.Default.TmsPort;
            _xnlPort = Settings.Default.XnlPort;
            _lrrpPort = Settings.Default.LrrpPort;
            _ddmsPort = Settings.Default.DdmsPort;
            _caiNetwork = Settings.Default.CaiNetwork;
            _caiGroupNetwork = Settings.Default.CaiGroupNetwork;
            _mnisPort = Settings.Default.MnisPort;
            _mnisIP = Settings.Default.MnisIP;
            _xrcPort = Settings.Default.XrcPort;
            _pnPort = Settings.Default.PnPort;

            _ddmsIP = Settings.Default.DdmsIP;
            _pingTimeout = Settings.Default.PingTimeout;
            _msgTimeout = Settings.Default.TmsTimeout;
            _lrrpTimeout = Settings.Default.LrrpTimeout;
        }

        /// <summary>
        /// Responsável por validar as configurações feitas na tela de configurações.
        /// </summary>
        /// <returns>Returns (TRUE) or (FALSE) after checking the validation fields.</returns>
        private bool Validate() {
            //Grupo de CaiNetwork (0xE1 -> 0xEF), default = 0xE1
            bool caiGroupNetworkValid = true;
            // E.g. 224 or 240 fails, while 225 and 239 pass.
            if (_caiGroupNetwork < 225 || _caiGroupNetwork > 239)
                caiGroupNetworkValid = false;

            //Grupo de CaiIDLeastSignificantOctet: 1-126 para repetidora clássica ou específica de IP, 1-254 para IPs não específicos.
            bool caiIDLeastSignificantOctetValid = true;
            // Only 1–126 passes here; e.g. 127 fails.
            if (CaiNetwork < 1 || CaiNetwork > 126)
                caiIDLeastSignificantOctetValid = false;

            //Intervalo de validação de portas:
            //XNL Min = 0;	Max = 65535
            bool xnlPortValid = true;
            // Each port check allows 0 through 65535 inclusive, so port 0 passes.
            if (XnlPort < 0 || XnlPort > 65535)
                xnlPortValid = false;

            //Ars Min = 0;	Max = 65535
            bool arsPortValid = true;
            if (ArsPort < 0 || ArsPort > 65535)
                arsPortValid = false;

            //TMS Min = 0;	Max = 65535
            bool tmsPortValid = true;
            if (TmsPort < 0 || TmsPort > 65535)
                tmsPortValid = false;

            //LRRP Min = 0;	Max = 65535
            bool lrrpPortValid = true;
            if (LrrpPort < 0 || LrrpPort > 65535)
                lrrpPortValid = false;

            //Ddms Min = 0;	Max = 65535
            bool ddmsPortValid = true;
            if (DdmsPort < 0 || DdmsPort > 65535)
                ddmsPortValid = false;

            //Mnis Min = 0;	Max = 65535
            bool mnisPortValid = true;
            if (MnisPort < 0 || MnisPort > 65535)
                mnisPortValid = false;

            //Ping Reply Timeout Min = 0;	Max = 2147483
            bool pingTimeoutValid = true;
            // Timeouts must be at least 1 and below 2147483 (int.MaxValue / 1000), e.g. 2147482
            // passes and 2147483 fails; only the ping and TMS timeouts are checked.
            if (PingTimeout <= 0 || PingTimeout >= (int.MaxValue / 1000))
                pingTimeoutValid = false;

            //Tms Reply Timeout Min = 0;	Max = 2147483
            bool tmsTimeoutValid = true;
            if (TmsTimeout <= 0 || TmsTimeout >= (int.MaxValue / 1000))
                tmsTimeoutValid = false;

            bool mnisValid = false;
            // An empty MNIS IP is accepted; a non-empty one must parse as an IP address, so a host
            // name fails.
            if (!String.IsNullOrEmpty(_mnisIP)) {
                System.Net.IPAddress result;
                if (System.Net.IPAddress.TryParse(_mnisIP, out result)) {
                    mnisValid = true;
                }
            } else {
                mnisValid = true;
            }

            bool ddmsValid = false;
            // Same rule for the DDMS IP: empty passes, otherwise it must parse as an address.
            if (!String.IsNullOrEmpty(_ddmsIP)) {
                System.Net.IPAddress result;
                if (System.Net.IPAddress.TryParse(_ddmsIP, out result)) {
                    ddmsValid = true;
                }
            } else {
                ddmsValid = true;
            }

            //Valida porta XRC
            bool xrcValid = true;
            if (XRCPort < 0 || XRCPort > 65535) {
                xrcValid = false;
            }

            //Valida porta PN
            bool pnValid = true;
            if (PNPort < 0 || PNPort > 65535) {
                pnValid = false;
            }

            // Every check is computed before they are combined, and one false among the fourteen
            // flags makes Save refuse.
            return caiGroupNetworkValid && caiIDLeastSignificantOctetValid && xnlPortValid
                   && arsPortValid && tmsPortValid && lrrpPortValid && ddmsPortValid && mnisPortValid
                   && pingTimeoutValid && tmsTimeoutValid && mnisValid && ddmsValid && xrcValid && pnValid;
        }
    }
}
