/*
 * Displays the local MNIS addresses and CAI network IDs and reports OK or Cancel to its host
 * through events. The host calls ValidateWarning to refresh both the values and the warning. A
 * failed OK check shows a warning in place instead of raising the event.
 */
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.View.Actions;
using ConfigAdvisorUI.Properties;
using Garlevik.MnisUtility;
using System;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    /// <summary>
    /// Shows the local MNIS configuration as MnisUtility.ReadMnisConfig read it; nothing here is
    /// edited. OK needs a running MNIS.
    /// </summary>
    public partial class LocalMnisSettingsControl : UserControl
    {
        public event ActionDelegate OnOkPressed;
        public event ActionDelegate OnCancelPressed;

        public LocalMnisSettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rereads the MNIS configuration, then shows errorMsg when it is not blank.
        /// </summary>
        public void ValidateWarning(String errorMsg)
        {
            // The values are read again on every call, so the labels show the configuration as it
            // is at the time of the call.
            MnisUtility.ReadMnisConfig();
            // A missing address shows as an empty label instead of failing on ToString.
            lblLocalIPValue.Text = MnisUtility.LocalIP != null ? MnisUtility.LocalIP.ToString() : String.Empty;
            lblTunnelIPValue.Text = MnisUtility.TunnelIP != null ? MnisUtility.TunnelIP.ToString() : String.Empty;
            lblCaiNetworkValue.Text = MnisUtility.CaiNetworkID.ToString();
            lblCaiGroupNetworkValue.Text = MnisUtility.CaiGroupNetworkID.ToString();

            lblWarning.Text = errorMsg;
            // The text is always assigned, but a null, empty or whitespace-only message hides the
            // label.
            lblWarning.Visible = !String.IsNullOrWhiteSpace(errorMsg);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // On failure no event is raised, so the host gets nothing until MNIS is found running.
            if (!RadioController.Instance.ValidateLocalMnis())
            {
                lblWarning.Text = Resources.MSG_MNIS_NOT_STARTED;
                lblWarning.Visible = true;
            }
            else if (OnOkPressed != null)
            {
                OnOkPressed(this);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hides any warning still showing before control goes back to the host.
            lblWarning.Visible = false;
            if (OnCancelPressed != null)
            {
                OnCancelPressed(this);
            }
        }

        private void Btn_EnabledChanged(object sender, EventArgs e)
        {
            // Both buttons share this handler, so sender is whichever of them changed.
            CommonControlActions.SetButtonColor((Button)sender);
        }
    }
}
