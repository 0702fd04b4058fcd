/*
 * Lets the user enter a DDMS IP address and port, save them to the settings and reconnect through
 * DdmsUtility, and shows the discovery radio list from RadioController. DdmsUtility events and
 * timer callbacks may arrive on other threads, so each handler that touches controls checks
 * InvokeRequired and re-posts itself with BeginInvoke, running its body only on the UI thread. The
 * three threading timers are used as one-shot delays: a click arms one with Change, and its
 * callback disarms it before updating the UI. The Dispose method in the designer part unhooks the
 * DdmsUtility events and disposes these timers.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.Properties;
using System.Threading;
using System.Threading.Tasks;
using ConfigAdvisorUI.View.Actions;

namespace ConfigAdvisorUI.View.Controls
{
    public partial class DdmsControl : UserControl
    {
        /// <summary>
        /// Armed by the query click for a single 2000 ms delay, after which the query button and
        /// the settings-backed fields are restored.
        /// </summary>
        private System.Threading.Timer _timerSearchQuery;
        /// <summary>
        /// Armed after a reconnect attempt for a single 1125 ms delay that clears the success or
        /// error icon and shows the OK button again.
        /// </summary>
        private System.Threading.Timer _feedbackPortChangeTimer;
        private System.Threading.Timer _feedbackErrorTimer;

        /// <summary>
        /// Subscribes to the DdmsUtility singleton, so the subscriptions must be removed on dispose
        /// or the singleton keeps this control alive.
        /// </summary>
        public DdmsControl()
        {
            InitializeComponent();

            DdmsUtility.Instance.OnError +=
                new DdmsUtility.ErrorDelegate(DdmsUtility_OnError);
            DdmsUtility.Instance.OnConnect +=
                new DdmsUtility.DefaultDelegate(DdmsUtility_OnConnect);
            DdmsUtility.Instance.OnMessageReceived +=
                new DdmsUtility.MessageReceivedDelegate(Instance_OnMessageReceived);

            radiosControl1.ListInUse = RadioController.Instance.StoreRemoteDiscovery;
            radiosControl1.ListType = RadioListType.Discovery;

            // Query stays disabled until DdmsUtility raises OnConnect.
            this.btnQuery.Enabled = false;
            this.btnOk.Enabled = false;

            // Each timer is built with only a callback, so it has an infinite due time and does
            // not fire until Change arms it.
            this._feedbackPortChangeTimer = new System.Threading.Timer(new TimerCallback(TimerFeedbackPortChangeCallback));
            this._timerSearchQuery = new System.Threading.Timer(new TimerCallback(TimerQueryCallback));
            this._feedbackErrorTimer = new System.Threading.Timer(new TimerCallback(TimerFeedbackErrorCallback));

            // Setting Text raises Tx_TextChanged, which recomputes btnOk.Enabled from
            // ValidateFields, so valid saved settings re-enable the OK button that was just
            // disabled.
            this.txPortNumber.Text = SettingsController.Instance.DdmsPort.ToString();
            this.txIP.Text = SettingsController.Instance.DdmsIP;
        }

        public void SetIP(string ip)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.SetIP(ip);
                }));
            }
            else
            {
                this.txIP.Text = ip;
            }
        }

        /// <summary>
        /// Reloads the radio list and shows the port currently held in the settings.
        /// </summary>
        public void UpdateRadiosList()
        {
            this.radiosControl1.FillList();
            this.txPortNumber.Text = SettingsController.Instance.DdmsPort.ToString();
        }

        #region event handles

        private void DdmsUtility_OnConnect()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.DdmsUtility_OnConnect();
                }));
            }
            else
            {
                this.btnQuery.Enabled = true;
            }
        }

        /// <summary>
        /// On the UI thread this handler does nothing; from another thread it only re-posts itself.
        /// </summary>
        private void DdmsUtility_OnError(Object obj)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.DdmsUtility_OnError(obj);
                }));
            }
        }

        /// <summary>
        /// The radio ID and color are not used here; any message just causes the whole list to be
        /// refilled.
        /// </summary>
        private void Instance_OnMessageReceived(string radioID, Color color)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.Instance_OnMessageReceived(radioID, color);
                }));
            }
            else
            {
                this.radiosControl1.FillList();
            }
        }

        #endregion

        #region btns event handles

        /// <summary>
        /// Hides the button behind a wait icon while the subscribe message goes out; the query
        /// timer brings the button back after 2 seconds, and a throw restores it at once.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.btnQuery.Visible = false;
            this.pbWaitQuery.Visible = true;

            try
            {
                DdmsUtility.Instance.SendSubscribeMessageNotUnknown();
                _timerSearchQuery.Change(2000, Timeout.Infinite);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.pbWaitQuery.Visible = false;
                this.btnQuery.Visible = true;
            }
        }

        private void btn_EnabledChanged(object sender, EventArgs e)
        {

            CommonControlActions.SetButtonColor((Button)sender);
        }
        
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.btnOk.Enabled = false;
            this.btnOk.Visible = false;

            // Captured by the task closure; the catch writes the exception text into it and the
            // UI-thread callback reads it to choose the error or success icon.
            String taskNotification = string.Empty;
            this.pbFeedback.Visible = true;

            // The fields are read here, on the UI thread; the task uses the copies.
            bool valid = this.ValidateFields();
            string ipText = this.txIP.Text, port = this.txPortNumber.Text;
            // The reconnect runs on a thread-pool thread so the UI stays responsive; the port is
            // parsed and the settings are written only when the IP text parses and the fields
            // passed validation.
            Task.Factory.StartNew(() =>
            {
                IPAddress ip;                

                if (IPAddress.TryParse(ipText, out ip))
                {
                    if (valid)
                    {
                        SettingsController.Instance.DdmsPort = int.Parse(port);
                        SettingsController.Instance.DdmsIP = ip.ToString();                    

                        try
                        {
                            DdmsUtility.Instance.Reconnect(ip);                            
                        }
                        catch (Exception ex)
                        {
                            taskNotification = ex.Message;
                        }
                        finally
                        {
                            // From the worker thread InvokeRequired is true, so the UI update is
                            // posted back to the control's thread.
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke(new Action(() =>
                                {
                                    if (!string.IsNullOrEmpty(taskNotification.Trim()))
                                    {
                                        // On failure OK is re-enabled so the user can retry, and
                                        // Query is disabled; on success the settings are saved to
                                        // storage.
                                        btnOk.Enabled = true;
                                        btnQuery.Enabled = false;
                                        pbFeedback.Image = Resources.error_small;
                                    }
                                    else
                                    {
                                        btnOk.Enabled = false;
                                        pbFeedback.Image = Resources.check_soft;
                                        SettingsController.Instance.Save();
                                    }

                                    // The result icon is moved to y = 16; the feedback timer moves
                                    // it back to y = 21 and restores the wait image 1125 ms later.
                                    pbFeedback.Location = new Point(374, 16);
                                    _feedbackPortChangeTimer.Change(1125, Timeout.Infinite);
                                }));
                            }
                        }
                    }
                }
            });
        }

        #endregion        

        private Boolean ValidateFields()
        {
            return (Pritatro.Util.ValidIP(this.txIP.Text) && Pritatro.Util.ValidPortNumber(this.txPortNumber.Text));
        }

        #region TEXT CHANGED event handles

        /// <summary>
        /// Shared by both text boxes; it always filters the port box whatever the sender. Assigning
        /// a different filtered string raises TextChanged again, and that second pass finds the
        /// text already filtered.
        /// </summary>
        private void Tx_TextChanged(object sender, EventArgs e)
        {
            this.txPortNumber.Text = Pritatro.Util.IntOnly(this.txPortNumber.Text);
            this.EnableOkButton();
        }


        private bool EnableOkButton()
        {
            return this.btnOk.Enabled = ValidateFields();
        }

        /// <summary>
        /// Enter acts like clicking OK, but only while OK is enabled; the null EventArgs is fine
        /// because btnOk_Click does not read it.
        /// </summary>
        private void Tx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.btnOk.Enabled)
                    this.btnOk_Click(sender, null);
            }
        }

        #endregion

        #region TIMERs callbacks

        /// <summary>
        /// Stopping the timer first keeps it from firing again while the posted UI work is pending.
        /// </summary>
        private void TimerQueryCallback(object state)
        {
            this._timerSearchQuery.Change(Timeout.Infinite, Timeout.Infinite);

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.TimerQueryCallback(state);
                }));
            }
            else
            {
                this.pbWaitQuery.Visible = false;
                this.btnQuery.Visible = true;

                // Fields are reset from the saved settings, discarding any unsaved edits made
                // during the query.
                this.txIP.Text = SettingsController.Instance.DdmsIP;
                this.txPortNumber.Text = SettingsController.Instance.DdmsPort.ToString();
            }
        }

        private void TimerFeedbackPortChangeCallback(object state)
        {
            this._feedbackPortChangeTimer.Change(Timeout.Infinite, Timeout.Infinite);

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.TimerFeedbackPortChangeCallback(state);
                }));
            }
            else
            {
                this.pbFeedback.Visible = false;
                this.pbFeedback.Image = Resources.wait_bars;
                this.btnOk.Visible = true;
                this.pbFeedback.Location = new Point(374, 21);
            }
        }

        /// <summary>
        /// Restores the query wait icon and leaves Query disabled once the error delay has passed.
        /// </summary>
        private void TimerFeedbackErrorCallback(object state)
        {
            this._feedbackErrorTimer.Change(Timeout.Infinite, Timeout.Infinite);

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.TimerFeedbackErrorCallback(state);
                }));
            }
            else
            {
                this.pbWaitQuery.Visible = false;
                this.pbWaitQuery.Image = Resources.wait_bars;
                this.btnQuery.Enabled = false;
            }
        }
        #endregion
    }
}
