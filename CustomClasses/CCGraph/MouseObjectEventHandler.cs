/*
 * Declares a delegate for mouse events with sender and mouse arguments.
 */
using System.Windows.Forms;

namespace CustomClasses.CCGraph
{
    public delegate void MouseObjectEventHandler(object sender, MouseEventArgs e);
}
