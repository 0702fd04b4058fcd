/*
 * One screen control fills the window at a time: ShowControl clears Controls and adds the given
 * control, and the radio-selection screen is handed ShowControl as a callback, so it can put
 * another screen there.
 */
using System.Windows.Forms;
using RoutesConfig.Properties;
using RoutesConfig.View.Controls;

namespace RoutesConfig.View
{
    /// <summary>
    /// The main window: shows the control asked for through showcontrol_d, the first being
    /// SelectAndReadRadioControl.
    /// </summary>
    public class FrmMain : Form
    {
        private SelectAndReadRadioControl _selectAndRead;

        public FrmMain()
        {
            Text = Resources.APPLICATION_NAME;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _selectAndRead = new SelectAndReadRadioControl(ShowControl);
            ShowControl(_selectAndRead);
        }

        private void ShowControl(UserControlBase control)
        {
            Controls.Clear();
            Controls.Add(control);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The selection screen's radios are closed before the base method raises FormClosed.
            _selectAndRead.CloseRadios();
            base.OnFormClosed(e);
        }
    }
}
