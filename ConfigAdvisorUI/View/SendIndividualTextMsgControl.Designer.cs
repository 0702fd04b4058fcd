namespace ConfigAdvisorUI.View
{
    partial class SendIndividualTextMsgControl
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
            this.pControls = new System.Windows.Forms.Panel();
            this.txTimeout = new System.Windows.Forms.NumericUpDown();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.pbBackgroundPopup = new System.Windows.Forms.PictureBox();
            this.pbArrow = new System.Windows.Forms.PictureBox();
            this.radiosControl1 = new RadiosControl();
            this.pControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackgroundPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
            this.SuspendLayout();
            // 
            // pControls
            // 
            this.pControls.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pControls.Controls.Add(this.txTimeout);
            this.pControls.Controls.Add(this.btnSend);
            this.pControls.Controls.Add(this.lblSeconds);
            this.pControls.Controls.Add(this.lblTimeout);
            this.pControls.Location = new System.Drawing.Point(333, 175);
            this.pControls.Name = "pControls";
            this.pControls.Size = new System.Drawing.Size(157, 91);
            this.pControls.TabIndex = 0;
            // 
            // txTimeout
            // 
            this.txTimeout.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.txTimeout.Font = new System.Drawing.Font("Arial", 9F);
            this.txTimeout.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txTimeout.Location = new System.Drawing.Point(66, 15);
            this.txTimeout.Maximum = 900;
            this.txTimeout.Minimum = 15;
            this.txTimeout.Name = "txTimeout";
            this.txTimeout.Size = new System.Drawing.Size(43, 21);
            this.txTimeout.TabIndex = 1;
            this.txTimeout.Value = 30;
            this.txTimeout.ValueChanged += new System.EventHandler(this.txTimeout_ValueChanged);
            this.txTimeout.Enter += new System.EventHandler(this.txTimeout_Enter);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Font = new System.Drawing.Font("Arial", 9F);
            this.btnSend.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnSend.Location = new System.Drawing.Point(11, 45);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(138, 40);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "SEND";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.EnabledChanged += new System.EventHandler(this.btnSend_EnabledChanged);
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSeconds.Location = new System.Drawing.Point(115, 17);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(14, 15);
            this.lblSeconds.TabIndex = 2;
            this.lblSeconds.Text = "s";
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTimeout.Location = new System.Drawing.Point(8, 17);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(52, 15);
            this.lblTimeout.TabIndex = 0;
            this.lblTimeout.Text = "Timeout";
            // 
            // pbBackgroundPopup
            // 
            this.pbBackgroundPopup.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pbBackgroundPopup.Image = global::ConfigAdvisorUI.Properties.Resources.popup_small;
            this.pbBackgroundPopup.Location = new System.Drawing.Point(332, 174);
            this.pbBackgroundPopup.Margin = new System.Windows.Forms.Padding(0);
            this.pbBackgroundPopup.Name = "pbBackgroundPopup";
            this.pbBackgroundPopup.Size = new System.Drawing.Size(160, 94);
            this.pbBackgroundPopup.TabIndex = 0;
            this.pbBackgroundPopup.TabStop = false;
            // 
            // pbArrow
            // 
            this.pbArrow.Image = global::ConfigAdvisorUI.Properties.Resources.arrow_left_select;
            this.pbArrow.Location = new System.Drawing.Point(316, 174);
            this.pbArrow.Margin = new System.Windows.Forms.Padding(0);
            this.pbArrow.Name = "pbArrow";
            this.pbArrow.Size = new System.Drawing.Size(16, 23);
            this.pbArrow.TabIndex = 2;
            this.pbArrow.TabStop = false;
            // 
            // radiosControl1
            // 
            this.radiosControl1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.radiosControl1.Location = new System.Drawing.Point(17, 17);
            this.radiosControl1.Name = "radiosControl1";
            this.radiosControl1.ShowAddItem = true;
            this.radiosControl1.ShowDeleteItem = true;
            this.radiosControl1.Size = new System.Drawing.Size(688, 500);
            this.radiosControl1.TabIndex = 3;
            // 
            // SendIndividualTextMsgControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.pbArrow);
            this.Controls.Add(this.pControls);
            this.Controls.Add(this.pbBackgroundPopup);
            this.Controls.Add(this.radiosControl1);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(718, 528);
            this.MinimumSize = new System.Drawing.Size(718, 528);
            this.Name = "SendIndividualTextMsgControl";
            this.Size = new System.Drawing.Size(718, 528);
            this.pControls.ResumeLayout(false);
            this.pControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackgroundPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pControls;
        private System.Windows.Forms.NumericUpDown txTimeout;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.PictureBox pbBackgroundPopup;
        private System.Windows.Forms.PictureBox pbArrow;
        private RadiosControl radiosControl1;
    }
}
