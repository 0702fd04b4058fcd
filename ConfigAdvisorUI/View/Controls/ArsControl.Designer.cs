namespace ConfigAdvisorUI.View.Controls
{
    partial class ArsControl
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
            this.pTop = new System.Windows.Forms.Panel();
            this.pbErrorQuery = new System.Windows.Forms.PictureBox();
            this.pbFeedback = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.txPortNumber = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblArsQuery = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txSearchEnd = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.txSearchStart = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.lblIPValue = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.radiosControl1 = new RadiosControl();
            this.pTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbErrorQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFeedback)).BeginInit();
            this.SuspendLayout();
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.pbErrorQuery);
            this.pTop.Controls.Add(this.pbFeedback);
            this.pTop.Controls.Add(this.btnOk);
            this.pTop.Controls.Add(this.txPortNumber);
            this.pTop.Controls.Add(this.lblPort);
            this.pTop.Controls.Add(this.lblArsQuery);
            this.pTop.Controls.Add(this.btnSearch);
            this.pTop.Controls.Add(this.txSearchEnd);
            this.pTop.Controls.Add(this.lblTo);
            this.pTop.Controls.Add(this.txSearchStart);
            this.pTop.Controls.Add(this.lblSearch);
            this.pTop.Controls.Add(this.lblIPValue);
            this.pTop.Controls.Add(this.lblIP);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(718, 56);
            this.pTop.TabIndex = 0;
            // 
            // pbErrorQuery
            // 
            this.pbErrorQuery.Image = global::ConfigAdvisorUI.Properties.Resources.error_small;
            this.pbErrorQuery.Location = new System.Drawing.Point(660, 16);
            this.pbErrorQuery.Name = "pbErrorQuery";
            this.pbErrorQuery.Size = new System.Drawing.Size(23, 23);
            this.pbErrorQuery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbErrorQuery.TabIndex = 20;
            this.pbErrorQuery.TabStop = false;
            this.pbErrorQuery.Visible = false;
            // 
            // pbFeedback
            // 
            this.pbFeedback.Image = global::ConfigAdvisorUI.Properties.Resources.wait_bars;
            this.pbFeedback.Location = new System.Drawing.Point(353, 22);
            this.pbFeedback.Name = "pbFeedback";
            this.pbFeedback.Size = new System.Drawing.Size(16, 11);
            this.pbFeedback.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbFeedback.TabIndex = 19;
            this.pbFeedback.TabStop = false;
            this.pbFeedback.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnOk.Location = new System.Drawing.Point(330, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(62, 30);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.EnabledChanged += new System.EventHandler(this.btn_EnabledChanged);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txPortNumber
            // 
            this.txPortNumber.Font = new System.Drawing.Font("Arial", 11F);
            this.txPortNumber.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txPortNumber.Location = new System.Drawing.Point(275, 15);
            this.txPortNumber.MaxLength = 5;
            this.txPortNumber.Name = "txPortNumber";
            this.txPortNumber.Size = new System.Drawing.Size(50, 24);
            this.txPortNumber.TabIndex = 7;
            this.txPortNumber.Text = "4005";
            this.txPortNumber.TextChanged += new System.EventHandler(this.txPortNumber_TextChanged);
            this.txPortNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tx_KeyDown);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblPort.Font = new System.Drawing.Font("Arial", 10F);
            this.lblPort.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPort.Location = new System.Drawing.Point(200, 19);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(70, 16);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "ARS Port:";
            // 
            // lblArsQuery
            // 
            this.lblArsQuery.AutoSize = true;
            this.lblArsQuery.Font = new System.Drawing.Font("Arial", 10F);
            this.lblArsQuery.Location = new System.Drawing.Point(515, 19);
            this.lblArsQuery.Name = "lblArsQuery";
            this.lblArsQuery.Size = new System.Drawing.Size(100, 16);
            this.lblArsQuery.TabIndex = 7;
            this.lblArsQuery.Tag = "Querying {0}...";
            this.lblArsQuery.Text = "Querying {0}...";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(53, 107, 140);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnSearch.Location = new System.Drawing.Point(640, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(62, 30);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "OK";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Visible = false;
            this.btnSearch.EnabledChanged += new System.EventHandler(this.btn_EnabledChanged);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txSearchEnd
            // 
            this.txSearchEnd.Font = new System.Drawing.Font("Arial", 11F);
            this.txSearchEnd.Location = new System.Drawing.Point(580, 15);
            this.txSearchEnd.MaxLength = 8;
            this.txSearchEnd.Name = "txSearchEnd";
            this.txSearchEnd.Size = new System.Drawing.Size(55, 24);
            this.txSearchEnd.TabIndex = 5;
            this.txSearchEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txSearchEnd.Visible = false;
            this.txSearchEnd.TextChanged += new System.EventHandler(this.tx_TextChanged);
            this.txSearchEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txSearch_KeyDown);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblTo.Location = new System.Drawing.Point(556, 19);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(19, 16);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "to";
            this.lblTo.Visible = false;
            // 
            // txSearchStart
            // 
            this.txSearchStart.Font = new System.Drawing.Font("Arial", 11F);
            this.txSearchStart.Location = new System.Drawing.Point(496, 15);
            this.txSearchStart.MaxLength = 8;
            this.txSearchStart.Name = "txSearchStart";
            this.txSearchStart.Size = new System.Drawing.Size(55, 24);
            this.txSearchStart.TabIndex = 3;
            this.txSearchStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txSearchStart.Visible = false;
            this.txSearchStart.TextChanged += new System.EventHandler(this.tx_TextChanged);
            this.txSearchStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txSearch_KeyDown);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Font = new System.Drawing.Font("Arial", 10F);
            this.lblSearch.Location = new System.Drawing.Point(408, 19);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(83, 16);
            this.lblSearch.TabIndex = 2;
            this.lblSearch.Text = "Query from:";
            this.lblSearch.Visible = false;
            // 
            // lblIPValue
            // 
            this.lblIPValue.AutoSize = true;
            this.lblIPValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblIPValue.Location = new System.Drawing.Point(75, 17);
            this.lblIPValue.Name = "lblIPValue";
            this.lblIPValue.Size = new System.Drawing.Size(120, 19);
            this.lblIPValue.TabIndex = 1;
            this.lblIPValue.Text = "00.255.255.255";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Font = new System.Drawing.Font("Arial", 10F);
            this.lblIP.Location = new System.Drawing.Point(14, 19);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(56, 16);
            this.lblIP.TabIndex = 0;
            this.lblIP.Text = "ARS IP:";
            // 
            // radiosControl1
            // 
            this.radiosControl1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.radiosControl1.Location = new System.Drawing.Point(15, 55);
            this.radiosControl1.Margin = new System.Windows.Forms.Padding(0);
            this.radiosControl1.Name = "radiosControl1";
            this.radiosControl1.ShowAddItem = false;
            this.radiosControl1.ShowDeleteItem = false;
            this.radiosControl1.Size = new System.Drawing.Size(688, 460);
            this.radiosControl1.TabIndex = 1;
            // 
            // ArsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Controls.Add(this.radiosControl1);
            this.Controls.Add(this.pTop);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(718, 528);
            this.MinimumSize = new System.Drawing.Size(718, 528);
            this.Name = "ArsControl";
            this.Size = new System.Drawing.Size(718, 528);
            this.Load += new System.EventHandler(this.ArsControl_Load);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbErrorQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFeedback)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Label lblIPValue;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txSearchEnd;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.TextBox txSearchStart;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Label lblArsQuery;
        private RadiosControl radiosControl1;
        private System.Windows.Forms.PictureBox pbFeedback;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txPortNumber;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.PictureBox pbErrorQuery;
    }
}
