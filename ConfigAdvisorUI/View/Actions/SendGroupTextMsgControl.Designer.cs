namespace ConfigAdvisorUI.View.Actions
{
    partial class SendGroupTextMsgControl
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
            this.lblGroup = new System.Windows.Forms.Label();
            this.txGroup = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.pbFeedback = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbFeedback)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Font = new System.Drawing.Font("Arial", 10F);
            this.lblGroup.Location = new System.Drawing.Point(10, 12);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(48, 16);
            this.lblGroup.TabIndex = 0;
            this.lblGroup.Text = "Group";
            // 
            // txGroup
            // 
            this.txGroup.Font = new System.Drawing.Font("Arial", 11F);
            this.txGroup.Location = new System.Drawing.Point(64, 7);
            this.txGroup.MaxLength = 5;
            this.txGroup.Name = "txGroup";
            this.txGroup.Size = new System.Drawing.Size(52, 24);
            this.txGroup.TabIndex = 1;
            this.txGroup.TextChanged += new System.EventHandler(this.txGroup_TextChanged);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnSend.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnSend.Location = new System.Drawing.Point(126, 0);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(85, 40);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "SEND";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.EnabledChanged += new System.EventHandler(this.btnSend_EnabledChanged);
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // pbFeedback
            // 
            this.pbFeedback.Image = global::ConfigAdvisorUI.Properties.Resources.wait_bars;
            this.pbFeedback.Location = new System.Drawing.Point(217, 8);
            this.pbFeedback.Name = "pbFeedback";
            this.pbFeedback.Size = new System.Drawing.Size(23, 23);
            this.pbFeedback.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbFeedback.TabIndex = 5;
            this.pbFeedback.TabStop = false;
            this.pbFeedback.Visible = false;
            // 
            // SendGroupTextMsgControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.pbFeedback);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txGroup);
            this.Controls.Add(this.lblGroup);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(248, 58);
            this.MinimumSize = new System.Drawing.Size(248, 58);
            this.Name = "SendGroupTextMsgControl";
            this.Size = new System.Drawing.Size(248, 58);
            ((System.ComponentModel.ISupportInitialize)(this.pbFeedback)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.TextBox txGroup;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.PictureBox pbFeedback;
    }
}
