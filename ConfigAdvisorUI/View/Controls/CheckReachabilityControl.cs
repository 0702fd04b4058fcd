/*
 * A WinForms control that lets the user pick a radio from a list and test whether it can be
 * reached by ping. Picking a radio opens a balloon beside it that holds a timeout box and a check
 * button. Clicking check validates the timeout, saves it in the settings, checks the local radio
 * interface and route, then starts a ping thread through PingController. Ping results arrive as
 * PingController events, which may be raised off the UI thread, so each handler re-posts itself
 * with BeginInvoke. Each outcome records a test status through RadioController, updates the shared
 * wait overlay and refills the list, while _running keeps the check button disabled during a ping.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Garlevik;
using Pritatro;

using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.Model;
using ConfigAdvisorUI.Properties;
using ConfigAdvisorUI.View.Actions;

namespace ConfigAdvisorUI.View.Controls
{
    public class CheckReachabilityControl : UserControl
    {
        /// <summary>
        /// Set just after the ping thread starts and cleared by the success, error and unreachable
        /// handlers; EnableCheckButton reads it to keep the button disabled.
        /// </summary>
        private bool _running;
        /// <summary>
        /// Written by KeyDown and read by the KeyPress that follows, so a backspace keystroke is
        /// marked handled.
        /// </summary>
        private bool _backSpacePressed;

        // Operation controls
        private WaitControl _waitControl;
        /// <summary>
        /// A one-shot timer that removes the wait overlay after a success; built with only a
        /// callback, so it stays idle until Change is called.
        /// </summary>
        private System.Threading.Timer _timerSuccess;

        // Designer controls
        private IContainer components;
        private PictureBox pbBackgroundPopup;
        private Panel pControls;
        private Button btnCheck;
        private Label lblSeconds;
        private Label lblTimeout;
        private PictureBox pbArrow;
        private NumericUpDown txTimeout;
        private RadiosControl radiosControl1;

        // Point where the balloon and the arrow should be drawed
        private Point SelectedItemLocation
        {
            // Only read from DrawBalloon, whose callers run it once an item is selected.
            get { return radiosControl1.SelectedItem.Position; }
        }

        /// <summary>
        /// Pixel offsets from the selected item, for example an item at (100, 50) on the left side
        /// puts the balloon at (197, 88) and the arrow at (184, 98).
        /// </summary>
        private static int X_BACKGROUND_LEFT_SIDE_SPACING = 97;
        private static int Y_BACKGROUND_LEFT_SIDE_SPACING = 38;
        private static int X_ARROW_LEFT_SIDE_SPACING = 13;
        private static int Y_ARROW_LEFT_SIDE_SPACING = 10;
        /// <summary>
        /// On the right side, an item at (400, 50) with a 160-pixel-wide balloon gives a balloon at
        /// (266, 88) and an arrow at (423, 98), just past its right edge.
        /// </summary>
        private static int X_BACKGROUND_RIGHT_SIDE_SPACING = 134;
        private static int Y_BACKGROUND_RIGHT_SIDE_SPACING = 38;
        private static int X_ARROW_RIGHT_SIDE_SPACING = 3;
        private static int Y_ARROW_RIGHT_SIDE_SPACING = 10;

        /// <summary>
        /// Lowest accepted timeout in seconds, the same as the txTimeout Minimum set by the
        /// designer.
        /// </summary>
        private static int OPERATION_TIMEOUT_LIMIT = 15;

        public CheckReachabilityControl()
        {
            InitializeComponent();

            // One wait overlay is created here and reused for every check; its OnClose event
            // removes it from Controls.
            _waitControl = new WaitControl();
            _waitControl.OnClose += new WaitControl.DefaultDelegate(WaitControl_Dispose);
            _waitControl.ShowClose = false;
            _waitControl.ShowStop = false;

            radiosControl1.OnSelectionChanged += new RadiosControl.SelectionDelegate(RadiosControl_OnSelectionChanged);
            radiosControl1.OnLvRadiosClick += new RadiosControl.DefaultDelegate(RadiosControl_OnClick);
            radiosControl1.ListInUse = RadioController.Instance.StoreRemote;
            radiosControl1.ListType = RadioListType.Reachability;

            // The balloon starts hidden until a radio is selected.
            CommonControlActions.ControlBalloonVisibility(pbBackgroundPopup, pbArrow, pControls, false);

            PingController.Instance.OnSuccessResult += new PingController.SuccessResultDelegate(OnPingSuccessResult);
            PingController.Instance.OnErrorResult += new PingController.ErrorResultDelegate(OnPingErrorResult);
            PingController.Instance.OnUnreachableRadio += new PingController.ErrorResultDelegate(OnUnreachableRadio);
            PingController.Instance.OnTimerTick += new PingController.TimerCountDelegate(Instance_OnTimerTick);

            this.txTimeout.TextChanged += new EventHandler(txTimeout_TextChanged);

            _timerSuccess = new System.Threading.Timer(new TimerCallback(TimerCallback));
        }

        /// <summary>
        /// Hides any open balloon before rebuilding the list, so it never points at an item that
        /// may have moved.
        /// </summary>
        public void UpdateRadiosList()
        {
            CommonControlActions.ControlBalloonVisibility(pbBackgroundPopup, pbArrow, pControls, false);

            radiosControl1.DisplayDeleteButton = false;
            radiosControl1.FillList();
        }

        /// <summary>
        /// Takes the overlay off the control and empties the radio list.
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

        #region Events

        /// <summary>
        /// Positions and shows the balloon when a click leaves an item selected, otherwise hides
        /// it.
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
        /// Same as the click handler, but the selection state comes from the event flag.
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
        /// Shows the countdown, e.g. a saved PingTimeout of 30 at tick 12 shows 18 remaining.
        /// </summary>
        void Instance_OnTimerTick(int ticks)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)(() => Instance_OnTimerTick(ticks)));
                return;
            }

            int remainTotal = SettingsController.Instance.PingTimeout - ticks;
            _waitControl.FillTime(remainTotal);
        }

        #endregion Events

        #region UI

        /// <summary>
        /// Places the balloon, then the arrow relative to the balloon, so the balloon must be moved
        /// first.
        /// </summary>
        private void DrawBalloon()
        {
            if (radiosControl1.ArrowDisplayInLeftSide)
            {
                pbBackgroundPopup.Location = new Point(SelectedItemLocation.X + X_BACKGROUND_LEFT_SIDE_SPACING, SelectedItemLocation.Y + Y_BACKGROUND_LEFT_SIDE_SPACING);
                pbArrow.Location = new Point(pbBackgroundPopup.Location.X - X_ARROW_LEFT_SIDE_SPACING, pbBackgroundPopup.Location.Y + Y_ARROW_LEFT_SIDE_SPACING);
            }
            else
            {
                pbBackgroundPopup.Location = new Point(SelectedItemLocation.X - X_BACKGROUND_RIGHT_SIDE_SPACING, SelectedItemLocation.Y + Y_BACKGROUND_RIGHT_SIDE_SPACING);
                pbArrow.Location = new Point(pbBackgroundPopup.Location.X + pbBackgroundPopup.Width - X_ARROW_RIGHT_SIDE_SPACING, pbBackgroundPopup.Location.Y + Y_ARROW_RIGHT_SIDE_SPACING);
            }

            // The panel sits 1 pixel inside the balloon image so the image border stays visible
            // around it.
            pControls.Location = new Point(pbBackgroundPopup.Location.X + 1, pbBackgroundPopup.Location.Y + 1);
            // Re-evaluates the button each time the balloon opens, from the current timeout and
            // _running.
            EnableCheckButton();
        }

        #endregion UI

        #region BtnActions

        private void btnCheck_Click(object sender, EventArgs e)
        {
            CommonControlActions.ChangeArrowImage(radiosControl1, pbArrow, true);

            _waitControl.DisplayPictureBoxes(SystemConfig.LOCAL_MNIS);

            try
            {
                // A value below the limit is thrown and reported by the catch below, before any UI
                // changes.
                if (txTimeout.Value < OPERATION_TIMEOUT_LIMIT)
                {
                    throw new Exception(Resources.MSG_INVALID_TIMEOUT_VALUE);
                }

                CommonControlActions.ControlBalloonVisibility(pbBackgroundPopup, pbArrow, pControls, false);
                radiosControl1.DisplayDeleteButton = false;

                CommonControlActions.DisplayWaitControl(this, _waitControl);
                // With &&, the route check only runs if the interface check passes; either failure
                // records an unsuccessful test at once.
                if (RadioController.Instance.CheckLocalRadioInterface(true) && RadioController.Instance.CheckLocalRadioWithRoute())
                {
                    _waitControl.ShowClose = false;

                    // Saved before the thread starts so Instance_OnTimerTick counts down from this
                    // value.
                    SettingsController.Instance.PingTimeout = (int)txTimeout.Value;
                    SettingsController.Instance.Save();

                    PingController.Instance.StartPingThread(radiosControl1.SelectedRadioAdvisor.Radio);
                    _running = true;

                    _waitControl.DisplayFirstStepSuccess();
                }
                else
                    FailBeforeTest();
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, including controller calls, is shown with
                // the application name as caption.
                MessageBox.Show(this, ex.Message, Resources.APPLICATION_NAME, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Raised by PingController; re-posted to the UI thread before FailAfterTest touches
        /// controls.
        /// </summary>
        private void OnPingErrorResult(RadioInfo radio)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)(() => OnPingErrorResult(radio)));
                return;
            }

            FailAfterTest(radio);
        }

        /// <summary>
        /// Unlike the error handler, this records the failure against the radio currently selected
        /// in the list, not the event argument.
        /// </summary>
        private void OnUnreachableRadio(RadioInfo radio)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)(() => OnUnreachableRadio(radio)));
                return;
            }

            // The ping has ended, so the check button may come back.
            _running = false;
            FailBeforeTest();
        }

        /// <summary>
        /// Re-posted to the UI thread, then handled by SuccessTest.
        /// </summary>
        private void OnPingSuccessResult(RadioInfo radio, string result)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)(() => OnPingSuccessResult(radio, result)));
                return;
            }

            SuccessTest(radio);
        }

        /// <summary>
        /// Records the failure against the selected radio and turns on the overlay close button,
        /// whose OnClose removes the overlay.
        /// </summary>
        private void FailBeforeTest()
        {
            RadioController.Instance.RadioResultTest(radiosControl1.SelectedRadioAdvisor.Radio, RadioListType.Reachability, RadioTestStatus.Unsuccessfully_Tested);

            _waitControl.DisplayErrorImages(true, false);
            _waitControl.ShowClose = true;

            radiosControl1.FillList();
        }

        /// <summary>
        /// Records the failure for the pinged radio, clears _running and recomputes the button
        /// before showing the close button.
        /// </summary>
        private void FailAfterTest(RadioInfo radio)
        {
            RadioController.Instance.RadioResultTest(radio, RadioListType.Reachability, RadioTestStatus.Unsuccessfully_Tested);

            _running = false;
            EnableCheckButton();

            _waitControl.DisplayErrorImages(false, true);
            _waitControl.ShowClose = true;

            radiosControl1.FillList();
        }

        /// <summary>
        /// No close button is shown here; the overlay is removed by _timerSuccess instead.
        /// </summary>
        private void SuccessTest(RadioInfo radio)
        {
            RadioController.Instance.RadioResultTest(radio, RadioListType.Reachability, RadioTestStatus.Successfully_Tested);

            _running = false;
            _waitControl.DisplayErrorImages(false, false);
            // Due in 1250 ms with an infinite period, so the callback fires once.
            _timerSuccess.Change(1250, Timeout.Infinite);

            radiosControl1.FillList();
        }

        private void WaitControl_Dispose()
        {
            Controls.RemoveByKey(_waitControl.Name);
        }

        /// <summary>
        /// Runs on a thread-pool thread; the timer is stopped first, then the call is re-posted to
        /// the UI thread to remove the overlay.
        /// </summary>
        private void TimerCallback(object state)
        {
            _timerSuccess.Change(Timeout.Infinite, Timeout.Infinite);

            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)(() => TimerCallback(state)));
                return;
            }

            Controls.RemoveByKey(_waitControl.Name);
        }

        #endregion BtnActions

        #region BtnEvents

        /// <summary>
        /// Keeps the button colour in step with its enabled state.
        /// </summary>
        private void btnCheck_EnabledChanged(object sender, EventArgs e)
        {
            CommonControlActions.SetButtonColor(btnCheck);
        }

        #endregion BtnEvents

        #region BtnLogic

        /// <summary>
        /// Both conditions must hold: a timeout at or above the limit and no ping running.
        /// </summary>
        private void EnableCheckButton()
        {
            btnCheck.Enabled =
                (txTimeout.Value >= OPERATION_TIMEOUT_LIMIT) &&
                !_running;
        }

        #endregion BtnLogic

        #region TimeoutControlExtenders

        private void txTimeout_TextChanged(object sender, EventArgs e)
        {
            // Passes the typed text through Pritatro.Util.IntOnly, then re-evaluates the button,
            // since Value may not change until editing ends.
            txTimeout.Text = Pritatro.Util.IntOnly(txTimeout.Text);
            EnableCheckButton();
        }

        private void txTimeout_ValueChanged(object sender, EventArgs e)
        {
            EnableCheckButton();
        }

        private void txTimeout_Enter(object sender, EventArgs e)
        {
            CommonControlActions.ChangeArrowImage(radiosControl1, pbArrow, true);
        }

        /// <summary>
        /// Remembers whether the key going down is backspace for the KeyPress that follows.
        /// </summary>
        private void txTimeout_KeyDown(object sender, KeyEventArgs e)
        {
            _backSpacePressed = (e.KeyCode == Keys.Back);
        }

        private void txTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handled set to true stops the character from reaching the edit box.
            e.Handled = _backSpacePressed;
        }

        #endregion TimeoutControlExtenders

        #region Designer

        /// <summary>
        /// The success timer is disposed along with the designer components when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _timerSuccess.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the balloon, panel, arrow and list; the balloon starts hidden and the timeout
        /// ranges from 15 to 900, starting at 15.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CheckReachabilityControl));
            this.pbBackgroundPopup = new PictureBox();
            this.pControls = new Panel();
            this.txTimeout = new NumericUpDown();
            this.btnCheck = new Button();
            this.lblSeconds = new Label();
            this.lblTimeout = new Label();
            this.pbArrow = new PictureBox();
            this.radiosControl1 = new RadiosControl();
            ((ISupportInitialize)(this.pbBackgroundPopup)).BeginInit();
            this.pControls.SuspendLayout();
            ((ISupportInitialize)(this.txTimeout)).BeginInit();
            ((ISupportInitialize)(this.pbArrow)).BeginInit();
            this.SuspendLayout();

            // pbBackgroundPopup
            this.pbBackgroundPopup.BackColor = Color.FromArgb(242, 242, 242);
            this.pbBackgroundPopup.Image = Resources.popup_small;
            this.pbBackgroundPopup.Location = new Point(332, 174);
            this.pbBackgroundPopup.Margin = new Padding(0);
            this.pbBackgroundPopup.Name = "pbBackgroundPopup";
            this.pbBackgroundPopup.Size = new Size(160, 94);
            this.pbBackgroundPopup.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbBackgroundPopup.TabIndex = 0;
            this.pbBackgroundPopup.TabStop = false;
            this.pbBackgroundPopup.Visible = false;

            // pControls
            this.pControls.BackColor = Color.FromArgb(242, 242, 242);
            this.pControls.Controls.Add(this.txTimeout);
            this.pControls.Controls.Add(this.btnCheck);
            this.pControls.Controls.Add(this.lblSeconds);
            this.pControls.Controls.Add(this.lblTimeout);
            this.pControls.Location = new Point(333, 175);
            this.pControls.Name = "pControls";
            this.pControls.Size = new Size(157, 91);
            this.pControls.TabIndex = 0;

            // txTimeout
            this.txTimeout.BackColor = Color.FromArgb(242, 242, 242);
            this.txTimeout.Font = new Font("Arial", 9F);
            this.txTimeout.ForeColor = Color.FromArgb(51, 51, 51);
            this.txTimeout.Location = new Point(66, 15);
            this.txTimeout.Maximum = 900;
            this.txTimeout.Minimum = 15;
            this.txTimeout.Name = "txTimeout";
            this.txTimeout.Size = new Size(43, 21);
            this.txTimeout.TabIndex = 1;
            this.txTimeout.Value = 15;
            this.txTimeout.ValueChanged += new EventHandler(this.txTimeout_ValueChanged);
            this.txTimeout.Enter += new EventHandler(this.txTimeout_Enter);
            this.txTimeout.KeyDown += new KeyEventHandler(this.txTimeout_KeyDown);
            this.txTimeout.KeyPress += new KeyPressEventHandler(this.txTimeout_KeyPress);

            // btnCheck
            this.btnCheck.BackColor = Color.FromArgb(53, 107, 140);
            this.btnCheck.FlatStyle = FlatStyle.Flat;
            this.btnCheck.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCheck.ForeColor = Color.FromArgb(242, 242, 242);
            this.btnCheck.Location = new Point(11, 45);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(138, 40);
            this.btnCheck.TabIndex = 3;
            this.btnCheck.Text = "CHECK";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.EnabledChanged += new EventHandler(this.btnCheck_EnabledChanged);
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);

            // lblSeconds
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.BackColor = Color.FromArgb(242, 242, 242);
            this.lblSeconds.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSeconds.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblSeconds.Location = new Point(115, 17);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new Size(14, 15);
            this.lblSeconds.TabIndex = 2;
            this.lblSeconds.Text = "s";

            // lblTimeout
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.BackColor = Color.FromArgb(242, 242, 242);
            this.lblTimeout.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTimeout.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTimeout.Location = new Point(8, 17);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new Size(52, 15);
            this.lblTimeout.TabIndex = 0;
            this.lblTimeout.Text = "Timeout";

            // pbArrow
            this.pbArrow.Image = (Image)resources.GetObject("pbArrow.Image");
            this.pbArrow.Location = new Point(316, 174);
            this.pbArrow.Margin = new Padding(0);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new Size(16, 23);
            this.pbArrow.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbArrow.TabIndex = 2;
            this.pbArrow.TabStop = false;

            // radiosControl1
            this.radiosControl1.BackColor = Color.FromArgb(230, 230, 230);
            this.radiosControl1.Location = new Point(17, 17);
            this.radiosControl1.Name = "radiosControl1";
            this.radiosControl1.ShowAddItem = true;
            this.radiosControl1.ShowDeleteItem = true;
            this.radiosControl1.Size = new Size(688, 500);
            this.radiosControl1.TabIndex = 3;

            // CheckReachabilityControl
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.pbArrow);
            this.Controls.Add(this.pControls);
            this.Controls.Add(this.pbBackgroundPopup);
            this.Controls.Add(this.radiosControl1);
            this.ForeColor = Color.FromArgb(51, 51, 51);
            this.Margin = new Padding(0);
            this.MaximumSize = new Size(718, 528);
            this.MinimumSize = new Size(718, 528);
            this.Name = "CheckReachabilityControl";
            this.Size = new Size(718, 528);
            ((ISupportInitialize)(this.pbBackgroundPopup)).EndInit();
            this.pControls.ResumeLayout(false);
            this.pControls.PerformLayout();
            ((ISupportInitialize)(this.txTimeout)).EndInit();
            ((ISupportInitialize)(this.pbArrow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
