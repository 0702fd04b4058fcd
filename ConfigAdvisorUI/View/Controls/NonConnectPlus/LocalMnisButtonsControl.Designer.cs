namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    partial class LocalMnisButtonsControl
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
            this.btnSettingsLocalMnis = new System.Windows.Forms.Button();
            this.btnLocalMnis = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSettingsLocalMnis
            // 
            this.btnSettingsLocalMnis.BackColor = System.Drawing.Color.Gray;
            this.btnSettingsLocalMnis.FlatAppearance.BorderSize = 0;
            this.btnSettingsLocalMnis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettingsLocalMnis.Image = global::ConfigAdvisorUI.Properties.Resources.button_config_up;
            this.btnSettingsLocalMnis.Location = new System.Drawing.Point(158, 0);
            this.btnSettingsLocalMnis.Name = "btnSettingsLocalMnis";
            this.btnSettingsLocalMnis.Size = new System.Drawing.Size(41, 41);
            this.btnSettingsLocalMnis.TabIndex = 1;
            this.btnSettingsLocalMnis.UseVisualStyleBackColor = false;
            this.btnSettingsLocalMnis.Click += new System.EventHandler(this.btnSettingsLocalMnis_Click);
            // 
            // btnLocalMnis
            // 
            this.btnLocalMnis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLocalMnis.FlatAppearance.BorderSize = 0;
            this.btnLocalMnis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocalMnis.Font = new System.Drawing.Font("Arial", 12F);
            this.btnLocalMnis.Image = global::ConfigAdvisorUI.Properties.Resources.local_mnis;
            this.btnLocalMnis.Location = new System.Drawing.Point(0, 0);
            this.btnLocalMnis.Name = "btnLocalMnis";
            this.btnLocalMnis.Size = new System.Drawing.Size(200, 440);
            this.btnLocalMnis.TabIndex = 0;
            this.btnLocalMnis.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnLocalMnis.UseVisualStyleBackColor = true;
            this.btnLocalMnis.Click += new System.EventHandler(this.btnLocalMnis_Click);
            // 
            // LocalMnisButtonsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.Controls.Add(this.btnSettingsLocalMnis);
            this.Controls.Add(this.btnLocalMnis);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Name = "LocalMnisButtonsControl";
            this.Size = new System.Drawing.Size(200, 440);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnSettingsLocalMnis;
        private System.Windows.Forms.Button btnLocalMnis;
    }
}
