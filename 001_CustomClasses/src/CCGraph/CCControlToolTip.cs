using System.Drawing;

namespace CustomClasses.CCGraph
{
    /// <summary>
    /// Tooltip of a control point on the sequence graph: the channel name as title and one row
    /// with the parameter and its value in mS.
    /// </summary>
    public class CCControlToolTip : CCControlToolTipTag
    {
        public void SetLabels(string channelName, string parameterName, Color parameterColor, double parameterValue)
        {
            SetLabels(channelName, new string[] { string.Format("{0}: {1:0.#}mS", parameterName, parameterValue) });
            Invalidate();
        }
    }
}
