namespace RoutesConfig.View.Controls
{
    partial class SelectAndReadRadioControl
    {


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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectAndReadRadioControl));
            this.ofdHex = new System.Windows.Forms.OpenFileDialog();
            this.controlTips = new System.Windows.Forms.ToolTip(this.components);
            this.pRadioinfo = new System.Windows.Forms.Panel();
            this.pbWaitMain = new System.Windows.Forms.PictureBox();
            this.lblGobHWverValue = new System.Windows.Forms.Label();
            this.lblBootloaderFWverValue = new System.Windows.Forms.Label();
            this.lblRadioFWverValue = new System.Windows.Forms.Label();
            this.lblRadioIPvalue = new System.Windows.Forms.Label();
            this.lblRadioSerialValue = new System.Windows.Forms.Label();
            this.lblRadioIDvalue = new System.Windows.Forms.Label();
            this.lblGobHWver = new System.Windows.Forms.Label();
            this.lblBootloaderFWversion = new System.Windows.Forms.Label();
            this.lblRadioFWVer = new System.Windows.Forms.Label();
            this.lblRadioIP = new System.Windows.Forms.Label();
            this.lblRadioSerial = new System.Windows.Forms.Label();
            this.lblRadioID = new System.Windows.Forms.Label();
            this.pnlDetectingRadios = new System.Windows.Forms.Panel();
            this.lblDetectRadios = new System.Windows.Forms.Label();
            this.pbWait = new System.Windows.Forms.PictureBox();
            this.radiosControl1 = new RadiosControl();
            this.lblRadioInfo = new System.Windows.Forms.Label();
            this.lblConnectedRadios = new System.Windows.Forms.Label();
            this.btnRefresh = new CustomButtom();
            this.pRoutes = new System.Windows.Forms.Panel();
            this.cbCAI = new System.Windows.Forms.CheckBox();
            this.cbCAIGroup = new System.Windows.Forms.CheckBox();
            this.cbCAI1 = new System.Windows.Forms.CheckBox();
            this.cbCAI2 = new System.Windows.Forms.CheckBox();
            this.lblRoutes = new System.Windows.Forms.Label();
            this.tbCAINetwork = new System.Windows.Forms.TextBox();
            this.tbCAIGroupNetwork = new System.Windows.Forms.TextBox();
            this.lblCAINetwork = new System.Windows.Forms.Label();
            this.lblCAIGroupNetwork = new System.Windows.Forms.Label();
            this.pRadioinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitMain)).BeginInit();
            this.pnlDetectingRadios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).BeginInit();
            this.pRoutes.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlTips
            // 
            this.controlTips.AutomaticDelay = 50;
            this.controlTips.AutoPopDelay = 5000;
            this.controlTips.InitialDelay = 50;
            this.controlTips.ReshowDelay = 10;
            // 
            // pRadioinfo
            // 
            this.pRadioinfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pRadioinfo.Controls.Add(this.pbWaitMain);
            this.pRadioinfo.Controls.Add(this.lblGobHWverValue);
            this.pRadioinfo.Controls.Add(this.lblBootloaderFWverValue);
            this.pRadioinfo.Controls.Add(this.lblRadioFWverValue);
            this.pRadioinfo.Controls.Add(this.lblRadioIPvalue);
            this.pRadioinfo.Controls.Add(this.lblRadioSerialValue);
            this.pRadioinfo.Controls.Add(this.lblRadioIDvalue);
            this.pRadioinfo.Controls.Add(this.lblGobHWver);
            this.pRadioinfo.Controls.Add(this.lblBootloaderFWversion);
            this.pRadioinfo.Controls.Add(this.lblRadioFWVer);
            this.pRadioinfo.Controls.Add(this.lblRadioIP);
            this.pRadioinfo.Controls.Add(this.lblRadioSerial);
            this.pRadioinfo.Controls.Add(this.lblRadioID);
            this.pRadioinfo.Location = new System.Drawing.Point(284, 59);
            this.pRadioinfo.Name = "pRadioinfo";
            this.pRadioinfo.Size = new System.Drawing.Size(258, 92);
            this.pRadioinfo.TabIndex = 4;
            // 
            // pbWaitMain
            // 
            this.pbWaitMain.Image = global::RoutesConfig.Properties.Resources.wait_bars;
            this.pbWaitMain.Location = new System.Drawing.Point(218, 41);
            this.pbWaitMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pbWaitMain.Name = "pbWaitMain";
            this.pbWaitMain.Size = new System.Drawing.Size(16, 11);
            this.pbWaitMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWaitMain.TabIndex = 15;
            this.pbWaitMain.TabStop = false;
            this.pbWaitMain.Visible = false;
            // 
            // lblGobHWverValue
            // 
            this.lblGobHWverValue.AutoSize = true;
            this.lblGobHWverValue.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGobHWverValue.ForeColor = System.Drawing.Color.Black;
            this.lblGobHWverValue.Location = new System.Drawing.Point(146, 149);
            this.lblGobHWverValue.Name = "lblGobHWverValue";
            this.lblGobHWverValue.Size = new System.Drawing.Size(33, 14);
            this.lblGobHWverValue.TabIndex = 5;
            this.lblGobHWverValue.Text = "value";
            // 
            // lblBootloaderFWverValue
            // 
            this.lblBootloaderFWverValue.AutoSize = true;
            this.lblBootloaderFWverValue.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBootloaderFWverValue.ForeColor = System.Drawing.Color.Black;
            this.lblBootloaderFWverValue.Location = new System.Drawing.Point(146, 125);
            this.lblBootloaderFWverValue.Name = "lblBootloaderFWverValue";
            this.lblBootloaderFWverValue.Size = new System.Drawing.Size(33, 14);
            this.lblBootloaderFWverValue.TabIndex = 4;
            this.lblBootloaderFWverValue.Text = "value";
            // 
            // lblRadioFWverValue
            // 
            this.lblRadioFWverValue.AutoSize = true;
            this.lblRadioFWverValue.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRadioFWverValue.ForeColor = System.Drawing.Color.Black;
            this.lblRadioFWverValue.Location = new System.Drawing.Point(146, 101);
            this.lblRadioFWverValue.Name = "lblRadioFWverValue";
            this.lblRadioFWverValue.Size = new System.Drawing.Size(33, 14);
            this.lblRadioFWverValue.TabIndex = 3;
            this.lblRadioFWverValue.Text = "value";
            // 
            // lblRadioIPvalue
            // 
            this.lblRadioIPvalue.AutoSize = true;
            this.lblRadioIPvalue.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRadioIPvalue.ForeColor = System.Drawing.Color.Black;
            this.lblRadioIPvalue.Location = new System.Drawing.Point(137, 64);
            this.lblRadioIPvalue.Name = "lblRadioIPvalue";
            this.lblRadioIPvalue.Size = new System.Drawing.Size(33, 14);
            this.lblRadioIPvalue.TabIndex = 2;
            this.lblRadioIPvalue.Text = "value";
            // 
            // lblRadioSerialValue
            // 
            this.lblRadioSerialValue.AutoSize = true;
            this.lblRadioSerialValue.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRadioSerialValue.ForeColor = System.Drawing.Color.Black;
            this.lblRadioSerialValue.Location = new System.Drawing.Point(137, 39);
            this.lblRadioSerialValue.Name = "lblRadioSerialValue";
            this.lblRadioSerialValue.Size = new System.Drawing.Size(33, 14);
            this.lblRadioSerialValue.TabIndex = 1;
            this.lblRadioSerialValue.Text = "value";
            // 
            // lblRadioIDvalue
            // 
            this.lblRadioIDvalue.AutoSize = true;
            this.lblRadioIDvalue.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRadioIDvalue.ForeColor = System.Drawing.Color.Black;
            this.lblRadioIDvalue.Location = new System.Drawing.Point(137, 14);
            this.lblRadioIDvalue.Name = "lblRadioIDvalue";
            this.lblRadioIDvalue.Size = new System.Drawing.Size(33, 14);
            this.lblRadioIDvalue.TabIndex = 0;
            this.lblRadioIDvalue.Text = "value";
            // 
            // lblGobHWver
            // 
            this.lblGobHWver.AutoSize = true;
            this.lblGobHWver.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGobHWver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblGobHWver.Location = new System.Drawing.Point(51, 149);
            this.lblGobHWver.Name = "lblGobHWver";
            this.lblGobHWver.Size = new System.Drawing.Size(89, 14);
            this.lblGobHWver.TabIndex = 11;
            this.lblGobHWver.Text = "GOB HW version";
            // 
            // lblBootloaderFWversion
            // 
            this.lblBootloaderFWversion.AutoSize = true;
            this.lblBootloaderFWversion.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBootloaderFWversion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblBootloaderFWversion.Location = new System.Drawing.Point(23, 125);
            this.lblBootloaderFWversion.Name = "lblBootloaderFWversion";
            this.lblBootloaderFWversion.Size = new System.Drawing.Size(117, 14);
            this.lblBootloaderFWversion.TabIndex = 10;
            this.lblBootloaderFWversion.Text = "Bootloader FW version";
            // 
            // lblRadioFWVer
            // 
            this.lblRadioFWVer.AutoSize = true;
            this.lblRadioFWVer.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRadioFWVer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblRadioFWVer.Location = new System.Drawing.Point(48, 101);
            this.lblRadioFWVer.Name = "lblRadioFWVer";
            this.lblRadioFWVer.Size = new System.Drawing.Size(92, 14);
            this.lblRadioFWVer.TabIndex = 9;
            this.lblRadioFWVer.Text = "Radio FW version";
            // 
            // lblRadioIP
            // 
            this.lblRadioIP.AutoSize = true;
            this.lblRadioIP.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRadioIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblRadioIP.Location = new System.Drawing.Point(86, 64);
            this.lblRadioIP.Name = "lblRadioIP";
            this.lblRadioIP.Size = new System.Drawing.Size(45, 14);
            this.lblRadioIP.TabIndex = 8;
            this.lblRadioIP.Text = "Radio IP";
            // 
            // lblRadioSerial
            // 
            this.lblRadioSerial.AutoSize = true;
            this.lblRadioSerial.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRadioSerial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblRadioSerial.Location = new System.Drawing.Point(67, 39);
            this.lblRadioSerial.Name = "lblRadioSerial";
            this.lblRadioSerial.Size = new System.Drawing.Size(64, 14);
            this.lblRadioSerial.TabIndex = 7;
            this.lblRadioSerial.Text = "Radio Serial";
            // 
            // lblRadioID
            // 
            this.lblRadioID.AutoSize = true;
            this.lblRadioID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRadioID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblRadioID.Location = new System.Drawing.Point(85, 14);
            this.lblRadioID.Name = "lblRadioID";
            this.lblRadioID.Size = new System.Drawing.Size(46, 14);
            this.lblRadioID.TabIndex = 6;
            this.lblRadioID.Text = "Radio ID";
            // 
            // pnlDetectingRadios
            // 
            this.pnlDetectingRadios.Controls.Add(this.lblDetectRadios);
            this.pnlDetectingRadios.Controls.Add(this.pbWait);
            this.pnlDetectingRadios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlDetectingRadios.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlDetectingRadios.Location = new System.Drawing.Point(15, 73);
            this.pnlDetectingRadios.Name = "pnlDetectingRadios";
            this.pnlDetectingRadios.Size = new System.Drawing.Size(249, 135);
            this.pnlDetectingRadios.TabIndex = 12;
            this.pnlDetectingRadios.Visible = false;
            // 
            // lblDetectRadios
            // 
            this.lblDetectRadios.AutoSize = true;
            this.lblDetectRadios.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(107)))), ((int)(((byte)(140)))));
            this.lblDetectRadios.Location = new System.Drawing.Point(44, 62);
            this.lblDetectRadios.Name = "lblDetectRadios";
            this.lblDetectRadios.Size = new System.Drawing.Size(179, 15);
            this.lblDetectRadios.TabIndex = 0;
            this.lblDetectRadios.Text = "Checking Radio in Bootloader...";
            // 
            // pbWait
            // 
            this.pbWait.Image = global::RoutesConfig.Properties.Resources.wait_bars;
            this.pbWait.Location = new System.Drawing.Point(23, 64);
            this.pbWait.Name = "pbWait";
            this.pbWait.Size = new System.Drawing.Size(16, 11);
            this.pbWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbWait.TabIndex = 7;
            this.pbWait.TabStop = false;
            // 
            // radiosControl1
            // 
            this.radiosControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.radiosControl1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radiosControl1.Location = new System.Drawing.Point(15, 59);
            this.radiosControl1.Margin = new System.Windows.Forms.Padding(0);
            this.radiosControl1.MaximumSize = new System.Drawing.Size(258, 430);
            this.radiosControl1.MinimumSize = new System.Drawing.Size(258, 172);
            this.radiosControl1.Name = "radiosControl1";
            this.radiosControl1.Size = new System.Drawing.Size(258, 172);
            this.radiosControl1.TabIndex = 6;
            // 
            // lblRadioInfo
            // 
            this.lblRadioInfo.AutoSize = true;
            this.lblRadioInfo.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblRadioInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblRadioInfo.Location = new System.Drawing.Point(281, 20);
            this.lblRadioInfo.Name = "lblRadioInfo";
            this.lblRadioInfo.Size = new System.Drawing.Size(87, 16);
            this.lblRadioInfo.TabIndex = 3;
            this.lblRadioInfo.Text = "RADIO INFO";
            // 
            // lblConnectedRadios
            // 
            this.lblConnectedRadios.AutoSize = true;
            this.lblConnectedRadios.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblConnectedRadios.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblConnectedRadios.Location = new System.Drawing.Point(13, 20);
            this.lblConnectedRadios.Name = "lblConnectedRadios";
            this.lblConnectedRadios.Size = new System.Drawing.Size(150, 16);
            this.lblConnectedRadios.TabIndex = 5;
            this.lblConnectedRadios.Text = "CONNECTED RADIOS";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRefresh.DisableImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.DisableImage")));
            this.btnRefresh.DownImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.DownImage")));
            this.btnRefresh.Location = new System.Drawing.Point(165, 16);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.OverImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.OverImage")));
            this.btnRefresh.Size = new System.Drawing.Size(23, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.UpImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.UpImage")));
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pRoutes
            // 
            this.pRoutes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pRoutes.Controls.Add(this.cbCAI);
            this.pRoutes.Controls.Add(this.cbCAIGroup);
            this.pRoutes.Controls.Add(this.cbCAI1);
            this.pRoutes.Controls.Add(this.cbCAI2);
            this.pRoutes.Location = new System.Drawing.Point(16, 273);
            this.pRoutes.Name = "pRoutes";
            this.pRoutes.Size = new System.Drawing.Size(528, 62);
            this.pRoutes.TabIndex = 7;
            // 
            // cbCAI
            // 
            this.cbCAI.AutoSize = true;
            this.cbCAI.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbCAI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.cbCAI.Location = new System.Drawing.Point(19, 23);
            this.cbCAI.Name = "cbCAI";
            this.cbCAI.Size = new System.Drawing.Size(43, 17);
            this.cbCAI.TabIndex = 1;
            this.cbCAI.Text = "CAI";
            this.cbCAI.UseVisualStyleBackColor = true;
            this.cbCAI.Click += new System.EventHandler(this.cbCAI_Click);
            // 
            // cbCAIGroup
            // 
            this.cbCAIGroup.AutoSize = true;
            this.cbCAIGroup.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbCAIGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.cbCAIGroup.Location = new System.Drawing.Point(437, 23);
            this.cbCAIGroup.Name = "cbCAIGroup";
            this.cbCAIGroup.Size = new System.Drawing.Size(75, 17);
            this.cbCAIGroup.TabIndex = 1;
            this.cbCAIGroup.Text = "CAI Group";
            this.cbCAIGroup.UseVisualStyleBackColor = true;
            this.cbCAIGroup.Click += new System.EventHandler(this.cbCAIGroup_Click);
            // 
            // cbCAI1
            // 
            this.cbCAI1.AutoSize = true;
            this.cbCAI1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbCAI1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.cbCAI1.Location = new System.Drawing.Point(81, 23);
            this.cbCAI1.Name = "cbCAI1";
            this.cbCAI1.Size = new System.Drawing.Size(208, 17);
            this.cbCAI1.TabIndex = 1;
            this.cbCAI1.Text = "CAI + 1 (Peripheral Connected Device)";
            this.cbCAI1.UseVisualStyleBackColor = true;
            this.cbCAI1.Click += new System.EventHandler(this.cbCAI1_Click);
            // 
            // cbCAI2
            // 
            this.cbCAI2.AutoSize = true;
            this.cbCAI2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbCAI2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.cbCAI2.Location = new System.Drawing.Point(305, 23);
            this.cbCAI2.Name = "cbCAI2";
            this.cbCAI2.Size = new System.Drawing.Size(116, 17);
            this.cbCAI2.TabIndex = 1;
            this.cbCAI2.Text = "CAI + 2 (Bluetooth)";
            this.cbCAI2.UseVisualStyleBackColor = true;
            this.cbCAI2.Click += new System.EventHandler(this.cbCAI2_Click);
            // 
            // lblRoutes  
            // 
            this.lblRoutes.AutoSize = true;
            this.lblRoutes.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblRoutes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblRoutes.Location = new System.Drawing.Point(13, 254);
            this.lblRoutes.Name = "lblRoutes";
            this.lblRoutes.Size = new System.Drawing.Size(65, 16);
            this.lblRoutes.TabIndex = 8;
            this.lblRoutes.Text = "ROUTES";
            // 
            // tbCAINetwork
            // 
            this.tbCAINetwork.Enabled = false;
            this.tbCAINetwork.Location = new System.Drawing.Point(424, 169);
            this.tbCAINetwork.MaxLength = 3;
            this.tbCAINetwork.Name = "tbCAINetwork";
            this.tbCAINetwork.Size = new System.Drawing.Size(100, 21);
            this.tbCAINetwork.TabIndex = 12;
            this.tbCAINetwork.Text = "12";
            this.tbCAINetwork.TextChanged += new System.EventHandler(this.tbCAINetwork_TextChanged);
            // 
            // tbCAIGroupNetwork
            // 
            this.tbCAIGroupNetwork.Enabled = false;
            this.tbCAIGroupNetwork.Location = new System.Drawing.Point(424, 196);
            this.tbCAIGroupNetwork.MaxLength = 3;
            this.tbCAIGroupNetwork.Name = "tbCAIGroupNetwork";
            this.tbCAIGroupNetwork.Size = new System.Drawing.Size(100, 21);
            this.tbCAIGroupNetwork.TabIndex = 13;
            this.tbCAIGroupNetwork.Text = "225";
            this.tbCAIGroupNetwork.TextChanged += new System.EventHandler(this.tbCAIGroupNetwork_TextChanged);
            // 
            // lblCAINetwork
            // 
            this.lblCAINetwork.AutoSize = true;
            this.lblCAINetwork.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCAINetwork.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblCAINetwork.Location = new System.Drawing.Point(298, 173);
            this.lblCAINetwork.Name = "lblCAINetwork";
            this.lblCAINetwork.Size = new System.Drawing.Size(68, 14);
            this.lblCAINetwork.TabIndex = 12;
            this.lblCAINetwork.Text = "CAI Network";
            // 
            // lblCAIGroupNetwork
            // 
            this.lblCAIGroupNetwork.AutoSize = true;
            this.lblCAIGroupNetwork.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCAIGroupNetwork.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.lblCAIGroupNetwork.Location = new System.Drawing.Point(298, 200);
            this.lblCAIGroupNetwork.Name = "lblCAIGroupNetwork";
            this.lblCAIGroupNetwork.Size = new System.Drawing.Size(101, 14);
            this.lblCAIGroupNetwork.TabIndex = 14;
            this.lblCAIGroupNetwork.Text = "CAI Group Network";
            // 
            // SelectAndReadRadioControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.Controls.Add(this.lblCAIGroupNetwork);
            this.Controls.Add(this.lblCAINetwork);
            this.Controls.Add(this.tbCAIGroupNetwork);
            this.Controls.Add(this.tbCAINetwork);
            this.Controls.Add(this.lblRoutes);
            this.Controls.Add(this.pRoutes);
            this.Controls.Add(this.pRadioinfo);
            this.Controls.Add(this.radiosControl1);
            this.Controls.Add(this.lblRadioInfo);
            this.Controls.Add(this.lblConnectedRadios);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.pnlDetectingRadios);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximumSize = new System.Drawing.Size(600, 500);
            this.MinimumSize = new System.Drawing.Size(556, 382);
            this.Name = "SelectAndReadRadioControl";
            this.Size = new System.Drawing.Size(556, 382);
            this.pRadioinfo.ResumeLayout(false);
            this.pRadioinfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitMain)).EndInit();
            this.pnlDetectingRadios.ResumeLayout(false);
            this.pnlDetectingRadios.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).EndInit();
            this.pRoutes.ResumeLayout(false);
            this.pRoutes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblConnectedRadios;
        private System.Windows.Forms.Label lblRadioInfo;
        private System.Windows.Forms.Panel pRadioinfo;
        private System.Windows.Forms.Label lblRadioID;
        private System.Windows.Forms.Label lblGobHWverValue;
        private System.Windows.Forms.Label lblBootloaderFWverValue;
        private System.Windows.Forms.Label lblRadioFWverValue;
        private System.Windows.Forms.Label lblRadioIPvalue;
        private System.Windows.Forms.Label lblRadioSerialValue;
        private System.Windows.Forms.Label lblRadioIDvalue;
        private System.Windows.Forms.Label lblGobHWver;
        private System.Windows.Forms.Label lblBootloaderFWversion;
        private System.Windows.Forms.Label lblRadioFWVer;
        private System.Windows.Forms.Label lblRadioIP;
        private System.Windows.Forms.Label lblRadioSerial;
        private System.Windows.Forms.OpenFileDialog ofdHex;
        private System.Windows.Forms.Panel pnlDetectingRadios;
        private System.Windows.Forms.Label lblDetectRadios;
        private System.Windows.Forms.PictureBox pbWait;
        private RadiosControl radiosControl1;
        private CustomButtom btnRefresh;
        private System.Windows.Forms.ToolTip controlTips;
        private System.Windows.Forms.Panel pRoutes;
        private System.Windows.Forms.Label lblRoutes;
        private System.Windows.Forms.CheckBox cbCAI;
        private System.Windows.Forms.CheckBox cbCAIGroup;
        private System.Windows.Forms.CheckBox cbCAI1;
        private System.Windows.Forms.CheckBox cbCAI2;
        private System.Windows.Forms.TextBox tbCAINetwork;
        private System.Windows.Forms.TextBox tbCAIGroupNetwork;
        private System.Windows.Forms.Label lblCAINetwork;
        private System.Windows.Forms.Label lblCAIGroupNetwork;
        private System.Windows.Forms.PictureBox pbWaitMain;
    }
}
