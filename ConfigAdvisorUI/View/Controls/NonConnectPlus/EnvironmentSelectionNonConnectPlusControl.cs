/*
 * Lets the user pick one of three radio environments, each living in a fixed panel that shows
 * either a buttons control or a settings control. A main-button click commits the environment when
 * it is flagged as configured (and, for control station and local MNIS, validates); otherwise it
 * swaps in that panel's settings control. Committing assigns Environment, which pushes the
 * matching SystemConfig to RadioController, then calls CreateConnections and raises the matching
 * Choosed event. Settings OK commits the same way and flags only that environment as configured.
 */
using System;
using System.Windows.Forms;
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.Properties;
using Garlevik.MnisUtility;
using System.Net;

namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    public partial class EnvironmentSelectionNonConnectPlusControl : UserControl
    {
        #region Attribute and Event
        public enum ConfigEnvironment { ControlStation, LocalMnis, RemoteMnis };
        /// <summary>
        /// Raised with this control as argument only after CreateConnections returns without
        /// throwing, whether reached from a main button or a settings OK.
        /// </summary>
        public event ActionDelegate OnControlStationChoosed;
        public event ActionDelegate OnLocalMnisChoosed;
        public event ActionDelegate OnRemoteMnisChoosed;

        /// <summary>
        /// Created once in the constructor and reused; DisplayControl moves them in and out of
        /// their panel instead of recreating them.
        /// </summary>
        private ControlStationSettingsControl _controlStationSettingsControl;
        private LocalMnisSettingsControl _localMnisSettingsControl;
        private RemoteMnisSettingsControl _remoteMnisSettingsControl;

        /// <summary>
        /// At most one of these flags is ever true; they decide whether a main-button click commits
        /// directly or opens settings first.
        /// </summary>
        private bool _controlStationConfigured = false;
        private bool _localMnisConfigured = false;
        private bool _remoteMnisConfigured = false;

        /// <summary>
        /// Stays at the enum default ControlStation until assigned, and that default never reaches
        /// RadioController, since only the setter calls SetSystemConfiguration.
        /// </summary>
        private ConfigEnvironment _environment;
        public ConfigEnvironment Environment
        {
            get { return _environment; }
            set
            {
                // The field is stored before the radio configuration is set; a value outside the
                // three cases is stored but changes nothing else.
                _environment = value;
                switch (value)
                {
                    case ConfigEnvironment.ControlStation:
                        RadioController.Instance.SetSystemConfiguration(SystemConfig.CONTROL_STATION);
                        break;

                    case ConfigEnvironment.LocalMnis:
                        RadioController.Instance.SetSystemConfiguration(SystemConfig.LOCAL_MNIS);
                        break;

                    case ConfigEnvironment.RemoteMnis:
                        RadioController.Instance.SetSystemConfiguration(SystemConfig.REMOTE_MNIS);
                        break;

                }

            }
        }
        #endregion

        #region Constructor
        public EnvironmentSelectionNonConnectPlusControl()
        {
            InitializeComponent();

            // Each buttons control feeds two handlers: the main button commits or opens settings,
            // and the settings button always opens settings.
            controlStationButtonsControl1.OnControlStationSelected += ControlStationButtonsControl1_OnControlStationSelected;
            controlStationButtonsControl1.OnControlStationSettingsSelected += ControlStationButtonsControl1_OnControlStationSettingsSelected;

            localMnisButtonsControl1.OnLocalMnisSelected += LocalMnisButtonsControl1_OnLocalMnisSelected;
            localMnisButtonsControl1.OnLocalMnisSettingsSelected += LocalMnisButtonsControl1_OnLocalMnisSettingsSelected;

            remoteMnisButtonsControl1.OnRemoteMnisSelected += RemoteMnisButtonsControl1_OnRemoteMnisSelected;
            remoteMnisButtonsControl1.OnRemoteMnisSettingsSelected += RemoteMnisButtonsControl1_OnRemoteMnisSettingsSelected;

            _controlStationSettingsControl = new ControlStationSettingsControl();
            _controlStationSettingsControl.OnControlStationOkPressed += ControlStationSettingsControl_OnControlStationOkPressed;
            _controlStationSettingsControl.OnControlStationCancelPressed += ControlStationSettingsControl_OnControlStationCancelPressed;

            _localMnisSettingsControl = new LocalMnisSettingsControl();
            _localMnisSettingsControl.OnOkPressed += LocalMnisSettingsControl_OnOkPressed;
            _localMnisSettingsControl.OnCancelPressed += LocalMnisSettingsControl_OnCancelPressed;

            _remoteMnisSettingsControl = new RemoteMnisSettingsControl();
            _remoteMnisSettingsControl.OnCancelPressed += RemoteMnisSettingsControl_OnCancelPressed;
            _remoteMnisSettingsControl.OnOkPressed += RemoteMnisSettingsControl_OnOkPressed;

            // Local MNIS starts out flagged as configured when MnisUtility reports it running with
            // a port of zero or above; a port of -1 leaves it false.
            _localMnisConfigured = MnisUtility.MnisRunning && MnisUtility.MnisPort > -1;
        }
        #endregion

        #region Environments Selections
        private void ControlStationButtonsControl1_OnControlStationSelected(UserControl c)
        {
            // Because of short-circuiting, ValidateControlStation is only called once the
            // configured flag is true.
            if (!_controlStationConfigured || !RadioController.Instance.ValidateControlStation())
            {
                DisplayControlStationSettingsScreen(string.Empty);
                return;
            }

            // Environment, and with it the radio configuration, is set before connecting; if
            // CreateConnections throws, it is not rolled back, and the settings screen opens with
            // the exception text.
            this.Environment = ConfigEnvironment.ControlStation;

            try
            {
                RadioController.Instance.CreateConnections();

                if (OnControlStationChoosed != null)
                {
                    OnControlStationChoosed(this);
                }
            }
            catch (Exception ex)
            {
                DisplayControlStationSettingsScreen(ex.Message);
            }
        }

        /// <summary>
        /// Puts the settings control in the left panel and resets the other two panels to their
        /// buttons, so only one settings control shows at a time.
        /// </summary>
        private void DisplayControlStationSettingsScreen(String errorMessage)
        {
            DisplayControl(_controlStationSettingsControl, pLeft);
            DisplayControl(localMnisButtonsControl1, pMid);
            DisplayControl(remoteMnisButtonsControl1, pRight);
            _controlStationSettingsControl.ValidateWarning(errorMessage);
        }

        private void LocalMnisButtonsControl1_OnLocalMnisSelected(UserControl c)
        {
            // The MNIS configuration is re-read on every click, before the configured flag and
            // ValidateLocalMnis are checked.
            MnisUtility.ReadMnisConfig();

            if (!_localMnisConfigured || !RadioController.Instance.ValidateLocalMnis())
            {
                DisplayLocalMnisSettingsScreen(string.Empty);
                return;
            }

            this.Environment = ConfigEnvironment.LocalMnis;

            SettingsController.Instance.DdmsIP = IPAddress.Loopback.ToString();
            
            try
            {
                RadioController.Instance.CreateConnections();

                if (OnLocalMnisChoosed != null)
                {
                    OnLocalMnisChoosed(this);
                }
            }
            catch (Exception ex)
            {
                DisplayLocalMnisSettingsScreen(ex.Message);
            }
        }

        private void DisplayLocalMnisSettingsScreen(String errorMessage)
        {
            DisplayControl(controlStationButtonsControl1, pLeft);
            DisplayControl(_localMnisSettingsControl, pMid);
            DisplayControl(remoteMnisButtonsControl1, pRight);
            _localMnisSettingsControl.ValidateWarning(errorMessage);
        }

        private void RemoteMnisButtonsControl1_OnRemoteMnisSelected(UserControl c)
        {
            // Only the configured flag gates this path and no validation call is made, so remote
            // MNIS commits directly once its settings OK has been pressed.
            if (!_remoteMnisConfigured)
            {
                DisplayRemoteMnisSettingsScreen(string.Empty);
                return;
            }

            this.Environment = ConfigEnvironment.RemoteMnis;
            SettingsController.Instance.DdmsIP = SettingsController.Instance.MnisIP;

            try
            {
                RadioController.Instance.CreateConnections();

                if (OnRemoteMnisChoosed != null)
                {
                    OnRemoteMnisChoosed(this);
                }
            }
            catch (Exception ex)
            {
                DisplayRemoteMnisSettingsScreen(ex.Message);
            }
        }

        private void DisplayRemoteMnisSettingsScreen(String errorMessage)
        {
            DisplayControl(controlStationButtonsControl1, pLeft);
            DisplayControl(localMnisButtonsControl1, pMid);
            DisplayControl(_remoteMnisSettingsControl, pRight);
            _remoteMnisSettingsControl.ValidateWarning(errorMessage);
        }

        private void DisplayDefaultScreen()
        {
            DisplayControl(controlStationButtonsControl1, pLeft);
            DisplayControl(localMnisButtonsControl1, pMid);
            DisplayControl(remoteMnisButtonsControl1, pRight);
        }

        #endregion

        #region Settings Clicked
        private void ControlStationSettingsControl_OnControlStationOkPressed(UserControl c)
        {
            // Same commit sequence as the main-button path, but CreateConnections is not inside a
            // try here: if it throws, the exception leaves this handler after the flags are
            // updated and the event is not raised.
            this.Environment = ConfigEnvironment.ControlStation;
            DisplayDefaultScreen();

            // Flagging this environment clears the other two, so a later click on another main
            // button opens that environment's settings.
            _controlStationConfigured = true;
            _localMnisConfigured = false;
            _remoteMnisConfigured = false;
            RadioController.Instance.CreateConnections();

            if (OnControlStationChoosed != null)
            {
                OnControlStationChoosed(this);
            }
        }

        private void LocalMnisSettingsControl_OnOkPressed(UserControl c)
        {
            this.Environment = ConfigEnvironment.LocalMnis;
            DisplayDefaultScreen();

            _controlStationConfigured = false;
            _localMnisConfigured = true;
            _remoteMnisConfigured = false;
            RadioController.Instance.CreateConnections();

            if (OnLocalMnisChoosed != null)
            {
                OnLocalMnisChoosed(this);
            }
        }

        private void RemoteMnisSettingsControl_OnOkPressed(UserControl c)
        {
            this.Environment = ConfigEnvironment.RemoteMnis;
            DisplayDefaultScreen();

            _controlStationConfigured = false;
            _localMnisConfigured = false;
            _remoteMnisConfigured = true;
            RadioController.Instance.CreateConnections();

            if (OnRemoteMnisChoosed != null)
            {
                OnRemoteMnisChoosed(this);
            }
        }

        private void ControlStationButtonsControl1_OnControlStationSettingsSelected(UserControl c)
        {
            DisplayControlStationSettingsScreen(string.Empty);
        }

        private void LocalMnisButtonsControl1_OnLocalMnisSettingsSelected(UserControl c)
        {
            DisplayLocalMnisSettingsScreen(string.Empty);
        }

        private void RemoteMnisButtonsControl1_OnRemoteMnisSettingsSelected(UserControl c)
        {
            DisplayRemoteMnisSettingsScreen(string.Empty);
        }
        #endregion

        #region SettingsCancelClicked
        /// <summary>
        /// Cancel restores only this panel; the other two already hold their buttons, because each
        /// settings screen resets them.
        /// </summary>
        private void ControlStationSettingsControl_OnControlStationCancelPressed(UserControl c)
        {
            DisplayControl(controlStationButtonsControl1, pLeft);
        }
        private void LocalMnisSettingsControl_OnCancelPressed(UserControl c)
        {
            DisplayControl(localMnisButtonsControl1, pMid);
        }

        private void RemoteMnisSettingsControl_OnCancelPressed(UserControl c)
        {
            DisplayControl(remoteMnisButtonsControl1, pRight);
        }
        #endregion

        /// <summary>
        /// Appends c, then drops the child at index 0, which is the panel's previous content. For
        /// example, pLeft holding controlStationButtonsControl1 gets _controlStationSettingsControl
        /// at index 1; the count is 2, so index 0 is removed and only the settings control remains.
        /// An empty panel ends with a count of 1 and nothing is removed. The removed control is not
        /// disposed, so it can be shown again.
        /// </summary>
        private void DisplayControl(UserControl c, Panel p)
        {
            p.Controls.Add(c);
            if (p.Controls.Count > 1)
            {
                p.Controls.RemoveAt(0);
            }
        }
    }
}
