/*
 * Progress panel for a test that runs in up to two steps. Three pictures show the devices
 * involved, and two indicator images between them, pbLoading1 and pbLoading2, move from waiting
 * graphics to success or error marks. DisplayPictureBoxes should be called at the start of each
 * run: it picks the pictures by SystemConfig, sets which indicators are visible and clears the
 * step flags. DisplayFirstStepSuccess, SetFailedTest and DisplayErrorImages then advance the
 * indicators, and _firstStep and _secondStep decide which indicator a failure lands on. FillTime
 * updates the timeout text, and the Stop and Close buttons only raise OnStopped and OnClose for
 * the owner to act on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.Properties;

namespace ConfigAdvisorUI.View.Controls
{
    public class WaitControl : UserControl
    {
        /// <summary>
        /// Indicates if the first step is completed.
        /// </summary>
        bool _firstStep;

        /// <summary>
        /// Indicates if the second step is completed.
        /// </summary>
        private bool _secondStep;

        private IContainer components;
        private PictureBox pb1;
        private PictureBox pb2;
        private PictureBox pb3;
        private Button btnStop;
        private PictureBox pbLoading1;
        private PictureBox pbLoading2;
        private Button btnClose;
        private Label lblTime;
        private Label lblTimeOut;

        #region Delegate

        /// <summary>
        /// Delegate used for the Notify/Change events.
        /// </summary>
        public delegate void DefaultDelegate();

        #endregion
        
        #region Events

        /// <summary>
        /// Reports when a command is stopped.
        /// </summary>
        public event DefaultDelegate OnStopped;

        public event DefaultDelegate OnClose;

        #endregion

        #region Properties

        /// <summary>
        /// Write-only; hides or shows the Stop button without touching the Close button or the
        /// timeout labels.
        /// </summary>
        public bool ShowStop
        {
            set
            {
                this.btnStop.Visible = value;
            }
        }

        public bool ShowClose
        {
            set
            {
                // Close and the timeout display are mutually exclusive: true shows Close and hides
                // both labels, false does the reverse.
                this.lblTime.Visible = this.lblTimeOut.Visible = !value;
                this.btnClose.Visible = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default class constructor.
        /// </summary>
        public WaitControl()
        {
            this.InitializeComponent();
        }
        
        #endregion

        /// <summary>
        /// Formats a count of seconds as mm:ss. For example, 125 gives minutes 2 and seconds 5,
        /// shown as 02:05. PadLeft only pads, so 6000 or more seconds produces three minute digits,
        /// such as 100:00.
        /// </summary>
        public void FillTime(int time)
        {
            int minutes = time / 60;
            int seconds = time % 60;
            this.lblTime.Text = minutes.ToString().PadLeft(2, '0') + ":" + seconds.ToString().PadLeft(2, '0');
        }

        #region Public Routines

        /// <summary>
        /// Loads the picture boxes depending on the config selected.
        /// </summary>
        /// <param name="config"></param>
        public void DisplayPictureBoxes(SystemConfig config)
        {
            // Select the pictureboxes depending on the config.
            switch (config)
            {
                // Needs 2 steps.
                case SystemConfig.LOCAL_MNIS:
                // Only pbLoading1 starts visible in this case; DisplayFirstStepSuccess reveals
                // pbLoading2 once the first step passes.
                case SystemConfig.REMOTE_MNIS:
                    this.pb1.Image = Resources.send_message_radio_2;
                    this.pb2.Image = Resources.send_message_mnis_2;
                    this.pb3.Image = Resources.send_message_radio_2;
                    this.pbLoading1.Visible = true;
                    this.pbLoading2.Visible = false;
                    break;

                //Needs 3 steps.
                case SystemConfig.XRC:
                    this.pb1.Image = Resources.send_message_computer_2;
                    this.pb2.Image = Resources.xrc_;
                    this.pb3.Image = Resources.send_message_radio_2;
                    this.pbLoading1.Visible = true;
                    // XRC is the only case that shows both indicators from the start.
                    this.pbLoading2.Visible = true;
                    break;

                // Needs only 1 step.
                case SystemConfig.NONE:
                case SystemConfig.CONTROL_STATION:
                    this.pb1.Image = Resources.send_message_computer_2;
                    this.pb2.Image = Resources.send_message_radio_2;
                    this.pb3.Image = Resources.send_message_radio_2;
                    this.pbLoading1.Visible = true;
                    this.pbLoading2.Visible = false;
                    break;
            }
            // A SystemConfig value outside these cases matches nothing and keeps the previous
            // pictures and visibility. These resets run regardless, so every run starts with both
            // step flags cleared and fresh indicator images.
            _firstStep = false;
            _secondStep = false;
            this.pbLoading1.Image = Resources.wait_dots;
            this.pbLoading2.Image = Resources.loading;
        }

        /// <summary>
        /// Stops the timer and indicates if the test failed.
        /// </summary>
        public void SetFailedTest()
        {
            // Check if it's first step.
            if(!_firstStep)
            {
                // Show the failed result.
                this.pbLoading1.Image = Resources.loading_error;
                // Marking the first step as done makes the next failure report land on pbLoading2;
                // once both flags are set, further calls change nothing.
                _firstStep = true;
            }
            else
            {
                // Check if it's second step.
                if(!_secondStep)
                {
                    // Show the failed result.
                    this.pbLoading2.Image = Resources.loading_error;
                    _secondStep = true;
                }
            }
        }

        /// <summary>
        /// Displays the success result for step 1.
        /// </summary>
        public void DisplayFirstStepSuccess()
        {
            // Show the success result.
            this.pbLoading1.Image = Resources.loading_sucess;
            this.pbLoading2.Visible = true;
            // Setting _firstStep here is what routes a later SetFailedTest call to the second
            // indicator.
            _firstStep = true;
            this.pbLoading2.Image = Resources.wait_dots;
        }

        /// <summary>
        /// Displays the error images depending on the result.
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        public void DisplayErrorImages(bool first, bool second)
        {
            // Check if there's an error in the first step.
            if (first)
            {
                // A first-step error takes precedence over the second flag: step 2 is hidden and
                // never shown as failed, whatever second holds.
                this.pbLoading1.Image = Resources.loading_error;
                this.pbLoading2.Visible = false;
                _firstStep = true;
            }
            else
            {
                // Check if the first step succeded and the second one failed.
                if(second)
                {
                    this.pbLoading1.Image = Resources.loading_sucess;
                    this.pbLoading2.Image = Resources.loading_error;
                    _firstStep = true;
                    _secondStep = true;
                }
                else
                {
                    // Both steps passed; the flags are left as they were and pbLoading2 visibility
                    // is not changed, so it appears only if it was already visible.
                    this.pbLoading1.Image = Resources.loading_sucess;
                    this.pbLoading2.Image = Resources.loading_sucess;
                }
            }
            // Raises both indicators to the top of the z-order, pbLoading2 last, so an overlapping
            // sibling cannot hide the result.
            this.pbLoading1.BringToFront();
            this.pbLoading2.BringToFront();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Invoked when the Stop button is clicked.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The control stops nothing itself; it only notifies subscribers, and does nothing
            // when none are attached.
            if (this.OnStopped != null)
            {
                this.OnStopped();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Same pattern for Close, which a user can only click after ShowClose has made the
            // button visible.
            if (this.OnClose != null)
            {
                this.OnClose();
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.pb1 = new PictureBox();
            this.pb2 = new PictureBox();
            this.pb3 = new PictureBox();
            this.btnStop = new Button();
            this.pbLoading1 = new PictureBox();
            this.pbLoading2 = new PictureBox();
            this.btnClose = new Button();
            this.lblTime = new Label();
            this.lblTimeOut = new Label();
            ((ISupportInitialize)(this.pb1)).BeginInit();
            ((ISupportInitialize)(this.pb2)).BeginInit();
            ((ISupportInitialize)(this.pb3)).BeginInit();
            ((ISupportInitialize)(this.pbLoading1)).BeginInit();
            ((ISupportInitialize)(this.pbLoading2)).BeginInit();
            this.SuspendLayout();
            // 
            // pb1
            // 
            this.pb1.Image = Resources.send_message_radio_2;
            this.pb1.Location = new Point(113, 100);
            this.pb1.Name = "pb1";
            this.pb1.Size = new Size(99, 99);
            this.pb1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pb1.TabIndex = 0;
            this.pb1.TabStop = false;
            // 
            // pb2
            // 
            this.pb2.Image = Resources.send_message_mnis_2;
            this.pb2.Location = new Point(304, 100);
            this.pb2.Name = "pb2";
            this.pb2.Size = new Size(99, 99);
            this.pb2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pb2.TabIndex = 1;
            this.pb2.TabStop = false;
            // 
            // pb3
            // 
            this.pb3.Image = Resources.send_message_radio_2;
            this.pb3.Location = new Point(494, 100);
            this.pb3.Name = "pb3";
            this.pb3.Size = new Size(99, 99);
            this.pb3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pb3.TabIndex = 2;
            this.pb3.TabStop = false;
            // 
            // btnStop
            // 
            this.btnStop.BackColor = Color.FromArgb(53, 107, 140);
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatStyle = FlatStyle.Flat;
            this.btnStop.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.ForeColor = Color.FromArgb(242, 242, 242);
            this.btnStop.Location = new Point(304, 205);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(99, 30);
            this.btnStop.TabIndex = 0;
            this.btnStop.Text = "STOP";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // pbLoading1
            // 
            this.pbLoading1.Image = Resources.wait_dots;
            this.pbLoading1.Location = new Point(225, 139);
            this.pbLoading1.Name = "pbLoading1";
            this.pbLoading1.Size = new Size(65, 20);
            this.pbLoading1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLoading1.TabIndex = 8;
            this.pbLoading1.TabStop = false;
            // 
            // pbLoading2
            // 
            this.pbLoading2.Image = Resources.loading;
            this.pbLoading2.Location = new Point(417, 139);
            this.pbLoading2.Name = "pbLoading2";
            this.pbLoading2.Size = new Size(65, 20);
            this.pbLoading2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLoading2.TabIndex = 9;
            this.pbLoading2.TabStop = false;
            this.pbLoading2.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(53, 107, 140);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.FromArgb(242, 242, 242);
            this.btnClose.Location = new Point(304, 241);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(99, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Visible = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new Font("Arial", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblTime.Location = new Point(366, 69);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(48, 18);
            this.lblTime.TabIndex = 10;
            this.lblTime.Tag = "{0}:{1}";
            this.lblTime.Text = "00:00";
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.AutoSize = true;
            this.lblTimeOut.Font = new Font("Arial", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTimeOut.Location = new Point(290, 69);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new Size(67, 18);
            this.lblTimeOut.TabIndex = 11;
            this.lblTimeOut.Text = "Timeout:";
            // 
            // WaitControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(252, 252, 252);
            this.Controls.Add(this.lblTimeOut);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.pbLoading1);
            this.Controls.Add(this.pbLoading2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.pb3);
            this.Controls.Add(this.pb2);
            this.Controls.Add(this.pb1);
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.FromArgb(51, 51, 51);
            this.Margin = new Padding(0);
            this.MaximumSize = new Size(718, 528);
            this.MinimumSize = new Size(718, 528);
            this.Name = "WaitControl";
            this.Size = new Size(718, 528);
            ((ISupportInitialize)(this.pb1)).EndInit();
            ((ISupportInitialize)(this.pb2)).EndInit();
            ((ISupportInitialize)(this.pb3)).EndInit();
            ((ISupportInitialize)(this.pbLoading1)).EndInit();
            ((ISupportInitialize)(this.pbLoading2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
