using System;
using System.Drawing;
using System.Windows.Forms;
using CustomClasses.CCGraph;

namespace CCHelpers
{
    /// <summary>
    /// Drop-down window that shows one content control next to a point of another control. The
    /// content may resize the popup (its Parent); the hosted content then follows the popup's size.
    /// </summary>
    public class _CCPopup : ToolStripDropDown
    {
        private Control content;
        private ToolStripControlHost host;
        public bool FocusOnOpen = true;
        /// <summary>
        /// Kept for the caller; the popup shows and hides at once.
        /// </summary>
        public PopupAnimations ShowingAnimation;
        public PopupAnimations HidingAnimation;

        public _CCPopup(Control content)
        {
            this.content = content;
            host = new ToolStripControlHost(content);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            this.Padding = Padding.Empty;
            this.AutoSize = false;
            this.Items.Add(host);
            this.Size = content.Size;
        }

        /// <summary>
        /// Shows the popup at the top left of area, in the coordinates of control.
        /// </summary>
        public void Show(Control control, Rectangle area)
        {
            Show(control, area.Location);
            if (FocusOnOpen)
            {
                content.Focus();
            }
        }

        public void CloseIt()
        {
            if (Visible)
            {
                Close();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (host != null)
            {
                host.Size = Size;
            }
        }
    }
}
