/*
 * Hosts the XRC selection flow in the left panel, which shows one child control at a time and
 * swaps between the button control and the XRC settings form. Choosing XRC before the settings
 * have been confirmed once shows the settings form instead. Confirming the settings, or choosing
 * XRC after that, sets the XRC configuration, asks RadioController to create connections and
 * raises OnXRCChoosed.
 */
using ConfigAdvisorUI.Controllers;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View.Controls.ConnectPlus
{
    public partial class EnvironmentSelectionConnectPlusControl : UserControl
    {
        public enum ConfigEnvironment
        {
            Xrc
        }

        public event ActionDelegate OnXRCChoosed;

        private ConfigEnvironment _environment;
        public ConfigEnvironment Environment
        {
            get
            {
                return _environment;
            }
            set
            {
                // Assigning Xrc also pushes the XRC system configuration to RadioController, so
                // setting this property does more than store the value.
                _environment = value;

                if (value == ConfigEnvironment.Xrc)
                {
                    RadioController.Instance.SetSystemConfiguration(SystemConfig.XRC);
                }
            }
        }

        /// <summary>
        /// Starts false and becomes true only after OK on the settings form; nothing here resets
        /// it, so later XRC selections connect directly.
        /// </summary>
        private bool _xrcConfigured;
        private XrcSettingsControl _xrcSettingsControl;

        public EnvironmentSelectionConnectPlusControl()
        {
            InitializeComponent();

            this.xrcButtonsControl1.OnXrcSelected += XRCButtonsControl_OnXrcSelected;
            this.xrcButtonsControl1.OnXrcSettingsSelected += XRCButtonsControl_OnXrcSettingsSelected;

            // One settings instance is created here and reused each time it is shown.
            _xrcSettingsControl = new XrcSettingsControl();
            _xrcSettingsControl.OnXrcCancelPressed += XRCSettingsControl_OnCancelPressed;
            _xrcSettingsControl.OnXrcOkPressed += XRCSettingsControl_OnOkPressed;
        }

        private void XRCButtonsControl_OnXrcSelected(UserControl c)
        {
            if (!_xrcConfigured)
            {
                DisplayControl(_xrcSettingsControl, pLeft);
                return;
            }

            Environment = ConfigEnvironment.Xrc;
            RadioController.Instance.CreateConnections();

            if (OnXRCChoosed != null)
            {
                OnXRCChoosed(this);
            }
        }

        private void XRCButtonsControl_OnXrcSettingsSelected(UserControl c)
        {
            DisplayControl(_xrcSettingsControl, pLeft);
        }

        private void XRCSettingsControl_OnOkPressed(UserControl c)
        {
            Environment = ConfigEnvironment.Xrc;
            DisplayControl(xrcButtonsControl1, pLeft);
            _xrcConfigured = true;
            RadioController.Instance.CreateConnections();

            if (OnXRCChoosed != null)
            {
                OnXRCChoosed(this);
            }
        }

        private void XRCSettingsControl_OnCancelPressed(UserControl c)
        {
            DisplayControl(xrcButtonsControl1, pLeft);
        }

        /// <summary>
        /// Adds c first and then, if p holds more than one control, removes the one at index 0,
        /// which is the control that was shown before.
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
