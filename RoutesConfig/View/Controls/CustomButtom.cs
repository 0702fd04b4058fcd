/*
 * Swaps the button's Image among four pictures by state: disabled, hovered, pressed or up. The
 * image setters and the enabled, enter and leave handlers all recompute it through ShowImage from
 * Enabled and the hover flag. A press sets the down image directly, and the release recomputes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RoutesConfig.View.Controls
{
    /// <summary>
    /// A button that shows one image per state: up, mouse over, pressed and disabled.
    /// </summary>
    public class CustomButtom : Button
    {
        private Image _upImage;
        private Image _overImage;
        private Image _downImage;
        private Image _disableImage;
        /// <summary>
        /// Set on mouse enter and cleared on leave; it picks the over image instead of the up
        /// image.
        /// </summary>
        private bool _over;

        public Image UpImage
        {
            get { return _upImage; }
            set { _upImage = value; ShowImage(); }
        }

        public Image OverImage
        {
            get { return _overImage; }
            set { _overImage = value; ShowImage(); }
        }

        public Image DownImage
        {
            get { return _downImage; }
            set { _downImage = value; ShowImage(); }
        }

        public Image DisableImage
        {
            get { return _disableImage; }
            set { _disableImage = value; ShowImage(); }
        }

        private void ShowImage()
        {
            // Disabled comes first, so Enabled false with _over true still shows the disable
            // image; an image left unset gives null.
            Image = !Enabled ? _disableImage : (_over ? _overImage : _upImage);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            ShowImage();
            base.OnEnabledChanged(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _over = true;
            ShowImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _over = false;
            ShowImage();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // This skips ShowImage, so the down image stays until mouse up, leave or another state
            // change recomputes it.
            Image = _downImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            ShowImage();
            base.OnMouseUp(e);
        }
    }
}
