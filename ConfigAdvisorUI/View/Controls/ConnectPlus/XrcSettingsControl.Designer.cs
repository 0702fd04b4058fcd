namespace ConfigAdvisorUI.View.Controls.ConnectPlus
{
    partial class XrcSettingsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox pbWait;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.TextBox txIPAddress;
        private System.Windows.Forms.Label lblRadio;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.TextBox txCaiGroupNetworkID;
        private System.Windows.Forms.TextBox txCaiNetworkID;
        private System.Windows.Forms.Label lblCaiGroupNetwork;
        private System.Windows.Forms.Label lblCaiNetwork;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbWait = new System.Windows.Forms.PictureBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.txIPAddress = new System.Windows.Forms.TextBox();
            this.lblRadio = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTop = new System.Windows.Forms.Label();
            this.txCaiGroupNetworkID = new System.Windows.Forms.TextBox();
            this.txCaiNetworkID = new System.Windows.Forms.TextBox();
            this.lblCaiGroupNetwork = new System.Windows.Forms.Label();
            this.lblCaiNetwork = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BackColor = global::System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new global::System.Drawing.Font("Arial", 10F);
            this.btnOk.ForeColor = global::System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnOk.Location = new global::System.Drawing.Point(101, 398);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new global::System.Drawing.Size(99, 42);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new global::System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = global::System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new global::System.Drawing.Font("Arial", 10F);
            this.btnCancel.ForeColor = global::System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnCancel.Location = new global::System.Drawing.Point(0, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(100, 42);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
            // 
            // pbWait
            // 
            this.pbWait.Image = global::ConfigAdvisorUI.Properties.Resources.wait_bars;
            this.pbWait.Location = new global::System.Drawing.Point(154, 93);
            this.pbWait.Name = "pbWait";
            this.pbWait.Size = new global::System.Drawing.Size(16, 11);
            this.pbWait.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWait.TabIndex = 21;
            this.pbWait.TabStop = false;
            this.pbWait.Visible = false;
            // 
            // lblWarning
            // 
            this.lblWarning.Font = new global::System.Drawing.Font("Arial", 9F);
            this.lblWarning.ForeColor = global::System.Drawing.Color.Red;
            this.lblWarning.Location = new global::System.Drawing.Point(30, 370);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new global::System.Drawing.Size(140, 25);
            this.lblWarning.TabIndex = 20;
            this.lblWarning.Text = "Error Message.";
            this.lblWarning.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWarning.Visible = false;
            // 
            // txIPAddress
            // 
            this.txIPAddress.BackColor = global::System.Drawing.Color.FromArgb(252, 252, 252);
            this.txIPAddress.Font = new global::System.Drawing.Font("Arial", 13F);
            this.txIPAddress.ForeColor = global::System.Drawing.Color.FromArgb(51, 51, 51);
            this.txIPAddress.Location = new global::System.Drawing.Point(11, 82);
            this.txIPAddress.MaxLength = 15;
            this.txIPAddress.Name = "txIPAddress";
            this.txIPAddress.Size = new global::System.Drawing.Size(132, 27);
            this.txIPAddress.TabIndex = 17;
            this.txIPAddress.TextChanged += new global::System.EventHandler(this.Tx_TextChanged);
            this.txIPAddress.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Tx_KeyDown);
            // 
            // lblRadio
            // 
            this.lblRadio.AutoSize = true;
            this.lblRadio.Font = new global::System.Drawing.Font("Arial", 10F);
            this.lblRadio.Location = new global::System.Drawing.Point(8, 63);
            this.lblRadio.Name = "lblRadio";
            this.lblRadio.Size = new global::System.Drawing.Size(89, 16);
            this.lblRadio.TabIndex = 16;
            this.lblRadio.Text = "IP ADDRESS";
            // 
            // panel1
            // 
            this.panel1.BackColor = global::System.Drawing.Color.FromArgb(204, 204, 204);
            this.panel1.Controls.Add(this.lblTop);
            this.panel1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new global::System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(200, 40);
            this.panel1.TabIndex = 15;
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new global::System.Drawing.Font("Arial", 10F);
            this.lblTop.Location = new global::System.Drawing.Point(57, 13);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new global::System.Drawing.Size(72, 16);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "XRC 9000";
            // 
            // txCaiGroupNetworkID
            // 
            this.txCaiGroupNetworkID.BackColor = global::System.Drawing.Color.FromArgb(252, 252, 252);
            this.txCaiGroupNetworkID.Font = new global::System.Drawing.Font("Arial", 13F);
            this.txCaiGroupNetworkID.ForeColor = global::System.Drawing.Color.FromArgb(51, 51, 51);
            this.txCaiGroupNetworkID.Location = new global::System.Drawing.Point(11, 222);
            this.txCaiGroupNetworkID.MaxLength = 5;
            this.txCaiGroupNetworkID.Name = "txCaiGroupNetworkID";
            this.txCaiGroupNetworkID.Size = new global::System.Drawing.Size(65, 27);
            this.txCaiGroupNetworkID.TabIndex = 25;
            this.txCaiGroupNetworkID.Visible = false;
            this.txCaiGroupNetworkID.TextChanged += new global::System.EventHandler(this.Tx_TextChanged);
            // 
            // txCaiNetworkID
            // 
            this.txCaiNetworkID.BackColor = global::System.Drawing.Color.FromArgb(252, 252, 252);
            this.txCaiNetworkID.Font = new global::System.Drawing.Font("Arial", 13F);
            this.txCaiNetworkID.ForeColor = global::System.Drawing.Color.FromArgb(51, 51, 51);
            this.txCaiNetworkID.Location = new global::System.Drawing.Point(11, 155);
            this.txCaiNetworkID.MaxLength = 5;
            this.txCaiNetworkID.Name = "txCaiNetworkID";
            this.txCaiNetworkID.Size = new global::System.Drawing.Size(65, 27);
            this.txCaiNetworkID.TabIndex = 23;
            this.txCaiNetworkID.Visible = false;
            this.txCaiNetworkID.TextChanged += new global::System.EventHandler(this.Tx_TextChanged);
            // 
            // lblCaiGroupNetwork
            // 
            this.lblCaiGroupNetwork.AutoSize = true;
            this.lblCaiGroupNetwork.Font = new global::System.Drawing.Font("Arial", 10F);
            this.lblCaiGroupNetwork.Location = new global::System.Drawing.Point(8, 203);
            this.lblCaiGroupNetwork.Name = "lblCaiGroupNetwork";
            this.lblCaiGroupNetwork.Size = new global::System.Drawing.Size(158, 16);
            this.lblCaiGroupNetwork.TabIndex = 24;
            this.lblCaiGroupNetwork.Text = "CAI GROUP NETWORK";
            this.lblCaiGroupNetwork.Visible = false;
            // 
            // lblCaiNetwork
            // 
            this.lblCaiNetwork.AutoSize = true;
            this.lblCaiNetwork.Font = new global::System.Drawing.Font("Arial", 10F);
            this.lblCaiNetwork.Location = new global::System.Drawing.Point(8, 136);
            this.lblCaiNetwork.Name = "lblCaiNetwork";
            this.lblCaiNetwork.Size = new global::System.Drawing.Size(104, 16);
            this.lblCaiNetwork.TabIndex = 22;
            this.lblCaiNetwork.Text = "CAI NETWORK";
            this.lblCaiNetwork.Visible = false;
            // 
            // XrcSettingsControl
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.FromArgb(230, 230, 230);
            this.Controls.Add(this.txCaiGroupNetworkID);
            this.Controls.Add(this.txCaiNetworkID);
            this.Controls.Add(this.lblCaiGroupNetwork);
            this.Controls.Add(this.lblCaiNetwork);
            this.Controls.Add(this.pbWait);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.txIPAddress);
            this.Controls.Add(this.lblRadio);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new global::System.Drawing.Font("Arial", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Name = "XrcSettingsControl";
            this.Size = new global::System.Drawing.Size(200, 440);
            this.Load += new global::System.EventHandler(this.XrcSettingsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
