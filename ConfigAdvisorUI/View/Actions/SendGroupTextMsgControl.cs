/*
 * Sends a fixed default text to a group number the user types, using the send call that matches
 * the topology reported by RadioController. A click locks the input and shows a wait icon. After a
 * successful send, a WinForms timer runs two ticks that share _timer and _firstStep: after 2 s a
 * check icon appears and input is unlocked, and 1 s later the icon is hidden and the timer is
 * reset for the next send. An empty group, a parse error or a failed send all land in one catch
 * block, which unlocks the input and shows the message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pritatro;

namespace ConfigAdvisorUI.View.Actions
{
    public partial class SendGroupTextMsgControl : UserControl
    {
        const string DEFAULT_TEXT_MSG = "Default group message.";
        /// <summary>
        /// This is a WinForms timer, so Timer_Tick runs on the UI thread and can touch controls
        /// directly.
        /// </summary>
        Timer _timer = new Timer();
        /// <summary>
        /// True means the next tick is the first of the two feedback ticks.
        /// </summary>
        bool _firstStep = true;
        
        public SendGroupTextMsgControl()
        {
            InitializeComponent();
            _timer.Interval = 2000;
            _timer.Tick += Timer_Tick;
            // Send stays disabled until txGroup_TextChanged sees a non-blank group.
            btnSend.Enabled = false;
        }

        void Timer_Tick(object sender, EventArgs e)
        {
            if (_firstStep)
            {
                pbFeedback.Image = Properties.Resources.check_soft;
                _timer.Interval = 1000;
                _firstStep = false;
                btnSend.Enabled = true;
                txGroup.Enabled = true;
            }
            else
            {
                // This is the second tick. It restores the wait image and the 2 s interval so the
                // next click starts from the same state.
                pbFeedback.Visible = false;
                pbFeedback.Image = Properties.Resources.wait_bars;
                _timer.Stop();
                _timer.Interval = 2000;
                _firstStep = true;   
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Input stays locked until the first timer tick, the local-interface error branch or
            // the catch below re-enables it.
            btnSend.Enabled = false;
            txGroup.Enabled = false;
            pbFeedback.Visible = true;

            try
            {
                if (string.IsNullOrWhiteSpace(txGroup.Text))
                {
                    throw new Exception(Properties.Resources.ERROR_GROUP_MSG_EMPTY);
                }

                // A non-numeric value throws a FormatException, which the catch below shows to the
                // user.
                int group = Int32.Parse(txGroup.Text);

                switch (Controllers.RadioController.Instance.Topology)
                {
                    case Controllers.RepeaterTopology.LinkedCapacityPlus:
                    case Controllers.RepeaterTopology.CapacityPlus:
                    case Controllers.RepeaterTopology.IPSiteConnect:
                    case Controllers.RepeaterTopology.Conventional:

                        // A false result from the local-interface check skips the send entirely.
                        if (Controllers.RadioController.Instance.CheckLocalRadioInterface(true))
                        {
                            if (!Controllers.TextUtility.Instance.SendGroupTextMessage(DEFAULT_TEXT_MSG, group))
                            {
                                throw new Exception(Properties.Resources.ERROR_TMS_CONN_UTILITY);
                            }
                        }
                        else
                        {
                            pbFeedback.Image = Properties.Resources.error_sendmessage;
                            btnSend.Enabled = true;
                            txGroup.Enabled = true;
                            // Nothing was sent: the error image stays and the timer is not started.
                            return;
                        }

                        break;
                    case Controllers.RepeaterTopology.ConnectPlus:
                        if (!Controllers.TextUtility.Instance.SendConnectPlusGroupTextMessage(DEFAULT_TEXT_MSG, group))
                        {
                            throw new Exception(Properties.Resources.ERROR_TMS_CONN_UTILITY);
                        }
                        break;
                }
             
                // The first tick fires 2 s after this point.
                _timer.Start();
                pbFeedback.Image = Properties.Resources.wait_bars;
            }
            catch (Exception ex)
            {
                pbFeedback.Visible = false;
                btnSend.Enabled = true;
                txGroup.Enabled = true;
                MessageBox.Show(this, ex.Message, Properties.Resources.APPLICATION_NAME, MessageBoxButtons.OK);
            }
        }
        
        private void txGroup_TextChanged(object sender, EventArgs e)
        {
            // Assigning Text from inside its own TextChanged handler replaces whatever was typed
            // with Util.IntOnly's result.
            txGroup.Text = Util.IntOnly(txGroup.Text);
            btnSend.Enabled = !string.IsNullOrEmpty(txGroup.Text.Trim());
        }

        private void btnSend_EnabledChanged(object sender, EventArgs e)
        {
            // Every enable or disable, including the ones in the click and tick handlers,
            // recolours the button.
            CommonControlActions.SetButtonColor(btnSend);
        }
    }
}
