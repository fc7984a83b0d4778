/*
 * Declares the scroll bar orientation and the visual states for the bar and its arrow buttons.
 */
using System.Windows.Forms;

namespace CustomClasses
{
    #region Enums


    public enum ScrollBarOrientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    internal enum ScrollBarState : int
    {

        Normal = 0,
        Hot = 1,

        Active = 2,

        Pressed = 3,

        Disabled = 4,
    }


    internal enum ScrollBarArrowButtonState : int
    {
        UpNormal = 0,

        UpHot = 1,

        UpActive = 2,

        UpPressed = 3,

        UpDisabled = 4,

        /// <summary>
        /// Down states start at 5, so each equals its Up counterpart plus 5.
        /// </summary>
        DownNormal = 5,

        DownHot = 6,

        DownActive = 7,

        DownPressed = 8,

        DownDisabled = 9,
    }

    #endregion

}
