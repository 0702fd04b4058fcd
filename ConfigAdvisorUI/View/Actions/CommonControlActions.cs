/*
 * Static helpers that give WinForms controls shared visual behavior: showing or hiding a
 * three-part popup balloon, placing a radios control or a wait overlay in a host and raising it,
 * swapping an arrow image by side and click state, and coloring buttons by their enabled state.
 * The class has no fields, so no state carries over between calls.
 */
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.Properties;
using ConfigAdvisorUI.View.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View.Actions
{
    public static class CommonControlActions
    {
        public static void ControlBalloonVisibility(PictureBox pbBackgroundPopup, PictureBox pbArrow, Panel pControls, bool show)
        {
            pbBackgroundPopup.Visible = show;
            pbArrow.Visible = show;
            pControls.Visible = show;

            // Raising runs even when hiding. Because the calls go in this order, pControls ends up
            // topmost, the arrow sits below it, and the background lies beneath both.
            pbBackgroundPopup.BringToFront();
            pbArrow.BringToFront();
            pControls.BringToFront();
        }

        public static void BringToFrontRadiosControl(RadiosControl radiosControl, Panel pRadios)
        {
            // Defaults showAddItem to true.
            BringToFrontRadiosControl(radiosControl, pRadios, true);
        }

        public static void BringToFrontRadiosControl(RadiosControl radiosControl, Panel pRadios, bool showAddItem)
        {
            radiosControl.ShowAddItem = showAddItem;
            // Adding a control that already has a parent moves it into pRadios, so one instance
            // can be shared between panels.
            pRadios.Controls.Add(radiosControl);
            radiosControl.BringToFront();
        }

        public static void ChangeArrowImage(RadiosControl radiosControl, PictureBox pbArrow, bool clickOut)
        {
            // clickOut selects the "_click" image variants and ArrowDisplayInLeftSide picks the
            // left or right image, giving four possible images.
            if (clickOut)
            {
                pbArrow.Image = radiosControl.ArrowDisplayInLeftSide ?
                                Resources.arrow_left_select_click : Resources.arrow_right_select_click;
            }
            else
            {
                pbArrow.Image = radiosControl.ArrowDisplayInLeftSide ?
                                Resources.arrow_left_select : Resources.arrow_right_select;
            }
        }

        public static void SetButtonColor(Button button)
        {
            // Enabled is read only once, so the colors match the button's state at call time only.
            if (button.Enabled)
            {
                button.BackColor = Color.FromArgb(53, 107, 140);
                button.ForeColor = Color.FromArgb(242, 242, 242);
            }
            else
            {
                button.BackColor = Color.FromArgb(111, 135, 147);
                button.ForeColor = Color.FromArgb(230, 230, 230);
            }
        }

        public static void DisplayWaitControl(UserControl uc, WaitControl waitControl)
        {
            uc.Controls.Add(waitControl);
            // Fill docking covers the whole user control, and the later BringToFront lifts the
            // overlay above the existing children.
            waitControl.Dock = DockStyle.Fill;

            waitControl.ShowClose = false;
            // The picture boxes are chosen from the SystemConfiguration of the shared
            // RadioController singleton.
            waitControl.DisplayPictureBoxes(RadioController.Instance.SystemConfiguration);
            waitControl.BringToFront();
        }
    }
}
