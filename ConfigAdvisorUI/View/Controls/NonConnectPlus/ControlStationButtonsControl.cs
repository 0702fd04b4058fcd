/*
 * Raises OnControlStationSelected when the large station button is clicked and
 * OnControlStationSettingsSelected when the small settings button in its top-right corner is
 * clicked, passing itself as the sender. A click with no subscribers does nothing.
 */
using ConfigAdvisorUI.Properties;
using System;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    public partial class ControlStationButtonsControl : UserControl
    {
        public event ActionDelegate OnControlStationSelected;
        public event ActionDelegate OnControlStationSettingsSelected;

        public ControlStationButtonsControl()
        {
            InitializeComponent();
        }

        private void btnControlStation_Click(object sender, EventArgs e)
        {
            if (OnControlStationSelected != null)
            {
                OnControlStationSelected(this);
            }

        }

        private void btnSettingsControlStation_Click(object sender, EventArgs e)
        {
            if (OnControlStationSettingsSelected != null)
            {
                OnControlStationSettingsSelected(this);
            }
        }
    }
}
