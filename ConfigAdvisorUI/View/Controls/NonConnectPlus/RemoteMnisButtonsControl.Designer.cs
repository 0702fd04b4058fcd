namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    partial class RemoteMnisButtonsControl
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
            this.btnSettingsRemoteMnis = new System.Windows.Forms.Button();
            this.btnRemoteMnis = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSettingsRemoteMnis
            // 
            this.btnSettingsRemoteMnis.BackColor = System.Drawing.Color.Gray;
            this.btnSettingsRemoteMnis.FlatAppearance.BorderSize = 0;
            this.btnSettingsRemoteMnis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettingsRemoteMnis.Image = global::ConfigAdvisorUI.Properties.Resources.button_config_up;
            this.btnSettingsRemoteMnis.Location = new System.Drawing.Point(158, 0);
            this.btnSettingsRemoteMnis.Name = "btnSettingsRemoteMnis";
            this.btnSettingsRemoteMnis.Size = new System.Drawing.Size(41, 41);
            this.btnSettingsRemoteMnis.TabIndex = 1;
            this.btnSettingsRemoteMnis.UseVisualStyleBackColor = false;
            this.btnSettingsRemoteMnis.Click += new System.EventHandler(this.btnSettingsRemoteMnis_Click);
            // 
            // btnRemoteMnis
            // 
            this.btnRemoteMnis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemoteMnis.FlatAppearance.BorderSize = 0;
            this.btnRemoteMnis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoteMnis.Font = new System.Drawing.Font("Arial", 12F);
            this.btnRemoteMnis.Image = global::ConfigAdvisorUI.Properties.Resources.remote_mnis;
            this.btnRemoteMnis.Location = new System.Drawing.Point(0, 0);
            this.btnRemoteMnis.Name = "btnRemoteMnis";
            this.btnRemoteMnis.Size = new System.Drawing.Size(200, 440);
            this.btnRemoteMnis.TabIndex = 0;
            this.btnRemoteMnis.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRemoteMnis.UseVisualStyleBackColor = true;
            this.btnRemoteMnis.Click += new System.EventHandler(this.btnRemoteMnis_Click);
            // 
            // RemoteMnisButtonsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.Controls.Add(this.btnSettingsRemoteMnis);
            this.Controls.Add(this.btnRemoteMnis);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "RemoteMnisButtonsControl";
            this.Size = new System.Drawing.Size(200, 440);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnSettingsRemoteMnis;
        private System.Windows.Forms.Button btnRemoteMnis;
    }
}
