/*
 * Edits the XRC IP address and two CAI network IDs, loading them from SettingsController on Load
 * and writing them back on OK. Each text change filters the CAI fields and re-checks whether OK is
 * enabled, and Enter acts as OK. OK copies the fields on the UI thread, parses and stores them on
 * a background task, then marshals back through BeginInvoke to reset the UI and raise
 * OnXrcOkPressed. Cancel only raises OnXrcCancelPressed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ConfigAdvisorUI.Controllers;

namespace ConfigAdvisorUI.View.Controls.ConnectPlus
{
    public partial class XrcSettingsControl : UserControl
    {
        private CancellationTokenSource Token { get; set; }

        public event ActionDelegate OnXrcOkPressed;
        public event ActionDelegate OnXrcCancelPressed;

        public XrcSettingsControl()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (OnXrcCancelPressed != null)
            {
                OnXrcCancelPressed(this);
            }
        }

        private void XrcSettingsControl_Load(object sender, EventArgs e)
        {
            txIPAddress.Text = SettingsController.Instance.XRCIP;
            txCaiNetworkID.Text = SettingsController.Instance.CaiNetwork.ToString();
            txCaiGroupNetworkID.Text = SettingsController.Instance.CaiGroupNetwork.ToString();
        }

        /// <summary>
        /// A blank message leaves the label's current text and visibility unchanged.
        /// </summary>
        private void ValidateWarning(string errorMsg)
        {
            if (!string.IsNullOrWhiteSpace(errorMsg))
            {
                lblWarning.Text = errorMsg;
                lblWarning.Visible = true;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK stays disabled and the wait image stays shown until the task's marshalled
            // callbacks reset them.
            this.btnOk.Enabled = false;
            lblWarning.Text = String.Empty;
            lblWarning.Visible = false;
            pbWait.Visible = true;
            string taskNotification = string.Empty;

            // The fields are read here, on the UI thread; the task uses the copies.
            string ipText = txIPAddress.Text, caiNetwork = txCaiNetworkID.Text, caiGroupNetwork = txCaiGroupNetworkID.Text;
            Task.Factory.StartNew(() =>
            {
                Token = new CancellationTokenSource();

                // Verify IP address
                System.Net.IPAddress ip;
                if (System.Net.IPAddress.TryParse(ipText, out ip))
                {
                    // Stores the parsed address through ip.ToString(), so the text is saved in the
                    // address's standard form rather than exactly as typed.
                    SettingsController.Instance.XRCIP = ip.ToString();
                    SettingsController.Instance.CaiNetwork = Byte.Parse(caiNetwork);
                    SettingsController.Instance.CaiGroupNetwork = Byte.Parse(caiGroupNetwork);

                    try
                    {
                        // Both callbacks are queued with BeginInvoke so that controls are touched
                        // only on the UI thread. The first clears the warning and raises
                        // OnXrcOkPressed. The callback from the finally block then shows any
                        // captured message and resets the button and the wait image.
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                lblWarning.Visible = false;
                                btnOk.Enabled = true;
                                pbWait.Visible = false;

                                if (OnXrcOkPressed != null)
                                {
                                    OnXrcOkPressed(this);
                                }
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        // taskNotification is captured by the finally callback, so the message set
                        // here is what it displays.
                        taskNotification = ex.Message;
                    }
                    finally
                    {
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                if (!string.IsNullOrEmpty(taskNotification))
                                {
                                    this.lblWarning.Text = taskNotification;
                                    this.lblWarning.Visible = true;
                                }

                                btnOk.Enabled = true;
                                pbWait.Visible = false;
                            }));
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Any edit in any of the three boxes re-filters both CAI fields: IntOnly then ValidNetID
        /// for the network ID, and IntOnly then ValidPartialGrpNetID for the group ID. These
        /// assignments can raise TextChanged again.
        /// </summary>
        private void Tx_TextChanged(object sender, EventArgs e)
        {
            this.txCaiNetworkID.Text = Pritatro.Util.IntOnly(txCaiNetworkID.Text);
            this.txCaiNetworkID.Text = Pritatro.Util.ValidNetID(txCaiNetworkID.Text);
            this.txCaiGroupNetworkID.Text = Pritatro.Util.IntOnly(txCaiGroupNetworkID.Text);
            this.txCaiGroupNetworkID.Text = Pritatro.Util.ValidPartialGrpNetID(txCaiGroupNetworkID.Text);

            EnableOkButton();
        }

        private bool EnableOkButton()
        {
            // Enabled only when ValidIP accepts the IP, both CAI fields are non-empty, and
            // ValidGrpNetID returns the group ID unchanged. The result is both assigned to Enabled
            // and returned.
            return this.btnOk.Enabled = (Pritatro.Util.ValidIP(txIPAddress.Text) && !string.IsNullOrEmpty(txCaiNetworkID.Text) &&
                                       !string.IsNullOrEmpty(txCaiGroupNetworkID.Text) && Pritatro.Util.ValidGrpNetID(txCaiGroupNetworkID.Text).Equals(txCaiGroupNetworkID.Text));
        }

        private void Tx_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter submits through the same path as clicking OK, but only while OK is enabled.
            // btnOk_Click never reads the null EventArgs.
            if (e.KeyCode == Keys.Enter)
            {
                if (btnOk.Enabled)
                {
                    btnOk_Click(sender, null);
                }
            }
        }
    }
}
