namespace ConfigAdvisorUI.View.Controls
{
    partial class SideActionsButtonsNonConnectPlusControl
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
            this.btnArs = new System.Windows.Forms.Button();
            this.btnDdms = new System.Windows.Forms.Button();
            this.btnCheckReachability = new System.Windows.Forms.Button();
            this.btnSendIndTextMsg = new System.Windows.Forms.Button();
            this.btnReceiveTextMsg = new System.Windows.Forms.Button();
            this.btnSendGroupTextMsg = new System.Windows.Forms.Button();
            this.btnRequestLocation = new System.Windows.Forms.Button();
            this.pbBackToMainMenu = new System.Windows.Forms.PictureBox();
            this.sendGroupTextMsgControl1 = new ConfigAdvisorUI.View.Actions.SendGroupTextMsgControl();
            this.pbStatusArsDdms = new System.Windows.Forms.PictureBox();
            this.pbStatusReceiveTextMsg = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackToMainMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatusArsDdms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatusReceiveTextMsg)).BeginInit();
            this.SuspendLayout();
            // 
            // btnArs
            // 
            this.btnArs.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnArs.FlatAppearance.BorderSize = 0;
            this.btnArs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnArs.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArs.ForeColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.btnArs.Location = new System.Drawing.Point(0, 100);
            this.btnArs.Name = "btnArs";
            this.btnArs.Size = new System.Drawing.Size(248, 72);
            this.btnArs.TabIndex = 6;
            this.btnArs.Text = "ARS";
            this.btnArs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnArs.UseVisualStyleBackColor = false;
            this.btnArs.Click += new System.EventHandler(this.btnArs_Click);
            this.btnArs.MouseLeave += new System.EventHandler(this.btnArsDdms_MouseLeave);
            this.btnArs.MouseHover += new System.EventHandler(this.btnArsDdms_MouseHover);
            // 
            // btnDdms
            // 
            this.btnDdms.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnDdms.FlatAppearance.BorderSize = 0;
            this.btnDdms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDdms.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDdms.ForeColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.btnDdms.Location = new System.Drawing.Point(0, 100);
            this.btnDdms.Name = "btnDdms";
            this.btnDdms.Size = new System.Drawing.Size(248, 72);
            this.btnDdms.TabIndex = 7;
            this.btnDdms.Text = "DDMS";
            this.btnDdms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDdms.UseVisualStyleBackColor = false;
            this.btnDdms.Click += new System.EventHandler(this.btnDdms_Click);
            this.btnDdms.MouseLeave += new System.EventHandler(this.btnArsDdms_MouseLeave);
            this.btnDdms.MouseHover += new System.EventHandler(this.btnArsDdms_MouseHover);
            // 
            // btnCheckReachability
            // 
            this.btnCheckReachability.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnCheckReachability.FlatAppearance.BorderSize = 0;
            this.btnCheckReachability.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckReachability.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckReachability.ForeColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.btnCheckReachability.Location = new System.Drawing.Point(0, 173);
            this.btnCheckReachability.Name = "btnCheckReachability";
            this.btnCheckReachability.Size = new System.Drawing.Size(248, 72);
            this.btnCheckReachability.TabIndex = 8;
            this.btnCheckReachability.Text = "CHECK REACHABILITY";
            this.btnCheckReachability.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckReachability.UseVisualStyleBackColor = false;
            this.btnCheckReachability.Click += new System.EventHandler(this.btnCheckReachability_Click);
            // 
            // btnSendIndTextMsg
            // 
            this.btnSendIndTextMsg.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnSendIndTextMsg.FlatAppearance.BorderSize = 0;
            this.btnSendIndTextMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendIndTextMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendIndTextMsg.ForeColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.btnSendIndTextMsg.Location = new System.Drawing.Point(0, 246);
            this.btnSendIndTextMsg.Name = "btnSendIndTextMsg";
            this.btnSendIndTextMsg.Size = new System.Drawing.Size(248, 72);
            this.btnSendIndTextMsg.TabIndex = 9;
            this.btnSendIndTextMsg.Text = "SEND TEXT MESSAGE";
            this.btnSendIndTextMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendIndTextMsg.UseVisualStyleBackColor = false;
            this.btnSendIndTextMsg.Click += new System.EventHandler(this.btnSendIndTextMsg_Click);
            // 
            // btnReceiveTextMsg
            // 
            this.btnReceiveTextMsg.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnReceiveTextMsg.FlatAppearance.BorderSize = 0;
            this.btnReceiveTextMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReceiveTextMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReceiveTextMsg.ForeColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.btnReceiveTextMsg.Location = new System.Drawing.Point(0, 392);
            this.btnReceiveTextMsg.Name = "btnReceiveTextMsg";
            this.btnReceiveTextMsg.Size = new System.Drawing.Size(248, 72);
            this.btnReceiveTextMsg.TabIndex = 10;
            this.btnReceiveTextMsg.Text = "RECEIVE TEXT MESSAGE";
            this.btnReceiveTextMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReceiveTextMsg.UseVisualStyleBackColor = false;
            this.btnReceiveTextMsg.Click += new System.EventHandler(this.btnReceiveTextMsg_Click);
            this.btnReceiveTextMsg.MouseLeave += new System.EventHandler(this.btnReceiveTextMsg_MouseLeave);
            this.btnReceiveTextMsg.MouseHover += new System.EventHandler(this.btnReceiveTextMsg_MouseHover);
            // 
            // btnSendGroupTextMsg
            // 
            this.btnSendGroupTextMsg.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnSendGroupTextMsg.FlatAppearance.BorderSize = 0;
            this.btnSendGroupTextMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendGroupTextMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendGroupTextMsg.ForeColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.btnSendGroupTextMsg.Location = new System.Drawing.Point(0, 319);
            this.btnSendGroupTextMsg.Name = "btnSendGroupTextMsg";
            this.btnSendGroupTextMsg.Size = new System.Drawing.Size(248, 72);
            this.btnSendGroupTextMsg.TabIndex = 11;
            this.btnSendGroupTextMsg.Text = "SEND GROUP\r\nTEXT MESSAGE";
            this.btnSendGroupTextMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendGroupTextMsg.UseVisualStyleBackColor = false;
            this.btnSendGroupTextMsg.Click += new System.EventHandler(this.btnSendGroupTextMsg_Click);
            // 
            // btnRequestLocation
            // 
            this.btnRequestLocation.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnRequestLocation.FlatAppearance.BorderSize = 0;
            this.btnRequestLocation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRequestLocation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRequestLocation.ForeColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.btnRequestLocation.Location = new System.Drawing.Point(0, 465);
            this.btnRequestLocation.Name = "btnRequestLocation";
            this.btnRequestLocation.Size = new System.Drawing.Size(248, 72);
            this.btnRequestLocation.TabIndex = 13;
            this.btnRequestLocation.Text = "REQUEST LOCATION";
            this.btnRequestLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRequestLocation.UseVisualStyleBackColor = false;
            this.btnRequestLocation.Click += new System.EventHandler(this.btnRequestLocation_Click);
            // 
            // pbBackToMainMenu
            // 
            this.pbBackToMainMenu.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.pbBackToMainMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBackToMainMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbBackToMainMenu.Image = ConfigAdvisorUI.Properties.Resources.CONV_radio;
            this.pbBackToMainMenu.Location = new System.Drawing.Point(0, 0);
            this.pbBackToMainMenu.Name = "pbBackToMainMenu";
            this.pbBackToMainMenu.Size = new System.Drawing.Size(248, 98);
            this.pbBackToMainMenu.TabIndex = 0;
            this.pbBackToMainMenu.TabStop = false;
            this.pbBackToMainMenu.Click += new System.EventHandler(this.pbBack_Click);
            this.pbBackToMainMenu.MouseLeave += new System.EventHandler(this.pbBack_MouseLeave);
            this.pbBackToMainMenu.MouseHover += new System.EventHandler(this.pbBack_MouseHover);
            // 
            // sendGroupTextMsgControl1
            // 
            this.sendGroupTextMsgControl1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.sendGroupTextMsgControl1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendGroupTextMsgControl1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.sendGroupTextMsgControl1.Location = new System.Drawing.Point(0, 332);
            this.sendGroupTextMsgControl1.Margin = new System.Windows.Forms.Padding(0);
            this.sendGroupTextMsgControl1.MaximumSize = new System.Drawing.Size(248, 64);
            this.sendGroupTextMsgControl1.MinimumSize = new System.Drawing.Size(248, 64);
            this.sendGroupTextMsgControl1.Name = "sendGroupTextMsgControl1";
            this.sendGroupTextMsgControl1.Size = new System.Drawing.Size(248, 64);
            this.sendGroupTextMsgControl1.TabIndex = 16;
            this.sendGroupTextMsgControl1.Visible = false;
            // 
            // pbStatusArsDdms
            // 
            this.pbStatusArsDdms.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.pbStatusArsDdms.Image = ConfigAdvisorUI.Properties.Resources.off_ars_ddms;
            this.pbStatusArsDdms.Location = new System.Drawing.Point(215, 130);
            this.pbStatusArsDdms.Name = "pbStatusArsDdms";
            this.pbStatusArsDdms.Size = new System.Drawing.Size(13, 13);
            this.pbStatusArsDdms.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbStatusArsDdms.TabIndex = 17;
            this.pbStatusArsDdms.TabStop = false;
            // 
            // pbStatusReceiveTextMsg
            // 
            this.pbStatusReceiveTextMsg.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.pbStatusReceiveTextMsg.Image = ConfigAdvisorUI.Properties.Resources.off_ars_ddms;
            this.pbStatusReceiveTextMsg.Location = new System.Drawing.Point(215, 421);
            this.pbStatusReceiveTextMsg.Name = "pbStatusReceiveTextMsg";
            this.pbStatusReceiveTextMsg.Size = new System.Drawing.Size(13, 13);
            this.pbStatusReceiveTextMsg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbStatusReceiveTextMsg.TabIndex = 18;
            this.pbStatusReceiveTextMsg.TabStop = false;
            // 
            // SideActionsButtonsNonConnectPlusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbStatusReceiveTextMsg);
            this.Controls.Add(this.pbStatusArsDdms);
            this.Controls.Add(this.sendGroupTextMsgControl1);
            this.Controls.Add(this.btnRequestLocation);
            this.Controls.Add(this.btnSendGroupTextMsg);
            this.Controls.Add(this.btnReceiveTextMsg);
            this.Controls.Add(this.btnSendIndTextMsg);
            this.Controls.Add(this.btnCheckReachability);
            this.Controls.Add(this.btnDdms);
            this.Controls.Add(this.btnArs);
            this.Controls.Add(this.pbBackToMainMenu);
            this.MinimumSize = new System.Drawing.Size(224, 535);
            this.Name = "SideActionsButtonsControl";
            this.Size = new System.Drawing.Size(248, 540);
            ((System.ComponentModel.ISupportInitialize)(this.pbBackToMainMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatusArsDdms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatusReceiveTextMsg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnArs;
        private System.Windows.Forms.Button btnDdms;
        private System.Windows.Forms.Button btnCheckReachability;
        private System.Windows.Forms.Button btnSendIndTextMsg;
        private System.Windows.Forms.Button btnReceiveTextMsg;
        private System.Windows.Forms.Button btnSendGroupTextMsg;
        private System.Windows.Forms.Button btnRequestLocation;
        private System.Windows.Forms.PictureBox pbBackToMainMenu;
        private ConfigAdvisorUI.View.Actions.SendGroupTextMsgControl sendGroupTextMsgControl1;
        private System.Windows.Forms.PictureBox pbStatusArsDdms;
        private System.Windows.Forms.PictureBox pbStatusReceiveTextMsg;
    }
}
