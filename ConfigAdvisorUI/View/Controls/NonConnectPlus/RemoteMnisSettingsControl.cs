using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.View.Actions;
using System;
using System.Windows.Forms;
using Pritatro;

namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    /// <summary>
    /// Edits the remote MNIS address, CAI network and CAI group network, kept in
    /// SettingsController.
    /// </summary>
    public partial class RemoteMnisSettingsControl : UserControl
    {
        public event ActionDelegate OnOkPressed;
        public event ActionDelegate OnCancelPressed;

        public RemoteMnisSettingsControl()
        {
            InitializeComponent();
            btnOk.Enabled = false;
            // The assignments raise TextChanged, which enables OK for valid stored values.
            txIPAddress.Text = SettingsController.Instance.MnisIP;
            txCaiNetworkID.Text = SettingsController.Instance.CaiNetwork.ToString();
            txCaiGroupNetworkID.Text = SettingsController.Instance.CaiGroupNetwork.ToString();
        }

        /// <summary>
        /// Shows errorMsg under the fields; a blank message hides the warning.
        /// </summary>
        public void ValidateWarning(String errorMsg)
        {
            lblWarning.Text = errorMsg;
            lblWarning.Visible = !String.IsNullOrWhiteSpace(errorMsg);
        }

        /// <summary>
        /// The values stay in memory even when Save refuses them (its own ranges). DDMS runs on the
        /// remote gateway, so DdmsIP takes the MNIS address.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            SettingsController.Instance.MnisIP = SettingsController.Instance.DdmsIP = txIPAddress.Text.Trim();
            SettingsController.Instance.CaiNetwork = Byte.Parse(txCaiNetworkID.Text);
            SettingsController.Instance.CaiGroupNetwork = Byte.Parse(txCaiGroupNetworkID.Text);
            SettingsController.Instance.Save();
            lblWarning.Visible = false;
            if (OnOkPressed != null)
            {
                OnOkPressed(this);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            lblWarning.Visible = false;
            if (OnCancelPressed != null)
            {
                OnCancelPressed(this);
            }
        }

        private void Tx_TextChanged(object sender, EventArgs e)
        {
            txCaiNetworkID.Text = Util.ValidNetID(Util.IntOnly(txCaiNetworkID.Text));
            txCaiGroupNetworkID.Text = Util.ValidPartialGrpNetID(Util.IntOnly(txCaiGroupNetworkID.Text));

            btnOk.Enabled = Util.ValidIP(txIPAddress.Text.Trim()) && !String.IsNullOrEmpty(txCaiNetworkID.Text)
                && !String.IsNullOrEmpty(txCaiGroupNetworkID.Text)
                && Util.ValidGrpNetID(txCaiGroupNetworkID.Text).Equals(txCaiGroupNetworkID.Text);
        }

        private void Tx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && btnOk.Enabled)
            {
                btnOk_Click(sender, null);
            }
        }

        private void Btn_EnabledChanged(object sender, EventArgs e)
        {
            CommonControlActions.SetButtonColor((Button)sender);
        }
    }
}
