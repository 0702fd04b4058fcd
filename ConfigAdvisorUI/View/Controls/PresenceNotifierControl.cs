/*
 * Subscribes to presence notifications from an XRC endpoint given by IP and port, and shows the
 * discovered radios. The constructor hooks the PresenceNotifierUtility singleton's events, binds
 * radiosControl1 to the remote discovery list, and loads the IP and port from SettingsController.
 * Subscribe hides the button and clears the list, then reconnects and subscribes on a background
 * task. On success the task arms a one-shot threading timer that restores the button 2 s later.
 * Handlers that can run off the UI thread re-post themselves with BeginInvoke before touching
 * controls.
 */
using System;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Pritatro;

namespace ConfigAdvisorUI.View.Controls
{
    public partial class PresenceNotifierControl : UserControl
    {
        /// <summary>
        /// The callback runs on a thread-pool thread. The timer is created with no due time, so it
        /// stays idle until the subscribe task arms it.
        /// </summary>
        private System.Threading.Timer _timerSearchQuery; 

        public PresenceNotifierControl()
        {
            InitializeComponent();

            Controllers.PresenceNotifierUtility.Instance.OnError += PresenceNotifierUtility_OnError;
            Controllers.PresenceNotifierUtility.Instance.OnConnect += PresenceNotifierUtility_OnConnect;
            Controllers.PresenceNotifierUtility.Instance.OnDisconnect += PresenceNotifierUtility_OnDisconnect;
            // Any received message triggers a full list refresh, see Instance_OnMessageReceived.
            Controllers.PresenceNotifierUtility.Instance.OnMessageReceived += Instance_OnMessageReceived;

            /* Init Radios Control */
            radiosControl1.ListInUse = Controllers.RadioController.Instance.StoreRemoteDiscovery;
            radiosControl1.ListType = Controllers.RadioListType.Discovery;

            btnQuery.Enabled = false;

            _timerSearchQuery = new System.Threading.Timer(TimerQueryCallback);

            // Both assignments can raise Tx_TextChanged, which may enable the Subscribe button
            // that was disabled just above.
            txPortNumber.Text = Controllers.SettingsController.Instance.PNPort.ToString();
            txIP.Text = Controllers.SettingsController.Instance.XRCIP;
        }

        /// <summary>
        /// Writing txIP raises Tx_TextChanged, so the button state follows the new IP.
        /// </summary>
        public void SetIP(string ip)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => SetIP(ip)));
                return;
            }

            txIP.Text = ip;
        }

        public void UpdateRadiosList()
        {          
            btnQuery.Enabled = false;
            radiosControl1.FillList();
            // If the stored port differs from the shown text, TextChanged fires and can re-enable
            // the button disabled above.
            txPortNumber.Text = Controllers.SettingsController.Instance.PNPort.ToString();
        }

        void PresenceNotifierUtility_OnConnect()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => PresenceNotifierUtility_OnConnect()));
                return;
            }
        }

        void PresenceNotifierUtility_OnDisconnect()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => PresenceNotifierUtility_OnDisconnect()));
                return;
            }
        }

        void PresenceNotifierUtility_OnError(object obj)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => PresenceNotifierUtility_OnError(obj)));
                return;
            }

            // The same message is shown for any error; obj is not read.
            MessageBox.Show(this, "XRC connection Lost.");
        }

        void Instance_OnMessageReceived(string radioID, Color color)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => Instance_OnMessageReceived(radioID, color)));
                return;
            }

            // radioID and color are not used; the list is rebuilt from its bound source.
            radiosControl1.FillList();
        }

        /// <summary>
        /// The button stays hidden until the timer callback or the task's catch block shows it
        /// again.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            btnQuery.Visible = false;
            btnQuery.Enabled = false;
            pbWaitQuery.Visible = true;
            radiosControl1.Clear();
            radiosControl1.ClearRadioList();

            // The fields are read here, on the UI thread; the task uses the copies.
            bool valid = ValidateFields();
            string ip = txIP.Text, port = txPortNumber.Text;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    if (valid)
                    {
                        // Settings are written before connecting, so they keep the new IP and port
                        // even if Reconnect throws.
                        Controllers.SettingsController.Instance.PNPort = int.Parse(port);
                        Controllers.SettingsController.Instance.XRCIP = ip;

                        Controllers.PresenceNotifierUtility.Instance.Reconnect(IPAddress.Parse(Controllers.SettingsController.Instance.XRCIP), Controllers.SettingsController.Instance.PNPort);
                        Controllers.PresenceNotifierUtility.Instance.SendSubscribeMessageNotUnknown();

                        // Due in 2000 ms with an infinite period, so the timer fires once.
                        _timerSearchQuery.Change(2000, Timeout.Infinite);
                    }
                }
                catch (Exception ex)
                {
                    // On failure the timer is never armed, so the button and wait icon are
                    // restored here instead, and the reason is shown.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new Action(() =>
                            {
                                btnQuery.Enabled = true;
                                pbWaitQuery.Visible = false;
                                btnQuery.Visible = true;
                                MessageBox.Show(this, ex.Message, Properties.Resources.APPLICATION_NAME, MessageBoxButtons.OK);
                            }));
                    }
                }
            });
        }

        private void btn_EnabledChanged(object sender, EventArgs e)
        {
            Actions.CommonControlActions.SetButtonColor((Button)sender);
        }

        private bool ValidateFields()
        {
            // Both the IP and the port must pass for the result to be true.
            return Util.ValidIP(txIP.Text)
                   && Util.ValidPortNumber(txPortNumber.Text);
        }

        /// <summary>
        /// Both text boxes share this handler, and only the port text is passed through IntOnly,
        /// whichever box changed.
        /// </summary>
        private void Tx_TextChanged(object sender, EventArgs e)
        {
            txPortNumber.Text = Util.IntOnly(txPortNumber.Text);
            EnableSubscribeButton();
        }

        private bool EnableSubscribeButton()
        {
            // The assignment's value, the new enabled state, is returned.
            return btnQuery.Enabled = ValidateFields();
        }

        private void Tx_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter follows the same path as a click, and only while the button is enabled. The
            // null EventArgs is never read.
            if (e.KeyCode == Keys.Return && btnQuery.Enabled)
            {
                btnSearch_Click(sender, null);
            }
        }

        private void TimerQueryCallback(object state)
        {
            // The timer is disarmed before marshalling. When this method re-runs on the UI thread,
            // the call repeats harmlessly.
            _timerSearchQuery.Change(Timeout.Infinite, Timeout.Infinite);

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => TimerQueryCallback(state)));
                return;
            }

            pbWaitQuery.Visible = false;
            btnQuery.Visible = true;
            btnQuery.Enabled = true;
            // The fields reload from settings, which now hold the values the task saved.
            txIP.Text = Controllers.SettingsController.Instance.XRCIP;
            txPortNumber.Text = Controllers.SettingsController.Instance.PNPort.ToString();
        }
    }
}
