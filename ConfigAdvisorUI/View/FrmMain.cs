/*
 * Runs the main window: it gates start-up on a licence check, then swaps sidebar and content
 * screens in and out as the user moves through the radio data tools. The constructor shows a
 * splash screen on a task thread and fills the licensing host properties. Load then runs the
 * licensing workflow, builds every screen once and shows the start screens. The sidebar controls
 * raise events that this form handles by calling DisplayControl, which keeps one control per
 * panel. Switching between the two families of screens goes through a short BlinkControl display,
 * after which a one-shot timer shows the screen held in _nextControl.
 */
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.Model;
using ConfigAdvisorUI.View.Controls;
using ConfigAdvisorUI.View.Controls.NonConnectPlus;
using ConfigAdvisorUI.View.Controls.Sidebar;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Stubs.Licensing;
using System.Configuration;
using ConfigAdvisorUI.Properties;

namespace ConfigAdvisorUI.View
{
    public partial class FrmMain : Form, IHostApplication
    {
        /// <summary>
        /// Screen and sidebar fields are created once in FrmMain_Load and reused on each visit, so
        /// a screen keeps its own state between visits until a back handler clears it.
        /// </summary>
        private EnvironmentSelectionNonConnectPlusControl _environmentNonConnectPlusControl;
        private Controls.ConnectPlus.EnvironmentSelectionConnectPlusControl _environmentConnectPlusControl;
        private SideMainButtonsControl _sideMainButtonsControl;
        private SideActionsButtonsNonConnectPlusControl _sideActionsButtonsControl;
        private SideButtonsConnectPlus _sideButtonsConnectPlus;
        private ArsControl _arsControl;
        private DdmsControl _ddmsControl;
        private CheckReachabilityControl _reachabilityControl;
        private SendIndividualTextMsgControl _sendTextMsgControl;
        private ReceiveTextMsgControl _receiveTextMsgControl;
        private RequestLocationControl _requestLocationControl;
        private PresenceNotifierControl _pnControl;
        /// <summary>
        /// One-shot timer that ends the BlinkControl display; Load creates it unarmed and the two
        /// switch handlers arm it.
        /// </summary>
        private System.Threading.Timer _timerBlink;
        /// <summary>
        /// Screen shown when the blink timer fires. It is only overwritten, never cleared, so each
        /// firing shows the last value set.
        /// </summary>
        private UserControl _nextControl;
        /// <summary>
        /// Delay in milliseconds between showing the BlinkControl and showing _nextControl, passed
        /// as the timer's due time.
        /// </summary>
        private const int BLINK_TIMEOUT = 710;

        /// <summary>
        /// Created when the form is constructed, shown on a task thread, and closed from the
        /// licensing handlers through Invoke.
        /// </summary>
        SplashScreen splash = new SplashScreen();
        #region IHostApplication implementation
        /// <summary>
        /// Host Application Name. 
        /// </summary>
        public string HostApplicationName { get; set; }

        /// <summary>
        /// Host application type that would differentiate between SP Software and Options
        /// </summary>
        public string HostApplicationType { get; set; }

        /// <summary>
        /// Unique ID used by the HAL to identify this host application.
        /// </summary>
        public Guid HostApplicationID { get { return new Guid("1D79E7C7-BDD6-481E-BF35-F5C6E7C4E60B"); } }

        /// <summary>
        /// This hot application will also need to support the EID, so Let's read the EID from the application configuration file.
        /// </summary>
        public string EID {
            // Read from the saved application settings on each access, so no copy is kept on the
            // form.
            get { return Settings.Default.EID; }
            // Saved as soon as it is set, so a new value lasts into later runs without a separate
            // save step.
            set { Settings.Default.EID = value; Settings.Default.Save(); }
        }

        /// <summary>
        /// Alias for this host application.
        /// </summary>
        public string HostApplicationAlias { get; set; }

        /// <summary>
        /// License file to use to activate software.
        /// </summary>
        public string LicenseFile { get; set; }

        /// <summary>
        /// Demo Mode Action Context variables.
        /// </summary>
        public int ActionsDone { get; set; }

        /// <summary>
        /// Number of remaining actions to be used.
        /// </summary>
        public int ActionsRemaining { get; set; }

        /// <summary>
        /// Optional expiry date when running in demo mode.
        /// </summary>
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Provides access to host application owner details.
        /// </summary>
        public HostApplicationOwner HostAppOwner { get; set; }
        
        /// <summary>
        /// Provides access to the host application features.
        /// This property can be used to indicate the features/capabilities
        /// of an application per version.
        /// </summary>
        public List<HostApplicationFeature> HostFeatures { get; set; }

        /// <summary>
        /// Flag to indicate if host application has a license file.
        /// </summary>
        public bool HasLicenseFile { get { return false; } }

        #endregion


        /// <summary>
        /// Initializes any Licensing Specific configuration.
        /// </summary>
        public void InitialiseLicensingConfiguration()
        {
            // Name, owner and feature list are set during construction, before Load hands this
            // form to the licensing workflow as its host.
            HostApplicationName = "GARLEVIK Configuration Advisor Tool for Channel Partner";

            HostAppOwner = new HostApplicationOwner();

            // One feature entry, named with version "1.0", is the whole capability list offered to
            // the licensing workflow.
            HostFeatures = new List<HostApplicationFeature>()
            {
                new HostApplicationFeature()
                {
                    Name = "GARLEVIK_CPT_CFG_ADVISOR_TOOL",
                    Version = "1.0"
                }
            };
        }

        public void InitialiseLicensingWorkFlow()
        {
            // The workflow is given this form as its host and is disposed when the using block
            // ends, right after Check returns.
            using (ILicensingFlow licensing = new LicensingWorkFlow(this))
            {

                // Handlers are attached before Check so that any result raised while the check
                // runs reaches this form.
                licensing.OnAuthorizationPassed += this.licensing_OnAuthorizationPassed;
                licensing.OnAuthorizationFailed += this.licensing_OnAuthorizationFailed;
                licensing.OnAuthorizationFailedError += this.licensing_OnAuthorizationFailedError;
                licensing.OnReadyToStart += this.licensing_OnReadyToStart;
                licensing.Check(LicenseType.Eval);
            }
        

        }
           

        /// <summary>
        /// Handles an exception inside the licence check: the error is logged, the splash is
        /// closed, the log location is reported and the form closes.
        /// </summary>
        void licensing_OnAuthorizationFailedError(Exception ex)
        {
            string filePath;
            // WriteLog returns the log file's path through filePath, and the message below shows
            // that path to the user.
            LicensingLog.WriteLog("configadvisor.log",ex,out filePath);
            // Invoke runs the close on the splash screen's own thread and blocks until it has
            // finished. The splash screen is therefore gone before the error box appears.
            splash.Invoke((MethodInvoker)(() => { splash.Close(); }));
            MessageBox.Show(string.Format("An internal error has occurred in application. More information in \n{0}",filePath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Closing raises FrmMain_FormClosing, so all radio connections are dropped on this
            // path as well.
            this.Close();
        
           
        }

        /// <summary>
        /// event handler for ready to start license activation
        /// </summary>
        /// <param name="e"></param>
        void licensing_OnReadyToStart(System.EventArgs e)
        {
            // The splash screen stays up for the whole licence check and is taken down only here,
            // or by the error handler. It is closed on its own thread, where ShowDialog runs.
            splash.Invoke((MethodInvoker)(() => { splash.Close(); }));
        }

        /// <summary>
        /// event handler for License Checking failed
        /// </summary>
        /// <param name="e"></param>
        void licensing_OnAuthorizationFailed(System.EventArgs e)
        {
            // A failed check shows a notice and then closes the main form, which ends the session.
            MessageBox.Show("Authorization Failed", "Authorization Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
        /// <summary>
        /// event handler for License Checking successs
        /// </summary>
        /// <param name="e"></param>
        void licensing_OnAuthorizationPassed(System.EventArgs e)
        {
       
        }
        #region "Constructors"
        /// <summary>
        /// Builds the designer layout, starts the splash screen, fills the licensing host data and
        /// defers the licence check to Load.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            // ShowDialog blocks the task's thread and runs the splash's own message loop there
            // until a licensing handler closes it.
            Task.Factory.StartNew(() =>
            {
                splash.ShowDialog();
            }
                );

            // The constructor's thread waits two seconds with the splash already showing, before
            // the form continues to build.
            System.Threading.Thread.Sleep(2000);
            InitialiseLicensingConfiguration();
  
           
            
            // Load is subscribed last, so the licensing properties are filled before FrmMain_Load
            // starts the workflow.
            Load += FrmMain_Load;
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs the licence check, then creates and wires every screen and shows the start screens;
        /// the tips panel starts hidden.
        /// </summary>
        private void FrmMain_Load(object sender, System.EventArgs e)
        {
          
            // Runs first, so a failed check closes the form before any screen is built.
            InitialiseLicensingWorkFlow();
            this.Text = Properties.Resources.APPLICATION_NAME;
            splitContainer1.Panel2Collapsed = true; //start with tips panel collapsed

            #region Instantiate controls
            //Instantiate controls
            _environmentNonConnectPlusControl = new Controls.NonConnectPlus.EnvironmentSelectionNonConnectPlusControl();
            // Choosing a control station leads to the ARS start screen; choosing local or remote
            // MNIS leads to the DDMS start screen.
            _environmentNonConnectPlusControl.OnControlStationChoosed += FirstScreenARS;
            _environmentNonConnectPlusControl.OnLocalMnisChoosed += EnvironmentChooseControl_OnLocalMnisChoosed;
            _environmentNonConnectPlusControl.OnRemoteMnisChoosed += EnvironmentChooseControl_OnRemoteMnisChoosed;

            // The ConnectPlus environment screen has a single choice, which leads to the presence
            // notifier start screen.
            _environmentConnectPlusControl = new Controls.ConnectPlus.EnvironmentSelectionConnectPlusControl();
            _environmentConnectPlusControl.OnXRCChoosed += EnvironmentChooseControl_OnXRCChoosed;


            _sideActionsButtonsControl = new Controls.SideActionsButtonsNonConnectPlusControl();
            _sideActionsButtonsControl.OnBackToMainClicked += SideActionsButtonsControl_OnBackToMainClicked;
            _sideActionsButtonsControl.OnArsClicked += SideActionsButtonsControl_OnArsClicked;
            _sideActionsButtonsControl.OnDdmsClicked += SideActionsButtonsControl_OnDdmsClicked;
            _sideActionsButtonsControl.OnCheckReachabilityClicked += SideActionsButtonsControl_OnCheckReachabilityClicked;
            _sideActionsButtonsControl.OnSendIndividualTextMsgClicked += SideActionsButtonsControl_OnSendIndividualTextMsgClicked;
            _sideActionsButtonsControl.OnReceiveTextMsgClicked += SideActionsButtonsControl_OnReceiveTextMsgClicked;
            _sideActionsButtonsControl.OnRequestLocationClicked += SideActionsButtonsControl_OnRequestLocationClicked;

            // This sidebar's back button returns to the ConnectPlus environment screen, unlike the
            // other sidebar's back button.
            _sideButtonsConnectPlus = new Controls.Sidebar.SideButtonsConnectPlus();
            _sideButtonsConnectPlus.OnBackToMainClicked += SideActionsButtonsControl_OnBackToXRCClicked;
            _sideButtonsConnectPlus.OnPresenceNotifierClicked += CP_SideActionsButtonsControl_OnPresenceNotifierClicked;
            _sideButtonsConnectPlus.OnSendIndividualTextMsgClicked += CP_SideActionsButtonsControl_OnSendIndividualTextMsgClicked;
            _sideButtonsConnectPlus.OnReceiveTextMsgClicked += SideActionsButtonsControl_OnReceiveConnectPlusTextMsgClicked;
            _sideButtonsConnectPlus.OnRequestLocationClicked += SideActionsButtonsControl_OnRequestConnectPlusLocationClicked;

            // The start sidebar picks which family of screens is shown; both handlers go through
            // the blink delay.
            _sideMainButtonsControl = new SideMainButtonsControl();
            _sideMainButtonsControl.OnClickNonConnectPlus += btnNonConnectPlus_Click;
            _sideMainButtonsControl.OnClickConnectPlus += btnConnectPlus_Click;

            // Feature screens must exist before the first DisplayControl call into Panel1, because
            // that call runs DeselectItem on three of them.
            _arsControl = new ArsControl();
            _ddmsControl = new DdmsControl();
            _pnControl = new PresenceNotifierControl();
            _reachabilityControl = new CheckReachabilityControl();
            _sendTextMsgControl = new SendIndividualTextMsgControl();
            _receiveTextMsgControl = new ReceiveTextMsgControl();
            _requestLocationControl = new RequestLocationControl();
            #endregion

            // The start sidebar goes into the left panel and the non-ConnectPlus environment
            // screen into the content area.
            DisplayControl(_sideMainButtonsControl, true);
            DisplayControl(_environmentNonConnectPlusControl);

            // Created with no due time and no period, so it never fires until a switch handler
            // calls Change; the timer itself is passed as the callback state.
            _timerBlink = new System.Threading.Timer(TimerBlinkCallback);
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the closes made by the licensing handlers.
            RadioController.Instance.DisconnectAll();
        }

        #region Non-ConnectPlus events

        #region Environment choose controls events

        /// <summary>
        /// Start screen for the control-station environment: sets the sidebar image, shows the ARS
        /// screen with a fresh radio list and turns on tips.
        /// </summary>
        private void FirstScreenARS(UserControl c)
        {
            SetSideActionsPbText();
            DisplayControl(_sideActionsButtonsControl, true);
            DisplayControl(_arsControl);
            _arsControl.UpdateRadiosList();

            // The tips button is hidden on the start screens and shown here; the back handlers
            // hide it again.
            btnActiveTips.Visible = true;
            tipsControl1.DisplayTip(TipsText.ARS);

            // Cleared here so that a remote-MNIS setting left from an earlier visit does not stay
            // on this sidebar.
            _sideActionsButtonsControl.RemoteMnisEnvironment = false;
            _sideActionsButtonsControl.SetButtonChoosed(SideActionsButtonsNonConnectPlusControl.Buttons.Ars);
            // ARS is unblocked here and blocked in FirstScreenDDMS, so its state follows the last
            // environment chosen.
            _sideActionsButtonsControl.BlockArsButton(false);
        }

        /// <summary>
        /// The remote flag is set before FirstScreenDDMS and the buttons are reorganised after it,
        /// so the reorganisation acts on the sidebar that was just shown.
        /// </summary>
        private void EnvironmentChooseControl_OnRemoteMnisChoosed(UserControl c)
        {
            _sideActionsButtonsControl.RemoteMnisEnvironment = true;
            FirstScreenDDMS(c);
            _sideActionsButtonsControl.ReorganizeButtonsForRemoteMnis();
        }

        /// <summary>
        /// Clears the remote flag so that the button layout from a remote visit is not applied.
        /// </summary>
        private void EnvironmentChooseControl_OnLocalMnisChoosed(UserControl c)
        {
            _sideActionsButtonsControl.RemoteMnisEnvironment = false;
            FirstScreenDDMS(c);
        }

        #endregion

        #region None connect plus (left) buttons events

        /// <summary>
        /// Start screen for both MNIS environments: sets the sidebar image and shows DDMS with the
        /// saved DDMS address and a fresh radio list.
        /// </summary>
        private void FirstScreenDDMS(UserControl c)
        {
            SetSideActionsPbText();
            DisplayControl(_sideActionsButtonsControl, true);
            _ddmsControl.UpdateRadiosList();
            // The address comes from SettingsController on each entry, so the field shows the last
            // saved value.
            _ddmsControl.SetIP(SettingsController.Instance.DdmsIP);
            DisplayControl(_ddmsControl);

            btnActiveTips.Visible = true;
            tipsControl1.DisplayTip(TipsText.DDMS);

            _sideActionsButtonsControl.SetButtonChoosed(SideActionsButtonsNonConnectPlusControl.Buttons.Ddms);
            _sideActionsButtonsControl.BlockArsButton(true);
        }

        /// <summary>
        /// Picks the sidebar background image from the radio topology and, except for ConnectPlus,
        /// from the chosen environment.
        /// </summary>
        private void SetSideActionsPbText()
        {
            // A topology or environment with no matching case leaves the current image as it is.
            switch (RadioController.Instance.Topology)
            {
                //connect plus
                case RepeaterTopology.ConnectPlus: _sideActionsButtonsControl.SetBackImage(Topology.ConnectPlusXRC); break;

                //linked capacity plus
                case RepeaterTopology.LinkedCapacityPlus:
                    // Example: LinkedCapacityPlus with RemoteMnis chosen gives
                    // Topology.LinkedCapacityPlusRemoteMnis.
                    switch (_environmentNonConnectPlusControl.Environment)
                    {
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.ControlStation: _sideActionsButtonsControl.SetBackImage(Topology.LinkedCapacityPlusControlStation); break;
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.LocalMnis: _sideActionsButtonsControl.SetBackImage(Topology.LinkedCapacityPlusLocalMnis); break;
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.RemoteMnis: _sideActionsButtonsControl.SetBackImage(Topology.LinkedCapacityPlusRemoteMnis); break;
                    }
                    break;

                //capacity plus
                case RepeaterTopology.CapacityPlus:
                    switch (_environmentNonConnectPlusControl.Environment)
                    {
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.ControlStation: _sideActionsButtonsControl.SetBackImage(Topology.CapacityPlusControlStation); break;
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.LocalMnis: _sideActionsButtonsControl.SetBackImage(Topology.CapacityPlusLocalMnis); break;
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.RemoteMnis: _sideActionsButtonsControl.SetBackImage(Topology.CapacityPlusRemoteMnis); break;
                    }
                    break;

                //ip site connect
                case RepeaterTopology.IPSiteConnect:
                    switch (_environmentNonConnectPlusControl.Environment)
                    {
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.ControlStation: _sideActionsButtonsControl.SetBackImage(Topology.IPSiteConnectControlStation); break;
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.LocalMnis: _sideActionsButtonsControl.SetBackImage(Topology.IPSiteConnectLocalMnis); break;
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.RemoteMnis: _sideActionsButtonsControl.SetBackImage(Topology.IPSiteConnectRemoteMnis); break;
                    }
                    break;

                //conventional
                case RepeaterTopology.Conventional:
                    switch (_environmentNonConnectPlusControl.Environment)
                    {
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.ControlStation: _sideActionsButtonsControl.SetBackImage(Topology.ConventionalControlStation); break;
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.LocalMnis: _sideActionsButtonsControl.SetBackImage(Topology.ConventionalLocalMnis); break;
                        case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.RemoteMnis: _sideActionsButtonsControl.SetBackImage(Topology.ConventionalRemoteMnis); break;
                    }
                    break;
            }
        }
        #endregion
        #endregion

        #region ConnectPlus (left) buttons events

        /// <summary>
        /// ConnectPlus start screen: shows the ConnectPlus sidebar and the presence notifier
        /// screen, with the saved XRC address and its tip.
        /// </summary>
        private void FirstScreenXRC(UserControl c)
        {
            // This sets the image on _sideActionsButtonsControl, the non-ConnectPlus sidebar, and
            // not on the sidebar shown below.
            SetSideActionsPbText();
            DisplayControl(_sideButtonsConnectPlus, true);
            _pnControl.UpdateRadiosList();

            btnActiveTips.Visible = true;
            tipsControl1.DisplayTip(TipsText.XRC_PN);

            _pnControl.SetIP(SettingsController.Instance.XRCIP);
            DisplayControl(_pnControl);

            // Marks presence notifier as the chosen button so that it matches the screen shown.
            _sideButtonsConnectPlus.SetButtonChoosed(SideButtonsConnectPlus.Buttons.PresenceNotifier);
        }

        #endregion

        #region Connect/Linked/CapacityPlus/IPSC/Conventional initial screen

        private void EnvironmentChooseControl_OnXRCChoosed(UserControl c)
        {
            // The XRC flag is set before the start screen is built.
            _sideButtonsConnectPlus.XRCEnvironment = true;
            FirstScreenXRC(c);
        }
        #endregion

        #region SwitchButton methods

        /// <summary>
        /// Shows a BlinkControl in the content area and arms the timer; when it fires, the
        /// ConnectPlus environment screen replaces the BlinkControl.
        /// </summary>
        private void btnConnectPlus_Click()
        {
            // A new BlinkControl is made on each click; DisplayControl disposes it once it is
            // replaced.
            DisplayControl(new BlinkControl(true));
            _nextControl = _environmentConnectPlusControl;
            // An infinite period makes the timer fire once only.
            _timerBlink.Change(BLINK_TIMEOUT, Timeout.Infinite);
        }

        /// <summary>
        /// Same sequence as btnConnectPlus_Click, ending on the non-ConnectPlus environment screen.
        /// A second click before the timer fires restarts the delay and replaces the first
        /// BlinkControl.
        /// </summary>
        private void btnNonConnectPlus_Click()
        {
            DisplayControl(new BlinkControl(false));
            _nextControl = _environmentNonConnectPlusControl;
            _timerBlink.Change(BLINK_TIMEOUT, Timeout.Infinite);
        }
        #endregion

        #region XRC buttons events

        /// <summary>
        /// Reloads the XRC address each time, so changes saved elsewhere show when this screen is
        /// picked again.
        /// </summary>
        private void CP_SideActionsButtonsControl_OnPresenceNotifierClicked(UserControl c)
        {
            _pnControl.SetIP(SettingsController.Instance.XRCIP);
            DisplayControl(_pnControl);

            tipsControl1.DisplayTip(TipsText.XRC_PN);
        }

        private void CP_SideActionsButtonsControl_OnSendIndividualTextMsgClicked(UserControl c)
        {
            _sendTextMsgControl.UpdateRadiosList();
            DisplayControl(_sendTextMsgControl);

            tipsControl1.DisplayTip(TipsText.XRC_SEND_TEXT_MESSAGE);
        }

        /// <summary>
        /// Leaves the ConnectPlus screens: radios are disconnected, tips are hidden and the shared
        /// screens are reset, then the start sidebar and ConnectPlus environment screen return.
        /// </summary>
        private void SideActionsButtonsControl_OnBackToXRCClicked(UserControl c)
        {
            RadioController.Instance.DisconnectAll();
            tipsControl1.Clear();
            btnActiveTips.Visible = false;
            splitContainer1.Panel2Collapsed = true;
            // The reachability, send and location screens are shared with the other branch, so
            // their wait screens and list are reset here.
            _reachabilityControl.RemoveWaitScreen();
            _sendTextMsgControl.RemoveWaitScreen();
            _requestLocationControl.RemoveWaitScreen();
            _receiveTextMsgControl.ClearList();

            DisplayControl(_sideMainButtonsControl, true);
            DisplayControl(_environmentConnectPlusControl);
        }

        //receive message through xrc
        private void SideActionsButtonsControl_OnReceiveConnectPlusTextMsgClicked(UserControl c)
        {
            // The port is refreshed but its field is hidden on the XRC path; the non-ConnectPlus
            // handler shows it.
            _receiveTextMsgControl.UpdatePortNumber();
            _receiveTextMsgControl.ShowPortTextField(false);
            DisplayControl(_receiveTextMsgControl);

            tipsControl1.DisplayTip(TipsText.XRC_RECEIVE_TEXT_MESSAGE);
        }

        //request location through xrc
        private void SideActionsButtonsControl_OnRequestConnectPlusLocationClicked(UserControl c)
        {
            _requestLocationControl.UpdateRadiosList();
            DisplayControl(_requestLocationControl);

            tipsControl1.DisplayTip(TipsText.XRC_REQUEST_LOCATION);
        }
        #endregion

        #region Non-ConnectPlus buttons events

        /// <summary>
        /// Same reset as the XRC back handler, but it returns to the non-ConnectPlus environment
        /// screen.
        /// </summary>
        private void SideActionsButtonsControl_OnBackToMainClicked(UserControl c)
        {
            RadioController.Instance.DisconnectAll();
            tipsControl1.Clear();
            btnActiveTips.Visible = false;
            splitContainer1.Panel2Collapsed = true;
            _reachabilityControl.RemoveWaitScreen();
            _sendTextMsgControl.RemoveWaitScreen();
            _requestLocationControl.RemoveWaitScreen();
            _receiveTextMsgControl.ClearList();

            DisplayControl(_sideMainButtonsControl, true);
            DisplayControl(_environmentNonConnectPlusControl);
        }

        /// <summary>
        /// Reloads the DDMS address from settings before the screen is shown.
        /// </summary>
        private void SideActionsButtonsControl_OnDdmsClicked(UserControl c)
        {
            _ddmsControl.SetIP(SettingsController.Instance.DdmsIP);
            DisplayControl(_ddmsControl);

            tipsControl1.DisplayTip(TipsText.DDMS);
        }

        private void SideActionsButtonsControl_OnArsClicked(UserControl c)
        {
            _arsControl.UpdateRadiosList();
            DisplayControl(_arsControl);

            tipsControl1.DisplayTip(TipsText.ARS);
        }

        /// <summary>
        /// Remote MNIS has no reachability tip, so it falls to the default branch and shows an
        /// empty tip.
        /// </summary>
        private void SideActionsButtonsControl_OnCheckReachabilityClicked(UserControl c)
        {
            switch (_environmentNonConnectPlusControl.Environment)
            {
                case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.ControlStation: tipsControl1.DisplayTip(TipsText.SUBSCRIBER_CHECK_REACHABILITY); break;
                case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.LocalMnis: tipsControl1.DisplayTip(TipsText.LOCAL_MNIS_CHECK_REACHABILITY); break;
                // An empty string is passed for any environment without a case, so the tip shown
                // before is replaced.
                default: tipsControl1.DisplayTip(string.Empty); break;
            }
            _reachabilityControl.UpdateRadiosList();
            DisplayControl(_reachabilityControl);
        }

        private void SideActionsButtonsControl_OnSendIndividualTextMsgClicked(UserControl c)
        {
            switch (_environmentNonConnectPlusControl.Environment)
            {
                case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.ControlStation: tipsControl1.DisplayTip(TipsText.SUBSCRIBER_SEND_TEXT_MESSAGE); break;
                case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.LocalMnis: tipsControl1.DisplayTip(TipsText.LOCAL_MNIS_SEND_TEXT_MESSAGE); break;
                case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.RemoteMnis: tipsControl1.DisplayTip(TipsText.REMOTE_MNIS_SEND_TEXT_MESSAGE); break;
                default: tipsControl1.DisplayTip(string.Empty); break;
            }
            _sendTextMsgControl.UpdateRadiosList();
            DisplayControl(_sendTextMsgControl);
        }

        private void SideActionsButtonsControl_OnReceiveTextMsgClicked(UserControl c)
        {
            // The port field is shown on this path and hidden on the XRC receive path, because
            // _receiveTextMsgControl is shared.
            _receiveTextMsgControl.ShowPortTextField(true);
            switch (_environmentNonConnectPlusControl.Environment)
            {
                case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.ControlStation: tipsControl1.DisplayTip(TipsText.SUBSCRIBER_RECEIVE_TEXT_MESSAGE); break;
                case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.LocalMnis: tipsControl1.DisplayTip(TipsText.LOCAL_MNIS_RECEIVE_TEXT_MESSAGE); break;
                case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.RemoteMnis: tipsControl1.DisplayTip(TipsText.REMOTE_MNIS_RECEIVE_TEXT_MESSAGE); break;
                default: tipsControl1.DisplayTip(string.Empty); break;
            }
            _receiveTextMsgControl.UpdatePortNumber();
            DisplayControl(_receiveTextMsgControl);
        }

        private void SideActionsButtonsControl_OnRequestLocationClicked(UserControl c)
        {
            // One tip per environment; the screen is then refreshed and shown.
            switch (_environmentNonConnectPlusControl.Environment)
            {
                case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.ControlStation: tipsControl1.DisplayTip(TipsText.SUBSCRIBER_REQUEST_LOCATION); break;
                case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.LocalMnis: tipsControl1.DisplayTip(TipsText.LOCAL_MNIS_REQUEST_LOCATION); break;
                case EnvironmentSelectionNonConnectPlusControl.ConfigEnvironment.RemoteMnis: tipsControl1.DisplayTip(TipsText.REMOTE_MNIS_REQUEST_LOCATION); break;
                default: tipsControl1.DisplayTip(string.Empty); break;
            }
            _requestLocationControl.UpdateRadiosList();
            DisplayControl(_requestLocationControl);
        }

        #endregion

        #region ConnectPlus/Non-ConnectPlus general events

        /// <summary>
        /// Toggles the tips area; Load and both back handlers set it collapsed again.
        /// </summary>
        private void btnActiveTips_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2Collapsed = !splitContainer1.Panel2Collapsed;
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox();
            aboutBox.ShowDialog(this);
        }

        /// <summary>
        /// Opens the help file that sits beside the executable, or reports that it is missing.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is built from the executable's folder, so the help file must be placed
                // next to it.
                if (File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Properties.Resources.HELP_FILE)))
                {
                    // Process.Start opens the file with the program that the system associates
                    // with its type.
                    System.Diagnostics.Process.Start(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), Properties.Resources.HELP_FILE));
                }
                else
                {
                    MessageBox.Show(this, String.Format(Properties.Resources.ERROR_HELPFILE_NOT_FOUND, Properties.Resources.HELP_FILE), Properties.Resources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                // Any exception from the check or the launch gives this general message; the
                // exception itself is not shown.
                MessageBox.Show(this, Properties.Resources.ERROR_UNABLE_TO_LOAD_HELP_FILE, Properties.Resources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion

        #region Private Methods
       

        /// <summary>
        /// Shows a screen in the content area.
        /// </summary>
        private void DisplayControl(UserControl c)
        {
            DisplayControl(c, false);
        }
        /// <summary>
        /// Puts c into the left sidebar panel or the content panel and removes the control it
        /// replaces, so each panel holds one control afterwards.
        /// </summary>
        private void DisplayControl(UserControl c, Boolean sideButtons)
        {
            // Fill docking makes the new control take the whole panel.
            c.Dock = DockStyle.Fill;
            try
            {
                Panel p;
                if (sideButtons)
                {
                    p = pSideButtons;
                }
                else
                {
                    // Each time the content area changes, the item selection is cleared on the
                    // three list screens.
                    p = splitContainer1.Panel1;

                    //reset side markers
                    _reachabilityControl.DeselectItem();
                    _requestLocationControl.DeselectItem();
                    _sendTextMsgControl.DeselectItem();
                }
                // Add puts the new control at the end, so index 0 below holds the control it
                // replaces.
                p.Controls.Add(c);
                // Example: with the ARS screen shown, adding DDMS gives two children; the ARS
                // screen at index 0 is removed and DDMS remains.
                if (p.Controls.Count > 1)
                {
                    Control replaced = p.Controls[0];
                    p.Controls.RemoveAt(0);
                    // A BlinkControl is made anew for each switch; the screens are kept for reuse.
                    if (replaced is BlinkControl) replaced.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread when the blink delay ends, and moves itself onto the UI
        /// thread before touching any control.
        /// </summary>
        private void TimerBlinkCallback(Object state)
        {
            // Disarms the timer; this runs again on the second pass on the UI thread, which does
            // no harm.
            _timerBlink.Change(Timeout.Infinite, Timeout.Infinite);

            // The first pass comes from the timer's thread, so the work is queued with BeginInvoke
            // and the timer thread is not held up.
            if (InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    TimerBlinkCallback(state);
                }));
            }
            else
            {
                // Shows the screen chosen by the switch handler in the content area, which
                // replaces the BlinkControl and disposes it.
                if (_nextControl != null) DisplayControl(_nextControl, false);
            }
        }

        #endregion


    }
}
