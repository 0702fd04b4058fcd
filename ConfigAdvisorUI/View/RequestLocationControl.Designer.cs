namespace ConfigAdvisorUI.View
{
    partial class RequestLocationControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestLocationControl));
            this.pRequestControls = new System.Windows.Forms.Panel();
            this.txTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.cbUseCsbk = new System.Windows.Forms.CheckBox();
            this.btnRequest = new System.Windows.Forms.Button();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.pbBackgroundPopup = new System.Windows.Forms.PictureBox();
            this.pbArrow = new System.Windows.Forms.PictureBox();
            this.pTop = new System.Windows.Forms.Panel();
            this.txPortNumber = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.RadiosControl = new RadiosControl();
            this.pRequestControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackgroundPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
            this.pTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pRequestControls
            // 
            this.pRequestControls.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pRequestControls.Controls.Add(this.txTimeout);
            this.pRequestControls.Controls.Add(this.lblSeconds);
            this.pRequestControls.Controls.Add(this.cbUseCsbk);
            this.pRequestControls.Controls.Add(this.btnRequest);
            this.pRequestControls.Controls.Add(this.lblTimeout);
            this.pRequestControls.Location = new System.Drawing.Point(241, 215);
            this.pRequestControls.Name = "pRequestControls";
            this.pRequestControls.Size = new System.Drawing.Size(182, 126);
            this.pRequestControls.TabIndex = 0;
            this.pRequestControls.Visible = false;
            // 
            // txTimeout
            // 
            this.txTimeout.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.txTimeout.Font = new System.Drawing.Font("Arial", 9F);
            this.txTimeout.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txTimeout.Location = new System.Drawing.Point(71, 16);
            this.txTimeout.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.txTimeout.Minimum = new decimal(new int[] { 15, 0, 0, 0 });
            this.txTimeout.Name = "txTimeout";
            this.txTimeout.Size = new System.Drawing.Size(43, 21);
            this.txTimeout.TabIndex = 1;
            this.txTimeout.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.txTimeout.ValueChanged += new System.EventHandler(this.txTimeout_ValueChanged);
            this.txTimeout.Enter += new System.EventHandler(this.txTimeout_Enter);
            this.txTimeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txTimeout_KeyDown);
            this.txTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txTimeout_KeyPress);
            this.txTimeout.Leave += new System.EventHandler(this.txTimeout_Leave);
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblSeconds.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeconds.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSeconds.Location = new System.Drawing.Point(120, 18);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(14, 15);
            this.lblSeconds.TabIndex = 2;
            this.lblSeconds.Text = "s";
            // 
            // cbUseCsbk
            // 
            this.cbUseCsbk.AutoSize = true;
            this.cbUseCsbk.Font = new System.Drawing.Font("Arial", 10F);
            this.cbUseCsbk.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbUseCsbk.Location = new System.Drawing.Point(16, 46);
            this.cbUseCsbk.Name = "cbUseCsbk";
            this.cbUseCsbk.Size = new System.Drawing.Size(64, 20);
            this.cbUseCsbk.TabIndex = 3;
            this.cbUseCsbk.Text = "CSBK";
            this.cbUseCsbk.UseVisualStyleBackColor = true;
            this.cbUseCsbk.Visible = false;
            this.cbUseCsbk.Enter += new System.EventHandler(this.cbUseCsbk_Enter);
            // 
            // btnRequest
            // 
            this.btnRequest.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnRequest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRequest.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRequest.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnRequest.Location = new System.Drawing.Point(16, 73);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new System.Drawing.Size(152, 37);
            this.btnRequest.TabIndex = 4;
            this.btnRequest.Text = "REQUEST";
            this.btnRequest.UseVisualStyleBackColor = false;
            this.btnRequest.EnabledChanged += new System.EventHandler(this.btnRequest_EnabledChanged);
            this.btnRequest.Click += new System.EventHandler(this.btnRequest_Click);
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTimeout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeout.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTimeout.Location = new System.Drawing.Point(13, 18);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(52, 15);
            this.lblTimeout.TabIndex = 0;
            this.lblTimeout.Text = "Timeout";
            // 
            // pbBackgroundPopup
            // 
            this.pbBackgroundPopup.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pbBackgroundPopup.Image = global::ConfigAdvisorUI.Properties.Resources.popup_medium;
            this.pbBackgroundPopup.Location = new System.Drawing.Point(240, 213);
            this.pbBackgroundPopup.Margin = new System.Windows.Forms.Padding(0);
            this.pbBackgroundPopup.Name = "pbBackgroundPopup";
            this.pbBackgroundPopup.Size = new System.Drawing.Size(185, 130);
            this.pbBackgroundPopup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBackgroundPopup.TabIndex = 0;
            this.pbBackgroundPopup.TabStop = false;
            this.pbBackgroundPopup.Visible = false;
            // 
            // pbArrow
            // 
            this.pbArrow.Image = ((System.Drawing.Image)(resources.GetObject("pbArrow.Image")));
            this.pbArrow.Location = new System.Drawing.Point(224, 230);
            this.pbArrow.Margin = new System.Windows.Forms.Padding(0);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new System.Drawing.Size(16, 23);
            this.pbArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbArrow.TabIndex = 2;
            this.pbArrow.TabStop = false;
            this.pbArrow.Visible = false;
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.txPortNumber);
            this.pTop.Controls.Add(this.lblPort);
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(718, 56);
            this.pTop.TabIndex = 3;
            // 
            // txPortNumber
            // 
            this.txPortNumber.Font = new System.Drawing.Font("Arial", 11F);
            this.txPortNumber.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txPortNumber.Location = new System.Drawing.Point(99, 15);
            this.txPortNumber.MaxLength = 5;
            this.txPortNumber.Name = "txPortNumber";
            this.txPortNumber.Size = new System.Drawing.Size(50, 24);
            this.txPortNumber.TabIndex = 5;
            this.txPortNumber.Text = "4001";
            this.txPortNumber.TextChanged += new System.EventHandler(this.txPortNumber_TextChanged);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("Arial", 10F);
            this.lblPort.Location = new System.Drawing.Point(14, 19);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(79, 16);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "LRRP Port:";
            // 
            // RadiosControl
            // 
            this.RadiosControl.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.RadiosControl.Location = new System.Drawing.Point(15, 55);
            this.RadiosControl.Margin = new System.Windows.Forms.Padding(0);
            this.RadiosControl.Name = "radiosControl1";
            this.RadiosControl.ShowAddItem = true;
            this.RadiosControl.ShowDeleteItem = true;
            this.RadiosControl.Size = new System.Drawing.Size(688, 460);
            this.RadiosControl.TabIndex = 4;
            // 
            // RequestLocationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.pbArrow);
            this.Controls.Add(this.pRequestControls);
            this.Controls.Add(this.pbBackgroundPopup);
            this.Controls.Add(this.RadiosControl);
            this.Controls.Add(this.pTop);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(718, 528);
            this.MinimumSize = new System.Drawing.Size(718, 528);
            this.Name = "RequestLocationControl";
            this.Size = new System.Drawing.Size(718, 528);
            this.pRequestControls.ResumeLayout(false);
            this.pRequestControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackgroundPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pRequestControls;
        private System.Windows.Forms.Button btnRequest;
        private System.Windows.Forms.PictureBox pbBackgroundPopup;
        private System.Windows.Forms.PictureBox pbArrow;
        private System.Windows.Forms.CheckBox cbUseCsbk;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.NumericUpDown txTimeout;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.TextBox txPortNumber;
        private System.Windows.Forms.Label lblPort;
        private RadiosControl RadiosControl;
    }
}
