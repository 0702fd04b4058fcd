/*
 * A vertical side menu that raises one public event per button click, marks the chosen button by
 * swapping its colors, and shows two on/off status lamps that follow events from the ArsUtility,
 * DdmsUtility and TextUtility singletons. Those singleton events are marshalled onto the UI thread
 * with BeginInvoke before any control is touched. The layout is recomputed whenever the send-group
 * panel is shown or hidden, and the hidden layout depends on the _remoteMnis flag, so
 * RemoteMnisEnvironment should be set before the first button is chosen. SetBackImage should run
 * before the back picture is hovered, because hover and leave assign the cached images directly.
 */
using ConfigAdvisorUI.Controllers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View.Controls
{
    public partial class SideActionsButtonsNonConnectPlusControl : UserControl
    {
        #region Cons & Properties

        #region Colors
        /// <summary>
        /// _blue is the unselected button background and the selected text color, and _gray is the
        /// reverse; the hover handlers compare a button's BackColor against _gray to tell whether
        /// it is selected.
        /// </summary>
        Color _blue = Color.FromArgb(53, 107, 140);
        Color _gray = Color.FromArgb(241, 241, 241);
        /// <summary>
        /// Lighter shades given to a status lamp's background while the mouse hovers its button,
        /// chosen by whether that button is currently selected or not.
        /// </summary>
        Color _statusHoverBlue = Color.FromArgb(63, 128, 168);
        Color _statusHoverGray = Color.FromArgb(216, 216, 216);
        #endregion

        /// <summary>
        /// Write-only; it is read only when the send-group panel is hidden, where it picks the
        /// remote layout (109-pixel buttons) over the default one (72-pixel buttons).
        /// </summary>
        public bool RemoteMnisEnvironment { set { _remoteMnis = value; } }
        bool _remoteMnis = false;
        /// <summary>
        /// Both stay null until SetBackImage assigns them, and the back picture's hover and leave
        /// handlers copy them straight into its Image.
        /// </summary>
        Image _backImage;
        Image _backImageHover;

        public SideActionsButtonsNonConnectPlusControl()
        {
            // Must run before the subscriptions below, because the handlers touch designer-created
            // controls.
            InitializeComponent();
            sendGroupTextMsgControl1.Visible = false;

            // Singleton events can fire off the UI thread, which is why each handler subscribed
            // here checks InvokeRequired.
            ConfigAdvisorUI.Controllers.ArsUtility.Instance.OnServerStarted += new Controllers.ArsUtility.StatusDelegate(ArsDdms_OnServerStarted);
            ConfigAdvisorUI.Controllers.DdmsUtility.Instance.OnConnect += new Controllers.DdmsUtility.DefaultDelegate(Ddms_OnServerConnected);
            ConfigAdvisorUI.Controllers.DdmsUtility.Instance.OnDisconnect += new Controllers.DdmsUtility.DefaultDelegate(Instance_OnDisconnect);
            ConfigAdvisorUI.Controllers.TextUtility.Instance.OnListenerStarted += new Controllers.TextUtility.NoParametersDelegate(Instance_OnListenerStarted);
            ConfigAdvisorUI.Controllers.TextUtility.Instance.OnDisconnect += new Controllers.TextUtility.NoParametersDelegate(Instance_OnListenerStopped);
            // Keeps each lamp's background matching the button it sits on whenever
            // ChangeButtonsColors recolors that button; ARS and DDMS share one lamp.
            btnArs.BackColorChanged += BtnArsDdms_BackColorChanged;
            btnDdms.BackColorChanged += BtnArsDdms_BackColorChanged;
            btnReceiveTextMsg.BackColorChanged += BtnReceiveTextMsg_BackColorChanged;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Maps the topology to a normal and a hover image for the back picture; a topology with no
        /// case keeps whatever pair was stored before, which is null on the first call.
        /// </summary>
        public void SetBackImage(Topology topology)
        {
            switch (topology)
            {
                case Topology.ConnectPlusXRC:
                    _backImage = ConfigAdvisorUI.Properties.Resources.ConnectPlus_xrc;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.ConnectPlus_xrc_over;
                    break;
                case Topology.LinkedCapacityPlusControlStation:
                    _backImage = ConfigAdvisorUI.Properties.Resources.LINKEDC_radio;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.LINKEDC_radio_over;
                    break;
                case Topology.LinkedCapacityPlusLocalMnis:
                    _backImage = ConfigAdvisorUI.Properties.Resources.LINKEDC_localMnis;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.LINKEDC_localMnis_over;
                    break;
                case Topology.LinkedCapacityPlusRemoteMnis:
                    _backImage = ConfigAdvisorUI.Properties.Resources.LINKEDC_remoteMnis;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.LINKEDC_remoteMnis_over;
                    break;
                case Topology.CapacityPlusControlStation:
                    _backImage = ConfigAdvisorUI.Properties.Resources.CP_Radio;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.CP_Radio_over;
                    break;
                case Topology.CapacityPlusLocalMnis:
                    _backImage = ConfigAdvisorUI.Properties.Resources.CP_localMnis;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.CP_localMnis_over;
                    break;
                case Topology.CapacityPlusRemoteMnis:
                    _backImage = ConfigAdvisorUI.Properties.Resources.CP_remoteMnis;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.CP_remoteMnis_over;
                    break;
                case Topology.IPSiteConnectControlStation:
                    _backImage = ConfigAdvisorUI.Properties.Resources.IPSITE_radio;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.IPSITE_radio_over;
                    break;
                case Topology.IPSiteConnectLocalMnis:
                    _backImage = ConfigAdvisorUI.Properties.Resources.IPSITE_localMnis;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.IPSITE_localMnis_over;
                    break;
                case Topology.IPSiteConnectRemoteMnis:
                    _backImage = ConfigAdvisorUI.Properties.Resources.IPSITE_remoteMnis;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.IPSITE_remoteMnis_over;
                    break;
                case Topology.ConventionalControlStation:
                    _backImage = ConfigAdvisorUI.Properties.Resources.CONV_radio;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.CONV_radio_over;
                    break;
                case Topology.ConventionalLocalMnis:
                    _backImage = ConfigAdvisorUI.Properties.Resources.CONV_localMnis;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.CONV_localMnis_over;
                    break;
                case Topology.ConventionalRemoteMnis:
                    _backImage = ConfigAdvisorUI.Properties.Resources.CONV_remoteMnis;
                    _backImageHover = ConfigAdvisorUI.Properties.Resources.CONV_remoteMnis_over;
                    break;
            }
            // Replaces the image set by the designer so the picture shows the chosen topology at
            // once, not only after the first hover.
            pbBackToMainMenu.Image = _backImage;
        }
        /// <summary>
        /// ARS and DDMS occupy the same slot at y=100, so DisplayArsButton always shows exactly one
        /// of them: block=true disables and hides ARS and shows DDMS, block=false does the reverse.
        /// </summary>
        public void BlockArsButton(bool block)
        {
            btnArs.Enabled = !block;
            DisplayArsButton(btnArs.Enabled);
        }
        /// <summary>
        /// Selects a button from code without raising any click event. The send-group panel is
        /// always hidden here, even for SendGroupTextMsg, unlike the click handler for that button,
        /// which shows it.
        /// </summary>
        public void SetButtonChoosed(Buttons btnOption)
        {
            DisplaySendGroupControl(false);
            switch (btnOption)
            {
                case Buttons.Ars:
                    ChangeButtonsColors(btnArs);
                    break;
                case Buttons.Ddms:
                    ChangeButtonsColors(btnDdms);
                    break;
                case Buttons.CheckReachability:
                    ChangeButtonsColors(btnCheckReachability);
                    break;
                case Buttons.SendIndividualTextMsg:
                    ChangeButtonsColors(btnSendIndTextMsg);
                    break;
                case Buttons.ReceiveTextMsg:
                    ChangeButtonsColors(btnReceiveTextMsg);
                    break;
                case Buttons.SendGroupTextMsg:
                    ChangeButtonsColors(btnSendGroupTextMsg);
                    break;
                case Buttons.RequestLocation:
                    ChangeButtonsColors(btnRequestLocation);
                    break;
            }
        }
        /// <summary>
        /// When called off the UI thread, BeginInvoke queues the same call and returns at once; the
        /// queued call then runs on the UI thread, where InvokeRequired is false.
        /// </summary>
        public void SetArsDdmsStatus(bool live)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    SetArsDdmsStatus(live);
                }));
            }
            else
            {
                pbStatusArsDdms.Image = live ? ConfigAdvisorUI.Properties.Resources.on_ars_ddms : ConfigAdvisorUI.Properties.Resources.off_ars_ddms;
                // The lamp lies inside its button's bounds (x 215 of 248), so it is brought to the
                // front again to stay visible over the button.
                pbStatusArsDdms.BringToFront();
            }
        }
        /// <summary>
        /// Same marshalling and lamp logic as SetArsDdmsStatus, applied to the receive-text lamp.
        /// </summary>
        public void SetReceiveTextMsgStatus(bool live)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    SetReceiveTextMsgStatus(live);
                }));
            }
            else
            {
                pbStatusReceiveTextMsg.Image = live ? ConfigAdvisorUI.Properties.Resources.on_ars_ddms : ConfigAdvisorUI.Properties.Resources.off_ars_ddms;
                pbStatusReceiveTextMsg.BringToFront();
            }
        }
        /// <summary>
        /// Public entry point that also resizes every button to the 109-pixel remote height.
        /// </summary>
        public void ReorganizeButtonsForRemoteMnis()
        {
            ReorganizeButtonsForRemoteMnis(true);
        }
        /// <summary>
        /// Hiding the panel reruns the layout, and the layout chosen depends on _remoteMnis, so
        /// this gives the default layout only when RemoteMnisEnvironment is false.
        /// </summary>
        public void ReorganizeButtonsForControlStationAndLocalMnis()
        {
            DisplaySendGroupControl(false);
        }
        #endregion

        #region private Methods
        /// <summary>
        /// Each singleton handler below first hops to the UI thread, then delegates to a status
        /// setter. The setter's own InvokeRequired check then simply passes.
        /// </summary>
        void Ddms_OnServerConnected()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    Ddms_OnServerConnected();
                }));
            }
            else
            {
                SetArsDdmsStatus(true);
            }
        }
        /// <summary>
        /// DDMS disconnect turns the shared ARS/DDMS lamp off.
        /// </summary>
        void Instance_OnDisconnect()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    Instance_OnDisconnect();
                }));
            }
            else
            {
                SetArsDdmsStatus(false);
            }
        }
        /// <summary>
        /// The activated flag is passed through unchanged, so a stopped server shows the off lamp.
        /// </summary>
        void ArsDdms_OnServerStarted(bool activated)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    ArsDdms_OnServerStarted(activated);
                }));
            }
            else
            {
                SetArsDdmsStatus(activated);
            }
        }
        /// <summary>
        /// The text listener starting and disconnecting drive the receive-text lamp on and off.
        /// </summary>
        void Instance_OnListenerStarted()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    Instance_OnListenerStarted();
                }));
            }
            else
            {
                SetReceiveTextMsgStatus(true);
            }
        }
        void Instance_OnListenerStopped()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    Instance_OnListenerStopped();
                }));
            }
            else
            {
                SetReceiveTextMsgStatus(false);
            }
        }
        /// <summary>
        /// The lamp takes the color of whichever of ARS or DDMS changed last. ChangeButtonsColors
        /// recolors the chosen button after the loop, so that button's color wins when it is ARS or
        /// DDMS.
        /// </summary>
        void BtnArsDdms_BackColorChanged(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            pbStatusArsDdms.BackColor = btn.BackColor;
        }
        void BtnReceiveTextMsg_BackColorChanged(object sender, EventArgs e)
        {
            pbStatusReceiveTextMsg.BackColor = btnReceiveTextMsg.BackColor;
        }
        /// <summary>
        /// Swaps in the hover image cached by SetBackImage, and leave restores the normal one.
        /// </summary>
        void pbBack_MouseHover(object sender, EventArgs e)
        {
            pbBackToMainMenu.Image = _backImageHover;
        }
        void pbBack_MouseLeave(object sender, EventArgs e)
        {
            pbBackToMainMenu.Image = _backImage;
        }
        /// <summary>
        /// The null check skips the call when nothing has subscribed; the control passes itself as
        /// the sole argument.
        /// </summary>
        void pbBack_Click(object sender, EventArgs e)
        {
            if (OnBackToMainClicked != null)
            {
                OnBackToMainClicked(this);
            }
        }
        /// <summary>
        /// Order matters here. Hiding the panel restores the layout and heights, then recoloring
        /// turns ARS _gray, and the hover call that follows makes the lamp _statusHoverGray while
        /// the pointer is still on the button.
        /// </summary>
        private void btnArs_Click(object sender, EventArgs e)
        {
            DisplaySendGroupControl(false);
            ChangeButtonsColors(btnArs);
            btnArsDdms_MouseHover(sender, e);
            if (OnArsClicked != null)
            {
                OnArsClicked(this);
            }
        }
        /// <summary>
        /// Unlike ARS, no hover call follows, so the lamp keeps the plain _gray it gets through
        /// BackColorChanged until the next hover.
        /// </summary>
        private void btnDdms_Click(object sender, EventArgs e)
        {
            DisplaySendGroupControl(false);
            ChangeButtonsColors(btnDdms);
            if (OnDdmsClicked != null)
            {
                OnDdmsClicked(this);
            }
        }
        private void btnCheckReachability_Click(object sender, EventArgs e)
        {
            DisplaySendGroupControl(false);
            ChangeButtonsColors(btnCheckReachability);
            if (OnCheckReachabilityClicked != null)
            {
                OnCheckReachabilityClicked(this);
            }
        }
        private void btnSendIndTextMsg_Click(object sender, EventArgs e)
        {
            DisplaySendGroupControl(false);
            ChangeButtonsColors(btnSendIndTextMsg);
            if (OnSendIndividualTextMsgClicked != null)
            {
                OnSendIndividualTextMsgClicked(this);
            }
        }
        /// <summary>
        /// Like ARS, the hover call repaints the receive lamp in the selected-hover shade after
        /// recoloring.
        /// </summary>
        private void btnReceiveTextMsg_Click(object sender, EventArgs e)
        {
            DisplaySendGroupControl(false);
            ChangeButtonsColors(btnReceiveTextMsg);
            btnReceiveTextMsg_MouseHover(sender, e);
            if (OnReceiveTextMsgClicked != null)
            {
                OnReceiveTextMsgClicked(this);
            }
        }
        /// <summary>
        /// The only click that shows the panel; recoloring comes first, then
        /// DisplaySendGroupControl(true) moves the buttons and shrinks them to 61 pixels.
        /// </summary>
        private void btnSendGroupTextMsg_Click(object sender, EventArgs e)
        {
            ChangeButtonsColors(btnSendGroupTextMsg);
            DisplaySendGroupControl(true);
            if (OnSendGroupTextMsgClicked != null)
            {
                OnSendGroupTextMsgClicked(this);
            }
        }
        private void btnRequestLocation_Click(object sender, EventArgs e)
        {
            DisplaySendGroupControl(false);
            ChangeButtonsColors(btnRequestLocation);
            if (OnRequestLocationClicked != null)
            {
                OnRequestLocationClicked(this);
            }
        }
        /// <summary>
        /// Resets every direct-child Button, hidden ones included, to blue with gray text, then
        /// inverts the chosen one. Buttons nested inside sendGroupTextMsgControl1 are not direct
        /// children and are left alone.
        /// </summary>
        private void ChangeButtonsColors(Button btn)
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is Button)
                {
                    ctrl.BackColor = _blue;
                    ctrl.ForeColor = _gray;
                }
            }
            btn.BackColor = _gray;
            btn.ForeColor = _blue;
        }
        /// <summary>
        /// Shows one of the two buttons that share the y=100 slot and hides the other.
        /// </summary>
        void DisplayArsButton(bool show)
        {
            btnArs.Visible = show;
            btnDdms.Visible = !show;
        }
        /// <summary>
        /// With show=true and 61-pixel slots from y=100: Check moves to 162, SendInd to 224,
        /// SendGroup to 286, the panel to 346 (286+61-1), Receive to 413 (346+61+6),
        /// RequestLocation to 475, and the receive lamp to 436 (413+23).
        /// </summary>
        void DisplaySendGroupControl(bool show)
        {
            int newHeight = 0;
            sendGroupTextMsgControl1.Visible = show;
            if (show)
            {
                newHeight = 61;
                int initialPos = 100;
                btnCheckReachability.Location = new Point(0, initialPos + newHeight + 1);
                btnSendIndTextMsg.Location = new Point(0, btnCheckReachability.Location.Y + newHeight + 1);
                btnSendGroupTextMsg.Location = new Point(0, btnSendIndTextMsg.Location.Y + newHeight + 1);
                sendGroupTextMsgControl1.Location = new Point(0, btnSendGroupTextMsg.Location.Y + newHeight - 1);
                btnReceiveTextMsg.Location = new Point(0, sendGroupTextMsgControl1.Location.Y + newHeight + 6);
                btnRequestLocation.Location = new Point(0, btnReceiveTextMsg.Location.Y + newHeight + 1);
                pbStatusReceiveTextMsg.Location = new Point(215, btnReceiveTextMsg.Location.Y + 23);
            }
            else
            {
                // Hiding leaves the panel's layout for the remote or the default one, which sets
                // positions only; the height loop below then applies 109 or 72.
                if (_remoteMnis)
                {
                    newHeight = 109;
                    ReorganizeButtonsForRemoteMnis(false);
                }
                else
                {
                    newHeight = 72;
                    DisplayDefaultButtonsConfig();
                }
            }
            // Repositioning can leave the receive lamp under its button, so it is raised again on
            // every path.
            pbStatusReceiveTextMsg.BringToFront();

            // Each branch sets newHeight to 61, 109 or 72, so every direct-child Button is resized
            // here.
            if (newHeight > 0)
            {
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl is Button)
                    {
                        ctrl.Height = newHeight;
                    }
                }
            }
        }
        /// <summary>
        /// Hides Check and SendGroup and spaces the rest by 110 from y=100: SendInd at 210, Receive
        /// at 320, RequestLocation at 430. Lamps sit 48 below their button's top, which centers the
        /// 13-pixel lamp in a 109-pixel button.
        /// </summary>
        void ReorganizeButtonsForRemoteMnis(bool resizeButtons)
        {
            btnCheckReachability.Visible = false;
            btnSendGroupTextMsg.Visible = false;
            int initialPos = 100;
            int newHeight = 109;
            // btnDdms is used for the shared lamp because it sits at the same y as btnArs and
            // neither is moved.
            pbStatusArsDdms.Location = new Point(215, btnDdms.Location.Y + 48);
            btnSendIndTextMsg.Location = new Point(0, initialPos + newHeight + 1);
            btnReceiveTextMsg.Location = new Point(0, btnSendIndTextMsg.Location.Y + newHeight + 1);
            pbStatusReceiveTextMsg.Location = new Point(215, btnReceiveTextMsg.Location.Y + 48);
            btnRequestLocation.Location = new Point(0, btnReceiveTextMsg.Location.Y + newHeight + 1);
            // DisplaySendGroupControl passes false because it runs its own resize loop afterwards.
            if (resizeButtons)
            {
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl is Button)
                    {
                        ctrl.Height = newHeight;
                    }
                }
            }
        }
        /// <summary>
        /// Uses a 73-pixel step (72-pixel button plus 1 gap): Check 173, SendInd 246, SendGroup
        /// 319, Receive 392, RequestLocation 465. These match the designer positions, and the lamps
        /// return to 130 and 421, which are 30 and 29 below their buttons.
        /// </summary>
        void DisplayDefaultButtonsConfig()
        {
            btnCheckReachability.Visible = true;
            btnSendGroupTextMsg.Visible = true;
            int initialPos = 100;
            int newHeight = 73;
            btnCheckReachability.Location = new Point(0, initialPos + newHeight);
            btnSendIndTextMsg.Location = new Point(0, btnCheckReachability.Location.Y + newHeight);
            btnSendGroupTextMsg.Location = new Point(0, btnSendIndTextMsg.Location.Y + newHeight);
            btnReceiveTextMsg.Location = new Point(0, btnSendGroupTextMsg.Location.Y + newHeight);
            btnRequestLocation.Location = new Point(0, btnReceiveTextMsg.Location.Y + newHeight);
            pbStatusReceiveTextMsg.Location = new Point(215, 421);
            pbStatusArsDdms.Location = new Point(215, 130);
        }
        /// <summary>
        /// Shared by ARS and DDMS through sender. A selected (_gray) button gives the lamp
        /// _statusHoverGray and any other color gives _statusHoverBlue; leave copies the button's
        /// own color back.
        /// </summary>
        private void btnArsDdms_MouseHover(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            pbStatusArsDdms.BackColor = btn.BackColor == _gray ? _statusHoverGray : _statusHoverBlue;
        }
        private void btnArsDdms_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            pbStatusArsDdms.BackColor = btn.BackColor;
        }
        /// <summary>
        /// Reads btnReceiveTextMsg directly instead of sender, so the click handler can call it
        /// with the button's sender unchanged.
        /// </summary>
        private void btnReceiveTextMsg_MouseHover(object sender, EventArgs e)
        {
            pbStatusReceiveTextMsg.BackColor = btnReceiveTextMsg.BackColor == _gray ? _statusHoverGray : _statusHoverBlue;
        }
        private void btnReceiveTextMsg_MouseLeave(object sender, EventArgs e)
        {
            pbStatusReceiveTextMsg.BackColor = btnReceiveTextMsg.BackColor;
        }
        #endregion

        #region Events
        /// <summary>
        /// Each event is raised by its click handler after the layout and colors are updated, with
        /// this control as the argument.
        /// </summary>
        public event ActionDelegate OnBackToMainClicked;
        public event ActionDelegate OnArsClicked;
        public event ActionDelegate OnDdmsClicked;
        public event ActionDelegate OnCheckReachabilityClicked;
        public event ActionDelegate OnSendIndividualTextMsgClicked;
        public event ActionDelegate OnReceiveTextMsgClicked;
        public event ActionDelegate OnSendGroupTextMsgClicked;
        public event ActionDelegate OnRequestLocationClicked;
        /// <summary>
        /// Selects which button SetButtonChoosed highlights; every value has its own case there.
        /// </summary>
        public enum Buttons
        {
            Ars,
            Ddms,
            CheckReachability,
            SendIndividualTextMsg,
            ReceiveTextMsg,
            SendGroupTextMsg,
            RequestLocation
        }
        #endregion
    }
}
