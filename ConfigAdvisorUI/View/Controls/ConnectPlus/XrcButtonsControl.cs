/*
 * Turns clicks on the two designer buttons into events raised with this control as argument: the
 * large button raises OnXrcSelected and the small settings button raises OnXrcSettingsSelected;
 * with no subscriber a click does nothing.
 */
using System;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View.Controls.ConnectPlus
{
    public partial class XrcButtonsControl : UserControl
    {
        public event ActionDelegate OnXrcSelected;
        public event ActionDelegate OnXrcSettingsSelected;

        public XrcButtonsControl()
        {
            InitializeComponent();
        }

        private void btnXrc_Click(object sender, EventArgs e)
        {
            if (OnXrcSelected != null)
            {
                OnXrcSelected(this);
            }
        }

        private void btnSettingsXrc_Click(object sender, EventArgs e)
        {
            if (OnXrcSettingsSelected != null)
            {
                OnXrcSettingsSelected(this);
            }
        }
    }
}
