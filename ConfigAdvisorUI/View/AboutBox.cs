/*
 * A fixed-size About dialog built entirely in its constructor. It shows a banner across the top,
 * the application name and version read from resources below it, and an OK button that closes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View
{
    /// <summary>
    /// The banner with the application's name and version.
    /// </summary>
    public class AboutBox : Form
    {
        private PictureBox pbBanner;
        private Label lblName;
        private Label lblVersion;
        private Button btnOk;

        public AboutBox()
        {
            this.pbBanner = new PictureBox();
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.btnOk = new Button();
            // Layout is suspended while the four controls are set up and resumed once at the end,
            // so the form lays out a single time rather than after each property change.
            this.SuspendLayout();
            this.pbBanner.Image = Properties.Resources.banner_about_74;
            this.pbBanner.Location = new Point(0, 0);
            this.pbBanner.Name = "pbBanner";
            this.pbBanner.Size = new Size(400, 74);
            // The box spans the full 400-pixel client width, and StretchImage scales the banner
            // image to 400x74 whatever its own size.
            this.pbBanner.SizeMode = PictureBoxSizeMode.StretchImage;
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.lblName.Location = new Point(12, 90);
            this.lblName.Name = "lblName";
            this.lblName.Text = Properties.Resources.APPLICATION_NAME;
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new Font("Arial", 9F);
            this.lblVersion.Location = new Point(12, 116);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = Properties.Resources.APPLICATION_VERSION;
            // When the form is shown with ShowDialog, this closes it and returns OK without a
            // Click handler; AcceptButton below maps Enter to the same button.
            this.btnOk.DialogResult = DialogResult.OK;
            // The right edge at 313+75=388 leaves the same 12-pixel margin the labels keep on the
            // left, and the bottom at 140+25=165 sits 12 pixels above the 177-pixel client height.
            this.btnOk.Location = new Point(313, 140);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "OK";
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(400, 177);
            this.Controls.Add(this.pbBanner);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            // ResumeLayout(false) skips the pending layout, and PerformLayout then runs it once
            // with every control in place.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
