namespace ConfigAdvisorUI.View.Controls.Sidebar
{
    partial class SideButtonsConnectPlus
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSendIndTextMsg = new System.Windows.Forms.Button();
            this.btnSendGroupTextMsg = new System.Windows.Forms.Button();
            this.btnRequestLocation = new System.Windows.Forms.Button();
            this.pbBackToMainMenu = new System.Windows.Forms.PictureBox();
            this.btnPn = new ConfigAdvisorUI.View.Controls.StatusButton();
            this.sendGroupTextMsgControl = new ConfigAdvisorUI.View.Actions.SendGroupTextMsgControl();
            this.btnReceiveTextMsg = new ConfigAdvisorUI.View.Controls.StatusButton();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackToMainMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnPn);
            this.flowLayoutPanel1.Controls.Add(this.btnSendIndTextMsg);
            this.flowLayoutPanel1.Controls.Add(this.btnSendGroupTextMsg);
            this.flowLayoutPanel1.Controls.Add(this.sendGroupTextMsgControl);
            this.flowLayoutPanel1.Controls.Add(this.btnReceiveTextMsg);
            this.flowLayoutPanel1.Controls.Add(this.btnRequestLocation);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 98);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(248, 442);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnSendIndTextMsg
            // 
            this.btnSendIndTextMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(107)))), ((int)(((byte)(140)))));
            this.btnSendIndTextMsg.FlatAppearance.BorderSize = 0;
            this.btnSendIndTextMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendIndTextMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendIndTextMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btnSendIndTextMsg.Location = new System.Drawing.Point(1, 75);
            this.btnSendIndTextMsg.Margin = new System.Windows.Forms.Padding(1);
            this.btnSendIndTextMsg.Name = "btnSendIndTextMsg";
            this.btnSendIndTextMsg.Size = new System.Drawing.Size(248, 72);
            this.btnSendIndTextMsg.TabIndex = 21;
            this.btnSendIndTextMsg.Text = "SEND TEXT MESSAGE";
            this.btnSendIndTextMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendIndTextMsg.UseVisualStyleBackColor = false;
            this.btnSendIndTextMsg.Click += new System.EventHandler(this.btnSendIndTextMsg_Click);
            // 
            // btnSendGroupTextMsg
            // 
            this.btnSendGroupTextMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(107)))), ((int)(((byte)(140)))));
            this.btnSendGroupTextMsg.FlatAppearance.BorderSize = 0;
            this.btnSendGroupTextMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendGroupTextMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendGroupTextMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btnSendGroupTextMsg.Location = new System.Drawing.Point(1, 149);
            this.btnSendGroupTextMsg.Margin = new System.Windows.Forms.Padding(1);
            this.btnSendGroupTextMsg.Name = "btnSendGroupTextMsg";
            this.btnSendGroupTextMsg.Size = new System.Drawing.Size(248, 72);
            this.btnSendGroupTextMsg.TabIndex = 23;
            this.btnSendGroupTextMsg.Text = "SEND GROUP\r\nTEXT MESSAGE";
            this.btnSendGroupTextMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendGroupTextMsg.UseVisualStyleBackColor = false;
            this.btnSendGroupTextMsg.Click += new System.EventHandler(this.btnSendGroupTextMsg_Click);
            // 
            // btnRequestLocation
            // 
            this.btnRequestLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(107)))), ((int)(((byte)(140)))));
            this.btnRequestLocation.FlatAppearance.BorderSize = 0;
            this.btnRequestLocation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRequestLocation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRequestLocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.btnRequestLocation.Location = new System.Drawing.Point(1, 354);
            this.btnRequestLocation.Margin = new System.Windows.Forms.Padding(1);
            this.btnRequestLocation.Name = "btnRequestLocation";
            this.btnRequestLocation.Size = new System.Drawing.Size(248, 72);
            this.btnRequestLocation.TabIndex = 24;
            this.btnRequestLocation.Text = "REQUEST LOCATION";
            this.btnRequestLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRequestLocation.UseVisualStyleBackColor = false;
            this.btnRequestLocation.Click += new System.EventHandler(this.btnRequestLocation_Click);
            // 
            // pbBackToMainMenu
            // 
            this.pbBackToMainMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.pbBackToMainMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBackToMainMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbBackToMainMenu.Image = global::ConfigAdvisorUI.Properties.Resources.ConnectPlus_xrc;
            this.pbBackToMainMenu.Location = new System.Drawing.Point(0, 0);
            this.pbBackToMainMenu.Margin = new System.Windows.Forms.Padding(1);
            this.pbBackToMainMenu.Name = "pbBackToMainMenu";
            this.pbBackToMainMenu.Size = new System.Drawing.Size(248, 98);
            this.pbBackToMainMenu.TabIndex = 19;
            this.pbBackToMainMenu.TabStop = false;
            this.pbBackToMainMenu.Click += new System.EventHandler(this.pbBackToMainMenu_Click);
            this.pbBackToMainMenu.MouseLeave += new System.EventHandler(this.pbBackToMainMenu_MouseLeave);
            this.pbBackToMainMenu.MouseHover += new System.EventHandler(this.pbBackToMainMenu_MouseHover);
            // 
            // btnPn
            // 
            this.btnPn.LabelText = "PRESENCE NOTIFIER";
            this.btnPn.Live = false;
            this.btnPn.Location = new System.Drawing.Point(1, 1);
            this.btnPn.Margin = new System.Windows.Forms.Padding(1);
            this.btnPn.Name = "btnPn";
            this.btnPn.Size = new System.Drawing.Size(248, 72);
            this.btnPn.TabIndex = 27;
            // 
            // sendGroupTextMsgControl
            // 
            this.sendGroupTextMsgControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.sendGroupTextMsgControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendGroupTextMsgControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.sendGroupTextMsgControl.Location = new System.Drawing.Point(1, 223);
            this.sendGroupTextMsgControl.Margin = new System.Windows.Forms.Padding(1);
            this.sendGroupTextMsgControl.MaximumSize = new System.Drawing.Size(248, 55);
            this.sendGroupTextMsgControl.MinimumSize = new System.Drawing.Size(248, 55);
            this.sendGroupTextMsgControl.Name = "sendGroupTextMsgControl";
            this.sendGroupTextMsgControl.Size = new System.Drawing.Size(248, 55);
            this.sendGroupTextMsgControl.TabIndex = 25;
            this.sendGroupTextMsgControl.Visible = false;
            // 
            // btnReceiveTextMsg
            // 
            this.btnReceiveTextMsg.LabelText = "RECEIVE TEXT MESSAGE";
            this.btnReceiveTextMsg.Live = false;
            this.btnReceiveTextMsg.Location = new System.Drawing.Point(1, 280);
            this.btnReceiveTextMsg.Margin = new System.Windows.Forms.Padding(1);
            this.btnReceiveTextMsg.Name = "btnReceiveTextMsg";
            this.btnReceiveTextMsg.Size = new System.Drawing.Size(248, 72);
            this.btnReceiveTextMsg.TabIndex = 28;
            // 
            // SideButtonsConnectPlus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.pbBackToMainMenu);
            this.Name = "SideButtonsConnectPlus";
            this.Size = new System.Drawing.Size(248, 540);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBackToMainMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Actions.SendGroupTextMsgControl sendGroupTextMsgControl;
        private System.Windows.Forms.Button btnRequestLocation;
        private System.Windows.Forms.Button btnSendGroupTextMsg;
        private System.Windows.Forms.Button btnSendIndTextMsg;
        private System.Windows.Forms.PictureBox pbBackToMainMenu;
        private StatusButton btnPn;
        private StatusButton btnReceiveTextMsg;
    }
}
