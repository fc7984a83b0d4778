using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace CustomClasses.CCGraph
{
    public partial class _CCGraphMagnifyZoom : UserControl
    {
        #region callback_communication

        /// <summary>
        /// Raised only from _MouseButtonUp while the magnifier is shown; it carries cursor itself,
        /// which the labels show as cursor * 0.2 mS.
        /// </summary>
        public delegate void ValueChangedEventHandler(object sender, ValueChangedArgs e);
        public class ValueChangedArgs : EventArgs
        {
            public int value;
        }

        public event ValueChangedEventHandler OnValueChanged;
        /// <summary>
        /// The repaint runs only when a handler is attached; without subscribers nothing is
        /// repainted here.
        /// </summary>
        private void ValueChanged(int value)
        {
            if (OnValueChanged != null)
            {
                ValueChangedArgs ea = new ValueChangedArgs();
                ea.value = value;
                OnValueChanged(this, ea);

                Refresh();
            }
        }

        #endregion



        /// <summary>
        /// Press-and-hold timer: while the control is hidden, holding the left button still for
        /// ZOOM_MAGNIFY_MODE_MS shows it.
        /// </summary>
        System.Windows.Forms.Timer mouseLeftPressedTimer = new System.Windows.Forms.Timer();


        const int ZOOM_MAGNIFY_MODE_MS = 1000;  // The time before it swaps from a seek bar to a magnify horizontal for seek.

        const int MIN_X = 0;
        /// <summary>
        /// Upper limit for cursor; at 0.2 mS per unit, 32767 shows as 6553.4mS.
        /// </summary>
        public int MAX_X = 32767;

        /// <summary>
        /// Step size for edge auto-scroll. acceleratorTimer doubles it every second, so each 10 ms
        /// tick moves 1, 2, 4, 8... units. It goes back to 1 once the cursor leaves the edge.
        /// </summary>
        int accelerator = 1;


        const int AXIS_STEP = 1;


        /// <summary>
        /// Lies outside the 1000..3000 window set in the constructor until Cursor is assigned; it
        /// shows as 3276.6mS.
        /// </summary>
        int cursor = 16383;



        enum eCursorApproximateLocation
        {
            eCenter,
            eFarLeft,
            eFarRight
        }
        /// <summary>
        /// Only NudgeLeft and NudgeRight set an edge value; incDecTimer keeps scrolling only while
        /// it is eFarLeft or eFarRight.
        /// </summary>
        eCursorApproximateLocation cursorPosition = eCursorApproximateLocation.eCenter;


        const int TIMER_INCDEC_MS = 10;
        const int TIMER_ACCELERATOR_MS = 1000;
        const int TIMER_INCDEC_THRESHOLD_MS = 2000;



        bool autoIncDecEnabled = true;
        public class AxisInfo
        {
            public int axisXMin;
            public int axisXMax;
            public int axisXSpan;

            public int axisYMin;
            public int axisYMax;
            public int axisYSpan;
        }

        AxisInfo axisInfo = new AxisInfo();
        System.Windows.Forms.Timer incDecTimer = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer nudgeThresholdTimer = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer acceleratorTimer = new System.Windows.Forms.Timer();

        Color axisXColumn1Color = System.Drawing.Color.FromArgb(222, 222, 222);
        Color axisXColumn2Color = System.Drawing.Color.FromArgb(239, 239, 239);
        Color axisGridColor = System.Drawing.Color.FromArgb(198, 198, 198);
        Color axisXYMainColor = System.Drawing.Color.FromArgb(132, 132, 132);
        Color axisLabelColor = System.Drawing.Color.FromArgb(70, 70, 70);

        System.Drawing.Point mouseLastLocation = System.Drawing.Point.Empty;
        System.Drawing.Point mouseLastLocationForPopup = System.Drawing.Point.Empty;


        
        Image magnifyingGlassImage;

        Font axisFont, cursorFont;

        const int graphAreaLeftMargin = 30;
        const int graphAreaTopMargin = 5;
        const int graphAreaRightMargin = 30;
        const int graphAreaBottomMargin = 5;

        const int MOUSE_X_MOVE_THRESHOLD = 5; // The move has to be greater than this number in pixels.

        
        public _CCGraphMagnifyZoom()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint |
               ControlStyles.AllPaintingInWmPaint |
               ControlStyles.OptimizedDoubleBuffer, true);


            axisInfo.axisXMin = 1000;
            axisInfo.axisXMax = 3000;
            axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;


            // Setup Form.
            // Set Initial Zoom Factors.


            axisFont = new System.Drawing.Font("Calibri", 11, System.Drawing.FontStyle.Regular);
            cursorFont = new System.Drawing.Font("Arial", 15, System.Drawing.FontStyle.Bold);


            System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream imageStream = assem.GetManifestResourceStream("CustomClasses.Resources.ccmagnifyingglass.png");
            magnifyingGlassImage = Image.FromStream(imageStream);




            // All three timers start running here. The first incDecTimer tick sees eCenter and
            // stops them all, so auto-scroll stays idle until a nudge hits an edge.
            incDecTimer.Tick += new EventHandler(incDecTimer_Tick);
            incDecTimer.Enabled = true;
            incDecTimer.Interval = TIMER_INCDEC_MS;

            acceleratorTimer.Tick += new EventHandler(acceleratorTimer_Tick);
            acceleratorTimer.Enabled = true;
            acceleratorTimer.Interval = TIMER_ACCELERATOR_MS;

            nudgeThresholdTimer.Tick += new EventHandler(nudgeThresholdTimer_Tick);
            nudgeThresholdTimer.Enabled = true;
            nudgeThresholdTimer.Interval = TIMER_INCDEC_THRESHOLD_MS;

            // Replaces the field-initialised instance; _MouseButtonDown sets Interval before each
            // start.
            mouseLeftPressedTimer = new System.Windows.Forms.Timer();
            mouseLeftPressedTimer.Enabled = false;
            mouseLeftPressedTimer.Tick += new EventHandler(mouseLeftPressedTimer_Tick);

        }

        void mouseLeftPressedTimer_Tick(object sender, EventArgs e)
        {
            // Fires once per hold: it shows the magnifier, then stops so it does not fire again.
            StateVisibleState(true);

            mouseLeftPressedTimer.Stop();
            mouseLeftPressedTimer.Enabled = false;
        }

        private void StateVisibleState(bool state)
        {
            this.Visible = state;
        }

        private void __CCGraphAxisZoom_Load(object sender, EventArgs e)
        {
        }


        void acceleratorTimer_Tick(object sender, EventArgs e)
        {
            // Doubling, not incrementing: after 3 s the step is 8 units per tick.
            accelerator += accelerator;
        }
        

        void incDecTimer_Tick(object sender, EventArgs e)
        {
            if (cursorPosition == eCursorApproximateLocation.eFarLeft)
            {
                NudgeLeft(accelerator);
            }
            else if (cursorPosition == eCursorApproximateLocation.eFarRight)
            {
                NudgeRight(accelerator);
            }
            else
            {
                // The cursor has left the edge: stop scrolling and reset the step, so the next
                // edge hold starts slow again.
                incDecTimer.Stop();
                acceleratorTimer.Stop();
                nudgeThresholdTimer.Stop();
                accelerator = 1;

                autoIncDecEnabled = true;
            }
        }
        void nudgeThresholdTimer_Tick(object sender, EventArgs e)
        {
            autoIncDecEnabled = true;
        }



        private void BracketAxisAroundCursor()
        {
            // TIMER_INCDEC_MS doubles as the half-width of the window: cursor 500 gives 490..510,
            // span 20.
            axisInfo.axisXMin = cursor - TIMER_INCDEC_MS;
            axisInfo.axisXMax = cursor + TIMER_INCDEC_MS;
            axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;

            // Near zero the window is pinned to 0..20 instead of going negative. For example,
            // cursor 4 gives 0..20 with the cursor off-centre.
            if (axisInfo.axisXMin < 0)
            {
                axisInfo.axisXMin = 0;
                axisInfo.axisXMax = 20; // TIMER_INCDEC_MS * 2
                axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;
            }

            cursorPosition = eCursorApproximateLocation.eCenter;
        }

        public int Cursor
        {
            get
            {
                return cursor;
            }
            set
            {
                // No range check here; BracketAxisAroundCursor only clamps the window, not the
                // cursor.
                cursor = value;
                BracketAxisAroundCursor();
                Refresh();
            }

        }

        public AxisInfo GetAxisInfo
        {
            get
            {
                // Returns the same instance OnPaint reads, so changes made through it affect the
                // next paint.
                return axisInfo;
            }
        }



        public void NudgeLeft(int inc)
        {
            // Reset first. The edge state is set again below only if the cursor is still at or
            // past the window edge and the window shifts, and that is what keeps incDecTimer
            // running.
            cursorPosition = eCursorApproximateLocation.eCenter;

            // A step that would go below 0 is dropped whole, so the cursor stays put rather than
            // landing on 0.
            if (!(cursor - inc < MIN_X)) // Boundary Condition.
            {
                cursor -= inc;
            }



            // If the far left bound of the actual axis is further to the right than the cursor. Drop Back an inc.
            if (cursor < (axisInfo.axisXMin + 1))
            {
                // Once the window's left end reaches MIN_X it stops moving, and the edge state
                // clears. A step past MIN_X shifts the window only as far as MIN_X.
                if (axisInfo.axisXMin != MIN_X)
                {
                    inc = Math.Min(inc, axisInfo.axisXMin - MIN_X);
                    axisInfo.axisXMin -= inc;
                    axisInfo.axisXMax -= inc;
                    axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;

                    cursorPosition = eCursorApproximateLocation.eFarLeft;

                    nudgeThresholdTimer.Start();
                    if (autoIncDecEnabled)
                    {
                        incDecTimer.Start();
                        acceleratorTimer.Start();
                    }
                }
            }
            else
            {
                nudgeThresholdTimer.Stop();
            }

            Invalidate();  // Force a repaint.
        }

        public void NudgeRight(int inc)
        {
            cursorPosition = eCursorApproximateLocation.eCenter;

            // A step past MAX_X is dropped whole, so the cursor does not land on MAX_X.
            if (!(cursor + inc > MAX_X)) // Boundary Condition.
            {
                cursor += inc;
            }



            // If the far right bound of the actual axis is further to the left than the cursor. Move forward an inc.
            if (cursor > axisInfo.axisXMax - 1)
            {
                // As in NudgeLeft, the edge state and timers are set only when the window
                // actually shifts, and never past MAX_X.
                if (axisInfo.axisXMax < MAX_X)
                {
                    inc = Math.Min(inc, MAX_X - axisInfo.axisXMax);
                    axisInfo.axisXMin += inc;
                    axisInfo.axisXMax += inc;
                    axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;

                    cursorPosition = eCursorApproximateLocation.eFarRight;

                    nudgeThresholdTimer.Start();
                    if (autoIncDecEnabled)
                    {
                        incDecTimer.Start();
                        acceleratorTimer.Start();
                    }
                }
            }
            else
            {
                nudgeThresholdTimer.Stop();
            }

            Invalidate();  // Force a repaint.     
        }


        private float Normalize(float val)
        {
            // Truncates toward zero to one decimal: 12.37 becomes 12.3, and -12.37 becomes -12.3.
            float multi = val * 10; // 1 decimal places.

            int removeDecimals = (int)multi;

            return (float)removeDecimals / (float)10;
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;


            Rectangle rect = new Rectangle(0, 0, this.Bounds.Width - 1, this.Bounds.Height - 1);
            using (Pen borderPen = new Pen(Color.DarkGray))
            {
                g.DrawRectangle(borderPen, rect);
            }


            // Need the rectangle represeting the "graphable" area.
            Rectangle graphRect = new Rectangle(graphAreaLeftMargin, graphAreaTopMargin,
                                                this.Bounds.Width - graphAreaLeftMargin - graphAreaRightMargin,
                                                this.Bounds.Height - graphAreaTopMargin - graphAreaBottomMargin);

            float graphRect_Width = graphRect.Width;
            float graphRect_Height = graphRect.Height;
            float graphRect_X = graphRect.X;
            float graphRect_Y = graphRect.Y;
            


            // Drawn before the bands, so inside graphRect it is painted over; only the margin
            // parts stay visible until the redraw below.
            using (Pen p = new Pen(Color.Black, 3))
            {
                g.DrawLine(p, new Point(0, (this.Bounds.Height / 2)), new Point(this.Bounds.Width, this.Bounds.Height / 2));
            }

            // Remember Margins (30 pixels either side.)

            // Divide the Width into 30 bands.
            float bandWidth = graphRect_Width / 30;
            





            // Create one line per unit of the window, starting at the axis minimum.
            // store these locations.

            List<float> axisLines = new List<float>();

            float mS_start = axisInfo.axisXMin;
            float mS_incr = AXIS_STEP;

            for (int j = 0; j <= axisInfo.axisXSpan; j++)
            {
                axisLines.Add(mS_start);
                mS_start += mS_incr;
            }


            // Pixels per axis unit. At the designer size of 302 px, graphRect is 242 wide, so a
            // span of 20 gives 12.1 px per unit.
            float mS2pix = graphRect_Width / axisInfo.axisXSpan;

            

            // Loop through and draw one column per line.
            mS_start = axisInfo.axisXMin;

            for (int i = 0; i < axisLines.Count; i++)
            {
                // Should have the delta X of the width of the tab. (Equal distance apart and bands requested.)


                int cx = (int)((axisLines[i] - axisInfo.axisXMin) * mS2pix);
                int cy = (int)(graphRect_Height / 2);


                cx = (int)(cx + graphRect_X);
                cy = (int)(cy + graphRect_Y);


                // Calculate draw tab point.
                float draw_tab_point = 0;

                Color bandColour = (i & 1) == 0 ? axisXColumn1Color : axisXColumn2Color;

                // The last band runs to the right edge of graphRect instead of to a next line.
                if (i + 1 > axisLines.Count - 1)
                {
                    draw_tab_point = (int)((graphRect_Width) - (cx - graphRect_X)); // 31
                }
                else
                {
                    int nextCx = (int)((axisLines[i + 1] - axisInfo.axisXMin) * mS2pix);
                    draw_tab_point = (int)(nextCx - (cx - graphRect_X));
                }


                Rectangle bandBounds = new Rectangle(
                cx,
                (int)graphRect_Y,
                (int)draw_tab_point,
                (int)graphRect_Height);



                using (SolidBrush sb = new SolidBrush(bandColour))
                {
                    g.FillRectangle(sb, bandBounds);
                }


                // Before we draw make a visible grid for easy reading or seeing.
                using (Pen gridPen = new Pen(axisGridColor))
                {
                    g.DrawLine(gridPen,
                    new Point(cx,
                              (int)graphRect_Y), // Get from the client location.
                    new Point(cx,
                              (int)(graphRect_Height + graphRect_Y))); // Get from the client location.
                }


                // draw lines.
                // draw lables.


                // Prepare a label print out.
                // Render to a bitmap format.
                // The location of each label relative to the container graphics print out.
                // Any bitmap that mapped to the label area should be printed rotated.

                // Removed trailing decimals.
                bool made10S = false;

                mS_start = Normalize(mS_start);
                // Every tenth unit (2.0 mS apart) gets a long, thick tick, and its label is pushed
                // lower to clear it.
                if ((int)mS_start % 10 == 0)
                {
                    made10S = true;
                    _CCGraphHelper.DrawVLine(g, cx, cy, 15, 4, Color.Black);
                }
                else
                {
                    _CCGraphHelper.DrawVLine(g, cx, cy, 5, 2, Color.Black);
                }



                // Bang. We're in the tab area. Need to adjust according to row/col position so label printing is relative to the tab.
                Rectangle region = new Rectangle(cx - 20, cy + (made10S ? 15 : 5), 50, 70);
                // Each label is drawn rotated into its own 50x70 bitmap and then copied in; the
                // region starts 20 px left of the tick.
                Bitmap rImage = RenderLabel((int)mS_start, region);

                g.DrawImage(rImage, region.X, region.Y, region.Width, region.Height);
                rImage.Dispose();


                mS_start += mS_incr;
            }



            // Redrawn after the bands so the axis line sits on top of them.
            using (Pen p = new Pen(Color.Black, 3))
            {
                g.DrawLine(p, new Point(0, (this.Bounds.Height / 2)), new Point(this.Bounds.Width, this.Bounds.Height / 2));
            }






            // OVER ARCHING
            // Controls.

            
            int cx2 = (int)((cursor - axisInfo.axisXMin) * mS2pix);
            // Uses the same unit-to-pixel mapping as the grid lines, so the cursor lines up with
            // its tick.
            cx2 = (int)(cx2 + graphRect_X);

            _CCGraphHelper.DrawVLine(g, cx2, graphRect_Y + 10, graphRect_Height/2 - 10, 3, Color.Brown);




            int cursorBottomY = (int)(graphRect_Y + graphRect_Height/2);

            // These offsets are pixels: the arrowhead spreads 10 px to each side and rises 20 px.
            _CCGraphHelper.DrawLine(g, cx2, cursorBottomY, cx2 - TIMER_INCDEC_MS, cursorBottomY - 20,
                                2, Color.Brown, CCScrollingGraph.LinePattern.Solid);
            _CCGraphHelper.DrawLine(g, cx2, cursorBottomY, cx2 + TIMER_INCDEC_MS, cursorBottomY - 20,
                                2, Color.Brown, CCScrollingGraph.LinePattern.Solid);


            using (SolidBrush sb = new SolidBrush(axisLabelColor))
            {
                Rectangle region = System.Drawing.Rectangle.Empty;
                // Near the right edge the label box is moved 120 px left so the text stays within
                // the control.
                if (cursorPosition == eCursorApproximateLocation.eFarRight)
                {
                    // Long string lengths.
                    region = new Rectangle(cx2 - 120, (int)graphRect_Y, 140, 30);
                }
                else
                {
                    region = new Rectangle(cx2, (int)graphRect_Y, 140, 30);
                }

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // One cursor unit is 0.2 mS, so cursor 505 reads "101.0mS".
                string s = string.Format("{0:0.0}mS", (float)(cursor * 0.2));

                g.DrawString(s, cursorFont, sb, region, sf);
                sf.Dispose();
            }




            // Drawn last so the icon sits over the top-left corner of everything else.
            g.DrawImage(magnifyingGlassImage,0,0,45,45);
        }


        private Bitmap RenderLabel(int value,System.Drawing.Rectangle rect)
        {
            
            // Draw to a bitmap.
            Bitmap dBmp = new Bitmap(rect.Width, rect.Height);
            


            // Paint to bitmap.
            System.Drawing.Graphics bg = System.Drawing.Graphics.FromImage(dBmp);
            bg.SmoothingMode = SmoothingMode.AntiAlias;
            bg.CompositingQuality = CompositingQuality.HighQuality;
            bg.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            // Only this second hint is in effect.
            bg.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;




            using (SolidBrush sb = new SolidBrush(Color.Black))
            {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;



                string s = string.Format("{0:0.0}mS", (float)(value * 0.2));

                // Rotating by -90 about the bitmap centre makes the text read bottom to top. The
                // half-size offsets from MeasureString then centre it on that point.
                bg.TranslateTransform(rect.Width / 2, rect.Height / 2);
                bg.RotateTransform(-90);


                // Obtain the size of the drawn text to put it exactly where I want it.
                SizeF objSize = bg.MeasureString(s, axisFont);


                bg.DrawString(s, axisFont, sb, -(objSize.Width / 2),-(objSize.Height/2));


                sf.Dispose();
            }
            bg.Dispose();

            return dBmp;
        }

        private void __CCGraphAxisZoom_Resize(object sender, EventArgs e)
        {
            Refresh();
        }


        
        #region HandleMousey


        public void _MouseMove(object sender, MouseEventArgs e)
        {
            

            // While hidden, movement during a pending hold restarts the ZOOM_MAGNIFY_MODE_MS wait,
            // so the magnifier appears only after the pointer rests still.
            if (!this.Visible)
            {
                // If the left button is currently pressed and a move has been made.
                // then abort.



                if (mouseLeftPressedTimer.Enabled)
                {
                    // If mouse has been moved. Abort.



                    if (mouseLastLocationForPopup != Point.Empty)
                    {
                        // Any distance other than zero counts as movement.
                        if (_CCGraphHelper.DistancePointToPoint(mouseLastLocationForPopup, e.Location) != 0)
                        {
                            mouseLeftPressedTimer.Stop();
                            mouseLeftPressedTimer.Start();
                        }
                    }


                    mouseLastLocationForPopup = e.Location; ;
                }
            }


            if (this.Visible)
            {
                

                // Get the location on this control, not in screen coords.
                Point clientLocation = e.Location;


                // Point.Empty stands for no press recorded yet.
                if (mouseLastLocation != Point.Empty)
                {
                    if (clientLocation.X != mouseLastLocation.X)
                    {
                        int diff = clientLocation.X - mouseLastLocation.X;
                        // One event gives at most one unit, whatever the distance.
                        // mouseLastLocation moves only when a step is taken, so small moves add up
                        // until they reach 5 px.
                        if (Math.Abs(diff) >= MOUSE_X_MOVE_THRESHOLD)
                        {
                            if (diff > 0)
                            {
                                NudgeRight(AXIS_STEP);
                            }
                            else
                            {
                                NudgeLeft(AXIS_STEP);
                            }

                            mouseLastLocation = clientLocation;
                        }
                        
                    }
                }

            }
        }

        #endregion

        public void _MouseButtonUp(object sender, MouseEventArgs e)
        {
            // Released before the hold completed: cancel the pending show.
            if (!Visible)
            {
                mouseLeftPressedTimer.Stop();
                mouseLeftPressedTimer.Enabled = false;
            }

            if (Visible)
            {
                // Report before hiding so handlers see the final value; hiding ends this
                // adjustment, and leaving the edge state lets the next incDecTimer tick stop the
                // edge scroll.
                cursorPosition = eCursorApproximateLocation.eCenter;
                ValueChanged(cursor);
                StateVisibleState(false);
            }

        }

        public void _MouseButtonDown(object sender, MouseEventArgs e)
        {
            // Both anchors are reset on every press, so each drag is measured from where it began.
            mouseLastLocation = e.Location;
            mouseLastLocationForPopup = e.Location;


            if (!Visible)
            {
                // Interval is set before Start so every hold uses ZOOM_MAGNIFY_MODE_MS.
                mouseLeftPressedTimer.Enabled = true;
                mouseLeftPressedTimer.Interval = ZOOM_MAGNIFY_MODE_MS;
                mouseLeftPressedTimer.Start();
            }

        }
    }
}
