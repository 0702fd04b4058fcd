/*
 * Builds a fixed 480 by 300 borderless form, centred on screen and kept out of the taskbar, whose
 * whole client area is a picture box stretching the splash image from the resources.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View
{
    /// <summary>
    /// Borderless picture shown while the main form starts and the licence is checked.
    /// </summary>
    public class SplashScreen : Form
    {
        private PictureBox pbSplash;

        public SplashScreen()
        {
            this.pbSplash = new PictureBox();
            // Layout is suspended while the picture box and the form are set up, and it is resumed
            // without forcing an immediate layout pass.
            this.SuspendLayout();
            this.pbSplash.Dock = DockStyle.Fill;
            this.pbSplash.Image = Properties.Resources.Config_Advisor_Splash;
            this.pbSplash.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbSplash.Name = "pbSplash";
            this.ClientSize = new Size(480, 300);
            this.Controls.Add(this.pbSplash);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Properties.Resources.APPLICATION_NAME;
            this.ResumeLayout(false);
        }
    }
}
