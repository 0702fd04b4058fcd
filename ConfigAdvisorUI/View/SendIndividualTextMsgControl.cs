/*
 * Runs one individual text-message test at a time, started from a radio list. Selecting a list
 * item places the timeout and send balloon beside it. Send checks the selection and timeout,
 * stores the timeout, shows the wait screen and starts the send through the TextUtility singleton.
 * That singleton's ack, delivery and timeout events then end the test as a success or a failure.
 * _running gates the send button and those three events, so callbacks that arrive after an outcome
 * are ignored. A success removes the wait screen 1.25 s later through a one-shot timer, while a
 * failure leaves it up with Close shown.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Garlevik;

using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.Model;
using ConfigAdvisorUI.Properties;
using ConfigAdvisorUI.View.Actions;
using ConfigAdvisorUI.View.Controls;

namespace ConfigAdvisorUI.View
{
    /// <summary>
    /// Sends a text to the selected radio and waits TmsTimeout seconds for its acknowledgment;
    /// through XRC, for XRC's acknowledgment and then the delivery. A balloon next to the list
    /// entry holds the timeout and the send button, and a wait screen shows each step's result.
    /// </summary>
    public partial class SendIndividualTextMsgControl : UserControl
    {
        /// <summary>
        /// Fixed body sent for every send; only the radio comes from the user.
        /// </summary>
        const string DEFAULT_TEXT_MSG = "Default individual message.";

        /// <summary>
        /// Lowest accepted timeout, in seconds. The send check and the button state both compare
        /// txTimeout against it, UpdateRadiosList clamps the stored setting up to it, and the
        /// designer's Minimum of 15 matches it.
        /// </summary>
        static int OPERATION_TIMEOUT_LIMIT = 15;

        /// <summary>
        /// Pixel offsets from the selected item's Position, used by DrawBalloon. LEFT_SIDE puts the
        /// balloon right of the item with the arrow on its left edge; RIGHT_SIDE puts it left of
        /// the item with the arrow on its right edge.
        /// </summary>
        static int X_BACKGROUND_LEFT_SIDE_SPACING = 97;
        static int Y_BACKGROUND_LEFT_SIDE_SPACING = 38;
        static int X_ARROW_LEFT_SIDE_SPACING = 13;
        static int Y_ARROW_LEFT_SIDE_SPACING = 10;
        static int X_BACKGROUND_RIGHT_SIDE_SPACING = 134;
        static int Y_BACKGROUND_RIGHT_SIDE_SPACING = 38;
        static int X_ARROW_RIGHT_SIDE_SPACING = 3;
        static int Y_ARROW_RIGHT_SIDE_SPACING = 10;

        /// <summary>
        /// True from the send until its acknowledgment (or delivery) or timeout; while set, the
        /// send button stays disabled.
        /// </summary>
        bool _running;
        /// <summary>
        /// Created once and reused for every send; it is attached through DisplayWaitControl and
        /// detached by its Name.
        /// </summary>
        WaitControl _waitControl;
        /// <summary>
        /// System.Threading.Timer calls back on a thread-pool thread, which is why
        /// TimerSuccessCallback marshals to the UI thread.
        /// </summary>
        System.Threading.Timer _timerSuccess;

        public SendIndividualTextMsgControl()
        {
            InitializeComponent();

            _waitControl = new WaitControl();
            _waitControl.OnClose += new WaitControl.DefaultDelegate(WaitControl_Dispose);
            // Close starts hidden and is turned on only after a failure.
            _waitControl.ShowClose = false;
            _waitControl.ShowStop = false;

            radiosControl1.OnSelectionChanged += RadiosControl_OnSelectionChanged;
            radiosControl1.OnLvRadiosClick += RadiosControl_OnClick;
            // ListType is the same IndividualTextMsg value that every RadioResultTest call here
            // records against.
            radiosControl1.ListInUse = RadioController.Instance.StoreRemote;
            radiosControl1.ListType = RadioListType.IndividualTextMsg;

            CommonControlActions.ControlBalloonVisibility(pbBackgroundPopup, pbArrow, pControls, false);

            // Raised on the socket's or the timer's thread; each handler marshals to the UI thread.
            TextUtility.Instance.OnAck += TextUtility_OnAck;
            TextUtility.Instance.OnDelivered += TextUtility_OnDelivered;
            TextUtility.Instance.OnTimeout += TextUtility_OnTimeout;
            TextUtility.Instance.OnTimerTick += TextUtility_OnTimerTick;

            // Created without a due time, so it stays idle until SuccessTest arms it.
            _timerSuccess = new System.Threading.Timer(TimerSuccessCallback);
        }

        public void UpdateRadiosList()
        {
            CommonControlActions.ControlBalloonVisibility(pbBackgroundPopup, pbArrow, pControls, false);
            radiosControl1.DisplayDeleteButton = false;
            radiosControl1.FillList();
            // Loads the stored timeout clamped to 15..Maximum (900): a stored 5 shows 15, 1200
            // shows 900, and 60 stays 60.
            txTimeout.Value = Math.Max(OPERATION_TIMEOUT_LIMIT, Math.Min((int)txTimeout.Maximum, SettingsController.Instance.TmsTimeout));
        }

        /// <summary>
        /// RemoveByKey does nothing when the wait screen is not among Controls, so this is fine to
        /// call at any time.
        /// </summary>
        public void RemoveWaitScreen()
        {
            Controls.RemoveByKey(_waitControl.Name);
            radiosControl1.Clear();
        }

        public void DeselectItem()
        {
            radiosControl1.DeselectItem();
        }

        /// <summary>
        /// Failed checks throw and end in the message box before the balloon, wait screen or stored
        /// timeout change.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            CommonControlActions.ChangeArrowImage(radiosControl1, pbArrow, true);
            try
            {
                if (radiosControl1.SelectedRadioAdvisor == null)
                {
                    throw new Exception(Resources.MSG_NONE_RADIO_SELECTED);
                }
                // Repeats the button's own enable check; the spinner's Minimum already keeps the
                // value at 15 or more.
                if (txTimeout.Value < OPERATION_TIMEOUT_LIMIT)
                {
                    throw new Exception(Resources.MSG_INVALID_TIMEOUT_VALUE);
                }

                CommonControlActions.ControlBalloonVisibility(pbBackgroundPopup, pbArrow, pControls, false);
                radiosControl1.DisplayDeleteButton = false;
                CommonControlActions.DisplayWaitControl(this, _waitControl);

                // Stored before the send, because the tick handler counts down from this setting.
                SettingsController.Instance.TmsTimeout = (int)txTimeout.Value;
                SettingsController.Instance.Save();

                RadioInfo radio = radiosControl1.SelectedRadioAdvisor.Radio;
                // The XRC path skips the local interface checks; XRC's acknowledgment is its first
                // step.
                if (RadioController.Instance.SystemConfiguration == SystemConfig.XRC)
                {
                    // _running takes the send's result; when true, the test continues in
                    // TextUtility_OnAck and TextUtility_OnDelivered.
                    _running = TextUtility.Instance.SendConnectPlusIndividualTextMessage(radio, DEFAULT_TEXT_MSG);
                }
                else if (RadioController.Instance.ValidateInterfaceForIndividualTextMessage())
                {
                    // On this path the send counts as the first step, so a successful send marks
                    // it at once and the ack completes the test.
                    _running = TextUtility.Instance.SendIndividualTextMessage(radio, DEFAULT_TEXT_MSG);
                    if (_running)
                    {
                        _waitControl.DisplayFirstStepSuccess();
                    }
                }
                // Covers both a refused send and a failed interface check: _running is still false
                // in the latter because the button is enabled only while _running is false.
                if (!_running)
                {
                    FailBeforeTest();
                }
                // Turns Send off while the test runs, or back on when it failed here.
                EnableSendButton();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.APPLICATION_NAME, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Records a failure for a send that never started. _running is already false here, and the
        /// wait screen gets DisplayErrorImages rather than SetFailedTest.
        /// </summary>
        private void FailBeforeTest()
        {
            RadioController.Instance.RadioResultTest(radiosControl1.SelectedRadioAdvisor.Radio, RadioListType.IndividualTextMsg, RadioTestStatus.Unsuccessfully_Tested);
            _waitControl.DisplayErrorImages(true, false);
            _waitControl.ShowClose = true;
            // Refills the list after recording, so the new result appears.
            radiosControl1.FillList();
        }

        /// <summary>
        /// Ends a started test as failed. _running is cleared before EnableSendButton so Send turns
        /// back on, and later ack or delivery events for this send are dropped.
        /// </summary>
        private void FailTest(RadioInfo radio)
        {
            RadioController.Instance.RadioResultTest(radio, RadioListType.IndividualTextMsg, RadioTestStatus.Unsuccessfully_Tested);
            _running = false;
            EnableSendButton();
            _waitControl.SetFailedTest();
            _waitControl.ShowClose = true;
            radiosControl1.FillList();
        }

        private void SuccessTest(RadioInfo radio)
        {
            RadioController.Instance.RadioResultTest(radio, RadioListType.IndividualTextMsg, RadioTestStatus.Successfully_Tested);
            _running = false;
            EnableSendButton();
            _waitControl.DisplayErrorImages(false, false);
            // Arms the timer once (Timeout.Infinite period): the wait screen is removed 1250 ms
            // later, leaving the success state visible until then.
            _timerSuccess.Change(1250, Timeout.Infinite);
            radiosControl1.FillList();
        }

        #region TextUtility events

        private void TextUtility_OnAck(RadioInfo radio)
        {
            if (this.InvokeRequired)
            {
                // Re-enters itself on the UI thread; BeginInvoke does not block the thread that
                // raised the event.
                this.BeginInvoke(new Action(() => TextUtility_OnAck(radio)));
                return;
            }
            // Drops acks that arrive after a success, failure or timeout, or when no test was
            // started.
            if (!_running)
            {
                return;
            }
            if (RadioController.Instance.SystemConfiguration == SystemConfig.XRC)
            {
                _waitControl.DisplayFirstStepSuccess();
            }
            else
            {
                SuccessTest(radio);
            }
        }

        /// <summary>
        /// If a delivery arrives after an ack has already ended a local-path test, _running is
        /// false and the delivery is ignored.
        /// </summary>
        private void TextUtility_OnDelivered(RadioInfo radio)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => TextUtility_OnDelivered(radio)));
                return;
            }
            if (_running)
            {
                SuccessTest(radio);
            }
        }

        private void TextUtility_OnTimeout(RadioInfo radio)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => TextUtility_OnTimeout(radio)));
                return;
            }
            // Stops a late timeout from overwriting a success that was already recorded.
            if (_running)
            {
                FailTest(radio);
            }
        }

        /// <summary>
        /// Not gated by _running; it only updates the wait screen's countdown.
        /// </summary>
        private void TextUtility_OnTimerTick(int ticks)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => TextUtility_OnTimerTick(ticks)));
                return;
            }
            // Seconds left, e.g. timeout 30 after 12 ticks shows 18.
            _waitControl.FillTime(SettingsController.Instance.TmsTimeout - ticks);
        }

        #endregion

        #region UI

        /// <summary>
        /// The balloon is moved before it is shown, so it never flashes at the previous item's
        /// position.
        /// </summary>
        private void RadiosControl_OnClick()
        {
            if (radiosControl1.SelectedItem != null)
            {
                CommonControlActions.ChangeArrowImage(radiosControl1, pbArrow, false);
                DrawBalloon();
            }
            CommonControlActions.ControlBalloonVisibility(pbBackgroundPopup, pbArrow, pControls, radiosControl1.SelectedItem != null);
        }

        /// <summary>
        /// A false value only hides the balloon and leaves its last position unchanged.
        /// </summary>
        private void RadiosControl_OnSelectionChanged(bool itemIsSelected)
        {
            if (itemIsSelected)
            {
                CommonControlActions.ChangeArrowImage(radiosControl1, pbArrow, false);
                DrawBalloon();
            }
            CommonControlActions.ControlBalloonVisibility(pbBackgroundPopup, pbArrow, pControls, itemIsSelected);
        }

        /// <summary>
        /// Same placement as the reachability balloon: right of the item in the left columns, left
        /// of it in the last two.
        /// </summary>
        private void DrawBalloon()
        {
            // Example: with an item at (100, 50) on the left side, the background goes to (197,
            // 88) and the arrow to (184, 98). With an item at (500, 50) on the right side, the
            // background goes to (366, 88) and the arrow to 366 + 160 − 3 = 523, y 98.
            Point item = radiosControl1.SelectedItem.Position;
            if (radiosControl1.ArrowDisplayInLeftSide)
            {
                pbBackgroundPopup.Location = new Point(item.X + X_BACKGROUND_LEFT_SIDE_SPACING, item.Y + Y_BACKGROUND_LEFT_SIDE_SPACING);
                pbArrow.Location = new Point(pbBackgroundPopup.Location.X - X_ARROW_LEFT_SIDE_SPACING, pbBackgroundPopup.Location.Y + Y_ARROW_LEFT_SIDE_SPACING);
            }
            else
            {
                pbBackgroundPopup.Location = new Point(item.X - X_BACKGROUND_RIGHT_SIDE_SPACING, item.Y + Y_BACKGROUND_RIGHT_SIDE_SPACING);
                pbArrow.Location = new Point(pbBackgroundPopup.Location.X + pbBackgroundPopup.Width - X_ARROW_RIGHT_SIDE_SPACING, pbBackgroundPopup.Location.Y + Y_ARROW_RIGHT_SIDE_SPACING);
            }
            // The panel sits 1 px inside the 160×94 background image, which fits its 157×91 size.
            pControls.Location = new Point(pbBackgroundPopup.Location.X + 1, pbBackgroundPopup.Location.Y + 1);
            EnableSendButton();
        }

        /// <summary>
        /// Example: during a send Send stays off at any timeout; after it ends, a value of 30 turns
        /// Send on.
        /// </summary>
        private void EnableSendButton()
        {
            btnSend.Enabled = txTimeout.Value >= OPERATION_TIMEOUT_LIMIT && !_running;
        }

        private void txTimeout_ValueChanged(object sender, EventArgs e)
        {
            EnableSendButton();
        }

        private void txTimeout_Enter(object sender, EventArgs e)
        {
            CommonControlActions.ChangeArrowImage(radiosControl1, pbArrow, true);
        }

        private void btnSend_EnabledChanged(object sender, EventArgs e)
        {
            CommonControlActions.SetButtonColor(btnSend);
        }

        /// <summary>
        /// Wait screen Close handler: it only detaches the control, and the instance is kept for
        /// the next send.
        /// </summary>
        private void WaitControl_Dispose()
        {
            Controls.RemoveByKey(_waitControl.Name);
        }

        private void TimerSuccessCallback(object state)
        {
            // The timer is stopped before marshalling so it cannot fire again. Calling Change a
            // second time on the UI thread has no further effect.
            _timerSuccess.Change(Timeout.Infinite, Timeout.Infinite);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => TimerSuccessCallback(state)));
                return;
            }
            // Close is hidden on success, so the wait screen is normally still attached here; if
            // it is gone, RemoveByKey does nothing.
            Controls.RemoveByKey(_waitControl.Name);
        }

        #endregion
    }
}
