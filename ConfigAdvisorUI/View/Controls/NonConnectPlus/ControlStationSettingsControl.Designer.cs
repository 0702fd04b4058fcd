namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    partial class ControlStationSettingsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                Controllers.RadioController.Instance.OnError -= RadioController_OnError;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTop = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRadio = new System.Windows.Forms.Label();
            this.cbLocalRadios = new System.Windows.Forms.ComboBox();
            this.lblCaiNetwork = new System.Windows.Forms.Label();
            this.lblCaiGroupNetwork = new System.Windows.Forms.Label();
            this.txCaiNetworkID = new System.Windows.Forms.TextBox();
            this.txCaiGroupNetworkID = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pbWait = new System.Windows.Forms.PictureBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblRadioIdValue = new System.Windows.Forms.Label();
            this.lblRadioId = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTop.Location = new System.Drawing.Point(19, 14);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(163, 15);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "RADIO / CONTROL STATION";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.panel1.Controls.Add(this.lblTop);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 40);
            this.panel1.TabIndex = 0;
            // 
            // lblRadio
            // 
            this.lblRadio.AutoSize = true;
            this.lblRadio.Font = new System.Drawing.Font("Arial", 10F);
            this.lblRadio.Location = new System.Drawing.Point(9, 99);
            this.lblRadio.Name = "lblRadio";
            this.lblRadio.Size = new System.Drawing.Size(136, 16);
            this.lblRadio.TabIndex = 1;
            this.lblRadio.Text = "RADIO IP ADDRESS";
            // 
            // cbLocalRadios
            // 
            this.cbLocalRadios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLocalRadios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLocalRadios.Font = new System.Drawing.Font("Arial", 11F);
            this.cbLocalRadios.FormattingEnabled = true;
            this.cbLocalRadios.Location = new System.Drawing.Point(12, 118);
            this.cbLocalRadios.Name = "cbLocalRadios";
            this.cbLocalRadios.Size = new System.Drawing.Size(140, 25);
            this.cbLocalRadios.TabIndex = 2;
            this.cbLocalRadios.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLocalRadios_SelectedIndexChanged);
            // 
            // lblCaiNetwork
            // 
            this.lblCaiNetwork.AutoSize = true;
            this.lblCaiNetwork.Font = new System.Drawing.Font("Arial", 10F);
            this.lblCaiNetwork.Location = new System.Drawing.Point(9, 192);
            this.lblCaiNetwork.Name = "lblCaiNetwork";
            this.lblCaiNetwork.Size = new System.Drawing.Size(104, 16);
            this.lblCaiNetwork.TabIndex = 3;
            this.lblCaiNetwork.Text = "CAI NETWORK";
            // 
            // lblCaiGroupNetwork
            // 
            this.lblCaiGroupNetwork.AutoSize = true;
            this.lblCaiGroupNetwork.Font = new System.Drawing.Font("Arial", 10F);
            this.lblCaiGroupNetwork.Location = new System.Drawing.Point(9, 252);
            this.lblCaiGroupNetwork.Name = "lblCaiGroupNetwork";
            this.lblCaiGroupNetwork.Size = new System.Drawing.Size(158, 16);
            this.lblCaiGroupNetwork.TabIndex = 5;
            this.lblCaiGroupNetwork.Text = "CAI GROUP NETWORK";
            // 
            // txCaiNetworkID
            // 
            this.txCaiNetworkID.Font = new System.Drawing.Font("Arial", 11F);
            this.txCaiNetworkID.Location = new System.Drawing.Point(12, 212);
            this.txCaiNetworkID.MaxLength = 3;
            this.txCaiNetworkID.Name = "txCaiNetworkID";
            this.txCaiNetworkID.Size = new System.Drawing.Size(45, 24);
            this.txCaiNetworkID.TabIndex = 4;
            this.txCaiNetworkID.TextChanged += new System.EventHandler(this.Tx_TextChanged);
            this.txCaiNetworkID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tx_KeyDown);
            // 
            // txCaiGroupNetworkID
            // 
            this.txCaiGroupNetworkID.Font = new System.Drawing.Font("Arial", 11F);
            this.txCaiGroupNetworkID.Location = new System.Drawing.Point(12, 271);
            this.txCaiGroupNetworkID.MaxLength = 3;
            this.txCaiGroupNetworkID.Name = "txCaiGroupNetworkID";
            this.txCaiGroupNetworkID.Size = new System.Drawing.Size(45, 24);
            this.txCaiGroupNetworkID.TabIndex = 6;
            this.txCaiGroupNetworkID.TextChanged += new System.EventHandler(this.Tx_TextChanged);
            this.txCaiGroupNetworkID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tx_KeyDown);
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
            this.btnCancel.TabIndex = 8;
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
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.EnabledChanged += new System.EventHandler(this.Btn_EnabledChanged);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pbWait
            // 
            this.pbWait.Image = global::ConfigAdvisorUI.Properties.Resources.wait_bars;
            this.pbWait.Location = new System.Drawing.Point(92, 75);
            this.pbWait.Name = "pbWait";
            this.pbWait.Size = new System.Drawing.Size(16, 11);
            this.pbWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWait.TabIndex = 9;
            this.pbWait.TabStop = false;
            this.pbWait.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnRefresh.Image = global::ConfigAdvisorUI.Properties.Resources.refresh;
            this.btnRefresh.Location = new System.Drawing.Point(158, 116);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(30, 30);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.EnabledChanged += new System.EventHandler(this.Btn_EnabledChanged);
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // lblWarning
            // 
            this.lblWarning.Font = new System.Drawing.Font("Arial", 9F);
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(10, 325);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(180, 60);
            this.lblWarning.TabIndex = 11;
            this.lblWarning.Text = "Application detected a MNIS running with same CAI Network or CAI Group Network.";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWarning.Visible = false;
            // 
            // lblRadioIdValue
            // 
            this.lblRadioIdValue.AutoSize = true;
            this.lblRadioIdValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblRadioIdValue.Location = new System.Drawing.Point(83, 156);
            this.lblRadioIdValue.Name = "lblRadioIdValue";
            this.lblRadioIdValue.Size = new System.Drawing.Size(30, 19);
            this.lblRadioIdValue.TabIndex = 12;
            this.lblRadioIdValue.Text = "{0}";
            // 
            // lblRadioId
            // 
            this.lblRadioId.AutoSize = true;
            this.lblRadioId.Font = new System.Drawing.Font("Arial", 10F);
            this.lblRadioId.Location = new System.Drawing.Point(9, 158);
            this.lblRadioId.Name = "lblRadioId";
            this.lblRadioId.Size = new System.Drawing.Size(68, 16);
            this.lblRadioId.TabIndex = 13;
            this.lblRadioId.Text = "RADIO ID";
            // 
            // ControlStationSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.Controls.Add(this.lblRadioId);
            this.Controls.Add(this.lblRadioIdValue);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.pbWait);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txCaiGroupNetworkID);
            this.Controls.Add(this.txCaiNetworkID);
            this.Controls.Add(this.lblCaiGroupNetwork);
            this.Controls.Add(this.lblCaiNetwork);
            this.Controls.Add(this.cbLocalRadios);
            this.Controls.Add(this.lblRadio);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "ControlStationSettingsControl";
            this.Size = new System.Drawing.Size(200, 440);
            this.Enter += new System.EventHandler(this.ControlStationSettingsControl_Enter);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblRadio;
        private System.Windows.Forms.ComboBox cbLocalRadios;
        private System.Windows.Forms.Label lblCaiNetwork;
        private System.Windows.Forms.Label lblCaiGroupNetwork;
        private System.Windows.Forms.TextBox txCaiNetworkID;
        private System.Windows.Forms.TextBox txCaiGroupNetworkID;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.PictureBox pbWait;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblRadioIdValue;
        private System.Windows.Forms.Label lblRadioId;
    }
}
