namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    partial class EnvironmentSelectionNonConnectPlusControl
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
            this.pMid = new System.Windows.Forms.Panel();
            this.localMnisButtonsControl1 = new LocalMnisButtonsControl();
            this.pLeft = new System.Windows.Forms.Panel();
            this.controlStationButtonsControl1 = new ControlStationButtonsControl();
            this.pRight = new System.Windows.Forms.Panel();
            this.remoteMnisButtonsControl1 = new RemoteMnisButtonsControl();
            this.pMid.SuspendLayout();
            this.pLeft.SuspendLayout();
            this.pRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMid
            // 
            this.pMid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pMid.Controls.Add(this.localMnisButtonsControl1);
            this.pMid.Location = new System.Drawing.Point(259, 44);
            this.pMid.Margin = new System.Windows.Forms.Padding(0);
            this.pMid.Name = "pMid";
            this.pMid.Size = new System.Drawing.Size(200, 440);
            this.pMid.TabIndex = 7;
            // 
            // localMnisButtonsControl1
            // 
            this.localMnisButtonsControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.localMnisButtonsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localMnisButtonsControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.localMnisButtonsControl1.Location = new System.Drawing.Point(0, 0);
            this.localMnisButtonsControl1.Name = "localMnisButtonsControl1";
            this.localMnisButtonsControl1.Size = new System.Drawing.Size(200, 440);
            this.localMnisButtonsControl1.TabIndex = 0;
            // 
            // pLeft
            // 
            this.pLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pLeft.Controls.Add(this.controlStationButtonsControl1);
            this.pLeft.Location = new System.Drawing.Point(31, 44);
            this.pLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pLeft.Name = "pLeft";
            this.pLeft.Size = new System.Drawing.Size(200, 440);
            this.pLeft.TabIndex = 6;
            // 
            // controlStationButtonsControl1
            // 
            this.controlStationButtonsControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.controlStationButtonsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlStationButtonsControl1.Location = new System.Drawing.Point(0, 0);
            this.controlStationButtonsControl1.Name = "controlStationButtonsControl1";
            this.controlStationButtonsControl1.Size = new System.Drawing.Size(200, 440);
            this.controlStationButtonsControl1.TabIndex = 0;
            // 
            // pRight
            // 
            this.pRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.pRight.Controls.Add(this.remoteMnisButtonsControl1);
            this.pRight.Location = new System.Drawing.Point(487, 44);
            this.pRight.Margin = new System.Windows.Forms.Padding(0);
            this.pRight.Name = "pRight";
            this.pRight.Size = new System.Drawing.Size(200, 440);
            this.pRight.TabIndex = 8;
            // 
            // remoteMnisButtonsControl1
            // 
            this.remoteMnisButtonsControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.remoteMnisButtonsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remoteMnisButtonsControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.remoteMnisButtonsControl1.Location = new System.Drawing.Point(0, 0);
            this.remoteMnisButtonsControl1.Name = "remoteMnisButtonsControl1";
            this.remoteMnisButtonsControl1.Size = new System.Drawing.Size(200, 440);
            this.remoteMnisButtonsControl1.TabIndex = 0;
            // 
            // EnvironmentSelectionNonConnectPlusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Controls.Add(this.pRight);
            this.Controls.Add(this.pLeft);
            this.Controls.Add(this.pMid);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(718, 528);
            this.MinimumSize = new System.Drawing.Size(718, 528);
            this.Name = "EnvironmentChooseControl";
            this.Size = new System.Drawing.Size(718, 528);
            this.pMid.ResumeLayout(false);
            this.pLeft.ResumeLayout(false);
            this.pRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pMid;
        private System.Windows.Forms.Panel pLeft;
        private System.Windows.Forms.Panel pRight;
        private LocalMnisButtonsControl localMnisButtonsControl1;
        private RemoteMnisButtonsControl remoteMnisButtonsControl1;
        private ControlStationButtonsControl controlStationButtonsControl1;
    }
}
