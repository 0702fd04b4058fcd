namespace ConfigAdvisorUI.View.Controls.ConnectPlus
{
    partial class XrcButtonsControl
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

        private void InitializeComponent()
        {
            this.btnXrc = new System.Windows.Forms.Button();
            this.btnSettingsXrc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnXrc
            // 
            this.btnXrc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnXrc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnXrc.FlatAppearance.BorderSize = 0;
            this.btnXrc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnXrc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnXrc.Image = global::ConfigAdvisorUI.Properties.Resources.xrc_option;
            this.btnXrc.Location = new System.Drawing.Point(0, 0);
            this.btnXrc.Name = "btnXrc";
            this.btnXrc.Size = new System.Drawing.Size(200, 440);
            this.btnXrc.TabIndex = 1;
            this.btnXrc.UseVisualStyleBackColor = false;
            this.btnXrc.Click += new System.EventHandler(this.btnXrc_Click);
            // 
            // btnSettingsXrc
            // 
            this.btnSettingsXrc.BackColor = System.Drawing.Color.Gray;
            this.btnSettingsXrc.FlatAppearance.BorderSize = 0;
            this.btnSettingsXrc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettingsXrc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnSettingsXrc.Image = global::ConfigAdvisorUI.Properties.Resources.button_config_up;
            this.btnSettingsXrc.Location = new System.Drawing.Point(159, 0);
            this.btnSettingsXrc.Name = "btnSettingsXrc";
            this.btnSettingsXrc.Size = new System.Drawing.Size(41, 41);
            this.btnSettingsXrc.TabIndex = 2;
            this.btnSettingsXrc.UseVisualStyleBackColor = false;
            this.btnSettingsXrc.Click += new System.EventHandler(this.btnSettingsXrc_Click);
            // 
            // XrcButtonsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSettingsXrc);
            this.Controls.Add(this.btnXrc);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(200, 440);
            this.MinimumSize = new System.Drawing.Size(200, 440);
            this.Name = "XrcButtonsControl";
            this.Size = new System.Drawing.Size(200, 440);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnXrc;
        private System.Windows.Forms.Button btnSettingsXrc;
    }
}
