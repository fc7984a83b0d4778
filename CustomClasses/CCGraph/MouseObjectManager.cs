/*
 * Hit-tests a control's mouse events against a list of MouseObject rectangles. The owner wires its
 * MouseDown, MouseMove and MouseUp handlers to the matching methods and calls Render from its
 * paint code. Each item's press mark is shared between MouseDown and MouseUp.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CustomClasses.CCGraph
{
    /// <summary>
    /// Holds the image buttons of one control: the control passes its mouse events in, and the
    /// manager fires enter, leave and click on the objects under the mouse.
    /// </summary>
    public class MouseObjectManager
    {
        public Control control;
        private List<MouseObject> mouseObjectList = new List<MouseObject>();

        public MouseObjectManager(Control control)
        {
            this.control = control;
        }

        public MouseObject Add(MouseObject mouseObject)
        {
            // The item gets a back-reference to this manager before joining the list. It is
            // returned so that a caller can add it and keep it in one expression.
            mouseObject.parentManager = this;
            mouseObjectList.Add(mouseObject);
            return mouseObject;
        }

        /// <summary>
        /// Every item with this name gets the rectangle, so duplicates move together; an unknown
        /// name changes nothing.
        /// </summary>
        public void SetMouseObjectRect(string name, Rectangle rect)
        {
            foreach (MouseObject mouseObject in mouseObjectList)
            {
                if (mouseObject.name == name)
                {
                    mouseObject.rect = rect;
                }
            }
        }

        public void MouseDown(object sender, MouseEventArgs e)
        {
            foreach (MouseObject mouseObject in mouseObjectList)
            {
                // Every press overwrites all marks, and hidden items are never marked.
                mouseObject.mouseDown = mouseObject.visible && mouseObject.rect.Contains(e.Location);
            }
        }

        public void MouseMove(object sender, MouseEventArgs e)
        {
            foreach (MouseObject mouseObject in mouseObjectList)
            {
                // Every item gets one of the two calls on every move, not only when the pointer
                // crosses its edge.
                if (mouseObject.visible && mouseObject.rect.Contains(e.Location))
                {
                    mouseObject.FireMouseEnterEvent(sender, e);
                }
                else
                {
                    mouseObject.FireMouseLeaveEvent(sender, e);
                }
            }
        }

        /// <summary>
        /// A click is a release over the object the button went down on.
        /// </summary>
        public void MouseUp(object sender, MouseEventArgs e)
        {
            foreach (MouseObject mouseObject in mouseObjectList)
            {
                // The mark is cleared after every release, so a press that ends outside the item
                // produces no later click.
                if (mouseObject.mouseDown && mouseObject.rect.Contains(e.Location))
                {
                    mouseObject.FireMouseClickEvent(sender, e);
                }
                mouseObject.mouseDown = false;
            }
        }

        public void Render(Graphics graphics)
        {
            foreach (MouseObject mouseObject in mouseObjectList)
            {
                // Items draw in the order added, so later items paint over earlier ones where they
                // overlap.
                mouseObject.Render(graphics);
            }
        }
    }
}
