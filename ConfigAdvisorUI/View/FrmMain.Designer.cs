namespace ConfigAdvisorUI.View
{
    partial class FrmMain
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.pTop = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnActiveTips = new System.Windows.Forms.Button();
            this.pbConfigAdvisor = new System.Windows.Forms.PictureBox();
            this.pSideButtons = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pTips = new System.Windows.Forms.Panel();
            this.tipsControl1 = new ConfigAdvisorUI.View.Controls.TipsControl();
            this.pTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbConfigAdvisor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pTips.SuspendLayout();
            this.SuspendLayout();
            // 
            // pTop
            // 
            this.pTop.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.pTop.Controls.Add(this.btnHelp);
            this.pTop.Controls.Add(this.btnAbout);
            this.pTop.Controls.Add(this.btnActiveTips);
            this.pTop.Controls.Add(this.pbConfigAdvisor);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.MinimumSize = new System.Drawing.Size(0, 55);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(966, 60);
            this.pTop.TabIndex = 0;
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnHelp.Image = global::ConfigAdvisorUI.Properties.Resources.button_help_up;
            this.btnHelp.Location = new System.Drawing.Point(924, 19);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(24, 24);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.BackColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.btnAbout.FlatAppearance.BorderSize = 0;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnAbout.Image = global::ConfigAdvisorUI.Properties.Resources.button_info_up;
            this.btnAbout.Location = new System.Drawing.Point(888, 19);
            this.btnAbout.Margin = new System.Windows.Forms.Padding(0);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(24, 24);
            this.btnAbout.TabIndex = 1;
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnActiveTips
            // 
            this.btnActiveTips.BackColor = System.Drawing.Color.FromArgb(179, 179, 179);
            this.btnActiveTips.FlatAppearance.BorderSize = 0;
            this.btnActiveTips.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActiveTips.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnActiveTips.Image = global::ConfigAdvisorUI.Properties.Resources.button_meaning_up;
            this.btnActiveTips.Location = new System.Drawing.Point(852, 19);
            this.btnActiveTips.Margin = new System.Windows.Forms.Padding(0);
            this.btnActiveTips.Name = "btnActiveTips";
            this.btnActiveTips.Size = new System.Drawing.Size(24, 24);
            this.btnActiveTips.TabIndex = 0;
            this.btnActiveTips.UseVisualStyleBackColor = false;
            this.btnActiveTips.Visible = false;
            this.btnActiveTips.Click += new System.EventHandler(this.btnActiveTips_Click);
            // 
            // pbConfigAdvisor
            // 
            this.pbConfigAdvisor.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.pbConfigAdvisor.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbConfigAdvisor.Image = global::ConfigAdvisorUI.Properties.Resources.topbar;
            this.pbConfigAdvisor.Location = new System.Drawing.Point(6, 8);
            this.pbConfigAdvisor.Name = "pbConfigAdvisor";
            this.pbConfigAdvisor.Size = new System.Drawing.Size(289, 45);
            this.pbConfigAdvisor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbConfigAdvisor.TabIndex = 0;
            this.pbConfigAdvisor.TabStop = false;
            // 
            // pSideButtons
            // 
            this.pSideButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.pSideButtons.Location = new System.Drawing.Point(0, 60);
            this.pSideButtons.MinimumSize = new System.Drawing.Size(248, 0);
            this.pSideButtons.Name = "pSideButtons";
            this.pSideButtons.Size = new System.Drawing.Size(248, 528);
            this.pSideButtons.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(248, 60);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pTips);
            this.splitContainer1.Panel2MinSize = 130;
            this.splitContainer1.Size = new System.Drawing.Size(718, 528);
            this.splitContainer1.SplitterDistance = 330;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 2;
            // 
            // pTips
            // 
            this.pTips.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.pTips.Controls.Add(this.tipsControl1);
            this.pTips.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pTips.Location = new System.Drawing.Point(15, 0);
            this.pTips.Name = "pTips";
            this.pTips.Size = new System.Drawing.Size(688, 185);
            this.pTips.TabIndex = 0;
            // 
            // tipsControl1
            // 
            this.tipsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tipsControl1.Location = new System.Drawing.Point(0, 0);
            this.tipsControl1.Name = "tipsControl1";
            this.tipsControl1.Size = new System.Drawing.Size(688, 185);
            this.tipsControl1.TabIndex = 0;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.ClientSize = new System.Drawing.Size(966, 588);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pSideButtons);
            this.Controls.Add(this.pTop);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(986, 630);
            this.MinimumSize = new System.Drawing.Size(986, 630);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Title";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbConfigAdvisor)).EndInit();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pTips.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Button btnActiveTips;
        private System.Windows.Forms.PictureBox pbConfigAdvisor;
        private System.Windows.Forms.Panel pSideButtons;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pTips;
        private ConfigAdvisorUI.View.Controls.TipsControl tipsControl1;
    }
}
