namespace ConfigAdvisorUI.View.Controls
{
    partial class PresenceNotifierControl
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
            this.pTop = new System.Windows.Forms.Panel();
            this.pbWaitQuery = new System.Windows.Forms.PictureBox();
            this.txPortNumber = new System.Windows.Forms.TextBox();
            this.txIP = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.lblIP = new System.Windows.Forms.Label();
            this.radiosControl1 = new RadiosControl();
            this.pTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitQuery)).BeginInit();
            this.SuspendLayout();
            // 
            // pTop
            // 
            this.pTop.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pTop.Controls.Add(this.pbWaitQuery);
            this.pTop.Controls.Add(this.txPortNumber);
            this.pTop.Controls.Add(this.txIP);
            this.pTop.Controls.Add(this.lblPort);
            this.pTop.Controls.Add(this.btnQuery);
            this.pTop.Controls.Add(this.lblIP);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(718, 56);
            this.pTop.TabIndex = 0;
            // 
            // pbWaitQuery
            // 
            this.pbWaitQuery.Image = global::ConfigAdvisorUI.Properties.Resources.wait_bars;
            this.pbWaitQuery.Location = new System.Drawing.Point(639, 16);
            this.pbWaitQuery.Name = "pbWaitQuery";
            this.pbWaitQuery.Size = new System.Drawing.Size(23, 23);
            this.pbWaitQuery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbWaitQuery.TabIndex = 9;
            this.pbWaitQuery.TabStop = false;
            this.pbWaitQuery.Visible = false;
            // 
            // txPortNumber
            // 
            this.txPortNumber.Font = new System.Drawing.Font("Arial", 11F);
            this.txPortNumber.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txPortNumber.Location = new System.Drawing.Point(255, 15);
            this.txPortNumber.MaxLength = 5;
            this.txPortNumber.Name = "txPortNumber";
            this.txPortNumber.Size = new System.Drawing.Size(50, 24);
            this.txPortNumber.TabIndex = 11;
            this.txPortNumber.Text = "4005";
            this.txPortNumber.TextChanged += new System.EventHandler(this.Tx_TextChanged);
            this.txPortNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tx_KeyDown);
            // 
            // txIP
            // 
            this.txIP.Font = new System.Drawing.Font("Arial", 11F);
            this.txIP.Location = new System.Drawing.Point(75, 15);
            this.txIP.MaxLength = 15;
            this.txIP.Name = "txIP";
            this.txIP.Size = new System.Drawing.Size(110, 24);
            this.txIP.TabIndex = 10;
            this.txIP.TextChanged += new System.EventHandler(this.Tx_TextChanged);
            this.txIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tx_KeyDown);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblPort.Font = new System.Drawing.Font("Arial", 10F);
            this.lblPort.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPort.Location = new System.Drawing.Point(190, 19);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(60, 16);
            this.lblPort.TabIndex = 7;
            this.lblPort.Text = "PN Port:";
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnQuery.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnQuery.Location = new System.Drawing.Point(598, 12);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(104, 30);
            this.btnQuery.TabIndex = 6;
            this.btnQuery.Text = "SUBSCRIBE";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.EnabledChanged += new System.EventHandler(this.btn_EnabledChanged);
            this.btnQuery.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblIP.Font = new System.Drawing.Font("Arial", 10F);
            this.lblIP.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblIP.Location = new System.Drawing.Point(14, 19);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(56, 16);
            this.lblIP.TabIndex = 0;
            this.lblIP.Text = "XRC IP:";
            // 
            // radiosControl1
            // 
            this.radiosControl1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.radiosControl1.Location = new System.Drawing.Point(15, 55);
            this.radiosControl1.Margin = new System.Windows.Forms.Padding(0);
            this.radiosControl1.Name = "radiosControl1";
            this.radiosControl1.ShowAddItem = false;
            this.radiosControl1.ShowDeleteItem = false;
            this.radiosControl1.Size = new System.Drawing.Size(688, 460);
            this.radiosControl1.TabIndex = 16;
            // 
            // PresenceNotifierControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.radiosControl1);
            this.Controls.Add(this.pTop);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(718, 528);
            this.MinimumSize = new System.Drawing.Size(718, 528);
            this.Name = "PresenceNotifierControl";
            this.Size = new System.Drawing.Size(718, 528);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitQuery)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.PictureBox pbWaitQuery;
        private System.Windows.Forms.TextBox txIP;
        private System.Windows.Forms.TextBox txPortNumber;
        private RadiosControl radiosControl1;
    }
}
