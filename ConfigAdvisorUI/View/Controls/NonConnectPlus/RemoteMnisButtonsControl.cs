/*
 * Turns clicks on its two buttons into events that pass this control as the sender: one for
 * choosing remote MNIS and one for opening its settings. With no handler attached, a click does
 * nothing.
 */
using ConfigAdvisorUI.View.Actions;
using System;
using System.Windows.Forms;

namespace ConfigAdvisorUI.View.Controls.NonConnectPlus
{
    public partial class RemoteMnisButtonsControl : UserControl
    {

        public event ActionDelegate OnRemoteMnisSelected;
        public event ActionDelegate OnRemoteMnisSettingsSelected;

        /// <summary>
        /// RemoteMnisButtons Constructor
        /// </summary>
        public RemoteMnisButtonsControl()
        {
            this.InitializeComponent();
        }

        private void btnRemoteMnis_Click(object sender, EventArgs e)
        {
            // Raising the event with no subscriber would throw a NullReferenceException, so the
            // check skips it.
            if (OnRemoteMnisSelected != null)
            {
                OnRemoteMnisSelected(this);
            }
        }

        private void btnSettingsRemoteMnis_Click(object sender, EventArgs e)
        {
            if (OnRemoteMnisSettingsSelected != null)
            {
                OnRemoteMnisSettingsSelected(this);
            }
        }
    }
}
