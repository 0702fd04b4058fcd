namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    partial class LocalMnisSettingsControl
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
            this.lblLocalIP = new System.Windows.Forms.Label();
            this.lblLocalIPValue = new System.Windows.Forms.Label();
            this.lblTunnelIP = new System.Windows.Forms.Label();
            this.lblTunnelIPValue = new System.Windows.Forms.Label();
            this.lblCaiNetwork = new System.Windows.Forms.Label();
            this.lblCaiNetworkValue = new System.Windows.Forms.Label();
            this.lblCaiGroupNetwork = new System.Windows.Forms.Label();
            this.lblCaiGroupNetworkValue = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTop.Location = new System.Drawing.Point(19, 14);
            this.lblTop.Name = "lblTop";
            this.lblTop.Text = "LOCAL MNIS";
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
            // lblLocalIP
            // 
            this.lblLocalIP.AutoSize = true;
            this.lblLocalIP.Font = new System.Drawing.Font("Arial", 10F);
            this.lblLocalIP.Location = new System.Drawing.Point(9, 63);
            this.lblLocalIP.Name = "lblLocalIP";
            this.lblLocalIP.Text = "LOCAL IP ADDRESS";
            // 
            // lblLocalIPValue
            // 
            this.lblLocalIPValue.AutoSize = true;
            this.lblLocalIPValue.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblLocalIPValue.Location = new System.Drawing.Point(12, 83);
            this.lblLocalIPValue.Name = "lblLocalIPValue";
            this.lblLocalIPValue.Text = "";
            // 
            // lblTunnelIP
            // 
            this.lblTunnelIP.AutoSize = true;
            this.lblTunnelIP.Font = new System.Drawing.Font("Arial", 10F);
            this.lblTunnelIP.Location = new System.Drawing.Point(9, 129);
            this.lblTunnelIP.Name = "lblTunnelIP";
            this.lblTunnelIP.Text = "TUNNEL IP ADDRESS";
            // 
            // lblTunnelIPValue
            // 
            this.lblTunnelIPValue.AutoSize = true;
            this.lblTunnelIPValue.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblTunnelIPValue.Location = new System.Drawing.Point(12, 149);
            this.lblTunnelIPValue.Name = "lblTunnelIPValue";
            this.lblTunnelIPValue.Text = "";
            // 
            // lblCaiNetwork
            // 
            this.lblCaiNetwork.AutoSize = true;
            this.lblCaiNetwork.Font = new System.Drawing.Font("Arial", 10F);
            this.lblCaiNetwork.Location = new System.Drawing.Point(9, 195);
            this.lblCaiNetwork.Name = "lblCaiNetwork";
            this.lblCaiNetwork.Text = "CAI NETWORK";
            // 
            // lblCaiNetworkValue
            // 
            this.lblCaiNetworkValue.AutoSize = true;
            this.lblCaiNetworkValue.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblCaiNetworkValue.Location = new System.Drawing.Point(12, 215);
            this.lblCaiNetworkValue.Name = "lblCaiNetworkValue";
            this.lblCaiNetworkValue.Text = "";
            // 
            // lblCaiGroupNetwork
            // 
            this.lblCaiGroupNetwork.AutoSize = true;
            this.lblCaiGroupNetwork.Font = new System.Drawing.Font("Arial", 10F);
            this.lblCaiGroupNetwork.Location = new System.Drawing.Point(9, 261);
            this.lblCaiGroupNetwork.Name = "lblCaiGroupNetwork";
            this.lblCaiGroupNetwork.Text = "CAI GROUP NETWORK";
            // 
            // lblCaiGroupNetworkValue
            // 
            this.lblCaiGroupNetworkValue.AutoSize = true;
            this.lblCaiGroupNetworkValue.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.lblCaiGroupNetworkValue.Location = new System.Drawing.Point(12, 281);
            this.lblCaiGroupNetworkValue.Name = "lblCaiGroupNetworkValue";
            this.lblCaiGroupNetworkValue.Text = "";
            // 
            // LocalMnisSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblLocalIP);
            this.Controls.Add(this.lblLocalIPValue);
            this.Controls.Add(this.lblTunnelIP);
            this.Controls.Add(this.lblTunnelIPValue);
            this.Controls.Add(this.lblCaiNetwork);
            this.Controls.Add(this.lblCaiNetworkValue);
            this.Controls.Add(this.lblCaiGroupNetwork);
            this.Controls.Add(this.lblCaiGroupNetworkValue);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "LocalMnisSettingsControl";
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
        private System.Windows.Forms.Label lblLocalIP;
        private System.Windows.Forms.Label lblLocalIPValue;
        private System.Windows.Forms.Label lblTunnelIP;
        private System.Windows.Forms.Label lblTunnelIPValue;
        private System.Windows.Forms.Label lblCaiNetwork;
        private System.Windows.Forms.Label lblCaiNetworkValue;
        private System.Windows.Forms.Label lblCaiGroupNetwork;
        private System.Windows.Forms.Label lblCaiGroupNetworkValue;
    }
}
