namespace ConfigAdvisorUI.View
{
    partial class ReceiveTextMsgControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiveTextMsgControl));
            this.pTop = new System.Windows.Forms.Panel();
            this.pbFeedback = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.txPortNumber = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lvMessages = new System.Windows.Forms.ListView();
            this.chImage = new System.Windows.Forms.ColumnHeader();
            this.chID = new System.Windows.Forms.ColumnHeader();
            this.chPort = new System.Windows.Forms.ColumnHeader();
            this.chTime = new System.Windows.Forms.ColumnHeader();
            this.chSubject = new System.Windows.Forms.ColumnHeader();
            this.chMessageBody = new System.Windows.Forms.ColumnHeader();
            this.imageListRadios = new System.Windows.Forms.ImageList(this.components);
            this.pTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFeedback)).BeginInit();
            this.SuspendLayout();
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.pbFeedback);
            this.pTop.Controls.Add(this.btnOk);
            this.pTop.Controls.Add(this.txPortNumber);
            this.pTop.Controls.Add(this.lblPort);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(718, 56);
            this.pTop.TabIndex = 1;
            // 
            // pbFeedback
            // 
            this.pbFeedback.Image = global::ConfigAdvisorUI.Properties.Resources.wait_bars;
            this.pbFeedback.Location = new System.Drawing.Point(168, 22);
            this.pbFeedback.Name = "pbFeedback";
            this.pbFeedback.Size = new System.Drawing.Size(16, 11);
            this.pbFeedback.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbFeedback.TabIndex = 20;
            this.pbFeedback.TabStop = false;
            this.pbFeedback.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(107)))), ((int)(((byte)(140)))));
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnOk.Location = new System.Drawing.Point(145, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(62, 30);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.EnabledChanged += new System.EventHandler(this.btnOk_EnabledChanged);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txPortNumber
            // 
            this.txPortNumber.Font = new System.Drawing.Font("Arial", 11F);
            this.txPortNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txPortNumber.Location = new System.Drawing.Point(90, 15);
            this.txPortNumber.MaxLength = 5;
            this.txPortNumber.Name = "txPortNumber";
            this.txPortNumber.Size = new System.Drawing.Size(50, 24);
            this.txPortNumber.TabIndex = 5;
            this.txPortNumber.Text = "4007";
            this.txPortNumber.TextChanged += new System.EventHandler(this.txPortNumber_TextChanged);
            this.txPortNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txPortNumber_KeyDown);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("Arial", 10F);
            this.lblPort.Location = new System.Drawing.Point(14, 19);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(71, 16);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "TMS Port:";
            // 
            // lvMessages
            // 
            this.lvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chImage,
            this.chID,
            this.chPort,
            this.chTime,
            this.chSubject,
            this.chMessageBody});
            this.lvMessages.GridLines = true;
            this.lvMessages.Location = new System.Drawing.Point(20, 56);
            this.lvMessages.Margin = new System.Windows.Forms.Padding(0);
            this.lvMessages.MaximumSize = new System.Drawing.Size(688, 460);
            this.lvMessages.MinimumSize = new System.Drawing.Size(688, 460);
            this.lvMessages.Name = "lvMessages";
            this.lvMessages.Size = new System.Drawing.Size(688, 460);
            this.lvMessages.SmallImageList = this.imageListRadios;
            this.lvMessages.TabIndex = 1;
            this.lvMessages.UseCompatibleStateImageBehavior = false;
            this.lvMessages.View = System.Windows.Forms.View.Details;
            // 
            // chImage
            // 
            this.chImage.Text = "";
            this.chImage.Width = 20;
            // 
            // chID
            // 
            this.chID.Text = "ID";
            this.chID.Width = 87;
            // 
            // chPort
            // 
            this.chPort.Text = "PORT";
            this.chPort.Width = 55;
            // 
            // chTime
            // 
            this.chTime.Text = "TIME";
            this.chTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chTime.Width = 140;
            // 
            // chSubject
            // 
            this.chSubject.Text = "SUBJECT";
            this.chSubject.Width = 150;
            // 
            // chMessageBody
            // 
            this.chMessageBody.Text = "MESSAGE";
            this.chMessageBody.Width = 274;
            // 
            // imageListRadios
            // 
            this.imageListRadios.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListRadios.ImageStream")));
            this.imageListRadios.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListRadios.Images.SetKeyName(0, "radio_icon.png");
            // 
            // ReceiveTextMsgControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.Controls.Add(this.lvMessages);
            this.Controls.Add(this.pTop);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(718, 528);
            this.MinimumSize = new System.Drawing.Size(718, 528);
            this.Name = "ReceiveTextMsgControl";
            this.Size = new System.Drawing.Size(718, 528);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFeedback)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txPortNumber;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ListView lvMessages;
        private System.Windows.Forms.ColumnHeader chImage;
        private System.Windows.Forms.ColumnHeader chID;
        private System.Windows.Forms.ColumnHeader chPort;
        private System.Windows.Forms.ColumnHeader chTime;
        private System.Windows.Forms.ColumnHeader chSubject;
        private System.Windows.Forms.ImageList imageListRadios;
        private System.Windows.Forms.ColumnHeader chMessageBody;
        private System.Windows.Forms.PictureBox pbFeedback;
    }
}
