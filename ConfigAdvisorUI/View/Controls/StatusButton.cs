using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ConfigAdvisorUI.Properties;

namespace ConfigAdvisorUI.View.Controls
{
    /// <summary>
    /// Button with a small live/off light drawn over its right side. The PictureBox background is
    /// kept equal to the button background so the light blends in, except while hovering.
    /// </summary>
    public class StatusButton : UserControl
    {
        #region Fields

        // Indicates if the component has a green light or a red one.
        private bool _live;

        private IContainer components;
        private PictureBox pbStatus;
        private Button btnGeneric;

        // Background color of the unselected button.
        private Color _blue = Color.FromArgb(53, 107, 140);

        // Background color of the selected button.
        private Color _gray = Color.FromArgb(241, 241, 241);

        // Status background when hovering an unselected button.
        private Color _statusHoverBlue = Color.FromArgb(63, 128, 168);

        // Status background when hovering a selected button.
        private Color _statusHoverGray = Color.FromArgb(216, 216, 216);

        #endregion
        
        #region Events

        /// <summary>
        /// Invoked when the button is clicked.
        /// </summary>
        public event ActionDelegate OnButtonClick;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the text of the element.
        /// </summary>
        public string LabelText
        {
            get
            {
                return btnGeneric.Text;
            }

            set
            {
                btnGeneric.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets if the status is live (green light).
        /// </summary>
        /// <remarks>The image can be red or green, according to the boolean value set.</remarks>
        public bool Live
        {
            get
            {
                return _live;
            }

            set
            {
                _live = value;
                // Only the light image changes. The colors stay as they are.
                pbStatus.Image = _live ? Resources.on : Resources.off;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default class constructor.
        /// </summary>
        public StatusButton()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Private Routines

        /// <summary>
        /// Changes the color of the button.
        /// </summary>
        public void ChangeButtonColor()
        {
            // Get all children controls of type Button.
            foreach (Control ctrl in this.Controls)
            {
                // btnGeneric is the only Button child, so the loop only resets it before the
                // selected colors below are applied.
                if (ctrl is Button)
                {
                    // Set the PictureBox background and the StatusButton background to blue, and the letters to gray.
                    this.pbStatus.BackColor = ctrl.BackColor = _blue;
                    ctrl.ForeColor = _gray;
                }
            }

            // Set the other colors after.
            this.pbStatus.BackColor = this.btnGeneric.BackColor = _gray;
            // Selected look. The hover handler checks for exactly _gray to pick the gray hover
            // shade, so this color and the one in RestoreButtonColor must stay _gray and _blue.
            this.btnGeneric.ForeColor = _blue;           
        }

        /// <summary>
        /// Restores the colors of the btn.
        /// </summary>
        public void RestoreButtonColor()
        {
            // Set the PictureBox background to blue (previously was gray) and the text to gray (previously was blue).
            this.pbStatus.BackColor = this.btnGeneric.BackColor = _blue;
            // Unselected look. Any BackColor other than _gray gets the blue hover shade.
            this.btnGeneric.ForeColor = _gray;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Event handler raised when the mouse hovers the button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnGeneric_MouseHover(object sender, EventArgs e)
        {
            // Check the color to what to set.
            this.pbStatus.BackColor = (this.btnGeneric.BackColor == _gray) ? _statusHoverGray : _statusHoverBlue;
        }

        /// <summary>
        /// Event handler raised when the mouse is no longer hovering the button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnGeneric_MouseLeave(object sender, EventArgs e)
        {
            // Set the PictureBox background color as the StatusButton background.
            this.pbStatus.BackColor = this.btnGeneric.BackColor;
        }

        /// <summary>
        /// Event handler raised when the button is clicked.
        /// </summary>
        private void btnGeneric_Click(object sender, EventArgs e)
        {
            // Invoke the OnButtonClick event.
            if (this.OnButtonClick != null)
            {
                // Passes the control itself, so one handler can serve several StatusButtons and
                // tell them apart.
                this.OnButtonClick(this);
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
            this.pbStatus = new PictureBox();
            this.btnGeneric = new Button();
            ((ISupportInitialize)(this.pbStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // pbStatus
            // 
            this.pbStatus.BackColor = Color.FromArgb(53, 107, 140);
            this.pbStatus.Image = Resources.off;
            this.pbStatus.Location = new Point(212, 29);
            this.pbStatus.Margin = new Padding(1);
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new Size(13, 13);
            this.pbStatus.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbStatus.TabIndex = 29;
            this.pbStatus.TabStop = false;
            // 
            // btnGeneric
            // 
            this.btnGeneric.BackColor = Color.FromArgb(53, 107, 140);
            this.btnGeneric.Dock = DockStyle.Fill;
            this.btnGeneric.FlatAppearance.BorderSize = 0;
            this.btnGeneric.FlatStyle = FlatStyle.Flat;
            this.btnGeneric.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGeneric.ForeColor = Color.FromArgb(241, 241, 241);
            this.btnGeneric.Location = new Point(0, 0);
            this.btnGeneric.Margin = new Padding(1);
            this.btnGeneric.Name = "btnGeneric";
            this.btnGeneric.Size = new Size(248, 72);
            this.btnGeneric.TabIndex = 28;
            this.btnGeneric.TextAlign = ContentAlignment.MiddleLeft;
            this.btnGeneric.UseVisualStyleBackColor = false;
            this.btnGeneric.Click += new EventHandler(this.btnGeneric_Click);
            this.btnGeneric.MouseLeave += new EventHandler(this.btnGeneric_MouseLeave);
            this.btnGeneric.MouseHover += new EventHandler(this.btnGeneric_MouseHover);
            // 
            // StatusButton
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pbStatus);
            this.Controls.Add(this.btnGeneric);
            this.Margin = new Padding(0);
            this.Name = "StatusButton";
            this.Size = new Size(248, 72);
            ((ISupportInitialize)(this.pbStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
