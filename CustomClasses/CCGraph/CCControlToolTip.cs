using System.Drawing;
using System.Windows.Forms;

namespace CustomClasses.CCGraph
{
    /// <summary>
    /// Tooltip of a control point on the sequence graph: the channel name as title and one row
    /// with the parameter and its value in mS.
    /// </summary>
    public class CCControlToolTip : CCControlToolTipTag
    {
        private Color parameterColor;

        public void SetLabels(string channelName, string parameterName, Color parameterColor, double parameterValue)
        {
            this.parameterColor = parameterColor;
            SetLabels(channelName, new string[] { string.Format("{0}: {1:0.#}mS", parameterName, parameterValue) });
            Invalidate();
        }

        /// <summary>
        /// Frames the tooltip in the parameter's colour, the colour of its marker on the graph.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(parameterColor, 2))
            {
                e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
            }
        }
    }
}
