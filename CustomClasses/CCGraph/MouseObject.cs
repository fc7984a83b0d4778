/*
 * Holds one clickable image area on a control owned by a MouseObjectManager. Enter and leave calls
 * choose which of two images Render draws, raise the matching event only when the hover state
 * actually changes, and refresh the manager's control so the new image shows. parentManager must
 * be set before enter or leave is fired.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CustomClasses.CCGraph
{
    public class MouseObject
    {
        public object obj = null;
        public string name = "";
        public Rectangle rect;

        public Image mouseEnterImage;
        public Image mouseLeaveImage;


        public event MouseObjectEventHandler OnMouseEnter;
        public event MouseObjectEventHandler OnMouseLeave;
        public event MouseObjectEventHandler OnMouseClick;

        public MouseObjectManager parentManager = null;


        public bool mouseOver = false;
        public bool mouseDown = false;
        /// <summary>
        /// renderEnterImage picks the image Render draws, and mouseOver guards the events, so
        /// repeated enter or leave calls raise each event once per transition.
        /// </summary>
        public bool renderEnterImage = false;

        public bool visible = true;


        public MouseObject(string name)
        {
            this.name = name;
            visible = true;
        }

        public void FireMouseEnterEvent(object sender, MouseEventArgs e)
        {
            // This is set before the guard, so the enter image is chosen even when mouseOver was
            // already true.
            renderEnterImage = true;
            if (!mouseOver)
            {
                if (OnMouseEnter != null)
                {
                    OnMouseEnter(sender, e);
                }

                mouseOver = true;
                parentManager.control.Refresh();
            }
        }

        public void FireMouseLeaveEvent(object sender, MouseEventArgs e)
        {
            renderEnterImage = false;
            if (mouseOver)
            {
                if (OnMouseLeave != null)
                {
                    OnMouseLeave(sender, e);
                }

                mouseOver = false;
                parentManager.control.Refresh();
            }
        }

        /// <summary>
        /// This is raised whatever visible or mouseOver hold.
        /// </summary>
        public void FireMouseClickEvent(object sender, MouseEventArgs e)
        {
            if (OnMouseClick != null)
            {
                OnMouseClick(sender, e);
            }
        }

        public void Render(Graphics graphics)
        {

            // A hidden object draws nothing; otherwise only the image matching renderEnterImage is
            // drawn, and only if it is set.
            if (!visible) return;

            if (renderEnterImage && mouseEnterImage != null)
            {
                graphics.DrawImage(mouseEnterImage, rect);
            }

            if (!renderEnterImage && mouseLeaveImage != null)
            {
                graphics.DrawImage(mouseLeaveImage, rect);
            }

        }
    }
}
