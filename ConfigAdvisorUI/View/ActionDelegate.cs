/*
 * Declares a void callback type that receives a Windows Forms user control.
 */
using System.Windows.Forms;

namespace ConfigAdvisorUI.View
{
    public delegate void ActionDelegate(UserControl c);
}
