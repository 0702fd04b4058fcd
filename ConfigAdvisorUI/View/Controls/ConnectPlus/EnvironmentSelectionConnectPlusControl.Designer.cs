namespace ConfigAdvisorUI.View.Controls.ConnectPlus
{
    partial class EnvironmentSelectionConnectPlusControl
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
            this.pLeft = new System.Windows.Forms.Panel();
            this.xrcButtonsControl1 = new ConfigAdvisorUI.View.Controls.ConnectPlus.XrcButtonsControl();
            this.pLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // pLeft
            // 
            this.pLeft.BackColor = global::System.Drawing.Color.FromArgb(204, 204, 204);
            this.pLeft.Controls.Add(this.xrcButtonsControl1);
            this.pLeft.Location = new global::System.Drawing.Point(31, 44);
            this.pLeft.Name = "pLeft";
            this.pLeft.Size = new global::System.Drawing.Size(200, 440);
            this.pLeft.TabIndex = 1;
            // 
            // xrcButtonsControl1
            // 
            this.xrcButtonsControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.xrcButtonsControl1.Font = new global::System.Drawing.Font("Arial", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xrcButtonsControl1.Location = new global::System.Drawing.Point(0, 0);
            this.xrcButtonsControl1.Margin = new global::System.Windows.Forms.Padding(0);
            this.xrcButtonsControl1.MaximumSize = new global::System.Drawing.Size(200, 440);
            this.xrcButtonsControl1.MinimumSize = new global::System.Drawing.Size(200, 440);
            this.xrcButtonsControl1.Name = "xrcButtonsControl1";
            this.xrcButtonsControl1.Size = new global::System.Drawing.Size(200, 440);
            this.xrcButtonsControl1.TabIndex = 0;
            // 
            // EnvironmentSelectionConnectPlusControl
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pLeft);
            this.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new global::System.Windows.Forms.Padding(0);
            this.MaximumSize = new global::System.Drawing.Size(718, 528);
            this.MinimumSize = new global::System.Drawing.Size(718, 528);
            this.Name = "EnvironmentSelectionConnectPlusControl";
            this.Size = new global::System.Drawing.Size(718, 528);
            this.pLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pLeft;
        private XrcButtonsControl xrcButtonsControl1;

    }
}
