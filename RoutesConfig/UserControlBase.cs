using System.Windows.Forms;

namespace RoutesConfig
{
    /// <summary>
    /// Asks the main form to show the given control.
    /// </summary>
    public delegate void showcontrol_d(UserControlBase control);

    /// <summary>
    /// A control the main form shows. It keeps the main form's show delegate and the control it
    /// was opened from (null for the first one).
    /// </summary>
    public class UserControlBase : UserControl
    {
        protected showcontrol_d _show;
        protected UserControlBase _parent;

        public UserControlBase(showcontrol_d show, UserControlBase parent)
        {
            _show = show;
            _parent = parent;
        }
    }
}
