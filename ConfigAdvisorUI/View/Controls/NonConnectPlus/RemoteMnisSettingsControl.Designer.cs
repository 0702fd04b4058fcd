namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    partial class RemoteMnisSettingsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.txIPAddress = new System.Windows.Forms.TextBox();
            this.lblCaiNetwork = new System.Windows.Forms.Label();
            this.txCaiNetworkID = new System.Windows.Forms.TextBox();
            this.lblCaiGroupNetwork = new System.Windows.Forms.Label();
            this.txCaiGroupNetworkID = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTop.Location = new System.Drawing.Point(19, 14);
            this.lblTop.Name = "lblTop";
            this.lblTop.Text = "REMOTE MNIS";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.panel1.Controls.Add(this.lblTop);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 40);
            // 
            // lblWarning
            // 
            this.lblWarning.Font = new System.Drawing.Font("Arial", 9F);
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(10, 325);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(180, 60);
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWarning.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 10F);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnCancel.Location = new System.Drawing.Point(0, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 42);
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.EnabledChanged += new System.EventHandler(this.Btn_EnabledChanged);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Arial", 10F);
            this.btnOk.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnOk.Location = new System.Drawing.Point(101, 398);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(99, 42);
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.EnabledChanged += new System.EventHandler(this.Btn_EnabledChanged);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Font = new System.Drawing.Font("Arial", 10F);
            this.lblIPAddress.Location = new System.Drawing.Point(9, 63);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Text = "MNIS IP ADDRESS";
            // 
            // txIPAddress
            // 
            this.txIPAddress.Font = new System.Drawing.Font("Arial", 11F);
            this.txIPAddress.Location = new System.Drawing.Point(12, 82);
            this.txIPAddress.MaxLength = 15;
            this.txIPAddress.Name = "txIPAddress";
            this.txIPAddress.Size = new System.Drawing.Size(140, 24);
            this.txIPAddress.TextChanged += new System.EventHandler(this.Tx_TextChanged);
            this.txIPAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tx_KeyDown);
            // 
            // lblCaiNetwork
            // 
            this.lblCaiNetwork.AutoSize = true;
            this.lblCaiNetwork.Font = new System.Drawing.Font("Arial", 10F);
            this.lblCaiNetwork.Location = new System.Drawing.Point(9, 136);
            this.lblCaiNetwork.Name = "lblCaiNetwork";
            this.lblCaiNetwork.Text = "CAI NETWORK";
            // 
            // txCaiNetworkID
            // 
            this.txCaiNetworkID.Font = new System.Drawing.Font("Arial", 11F);
            this.txCaiNetworkID.Location = new System.Drawing.Point(12, 155);
            this.txCaiNetworkID.MaxLength = 3;
            this.txCaiNetworkID.Name = "txCaiNetworkID";
            this.txCaiNetworkID.Size = new System.Drawing.Size(45, 24);
            this.txCaiNetworkID.TextChanged += new System.EventHandler(this.Tx_TextChanged);
            this.txCaiNetworkID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tx_KeyDown);
            // 
            // lblCaiGroupNetwork
            // 
            this.lblCaiGroupNetwork.AutoSize = true;
            this.lblCaiGroupNetwork.Font = new System.Drawing.Font("Arial", 10F);
            this.lblCaiGroupNetwork.Location = new System.Drawing.Point(9, 203);
            this.lblCaiGroupNetwork.Name = "lblCaiGroupNetwork";
            this.lblCaiGroupNetwork.Text = "CAI GROUP NETWORK";
            // 
            // txCaiGroupNetworkID
            // 
            this.txCaiGroupNetworkID.Font = new System.Drawing.Font("Arial", 11F);
            this.txCaiGroupNetworkID.Location = new System.Drawing.Point(12, 222);
            this.txCaiGroupNetworkID.MaxLength = 3;
            this.txCaiGroupNetworkID.Name = "txCaiGroupNetworkID";
            this.txCaiGroupNetworkID.Size = new System.Drawing.Size(45, 24);
            this.txCaiGroupNetworkID.TextChanged += new System.EventHandler(this.Tx_TextChanged);
            this.txCaiGroupNetworkID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tx_KeyDown);
            // 
            // RemoteMnisSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.txIPAddress);
            this.Controls.Add(this.lblCaiNetwork);
            this.Controls.Add(this.txCaiNetworkID);
            this.Controls.Add(this.lblCaiGroupNetwork);
            this.Controls.Add(this.txCaiGroupNetworkID);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "RemoteMnisSettingsControl";
            this.Size = new System.Drawing.Size(200, 440);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.TextBox txIPAddress;
        private System.Windows.Forms.Label lblCaiNetwork;
        private System.Windows.Forms.TextBox txCaiNetworkID;
        private System.Windows.Forms.Label lblCaiGroupNetwork;
        private System.Windows.Forms.TextBox txCaiGroupNetworkID;
    }
}
