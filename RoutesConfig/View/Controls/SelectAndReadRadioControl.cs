using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using RoutesConfig;
using RoutesConfig.Properties;
using Garlevik;
using Garlevik.Route;

namespace RoutesConfig.View.Controls
{
    /// <summary>
    /// Select and Read Radio (SEARO) Control. 
    /// </summary>
    public partial class SelectAndReadRadioControl : UserControlBase
    {
        /// <summary>
        /// These defaults lie inside the ranges below (12 in 1..126, 225 in 225..239). They match
        /// the initial text of the two network text boxes.
        /// </summary>
        private const int _DEFAULT_CAI_ID = 12;
        private const int _DEFAULT_CAI_GROUP_ID = 225;

        /// <summary>
        /// These hold the first octet of the route destinations. Only UpdateCAINetworkValue and
        /// UpdateCAIGroupNetworkValue change them after construction, so they can lag behind what
        /// is typed until one of those runs.
        /// </summary>
        private int _CaiNetworkID;
        private int _CaiGroupNetworkID;

        /// <summary>
        /// The plain network must be 1..126, so +1 and +2 can reach at most 127 and 128. Those two
        /// check boxes are disabled when they would pass 126.
        /// </summary>
        private const int CAI_NETWORK_MINIMUM_VALUE = 1;
        private const int CAI_NETWORK_MAXIMUM_VALUE = 126;
        private const int CAI_NETWORK_GROUP_MINIMUM_VALUE = 225;
        private const int CAI_NETWORK_GROUP_MAXIMUM_VALUE = 239;

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="show"></param>
        /// <param name="parent"></param>
        public SelectAndReadRadioControl(showcontrol_d show, UserControlBase parent)
            : base(show, parent)
        {
            // This call must run before the event wiring, because radiosControl1 is created inside
            // InitializeComponent.
            InitializeComponent();
            this.radiosControl1.OnSelectionChanged += new RadiosControl.SelectionDelegate(this.OnSelectionChanged);
            this.radiosControl1.OnRadiosUpdated += new RadiosControl.DefaultDelegate(this.OnRadiosUpdated);

            _CaiNetworkID = _DEFAULT_CAI_ID;
            _CaiGroupNetworkID = _DEFAULT_CAI_GROUP_ID;

            // Detection starts as if the user had clicked refresh. The button stays disabled until
            // OnRadiosUpdated runs.
            this.btnRefresh.PerformClick();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="show"></param>
        public SelectAndReadRadioControl(showcontrol_d show)
            : this(show, null)
        {
        }
        #endregion

        private void OnRadiosUpdated()
        {
            // Invoke moves the change onto the control's UI thread, so the update event can be
            // raised from a worker thread.
            this.Invoke(new MethodInvoker(delegate() { this.btnRefresh.Enabled = true; }));
        }

        private void OnSelectionChanged()
        {
            // The old values are cleared and routes are disabled first, so stale data never shows
            // while the new radio is being read.
            EmptyLabels();
            // Both text boxes must hold in-range numbers and a radio must be selected. Otherwise
            // the routes stay disabled and only the wait indicator and text box states are
            // updated.
            if (IsCAINetworkValid() && IsCAIGroupNetworkValid() && radiosControl1.SelectedRadio != null)
            {
                Task.Factory.StartNew(() => {
                    // ConfigureWaitVisibility uses Invoke itself, so calling it from a pool thread
                    // is allowed.
                    ConfigureWaitVisibility(true);
                });
                Task.Factory.StartNew(() => {
                    // There is a fixed two-second delay before the selected radio's values are
                    // read.
                    Thread.Sleep(2000);
                    // The form may have been closed during the wait.
                    if (this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        // The selection is checked again because it may have been cleared during
                        // the wait. FillLabels and checkAndFillRoutes both use SelectedRadio.
                        if (radiosControl1.SelectedRadio != null) FillLabels(radiosControl1.SelectedRadio);
                        ConfigureWaitVisibility(false);
                        // The text boxes start disabled in the designer and become editable only
                        // while a radio is selected.
                        tbCAINetwork.Enabled = radiosControl1.SelectedRadio != null;
                        tbCAIGroupNetwork.Enabled = radiosControl1.SelectedRadio != null;
                    }));
                });
            } else
            {
                ConfigureWaitVisibility(false);
                tbCAINetwork.Enabled = radiosControl1.SelectedRadio != null;
                tbCAIGroupNetwork.Enabled = radiosControl1.SelectedRadio != null;
            }
        }

        public void CloseRadios()
        {
            // This lets the owner stop the radios control's threads, for example before the
            // control goes away.
            this.radiosControl1.CloseAllThreads();
        }

        private void ConfigureWaitVisibility(bool visible)
        {
            this.Invoke(new MethodInvoker(delegate() { this.pbWaitMain.Visible = visible; }));
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The button is disabled so detection cannot be restarted until OnRadiosUpdated
            // re-enables it.
            btnRefresh.Enabled = false;
            EmptyLabels();
            radiosControl1.DetectRadios();
        }

        private void FillLabels(RadioInfo radio)
        {

            // The IDs are reloaded before checking routes, so checkAndFillRoutes uses the current
            // text. Invalid text is reset to its default here.
            UpdateCAINetworkValue();
            UpdateCAIGroupNetworkValue();

            checkAndFillRoutes();
            pRoutes.Enabled = true;

            // Only ID, serial and IP are filled. The firmware and hardware version labels stay
            // empty after EmptyLabels.
            lblRadioIDvalue.Text = radio.ID.ToString();
            lblRadioSerialValue.Text = radio.SerialNumber;
            lblRadioIPvalue.Text = radio.LocalIPAddress.ToString();
        }

        public void checkAndFillRoutes()
        {
            string mask = "255.0.0.0";
            RadioRoute route = new RadioRoute();
            
            route.mask = mask;
            route.gateway = this.radiosControl1.SelectedRadio.LocalIPAddress.ToString();
            route.metric = "1";

            route.destination = $"{_CaiNetworkID}.0.0.0";
            cbCAI.Checked = Route.Instance.IsThereRouteForRadio(route);

            // A box whose network would pass 126 (127 is loopback) cannot be used.
            route.destination = $"{_CaiNetworkID + 1}.0.0.0";
            cbCAI1.Checked = Route.Instance.IsThereRouteForRadio(route);
            // Example: ID 125 leaves cbCAI1 enabled (126) but disables cbCAI2 (127). ID 126
            // disables both.
            cbCAI1.Enabled = _CaiNetworkID + 1 <= CAI_NETWORK_MAXIMUM_VALUE;

            route.destination = $"{_CaiNetworkID + 2}.0.0.0";
            cbCAI2.Checked = Route.Instance.IsThereRouteForRadio(route);
            cbCAI2.Enabled = _CaiNetworkID + 2 <= CAI_NETWORK_MAXIMUM_VALUE;

            route.destination = $"{_CaiGroupNetworkID}.0.0.0";
            cbCAIGroup.Checked = Route.Instance.IsThereRouteForRadio(route);
        }

        private void EmptyLabels()
        {
            
            cbCAI.Checked = false;
            cbCAI1.Checked = false;
            cbCAI2.Checked = false;
            cbCAIGroup.Checked = false;
            // The route panel is disabled so no route click can happen while no radio data is
            // shown.
            pRoutes.Enabled = false;
            lblRadioIDvalue.Text = string.Empty;
            lblRadioSerialValue.Text = string.Empty;
            lblRadioIPvalue.Text = string.Empty;
            lblRadioFWverValue.Text = string.Empty;
            lblBootloaderFWverValue.Text = string.Empty;
            lblGobHWverValue.Text = string.Empty;
        }


        /// <summary>
        /// The click arrives after the check box has toggled, so Checked means the user wants the
        /// route added and unchecked means removed. The ID is reloaded first so the route matches
        /// the text box.
        /// </summary>
        private void cbCAI_Click(object sender, EventArgs e)
        {
            UpdateCAINetworkValue();
            string mask = "255.0.0.0";

            RadioRoute route = new RadioRoute();

            route.destination = $"{_CaiNetworkID}.0.0.0";
            route.mask = mask;
            route.gateway = this.radiosControl1.SelectedRadio.LocalIPAddress.ToString();
            route.metric = "1";
            if (cbCAI.CheckState == CheckState.Checked)
            {
                // If Route already reports this route for the radio, the user must confirm with
                // Yes before it is added again. No leaves the system unchanged.
                if (Route.Instance.IsThereRouteForRadio(route))
                {
                    if (MessageBox.Show(this, String.Format(Resources.MSG_ROUTE_OVERLAPPING_CUSTOM, $"{route.destination} {route.mask} {route.gateway}"), Resources.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        Route.Instance.AddRouteToSystem(route, false);
                    }
                }
                else
                {
                    Route.Instance.AddRouteToSystem(route, false);
                }
            }
            else
            {
                // Removal passes only destination and mask; the gateway is not used.
                Route.Instance.RemoveRouteFromSystem(route.destination, route.mask);
            }
        }

        /// <summary>
        /// This works like cbCAI_Click for the network one above the CAI ID. For example, ID 12
        /// gives 13.0.0.0.
        /// </summary>
        private void cbCAI1_Click(object sender, EventArgs e)
        {
            UpdateCAINetworkValue();
            string mask = "255.0.0.0";

            RadioRoute route = new RadioRoute();

            route.destination = $"{_CaiNetworkID + 1}.0.0.0";
            route.mask = mask;           
            route.gateway = this.radiosControl1.SelectedRadio.LocalIPAddress.ToString();
            route.metric = "1";

            if (cbCAI1.CheckState == CheckState.Checked)
            {
                if (Route.Instance.IsThereRouteForRadio(route))
                {
                    if (MessageBox.Show(this, String.Format(Resources.MSG_ROUTE_OVERLAPPING_CUSTOM, $"{route.destination} {route.mask} {route.gateway}"), Resources.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        Route.Instance.AddRouteToSystem(route, false);
                    }
                }
                else
                {
                    Route.Instance.AddRouteToSystem(route, false);
                }
            }
            else
            {
                Route.Instance.RemoveRouteFromSystem(route.destination, route.mask);
            }
        }

        /// <summary>
        /// This works like cbCAI_Click for the network two above the CAI ID. For example, ID 12
        /// gives 14.0.0.0.
        /// </summary>
        private void cbCAI2_Click(object sender, EventArgs e)
        {
            UpdateCAINetworkValue();
            string mask = "255.0.0.0";

            RadioRoute route = new RadioRoute();

            route.destination = $"{_CaiNetworkID + 2}.0.0.0";
            route.mask = mask;
            route.gateway = this.radiosControl1.SelectedRadio.LocalIPAddress.ToString();
            route.metric = "1";
            if (cbCAI2.CheckState == CheckState.Checked)
            {
                if (Route.Instance.IsThereRouteForRadio(route))
                {
                    if (MessageBox.Show(this, String.Format(Resources.MSG_ROUTE_OVERLAPPING_CUSTOM, $"{route.destination} {route.mask} {route.gateway}"), Resources.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        Route.Instance.AddRouteToSystem(route, false);
                    }
                }
                else
                {
                    Route.Instance.AddRouteToSystem(route, false);
                }
            }
            else
            {
                Route.Instance.RemoveRouteFromSystem(route.destination, route.mask);
            }
        }

        /// <summary>
        /// This works like cbCAI_Click but uses the group network ID, for example 225.0.0.0.
        /// </summary>
        private void cbCAIGroup_Click(object sender, EventArgs e)
        {
            UpdateCAIGroupNetworkValue();
            string mask = "255.0.0.0";

            RadioRoute route = new RadioRoute();

            route.destination = $"{_CaiGroupNetworkID}.0.0.0";
            route.mask = mask;
            route.gateway = this.radiosControl1.SelectedRadio.LocalIPAddress.ToString();
            route.metric = "1";
            if (cbCAIGroup.CheckState == CheckState.Checked)
            {
                if (Route.Instance.IsThereRouteForRadio(route))
                {
                    if (MessageBox.Show(this, String.Format(Resources.MSG_ROUTE_OVERLAPPING_CUSTOM, $"{route.destination} {route.mask} {route.gateway}"), Resources.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        Route.Instance.AddRouteToSystem(route, false);
                    }
                }
                else
                {
                    Route.Instance.AddRouteToSystem(route, false);
                }
            }
            else
            {
                Route.Instance.RemoveRouteFromSystem(route.destination, route.mask);
            }
        }

        private bool IsCAINetworkValid()
        {
            int parsed;
            // TryParse fails on empty or non-numeric text, which makes the result false. Examples:
            // "0" gives false, "126" gives true, "127" gives false.
            return Int32.TryParse(this.tbCAINetwork.Text, out parsed) &&
                parsed >= CAI_NETWORK_MINIMUM_VALUE &&
                parsed <= CAI_NETWORK_MAXIMUM_VALUE;
        }

        private bool IsCAIGroupNetworkValid()
        {
            int parsed;
            // Examples: "224" gives false, "225" and "239" give true, "240" gives false.
            return Int32.TryParse(this.tbCAIGroupNetwork.Text, out parsed) &&
                parsed >= CAI_NETWORK_GROUP_MINIMUM_VALUE &&
                parsed <= CAI_NETWORK_GROUP_MAXIMUM_VALUE;
        }

        private void UpdateCAINetworkValue()
        {
            if (!IsCAINetworkValid())
            {
                // Setting Text raises TextChanged again. Since the default is valid, that handler
                // restores normal colours and reruns OnSelectionChanged.
                this.tbCAINetwork.Text = _DEFAULT_CAI_ID.ToString();
                // The conversion cannot throw here because the text is either the default just
                // written or text that passed IsCAINetworkValid.
                _CaiNetworkID = Convert.ToInt32(this.tbCAINetwork.Text);
            }
            else
            {
                _CaiNetworkID = Convert.ToInt32(this.tbCAINetwork.Text);
            }
        }

        private void UpdateCAIGroupNetworkValue()
        {
            if (!IsCAIGroupNetworkValid())
            {
                this.tbCAIGroupNetwork.Text = _DEFAULT_CAI_GROUP_ID.ToString();
                _CaiGroupNetworkID = Convert.ToInt32(this.tbCAIGroupNetwork.Text);
            }
            else
            {
                _CaiGroupNetworkID = Convert.ToInt32(this.tbCAIGroupNetwork.Text);
            }
        }

        private void tbCAINetwork_TextChanged(object sender, EventArgs e)
        {
            // Each edit is checked. Typing "13" over an empty box gives "1", which is valid and
            // starts a refresh, and then "13", which starts another. Each valid keystroke begins
            // its own two-second fill.
            if (IsCAINetworkValid())
            {
                this.lblCAINetwork.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
                this.tbCAINetwork.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText);

                OnSelectionChanged();
            }
            else
            {
                // While the value is out of range, the label and text are shown in red and all
                // radio values and routes are cleared and disabled.
                this.lblCAINetwork.ForeColor = Color.Red;
                this.tbCAINetwork.ForeColor = Color.Red;

                this.EmptyLabels();
                pRoutes.Enabled = false;
            }
        }

        private void tbCAIGroupNetwork_TextChanged(object sender, EventArgs e)
        {
            // Typing "230" into an empty box passes through "2" and "23". Both are out of range,
            // so they turn red and clear the routes, and only "230" triggers a refresh.
            if (IsCAIGroupNetworkValid())
            {
                this.lblCAIGroupNetwork.ForeColor = System.Drawing.Color.FromArgb(91, 91, 91);
                this.tbCAIGroupNetwork.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText);

                OnSelectionChanged();
            }
            else
            {
                this.lblCAIGroupNetwork.ForeColor = Color.Red;
                this.tbCAIGroupNetwork.ForeColor = Color.Red;

                this.EmptyLabels();
                pRoutes.Enabled = false;
            }
        }
    }
}
