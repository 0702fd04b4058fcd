/*
 * Lets the user pick a local radio as control station and enter the CAI network and CAI group
 * network, then saves them to SettingsController and hands the chosen radio to RadioController.
 * The radio list is loaded off the UI thread: GetRadiosInfoAsync shows a placeholder and the wait
 * image, ResultDispatcher marshals back, and BindingRadioCombos fills the combo. The OK button is
 * enabled only through EnableOkButton, which is rerun on each text or selection change. The
 * _noRadios and _displayRadioID flags tell the handlers whether the combo holds real radios or a
 * placeholder line.
 */
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.View.Actions;
using ConfigAdvisorUI.Properties;
using Garlevik;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    public partial class ControlStationSettingsControl : UserControl
    {
        public event ActionDelegate OnControlStationOkPressed;
        public event ActionDelegate OnControlStationCancelPressed;
        private Boolean _noRadios = false;
        private Boolean _displayRadioID = false;

        public Boolean AlreadyRadioChoosed
        {
            get
            {
                // Any selected item counts, including the placeholder or no-radios line at index
                // 0.
                return cbLocalRadios.SelectedIndex > -1;
            }
        }

        /// <summary>
        /// Hold the values parsed at the last OK press; ValidateWarning reuses them, so before any
        /// OK press both are zero.
        /// </summary>
        byte _caiNetwork;
        byte _caiGroupNetwork;

        /// <summary>
        /// ControlStationSettings Constructor
        /// </summary>
        public ControlStationSettingsControl()
        {
            this.InitializeComponent();
            // The Designer's Dispose removes this handler, so the singleton stops reaching a
            // disposed control.
            RadioController.Instance.OnError += new RadioController.ErrorDelegate(RadioController_OnError);

            txCaiNetworkID.Text = SettingsController.Instance.CaiNetwork.ToString();
            txCaiGroupNetworkID.Text = SettingsController.Instance.CaiGroupNetwork.ToString();
            pbWait.Visible = true;
            // OK and refresh stay off while the wait image shows, until BindingRadioCombos runs
            // after the first load.
            btnOk.Enabled = false;
            btnRefresh.Enabled = false;
            lblRadioIdValue.Text = String.Empty;
        }

        /// <summary>
        /// Validate warning message
        /// </summary>
        public void ValidateWarning(String errorMsg)
        {
            if (RadioController.Instance.CheckLocalRadioInterface(false))
            {
                // An active MNIS clash takes priority over errorMsg; only with neither is the
                // radio list reloaded.
                if (RadioController.Instance.ValidateMnisServiceForSettingsScreen(_caiNetwork, _caiGroupNetwork))
                {
                    lblWarning.Text = Resources.MSG_MNIS_WARNING_ACTIVE;
                    lblWarning.Visible = true;
                }
                else if (!String.IsNullOrWhiteSpace(errorMsg))
                {
                    lblWarning.Text = errorMsg;
                    lblWarning.Visible = true;
                }
                else
                {
                    BtnRefresh_Click(null, null);
                }
            }
            else
            {
                // Without a usable local radio interface the old list is dropped before reloading.
                cbLocalRadios.Items.Clear();
                lblRadioIdValue.Text = String.Empty;
                BtnRefresh_Click(null, null);
            }
        }

        /// <summary>
        /// Ok button
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // byte.Parse throws for empty text or values above 255, such as "300"; the catch
                // below shows that as a message box.
                _caiNetwork = byte.Parse(txCaiNetworkID.Text);
                _caiGroupNetwork = byte.Parse(txCaiGroupNetworkID.Text);
                if (RadioController.Instance.ValidateMnisServiceForSettingsScreen(_caiNetwork, _caiGroupNetwork))
                {
                    lblWarning.Text = Resources.MSG_MNIS_WARNING_ACTIVE;
                    lblWarning.Visible = true;
                }
                else
                {
                    if (_noRadios)
                        throw new Exception(Resources.MSG_NONE_RADIO_SELECTED);
                    // The settings are stored before the radio is applied, so they stay changed
                    // even if the interface warning appears next.
                    SettingsController.Instance.CaiNetwork = _caiNetwork;
                    SettingsController.Instance.CaiGroupNetwork = _caiGroupNetwork;
                    // Combo indexes match StoreLocal indexes because BindingRadioCombos adds one
                    // item per stored radio in the same order.
                    Garlevik.RadioInfo radioInfo = RadioController.Instance.StoreLocal[cbLocalRadios.SelectedIndex];
                    RadioController.Instance.SetControlStationForSettingsScreen(radioInfo);
                    if (RadioController.Instance.LocalRadio != null
                        && !RadioController.Instance.CheckLocalRadioInterface(false))
                    {
                        lblWarning.Text = Resources.MSG_NO_RADIO_INTERFACE_AVAILABLE;
                        lblWarning.Visible = true;
                    }
                    else if (OnControlStationOkPressed != null)
                    {
                        OnControlStationOkPressed(this);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, exc.Message, Resources.APPLICATION_NAME, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Cancel button
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            lblWarning.Visible = false;
            if (OnControlStationCancelPressed != null)
            {
                OnControlStationCancelPressed(this);
            }
        }

        private void ComboBoxLocalRadios_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _displayRadioID is false while the refresh placeholder is selected, so index 0 is
            // not read as the first stored radio.
            if (cbLocalRadios.SelectedIndex > -1
                && RadioController.Instance.StoreLocal != null
                && RadioController.Instance.StoreLocal.Count > 0
                && _displayRadioID)
            {
                lblRadioIdValue.Text = RadioController.Instance.StoreLocal[cbLocalRadios.SelectedIndex].ID.ToString();
            }
            else
            {
                lblRadioIdValue.Text = String.Empty;
            }
            EnableOkButton();
        }

        private void Tx_TextChanged(Object sender, EventArgs e)
        {
            // Both boxes are rewritten whichever one raised the event, each passed through IntOnly
            // first and then through its own check.
            txCaiNetworkID.Text = Pritatro.Util.IntOnly(txCaiNetworkID.Text);
            txCaiNetworkID.Text = Pritatro.Util.ValidNetID(txCaiNetworkID.Text);

            txCaiGroupNetworkID.Text = Pritatro.Util.IntOnly(txCaiGroupNetworkID.Text);
            txCaiGroupNetworkID.Text = Pritatro.Util.ValidPartialGrpNetID(txCaiGroupNetworkID.Text);

            EnableOkButton();
        }

        private Boolean EnableOkButton()
        {
            // The group value must come back unchanged from ValidGrpNetID, while typing only
            // applies ValidPartialGrpNetID, so a partly typed group value stays in the box with OK
            // off; a visible wait image also keeps OK off during a load.
            return btnOk.Enabled =
                    !_noRadios
                    && cbLocalRadios.SelectedIndex != -1
                    && !String.IsNullOrEmpty(txCaiNetworkID.Text)
                    && !String.IsNullOrEmpty(txCaiGroupNetworkID.Text)
                    && Pritatro.Util.ValidGrpNetID(txCaiGroupNetworkID.Text).Equals(txCaiGroupNetworkID.Text)
                    && !pbWait.Visible;
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Cleared before the placeholder is selected so its SelectedIndexChanged shows no
            // radio ID.
            _displayRadioID = false;
            GetRadiosInfoAsync();
        }

        private void GetRadiosInfoAsync()
        {
            btnRefresh.Enabled = false;
            pbWait.Visible = true;
            cbLocalRadios.Items.Clear();
            lblRadioIdValue.Text = String.Empty;
            cbLocalRadios.Items.Add(Resources.MSG_CONTROL_STATION_CB_REFRESH);
            // Selecting the placeholder raises SelectedIndexChanged, which rechecks OK while the
            // wait image is visible and so disables it.
            cbLocalRadios.SelectedIndex = 0;

            (new Action(() =>
            {
                // Runs on a thread-pool thread through the delegate's BeginInvoke;
                // ResultDispatcher is called on that thread when it ends.
                RadioController.Instance.BindingRadiosLocalStorage();
            }))
            .BeginInvoke(new AsyncCallback(ResultDispatcher), null);
        }

        private void ResultDispatcher(IAsyncResult result)
        {
            if (result.IsCompleted)
            {
                // Invoke blocks until the combo is rebound on the UI thread, which happens even
                // when the load threw.
                this.Invoke(new Action(BindingRadioCombos));
                try
                {
                    // Ends the load, so what it threw is shown as a radio error.
                    ((Action)((System.Runtime.Remoting.Messaging.AsyncResult)result).AsyncDelegate).EndInvoke(result);
                }
                catch (Exception ex)
                {
                    // This handler marshals itself to the UI thread, so it is safe to call from
                    // this worker thread.
                    RadioController_OnError(ex.Message);
                }
            }
        }

        private void BindingRadioCombos()
        {
            // The wait image is hidden before SelectedIndex is set below, so the resulting
            // EnableOkButton call can turn OK on.
            btnRefresh.Enabled = true;
            pbWait.Visible = false;
            cbLocalRadios.Items.Clear();
            lblRadioIdValue.Text = String.Empty;
            lblWarning.Visible = false;

            IList<Garlevik.RadioInfo> localRadios = RadioController.Instance.StoreLocal;
            if (localRadios == null || localRadios.Count == 0)
            {
                cbLocalRadios.Items.Add(Resources.MSG_CONTROL_STATION_CB_NO_RADIOS);
                _noRadios = true;
                _displayRadioID = false;
            }
            else
            {
                _noRadios = false;
                _displayRadioID = true;
                foreach (Garlevik.RadioInfo radio in RadioController.Instance.StoreLocal)
                {
                    cbLocalRadios.Items.Add(radio.PeripheralIPAddress);
                }
            }
            // Index 0 is either the no-radios line or the first radio; the change raises
            // SelectedIndexChanged, which fills the radio ID.
            cbLocalRadios.SelectedIndex = 0;
        }

        private void Btn_EnabledChanged(object sender, EventArgs e)
        {
            // Recolours each button whenever its enabled state changes.
            CommonControlActions.SetButtonColor((Button)sender);
        }

        private void ControlStationSettingsControl_Enter(object sender, EventArgs e)
        {
            // Any warning from an earlier visit is hidden when focus enters the control.
            lblWarning.Visible = false;
        }

        private void Tx_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in either text box acts as OK, but only when OK is enabled; btnOk_Click
            // ignores its null EventArgs.
            if (e.KeyCode == Keys.Return
                && btnOk.Enabled == true)
            {
                btnOk_Click(sender, null);
            }
        }

        /// <summary>
        /// Radio errors
        /// </summary>
        private void RadioController_OnError(string msg)
        {
            // Errors can arrive from worker threads, so the call is reposted to the UI thread
            // without waiting before the box is shown.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => RadioController_OnError(msg)));
            }
            else
            {
                MessageBox.Show(this, msg, Resources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
