namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    partial class ControlStationButtonsControl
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
            this.btnSettingsControlStation = new System.Windows.Forms.Button();
            this.btnControlStation = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSettingsControlStation
            // 
            this.btnSettingsControlStation.BackColor = System.Drawing.Color.Gray;
            this.btnSettingsControlStation.FlatAppearance.BorderSize = 0;
            this.btnSettingsControlStation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettingsControlStation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnSettingsControlStation.Image = global::ConfigAdvisorUI.Properties.Resources.button_config_up;
            this.btnSettingsControlStation.Location = new System.Drawing.Point(159, 0);
            this.btnSettingsControlStation.Name = "btnSettingsControlStation";
            this.btnSettingsControlStation.Size = new System.Drawing.Size(41, 41);
            this.btnSettingsControlStation.TabIndex = 1;
            this.btnSettingsControlStation.UseVisualStyleBackColor = false;
            this.btnSettingsControlStation.Click += new System.EventHandler(this.btnSettingsControlStation_Click);
            // 
            // btnControlStation
            // 
            this.btnControlStation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnControlStation.FlatAppearance.BorderSize = 0;
            this.btnControlStation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnControlStation.Font = new System.Drawing.Font("Arial", 12F);
            this.btnControlStation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnControlStation.Image = global::ConfigAdvisorUI.Properties.Resources.radio_controlstation;
            this.btnControlStation.Location = new System.Drawing.Point(0, 0);
            this.btnControlStation.Name = "btnControlStation";
            this.btnControlStation.Size = new System.Drawing.Size(200, 440);
            this.btnControlStation.TabIndex = 0;
            this.btnControlStation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnControlStation.UseVisualStyleBackColor = true;
            this.btnControlStation.Click += new System.EventHandler(this.btnControlStation_Click);
            // 
            // ControlStationButtonsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.btnSettingsControlStation);
            this.Controls.Add(this.btnControlStation);
            this.Name = "ControlStationButtonsControl";
            this.Size = new System.Drawing.Size(200, 440);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSettingsControlStation;
        private System.Windows.Forms.Button btnControlStation;
    }
}
