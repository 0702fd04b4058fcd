/*
 * Shows a full-size button and a small settings button over it and turns their clicks into two
 * events, passing the control itself.
 */
using ConfigAdvisorUI.View.Actions;
using System;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    public partial class LocalMnisButtonsControl : UserControl
    {

        public event ActionDelegate OnLocalMnisSelected;
        public event ActionDelegate OnLocalMnisSettingsSelected;

        /// <summary>
        /// LocalMnisButtons Constructor
        /// </summary>
        public LocalMnisButtonsControl()
        {
            this.InitializeComponent();
        }

        private void btnLocalMnis_Click(object sender, EventArgs e)
        {
            // With no handler attached the click does nothing.
            if (OnLocalMnisSelected != null)
            {
                OnLocalMnisSelected(this);
            }
        }

        /// <summary>
        /// Raised separately so a listener can open settings instead of selecting local MNIS.
        /// </summary>
        private void btnSettingsLocalMnis_Click(object sender, EventArgs e)
        {
            if (OnLocalMnisSettingsSelected != null)
            {
                OnLocalMnisSettingsSelected(this);
            }
        }
    }
}
