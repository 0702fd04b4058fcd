/*
 * Requests a selected radio's location over LRRP and records a pass or fail for that radio in the
 * location list. Selecting a radio in the embedded list places a balloon next to it with the
 * timeout field, CSBK checkbox and request button. Pressing the button saves port and timeout to
 * settings, shows the wait panel and connects either through XRC or, after interface checks,
 * through the local radio. Results arrive as LrrpUtility events; each handler re-posts itself to
 * the UI thread, records the outcome through RadioController and refills the list. On success a
 * one-shot timer closes the wait panel; on failure the panel stays open with its close button.
 */
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.Model;
using ConfigAdvisorUI.View.Actions;
using ConfigAdvisorUI.View.Controls;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ConfigAdvisorUI.View
{
    public partial class RequestLocationControl : UserControl
    {
        /// <summary>
        /// Set when a request has been sent and cleared by the success and failure handlers;
        /// EnableRequestButton keeps the button disabled while it is set, and Running exposes it.
        /// </summary>
        bool _running = false;
        /// <summary>
        /// Recorded on KeyDown so the KeyPress that follows can be marked handled, which stops
        /// backspace from editing the timeout field.
        /// </summary>
        bool _backSpacePressed = false;
        /// <summary>
        /// One wait panel reused for every request; it is added by DisplayWaitControl and removed
        /// by its Name in several places.
        /// </summary>
        WaitControl _waitControl;

        #region Background popup
        /// <summary>
        /// Offsets that place the balloon and its arrow relative to the selected item; the
        /// left-side set is used when the list draws the arrow on the left, the right-side set
        /// otherwise.
        /// </summary>
        static int X_BACKGROUND_LEFT_SIDE_SPACING = 95;
        static int Y_BACKGROUND_LEFT_SIDE_SPACING = 77;
        static int X_ARROW_LEFT_SIDE_SPACING = 13;
        static int Y_ARROW_LEFT_SIDE_SPACING = 10;
        static int X_BACKGROUND_RIGHT_SIDE_SPACING = 162;
        static int Y_BACKGROUND_RIGHT_SIDE_SPACING = 77;
        static int X_ARROW_RIGHT_SIDE_SPACING = 3;
        static int Y_ARROW_RIGHT_SIDE_SPACING = 10;
        #endregion Background popup

        /// <summary>
        /// Lowest timeout, in seconds, that enables the request button; it equals the field's
        /// Minimum of 15 set in the designer.
        /// </summary>
        static int OPERATION_TIMEOUT = 15; /*seconds*/

        /// <summary>
        /// Read only from DrawBalloon, which the handlers call only when an item is selected.
        /// </summary>
        private Point SelectedItemLocation
        {
            get
            {
                return RadiosControl.SelectedItem.Position;
            }
        }

        /// <summary>
        /// Created with only a callback, so its due time and period are infinite and it stays idle
        /// until SuccessTest arms it.
        /// </summary>
        System.Threading.Timer _timerSuccess;

        public RequestLocationControl()
        {
            InitializeComponent();

            _waitControl = new WaitControl();
            // Closing the wait panel removes it from this control's Controls by name.
            _waitControl.OnClose += new WaitControl.DefaultDelegate(WaitControl_Dispose);
            _waitControl.ShowClose = false;
            _waitControl.ShowStop = false;

            RadiosControl.OnSelectionChanged += RadiosControls_OnSelectionChanged;
            RadiosControl.OnLvRadiosClick += RadiosControls_OnLvRadiosClick;
            RadiosControl.ListInUse = RadioController.Instance.StoreRemote;
            RadiosControl.ListType = RadioListType.Location;

            // TextChanged is wired here in addition to the designer's ValueChanged, so typed text
            // is filtered and the button state rechecked before the value is committed.
            txTimeout.TextChanged += new EventHandler(txTimeout_TextChanged);

            _timerSuccess = new System.Threading.Timer(new System.Threading.TimerCallback(TimerSuccessCallback));

            // Handlers are attached to the shared LrrpUtility instance; OnInsufficientGps goes to
            // the same handler as OnResponse, so that outcome is recorded as a successful test.
            LrrpUtility.Instance.OnError += Lrrp_OnError;
            LrrpUtility.Instance.OnTimeout += Lrrp_OnTimeout;
            LrrpUtility.Instance.OnInsufficientGps += Lrrp_OnResponse;
            LrrpUtility.Instance.OnResponse += Lrrp_OnResponse;
            LrrpUtility.Instance.OnTimerTick += new TimerCountDelegate(Instance_OnTimerTick);
            txPortNumber.Text = SettingsController.Instance.LrrpPort.ToString();
        }

        /// <summary>
        /// Hides the balloon and delete button, refills the list and reloads the saved port.
        /// </summary>
        public void UpdateRadiosList()
        {
            CommonControlActions.ControlBalloonVisibility(
                pbBackgroundPopup,
                pbArrow,
                pRequestControls,
                false);
            RadiosControl.DisplayDeleteButton = false;
            RadiosControl.FillList();
            txPortNumber.Text = SettingsController.Instance.LrrpPort.ToString();
        }

        /// <summary>
        /// Removes the wait panel and clears the radio list.
        /// </summary>
        public void RemoveWaitScreen()
        {
            Controls.RemoveByKey(_waitControl.Name);
            RadiosControl.Clear();
        }

        public void DeselectItem()
        {
            RadiosControl.DeselectItem();
        }

        /// <summary>
        /// Remaining seconds are the saved LrrpTimeout minus elapsed ticks; with a timeout of 30
        /// and 12 ticks the panel shows 18. The saved value is written in btnRequest_Click before
        /// connecting.
        /// </summary>
        void Instance_OnTimerTick(int ticks)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    Instance_OnTimerTick(ticks);
                }));
                return;
            }
            int timeout = SettingsController.Instance.LrrpTimeout - ticks;
            _waitControl.FillTime(timeout);
        }

        private void btnRequest_Click(object sender, EventArgs e)
        {
            CommonControlActions.ChangeArrowImage(RadiosControl, pbArrow, true);
            try
            {
                if (RadiosControl.SelectedRadioAdvisor != null)
                {
                    CommonControlActions.ControlBalloonVisibility(
                        pbBackgroundPopup,
                        pbArrow,
                        pRequestControls,
                        false);
                    RadiosControl.DisplayDeleteButton = false;
                    CommonControlActions.DisplayWaitControl(this, _waitControl);

                    // XRC systems skip the local interface checks and connect through the
                    // configured XRC IP.
                    if (RadioController.Instance.SystemConfiguration == SystemConfig.XRC)
                    {
                        _waitControl.ShowClose = false;
                        // If the port text does not parse, int.Parse throws and the catch below
                        // records the radio as failed.
                        SettingsController.Instance.LrrpPort = int.Parse(txPortNumber.Text);
                        SettingsController.Instance.LrrpTimeout = (int)txTimeout.Value;
                        SettingsController.Instance.Save();
                        LrrpUtility.Instance.XrcConnect(RadiosControl.SelectedRadioAdvisor.Radio, SettingsController.Instance.XRCIP);
                        LrrpUtility.Instance.SendConnectPlusRequestLocation();
                        _running = true;
                    }
                    else if (ValidateInterfaces())
                    {
                        _waitControl.ShowClose = false;
                        SettingsController.Instance.LrrpPort = int.Parse(txPortNumber.Text);
                        SettingsController.Instance.LrrpTimeout = (int)txTimeout.Value;
                        SettingsController.Instance.Save();
                        // The CSBK checkbox state is passed to the connection.
                        LrrpUtility.Instance.Connect(RadiosControl.SelectedRadioAdvisor.Radio, cbUseCsbk.Checked);
                        LrrpUtility.Instance.SendRequestLocation();
                        _running = true;                        
                        _waitControl.DisplayFirstStepSuccess();                        
                    }
                    else
                    {
                        // The interface checks failed, so the radio is recorded as failed without
                        // any request being sent.
                        RadioController.Instance.RadioResultTest(
                            RadiosControl.SelectedRadioAdvisor.Radio,
                            RadioListType.Location,
                            RadioTestStatus.Unsuccessfully_Tested);
                        _waitControl.DisplayErrorImages(true, false);
                        _waitControl.ShowClose = true;
                        RadiosControl.FillList();
                    }
                }
                else throw new Exception(Properties.Resources.MSG_NONE_RADIO_SELECTED);
            }
            catch (Exception ex)
            {
                // A request that failed after the wait panel was shown is recorded as failed, and
                // the panel offers its close button.
                if (RadiosControl.SelectedRadioAdvisor != null)
                {
                    FailBeforeTest();
                }
                MessageBox.Show(
                    this,
                    ex.Message,
                    Properties.Resources.APPLICATION_NAME,
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// REMOTE_MNIS needs only the route check; other configurations also need the local
        /// interface check, and the &amp;&amp; skips the route check when that fails.
        /// </summary>
        private bool ValidateInterfaces()
        {
            bool result = false;
            if (RadioController.Instance.SystemConfiguration == SystemConfig.REMOTE_MNIS)
            {
                result = RadioController.Instance.CheckLocalRadioWithRoute();
            }
            else
            {
                result = RadioController.Instance.CheckLocalRadioInterface(true)
                    && RadioController.Instance.CheckLocalRadioWithRoute();
            }
            return result;
        }

        /// <summary>
        /// Used when the request never reached the radio; unlike FailAfterTest and FailTest it
        /// leaves _running unchanged.
        /// </summary>
        private void FailBeforeTest()
        {            
            RadioController.Instance.RadioResultTest(
                RadiosControl.SelectedRadioAdvisor.Radio,
                RadioListType.Location,
                RadioTestStatus.Unsuccessfully_Tested);
            _waitControl.DisplayErrorImages(true, false);
            _waitControl.ShowClose = true;
            RadiosControl.FillList();
        }

        /// <summary>
        /// Handles LRRP error events; it differs from FailTest only in how the wait panel shows the
        /// failure.
        /// </summary>
        private void FailAfterTest(Garlevik.RadioInfo radio)
        {
            RadioController.Instance.RadioResultTest(
                radio,
                RadioListType.Location,
                RadioTestStatus.Unsuccessfully_Tested);
            _running = false;
            _waitControl.DisplayErrorImages(false, true);
            _waitControl.ShowClose = true;
            RadiosControl.FillList();
        }

        /// <summary>
        /// Handles LRRP timeout events.
        /// </summary>
        private void FailTest(Garlevik.RadioInfo radio)
        {
            RadioController.Instance.RadioResultTest(
                radio,
                RadioListType.Location,
                RadioTestStatus.Unsuccessfully_Tested);
            _running = false;            
            _waitControl.SetFailedTest();
            _waitControl.ShowClose = true;
            RadiosControl.FillList();
        }

        /// <summary>
        /// Records success and clears _running; the timer callback then removes the wait panel.
        /// </summary>
        private void SuccessTest(Garlevik.RadioInfo radio)
        {
            RadioController.Instance.RadioResultTest(
                radio,
                RadioListType.Location,
                RadioTestStatus.Successfully_Tested);
            _running = false;
            _waitControl.DisplayErrorImages(false, false);
            // One-shot: due in 1250 ms, never repeated, so the wait panel closes itself shortly
            // after a success. Failures leave it open with the close button instead.
            _timerSuccess.Change(1250, Timeout.Infinite);
            RadiosControl.FillList();
        }

        private void Lrrp_OnResponse(Garlevik.RadioInfo ri)
        {
            // Events may arrive on other threads; BeginInvoke re-enters this method on the UI
            // thread, and the return stops the body from also running on the calling thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    Lrrp_OnResponse(ri);
                }));
                return;
            }
            SuccessTest(ri);
        }

        private void Lrrp_OnTimeout(Garlevik.RadioInfo ri)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    Lrrp_OnTimeout(ri);
                }));
                return;
            }
            FailTest(ri);
        }

        private void Lrrp_OnError(Garlevik.RadioInfo ri, int errorCode)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    Lrrp_OnError(ri, errorCode);
                }));
                return;
            }
            FailAfterTest(ri);
        }
        
        private void WaitControl_Dispose()
        {
            Controls.RemoveByKey(_waitControl.Name);
        }

        #region Timer calbacks

        /// <summary>
        /// The timer is disarmed first so it cannot fire again; the callback runs on a thread-pool
        /// thread, so removal of the panel is re-posted to the UI thread, where Change runs a
        /// second time with no further effect.
        /// </summary>
        private void TimerSuccessCallback(object state)
        {
            _timerSuccess.Change(Timeout.Infinite, Timeout.Infinite);
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    TimerSuccessCallback(state);
                }));
                return;
            }
            Controls.RemoveByKey(_waitControl.Name);
        }

        #endregion Timer callbacks

        #region Radios Controls event handlers

        /// <summary>
        /// The balloon is repositioned only when an item is selected, and its visibility follows
        /// whether one is.
        /// </summary>
        private void RadiosControls_OnLvRadiosClick()
        {
            if (RadiosControl.SelectedItem != null)
            {
                CommonControlActions.ChangeArrowImage(RadiosControl, pbArrow, false);
                DrawBalloon();
            }

            CommonControlActions.ControlBalloonVisibility(
                pbBackgroundPopup,
                pbArrow,
                pRequestControls,
                RadiosControl.SelectedItem != null);
        }

        private void RadiosControls_OnSelectionChanged(bool itemIsSelected)
        {
            if (itemIsSelected)
            {
                CommonControlActions.ChangeArrowImage(RadiosControl, pbArrow, false);
                // CSBK can be ticked only for radios whose advisor reports CSBK support.
                cbUseCsbk.Enabled = RadiosControl.SelectedRadioAdvisor.Csbk;
                DrawBalloon();
            }
            
            CommonControlActions.ControlBalloonVisibility(
                pbBackgroundPopup,
                pbArrow,
                pRequestControls,
                itemIsSelected);
            EnableRequestButton();
        }

        /// <summary>
        /// Example for the left side: an item at (100, 40) puts the background at (195, 117) and
        /// the arrow at (182, 127). For the right side, an item at (400, 40) puts the background at
        /// (238, 117) and, with its designer width of 185, the arrow at (420, 127).
        /// </summary>
        private void DrawBalloon()
        {
            if (RadiosControl.ArrowDisplayInLeftSide)
            {
                pbBackgroundPopup.Location = new Point(
                    SelectedItemLocation.X + X_BACKGROUND_LEFT_SIDE_SPACING,
                    SelectedItemLocation.Y + Y_BACKGROUND_LEFT_SIDE_SPACING);
                pbArrow.Location = new Point(
                    pbBackgroundPopup.Location.X - X_ARROW_LEFT_SIDE_SPACING,
                    pbBackgroundPopup.Location.Y + Y_ARROW_LEFT_SIDE_SPACING);
            }
            else
            {
                pbBackgroundPopup.Location = new Point(
                    SelectedItemLocation.X - X_BACKGROUND_RIGHT_SIDE_SPACING,
                    SelectedItemLocation.Y + Y_BACKGROUND_RIGHT_SIDE_SPACING);
                pbArrow.Location = new Point(
                    pbBackgroundPopup.Location.X + pbBackgroundPopup.Width - X_ARROW_RIGHT_SIDE_SPACING,
                    pbBackgroundPopup.Location.Y + Y_ARROW_RIGHT_SIDE_SPACING);
            }

            // The request panel sits 1 pixel inside the background image, which matches the
            // designer's 182 by 126 panel inside the 185 by 130 image.
            pRequestControls.Location = new Point(
                pbBackgroundPopup.Location.X + 1,
                pbBackgroundPopup.Location.Y + 1);
        }

        #endregion

        #region Radios Operations controls event handlers

        private void cbUseCsbk_Enter(object sender, EventArgs e)
        {
            CommonControlActions.ChangeArrowImage(RadiosControl, pbArrow, true);
        }

        private void btnRequest_EnabledChanged(object sender, EventArgs e)
        {
            CommonControlActions.SetButtonColor(btnRequest);
        }

        private void txTimeout_Enter(object sender, EventArgs e)
        {
            CommonControlActions.ChangeArrowImage(RadiosControl, pbArrow, true);
        }

        private void txTimeout_Leave(object sender, EventArgs e)
        {
            EnableRequestButton();
        }

        private void txTimeout_TextChanged(object sender, EventArgs e)
        {
            txTimeout.Text = global::Pritatro.Util.IntOnly(txTimeout.Text);
            EnableRequestButton();
        }

        private void txTimeout_ValueChanged(object sender, EventArgs e)
        {
            EnableRequestButton();
        }

        private void EnableRequestButton()
        {
            // The button is enabled only when the timeout is at least 15 seconds and no request is
            // running.
            btnRequest.Enabled = txTimeout.Value >= OPERATION_TIMEOUT  && !_running;
        }

        private void txTimeout_KeyDown(object sender, KeyEventArgs e)
        {
            _backSpacePressed = e.KeyCode == Keys.Back;
        }

        private void txTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the KeyPress as handled when KeyDown saw backspace stops that key from
            // editing the field.
            e.Handled = _backSpacePressed;
        }

        private void txPortNumber_TextChanged(object sender, EventArgs e)
        {
            // The port text goes through IntOnly on every change.
            txPortNumber.Text = global::Pritatro.Util.IntOnly(txPortNumber.Text);
        }

        #endregion

        /// <summary>
        /// Lets callers check whether a location request is still waiting for its result.
        /// </summary>
        public bool Running
        {
            get { return _running; }
        }
    }
}
