/*
 * Draws polled values against time as a double-buffered WinForms control. Callers register data
 * sets with AddDataSet, feed points with AddPoint and mark the end of each poll with AdvanceGraph;
 * each of these repaints only when the set it touches is the one shown. OnPaint clears an
 * off-screen buffer, lays out a plot rectangle inside fixed margins and passes the shown set to
 * DrawDataSet. DrawDataSet fits both axes, draws the grid, labels and legend, and plots each
 * visible series as clipped segments. A fixed Y span can instead come from ZoomAllY or from a
 * combo box that SetPredefinedRange fills; SetVisibleDataSet and the selection handler keep that
 * box matched to the shown set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CustomClasses.CCGraph
{
    /// <summary>
    /// Time graph of polled values. It holds several data sets (one shown at a time), each with
    /// series of (time, value) points; every series keeps its latest MAX_POINTS points.
    /// </summary>
    public class CCScrollingGraph : Control
    {
        public enum LinePattern { Solid, Dash, Dot, DashDot, DashDotDot }

        /// <summary>
        /// Cap on points per series. AddPoint drops the oldest point once a list grows past it, so
        /// memory stays bounded for as long as polling runs.
        /// </summary>
        private const int MAX_POINTS = 10000;
        /// <summary>
        /// Pixel gaps between the control edge and the plot. The left gap holds the Y labels, the
        /// bottom gap the time labels and axis title, and the wide right gap the legend.
        /// </summary>
        private const int leftMargin = 60;
        private const int topMargin = 30;
        private const int rightMargin = 160;
        private const int bottomMargin = 45;
        /// <summary>
        /// Series i takes color i mod 8 and line pattern (i / 8) mod 5, so the first 40 series
        /// differ in color or pattern. For example, series 8 is Blue again but drawn with the Dash
        /// pattern.
        /// </summary>
        static readonly Color[] seriesColors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange,
            Color.Purple, Color.Teal, Color.Brown, Color.Magenta };

        /// <summary>
        /// Indexed by the dataSet argument of the public methods; an index outside the list throws
        /// from the List indexer.
        /// </summary>
        public List<DataSet> DataSets = new List<DataSet>();
        /// <summary>
        /// Index of the shown set. It starts at 0, and OnPaint draws nothing while it is not below
        /// DataSets.Count.
        /// </summary>
        private int visibleDataSet;
        /// <summary>
        /// Off-screen surface that OnPaint draws into before copying to the screen; OnSizeChanged
        /// reinitialises it with every new size.
        /// </summary>
        private _CCBuffer buffer = new _CCBuffer();
        /// <summary>
        /// Both are shown only for a set that has predefined ranges; SetVisibleDataSet places them
        /// at the top right.
        /// </summary>
        private Label rangeLabel = new Label();
        private ComboBox rangeSelector = new ComboBox();

        public class DataPoint
        {
            public double time;
            public double value;
        }

        public class Series
        {
            /// <summary>
            /// Owner that the Visible setter invalidates.
            /// </summary>
            private CCScrollingGraph graph;
            private bool visible = true;
            public string Name;
            /// <summary>
            /// Points in arrival order. DrawDataSet joins consecutive entries, so the list order,
            /// not the time values, decides the path of the line.
            /// </summary>
            public List<DataPoint> Data = new List<DataPoint>();

            internal Series(CCScrollingGraph graph, string name)
            {
                this.graph = graph;
                Name = name;
            }

            public bool Visible
            {
                get { return visible; }
                // Repainting here also refits the value axis, because DrawDataSet reads Y extremes
                // only from visible series.
                set { visible = value; graph.Invalidate(); }
            }
        }

        public class DataSet
        {
            public List<Series> seriesList = new List<Series>();
            public string xAxisUnits, yAxisUnits, yAxisLabel;
            /// <summary>
            /// Fixed Y span {min, max}; null scales Y to the visible data.
            /// </summary>
            internal double[] yRange;
            /// <summary>
            /// Set by SetZoomOutAxisYLabels. ZoomAllY takes the first and last entries as the span
            /// and the entry count minus one as the number of divisions.
            /// </summary>
            internal double[] zoomOutLabels;
            /// <summary>
            /// Number of Y grid intervals passed to Normalize; ZoomAllY resets it.
            /// </summary>
            internal int yDivisions = 10;
            internal string rangeTitle;
            /// <summary>
            /// Filled by SetPredefinedRange. rangeValues holds min, max pairs, so choice rangeIndex
            /// reads entries 2*rangeIndex and 2*rangeIndex+1.
            /// </summary>
            internal string[] rangeNames;
            internal double[] rangeValues;
            internal int rangeIndex;
            /// <summary>
            /// Time of the last AdvanceGraph; the time axis reaches at least this far.
            /// </summary>
            internal double endTime;

            public List<Series> Series
            {
                get { return seriesList; }
            }
        }

        public CCScrollingGraph()
        {
            // UserPaint plus AllPaintingInWmPaint, together with the empty OnPaintBackground,
            // leaves all drawing to OnPaint. ResizeRedraw repaints the control on every resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            rangeLabel.AutoSize = true;
            // Top-right anchoring keeps both controls beside the right edge when the control is
            // resized after SetVisibleDataSet has placed them.
            rangeLabel.Anchor = rangeSelector.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rangeSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            rangeSelector.Width = 60;
            // Hidden until a set with range names is shown.
            rangeLabel.Visible = rangeSelector.Visible = false;
            rangeSelector.SelectedIndexChanged += new EventHandler(rangeSelector_SelectedIndexChanged);
            Controls.Add(rangeLabel);
            Controls.Add(rangeSelector);
        }

        /// <summary>
        /// Appends a data set with one series per name; the sets are numbered in the order added.
        /// </summary>
        public void AddDataSet(string yAxisLabel, string yAxisUnits, string xAxisUnits, string[] seriesNames)
        {
            DataSet dataSet = new DataSet();
            dataSet.yAxisLabel = yAxisLabel;
            dataSet.yAxisUnits = yAxisUnits;
            dataSet.xAxisUnits = xAxisUnits;
            // Each series gets this control as its owner so that its Visible setter can repaint.
            // An empty names array gives a set with no series, which draws as empty axes.
            foreach (string name in seriesNames)
                dataSet.seriesList.Add(new Series(this, name));
            // The new set's index equals DataSets.Count before this add.
            DataSets.Add(dataSet);
        }

        public void SetVisibleDataSet(int dataSet)
        {
            // Stored before the lookup below; OnPaint skips drawing whenever visibleDataSet is not
            // below DataSets.Count.
            visibleDataSet = dataSet;
            DataSet ds = DataSets[dataSet];
            // Both controls follow whether this set has range names.
            rangeLabel.Visible = rangeSelector.Visible = ds.rangeNames != null;
            if (ds.rangeNames != null)
            {
                rangeLabel.Text = ds.rangeTitle;
                // Positions come from the current Width, 65 and 125 pixels left of the right edge;
                // calling this again after a resize recomputes them.
                rangeSelector.Location = new Point(Width - 65, 3);
                rangeLabel.Location = new Point(Width - 125, 7);
                // Assigning SelectedIndex below raises SelectedIndexChanged. Its handler stores
                // the same rangeIndex and rebuilds the same yRange.
                rangeSelector.Items.Clear();
                rangeSelector.Items.AddRange(ds.rangeNames);
                rangeSelector.SelectedIndex = ds.rangeIndex;
            }
            Invalidate();
        }

        /// <summary>
        /// Offers the user a choice of fixed Y spans for a data set: names[i] selects
        /// minMaxPairs[2i]..minMaxPairs[2i+1]; selectedIndex is the one chosen first.
        /// </summary>
        public void SetPredefinedRange(int dataSet, string title, string[] names, double[] minMaxPairs, int selectedIndex)
        {
            DataSet ds = DataSets[dataSet];
            ds.rangeTitle = title;
            ds.rangeNames = names;
            ds.rangeValues = minMaxPairs;
            ds.rangeIndex = selectedIndex;
            // Applies the chosen pair now. For example, pairs {0,10,0,100} with selectedIndex 1
            // give yRange {0,100}; a selectedIndex past the last pair throws here.
            ds.yRange = new double[] { minMaxPairs[2 * selectedIndex], minMaxPairs[2 * selectedIndex + 1] };
            // Refreshes the selector for the shown set, which may not be dataSet; that call also
            // repaints.
            SetVisibleDataSet(visibleDataSet);
        }

        private void rangeSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selector always belongs to the shown set, so the choice is stored there.
            DataSet ds = DataSets[visibleDataSet];
            ds.rangeIndex = rangeSelector.SelectedIndex;
            // Same pair lookup as SetPredefinedRange; index 0 reads entries 0 and 1.
            ds.yRange = new double[] { ds.rangeValues[2 * ds.rangeIndex], ds.rangeValues[2 * ds.rangeIndex + 1] };
            Invalidate();
        }

        /// <summary>
        /// Labels whose extent is the Y span of the data set when zoomed all the way out.
        /// </summary>
        public void SetZoomOutAxisYLabels(int dataSet, double[] labels)
        {
            // Only stored; the span takes effect on the next ZoomAllY for this set.
            DataSets[dataSet].zoomOutLabels = labels;
        }

        /// <summary>
        /// Shows the zoom-out Y span of the data set, or scales Y to its data when it has none.
        /// </summary>
        public void ZoomAllY(int dataSet)
        {
            DataSet ds = DataSets[dataSet];
            double[] labels = ds.zoomOutLabels;
            // Only the first and last labels and the label count are read, and the span takes
            // their min and max, so labels may run either way: {100,50,0} gives span {0,100} and 2
            // divisions. This replaces any predefined range chosen earlier. With no labels the
            // span becomes null and Y fits the data again.
            ds.yRange = labels == null ? null :
                new double[] { Math.Min(labels[0], labels[labels.Length - 1]), Math.Max(labels[0], labels[labels.Length - 1]) };
            // With no labels, the division count goes back to 10.
            ds.yDivisions = labels == null ? 10 : labels.Length - 1;
            Invalidate();
        }

        public void ClearDataInAllSeries(int dataSet)
        {
            // Clears only this set's series. Resetting endTime to 0 stops the time axis from
            // reaching back to the last poll.
            foreach (Series series in DataSets[dataSet].seriesList)
                series.Data.Clear();
            DataSets[dataSet].endTime = 0;
            Invalidate();
        }

        public void AddPoint(int dataSet, int series, double time, double value)
        {
            // The point is appended at the end whatever its time value.
            List<DataPoint> data = DataSets[dataSet].seriesList[series].Data;
            DataPoint point = new DataPoint();
            point.time = time;
            point.value = value;
            data.Add(point);
            // Past the cap the oldest point goes, so a series never holds more than MAX_POINTS;
            // the 10001st add leaves points 2 to 10001.
            if (data.Count > MAX_POINTS)
                data.RemoveAt(0);
            // Feeding a hidden set stores the data without repainting.
            if (dataSet == visibleDataSet)
                Invalidate();
        }

        /// <summary>
        /// Ends a poll of the data set at the given time and redraws.
        /// </summary>
        public void AdvanceGraph(int dataSet, double time)
        {
            // DrawDataSet starts xMax at endTime, so the time axis reaches this time even before
            // any point carries it.
            DataSets[dataSet].endTime = time;
            if (dataSet == visibleDataSet)
                Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Reinitialised with no Graphics at hand. OnPaint calls Init again with the paint
            // Graphics whenever CanDoubleBuffer reports false, and skips that frame if Init also
            // fails.
            buffer.Init(null, Width, Height);
        }

        /// <summary>
        /// Left empty so the screen is not erased before OnPaint; g.Clear covers the background
        /// inside the buffer instead.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!buffer.CanDoubleBuffer() && !buffer.Init(e.Graphics, Width, Height))
                return;
            Graphics g = buffer.graphics;
            g.Clear(BackColor);
            // Plot area inside the fixed margins: on a 600x400 control it is 380x325 at (60,30).
            Rectangle plot = new Rectangle(leftMargin, topMargin, Width - leftMargin - rightMargin, Height - topMargin - bottomMargin);
            // A control no wider than 220 or no taller than 75 pixels gets only the background.
            if (visibleDataSet < DataSets.Count && plot.Width > 0 && plot.Height > 0)
                DrawDataSet(g, DataSets[visibleDataSet], plot);
            // Copies the finished frame to the screen in one step.
            buffer.Render(e.Graphics);
        }

        /// <summary>
        /// Axis step from NormalizeAxisValues, at the power of ten below span/divisions as its
        /// resolution (0..30 in 10 gives 3, -40..120 in 8 gives 20); the span then widens to whole steps.
        /// </summary>
        private static double Normalize(ref double min, ref double max, int divisions)
        {
            // The span must be positive here, since a zero span would make Log10 return negative
            // infinity. DrawDataSet stretches a short X span to 1 and widens a Y span under 0.01
            // by one unit before calling.
            double resolution = Math.Pow(10, Math.Floor(Math.Log10((max - min) / divisions)));
            double step = new NormalizeAxisValues(min, max, resolution, divisions).CalculateNormals().axisStepNormalized;
            // The tolerance stops floating-point error from pushing a bound that already lies on a
            // step out by one whole step. For example, 0.3/0.1 evaluates just under 3, and the
            // tolerance keeps it at 3.
            min = Math.Floor(min / step + 1e-9) * step;
            max = Math.Ceiling(max / step - 1e-9) * step;
            return step;
        }

        private void DrawDataSet(Graphics g, DataSet ds, Rectangle plot)
        {
            // The time axis spans the kept points of the whole set, so hiding a series does not
            // move it; the value axis fits the visible series unless the set has a fixed span.
            double xMin = double.MaxValue, xMax = ds.endTime, yMin = double.MaxValue, yMax = double.MinValue;
            // xMax starts at endTime and xMin at MaxValue, so any point lowers xMin. Every series
            // widens the time span, but only visible series set the value span.
            foreach (Series s in ds.seriesList)
                foreach (DataPoint p in s.Data)
                {
                    xMin = Math.Min(xMin, p.time);
                    xMax = Math.Max(xMax, p.time);
                    if (s.Visible)
                    {
                        yMin = Math.Min(yMin, p.value);
                        yMax = Math.Max(yMax, p.value);
                    }
                }
            // With no points at all the axis resets to 0, dropping any endTime, and the next check
            // then makes it 0..1.
            if (xMin > xMax)
                xMin = xMax = 0;
            // Spans under one time unit stretch to one: a single point at t=5 gives 5..6 before
            // Normalize.
            if (xMax - xMin < 1)
                xMax = xMin + 1;
            // A fixed span wins over the data, even when visible points fall outside it.
            if (ds.yRange != null)
            {
                yMin = ds.yRange[0];
                yMax = ds.yRange[1];
            }
            else if (yMin > yMax)
            {
                // No visible points: default span 0..1.
                yMin = 0;
                yMax = 1;
            }
            else if (yMax - yMin < 0.01)
            {
                // Near-flat data gets a unit span centred on it: all values at 4.2 give 3.7..4.7.
                yMin -= 0.5;
                yMax += 0.5;
            }
            // Both ranges widen to whole steps here, and the scales below map the widened ranges
            // onto the plot.
            double xStep = Normalize(ref xMin, ref xMax, 10);
            double yStep = Normalize(ref yMin, ref yMax, ds.yDivisions);
            // Pixels per unit: a plot 380 pixels wide over 0..20 gives 19 pixels per unit. Pixel Y
            // grows downward, so values are measured up from plot.Bottom.
            double xScale = plot.Width / (xMax - xMin), yScale = plot.Height / (yMax - yMin);

            using (Pen gridPen = new Pen(Color.Silver))
            using (Brush textBrush = new SolidBrush(ForeColor))
            using (StringFormat right = new StringFormat())
            using (StringFormat center = new StringFormat())
            {
                right.Alignment = StringAlignment.Far;
                right.LineAlignment = StringAlignment.Center;
                center.Alignment = StringAlignment.Center;
                g.FillRectangle(Brushes.White, plot);
                // Gridlines step up from yMin. The half-step slack keeps the line at yMax despite
                // rounding in k*yStep.
                for (int k = 0; yMin + k * yStep <= yMax + yStep / 2; k++)
                {
                    float y = (float)(plot.Bottom - k * yStep * yScale);
                    g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    // Each label is right-aligned in a box ending 4 pixels left of the plot and
                    // centred on its line. Rounding to 6 decimals prints 0.1*3 as 0.3 rather than
                    // 0.30000000000000004.
                    g.DrawString(Math.Round(yMin + k * yStep, 6).ToString(), Font, textBrush, new RectangleF(0, y - 10, plot.Left - 4, 20), right);
                }
                // Time gridlines follow the same half-step rule, with labels centred under each
                // line.
                for (int k = 0; xMin + k * xStep <= xMax + xStep / 2; k++)
                {
                    float x = (float)(plot.Left + k * xStep * xScale);
                    g.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
                    g.DrawString(Math.Round(xMin + k * xStep, 6).ToString(), Font, textBrush, x, plot.Bottom + 3, center);
                }
                g.DrawRectangle(Pens.Black, plot);
                g.DrawString(ds.yAxisLabel + " (" + ds.yAxisUnits + ")", Font, textBrush, 4, 8);
                g.DrawString("Time (" + ds.xAxisUnits + ")", Font, textBrush, plot.Left + plot.Width / 2, plot.Bottom + 22, center);

                // Legend entries stack down the right margin from plot.Top. Hidden or empty series
                // are skipped, so they leave no gap.
                int legendY = plot.Top;
                for (int i = 0; i < ds.seriesList.Count; i++)
                {
                    Series s = ds.seriesList[i];
                    if (!s.Visible || s.Data.Count == 0)
                        continue;
                    // Color and pattern follow the series index in the list, not its drawn
                    // position, so hiding one series does not recolor the others.
                    Color color = seriesColors[i % seriesColors.Length];
                    LinePattern pattern = (LinePattern)(i / seriesColors.Length % 5);
                    _CCGraphHelper.PointDType last = null;
                    foreach (DataPoint p in s.Data)
                    {
                        _CCGraphHelper.PointDType point = new _CCGraphHelper.PointDType(
                            plot.Left + (p.time - xMin) * xScale, plot.Bottom - (p.value - yMin) * yScale);
                        List<_CCGraphHelper.PointDType> line = last == null ? null : _CCGraphHelper.ClipLine(last, point, plot);
                        if (line != null)
                            _CCGraphHelper.DrawLine(g, (float)line[0].X, (float)line[0].Y, (float)line[1].X, (float)line[1].Y, 2, color, pattern);
                        // Each point becomes the start of the next segment, whether or not the
                        // current segment was drawn.
                        last = point;
                    }
                    // A lone point has no segment, so it is marked with DrawDraggablePoint when it
                    // lies inside the plot. last is non-null here because the series holds exactly
                    // one point.
                    if (s.Data.Count == 1 && last.IsContained(plot))
                        _CCGraphHelper.DrawDraggablePoint(g, (float)last.X, (float)last.Y, color);

                    // The legend sample is a 20-pixel line in the series style, with the name
                    // written after it.
                    _CCGraphHelper.DrawLine(g, plot.Right + 8, legendY + 8, plot.Right + 28, legendY + 8, 2, color, pattern);
                    g.DrawString(s.Name, Font, textBrush, plot.Right + 32, legendY);
                    // Moves down one text line plus 2 pixels for the next entry.
                    legendY += Font.Height + 2;
                }
            }
        }
    }
}
