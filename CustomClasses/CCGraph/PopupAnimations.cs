using System;

using System.Windows.Forms;

using System.Drawing.Drawing2D;



using static CustomClasses.CCGraph._CCGraphSequenceTagTimeBased;

namespace CustomClasses.CCGraph
{
    #region Enumeration Types

    /// <summary>
    /// Values combine bitwise: for example Slide | LeftToRight = 262144 + 1 = 262145. The direction
    /// flags take the low bits 1 to 16, and the effect flags take separate high bits.
    /// </summary>
    [Flags]
    public enum PopupAnimations
    {
        /// <summary>
        /// Because None has no bits set, HasFlag(None) is true for every value, so test for None
        /// with ==.
        /// </summary>
        None = 0,

        //
        // Summary:
        //     Animates the form from left to right.
        LeftToRight = 1,
        //
        // Summary:
        //     Animates the form from right to left.
        RightToLeft = 2,
        //
        // Summary:
        //     Animates the form from top to bottom.
        TopToBottom = 4,
        //
        // Summary:
        //     Animates the form from bottom to top.
        BottomToTop = 8,
        //
        // Summary:
        //     Animates the form by rolling from the center out.
        Center = 16,
        //
        // Summary:
        //     Animates the form from right to left or from left to right, depending on the
        //     opening direction of the form and whether the System.Windows.Forms.Form.RightToLeft
        //     property is set to System.Windows.Forms.RightToLeft.Yes. This flag can be used
        //     only in combination with one or more of the other flags.
        Slide = 262144,
        //
        // Summary:
        //     Causes the form to fade in from transparent to opaque.
        Blend = 524288,
        //
        // Summary:
        //     Causes the form to appear to roll in from the edge of the screen.
        Roll = 1048576,
        //
        // Summary:
        //     An animation effect specified from user settings from Control Panel.
        SystemDefault = 2097152
    }
    #endregion
}
