/*
 * A control for setting the TMS port and reconnecting, which also lists every text message that
 * TextUtility reports. Typed port text is filtered, and OK is enabled only when the port is valid.
 * Clicking OK stores the port and calls Reconnect on a background task. Back on the UI thread it
 * then shows a check or error icon and arms a one-shot timer that restores the idle look.
 * TextUtility handlers check InvokeRequired and re-post themselves with BeginInvoke before
 * touching any control.
 */
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.View.Actions;
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View
{
    public partial class ReceiveTextMsgControl : UserControl
    {
        /// <summary>
        /// Built with only a callback, so it stays idle until btnOk_Click arms it with Change.
        /// </summary>
        System.Threading.Timer _feedbackTimer;

        public ReceiveTextMsgControl()
        {
            InitializeComponent();
            btnOk.Enabled = false;
            // These events may be raised off the UI thread, which is why both handlers check
            // InvokeRequired.
            TextUtility.Instance.OnMessageArrive += Instance_OnMessageArrive;
            TextUtility.Instance.OnDisconnect += Instance_OnDisconnect;

            UpdatePortNumber();
            _feedbackTimer = new System.Threading.Timer(TimerPbFeedbackCallback);
        }

        public void ClearList()
        {
            lvMessages.Items.Clear();
        }

        public void UpdatePortNumber()
        {
            // Setting Text raises txPortNumber_TextChanged, which enables OK by port validity; the
            // next line then overrides that with the connection state.
            txPortNumber.Text = SettingsController.Instance.TmsPort.ToString();
            btnOk.Enabled = !TextUtility.Instance.IsConnected;
        }

        private void TimerPbFeedbackCallback(object state)
        {
            // Stops the timer before anything else, so each Change call from btnOk_Click yields
            // exactly one run.
            _feedbackTimer.Change(Timeout.Infinite, Timeout.Infinite);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => { TimerPbFeedbackCallback(state); }));
                return;
            }

            // Puts the panel back to its idle state. While connected, OK stays disabled until the
            // port text changes or a disconnect is reported; after a failed reconnect it stays on.
            pbFeedback.Visible = false;
            pbFeedback.Image = Properties.Resources.wait_bars;
            btnOk.Enabled = !TextUtility.Instance.IsConnected;
            btnOk.Visible = true;
            pbFeedback.Location = new Point(162, 14);
        }

        private void txPortNumber_TextChanged(object sender, EventArgs e)
        {
            // Writes back IntOnly's result; if that changes the text, this handler runs again on
            // the new value.
            txPortNumber.Text = Pritatro.Util.IntOnly(txPortNumber.Text);
            EnableOkButton();
        }

        private void EnableOkButton()
        {
            // The designer's MaxLength of 5 also caps what can reach this check.
            btnOk.Enabled = Pritatro.Util.ValidPortNumber(txPortNumber.Text);
        }

        private bool ValidateFields()
        {
            return Pritatro.Util.ValidPortNumber(txPortNumber.Text);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK is disabled and hidden so it cannot be clicked again while Reconnect runs; the
            // wait image takes its place.
            btnOk.Enabled = false;
            btnOk.Visible = false;

            // Captured by both lambdas; it stays empty unless Reconnect throws, and that choice
            // decides between error and success.
            string taskNotification = string.Empty;
            pbFeedback.Visible = true;
            // The port text is read here, on the UI thread; the task uses the copies.
            bool valid = ValidateFields();
            string port = txPortNumber.Text;
            Task.Factory.StartNew(() =>
                {
                    if (valid)
                    {
                        // The new port is written to settings before Reconnect is called, but Save
                        // runs only after a reconnect that did not throw.
                        SettingsController.Instance.TmsPort = Int32.Parse(port);
                        try
                        {
                            TextUtility.Instance.Reconnect();

                        }
                        catch (Exception ex) 
                        {
                            taskNotification = ex.Message;
                        }
                        finally
                        {
                            // The task runs off the UI thread, so control updates are posted back
                            // with BeginInvoke.
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke(new Action(() =>
                                    {
                                        // On error, OK is re-enabled so the user can retry at
                                        // once; on success it stays hidden until the timer
                                        // callback.
                                        if (!String.IsNullOrEmpty(taskNotification.Trim()))
                                        {
                                            btnOk.Enabled = true;
                                            pbFeedback.Image = Properties.Resources.error_small;
                                        }
                                        else
                                        {
                                            pbFeedback.Image = Properties.Resources.check_soft;
                                            SettingsController.Instance.Save();
                                        }
                                        pbFeedback.Location = new Point(162, 16);
                                        // Due in 1125 ms with an infinite period, so
                                        // TimerPbFeedbackCallback runs once.
                                        _feedbackTimer.Change(1125, Timeout.Infinite);
                                    }));
                            }
                        }
                    }
                }
                    );
        }

        private void btnOk_EnabledChanged(object sender, EventArgs e)
        {
            // Runs on every Enabled change, so each path that toggles OK also updates its color.
            CommonControlActions.SetButtonColor(btnOk);
        }

        public void ShowPortTextField(Boolean show)
        {
            pTop.Visible = show;
        }

        void Instance_OnDisconnect()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => { Instance_OnDisconnect(); }));
                return;
            }

            btnOk.Enabled = true;
        }

        void Instance_OnMessageArrive(string radioID, string subject, string msg)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => { Instance_OnMessageArrive(radioID ,subject, msg); }));
                return;
            }

            // The first column holds only icon 0 from imageListRadios; the sub-items below must be
            // added in column order ID, PORT, TIME, SUBJECT, MESSAGE.
            ListViewItem i = new ListViewItem();
            i.Text = String.Empty;
            i.ImageIndex = 0;

            ListViewItem.ListViewSubItem subItemRadioID = new ListViewItem.ListViewSubItem();
            subItemRadioID.Text = radioID;

            ListViewItem.ListViewSubItem subItemPortNumber = new ListViewItem.ListViewSubItem();
            // Shows the port setting at arrival time, not a value carried by the message.
            subItemPortNumber.Text = SettingsController.Instance.TmsPort.ToString();

            ListViewItem.ListViewSubItem subItemTime = new ListViewItem.ListViewSubItem();
            subItemTime.Text = DateTime.Now.ToString("HH:mm:ss - yyyy/MM/dd");
            
            ListViewItem.ListViewSubItem subItemSubject = new ListViewItem.ListViewSubItem();
            subItemSubject.Text = subject;

            ListViewItem.ListViewSubItem subItemMessageBody = new ListViewItem.ListViewSubItem();
            subItemMessageBody.Text = msg;

            i.SubItems.Add(subItemRadioID);
            i.SubItems.Add(subItemPortNumber);
            i.SubItems.Add(subItemTime);
            i.SubItems.Add(subItemSubject);
            i.SubItems.Add(subItemMessageBody);
            
            lvMessages.Items.Add(i);
        }

        private void txPortNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter behaves like a click only when OK is enabled; btnOk_Click ignores both of its
            // arguments, so passing null is harmless.
            if (e.KeyCode == Keys.Return && btnOk.Enabled)
                btnOk_Click(sender, null);
        }
        
    }
}
