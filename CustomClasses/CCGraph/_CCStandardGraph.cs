/*
 * Draws a line graph on a WinForms user control: a framed plot area with alternating shaded
 * columns, labelled x and y grid lines, axis captions, and each series as points joined by lines.
 * Series holds DataPair points, and SeriesManager combines all series into min/max bounds
 * (SeriesInfo) and holds the axis range (AxisInfo). DrawAxis and DrawSeries both read that range
 * to map data to pixels, so it must be set before they run, as OnPaint does. Points tied to a
 * MouseGrabPoint are drawn as filled squares, and their pixel rectangle is written back on each
 * paint. Holding the left button starts a timer that shows a magnify control after ZOOM_MODE_MS,
 * and releasing the button hides it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomClasses.CCGraph
{
    public partial class _CCStandardGraph : UserControl
    {
        #region _CCStandardGraph Internal members and constructor

        //
        // this is the code for the main graph control
        //

        const int graphAreaLeftMargin = 60;
        /// <summary>
        /// Together with the 60 px left margin, these inset the plot from the control edges. The
        /// left side holds the 20 px vertical caption strip and the 40 px wide y tick labels. The
        /// bottom holds the 20 px x tick labels under the plot and the 20 px x caption along the
        /// frame's bottom.
        /// </summary>
        const int graphAreaTopMargin = 20;
        const int graphAreaRightMargin = 20;
        const int graphAreaBottomMargin = 60;
        /// <summary>
        /// Milliseconds the left button must stay down before a timer tick switches zoom mode on.
        /// </summary>
        const int ZOOM_MODE_MS = 2000 ;
        const int MOUSE_X_MOVE_THRESHOLD = 10;

        // other hard coded items
        Font axisFont;

       // graph controls
        _CCGraphMagnifyZoom graphAxisZoom;

        // mouse controls
        private Point mouseLocation;

        #region axis options
        bool showSideMargins = false;
        bool showYAxis = true;
        bool showXAxis = true;

        string xAxisLabel = "xAxis Label";
        string yAxisLabel = "yAxis Label";

        Color axisLabelColor = Color.FromArgb(70, 70, 70);
        Color axisXColumn1Color = Color.FromArgb(222, 222, 222);
        Color axisXColumn2Color = Color.FromArgb(239, 239, 239);
        Color axisGridColor = Color.FromArgb(198, 198, 198);
        Color axisXYMainColor = Color.FromArgb(132, 132, 132);


        /// <summary>
        /// Holds every series and the current axis range; OnPaint, DrawAxis and DrawSeries all read
        /// this one instance.
        /// </summary>
        SeriesManager seriesManager = new SeriesManager();
        /// <summary>
        /// Grab points registered here are the same objects linked from DataPair.mouseGrabPoint, so
        /// a grab point can be reached from either side.
        /// </summary>
        MouseGrabPointManager mouseGrabPointManager = new MouseGrabPointManager();

        #endregion

        public _CCStandardGraph()
        {
            InitializeComponent();
            axisFont = new Font("Arial Narrow", 8.25f, FontStyle.Bold);
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes OnPaint draw the
            // whole control into an off-screen buffer, with no separate background erase.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // The timer only raises Tick once MouseDown has set its interval and started it.
            mouseLeftPressedTimer.Tick += new EventHandler(mouseLeftPressedTimer_Tick);

            // temp test after cleaning up code
            Series series = new Series();
            series.seriesColor = Color.Red;
            series.lineWidth = 2;
            series.Add(new DataPair(0.0f, 0.0f));
            // The grab point is registered with the manager and then linked both ways by the
            // DataPair constructor; eHorizontal is stored on it as its constraint.
            series.Add(new DataPair(0.5f, 0.0f, mouseGrabPointManager.AddMouseGrabPoint(new MouseGrabPoint( eMouseGrabConstraint.eHorizontal))));
            series.Add(new DataPair(0.8f, 2.0f));
            series.Add(new DataPair(1.0f, 2.0f));

            // AddSeries also recomputes the combined bounds, although OnPaint later replaces the
            // axis range with fixed values.
            seriesManager.AddSeries(series);
        }
        #endregion

        #region series data

        /// <summary>
        /// One plotted sample; mouseGrabPoint is null for an ordinary point and set for one drawn
        /// as a draggable square.
        /// </summary>
        public class DataPair
        {
            public float x;
            public float y;
            public MouseGrabPoint mouseGrabPoint;
            public DataPair(float x, float y)
            {
                this.x = x;
                this.y = y;
                mouseGrabPoint = null;
            }
            /// <summary>
            /// Links the grab point back to this pair, so the mouseGrabPoint argument must not be
            /// null, or the last line throws NullReferenceException.
            /// </summary>
            public DataPair(float x, float y, MouseGrabPoint mouseGrabPoint)
            {
                this.x = x;
                this.y = y;
                this.mouseGrabPoint = mouseGrabPoint;
                mouseGrabPoint.dataPair = this;
            }
        }

        public class Series 
        {
            public void Add(DataPair dataPair)
            {
                dataPairList.Add(dataPair);
            }

            /// <summary>
            /// Linear scan; on an empty list the seed float.MinValue is returned unchanged, and the
            /// Min methods likewise return float.MaxValue.
            /// </summary>
            public float MaxX()
            {
                float maxValue = float.MinValue;
                foreach (DataPair pair in dataPairList)
                {
                    if (pair.x > maxValue)
                        maxValue = pair.x;
                }
                return maxValue;
            }
            public float MaxY()
            {
                float maxValue = float.MinValue;
                foreach (DataPair pair in dataPairList)
                {
                    if (pair.y > maxValue)
                        maxValue = pair.y;
                }
                return maxValue;
            }
            public float MinX()
            {
                float minValue = float.MaxValue;
                foreach (DataPair pair in dataPairList)
                {
                    if (pair.x < minValue)
                        minValue = pair.x;
                }
                return minValue;
            }
            public float MinY()
            {
                float minValue = float.MaxValue;
                foreach (DataPair pair in dataPairList)
                {
                    if (pair.y < minValue)
                        minValue = pair.y;
                }
                return minValue;
            }

            /// <summary>
            /// Sorts dataPairList in place. List.Sort is not stable, so pairs with equal x may
            /// change their relative order. DrawSeries calls this on every paint so that lines join
            /// neighbours in x order.
            /// </summary>
            public void SortByX()
            {
                dataPairList.Sort(ComparePairs);
            }

            /// <summary>
            /// Compares by x only, returning -1, 1 or 0; y plays no part.
            /// </summary>
            private static int ComparePairs(DataPair pairX, DataPair pairY)
            {
                if (pairX.x < pairY.x)
                    return -1;
                else if (pairX.x > pairY.x)
                    return 1;
                else
                    return 0;
            }


            #region autoscale
            // return distance for next marker on x axis
            public float AutoAxisXDelta()
            {
                return 5;
            }
            // return min for axis x
            public float AutoAxisXMin()
            {
                // get span
                float span = MaxX() - MinX();

                double logSpan = Math.Log10(span);
                logSpan--;
                double factor = Math.Pow(10, logSpan);


                return 5;
            }
            // return max for axis x
            public float AutoAxisXMax()
            {
                return 5;
            }
            #endregion

            // data for this series
            public Color seriesColor = Color.Brown;
            /// <summary>
            /// Points stay in insertion order until SortByX reorders them.
            /// </summary>
            public List<DataPair> dataPairList = new List<DataPair>();

            // these attributes define how this series is shown
            public float lineWidth ;
            public bool showMarkers = true;
        }

        /// <summary>
        /// Combined data bounds over every series, filled by CalculateSeriesInfo; each span is max
        /// minus min.
        /// </summary>
        public class SeriesInfo
        {
            public float valueXMin;
            public float valueXMax;
            public float valueXSpan;
            public float valueYMin;
            public float valueYMax;
            public float valueYSpan;
        }

        /// <summary>
        /// The range drawn on screen; DrawAxis and DrawSeries divide the plot size by the X and Y
        /// spans, so a zero span gives an infinite scale.
        /// </summary>
        public class AxisInfo
        {
            public float axisXMin;
            public float axisXMax;
            public float axisXSpan;
            public float axisYMin;
            public float axisYMax;
            public float axisYSpan;
        }

        public class SeriesManager
        {
            public List<Series> seriesList = new List<Series>();
            public SeriesInfo seriesInfo = new SeriesInfo();
            public AxisInfo axisInfo = new AxisInfo();

            /// <summary>
            /// Sets the axis range to exactly the data bounds, with no padding, recomputing them
            /// first; it returns the shared axisInfo object, not a copy.
            /// </summary>
            public AxisInfo AxisUseSeriesData()
            {
                CalculateSeriesInfo();

                axisInfo.axisXMin = seriesInfo.valueXMin;
                axisInfo.axisXMax = seriesInfo.valueXMax;
                axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;

                axisInfo.axisYMin = seriesInfo.valueYMin;
                axisInfo.axisYMax = seriesInfo.valueYMax;
                axisInfo.axisYSpan = axisInfo.axisYMax - axisInfo.axisYMin;

                return axisInfo;
            }

            /// <summary>
            /// Sets the axis range from the caller's values without checking that min is below max;
            /// like AxisUseSeriesData, it changes and returns the shared axisInfo.
            /// </summary>
            public AxisInfo AxisUseUserData(float axisXMin, float axisXMax,
                float axisYMin, float axisYMax)
            {
                axisInfo.axisXMin = axisXMin;
                axisInfo.axisXMax = axisXMax;
                axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;

                axisInfo.axisYMin = axisYMin;
                axisInfo.axisYMax = axisYMax;
                axisInfo.axisYSpan = axisInfo.axisYMax - axisInfo.axisYMin;

                return axisInfo;
            }

            /// <summary>
            /// Two passes fold each series' extremes into the combined bounds, seeded with the
            /// opposite extremes. With no series, or only empty ones, the mins stay float.MaxValue
            /// and the maxes float.MinValue. The span then computes as float.MinValue -
            /// float.MaxValue, which overflows to negative infinity.
            /// </summary>
            public void CalculateSeriesInfo()
            {
                seriesInfo.valueXMin = float.MaxValue;
                seriesInfo.valueXMax = float.MinValue;

                float value;
                foreach(Series series in seriesList)
                {
                    value = series.MaxX();
                    if( value > seriesInfo.valueXMax)
                        seriesInfo.valueXMax = value;

                    value = series.MinX();
                    if (value < seriesInfo.valueXMin)
                        seriesInfo.valueXMin = value;
                }
                seriesInfo.valueXSpan = seriesInfo.valueXMax - seriesInfo.valueXMin;


                seriesInfo.valueYMin = float.MaxValue;
                seriesInfo.valueYMax = float.MinValue;
                foreach (Series series in seriesList)
                {
                    value = series.MaxY();
                    if (value > seriesInfo.valueYMax)
                        seriesInfo.valueYMax = value;

                    value = series.MinY();
                    if (value < seriesInfo.valueYMin)
                        seriesInfo.valueYMin = value;
                }
                seriesInfo.valueYSpan = seriesInfo.valueYMax - seriesInfo.valueYMin;

            }

            /// <summary>
            /// Appending keeps the draw order: later series are painted over earlier ones.
            /// </summary>
            public void AddSeries(Series series)
            {
                seriesList.Add(series);
                CalculateSeriesInfo();
            }

        }
        #endregion

        #region mouse grab

        public enum eMouseGrabConstraint
        {
            eNone = 0,
            eHorizontal,
            eVertical
        };

        /// <summary>
        /// Pairs a draggable point with its on-screen area. pixelRect is refreshed by DrawSeries on
        /// each paint and stays Rectangle.Empty until the first paint.
        /// </summary>
        public class MouseGrabPoint
        {
            public DataPair dataPair;
            public Rectangle pixelRect;
            public bool grabbed = false;
            public eMouseGrabConstraint grabConstraint = eMouseGrabConstraint.eNone;

            public MouseGrabPoint(eMouseGrabConstraint grabConstraint)
            {
                this.grabConstraint = grabConstraint;
            }
        }

        class MouseGrabPointManager
        {
            public List<MouseGrabPoint> mouseGrabPointList = new List<MouseGrabPoint>();

            /// <summary>
            /// Returns its argument so that registration can be nested inside a DataPair
            /// constructor call, as the constructor does.
            /// </summary>
            public MouseGrabPoint AddMouseGrabPoint(MouseGrabPoint mouseGrabPoint)
            {
                mouseGrabPointList.Add(mouseGrabPoint);
                return mouseGrabPoint;
            }
        }
        #endregion

        #region Graph Draw

        /// <summary>
        /// Paints back to front: frame, captions, plot outline, then the axis range is fixed before
        /// DrawAxis fills columns and grid lines over the plot, and series come last so they sit on
        /// top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // draw the control's frame rectangle
            Rectangle frameRec = new Rectangle(0, 0, Bounds.Width - 1, Bounds.Height - 1);
            // The frame is one pixel smaller than the control because DrawRectangle covers width +
            // 1 pixels; otherwise the right and bottom edges would fall outside.
            using( Pen pen = new Pen(Color.LightGray))
            {
                graphics.DrawRectangle(pen, frameRec);
            }

            // draw the xAxisLabel & the yAxisLabel
            DrawAxisLabels(graphics, frameRec);


            // draw the graph backdrop rectangle
            Rectangle graphRect = new Rectangle(graphAreaLeftMargin, graphAreaTopMargin,
                Bounds.Width - graphAreaRightMargin - graphAreaLeftMargin,
                Bounds.Height - graphAreaBottomMargin - graphAreaTopMargin);
            // For a 400 x 300 control the plot area is 320 x 220 at (60, 20); this outline is
            // later painted over by DrawAxis's columns and border.
            using( Pen pen = new Pen(Color.LightBlue))
            {
                graphics.DrawRectangle(pen, graphRect);
            }

            //
            // this is all test code
            //

            seriesManager.AxisUseUserData(0, 1, 0, 2.5f);

            // draw the axis
            DrawAxis(graphics, graphRect);

            // draw series
            foreach(Series series in seriesManager.seriesList)
            {
                // Each call re-sorts the series and updates the grab-point rectangles, so changed
                // series data shows on the next paint.
                DrawSeries(graphics, series, graphRect);
            }
        }

        #region graph support methods
        // supports of a graph control
        void DrawAxis(Graphics graphics, Rectangle graphRect)
        {
            // draw over lapping columns, background/alternating values
            // draw in between graph line (frameRect)

            // Get the width of the vertical strips.
            float graph_wid = graphRect.Width;

            // Get the height of the horizontal strips.
            float graph_hgt = graphRect.Height;
            float rect_left = graphRect.X;
            float rect_top = graphRect.Y;

            #region x_axis

            float y_min = seriesManager.axisInfo.axisYMin;
            float y_max = seriesManager.axisInfo.axisYMax;
            float xmin = seriesManager.axisInfo.axisXMin;
            float xmax = seriesManager.axisInfo.axisXMax;

            float xmax_min = xmax - xmin;
            float ymax_min = y_max - y_min;

            // Pixels per data unit. With the fixed range 0..1 by 0..2.5 and a 320 x 220 plot,
            // x_scale is 320 and y_scale is 88.
            float x_scale = graph_wid / xmax_min;
            float y_scale = graph_hgt / ymax_min;

            int i;

            // One column per whole 40 px of plot width, made even: 300 px gives 7, which becomes
            // 8.
            float majorXDivisions = (int)(graph_wid / 40.0f);

            // make majorDivisions even
            if (((int)majorXDivisions & 0x01) == 1)
                majorXDivisions++;

            // Tick values start at xmin and grow in equal steps, majorXDivisions + 1 of them, so
            // the last reaches xmax. For example, 8 divisions over 0..1 give 0, 0.125, and so on
            // up to 1.0, built by repeated addition.
            List<float> xList = new List<float>();

            float delta = xmin;
            float xIncrement = xmax_min / majorXDivisions;
            for (i = 0; i < majorXDivisions + 1; i++)
            {
                xList.Add(delta);
                delta += xIncrement;
            }


            // x is data-Axis dependent
            // y is graphRect dependent
            int valxPixel;
            int valyPixel;


            List<float> yList = new List<float>();

            // draw column
            i = 0;
            // For each tick this fills one alternating column from its pixel to the next tick's,
            // then draws its grid line, a dot and a value label below the plot's bottom edge.
            for (i = 0; i < majorXDivisions + 1; i++ )
			{
				delta += xIncrement;
                
                // pixel calcs for x
                valxPixel = (int)((xList[i] - xmin) * x_scale);

                // pixel calcs for y
                valyPixel = 0;  // 0 = top
                // valyPixel is the plot's bottom row in local terms (height minus 0); adding
                // rect_top below gives screen row 240 for a 220 px plot at top 20.
                valyPixel = (int)(graph_hgt - valyPixel);

                valxPixel = (int)(valxPixel + rect_left);
                valyPixel = (int)(valyPixel + rect_top);

                int width = 0;
                // Even ticks use column colour 1 and odd ticks colour 2, which gives the
                // alternating strips.
                Color columnColor = (0 == (i & 0x01)) ? axisXColumn1Color : axisXColumn2Color;
                // The last tick has no next tick, so its width runs to the plot's right edge; when
                // the tick sits at xmax that width is 0 and the fill draws nothing.
                if (i + 1 > xList.Count - 1)
                {
                    width = (int)(graph_wid - (valxPixel - rect_left));
                }
                else
                {
                    int nextValxPixel;
                    nextValxPixel = (int)((xList[i + 1] - xmin) * x_scale);
                    // valxPixel already includes rect_left, so it is taken off again to get a
                    // width in plot-local pixels: ticks at local 40 and 80 give a width of 40.
                    width = (int)(nextValxPixel - (valxPixel - rect_left));
                }

                // ok, we have enough info for a rectangle
                Rectangle r = new Rectangle(valxPixel, (int)rect_top, width, (int)graph_hgt);

                using (Brush brush = new SolidBrush(columnColor))
                {
                    graphics.FillRectangle(brush, r);
                }

                // draw axisGridColor separator
                using( Pen gridPen = new Pen(axisGridColor))
                    graphics.DrawLine(gridPen, new Point(valxPixel, (int)rect_top), new Point(valxPixel, (int)(graph_hgt + rect_top)));


                DrawPoint(graphics, valxPixel, valyPixel, Color.DarkGreen);

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;


                using ( SolidBrush brush = new SolidBrush(axisLabelColor))
                {
                    // The 40 x 20 box is centred horizontally on the tick and starts at the plot's
                    // bottom row, so the text sits just below the plot.
                    Rectangle rectText = new Rectangle(valxPixel - 20, valyPixel, 40, 20);
                    string s = string.Format("{0:0.00}", xList[i]);
                    graphics.DrawString(s, axisFont, brush, rectText, format); 
                }
                format.Dispose();
            }
            #endregion

            #region y_axis
            // One grid line per whole 30 px of height. A 220 px plot gives 7, so the loop below
            // runs for i = 0..7 and the last line is the axis maximum.
            float majorYDivisions = (int)(graph_hgt / 30.0f);


            // create Y delta's
            List<float> dyList = new List<float>();
            delta = y_min;
            // With 7 divisions over 0..2.5 the step is about 0.357, so the lines are labelled
            // 0.00, 0.36, 0.71 and so on up to 2.50.
            float dyIncrement = ymax_min / majorYDivisions;
            for (i = 0; i < majorYDivisions + 1; i++)
            {
                dyList.Add(delta);
                delta += dyIncrement;
            }


            // draw + label delta's
            List<float> ydList = new List<float>();
            i = 0;
            // Each line spans the full plot width at the value's row; values grow upward because
            // the row is measured from the bottom.
            for (i = 0; i < majorYDivisions + 1; i++)
            {
                delta += dyIncrement;
                

                // pixel calcs for x
                valxPixel = 0; // 0 ... x uses full width
	            valxPixel = (int)(valxPixel + rect_left);
	            // pixel calcs for y
	            valyPixel = (int)((dyList[i] - y_min) * y_scale);
	            // Flips the axis, because screen y grows downward: y_min lands on the bottom row
	            // and y_max on the top. For example, 0.357 maps to 220 - 31 = 189, then 209 on
	            // screen.
	            valyPixel = (int)(graph_hgt - valyPixel);
	            valyPixel = (int)(valyPixel + rect_top);

                // draw x delta-rule line
                using( Pen gridPen = new Pen(axisGridColor))
	                graphics.DrawLine(gridPen, new Point(valxPixel, valyPixel), new Point((int)(valxPixel + graph_wid), valyPixel));

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                using ( SolidBrush brush = new SolidBrush(axisLabelColor))
                {
                    // The 40 x 20 box ends at the plot's left edge and is centred on the line, so
                    // the labels fill the 40 px just left of the plot.
                    Rectangle rectText = new Rectangle(valxPixel - 40, valyPixel - 10, 40, 20);
                    string s = string.Format("{0:0.00}", dyList[i]);
                    graphics.DrawString(s, axisFont, brush, rectText, format); 
                }
                format.Dispose();
            }
            #endregion

            // border around the graph
            using( Pen pen = new Pen(axisXYMainColor))
            {
                // Drawn last so that the main border covers the column edges and the ends of the
                // grid lines.
                graphics.DrawRectangle(pen, graphRect);
            }
        }

        // draws series in graph area, interval methods
        /// <param name="graphics"></param>
        /// <param name="graphRect"></param>
        /// <param name="series"></param>
        void DrawSeries(Graphics graphics, Series series, Rectangle graphRect)
        {
            // Get the width of the vertical strips.
            float graph_wid = graphRect.Width;

            // Get the height of the horizontal strips.
            float graph_hgt = graphRect.Height;
            float rect_left = graphRect.X;
            float rect_top = graphRect.Y;

            float y_min = seriesManager.axisInfo.axisYMin;
            float y_max = seriesManager.axisInfo.axisYMax;
            float xmin = seriesManager.axisInfo.axisXMin;
            float xmax = seriesManager.axisInfo.axisXMax;

            float xmax_min = xmax - xmin;
            float ymax_min = y_max - y_min;

            // Uses the same mapping as DrawAxis, from the same shared axis range, so points line
            // up with the grid.
            float x_scale = graph_wid / xmax_min;
            float y_scale = graph_hgt / ymax_min;

            // ensure order in the series
            series.SortByX();

            int valxPixel;
            int valyPixel;
            for (int i = 0; i < series.dataPairList.Count; i++)
            {
                // For point (0.8, 2.0) in a 320 x 220 plot at (60, 20), x gives 0.8 * 320 = 256,
                // plus 60 = 316. y gives 2.0 * 88 = 176, flipped to 44 and shifted to 64.
                valxPixel = (int)((series. dataPairList[i].x - xmin) * x_scale);
                valyPixel = (int) ((series.dataPairList[i].y - y_min) * y_scale);
                valyPixel = (int)(graph_hgt - valyPixel);

                valxPixel = (int)(valxPixel + rect_left);
                valyPixel = (int)(valyPixel + rect_top);

                // Plain points get a small outline. Points with a grab point become filled 6 x 6
                // squares, and the square's rectangle is saved on the grab point so its screen
                // area is known after the paint.
                if (series.dataPairList[i].mouseGrabPoint == null)
                    DrawPoint(graphics, valxPixel, valyPixel, series.seriesColor);
                else
                {
                    Rectangle pixelRect = DrawDraggablePoint(graphics, valxPixel, valyPixel, series.seriesColor);
                    series.dataPairList[i].mouseGrabPoint.pixelRect = pixelRect;
                }

                // draw line between this point and the next one
                if (i + 1 > series.dataPairList.Count - 1)
                    continue;

                int nextValxPixel = (int)((series.dataPairList[i + 1].x - xmin) * x_scale);
                int nextValyPixel = (int)((series.dataPairList[i + 1].y - y_min) * y_scale);
                nextValyPixel = (int)(graph_hgt - nextValyPixel);
                

                nextValxPixel = (int)(nextValxPixel + rect_left);
                nextValyPixel = (int)(nextValyPixel + rect_top);

                using(Pen pen = new Pen(series.seriesColor, series.lineWidth))
                {
                    graphics.DrawLine(pen, new Point(valxPixel, valyPixel), new Point(nextValxPixel, nextValyPixel));
                }
            }



        }

        /// <summary>
        /// Outlines a square two pixels across centred on (x, y); because DrawRectangle covers one
        /// extra pixel, it spans 3 x 3 pixels.
        /// </summary>
        protected void DrawPoint(Graphics graphics, float x, float y, Color color)
        {
            using (Pen pen = new Pen(color))
            {
                graphics.DrawRectangle(pen, x - 1, y - 1, 2, 2);
            }
        }

        protected void DrawDebugPoint(Graphics graphics, float x, float y, Color color)
        {
            using (Pen pen = new Pen(color))
            {
                graphics.DrawRectangle(pen, x - 2, y - 2, 4, 4);
            }
        }

        /// <summary>
        /// Fills the 6 x 6 square starting at (x - 3, y - 3) using the float coordinates, and
        /// returns the same area as a Rectangle with truncated integer coordinates.
        /// </summary>
        protected Rectangle DrawDraggablePoint(Graphics graphics, float x, float y, Color color)
        {

            Rectangle r = new Rectangle((int)(x - 3), (int)(y - 3), 6, 6);

            using ( Brush brush = new SolidBrush( color ) )
            {
                graphics.FillRectangle(brush, x - 3, y - 3, 6, 6);
            }

            return r;
        }

        protected void DrawDebugRect(Graphics graphics, Rectangle rect, Color color)
        {
            using( Pen pen = new Pen(color))
            {
                graphics.DrawRectangle(pen, rect);
            }
        }

        protected void RenderTextToBitmap(Bitmap bitmap, string text, Font font, SolidBrush brush,
                            Rectangle rectangle, StringFormat stringFormat)
        {

        }

        /// <summary>
        /// The x caption goes in a 20 px strip along the frame's bottom with the right-to-left
        /// flag, and the y caption in a 20 px strip down the left edge, drawn vertically. The same
        /// StringFormat is reused, so FormatFlags is reassigned, not combined, before each caption.
        /// </summary>
        protected void DrawAxisLabels(Graphics graphics, 
            Rectangle frameRec)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            if(showXAxis)
            {
                Rectangle rect = Rectangle.FromLTRB(frameRec.Left, frameRec.Height - 20, frameRec.Width, frameRec.Height);
                format.FormatFlags =  StringFormatFlags.DirectionRightToLeft;

                using( SolidBrush brush = new SolidBrush(axisLabelColor))
                {
                    graphics.DrawString(xAxisLabel, axisFont,brush, rect, format);
                }
            }

            if(showYAxis)
            {
                Rectangle rect = Rectangle.FromLTRB(0, 0, 20, frameRec.Height);

                format.FormatFlags = StringFormatFlags.DirectionVertical;

                using (SolidBrush brush = new SolidBrush(axisLabelColor))
                {
                    graphics.DrawString(yAxisLabel, axisFont, brush, rect, format);
                }
            }
        }

        #endregion
        #endregion

        #region form setup
        /// <summary>
        /// Needs a parent control, and graphAxisZoom stays null until this runs, although
        /// ZoomModeStateChange and the mouse-move handler use it. The zoom control is added to the
        /// parent, and BringToFront puts it above the parent's other controls. It starts hidden in
        /// a 350 x 150 box at (150, 75).
        /// </summary>
        private void _CCGraphSequence_Load(object sender, EventArgs e)
        {
            // this.Parent is null at construction time so it can't be done from the constructor
            graphAxisZoom = new _CCGraphMagnifyZoom();
            this.Parent.Controls.Add(graphAxisZoom);

            graphAxisZoom.Location = new System.Drawing.Point(150, 75);
            graphAxisZoom.Name = "__CCGraphAxisZoom";
            graphAxisZoom.Size = new System.Drawing.Size(350, 150);
            graphAxisZoom.BringToFront();
            graphAxisZoom.Visible = false;
        }
        #endregion form setup

        #region Zooming & mouse
        bool zoomMode = false;

        /// <summary>
        /// Only shows or hides the zoom control; graphAxisZoom must already exist from the load
        /// handler.
        /// </summary>
        void ZoomModeStateChange(bool state)
        {
            zoomMode = state;
            if (zoomMode == true)
            {
                graphAxisZoom.Visible = true;
            }
            else
            {
                graphAxisZoom.Visible = false;
            }
        }

        Timer mouseLeftPressedTimer = new Timer();

        bool leftMouseDown = false;
        Point mouseLastLocation = Point.Empty;

        /// <summary>
        /// The timer is not stopped here, so it keeps ticking while the button is held; the
        /// zoomMode check makes the later ticks do nothing.
        /// </summary>
        private void mouseLeftPressedTimer_Tick(object sender, EventArgs e)
        {
            if (leftMouseDown && zoomMode == false)
                ZoomModeStateChange(true);
        }

        private void _CCGraphSequence_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void _CCGraphSequence_MouseMove(object sender, MouseEventArgs e)
        {
            // Every move is passed on to the zoom control, whether or not it is visible.
            graphAxisZoom._MouseMove(sender, e);
        }

        private void _CCGraphSequence_MouseDown(object sender, MouseEventArgs e)
        {
            // The timer is only started, and the press location stored, while zoom is off; a press
            // during zoom only sets leftMouseDown.
            if (MouseButtons.Left == e.Button)
            {
                leftMouseDown = true;

                if (!zoomMode)
                {
                    mouseLastLocation = e.Location;
                    mouseLeftPressedTimer.Enabled = true;
                    mouseLeftPressedTimer.Interval = ZOOM_MODE_MS;
                    mouseLeftPressedTimer.Start();
                }
            }
        }

        private void _CCGraphSequence_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button always leaves zoom mode and stops the timer, so a press shorter
            // than ZOOM_MODE_MS never shows the zoom control.
            if (MouseButtons.Left == e.Button)
            {
                leftMouseDown = false;
                ZoomModeStateChange(false);

                mouseLeftPressedTimer.Stop();
            }
        }
        #endregion Zooming & mouse
    }
}
