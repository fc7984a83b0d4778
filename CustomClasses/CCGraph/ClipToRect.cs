/*
 * Static helpers that clip and test integer points and rectangles against a bounds rectangle; each
 * method stands alone.
 */
using System;
using System.Drawing;

namespace CustomClasses.CCGraph
{
    internal static class ClipToRect
    {
        public static Rectangle ClipRectToRect(Rectangle rectToClip, Rectangle boundsRect)
        {
            // E.g. (5,5,20,20) against (0,0,10,10) gives (5,5,5,5), and (-5,0,20,5) gives
            // (0,0,10,5): width runs from the clipped Left to the clipped Right.
            return Rectangle.FromLTRB(
                rectToClip.X < boundsRect.X ? boundsRect.X : rectToClip.X,
                rectToClip.Y < boundsRect.Y ? boundsRect.Y : rectToClip.Y,
                rectToClip.Right > boundsRect.Right ? boundsRect.Right : rectToClip.Right,
                rectToClip.Bottom > boundsRect.Bottom ? boundsRect.Bottom : rectToClip.Bottom);
        }

        /// <summary>
        /// Only the low side is clamped: X or Y below the bounds' left or top is raised to it,
        /// while values past the right or bottom pass through unchanged.
        /// </summary>
        public static Point ClipPointToRect(Point pointToClip, Rectangle boundsRect)
        {
            return new Point()
            {
                X = pointToClip.X < boundsRect.X ? boundsRect.X : pointToClip.X,
                Y = pointToClip.Y < boundsRect.Y ? boundsRect.Y : pointToClip.Y
            };
        }

        public static bool IsPointInRect(Point pointToTest, Rectangle boundsRect)
        {
            return boundsRect.Contains(pointToTest);
        }

        public static bool IsRectInRect(Rectangle rectToTest, Rectangle boundsRect)
        {
            // True when either the top-left or the bottom-right corner lies inside. Contains
            // excludes the right and bottom edges, so a rect equal to the bounds passes only
            // through its top-left corner.
            return boundsRect.Contains(rectToTest.Location) || boundsRect.Contains(new Point(rectToTest.Right, rectToTest.Bottom));
        }

        public static bool IsRectInVerticalLimits(Rectangle rectToTest, Rectangle boundsRect)
        {
            // Checks the left and right edges only, both inclusive.
            return rectToTest.Left >= boundsRect.Left && !(rectToTest.Right > boundsRect.Right);
        }

        public static bool IsRectInHorizontalLimits(Rectangle rectToTest, Rectangle boundsRect)
        {
            return rectToTest.Top >= boundsRect.Top && !(rectToTest.Bottom > boundsRect.Bottom);
        }

        public static bool IsPointInHorizontalLimits(Point pointToTest, Rectangle boundsRect)
        {
            // Bottom is inclusive here, unlike IsPointInRect, whose Contains excludes it.
            return pointToTest.Y >= boundsRect.Top && !(pointToTest.Y > boundsRect.Bottom);
        }
    }
}
