using System;
using System.Collections.Generic;
using System.Drawing;

namespace CustomClasses.CCGraph
{
    /// <summary>
    /// Helper class used to draw 
    /// </summary>
    internal class _CCGraphHelper
    {
        #region True Draw Functions

        /// <summary>
        /// Outlines a 3x3 pixel box centred on (x, y); a rectangle of size 2 covers x-1 to x+1.
        /// </summary>
        internal static void DrawPoint(Graphics graphics, float x, float y, Color color)
        {
            using (Pen pen = new Pen(color))
            {
                graphics.DrawRectangle(pen, x - 1, y - 1, 2, 2);
            }
        }

        /// <summary>
        /// Same as DrawPoint but a 5x5 box.
        /// </summary>
        internal static void DrawDebugPoint(Graphics graphics, float x, float y, Color color)
        {
            using (Pen pen = new Pen(color))
            {
                graphics.DrawRectangle(pen, x-2, y-2, 4, 4);
            }
        }

        /// <summary>
        /// Fills a 6x6 square centred on the point and returns it with the corner truncated to
        /// whole pixels, e.g. (10.7, 4.2) gives (7, 1, 6, 6).
        /// </summary>
        internal static Rectangle DrawDraggablePoint(Graphics graphics, float x, float y, Color color)
        {
            Rectangle rect = new Rectangle((int)(x - 3), (int)(y - 3), 6, 6);
            
            using (Brush brush = new SolidBrush(color))
            {
                graphics.FillRectangle(brush, x - 3, y - 3, 6, 6);
            }
            return rect;
        }

        internal static void DrawTranslatedDebugRect(Graphics graphics, Point trans, Rectangle rect, Color color)
        {
            using (Pen pen = new Pen(color))
            {
                // Rectangle is a value type, so the caller's rect is not moved; only the drawn
                // copy is offset by trans.
                Rectangle newRect = new Rectangle(rect.X + trans.X, rect.Y + trans.Y, rect.Width, rect.Height);
                graphics.DrawRectangle(pen, newRect);
            }
        }

        internal static void DrawDebugRect(Graphics graphics, Rectangle rect, Color color)
        {
            using (Pen pen = new Pen(color))
            {
                graphics.DrawRectangle(pen, rect);
            }
        }

        internal static void DrawDebugRect(Graphics graphics, Rectangle rect, int lineWidth, Color color)
        {
            using (Pen pen = new Pen(color, lineWidth))
            {
                graphics.DrawRectangle(pen, rect);
            }
        }

        internal static void DrawVLine(Graphics graphics, float x, float y, float length, int lineWidth, Color color)
        {
            using (Pen pen = new Pen(color, lineWidth))
            {
                // Draws downward from y when length is positive.
                graphics.DrawLine(pen, x, y, x, y + length);
            }
        }

        internal static void DrawLine(Graphics graphics, float x, float y, float x2, float y2, int lineWidth, Color color, CCScrollingGraph.LinePattern linePattern)
        {
            using (Pen pen = new Pen(color, lineWidth))
            {
                // Any pattern not listed keeps the pen's default solid style.
                switch (linePattern)
                {
                    case CCScrollingGraph.LinePattern.Dash: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
                    case CCScrollingGraph.LinePattern.Dot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                    case CCScrollingGraph.LinePattern.DashDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                    case CCScrollingGraph.LinePattern.DashDotDot: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
                    case CCScrollingGraph.LinePattern.Solid: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid; break;
                }
                graphics.DrawLine(pen, x, y, x2, y2);
            }
        }

        #endregion //True Draw Functions

        /// <summary>
        /// Returns the two clipped end points, or null when the line lies wholly outside rect.
        /// </summary>
        internal static List<PointDType> ClipLine(PointDType p0, PointDType p1, Rectangle rect)
        {
            return CohenSutherland.CohenSutherlandLineClip(rect, p0.InvertY(), p1.InvertY());  
        }

        /// <summary>
        /// Euclidean distance, e.g. (0,0) to (3,4) is 5.
        /// </summary>
        public static double DistancePointToPoint(Point p1, Point p2)
        {
            double dx = p1.X - p2.X;
            double dy = p1.Y - p2.Y;
            double distance = Math.Sqrt(dx*dx + dy*dy);

            return distance;
        }

        /// <summary>
        /// A consistant data type for better referance of points, Allows double precision points over simple int's of classic Point objects
        /// </summary>
        public class PointDType
        {
            /// <summary>
            /// Public mutable fields, so a point passed around can be changed in place by any
            /// holder.
            /// </summary>
            public double X;
            public double Y;
            private PointF pointf;

            public PointDType(double x, double y)
            {
                this.X = x;
                this.Y = y;
            }

            public PointDType()
            {
            }

            /// <summary>
            /// Narrows both coordinates to float; PointF is a struct, so the caller gets a copy of
            /// the cached field.
            /// </summary>
            public PointF ToPointF()
            {
                pointf.X = (float)this.X;
                pointf.Y = (float)this.Y;
                return pointf;
            }

            public bool IsContained(Rectangle rect)
            {
                // Coordinates are truncated toward zero, and Rectangle.Contains excludes the right
                // and bottom edges.
                return rect.Contains((int)this.X, (int)this.Y);
            }

            public PointDType InvertY()
            {
                return new PointDType(this.X, this.Y);
            }
        }

        private class CohenSutherland
        {
            private const byte INSIDE = 0; // 0000
            private const byte LEFT = 1;   // 0001
            private const byte RIGHT = 2;  // 0010
            private const byte BOTTOM = 4; // 0100
            private const byte TOP = 8;    // 1000

            /// <summary>
            /// Edges are inclusive: a point exactly on Right or Bottom gets no bit set. TOP and
            /// BOTTOM follow a y-up reading, so TOP is set for y past rect.Bottom.
            /// </summary>
            private static byte ComputeOutCode(Rectangle rect, double x, double y)
            {
                byte code = INSIDE;  // initialised as being inside of [[clip window]]

                if (x < rect.Left)          // to the left of clip window
                    code |= LEFT;
                else if (x > rect.Right)     // to the right of clip window
                    code |= RIGHT;
                if (y > rect.Bottom)     // above the clip window
                    code |= TOP;
                else if (y < rect.Top)   // below the clip window
                    code |= BOTTOM;

                return code;
            }

            // Cohen–Sutherland clipping algorithm clips a line from
            // P0 = (x0, y0) to P1 = (x1, y1) against a rastangle with
            // diagonal from (xmin, ymin) to (xmax, ymax).
            public static List<PointDType> CohenSutherlandLineClip(Rectangle rect, PointDType p0, PointDType p1)
            {
                // Outcodes for P0, P1, and whatever point lies outside the clip rastangle
                double x0 = p0.X, y0 = p0.Y;
                double x1 = p1.X, y1 = p1.Y;

                byte outCode0 = ComputeOutCode(rect, x0, y0);
                byte outCode1 = ComputeOutCode(rect, x1, y1);
                bool accept = false;

                while (true)
                {
                    // Both codes zero means both ends are inside, so the current segment is kept
                    // as is. A shared bit means both ends lie beyond the same edge, so the line is
                    // dropped.
                    if ((outCode0 | outCode1) == 0)
                    {
                        accept = true;
                        break;
                    }
                    else if ((outCode0 & outCode1) != 0) break;
                    else
                    {
                        // failed both tests, so calculate the line segment to clip
                        // from an outside point to an intersection with clip edge
                        double x = double.NaN;
                        double y = double.NaN;

                        // At least one endpoint is outside the clip rectangle; pick it.
                        byte outCodeOut = outCode0 != 0 ? outCode0 : outCode1;

                        // Now find the intersection point;
                        // use formulas:
                        //   slope = (y1 - y0) / (x1 - x0)
                        //   x = x0 + (1 / slope) * (ym - y0), where ym is ymin or ymax
                        //   y = y0 + slope * (xm - x0), where xm is xmin or xmax
                        // No need to worry about divide-by-zero because, in each case, the
                        // outcode bit being tested guarantees the denominator is non-zero
                        if ((outCodeOut & TOP) != 0) // point is above the clip window
                        {
                            // E.g. rect (0,0,10,10), p0 (5,5), p1 (5,20): p1 has TOP, so it moves
                            // to (5,10) and the loop then accepts (5,5)-(5,10).
                            x = x0 + (x1 - x0) * (rect.Bottom - y0) / (y1 - y0);
                            y = rect.Bottom;
                        }
                        else if ((outCodeOut & BOTTOM) != 0) // point is below the clip window
                        {
                            x = x0 + (x1 - x0) * (rect.Top - y0) / (y1 - y0);
                            y = rect.Top;
                        }
                        else if ((outCodeOut & RIGHT) != 0)  // point is to the right of clip window
                        {
                            y = y0 + (y1 - y0) * (rect.Right - x0) / (x1 - x0);
                            x = rect.Right;
                        }
                        else if ((outCodeOut & LEFT) != 0)   // point is to the left of clip window
                        {
                            y = y0 + (y1 - y0) * (rect.Left - x0) / (x1 - x0);
                            x = rect.Left;
                        }

                        // Now we move outside point to intersection point to clip
                        // and get ready for next pass.
                        if (outCodeOut == outCode0)
                        {
                            // Only the end point chosen as outside is moved, and its code is
                            // recomputed before the next pass.
                            x0 = x;
                            y0 = y;
                            outCode0 = ComputeOutCode(rect, x0, y0);
                        }
                        else
                        {
                            x1 = x;
                            y1 = y;
                            outCode1 = ComputeOutCode(rect, x1, y1);
                        }
                    }
                }

                // Clipped coordinates may be fractional and are returned as doubles.
                return accept ? new List<PointDType> { new PointDType(x0, y0), new PointDType(x1, y1) } : null;
            }
        }
    }
}
