/*
 * Shows the local radio's ARS address, lets the user change the ARS port and reconnect, and, once
 * connected, sends a query for a numeric range, listing discovered radios below. The port path
 * runs from the port box's validation through btnOk_Click, which reconnects on a background task
 * and posts the result to the UI thread; a one-shot timer then restores the OK button. The query
 * path runs from the range boxes through EnableSearch and btnSearch_Click to ArsUtility, whose
 * search events report progress and whose message events refill the list. Timer and ArsUtility
 * callbacks re-enter themselves through BeginInvoke before touching controls.
 */
using System;
using System.Windows.Forms;
using ConfigAdvisorUI.Controllers;
using Pritatro;
using ConfigAdvisorUI.View.Actions;
using ConfigAdvisorUI.Properties;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;

namespace ConfigAdvisorUI.View.Controls
{
    public partial class ArsControl : UserControl
    {
        /// <summary>
        /// One-shot timer that, 1125 ms after a reconnect result is shown, hides the feedback image
        /// and shows the OK button again; it is created with no due time, so it stays idle until
        /// Change is called.
        /// </summary>
        System.Threading.Timer _feedbackPortChangeTimer;
        /// <summary>
        /// One-shot timer that hides the query error icon 1125 ms after a search could not start.
        /// </summary>
        System.Threading.Timer _feedbackErrorQueryTimer;

        #region Constructors
        /// <summary>
        /// Creates an instance of the control
        /// </summary>
        public ArsControl()
        {
            InitializeComponent();
            // Search stays disabled until EnableSearch sees a valid range.
            btnSearch.Enabled = false;

            lblArsQuery.Visible = false;

            // The list shows the remote discovery store, which Instance_OnMessageArrive refills
            // when ARS messages arrive.
            this.radiosControl1.ListInUse = RadioController.Instance.StoreRemoteDiscovery;
            radiosControl1.ListType = RadioListType.Discovery;
            // These singleton events may be raised off the UI thread, so both handlers check
            // InvokeRequired before touching controls.
            ArsUtility.Instance.OnArsSearching += new ArsUtility.ArsWorkingDelegate(Ars_OnArsSearching);
            ArsUtility.Instance.OnMessageArrive += new ArsUtility.MessageArriveDelegate(Instance_OnMessageArrive);

            _feedbackPortChangeTimer = new System.Threading.Timer(TimerPortChangeCallback);
            _feedbackErrorQueryTimer = new System.Threading.Timer(TimerErrorQueryCallback);
            // Setting Text raises txPortNumber_TextChanged, so the OK button's enabled state
            // follows the stored port.
            txPortNumber.Text = SettingsController.Instance.ArsPort.ToString();
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Updates the list with the radios available on the local interface and the discovered ones
        /// </summary>
        public void UpdateRadiosList()
        {
            radiosControl1.FillList();
            txPortNumber.Text = SettingsController.Instance.ArsPort.ToString();
            // The range fields are shown only while ArsUtility reports a connection.
            DisplayArsFields(ArsUtility.Instance.IsConnected);
            lblIPValue.Text = Pritatro.Util.IncreaseNetNumber(RadioController.Instance.LocalRadio.CaiIPAddress.ToString());
        }
        #endregion
        #region Private Methods
        private void TimerPortChangeCallback(object state)
        {
            // The timer is stopped first so it acts once; on a pool thread the method then
            // re-enters itself on the UI thread, where stopping again does no harm.
            _feedbackPortChangeTimer.Change(Timeout.Infinite, Timeout.Infinite);
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => { TimerPortChangeCallback(state); }));
            }
            else
            {
                pbFeedback.Visible = false;
                // Restores the wait image and its position, because btnOk_Click swaps in a check
                // or error image and moves it up.
                pbFeedback.Image = Resources.wait_bars;
                btnOk.Visible = true;
                pbFeedback.Location = new Point(355, 21);
            }
        }
        private void TimerErrorQueryCallback(object state)
        {
            _feedbackErrorQueryTimer.Change(Timeout.Infinite, Timeout.Infinite);
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => { TimerErrorQueryCallback(state); }));
            }
            else
            {
                pbErrorQuery.Visible = false;
            }
        }
        /// <summary>
        /// Displays the fields (values text boxes, labels and button for searching) or questions marks
        /// </summary>
        /// <param name="show">True for fields, false for question marks</param>
        private void DisplayArsFields(bool show)
        {
            lblSearch.Visible = show;
            txSearchStart.Visible = show;
            lblTo.Visible = show;
            txSearchEnd.Visible = show;
            btnSearch.Visible = show;
            // Focus is given only when the fields are shown, so hiding them never moves focus into
            // an invisible box.
            if (txSearchStart.Visible)
            {
                txSearchStart.Focus();
            }
        }
        #endregion
        private void ArsControl_Load(object sender, EventArgs e)
        {
        }

        #region Events
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (ArsUtility.Instance.IsConnected)
                {
                    // An empty start or end box throws below; the catch shows that message in a
                    // message box instead of sending.
                    if (!string.IsNullOrEmpty(this.txSearchStart.Text) && !string.IsNullOrEmpty(this.txSearchEnd.Text))
                    {
                        if (RadioController.Instance.CheckLocalRadioInterface(false))
                        {
                            // After sending, the range inputs give way to the progress label until
                            // Ars_OnArsSearching reports start equal to end.
                            ArsUtility.Instance.SendArsRequests(txSearchStart.Text, txSearchEnd.Text);
                            lblSearch.Visible = false;
                            txSearchStart.Visible = false;
                            lblTo.Visible = false;
                            txSearchEnd.Visible = false;
                            btnSearch.Visible = false;
                            lblArsQuery.Visible = true;
                        }
                        else
                        {
                            // When the local radio interface check fails, the fields are hidden
                            // and the error icon shows for 1125 ms.
                            DisplayArsFields(false);
                            pbErrorQuery.Visible = true;
                            _feedbackErrorQueryTimer.Change(1125, Timeout.Infinite);

                        }
                    }
                    else
                    {
                        throw new Exception(Resources.ERROR_ARS_INVALID_RANGE);
                    }
                }
                else
                {
                    DisplayArsFields(false);
                    pbErrorQuery.Visible = true;
                    _feedbackErrorQueryTimer.Change(1125, Timeout.Infinite);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(this, err.Message, Resources.APPLICATION_NAME, MessageBoxButtons.OK);
            }
        }

        private void Ars_OnArsSearching(int start, int end)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => { Ars_OnArsSearching(start, end); }));  
                return;
            }

            // Start equal to end is taken as the end of the search, so the range inputs come back
            // and the progress label hides.
            if (start == end)
            {
                this.lblSearch.Visible = true;
                this.txSearchStart.Visible = true;
                this.lblTo.Visible = true;
                this.txSearchEnd.Visible = true;
                this.btnSearch.Visible = true;
                this.lblArsQuery.Visible = false;
                return;
            }

            // The Tag keeps the format template so Text can be rewritten on each event; start 12
            // gives "Querying 12...".
            this.lblArsQuery.Text = string.Format(this.lblArsQuery.Tag.ToString(), start);
        }

        private void Instance_OnMessageArrive()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => { Instance_OnMessageArrive(); }));
                return;
            }

            this.radiosControl1.FillList();
        }

        private void tx_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Assigning the filtered text raises TextChanged again, so the handler runs a second
            // time with text that is already filtered.
            tb.Text = Util.ValidID(tb.Text);
            EnableSearch();
        }
        private void EnableSearch()
        {
            int first, second;
            bool enabled = false;
            if (Int32.TryParse(txSearchStart.Text.Trim(), out first) && Int32.TryParse(txSearchEnd.Text.Trim(), out second))
            {
                // The range must be strictly increasing: 5 to 10 enables Search, while 10 to 10,
                // 10 to 5 or any non-numeric box disables it.
                enabled = second > first;
            }
            btnSearch.Enabled = enabled;
        }

        private void btn_EnabledChanged(object sender, EventArgs e)
        {
            CommonControlActions.SetButtonColor((Button)sender);
        }

        private void txSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && btnSearch.Enabled)
            {
                // Enter acts as a click only when Search is enabled; the null event args are not
                // read by btnSearch_Click.
                btnSearch_Click(sender, null);
            }
        }
        #endregion
        #region Events, Arsport
        private void txPortNumber_TextChanged(object sender, EventArgs e)
        {
            // As with the range boxes, reassigning Text re-enters this handler once with digits
            // only; the box also caps input at five characters.
            txPortNumber.Text = Util.IntOnly(txPortNumber.Text);
            EnableOkButton();
        }
        private bool ValidateFields()
        {
            return Util.ValidPortNumber(txPortNumber.Text);
        }
        /// <summary>
        /// Enables the send button depending if all the fields are valid or not
        /// </summary>
        /// <returns>True if enabled, false if disabled</returns>
        private bool EnableOkButton()
        {
            // The assignment's value is returned, so callers get the new enabled state.
            return btnOk.Enabled = ValidateFields();
        }

        private void Tx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (btnOk.Enabled)
                {
                    btnOk_Click(sender, null);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK is disabled and hidden so it cannot be clicked again while the reconnect is
            // running.
            btnOk.Enabled = false;
            btnOk.Visible = false;
            String taskNotification = string.Empty;

            pbFeedback.Visible = true;
            DisplayArsFields(false);
            // The port text is read here, on the UI thread; the task uses the copies.
            bool valid = ValidateFields();
            string port = txPortNumber.Text;
            // The reconnect runs on a pool thread; the port is written to settings before
            // reconnecting, but settings are saved only on success.
            Task.Factory.StartNew(() =>
            {
                if (valid)
                {
                    SettingsController.Instance.ArsPort = Int32.Parse(port);
                    bool connSuccess = false;
                    try
                    {
                        connSuccess = ArsUtility.Instance.Reconnect();
                    }
                    catch (Exception ex)
                    {
                        //This exception could be configuration or unhandled exception
                        taskNotification = ex.Message;
                    }
                    finally
                    {
                        if (InvokeRequired)
                        {
                            // Controls are updated on the UI thread; on failure OK is re-enabled
                            // with an error image, on success a check image shows and settings are
                            // saved.
                            BeginInvoke(new Action(() =>
                            {
                                if (!connSuccess || !String.IsNullOrEmpty(taskNotification.Trim()))
                                {
                                    btnOk.Enabled = true;
                                    pbFeedback.Image = Resources.error_small;
                                }
                                else
                                {
                                    pbFeedback.Image = Resources.check_soft;
                                    SettingsController.Instance.Save();
                                }
                                pbFeedback.Location = new Point(355, 16);
                                // Either way the range fields appear only after a successful
                                // connection, and the timer restores the OK button after 1125 ms.
                                DisplayArsFields(connSuccess);
                                _feedbackPortChangeTimer.Change(1125, Timeout.Infinite);
                            }));
                        }
                    }
                }
            });
        }
        #endregion
    }
}
