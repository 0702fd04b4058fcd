/*
 * Vertical strip of five flat buttons that picks the repeater topology. Each click stores the
 * matching RepeaterTopology value on the shared RadioController.Instance, marks the clicked button
 * as selected by swapping its colors, and then raises an event: OnClickConnectPlus for the Connect
 * Plus button, OnClickNonConnectPlus for the other four. Construction selects Conventional both on
 * screen and in the controller. Enabled buttons are recolored by the selection logic, while
 * changes to a button's Enabled state hand its coloring to CommonControlActions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.View.Actions;

namespace ConfigAdvisorUI.View.Controls
{
    public class SideMainButtonsControl : UserControl
    {
        #region Fields

        private IContainer components;
        /// <summary>
        /// Created in InitializeComponent; Connect Plus is docked to the top and the other four sit
        /// below it at y offsets 108, 216, 324 and 432, each 107 pixels high, leaving a one-pixel
        /// gap through which the control's background shows.
        /// </summary>
        private Button btnConventional;
        private Button btnIPSiteConnect;
        private Button btnCapacityPlus;
        private Button btnLinkedCapacityPlus;
        private Button btnConnectPlus;

        // Background color of the unselected buttons.
        private Color _blue = Color.FromArgb(53, 107, 140);

        // Background color of the selected button.
        private Color _gray = Color.FromArgb(241, 241, 241);

        #endregion

        #region Events

        /// <summary>
        /// Called when a repeater non ConnectPlus config is selected.
        /// </summary>
        public event DefaultDelegate OnClickNonConnectPlus;

        /// <summary>
        /// Called when the selected config is ConnectPlus.
        /// </summary>
        public event DefaultDelegate OnClickConnectPlus;

        #endregion

        #region Constructor

        /// <summary>
        /// Default class constructor.
        /// </summary>
        public SideMainButtonsControl()
        {
            InitializeComponent();
            // Overrides the designer colors of every enabled button, including the separate shade
            // given to btnConnectPlus, and marks Conventional as selected to match the topology
            // set on the next line.
            this.ChangeButtonsColors(btnConventional);
            RadioController.Instance.Topology = RepeaterTopology.Conventional;
        }

        #endregion
        
        #region Private Routines

        /// <summary>
        /// Changes the color of the buttons when one is clicked.
        /// </summary>
        private void ChangeButtonsColors(Button btn)
        {
            // Get all children controls of type Button.
            foreach (Control ctrl in this.Controls)
            {
                // Disabled buttons are skipped, so the colors they get through btn_EnabledChanged
                // are not overwritten by the selection scheme.
                if ((ctrl is Button) && ctrl.Enabled)
                {
                    // Set the inverse colors than ChangeButtonColor has (Background blue, Letters gray).
                    ctrl.BackColor = _blue;
                    ctrl.ForeColor = _gray;
                }
            }

            // Set gray color for background (previously it was blue), and blue color for letters (previously gray)
            btn.BackColor = _gray;
            // Applied after the loop, so the selected button ends with the inverted colors even
            // though the loop first reset it to blue.
            btn.ForeColor = _blue; 
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Invoked when the Connect Plus button is clicked.
        /// </summary>
        private void btnConnectPlus_Click(object sender, EventArgs e)
        {
            // Topology is stored before the event is raised, so any handler reading
            // RadioController.Instance.Topology already sees ConnectPlus.
            RadioController.Instance.Topology = RepeaterTopology.ConnectPlus;
            this.ChangeButtonsColors(btnConnectPlus);

            // Raising an event with no subscribers would throw NullReferenceException, hence the
            // check; this is the only handler that raises OnClickConnectPlus.
            if (this.OnClickConnectPlus != null)
            {
                this.OnClickConnectPlus();
            }
        }

        /// <summary>
        /// Invoked when the Linked Capacity Plus button is clicked.
        /// </summary>
        private void btnLinkedCapacityPlus_Click(object sender, EventArgs e)
        {
            RadioController.Instance.Topology = RepeaterTopology.LinkedCapacityPlus;
            this.ChangeButtonsColors(btnLinkedCapacityPlus);

            // This handler and the three below all raise OnClickNonConnectPlus, so subscribers
            // must read Topology to tell the four choices apart.
            if (this.OnClickNonConnectPlus != null)
            {
                this.OnClickNonConnectPlus();
            }
        }

        /// <summary>
        /// Invoked when the Capacity Plus button is clicked.
        /// </summary>
        private void btnCapacityPlus_Click(object sender, EventArgs e)
        {
            RadioController.Instance.Topology = RepeaterTopology.CapacityPlus;
            this.ChangeButtonsColors(btnCapacityPlus);

            if (this.OnClickNonConnectPlus != null)
            {
                this.OnClickNonConnectPlus();
            }
        }

        /// <summary>
        /// Invoked when the IP Site Connect button is clicked.
        /// </summary>
        private void btnIPSiteConnect_Click(object sender, EventArgs e)
        {
            RadioController.Instance.Topology = RepeaterTopology.IPSiteConnect;
            this.ChangeButtonsColors(btnIPSiteConnect);

            if (this.OnClickNonConnectPlus != null)
            {
                this.OnClickNonConnectPlus();
            }
        }

        /// <summary>
        /// Invoked when the Conventional button is clicked.
        /// </summary>
        private void btnConventional_Click(object sender, EventArgs e)
        {
            RadioController.Instance.Topology = RepeaterTopology.Conventional;
            this.ChangeButtonsColors(btnConventional);

            if (this.OnClickNonConnectPlus != null)
            {
                this.OnClickNonConnectPlus();
            }
        }

        /// <summary>
        /// Invoked when one button change its Enabled property.
        /// </summary>
        private void btn_EnabledChanged(object sender, EventArgs e)
        {
            // The cast holds because this handler is attached only to the EnabledChanged events of
            // the five buttons; the coloring for the new state is left to CommonControlActions.
            CommonControlActions.SetButtonColor((Button)sender);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs unconditionally, so the base UserControl releases its child buttons whether or
            // not components was ever set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConventional = new Button();
            this.btnIPSiteConnect = new Button();
            this.btnCapacityPlus = new Button();
            this.btnLinkedCapacityPlus = new Button();
            this.btnConnectPlus = new Button();
            this.SuspendLayout();
            // 
            // btnConventional
            // 
            this.btnConventional.BackColor = Color.FromArgb(53, 107, 140);
            this.btnConventional.FlatAppearance.BorderColor = Color.FromArgb(241, 241, 241);
            this.btnConventional.FlatAppearance.BorderSize = 0;
            this.btnConventional.FlatStyle = FlatStyle.Flat;
            this.btnConventional.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnConventional.ForeColor = Color.FromArgb(241, 241, 241);
            this.btnConventional.Location = new Point(0, 432);
            this.btnConventional.Name = "btnConventional";
            this.btnConventional.Size = new Size(248, 107);
            this.btnConventional.TabIndex = 9;
            this.btnConventional.Text = "CONVENTIONAL";
            this.btnConventional.UseVisualStyleBackColor = false;
            this.btnConventional.EnabledChanged += new EventHandler(this.btn_EnabledChanged);
            this.btnConventional.Click += new EventHandler(this.btnConventional_Click);
            // 
            // btnIPSiteConnect
            // 
            this.btnIPSiteConnect.BackColor = Color.FromArgb(53, 107, 140);
            this.btnIPSiteConnect.FlatAppearance.BorderColor = Color.FromArgb(241, 241, 241);
            this.btnIPSiteConnect.FlatAppearance.BorderSize = 0;
            this.btnIPSiteConnect.FlatStyle = FlatStyle.Flat;
            this.btnIPSiteConnect.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnIPSiteConnect.ForeColor = Color.FromArgb(241, 241, 241);
            this.btnIPSiteConnect.Location = new Point(0, 324);
            this.btnIPSiteConnect.Name = "btnIPSiteConnect";
            this.btnIPSiteConnect.Size = new Size(248, 107);
            this.btnIPSiteConnect.TabIndex = 8;
            this.btnIPSiteConnect.Text = "IP SITE CONNECT";
            this.btnIPSiteConnect.UseVisualStyleBackColor = false;
            this.btnIPSiteConnect.EnabledChanged += new EventHandler(this.btn_EnabledChanged);
            this.btnIPSiteConnect.Click += new EventHandler(this.btnIPSiteConnect_Click);
            // 
            // btnCapacityPlus
            // 
            this.btnCapacityPlus.BackColor = Color.FromArgb(53, 107, 140);
            this.btnCapacityPlus.FlatAppearance.BorderColor = Color.FromArgb(241, 241, 241);
            this.btnCapacityPlus.FlatAppearance.BorderSize = 0;
            this.btnCapacityPlus.FlatStyle = FlatStyle.Flat;
            this.btnCapacityPlus.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCapacityPlus.ForeColor = Color.FromArgb(241, 241, 241);
            this.btnCapacityPlus.Location = new Point(0, 216);
            this.btnCapacityPlus.Name = "btnCapacityPlus";
            this.btnCapacityPlus.Size = new Size(248, 107);
            this.btnCapacityPlus.TabIndex = 7;
            this.btnCapacityPlus.Text = "CAPACITY PLUS";
            this.btnCapacityPlus.UseVisualStyleBackColor = false;
            this.btnCapacityPlus.EnabledChanged += new EventHandler(this.btn_EnabledChanged);
            this.btnCapacityPlus.Click += new EventHandler(this.btnCapacityPlus_Click);
            // 
            // btnLinkedCapacityPlus
            // 
            this.btnLinkedCapacityPlus.BackColor = Color.FromArgb(53, 107, 140);
            this.btnLinkedCapacityPlus.FlatAppearance.BorderColor = Color.FromArgb(241, 241, 241);
            this.btnLinkedCapacityPlus.FlatAppearance.BorderSize = 0;
            this.btnLinkedCapacityPlus.FlatStyle = FlatStyle.Flat;
            this.btnLinkedCapacityPlus.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLinkedCapacityPlus.ForeColor = Color.FromArgb(241, 241, 241);
            this.btnLinkedCapacityPlus.Location = new Point(0, 108);
            this.btnLinkedCapacityPlus.Name = "btnLinkedCapacityPlus";
            this.btnLinkedCapacityPlus.Size = new Size(248, 107);
            this.btnLinkedCapacityPlus.TabIndex = 6;
            this.btnLinkedCapacityPlus.Text = "LINKED CAPACITY PLUS";
            this.btnLinkedCapacityPlus.UseVisualStyleBackColor = false;
            this.btnLinkedCapacityPlus.EnabledChanged += new EventHandler(this.btn_EnabledChanged);
            this.btnLinkedCapacityPlus.Click += new EventHandler(this.btnLinkedCapacityPlus_Click);
            // 
            // btnConnectPlus
            // 
            this.btnConnectPlus.BackColor = Color.FromArgb(111, 135, 147);
            this.btnConnectPlus.Dock = DockStyle.Top;
            this.btnConnectPlus.FlatAppearance.BorderColor = Color.FromArgb(241, 241, 241);
            this.btnConnectPlus.FlatAppearance.BorderSize = 0;
            this.btnConnectPlus.FlatStyle = FlatStyle.Flat;
            this.btnConnectPlus.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnConnectPlus.ForeColor = Color.FromArgb(241, 241, 241);
            this.btnConnectPlus.Location = new Point(0, 0);
            this.btnConnectPlus.Name = "btnConnectPlus";
            this.btnConnectPlus.Size = new Size(248, 107);
            this.btnConnectPlus.TabIndex = 5;
            this.btnConnectPlus.Text = "CONNECT PLUS";
            this.btnConnectPlus.UseVisualStyleBackColor = false;
            this.btnConnectPlus.EnabledChanged += new EventHandler(this.btn_EnabledChanged);
            this.btnConnectPlus.Click += new EventHandler(this.btnConnectPlus_Click);
            // 
            // SideMainButtonsControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(230, 230, 230);
            this.Controls.Add(this.btnConventional);
            this.Controls.Add(this.btnIPSiteConnect);
            this.Controls.Add(this.btnCapacityPlus);
            this.Controls.Add(this.btnLinkedCapacityPlus);
            this.Controls.Add(this.btnConnectPlus);
            this.ForeColor = Color.FromArgb(242, 242, 242);
            this.Margin = new Padding(0);
            this.MaximumSize = new Size(248, 540);
            this.MinimumSize = new Size(248, 540);
            this.Name = "SideMainButtonsControl";
            this.Size = new Size(248, 540);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
