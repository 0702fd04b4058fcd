/*
 * Sidebar for ConnectPlus: a back picture, two StatusButtons (btnPn and btnReceiveTextMsg), three
 * plain buttons, and a hidden group-message panel. Each click recolors the entries so only the
 * chosen one looks selected, shows or hides the group panel, and then raises the matching event
 * with this control as the argument. The Live flags of the two StatusButtons follow connect,
 * disconnect and listener events from the shared PresenceNotifierUtility and TextUtility
 * instances, marshalled onto the UI thread. SetButtonChoosed applies the same highlighting without
 * raising any event.
 */
using ConfigAdvisorUI.Properties;
using ConfigAdvisorUI.View.Controls.NonConnectPlus;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View.Controls.Sidebar
{
    public partial class SideButtonsConnectPlus : UserControl
    {
        public event ActionDelegate OnBackToMainClicked;
        public event ActionDelegate OnPresenceNotifierClicked;
        public event ActionDelegate OnSendIndividualTextMsgClicked;
        public event ActionDelegate OnReceiveTextMsgClicked;
        public event ActionDelegate OnSendGroupTextMsgClicked;
        public event ActionDelegate OnRequestLocationClicked;

        /// <summary>
        /// Unselected plain buttons get a _blue background with _gray text, and the selected one
        /// gets the two colors swapped. These are the same values the designer sets.
        /// </summary>
        private Color _blue = Color.FromArgb(53, 107, 140);
        private Color _gray = Color.FromArgb(241, 241, 241);
        private bool _xrc;

        /// <summary>
        /// Loaded once in the constructor and swapped into pbBackToMainMenu by the hover and leave
        /// handlers.
        /// </summary>
        private Image _backImage;
        private Image _backImageHover;

        public enum Buttons
        {
            PresenceNotifier,
            SendIndividualTextMsg,
            ReceiveTextMsg,
            SendGroupTextMsg,
            RequestLocation
        }

        /// <summary>
        /// The subscriptions come after InitializeComponent because the handlers touch btnPn and
        /// btnReceiveTextMsg, which must already exist. The StatusButtons expose their own
        /// OnButtonClick event, so they are wired here and not in the designer.
        /// </summary>
        public SideButtonsConnectPlus()
        {
            InitializeComponent();
           
            _backImage = Resources.ConnectPlus_xrc;
            _backImageHover = Resources.ConnectPlus_xrc_over;
            Controllers.PresenceNotifierUtility.Instance.OnConnect += PN_OnServerConnected;
            Controllers.PresenceNotifierUtility.Instance.OnDisconnect += PN_OnServerDisconnected;
            Controllers.TextUtility.Instance.OnListenerStarted += Instance_OnListenerStarted;
            Controllers.TextUtility.Instance.OnDisconnect += Instance_OnListenerStopped;
            btnPn.OnButtonClick += BtnPn_Click;
            btnReceiveTextMsg.OnButtonClick += BtnReceiveTextMsg_Click;
        }       

        private void PN_OnServerConnected()
        {
            // When called from a thread other than the one that owns the control, the call is
            // queued on the UI thread with BeginInvoke and returns at once. The queued call then
            // finds InvokeRequired false and applies the change.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => PN_OnServerConnected()));
                return;
            }
            SetPnStatus(true);
        }

        private void PN_OnServerDisconnected()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => PN_OnServerDisconnected()));
                return;
            }
            SetPnStatus(false);
        }

        /// <summary>
        /// Public and self-marshalling, so a caller on any thread can set btnPn's Live state
        /// directly.
        /// </summary>
        public void SetPnStatus(bool live)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => SetPnStatus(live)));
                return;
            }
            btnPn.Live = live;
        }

        public bool XRCEnvironment
        {
            set
            {
                _xrc = value;
            }
        }

        /// <summary>
        /// Highlights like the matching click handler but raises no event. The group panel is
        /// always hidden first, so choosing SendGroupTextMsg here leaves it hidden, unlike
        /// btnSendGroupTextMsg_Click. For the two StatusButtons, null is passed so that every plain
        /// button resets, and the StatusButton then recolors itself.
        /// </summary>
        public void SetButtonChoosed(Buttons btnOption)
        {
            sendGroupTextMsgControl.Visible = false;

            switch (btnOption)
            {
                case Buttons.PresenceNotifier:
                    RestoreUnselectedButtonsColors(null);
                    btnPn.ChangeButtonColor();
                   
                    break;
                case Buttons.SendIndividualTextMsg:
                    RestoreUnselectedButtonsColors(btnSendIndTextMsg);
                    break;
                case Buttons.ReceiveTextMsg:
                    RestoreUnselectedButtonsColors(null);
                    btnReceiveTextMsg.ChangeButtonColor();
                    break;
                case Buttons.SendGroupTextMsg:
                    RestoreUnselectedButtonsColors(btnSendGroupTextMsg);
                    break;
                case Buttons.RequestLocation:
                    RestoreUnselectedButtonsColors(btnRequestLocation);
                    break;
            }
        }
        /// <summary>
        /// btnReceiveTextMsg.Live tracks TextUtility: it is set true when the listener starts and
        /// false on OnDisconnect.
        /// </summary>
        private void Instance_OnListenerStarted()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => Instance_OnListenerStarted()));
                return;
            }
            btnReceiveTextMsg.Live = true;
        } 
        private void Instance_OnListenerStopped()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => Instance_OnListenerStopped()));
                return;
            }
            btnReceiveTextMsg.Live = false;
        }

        /// <summary>
        /// Order matters: hide the group panel, reset every entry, then highlight btnPn, so btnPn
        /// is the only highlighted entry when OnPresenceNotifierClicked is raised.
        /// </summary>
        private void BtnPn_Click(UserControl c)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => BtnPn_Click(c)));
                return;
            }
            sendGroupTextMsgControl.Visible = false;

            RestoreUnselectedButtonsColors(null);

            btnPn.ChangeButtonColor();

            if (OnPresenceNotifierClicked != null)
            {
                OnPresenceNotifierClicked(this);
            }
        }

        private void pbBack_MouseHover(object sender, EventArgs e)
        {
            pbBackToMainMenu.Image = _backImageHover;
        }

        private void pbBack_MouseLeave(object sender, EventArgs e)
        {
            pbBackToMainMenu.Image = _backImage;
        }

        /// <summary>
        /// Clears every highlight before raising OnBackToMainClicked; it does not change the group
        /// panel's visibility.
        /// </summary>
        private void pbBackToMainMenu_Click(object sender, EventArgs e)
        {
            RestoreUnselectedButtonsColors(null);
            if (OnBackToMainClicked != null)
            {
                OnBackToMainClicked(this);
            }
        }

        private void btnSendIndTextMsg_Click(object sender, EventArgs e)
        {
            sendGroupTextMsgControl.Visible = false;
            RestoreUnselectedButtonsColors(btnSendIndTextMsg);
            if (OnSendIndividualTextMsgClicked != null)
            {
                OnSendIndividualTextMsgClicked(this);
            }
        }

        /// <summary>
        /// Only this handler shows sendGroupTextMsgControl; the other button handlers and
        /// SetButtonChoosed hide it.
        /// </summary>
        private void btnSendGroupTextMsg_Click(object sender, EventArgs e)
        {
            RestoreUnselectedButtonsColors(btnSendGroupTextMsg);
            sendGroupTextMsgControl.Visible = true;
            if (OnSendGroupTextMsgClicked != null)
            {
                OnSendGroupTextMsgClicked(this);
            }
        }

        private void BtnReceiveTextMsg_Click(UserControl c)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => BtnReceiveTextMsg_Click(c)));
                return;
            }
            sendGroupTextMsgControl.Visible = false;

            RestoreUnselectedButtonsColors(null);

            btnReceiveTextMsg.ChangeButtonColor();

            if (OnReceiveTextMsgClicked != null)
            {
                OnReceiveTextMsgClicked(this);
            }
        }

        private void btnRequestLocation_Click(object sender, EventArgs e)
        {
            sendGroupTextMsgControl.Visible = false;
            RestoreUnselectedButtonsColors(btnRequestLocation);
            if (OnRequestLocationClicked != null)
            {
                OnRequestLocationClicked(this);
            }
        }

        /// <summary>
        /// Resets all entries to unselected, then marks btn as selected. Example: passing
        /// btnRequestLocation first makes all three plain buttons blue with gray text, then turns
        /// btnRequestLocation gray with blue text. Passing null leaves nothing selected.
        /// </summary>
        private void RestoreUnselectedButtonsColors(Button btn)
        {
            foreach (Control ctl in flowLayoutPanel1.Controls)
            {
                if (ctl is Button)
                {
                    ctl.BackColor = _blue;
                    ctl.ForeColor = _gray;
                }
            }

            // The StatusButtons are reset through their own method, so a StatusButton selected
            // earlier loses its highlight too.
            btnPn.RestoreButtonColor();
            btnReceiveTextMsg.RestoreButtonColor();

            if (btn != null)
            {
                btn.BackColor = _gray;
                btn.ForeColor = _blue;
            }

        }

        /// <summary>
        /// Wired in the designer to pbBackToMainMenu's MouseHover; the MouseLeave handler below
        /// restores the normal image.
        /// </summary>
        private void pbBackToMainMenu_MouseHover(object sender, EventArgs e)
        {
            pbBackToMainMenu.Image = _backImageHover;
        }

        private void pbBackToMainMenu_MouseLeave(object sender, EventArgs e)
        {
            pbBackToMainMenu.Image = _backImage;
        }
    }
}
