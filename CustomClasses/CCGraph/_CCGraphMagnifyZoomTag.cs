#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using CustomClasses;
using Timer = System.Timers.Timer;

#endregion

namespace CustomClasses.CCGraph
{
    //Magnified time axis around a cursor, used to fine-tune a timing value by dragging
    public class _CCGraphMagnifyZoomTag : UserControl
    {
        /// <summary>
        /// Payload for OnValueChanged: the value that was stored and the node it was edited for.
        /// </summary>
        public class ValueChangedArgs : EventArgs
        {
            public decimal value;
            public _CCGraphSequenceTagTimeBased.SGNode node;
            public ValueChangedArgs() {
            }
        }

        //constants
        private const int
            ZOOM_MAGNIFY_MODE_MS = 1000; //1s wait until icon and zoom appear

        /// <summary>
        /// Each tick moves the cursor by 0.2 × accelerator, so with accelerator 1 that is 0.2 per
        /// 10 ms, or 20 axis units per second.
        /// </summary>
        private const int TIMER_INCDEC_MS = 10; //10 mS rate for nudge relocation - affects std so don't change

        /// <summary>
        /// The accelerator doubles on every tick of this timer: 1, 2, 4, 8. After 3 s at an edge
        /// each 10 ms step is 0.2 × 8 = 1.6.
        /// </summary>
        private const int TIMER_ACCELERATOR_MS = 1000;
            //1s acceleration for cursors nearing edges - using value results in approx .5s on *2 from 0.2*2 every sec

        private const int TIMER_INCDEC_THRESHOLD_MS = 2000;
            //2s threshold for cursor being near edge till scroll and acceleration kicks in

        private const int graphAreaLeftMargin = 30;
        private const int graphAreaTopMargin = 5;
        private const int graphAreaRightMargin = 30;
        private const int graphAreaBottomMargin = 5;

        /// <summary>
        /// The mouse must move at least 5 px horizontally for one 0.2 step. This keeps small jitter
        /// from producing stray steps.
        /// </summary>
        private const int MOUSE_X_MOVE_THRESHOLD = 5;

        //constants
        private static readonly decimal
            MIN_X = 0, AXIS_STEP = 0.2M;

        public delegate void _StateVisibleStateInvoke();

        public delegate void ValueChangedEventHandler(object sender, ValueChangedArgs e);

        /// <summary>
        /// Backing delegate for OnValueChanged. It is only replaced through the compare-exchange
        /// loops below.
        /// </summary>
        private ValueChangedEventHandler valueChangedHandler;

        private _CCGraphSequenceTagTimeBased.SGNode node = null;
        private _CCGraphSequenceTagTimeBased.Channel channel = null;

        public bool
            zoomWasUsed =
                false; //user started timer for popup but ended it within popup interval so do nothing when mouse is released, also exit editing mode

        private decimal
            accelerator = .2M; //factor to multiply step by in order to accelerate movement at edge-nudging

        private bool autoIncDecEnabled = true;

        public decimal MAX_X = 6553.4M; //FPGA max value is 65535 (16 bit) and v200 is 5 digits 3.4

        private decimal cursor = 3277M;

        private eCursorApproximateLocation cursorPosition = eCursorApproximateLocation.eCenter;

        private AxisInfo axisInfo = new AxisInfo();
        private Timer incDecTimer = new Timer();

        private Timer nudgeThresholdTimer = new Timer();

        private Timer acceleratorTimer = new Timer();
        private Timer mouseLeftPressedTimer;

        private Image magnifyingGlassImage;
        private Font axisFont;
        private Font cursorFont;

        private Color axisXColumn1Color = Color.FromArgb(222, 222, 222);
        private Color axisXColumn2Color = Color.FromArgb(239, 239, 239);
        private Color axisGridColor = Color.FromArgb(198, 198, 198);
        private Color axisXYMainColor = Color.FromArgb(132, 132, 132);
        private Color axisLabelColor = Color.FromArgb(70, 70, 70);

        private Point mouseLastLocation = Point.Empty;
        private Point mouseLastLocationForPopup = Point.Empty;

        private IContainer components = null;


        /// <summary>
        /// Add and remove retry until no other thread has swapped the delegate between the read and
        /// the exchange. This keeps a handler from being lost when timer threads and the UI thread
        /// subscribe at the same time.
        /// </summary>
        public event ValueChangedEventHandler OnValueChanged
        {
            add
            {
                ValueChangedEventHandler current = this.valueChangedHandler;
                ValueChangedEventHandler previous;
                do {
                    previous = current;
                    ValueChangedEventHandler combined = (ValueChangedEventHandler) Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<ValueChangedEventHandler>(ref this.valueChangedHandler, combined, previous);
                } while (current != previous);
            }
            remove
            {
                ValueChangedEventHandler current = this.valueChangedHandler;
                ValueChangedEventHandler previous;
                do {
                    previous = current;
                    ValueChangedEventHandler combined = (ValueChangedEventHandler) Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<ValueChangedEventHandler>(ref this.valueChangedHandler, combined, previous);
                } while (current != previous);
            }
        }

        /// <summary>
        /// Writes the value into the channelSpecs field that matches the node type, then notifies
        /// listeners. Needs node and channel, which StartTimer sets. Types with no matching field
        /// store nothing but still raise the event.
        /// </summary>
        private void ValueChanged(decimal value) {
            switch (node.primitiveType) {
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eToffDelay:
                    channel.channelSpecs.tOffDelay = value;
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eTonDelay:
                    channel.channelSpecs.tOnDelay = value;
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eTonMax:
                    channel.channelSpecs.tOnMax = value;
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eGpiTag:
                    channel.channelSpecs.gpiEventTagTime = value;
                    break;
                // The GPI and GPI PG tags share one field, so editing either one changes both.
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eGpiPgTag:
                    channel.channelSpecs.gpiEventTagTime = value;
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eSeqTag:
                    channel.channelSpecs.seqEventTagTime = value;
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eElbowPU:
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eSeqGenTag:
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.ePgTag:
                    break;
                default:
                    break;
            }
            // The repaint only happens when at least one listener is attached.
            if (valueChangedHandler != null) {
                ValueChangedArgs v = new ValueChangedArgs();
                v.value = value;
                v.node = node;
                valueChangedHandler(this, v);
                Refresh();
            }
        }

        /// <summary>
        /// The 1000..1032 window is only a placeholder. Setting Cursor = 50 rebrackets it to 48..52
        /// with span 4.
        /// </summary>
        public _CCGraphMagnifyZoomTag() {
            InitializeComponent();

            axisInfo.axisXMin = 1000;
            axisInfo.axisXMax = 1032;
            axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;
            Cursor = 50;
            axisFont = new Font("Calibri", 11, FontStyle.Regular);
            cursorFont = new Font("Arial", 15, FontStyle.Bold);

            Assembly _assembly;
            _assembly = Assembly.GetExecutingAssembly();
            // GetManifestResourceStream returns null when the name does not match, so this name
            // must match the embedded resource exactly.
            Stream _imageStream =
                _assembly.GetManifestResourceStream("CustomClasses.Resources.ccmagnifyingglass.png");
            magnifyingGlassImage = Image.FromStream(_imageStream);
            // Double buffering avoids flicker while the edge nudges repaint every 10 ms.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);

            //timers for edge nudge repetition
            incDecTimer.Elapsed += new ElapsedEventHandler(incDecTimer_Tick);
            // The edge timers raise Elapsed on the UI thread, which owns the cursor and window;
            // until the control has a handle they raise it on a thread-pool thread.
            incDecTimer.SynchronizingObject = acceleratorTimer.SynchronizingObject = nudgeThresholdTimer.SynchronizingObject = this;
            // Enabled = true starts the timer at once. Because the cursor starts centred, the
            // first incDec tick stops all three timers.
            incDecTimer.Enabled = true;
            incDecTimer.Interval = TIMER_INCDEC_MS;

            //timers for edge nudge acceleration
            acceleratorTimer.Elapsed += new ElapsedEventHandler(acceleratorTimer_Tick);
            acceleratorTimer.Enabled = true;
            acceleratorTimer.Interval = TIMER_ACCELERATOR_MS;
            //acceleration is contained in accelerator and is multiplied will be accessed and doubled every 1s on second timer below, starting with 0.2 stp value, over 3s 10x accel reached

            //timer for edge nudging threshold / when comes into affect
            nudgeThresholdTimer.Elapsed += new ElapsedEventHandler(nudgeThresholdTimer_Tick);
            nudgeThresholdTimer.Enabled = true;
            nudgeThresholdTimer.Interval = TIMER_INCDEC_THRESHOLD_MS;

            //Timer for mouse pressed / magnifying glass activation instead of click to edit
            mouseLeftPressedTimer = new Timer();
            // Stays off until StartTimer arms it for a press.
            mouseLeftPressedTimer.Enabled = false;
            mouseLeftPressedTimer.Elapsed += new ElapsedEventHandler(mouseLeftPressedTimer_Tick);
        }

        /**
         * Timer fired for the mouse press long enough to show glass, set to status visible
         * */

        private void mouseLeftPressedTimer_Tick(object sender, ElapsedEventArgs e) {
            Console.WriteLine("tick");
            Console.WriteLine("Thread[{0:d4}]", Thread.CurrentThread.GetHashCode());
            // Called from a timer thread, so the visibility change has to be marshalled to the UI
            // thread.
            StateVisibleStateInvoke();
            // Stopped here so the popup fires once per press instead of every interval.
            mouseLeftPressedTimer.Stop();
            mouseLeftPressedTimer.Enabled = false;
            zoomWasUsed = true;
        }

        /**
         * Visiblity change of control made multithreaded friendly using invoke
         * */

        private void StateVisibleState(bool state) {
            Visible = state;
        }

        /// <summary>
        /// Called off the UI thread, this re-enters itself through Invoke, which blocks until the
        /// UI thread has run it. It only ever shows the control; StateVisibleState hides it.
        /// </summary>
        public void StateVisibleStateInvoke() {
            if (InvokeRequired) {
                _StateVisibleStateInvoke dstoggle = new _StateVisibleStateInvoke(StateVisibleStateInvoke);
                Invoke(dstoggle);
            }
            else
                Visible = true;
        }

        private void __CCGraphAxisZoom_Load(object sender, EventArgs e) { }

        /**
         * Increases the accelerator of the cursor when near edge of scroller
         * */

        private void acceleratorTimer_Tick(object sender, EventArgs e) {
            // Starting from the field's initial 0.2 the sequence is 0.4, 0.8, 1.6. After a reset
            // to 1 it is 2, 4, 8.
            accelerator += accelerator; //doubling every call
        }

        /**
         * Scrolls to edges and attempts to move cursor far from edge, forcing movement in the direction
         * */

        private void incDecTimer_Tick(object sender, EventArgs e) {
            //cursor values nudging works left and right OR acceleratin left and right
            if (cursorPosition == eCursorApproximateLocation.eFarLeft) {
                // With accelerator 4 each tick moves 0.8, which is 80 units per second.
                NudgeLeft(AXIS_STEP * accelerator);
            }
            else if (cursorPosition == eCursorApproximateLocation.eFarRight) {
                NudgeRight(AXIS_STEP * accelerator);
            }
            else //both off
            {
                // NudgeLeft and NudgeRight set eCenter whenever the cursor leaves the edge zone,
                // so the next tick shuts down repetition, acceleration and the threshold countdown
                // together.
                incDecTimer.Stop();
                acceleratorTimer.Stop();
                //reset thresholder as well when we reach center, means we weren't nudged 
                //enough time(thresh wait interval length) for the timer to reach its limit
                nudgeThresholdTimer.Stop();
                // The reset is to 1, not to the field's initial 0.2, so later edge runs start at
                // 0.2 per tick.
                accelerator = 1M; //reset accel to base val
                autoIncDecEnabled = true; //allow
            }  // if both off
        } //_Tick

        //if threshold expires, 
        //tell the movement functions through the field to allow 
        //incTime and accel timer,
        //start and they are stopped at center when both off
        private void nudgeThresholdTimer_Tick(object sender, EventArgs e) {
            // Runs on the UI thread and repeats every 2 s while the cursor stays in an edge zone.
            autoIncDecEnabled = true;
        }

        /**
         * Fix axis max and min to cursor location
         * */

        private void BracketAxisAroundCursor() {
            // Centres a 4-unit window on the cursor, e.g. 3 gives 1..5. Near zero it clamps: 1.2
            // would give −0.8, so the window becomes 0..4.
            axisInfo.axisXMin = Cursor - 2M;
            axisInfo.axisXMax = Cursor + 2M;
            axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;

            if (axisInfo.axisXMin < 0M) {
                axisInfo.axisXMin = 0;
                axisInfo.axisXMax = 4M;
                axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;
            }

            // A freshly placed cursor must not count as sitting at an edge, or the timers would
            // start nudging.
            cursorPosition = eCursorApproximateLocation.eCenter;
        }

        /**
         * Cursor implementation
         * */

        public decimal Cursor {
            get { return cursor; }
            set {
                // Unlike the nudges, which write the field directly and keep the current window,
                // setting Cursor rebrackets the window and repaints synchronously.
                cursor = value;
                BracketAxisAroundCursor();
                Refresh();
            }
        }

        /// <summary>
        /// Returns the live instance, so a caller's changes affect the next paint.
        /// </summary>
        public AxisInfo GetAxisInfo {
            //axis min and max
            get { return axisInfo; }
        }

        //nudge cursor left by inc amount
        public void NudgeLeft(decimal inc) {
            //default position
            cursorPosition = eCursorApproximateLocation.eCenter;

            //move cursor left as long as we don't reach left edge
            if (cursor - inc >= MIN_X) {
                // If the step would go below 0 the cursor stays put, e.g. a 1.6 step from 1.0 is
                // skipped.
                cursor -= inc;
            }

            //detect if near edge
            if (cursor < (axisInfo.axisXMin + 0.2M)) //if smaller than 0.2 from left edge
            {
                //move the cursor from beginning of axis, unless no movement possible because there's no space to the left, that is 0
                if (axisInfo.axisXMin != MIN_X) //if there's room to move the view to the left
                {
                    // Shifts the view by the same step, but not past 0, so the cursor stays inside
                    // the edge zone and the timers keep nudging until the view reaches 0.
                    inc = Math.Min(inc, axisInfo.axisXMin);
                    axisInfo.axisXMin -= inc;
                    axisInfo.axisXMax -= inc;
                    axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;

                    // This is the state incDecTimer_Tick keys on to keep repeating.
                    cursorPosition = eCursorApproximateLocation.eFarLeft;
                    nudgeThresholdTimer.Start(); //enable "when to behave" based on this tmr

                    if (autoIncDecEnabled) {
                        incDecTimer.Start();
                        acceleratorTimer.Start();
                    }
                }
            }
            else {
                // Leaving the edge zone cancels the threshold countdown.
                nudgeThresholdTimer.Stop();
            }

            //repaint and invoke user changed event
            Invalidate();
        }

        //nudge cursor right by inc amount
        public void NudgeRight(decimal inc) {
            //default position
            cursorPosition = eCursorApproximateLocation.eCenter;

            //move cursor right as long as we don't reach right edge, that is MAX_X
            if (cursor + inc <= MAX_X) {
                // The cursor is held if the step would exceed MAX_X.
                cursor += inc;
            }

            // The right edge zone is the last 0.2 of the window, e.g. above 51.8 for the window
            // 48..52.
            if (cursor > axisInfo.axisXMax - 0.2M) //if smaller than 0.2 from right edge
            {
                //move the view along the axis, unless no movement possible because the view already ends at MAX_X
                if (axisInfo.axisXMax < MAX_X) //if there's room to move the view to the right
                {
                    // Here the edge state and the timers are set only when the view can still
                    // shift, and the view stops at MAX_X.
                    inc = Math.Min(inc, MAX_X - axisInfo.axisXMax);
                    axisInfo.axisXMin += inc;
                    axisInfo.axisXMax += inc;
                    axisInfo.axisXSpan = axisInfo.axisXMax - axisInfo.axisXMin;
                    cursorPosition = eCursorApproximateLocation.eFarRight;
                    nudgeThresholdTimer.Start(); //enable "when to behave" based on this tmr

                    if (autoIncDecEnabled) {
                        incDecTimer.Start();
                        acceleratorTimer
                            .Start();
                    }
                }
            }
            else {
                nudgeThresholdTimer.Stop();
            }

            //repaint and invoke user changed event
            Invalidate();
        }

        /**
         * Normalization - for compatibiity with inherited Onpaint
         * */

        private float Normalize(float val) {
            // Identity mapping, so 30 is used as is.
            return val;
        }

        protected override void OnPaint(PaintEventArgs e) {
            Graphics g = e.Graphics;

            //Set the smoothing mode
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //Border Rect
            var borderRect = new Rectangle(0, 0, Bounds.Width - 1, Bounds.Height - 1);

            //Draw Border Rect
            using (var pen = new Pen(Color.DarkGray)) {
                g.DrawRectangle(pen, borderRect);
            }

            //Axis Rect
            var axisRect = new Rectangle(graphAreaLeftMargin, graphAreaTopMargin,
                                         Bounds.Width - graphAreaLeftMargin - graphAreaRightMargin,
                                         Bounds.Height - graphAreaTopMargin - graphAreaBottomMargin);

            decimal gwidth = axisRect.Width;
            decimal gheight = axisRect.Height;
            decimal originX = axisRect.X;
            decimal originY = axisRect.Y;

            using (var pen = new Pen(Color.Black, 3.0F)) {
                g.DrawLine(pen, new Point(0, Bounds.Height / 2), new Point(Bounds.Width, Bounds.Height / 2));
            }

            //determine lines to put down
            List<decimal> lines = new List<decimal>();
            decimal startAxis = axisInfo.axisXMin;
            decimal incAmount = AXIS_STEP;
            for (int i = 0; i <= axisInfo.axisXSpan / incAmount; i++) {
                lines.Add(startAxis);
                startAxis += incAmount;
            }

            // At the default 302 px width the axis area is 242 px wide. A 4-unit window then gives
            // 60.5 px per unit, so each 0.2 column is about 12 px.
            decimal ratio = gwidth / axisInfo.axisXSpan;
            startAxis = axisInfo.axisXMin;
            int tickY,
                currPointer; //currPointer is the column's x, tickY the y the ticks hang from

            for (int j = 0; j < lines.Count; j++) {
                // Column x relative to the window start, truncated to whole pixels.
                currPointer = (int) ((lines[j] - axisInfo.axisXMin) * ratio);
                // Ticks and labels hang from the vertical middle of the axis area.
                tickY = (int) ((gheight / (decimal) 2.0));

                currPointer = (int) (currPointer + originX);
                tickY = (int) (tickY + originY);
                //get end of gray area
                int width = 0;
                // Columns alternate shades by index parity.
                Color gray = ((j & 1) == 0 ? axisXColumn1Color : axisXColumn2Color);
                if ((j + 1) > (lines.Count - 1)) //for last index size
                {
                    // The last column stretches to the right edge of the axis area.
                    width = (int) (gwidth - (currPointer - originX));
                }
                else {
                    int nextPointer = (int) ((lines[j + 1] - axisInfo.axisXMin) * ratio);
                    // nextPointer is relative to the axis but currPointer is absolute, so originX
                    // is taken off currPointer before subtracting.
                    width = (int) (nextPointer - (currPointer - originX));
                }

                var fillRect = new Rectangle(currPointer, (int) originY, width, (int) gheight);
                using (var brush = new SolidBrush(gray)) {
                    g.FillRectangle(brush, fillRect);
                }
                using (var gridPen = new Pen(axisGridColor)) //grid color
                {
                    g.DrawLine(gridPen, new Point(currPointer, (int) originY),
                               new Point(currPointer, (int) (gheight + originY)));
                }

                bool large = false;
                // Decimal keeps repeated 0.2 additions exact, so with a window starting on a 0.2
                // multiple, values such as 50.0 hit 10 exactly and get a tall tick.
                if (startAxis % 10M == 0) {
                    large = true;
                    _CCGraphHelper.DrawVLine(g, currPointer, tickY, 15, 4, Color.Black);
                }
                else {
                    _CCGraphHelper.DrawVLine(g, currPointer, tickY, 5, 2, Color.Black);
                }

                // The label starts below the tick, offset by the matching tick length of 15 or 5.
                var labRect = new Rectangle(currPointer - 20, tickY + (large ? 15 : 5), 50, 70);
                Bitmap b = RenderLabel(startAxis, labRect);
                g.DrawImage(b, labRect.X, labRect.Y, labRect.Width, labRect.Height);
                b.Dispose();
                startAxis += incAmount;
            }

            //middle of chart black line after grey squares
            using (var pen = new Pen(Color.Black, 3.0F)) {
                // Drawn again because the column fills cover the first pass inside the axis area.
                g.DrawLine(pen, new Point(0, Bounds.Height / 2), new Point(Bounds.Width, Bounds.Height / 2));
            }

            // Uses the same value-to-pixel mapping as the columns, so the cursor lines up with the
            // grid.
            int cursorXpos = (int) ((cursor - axisInfo.axisXMin) * ratio);
            cursorXpos = (int) (cursorXpos + originX);

            //fill from top of grey area to middle with brown cross
            _CCGraphHelper.DrawVLine(g, cursorXpos, (int) (originY + 10M), (float) (gheight / (decimal) 2.0 - 10M),
                                       3, Color.Brown);
            int ly = (int) (originY + (gheight / (decimal) 2.0));
            _CCGraphHelper.DrawLine(g, cursorXpos, ly, cursorXpos - 10, ly - 20, 2, Color.Brown,
                                      CCScrollingGraph.LinePattern.Solid);
            _CCGraphHelper.DrawLine(g, cursorXpos, ly, cursorXpos + 10, ly - 20, 2, Color.Brown,
                                      CCScrollingGraph.LinePattern.Solid);

            //value rendering of axis water mark at top
            using (var brush = new SolidBrush(axisLabelColor)) {
                Rectangle rect = Rectangle.Empty;
                // In the right edge zone the 140 px value box is moved left of the cursor so it
                // stays inside the control.
                if (cursorPosition == eCursorApproximateLocation.eFarRight) {
                    rect = new Rectangle(cursorXpos - 120, (int) originY, 140, 30);
                }
                else {
                    rect = new Rectangle(cursorXpos, (int) originY, 140, 30);
                }

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // One decimal place is enough for 0.2 steps, e.g. 50.4 shows as "50.4mS".
                string str = $"{(float) cursor:0.0}mS";
                g.DrawString(str, cursorFont, brush, rect, sf);
                sf.Dispose();
            }

            //timer mag glass image
            g.DrawImage(magnifyingGlassImage, 0, 0, 45, 45);
        }

        /// <summary>
        /// Returns a bitmap of the rect's size with the value centred and rotated −90°, so it reads
        /// bottom to top.
        /// </summary>
        private Bitmap RenderLabel(decimal value, Rectangle rect) {
            Bitmap b = new Bitmap(rect.Width, rect.Height);
            Graphics g = Graphics.FromImage(b);

            //Set the smoothing mode
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //Set the rendering quality for this Graphics object
            g.CompositingQuality = CompositingQuality.HighQuality;

            //Set the text contrast
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            //Draw the text
            using (var brush = new SolidBrush(Color.Black)) {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                string str = $"{(float) value:0.0}mS";
                // Translating to the centre before rotating keeps the text centred whatever its
                // length.
                g.TranslateTransform(rect.Width / 2, rect.Height / 2);
                g.RotateTransform(-90F);
                SizeF size = g.MeasureString(str, axisFont);

                g.DrawString(str, axisFont, brush, -size.Width / 2, -size.Height / 2);
                sf.Dispose();
            }
            g.Dispose();
            return b;
        }

        /**
         * Resize redraw
         * */

        private void __CCGraphAxisZoom_Resize(object sender, EventArgs e) {
            Refresh(); //repaint since mouse events not available outside bounds on different widths
        }


        /// <summary>
        /// Handles two phases. While hidden, any movement restarts the 1 s countdown, so the popup
        /// needs the pointer held still. Once visible, horizontal drags step the cursor.
        /// </summary>
        public void _MouseMove(object sender, MouseEventArgs e) {
            //if graph is not visible, and the mouse is moving while pressed keep the popup timer ticked back
            if (!this.Visible) {
                if (mouseLeftPressedTimer.Enabled) {
                    if (mouseLastLocationForPopup != Point.Empty) {
                        if (_CCGraphHelper.DistancePointToPoint(mouseLastLocationForPopup, e.Location) != 0.0) {
                            //cancel popup
                            Console.WriteLine("restart timer");
                            Console.WriteLine("Thread[{0:d4}]", Thread.CurrentThread.GetHashCode());
                            mouseLeftPressedTimer.Stop();
                            mouseLeftPressedTimer.Start();
                        }
                    }
                    mouseLastLocationForPopup = e.Location;
                }
            }

            //mouse has to move threshold amount to allow behavior otherwise we get bad behavior
            //tiny fractional values when moving cursor to exact positions
            if (Visible) {
                Point p = e.Location;
                if (mouseLastLocation != Point.Empty) {
                    if (p.X != mouseLastLocation.X) //if there's movement in x
                    {
                        int xdiff = p.X - mouseLastLocation.X;
                        // One 0.2 step per event however far the pointer jumped, so a 40 px jump
                        // still moves only 0.2.
                        if (Math.Abs(xdiff) >= MOUSE_X_MOVE_THRESHOLD) {
                            //mouse moved in direction
                            if (xdiff > 0) {
                                NudgeRight(AXIS_STEP);
                            }
                            else {
                                NudgeLeft(AXIS_STEP);
                            }

                            //only update mouse if value was changed
                            mouseLastLocation = p;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A release before the popup cancels the countdown and stores nothing. A release while
        /// visible stores and notifies, then hides.
        /// </summary>
        public void _MouseButtonUp(object sender, MouseEventArgs e) {
            //if it was going to popup
            if (!this.Visible) {
                Console.WriteLine("Stop timer");
                Console.WriteLine("Thread[{0:d4}]", Thread.CurrentThread.GetHashCode());
                mouseLeftPressedTimer.Stop();
                mouseLeftPressedTimer.Enabled = false;

                hasValueChanged = false;
            }

            if (Visible) {
                hasValueChanged = true;
                // The value is stored and listeners are notified before the control hides.
                ValueChanged(cursor);
                StateVisibleState(false);
            }
        }

        /// <summary>
        /// True only after a release that committed a value.
        /// </summary>
        public bool hasValueChanged = false;

        public void _MouseButtonDown(object sender, MouseEventArgs e) {
            // Only records the anchors. The countdown is started by StartTimer.
            mouseLastLocation = e.Location;
            mouseLastLocationForPopup = e.Location;
        }

        /// <summary>
        /// Loads the cursor from the channel field for the node type. Reads the channel field, so
        /// channel must be set first. Types with no field keep the previous cursor.
        /// </summary>
        internal void UpdateCursor(_CCGraphSequenceTagTimeBased.SGNode node) {
            switch (node.primitiveType) {
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eToffDelay:
                    Cursor = channel.channelSpecs.tOffDelay;
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eTonDelay:
                    Cursor = channel.channelSpecs.tOnDelay;
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eTonMax:
                    Cursor = channel.channelSpecs.tOnMax;
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eGpiTag:
                    Cursor = channel.channelSpecs.gpiEventTagTime;
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eGpiPgTag:
                    Cursor = channel.channelSpecs.gpiEventTagTime;
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eSeqTag:
                    Cursor = channel.channelSpecs.seqEventTagTime;
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eElbowPU:
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.eSeqGenTag:
                    break;
                case _CCGraphSequenceTagTimeBased.SGPrimitiveType.ePgTag:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// node and channel are assigned before UpdateCursor because it reads the channel field.
        /// They are overwritten even when the press is ignored.
        /// </summary>
        internal void StartTimer(_CCGraphSequenceTagTimeBased.SGNode node,
                                 _CCGraphSequenceTagTimeBased.Channel channel) {
            zoomWasUsed = false;
            this.node = node;
            this.channel = channel;

            // A second press is ignored while the popup is visible or the countdown is already
            // running.
            if (!this.Visible && !mouseLeftPressedTimer.Enabled) {
                UpdateCursor(node);
                Console.WriteLine("Start timer");
                Console.WriteLine("Thread[{0:d4}]", Thread.CurrentThread.GetHashCode());
                mouseLeftPressedTimer.Interval = ZOOM_MAGNIFY_MODE_MS;
                mouseLeftPressedTimer.Enabled = true;
                mouseLeftPressedTimer.Start();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            if (disposing) {
                incDecTimer.Dispose();
                nudgeThresholdTimer.Dispose();
                acceleratorTimer.Dispose();
                mouseLeftPressedTimer.Dispose();
                axisFont.Dispose();
                cursorFont.Dispose();
                magnifyingGlassImage.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // _CCGraphMagnifyZoomTag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "_CCGraphMagnifyZoom";
            this.Size = new System.Drawing.Size(302, 115);
            this.Load += new System.EventHandler(this.__CCGraphAxisZoom_Load);
            this.Resize += new System.EventHandler(this.__CCGraphAxisZoom_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// eCenter means outside both edge zones.
        /// </summary>
        private enum eCursorApproximateLocation {
            eCenter,
            eFarLeft,
            eFarRight
        }

        /// <summary>
        /// The visible window in axis units. Every writer in this class keeps Span equal to Max −
        /// Min.
        /// </summary>
        public class AxisInfo
        {
            public decimal axisXMax;
            public decimal axisXMin;
            public decimal axisXSpan;
            public decimal axisYMax;

            public decimal axisYMin;

            public decimal axisYSpan;

            public AxisInfo() {
            }
        }
    } //class
} //namespace
