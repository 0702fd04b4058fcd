/*
 * Shows a fixed 718 by 528 wait screen with three grey panels, each holding the wait_bars image.
 * The constructor builds every control and then hides the middle and right panels when
 * isConnectPlus is true.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ConfigAdvisorUI.Properties;

namespace ConfigAdvisorUI.View.Controls
{
    /// <summary>
    /// Wait screen with up to three grey panels, each with an animated bar image.
    /// </summary>
    public class BlinkControl : UserControl
    {
        private IContainer components;
        private Panel pLeft;
        private Panel pMid;
        private Panel pRight;
        private PictureBox pbWaitingLeft;
        private PictureBox pbWaitingMid;
        private PictureBox pbWaitingRight;

        public BlinkControl(bool isConnectPlus)
        {
            // This must run first because it creates the panels; before it, pRight and pMid are
            // null.
            InitializeComponent();

            // With isConnectPlus set, only the left panel is shown.
            pRight.Visible = !isConnectPlus;
            pMid.Visible = !isConnectPlus;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panels sit 228 px apart, at x 31, 259 and 487.
        /// </summary>
        private void InitializeComponent()
        {
            this.pLeft = new Panel();
            this.pMid = new Panel();
            this.pRight = new Panel();
            this.pbWaitingLeft = new PictureBox();
            this.pbWaitingMid = new PictureBox();
            this.pbWaitingRight = new PictureBox();
            this.pLeft.SuspendLayout();
            this.pMid.SuspendLayout();
            this.pRight.SuspendLayout();
            ((ISupportInitialize)(this.pbWaitingLeft)).BeginInit();
            ((ISupportInitialize)(this.pbWaitingMid)).BeginInit();
            ((ISupportInitialize)(this.pbWaitingRight)).BeginInit();
            this.SuspendLayout();

            // pLeft
            this.pLeft.BackColor = Color.FromArgb(204, 204, 204);
            this.pLeft.Controls.Add(this.pbWaitingLeft);
            this.pLeft.Location = new Point(31, 44);
            this.pLeft.Name = "pLeft";
            this.pLeft.Size = new Size(200, 440);
            this.pLeft.TabIndex = 0;

            // pMid
            this.pMid.BackColor = Color.FromArgb(204, 204, 204);
            this.pMid.Controls.Add(this.pbWaitingMid);
            this.pMid.Location = new Point(259, 44);
            this.pMid.Name = "pMid";
            this.pMid.Size = new Size(200, 440);
            this.pMid.TabIndex = 1;

            // pRight
            this.pRight.BackColor = Color.FromArgb(204, 204, 204);
            this.pRight.Controls.Add(this.pbWaitingRight);
            this.pRight.Location = new Point(487, 44);
            this.pRight.Name = "pRight";
            this.pRight.Size = new Size(200, 440);
            this.pRight.TabIndex = 1;

            // pbWaitingLeft
            this.pbWaitingLeft.Image = Resources.wait_bars;
            this.pbWaitingLeft.Location = new Point(92, 214);
            this.pbWaitingLeft.Name = "pbWaitingLeft";
            this.pbWaitingLeft.Size = new Size(16, 11);
            this.pbWaitingLeft.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbWaitingLeft.TabIndex = 0;
            this.pbWaitingLeft.TabStop = false;

            // pbWaitingMid
            this.pbWaitingMid.Image = Resources.wait_bars;
            this.pbWaitingMid.Location = new Point(92, 214);
            this.pbWaitingMid.Name = "pbWaitingMid";
            this.pbWaitingMid.Size = new Size(16, 11);
            this.pbWaitingMid.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbWaitingMid.TabIndex = 1;
            this.pbWaitingMid.TabStop = false;

            // pbWaitingRight
            this.pbWaitingRight.Image = Resources.wait_bars;
            this.pbWaitingRight.Location = new Point(92, 214);
            this.pbWaitingRight.Name = "pbWaitingRight";
            this.pbWaitingRight.Size = new Size(16, 11);
            this.pbWaitingRight.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbWaitingRight.TabIndex = 2;
            this.pbWaitingRight.TabStop = false;

            // BlinkControl
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(241, 241, 241);
            this.Controls.Add(this.pRight);
            this.Controls.Add(this.pMid);
            this.Controls.Add(this.pLeft);
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margin = new Padding(0);
            this.MaximumSize = new Size(718, 528);
            this.MinimumSize = new Size(718, 528);
            this.Name = "BlinkControl";
            this.Size = new Size(718, 528);
            this.pLeft.ResumeLayout(false);
            this.pLeft.PerformLayout();
            this.pMid.ResumeLayout(false);
            this.pMid.PerformLayout();
            this.pRight.ResumeLayout(false);
            this.pRight.PerformLayout();
            ((ISupportInitialize)(this.pbWaitingLeft)).EndInit();
            ((ISupportInitialize)(this.pbWaitingMid)).EndInit();
            ((ISupportInitialize)(this.pbWaitingRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
