/*
 * Draws timing traces for a set of channels and lets the user edit them with the mouse, in three
 * views: power-up, power-down and timeslot. OnPaint lays out one row per channel and draws each
 * through DrawChannel, which stores the cell geometry, the axis range and the marker hit rects on
 * the channel; the next mouse event hit-tests those rects through MouseGrabManager, and
 * MoveChannelPoint turns mouse X back into a value. Within the control, timing values change only
 * through Channel methods, and each of them raises AfterChannelChange, while the host learns of
 * finished edits through parentControl.NotifyHostOfChange. Zoom state sits in three AxisInfo
 * objects on ChannelManager and is changed by keys, header buttons, the magnifier and drag
 * windows. InitializeStyle_Channels must run before the first paint so that the channel, row and
 * control point lists exist and line up by index.
 */
namespace CustomClasses.CCGraph
{
    using CCHelpers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Painting and hit testing are coupled: the rects stored during one paint are what the
    /// following mouse events test. Any change to the drawn layout therefore has to update the
    /// stored rects in the same place, or clicks land on stale positions.
    /// </summary>
    public class _CCGraphSequenceTimeBased : UserControl
    {
        private IContainer components = null;
        private bool showYAxis = true;
        private bool showXAxis = true;
        private string xAxisLabel = "xAxis Label";
        private string yAxisLabel = "yAxis Label";
        private Color axisLabelColor = Color.FromArgb(70, 70, 70);
        private Color axisXColumn1Color = Color.FromArgb(222, 222, 222);
        private Color axisXColumn2Color = Color.FromArgb(239, 239, 239);
        private Color axisGridColor = Color.FromArgb(198, 198, 198);
        private Color axisXYMainColor = Color.FromArgb(132, 132, 132);
        private const int TIME_RESOLUTION = 1;
        private const int CHANNEL_T_MIN = 0;
        /// <summary>
        /// Largest channel time that AdjustPointAbsolute and AdjustPointRelative allow.
        /// </summary>
        private const int CHANNEL_T_MAX = 0x7fff;
        private const int graphAreaLeftMargin = 0;
        /// <summary>
        /// Height of the header strip above the plot; the channel rows start here.
        /// </summary>
        private const int graphAreaTopMargin = 0x39;
        private const int graphAreaRightMargin = 0;
        /// <summary>
        /// Height of the footer strip under the plot where tick marks and labels go. OnPaint,
        /// PaintTimeBased and PaintSlotBased all subtract it, together with the top margin, from
        /// the control height to get the plot height.
        /// </summary>
        private const int graphAreaBottomMargin = 0x19;
        private const int graphGridLeftMargin = 5;
        private const int graphGridTopMargin = 0x39;
        private const int graphGridRightMargin = 0;
        private const int graphGridBottomMargin = 0x19;
        /// <summary>
        /// A relative move of one step is the power-up span divided by this.
        /// </summary>
        private const float MOVECHANNELPOINT_ADJUSTDIVISOR = 50f;
        /// <summary>
        /// Keys into MouseObjectManager for the three header zoom buttons. The same strings are
        /// used when the buttons are created in Load and when OnPaint places them.
        /// </summary>
        private const string MOUSE_OBJECT_ZOOMOUT = "zoomout";
        private const string MOUSE_OBJECT_ZOOMIN = "zoomin";
        private const string MOUSE_OBJECT_ZOOMALL = "zoomall";
        private const int MOUSEWINDOW_DRAGTHRESHOLD = 5;
        private bool styleInitialized = false;
        /// <summary>
        /// Owns the channel list, the three axis zoom states and the current mode.
        /// GetChannelManager hands this same instance to callers, so changes they make through it
        /// show on the next paint.
        /// </summary>
        private ChannelManager channelManager = new ChannelManager();
        /// <summary>
        /// Holds the control point and row hit lists, which are index-parallel to
        /// channelManager.channelList, together with the timeslot drag state that MouseDown,
        /// MouseMove and MouseUp share.
        /// </summary>
        private MouseGrabManager mouseGrabManager = new MouseGrabManager();
        private Font axisFont;
        /// <summary>
        /// Starts at -1 until the constructor sets it. Row heights and slot columns are divided by
        /// this count while the paint loops run over channelList, so InitializeStyle_Channels sets
        /// the count and rebuilds the lists together to keep them equal.
        /// </summary>
        private int numberOfChannels = -1;
        /// <summary>
        /// Width in pixels of the on/off ramp. It also offsets the tOnMax marker and sizes the ramp
        /// hit rect.
        /// </summary>
        private int ELBOW_PIXEL_WIDTH_X = 10;
        /// <summary>
        /// Created in Load, not in the constructor. Every mouse handler and the time-based branch
        /// of OnPaint call it, so they rely on Load having run.
        /// </summary>
        private MouseObjectManager mouseObjectManager;
        /// <summary>
        /// Image drawn stretched over the zoom drag window and over the dragged and target timeslot
        /// cells.
        /// </summary>
        private Image ccsemitransparent;
        /// <summary>
        /// Magnifier control added to the parent in Load. While it is visible it takes over mouse
        /// moves, and its OnValueChanged event writes the picked value into the grabbed point.
        /// </summary>
        private _CCGraphMagnifyZoom graphAxisZoom;
        private Font headerFont;
        private Image ccmagnifyingglass_minus;
        private Image ccmagnifyingglass_plus;
        private Image ccmagnifyingglass_minus_glow;
        private Image ccmagnifyingglass_plus_glow;
        private Image ccmagnifyingglass_all;
        private Image ccmagnifyingglass_all_glow;
        private Point mouseLastLocation = Point.Empty;
        /// <summary>
        /// Written only by the point-drag branch of MouseMove and passed to MoveChannelPoint as the
        /// X to convert.
        /// </summary>
        private Point mouseLocation;
        private DragWindow dragWindow = new DragWindow();
        /// <summary>
        /// Press position from the last MouseDown. A grabbed point changes only once the mouse X
        /// differs from this.
        /// </summary>
        private Point mouseDownLocation = Point.Empty;
        /// <summary>
        /// Control point picked by the last left press, with its pointSelected index set. It is
        /// cleared on a left MouseUp or when the magnifier commits a value. While it is non-null,
        /// MouseMove drags values instead of hovering.
        /// </summary>
        private MouseGrabChannelControlPoint pointGrabbedByMouse = null;
        /// <summary>
        /// Host frame that receives NotifyHostOfChange and is refreshed after a magnifier edit.
        /// </summary>
        public CCSequenceMainFrame parentControl;
        /// <summary>
        /// Hover popup showing the channel name, parameter name, colour and scaled value of the
        /// control point under the pointer.
        /// </summary>
        private _CCPopup toolTip;
        private CCControlToolTip controlToolTip;
        /// <summary>
        /// Popup shown over a ramp in timeslot mode while nothing is being dragged.
        /// </summary>
        private _CCPopup toolTipMoveTimeSlot;
        private CCMoveTimeSlotToolTip moveTimeSlotToolTip;
        /// <summary>
        /// A drag stores its latest change here, and MouseUp sends it to the host once.
        /// </summary>
        private bool pendingChangeToHost = false;
        /// <summary>
        /// Holds the live ChannelSpecs object, so by the time MouseUp sends it, it carries the
        /// values from the last move of the drag.
        /// </summary>
        private ChannelSpecs pendingChannelSpec;
        private eChannelSpecChange pendingChanged;
        private bool firstTime = true;

        /// <summary>
        /// Raised through OnChannelChanged for every value set through a Channel method, which
        /// includes each mouse move of a point drag.
        /// </summary>
        public event AfterChannelChangeEventHandler AfterChannelChange;

        /// <summary>
        /// Raised only by OnRefreshAllGrid, and only when a handler is attached.
        /// </summary>
        public event AfterRefreshAllEventHandler AfterRefreshAll;

        /// <summary>
        /// Raised by ChangeMode and by the U, D and S keys, after the mode field has been changed.
        /// </summary>
        public event AfterChannelModeChangeEventHandler AfterChannelModeChange;

        /// <summary>
        /// Stores the count but builds no channels. Because numberOfChannels already equals the
        /// argument here, InitializeStyle_Channels relies on firstTime to rebuild on its first
        /// call, and it must run before the control paints.
        /// </summary>
        public _CCGraphSequenceTimeBased(int numberOfChannels)
        {
            this.numberOfChannels = numberOfChannels;
            this.InitializeComponent();
            this.axisFont = new Font("Times New Roman", 7.75f, FontStyle.Regular);
            // Double buffering matters here because Refresh is called on nearly every mouse move.
            base.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // The resource name is namespace-qualified and has to match the embedded resource
            // exactly.
            Stream manifestResourceStream = executingAssembly.GetManifestResourceStream("CustomClasses.Resources.ccsemitransparentbabyblue.png");
            this.ccsemitransparent = Image.FromStream(manifestResourceStream);
            this.headerFont = new Font("Times New Roman", 8.75f, FontStyle.Regular);
            // Default ranges are power-up and timeslot 0..0xfffe and power-down 0..0x7fff. The 'A'
            // key and the zoom-all button set the same values, so keep all three places in step.
            this.channelManager.axisInfoPowerUp.SetManualZoomParameters(0, 0xfffe);
            this.channelManager.axisInfoPowerUp.SetZoomMode(eAxisZoomMode.eZoomManual);
            this.channelManager.axisInfoPowerDown.SetManualZoomParameters(0, 0x7fff);
            this.channelManager.axisInfoPowerDown.SetZoomMode(eAxisZoomMode.eZoomManual);
            this.channelManager.axisInfoTimeSlot.SetManualZoomParameters(0, 0xfffe);
            this.channelManager.axisInfoTimeSlot.SetZoomMode(eAxisZoomMode.eZoomManual);
        }

        /// <summary>
        /// Returns the live manager, not a copy. Changes made through it show only when the control
        /// next paints.
        /// </summary>
        public ChannelManager GetChannelManager
        {
            get
            {
                return this.channelManager;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws the X-axis caption centred in a 20 px band. OnPaint calls it before DrawAxis in
        /// the time-based modes only.
        /// </summary>
        protected void DrawAxisLabels(Graphics graphics, Rectangle frameRec)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            if (this.showXAxis)
            {
                // The label goes in the bottom 20 px of the rect passed in.
                Rectangle layoutRectangle = new Rectangle(frameRec.Left, frameRec.Height - 20, frameRec.Width, 20);
                format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                using (Brush brush = new SolidBrush(this.axisLabelColor))
                {
                    graphics.DrawString(this.xAxisLabel, this.axisFont, brush, layoutRectangle, format);
                }
            }
        }

        /// <summary>
        /// Keys are compared upper-cased, so 'a' and 'A' act alike. The checks are separate ifs,
        /// but a single character matches at most one of them. KeyPress only fires while this
        /// control has focus.
        /// </summary>
        private void _CCGraphSequence_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 'A' resets every axis even in timeslot mode, unlike the zoom-all button.
            if (char.ToUpper(e.KeyChar) == 'A')
            {
                this.channelManager.axisInfoPowerUp.SetManualZoomParameters(0, 0xfffe);
                this.channelManager.axisInfoPowerUp.SetZoomMode(eAxisZoomMode.eZoomManual);
                this.channelManager.axisInfoPowerDown.SetManualZoomParameters(0, 0x7fff);
                this.channelManager.axisInfoPowerDown.SetZoomMode(eAxisZoomMode.eZoomManual);
                this.channelManager.axisInfoTimeSlot.SetManualZoomParameters(0, 0xfffe);
                this.channelManager.axisInfoTimeSlot.SetZoomMode(eAxisZoomMode.eZoomManual);
                this.Refresh();
            }
            // The mode keys raise AfterChannelModeChange before the repaint, in the same order as
            // ChangeMode.
            if (char.ToUpper(e.KeyChar) == 'U')
            {
                this.channelManager.channelMode = eChannelMode.eTimeBased_PowerUp;
                this.OnChannelModeChanged();
                this.Refresh();
            }
            if (char.ToUpper(e.KeyChar) == 'D')
            {
                this.channelManager.channelMode = eChannelMode.eTimeBased_PowerDown;
                this.OnChannelModeChanged();
                this.Refresh();
            }
            if (char.ToUpper(e.KeyChar) == 'S')
            {
                this.channelManager.channelMode = eChannelMode.eTimeSlot;
                this.OnChannelModeChanged();
                this.Refresh();
            }
            // '+' and '-' always act on the power-up axis whatever the mode. The buttons pick the
            // axis by mode.
            if (char.ToUpper(e.KeyChar) == '-')
            {
                this.channelManager.axisInfoPowerUp.ZoomOut();
                this.Refresh();
            }
            if (char.ToUpper(e.KeyChar) == '+')
            {
                this.channelManager.axisInfoPowerUp.ZoomIn();
                this.Refresh();
            }
        }

        /// <summary>
        /// Builds everything that needs the parent or the embedded images: the magnifier, the three
        /// zoom buttons and the two popups. Mouse handlers and the time-based OnPaint branch use
        /// these objects, so they can only work once Load has run.
        /// </summary>
        private void _CCGraphSequence_Load(object sender, EventArgs e)
        {
            this.graphAxisZoom = new _CCGraphMagnifyZoom();
            // The magnifier is added to the parent's controls, so Parent must be set by the time
            // Load runs. Its location is in parent coordinates and it stays hidden until it shows
            // itself.
            this.Parent.Controls.Add(this.graphAxisZoom);
            // The location is 50, 75 in parent coordinates, and the magnifier is fixed at 650 x
            // 170 whatever the graph size.
            this.graphAxisZoom.Location = new Point(50, 0x4b);
            this.graphAxisZoom.Name = "__CCGraphAxisZoom";
            this.graphAxisZoom.Size = new Size(650, 170);
            this.graphAxisZoom.BringToFront();
            this.graphAxisZoom.Visible = false;
            this.graphAxisZoom.Enabled = true;
            this.graphAxisZoom.OnValueChanged += new _CCGraphMagnifyZoom.ValueChangedEventHandler(this.graphAxisZoom_OnValueChanged);
            // Built here because it takes this control as its owner. OnPaint sets its button rects
            // on each time-based frame and then renders them.
            this.mouseObjectManager = new MouseObjectManager(this);
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            Stream manifestResourceStream = executingAssembly.GetManifestResourceStream("CustomClasses.Resources.ccmagnifyingglass_minus.png");
            this.ccmagnifyingglass_minus = Image.FromStream(manifestResourceStream);
            manifestResourceStream = executingAssembly.GetManifestResourceStream("CustomClasses.Resources.ccmagnifyingglass_plus.png");
            this.ccmagnifyingglass_plus = Image.FromStream(manifestResourceStream);
            manifestResourceStream = executingAssembly.GetManifestResourceStream("CustomClasses.Resources.ccmagnifyingglass_minus_glow.png");
            this.ccmagnifyingglass_minus_glow = Image.FromStream(manifestResourceStream);
            manifestResourceStream = executingAssembly.GetManifestResourceStream("CustomClasses.Resources.ccmagnifyingglass_plus_glow.png");
            this.ccmagnifyingglass_plus_glow = Image.FromStream(manifestResourceStream);
            manifestResourceStream = executingAssembly.GetManifestResourceStream("CustomClasses.Resources.ccmagnifyingglass_all.png");
            this.ccmagnifyingglass_all = Image.FromStream(manifestResourceStream);
            manifestResourceStream = executingAssembly.GetManifestResourceStream("CustomClasses.Resources.ccmagnifyingglass_all_glow.png");
            this.ccmagnifyingglass_all_glow = Image.FromStream(manifestResourceStream);
            // These names must match the strings used with SetMouseObjectRect in OnPaint.
            MouseObject mouseObject = this.mouseObjectManager.Add(new MouseObject(MOUSE_OBJECT_ZOOMOUT));
            mouseObject.mouseEnterImage = this.ccmagnifyingglass_minus_glow;
            mouseObject.mouseLeaveImage = this.ccmagnifyingglass_minus;
            mouseObject.OnMouseClick += new MouseObjectEventHandler(this.mouseObject_OnMouseClick_ZoomOut);
            mouseObject = this.mouseObjectManager.Add(new MouseObject(MOUSE_OBJECT_ZOOMIN));
            mouseObject.mouseEnterImage = this.ccmagnifyingglass_plus_glow;
            mouseObject.mouseLeaveImage = this.ccmagnifyingglass_plus;
            mouseObject.OnMouseClick += new MouseObjectEventHandler(this.mouseObject_OnMouseClick_ZoomIn);
            mouseObject = this.mouseObjectManager.Add(new MouseObject(MOUSE_OBJECT_ZOOMALL));
            mouseObject.mouseEnterImage = this.ccmagnifyingglass_all_glow;
            mouseObject.mouseLeaveImage = this.ccmagnifyingglass_all;
            mouseObject.OnMouseClick += new MouseObjectEventHandler(this.mouseObject_OnMouseClick_ZoomAll);
            // The inline assignment keeps a reference to the popup's content so MouseMove can call
            // SetLabels on it before showing the popup.
            this.toolTip = new _CCPopup(this.controlToolTip = new CCControlToolTip());
            // AutoClose is off, so this control closes both popups itself in MouseDown, MouseMove
            // and MouseLeave.
            this.toolTip.AutoClose = false;
            this.toolTip.FocusOnOpen = false;
            this.toolTip.ShowingAnimation = this.toolTip.HidingAnimation = PopupAnimations.Blend;
            this.toolTipMoveTimeSlot = new _CCPopup(this.moveTimeSlotToolTip = new CCMoveTimeSlotToolTip());
            this.toolTipMoveTimeSlot.AutoClose = false;
            this.toolTipMoveTimeSlot.FocusOnOpen = false;
            this.toolTipMoveTimeSlot.ShowingAnimation = this.toolTipMoveTimeSlot.HidingAnimation = PopupAnimations.Blend;
        }

        /// <summary>
        /// The order matters: the value popup closes, the press point is stored and the header
        /// buttons see the press. A left press then tries, in turn, a control point grab, a
        /// timeslot ramp drag and a zoom window start.
        /// </summary>
        private void _CCGraphSequence_MouseDown(object sender, MouseEventArgs e)
        {
            this.toolTip.CloseIt();
            this.mouseDownLocation = e.Location;
            this.mouseObjectManager.MouseDown(sender, e);
            if (e.Button == MouseButtons.Left)
            {
                this.pointGrabbedByMouse = null;
                // The walk follows the control point list, which is index-parallel to channelList,
                // so when rects overlap the channel with the lowest index wins.
                foreach (MouseGrabChannelControlPoint point in this.mouseGrabManager.mouseGrabChannelControlPointList)
                {
                    // Disabled channels cannot be grabbed, although they are still painted.
                    if (!point.channel.channelSpecs.enable)
                    {
                        continue;
                    }
                    // Only indexes 0 to 2 are tested, although each control point holds four
                    // rects.
                    for (int i = 0; i < 3; i++)
                    {
                        // In power-down mode only tOffDelay (index 2) can be grabbed. In the other
                        // modes indexes 0 and 1 can be grabbed, and index 2 keeps whatever
                        // position was last painted in power-down mode. The ramp (index 3) is
                        // never grabbed here. The first matching point wins.
                        if ((this.channelManager.channelMode == eChannelMode.eTimeBased_PowerDown) && (i != 2))
                        {
                            continue;
                        }
                        if (point.rects[i].Contains(e.Location))
                        {
                            this.pointGrabbedByMouse = point;
                            this.pointGrabbedByMouse.pointSelected = i;
                            break;
                        }
                    }
                    if (this.pointGrabbedByMouse != null)
                    {
                        break;
                    }
                }
                if (this.pointGrabbedByMouse != null)
                {
                    // The magnifier starts from the grabbed point's current value and gets the
                    // button press. While it is visible, MouseMove ignores everything else.
                    this.graphAxisZoom.Cursor = this.pointGrabbedByMouse.GetSelectedValue();
                    this.graphAxisZoom._MouseButtonDown(sender, e);
                }
                if (this.channelManager.channelMode == eChannelMode.eTimeSlot)
                {
                    // MouseTrack also fills mouseInObject, and BeginDragging copies it. So the
                    // hovered row and slot at the moment of the press become the dragged object.
                    MouseArea area = this.mouseGrabManager.MouseTrack(e.Location, this.channelManager.channelMode);
                    // Only a hit on a ramp starts a slot drag. A press on a slot cell with no ramp
                    // under it does nothing here.
                    if (area.eMouseArea == eMouseIn_Area.eMouseIn_Elbow)
                    {
                        this.mouseGrabManager.BeginDragging();
                        this.Refresh();
                    }
                }
                // The zoom window can only start on empty space in the time-based modes. Grabbing
                // a point takes priority over it.
                if (this.pointGrabbedByMouse == null)
                {
                    if ((this.channelManager.channelMode == eChannelMode.eTimeBased_PowerUp) || (this.channelManager.channelMode == eChannelMode.eTimeBased_PowerDown))
                    {
                        this.dragWindow.PossibleStart(e.Location.X);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every move, with or without a held button. The header buttons and the magnifier
        /// always see the move first. After that, exactly one of the magnifier, the zoom window,
        /// the slot drag, the hover or the point drag handles it, in that priority.
        /// </summary>
        private void _CCGraphSequence_MouseMove(object sender, MouseEventArgs e)
        {
            this.mouseObjectManager.MouseMove(sender, e);
            this.graphAxisZoom._MouseMove(sender, e);
            // While the magnifier is hidden, its Cursor value follows the grabbed point, so when
            // it opens it shows the current value.
            if ((this.pointGrabbedByMouse != null) && !this.graphAxisZoom.Visible)
            {
                this.graphAxisZoom.Cursor = this.pointGrabbedByMouse.GetSelectedValue();
            }
            // The drag window becomes active only after the mouse moves 5 px
            // (MOUSEWINDOW_DRAGTHRESHOLD) from the press, so a plain click never zooms. While the
            // button is held, Start is called again on every move with the same start X.
            if (this.dragWindow.possibleStart && (Math.Abs(this.dragWindow.possibleMouseDownXStart - e.Location.X) >= MOUSEWINDOW_DRAGTHRESHOLD))
            {
                this.dragWindow.Start(this.dragWindow.possibleMouseDownXStart);
            }
            // While the magnifier is shown it owns the interaction, so hover, dragging and point
            // moves are all skipped.
            if (this.graphAxisZoom.Visible)
            {
                return;
            }
            else if (this.pointGrabbedByMouse == null)
            {
                if (this.dragWindow.active)
                {
                    this.dragWindow.MouseMove(e.Location.X);
                    this.Refresh();
                    return;
                }
                else if (this.mouseGrabManager.IsMouseDraggingObject)
                {
                    // The slot popup is closed during a drag so it does not cover the drop target.
                    // FindDragDropTarget then moves the highlight to the slot under the pointer.
                    this.toolTipMoveTimeSlot.CloseIt();
                    this.mouseGrabManager.FindDragDropTarget(e.Location);
                    this.Refresh();
                    this.Cursor = Cursors.VSplit;
                    return;
                }
                else
                {
                    // Hover path. MouseTrack also refreshes mouseInObject here, and the next
                    // MouseDown in timeslot mode copies that state when it starts a drag.
                    MouseArea area = this.mouseGrabManager.MouseTrack(e.Location, this.channelManager.channelMode);
                    switch (area.eMouseArea)
                    {
                        case eMouseIn_Area.eMouseIn_tOnDelay:
                        case eMouseIn_Area.eMouseIn_tOnMax:
                        case eMouseIn_Area.eMouseIn_tOffDelay:
                        {
                            this.Cursor = Cursors.Hand;
                            this.controlToolTip.SetLabels(area.ChannelName(), area.ParameterName(), area.ParameterColor(), area.ParameterValue());
                            // The popup is anchored 20 px right of and 50 px above the hit rect,
                            // and area.rect's height is passed as the popup width and its width as
                            // the popup height.
                            Rectangle bounds = new Rectangle(area.rect.X + 20, area.rect.Y - 50, area.rect.Height, area.rect.Width);
                            this.toolTip.Show(this, bounds);
                            this.toolTipMoveTimeSlot.CloseIt();
                            return;
                        }
                        case eMouseIn_Area.eMouseIn_Elbow:
                            // In the time-based modes a ramp hover only closes the value popup,
                            // and the cursor keeps whatever it had before.
                            if (this.channelManager.channelMode == eChannelMode.eTimeSlot)
                            {
                                this.Cursor = Cursors.VSplit;
                                Rectangle bounds = new Rectangle(area.rect.X + 20, area.rect.Y - 50, area.rect.Height, area.rect.Width);
                                this.toolTipMoveTimeSlot.Show(this, bounds);
                            }
                            this.toolTip.CloseIt();
                            return;
                    }
                    // Anything else, a plain row or slot cell included, resets the cursor and
                    // closes both popups.
                    this.Cursor = Cursors.Default;
                    this.toolTip.CloseIt();
                    this.toolTipMoveTimeSlot.CloseIt();
                    return;
                }
            }
            else
            {
                this.mouseLocation = e.Location;
                // A value changes only while the left button is held and X differs from where it
                // was pressed. A click without movement leaves the point untouched.
                if ((this.mouseLocation.X != this.mouseDownLocation.X) && (e.Button == MouseButtons.Left))
                {
                    // Each qualifying move sets the value absolutely from X, so the point follows
                    // the cursor and no rounding builds up over many moves.
                    this.MoveChannelPoint(this.pointGrabbedByMouse, this.mouseLocation.X);
                }
                return;
            }
        }

        /// <summary>
        /// Finishes whatever the press started: first the pending host change, then the zoom
        /// window, the grab and the slot drag.
        /// </summary>
        private void _CCGraphSequence_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouseObjectManager.MouseUp(sender, e);
            this.graphAxisZoom._MouseButtonUp(sender, e);
            // Drags record only their latest change in the pending fields, so the host is told
            // once per gesture on release. AfterChannelChange still fires on every move, because
            // AdjustPointAbsolute raises it. This must run before the drag and grab state below is
            // cleared.
            if (this.pendingChangeToHost)
            {
                // parentControl is used without a check, so the host must assign it before the
                // user can interact.
                this.parentControl.NotifyHostOfChange(this.pendingChannelSpec, this.pendingChanged);
                this.pendingChangeToHost = false;
            }
            // possibleStart is cleared on every release. An active window is then finished below
            // against the axis of the current mode.
            this.dragWindow.MouseUp();
            // Only a left release drops the grab and resets the cursor. A right release leaves the
            // grabbed point in place.
            if (e.Button == MouseButtons.Left)
            {
                this.pointGrabbedByMouse = null;
                this.Cursor = Cursors.Default;
            }
            // Every mode other than power-up falls to the power-down axis here.
            if (this.dragWindow.active)
            {
                if (this.channelManager.channelMode == eChannelMode.eTimeBased_PowerUp)
                {
                    // The window's far edge is taken from the release X, not from the last X seen
                    // by MouseMove.
                    this.dragWindow.End(e.Location.X, this.channelManager.graphRect, this.channelManager.axisInfoPowerUp, this);
                }
                else
                {
                    this.dragWindow.End(e.Location.X, this.channelManager.graphRect, this.channelManager.axisInfoPowerDown, this);
                }
            }
            // A slot drop bypasses the pending mechanism and notifies the host at once. A release
            // outside any slot just ends the drag and repaints.
            if (this.mouseGrabManager.IsMouseDraggingObject)
            {
                MouseGrabManager.MouseObject droppedObject = this.mouseGrabManager.EndDragging();
                if (droppedObject != null)
                {
                    this.SetPendingHostChange(droppedObject.channel.channelSpecs, eChannelSpecChange.eChange_timeslot);
                    this.parentControl.NotifyHostOfChange(this.pendingChannelSpec, this.pendingChanged);
                    this.pendingChangeToHost = false;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Listeners are told the new mode before the repaint.
        /// </summary>
        public void ChangeMode(eChannelMode mode)
        {
            this.channelManager.channelMode = mode;
            this.OnChannelModeChanged();
            this.Refresh();
        }

        /// <summary>
        /// Returns a new list each call, in channel index order rather than slot order.
        /// </summary>
        public List<ChannelSpecs> BuildChannelSpecsList()
        {
            List<ChannelSpecs> list = new List<ChannelSpecs>();
            foreach (Channel channel in this.channelManager.channelList)
            {
                list.Add(channel.channelSpecs);
            }
            return list;
        }

        /// <summary>
        /// Only the popups close. A zoom window or slot drag stays active if the mouse leaves the
        /// control with the button still held.
        /// </summary>
        private void _CCGraphSequenceTimeBased_MouseLeave(object sender, EventArgs e)
        {
            this.toolTip.CloseIt();
            this.toolTipMoveTimeSlot.CloseIt();
        }

        private void graphAxisZoom_OnValueChanged(object sender, _CCGraphMagnifyZoom.ValueChangedArgs e)
        {
            // A value picked in the magnifier goes through SetSelectedValue without clamping, is
            // reported to the host at once and releases the grab. The index-to-change mapping
            // matches MoveChannelPoint.
            if (this.pointGrabbedByMouse != null)
            {
                this.pointGrabbedByMouse.SetSelectedValue(e.value);
                this.parentControl.Refresh();
                eChannelSpecChange changed = eChannelSpecChange.eChange_tOnDelay;
                if (this.pointGrabbedByMouse.pointSelected == 1)
                {
                    changed = eChannelSpecChange.eChange_tOnMax;
                }
                if (this.pointGrabbedByMouse.pointSelected == 2)
                {
                    changed = eChannelSpecChange.eChange_tOffDelay;
                }
                this.SetPendingHostChange(this.pointGrabbedByMouse.channel.channelSpecs, changed);
                this.parentControl.NotifyHostOfChange(this.pendingChannelSpec, changed);
                this.pendingChangeToHost = false;
                // With the grab cleared and the pending flag already false, the following MouseUp
                // neither drags nor sends again, so the host hears about this change once.
                this.pointGrabbedByMouse = null;
            }
        }

        /// <summary>
        /// Wires the Load, KeyPress, MouseDown, MouseLeave, MouseMove and MouseUp handlers, which
        /// together carry all user interaction.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "_CCGraphSequenceTimeBased";
            this.Load += new EventHandler(this._CCGraphSequence_Load);
            base.KeyPress += new KeyPressEventHandler(this._CCGraphSequence_KeyPress);
            this.MouseDown += new MouseEventHandler(this._CCGraphSequence_MouseDown);
            this.MouseLeave += new EventHandler(this._CCGraphSequenceTimeBased_MouseLeave);
            this.MouseMove += new MouseEventHandler(this._CCGraphSequence_MouseMove);
            this.MouseUp += new MouseEventHandler(this._CCGraphSequence_MouseUp);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Unlike InitializeStyle_Channels it leaves firstTime untouched, so a later
        /// InitializeStyle_Channels call with the same count still clears and rebuilds the lists.
        /// </summary>
        internal void InitializeStyle(int numberOfChannels)
        {
            this.numberOfChannels = numberOfChannels;
            // This appends without clearing, so calling it twice leaves the lists longer than
            // numberOfChannels.
            for (int i = 0; i < numberOfChannels; i++)
            {
                // AddMouseGrabChannelControlPoint returns its argument, so the new point is both
                // listed in the manager and handed to the Channel, whose constructor links the
                // point back to it.
                this.channelManager.AddChannel(new Channel(1, 1, 1, Color.Black, this.mouseGrabManager.AddMouseGrabChannelControlPoint(new MouseGrabChannelControlPoint()), this));
                this.channelManager.channelList[i].channelSpecs.channelNumber = i;
                this.channelManager.channelList[i].channelSpecs.slotNumber = i;
                this.mouseGrabManager.AddMouseChannelRow(new MouseChannelRow(i, numberOfChannels));
            }
        }

        /// <summary>
        /// The first call always rebuilds, even if the count matches the one passed to the
        /// constructor. Later calls rebuild only when the count changes.
        /// </summary>
        internal void InitializeStyle_Channels(int numberOfChannels)
        {
            if ((this.numberOfChannels == numberOfChannels) && !this.firstTime)
            {
                return;
            }
            else
            {
                this.firstTime = false;
                this.numberOfChannels = numberOfChannels;
                // channelList, mouseChannelRowList and the control point list are index-parallel.
                // The paint methods index mouseChannelRowList by channel index, so all three are
                // cleared and refilled together.
                this.channelManager.channelList.Clear();
                this.mouseGrabManager.mouseChannelRowList.Clear();
                this.mouseGrabManager.mouseGrabChannelControlPointList.Clear();
                for (int i = 0; i < numberOfChannels; i++)
                {
                    // Each channel starts with tOnDelay, tOnMax and tOffDelay of 1, black colour
                    // and enable false. MouseDown and MouseTrack skip disabled channels, so no
                    // channel can be grabbed or hovered until its enable flag is set.
                    MouseGrabChannelControlPoint mouseGrabPoint = new MouseGrabChannelControlPoint();
                    this.mouseGrabManager.AddMouseGrabChannelControlPoint(mouseGrabPoint);
                    Channel channel = new Channel(1, 1, 1, Color.Black, mouseGrabPoint, this);
                    this.channelManager.AddChannel(channel);
                    channel.channelSpecs.channelNumber = i;
                    // Each channel starts in the slot matching its own number.
                    channel.channelSpecs.slotNumber = i;
                    mouseGrabPoint.channel = channel;
                    this.mouseGrabManager.AddMouseChannelRow(new MouseChannelRow(i, numberOfChannels));
                }
                return;
            }
        }

        /// <summary>
        /// Resets all three axes at once, not only the one in view, to the same ranges as the
        /// constructor.
        /// </summary>
        private void mouseObject_OnMouseClick_ZoomAll(object sender, MouseEventArgs e)
        {
            if (this.channelManager.channelMode != eChannelMode.eTimeSlot)
            {
                this.channelManager.axisInfoPowerUp.SetManualZoomParameters(0, 0xfffe);
                this.channelManager.axisInfoPowerUp.SetZoomMode(eAxisZoomMode.eZoomManual);
                this.channelManager.axisInfoPowerDown.SetManualZoomParameters(0, 0x7fff);
                this.channelManager.axisInfoPowerDown.SetZoomMode(eAxisZoomMode.eZoomManual);
                this.channelManager.axisInfoTimeSlot.SetManualZoomParameters(0, 0xfffe);
                this.channelManager.axisInfoTimeSlot.SetZoomMode(eAxisZoomMode.eZoomManual);
                this.Refresh();
            }
        }

        /// <summary>
        /// Picks the axis from the mode. Any mode that passes the timeslot check and is not
        /// power-up zooms the power-down axis.
        /// </summary>
        private void mouseObject_OnMouseClick_ZoomIn(object sender, MouseEventArgs e)
        {
            if (this.channelManager.channelMode != eChannelMode.eTimeSlot)
            {
                if (this.channelManager.channelMode == eChannelMode.eTimeBased_PowerUp)
                {
                    this.channelManager.axisInfoPowerUp.ZoomIn();
                }
                else
                {
                    this.channelManager.axisInfoPowerDown.ZoomIn();
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Example: a power-down axis at 0..32767 grows to centre 16383.5 plus or minus 21844.67,
        /// which gives -5461..38228 and clamps to 0..38228.
        /// </summary>
        private void mouseObject_OnMouseClick_ZoomOut(object sender, MouseEventArgs e)
        {
            if (this.channelManager.channelMode != eChannelMode.eTimeSlot)
            {
                if (this.channelManager.channelMode == eChannelMode.eTimeBased_PowerUp)
                {
                    this.channelManager.axisInfoPowerUp.ZoomOut();
                }
                else
                {
                    this.channelManager.axisInfoPowerDown.ZoomOut();
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Moves the selected point by whole steps through AdjustPointRelative. That call raises
        /// AfterChannelChange through the channel, but nothing here sets the pending host change.
        /// </summary>
        private void MoveChannelPoint(MouseGrabChannelControlPoint mouseGrabPoint, int steps, eMovePoint_Direction direction)
        {
            // A pointSelected of -1 means nothing is selected, and the call then does nothing.
            if (mouseGrabPoint.pointSelected != -1)
            {
                float sign = 1f;
                if (direction == eMovePoint_Direction.eLeft)
                {
                    sign = -1f;
                }
                // The step size is a fiftieth of the power-up span in every mode. Example: a span
                // of 1000 and 3 steps to the right move the point by 60. The span reads the cached
                // axis fields, as AxisXSpan does.
                int adjustValue = (int) (((steps * sign) * this.channelManager.axisInfoPowerUp.AxisXSpan) / MOVECHANNELPOINT_ADJUSTDIVISOR);
                mouseGrabPoint.channel.AdjustPointRelative(mouseGrabPoint.pointSelected, adjustValue);
                base.Refresh();
            }
        }

        /// <summary>
        /// Drag path for a grabbed point. The pending host change is recorded first, then the value
        /// is set through AdjustPointAbsolute, which clamps it and raises AfterChannelChange, and
        /// finally the control repaints.
        /// </summary>
        private void MoveChannelPoint(MouseGrabChannelControlPoint mouseGrabPoint, int mouseX)
        {
            if (mouseGrabPoint.pointSelected != -1)
            {
                eChannelSpecChange change = eChannelSpecChange.eChange_tOnDelay;
                if (mouseGrabPoint.pointSelected == 1)
                {
                    change = eChannelSpecChange.eChange_tOnMax;
                }
                if (mouseGrabPoint.pointSelected == 2)
                {
                    change = eChannelSpecChange.eChange_tOffDelay;
                }
                this.SetPendingHostChange(mouseGrabPoint.channel.channelSpecs, change);
                float axisValue = 0f;
                float pixelsPerUnit = 0f;
                Channel channel = mouseGrabPoint.channel;
                if (this.channelManager.channelMode != eChannelMode.eTimeSlot)
                {
                    int tOnMaxOffset = 0;
                    int hitOffset = -2;
                    if (change == eChannelSpecChange.eChange_tOnMax)
                    {
                        tOnMaxOffset = this.ELBOW_PIXEL_WIDTH_X - 7;
                    }
                    // Uses the range DrawChannel stored on the channel, which in power-down mode
                    // comes from the power-down axis. If that range is empty the scale is
                    // infinite, and any X inside the plot maps to axisRangeMin.
                    pixelsPerUnit = channel.graphDiminsions.Width / ((float) (channel.axisRangeMax - channel.axisRangeMin));
                    // An X left of the cell clamps to the range minimum, and an X right of it to
                    // the maximum.
                    if (mouseX < channel.graphDiminsions.X)
                    {
                        axisValue = channel.axisRangeMin;
                    }
                    else if (mouseX > (channel.graphDiminsions.X + channel.graphDiminsions.Width))
                    {
                        axisValue = channel.axisRangeMax;
                    }
                    else
                    {
                        // Converts the mouse X to an axis value using the geometry the last
                        // DrawChannel call stored on the channel, so a channel can only be dragged
                        // after it has been painted. hitOffset shifts the hit 2 px right, and for
                        // tOnMax tOnMaxOffset pulls it back ELBOW_PIXEL_WIDTH_X - 7 = 3 px.
                        // Example: X = 0, width 500 and range 0..1000 give pixelsPerUnit = 0.5, so
                        // mouseX 100 yields (100 + 2) / 0.5 = 204 for tOnDelay and
                        // (100 - 3 + 2) / 0.5 = 198 for tOnMax.
                        axisValue = channel.axisRangeMin + ((((mouseX - tOnMaxOffset) - hitOffset) - channel.graphDiminsions.X) / pixelsPerUnit);
                    }
                    mouseGrabPoint.channel.AdjustPointAbsolute(mouseGrabPoint.pointSelected, (int) axisValue);
                }
                else
                {
                    // The timeslot branch scales the whole cell width to 0..0xfffe instead of the
                    // stored range and shifts the hit 1 px right instead of 2. Example: a cell at
                    // X 150, 150 px wide, with axisRangeMin 0 and mouseX 225 gives (225 + 1 - 150)
                    // / (150 / 65534), about 33203, which AdjustPointAbsolute clamps to 32767 for
                    // tOnDelay.
                    int tOnMaxOffset = 0;
                    if (change == eChannelSpecChange.eChange_tOnMax)
                    {
                        tOnMaxOffset = this.ELBOW_PIXEL_WIDTH_X - 7;
                    }
                    pixelsPerUnit = channel.graphDiminsions.Width / ((float) (0xfffe - channel.axisRangeMin));
                    if (mouseX < channel.graphDiminsions.X)
                    {
                        axisValue = channel.axisRangeMin;
                    }
                    else if (mouseX > (channel.graphDiminsions.X + channel.graphDiminsions.Width))
                    {
                        axisValue = 0xfffe;
                    }
                    else
                    {
                        axisValue = channel.axisRangeMin + ((((mouseX - tOnMaxOffset) - -1) - channel.graphDiminsions.X) / pixelsPerUnit);
                    }
                    mouseGrabPoint.channel.AdjustPointAbsolute(mouseGrabPoint.pointSelected, (int) axisValue);
                }
                base.Refresh();
            }
        }

        /// <summary>
        /// Public so that Channel can call it. Handlers run synchronously, inside the mouse move or
        /// magnifier event that changed the value.
        /// </summary>
        public void OnChannelChanged(ChannelSpecs channelSpec, eChannelSpecChange changed)
        {
            if (this.AfterChannelChange != null)
            {
                ChangeChangeArgs e = new ChangeChangeArgs();
                e.changed = changed;
                e.channelSpecs = channelSpec;
                this.AfterChannelChange(this, e);
            }
        }

        /// <summary>
        /// Reads the mode from channelManager, so the field must already hold the new mode when
        /// this is called.
        /// </summary>
        public void OnChannelModeChanged()
        {
            if (this.AfterChannelModeChange != null)
            {
                ChannelModeArgs e = new ChannelModeArgs();
                e.channelMode = this.channelManager.channelMode;
                this.AfterChannelModeChange(this, e);
            }
        }

        /// <summary>
        /// Builds a fresh list of the live specs in channel index order. Nothing is built when no
        /// handler is attached.
        /// </summary>
        public void OnRefreshAllGrid()
        {
            if (this.AfterRefreshAll != null)
            {
                RefreshAllArgs e = new RefreshAllArgs();
                foreach (Channel channel in this.channelManager.channelList)
                {
                    e.channelSpecsList.Add(channel.channelSpecs);
                }
                this.AfterRefreshAll(this, e);
            }
        }

        /// <summary>
        /// Paint order: axis and background, then channel rows, which also refresh the hit rects,
        /// then the header, the slot-drag overlay and finally the zoom buttons.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // graphRect is the plot area between the header and the bottom margin, and frameRect
            // is the footer strip under it.
            Rectangle graphRect = new Rectangle(0, graphAreaTopMargin, base.Bounds.Width, (base.Bounds.Height - graphAreaBottomMargin) - graphAreaTopMargin);
            Rectangle frameRect = Rectangle.FromLTRB(graphRect.Left, graphRect.Bottom, graphRect.Right, base.Bounds.Bottom);
            if ((this.channelManager.channelMode == eChannelMode.eTimeBased_PowerUp) || (this.channelManager.channelMode == eChannelMode.eTimeBased_PowerDown))
            {
                this.DrawAxisLabels(graphics, graphRect);
                this.DrawAxis(graphics, graphRect, frameRect, this.channelManager.channelMode);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(Color.WhiteSmoke))
                {
                    graphics.FillRectangle(brush, graphRect);
                }
                using (SolidBrush brush2 = new SolidBrush(Color.WhiteSmoke))
                {
                    graphics.FillRectangle(brush2, frameRect);
                }
            }
            List<int> gridLines = null;
            if ((this.channelManager.channelMode == eChannelMode.eTimeBased_PowerUp) || (this.channelManager.channelMode == eChannelMode.eTimeBased_PowerDown))
            {
                // UpdateAxis runs before PaintTimeBased, so the rows are drawn against freshly
                // computed auto bounds.
                this.channelManager.UpdateAxis(graphRect);
                this.PaintTimeBased(graphics, graphRect, this.channelManager.channelMode);
            }
            else
            {
                // Painting in timeslot mode resets the power-up axis to the full 0..0xfffe manual
                // range on every frame, so power-up zoom is lost when switching back from timeslot
                // mode.
                this.channelManager.axisInfoPowerUp.SetZoomMode(eAxisZoomMode.eZoomManual);
                this.channelManager.axisInfoPowerUp.SetManualZoomParameters(0, 0xfffe);
                gridLines = this.PaintSlotBased(graphics, graphRect);
            }
            // The header is painted after the graph because in timeslot mode it needs the divider
            // positions from PaintSlotBased. In the time-based modes gridLines stays null and is
            // not read.
            this.PaintHeader(graphics, this.channelManager.channelMode, gridLines);
            // Drawn after the rows and the header, so the dragged and target cells appear on top
            // of them. It draws nothing unless a slot drag is active.
            this.mouseGrabManager.DrawTimeSlotDragObjects(graphics, this.ccsemitransparent);
            if (this.channelManager.channelMode != eChannelMode.eTimeSlot)
            {
                // Buttons are 23 px squares starting 92 px from the right edge. zoomall skips one
                // slot, so it sits at Right - 23 with a gap before it. In timeslot mode the rects
                // are not updated and the click handlers ignore the buttons.
                Rectangle buttonRect = new Rectangle(graphRect.Right - 0x5c, 5, 0x17, 0x17);
                this.mouseObjectManager.SetMouseObjectRect(MOUSE_OBJECT_ZOOMOUT, buttonRect);
                buttonRect.X += 0x17;
                this.mouseObjectManager.SetMouseObjectRect(MOUSE_OBJECT_ZOOMIN, buttonRect);
                buttonRect.X += 0x17;
                buttonRect.X += 0x17;
                this.mouseObjectManager.SetMouseObjectRect(MOUSE_OBJECT_ZOOMALL, buttonRect);
                this.mouseObjectManager.Render(graphics);
            }
        }

        /// <summary>
        /// Fills the header band and titles it by mode. In timeslot mode it also draws one numbered
        /// box per slot, lined up with the plot's column dividers.
        /// </summary>
        public void PaintHeader(Graphics graphics, eChannelMode channelMode, List<int> gridLines)
        {
            // In timeslot mode the 57 px header is split into a 28 px title band and a 28 px band
            // of slot-number boxes.
            Rectangle rect = new Rectangle(0, 0, base.Bounds.Width, graphAreaTopMargin);
            using (Brush brush = new SolidBrush(Color.FromArgb(240, 240, 240)))
            {
                graphics.FillRectangle(brush, rect);
            }
            string title = "Time-Based";
            if (channelMode == eChannelMode.eTimeSlot)
            {
                title = "Timeslot (Event-Based)";
                rect = new Rectangle(0, 0, base.Bounds.Width, 0x1c);
            }
            using (Brush brush2 = new SolidBrush(Color.Black))
            {
                using (new Pen(Color.Black))
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    graphics.DrawString(title, this.headerFont, brush2, rect, format);
                }
            }
            if (channelMode == eChannelMode.eTimeSlot)
            {
                rect = new Rectangle(0, 0x1c, base.Bounds.Width, 0x1c);
                using (Brush brush3 = new SolidBrush(Color.Black))
                {
                    using (Pen pen2 = new Pen(Color.Black))
                    {
                        int left;
                        int right;
                        // gridLines holds numberOfChannels - 1 divider positions and is indexed
                        // from 0. The first box starts at 0 and the last one runs to the right
                        // edge; a single box does both.
                        for (int i = right = left = 0; i < this.numberOfChannels; i++)
                        {
                            if (i == 0)
                            {
                                left = 0;
                                // Example: 4 channels with gridLines 150, 300 and 450 on a 600 px
                                // control give boxes 0-150, 150-300, 300-450 and 450-599.
                                right = (this.numberOfChannels > 1) ? gridLines[0] : (rect.Right - 1);
                            }
                            else
                            {
                                left = gridLines[i - 1];
                                if (i < (this.numberOfChannels - 1))
                                {
                                    right = gridLines[i];
                                }
                                else
                                {
                                    right = rect.Right - 1;
                                }
                            }
                            // Boxes start 10 px into the second band, which leaves them 18 px
                            // tall.
                            Rectangle boxRect = Rectangle.FromLTRB(left, rect.Top + 10, right, rect.Bottom);
                            graphics.DrawRectangle(pen2, boxRect);
                            StringFormat format2 = new StringFormat();
                            format2.Alignment = StringAlignment.Center;
                            format2.LineAlignment = StringAlignment.Center;
                            // Slot numbers are printed from 0, matching slotNumber values.
                            graphics.DrawString(i.ToString("G"), this.headerFont, brush3, boxRect, format2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out one full-width row per channel, draws each through DrawChannel, stores the row
        /// rects for hit testing and then overlays the zoom window if one is active.
        /// </summary>
        public void PaintTimeBased(Graphics graphics, Rectangle graphRect, eChannelMode channelMode)
        {
            this.channelManager.graphRect = graphRect;
            int extraHeight = 0;
            int adjustedRowHeight = 0;
            // Every row gets the same float height, and y accumulates as a float. Rows start at
            // 57, the top margin, and the row rects stored here are what hit testing uses until
            // the next paint.
            float rowHeight = ((float) ((base.Bounds.Height - graphAreaBottomMargin) - graphAreaTopMargin)) / ((float) this.numberOfChannels);
            int plotHeight = (base.Bounds.Height - graphAreaBottomMargin) - graphAreaTopMargin;
            float y = graphAreaTopMargin;
            for (int i = 0; i < this.channelManager.channelList.Count; i++)
            {
                // Row tops are the accumulated float truncated, so rounding never drifts: 318 px
                // over 4 rows gives rows at 57, 136, 216 and 295, each 79 px tall.
                Rectangle rowRect = new Rectangle(0, (int) y, base.Bounds.Width, (int) rowHeight);
                Channel channel = this.channelManager.channelList[i];
                // Rows and channels are matched by list index, so the row list must be at least as
                // long as channelList.
                this.mouseGrabManager.mouseChannelRowList[i].channel = channel;
                this.mouseGrabManager.mouseChannelRowList[i].rects[0] = rowRect;
                this.DrawChannel(graphics, channel, false, rowRect, channelMode, channel.channelSpecs.enable);
                y += rowHeight;
                adjustedRowHeight = ((int) rowHeight) + extraHeight;
                int projectedHeight = adjustedRowHeight + ((this.numberOfChannels - (i + 1)) * (((int) rowHeight) + extraHeight));
                if (projectedHeight > plotHeight)
                {
                    extraHeight--;
                }
                if (projectedHeight < plotHeight)
                {
                    extraHeight++;
                }
                if (projectedHeight == plotHeight)
                {
                    extraHeight = 0;
                }
            }
            // channelHeight keeps the float row height, not the truncated one.
            this.channelManager.channelHeight = rowHeight;
            if (this.dragWindow.active)
            {
                this.dragWindow.DrawZoomDragRectangle(graphics, this.ccsemitransparent, graphRect, this.channelManager.axisInfoPowerUp);
            }
        }

        /// <summary>
        /// Draws the timeslot grid. Each channel gets a row with its trace in its own slot's column
        /// and flat lines in the other columns. It then draws the dividers and returns their
        /// positions for PaintHeader.
        /// </summary>
        public List<int> PaintSlotBased(Graphics graphics, Rectangle graphRect)
        {
            this.channelManager.graphRect = graphRect;
            // Each row is split into numberOfChannels equal columns, one per slot. Example: width
            // 600 with 4 channels gives 150 px columns and dividers at 150, 300 and 450.
            float columnWidth = ((float) graphRect.Width) / ((float) this.numberOfChannels);
            float rowHeight = ((float) ((base.Bounds.Height - graphAreaBottomMargin) - graphAreaTopMargin)) / ((float) this.numberOfChannels);
            float y = graphAreaTopMargin;
            for (int i = 0; i < this.channelManager.channelList.Count; i++)
            {
                Rectangle rowRect = new Rectangle(0, (int) y, base.Bounds.Width, (int) rowHeight);
                Channel channel = this.channelManager.channelList[i];
                this.mouseGrabManager.mouseChannelRowList[i].channel = channel;
                this.mouseGrabManager.mouseChannelRowList[i].rects[0] = rowRect;
                // The channel is drawn in the column of its slotNumber, not of its list position.
                float x = columnWidth * channel.channelSpecs.slotNumber;
                Rectangle channelrec = new Rectangle((int) x, (int) y, (int) columnWidth, (int) rowHeight);
                this.DrawChannel(graphics, channel, false, channelrec, this.channelManager.channelMode, channel.channelSpecs.enable);
                // The cells of other slots in this row are drawn low before the channel's own slot
                // and high after it. emptyLowLine turns false once the loop passes slotNumber.
                bool emptyLowLine = true;
                for (int j = 0; j < this.numberOfChannels; j++)
                {
                    if (j == channel.channelSpecs.slotNumber)
                    {
                        emptyLowLine = false;
                    }
                    else
                    {
                        x = columnWidth * j;
                        channelrec = new Rectangle((int) x, (int) y, (int) columnWidth, (int) rowHeight);
                        // The row's enable flag is passed for every empty cell too, so a disabled
                        // channel greys out its whole row.
                        this.DrawChannel(graphics, null, emptyLowLine, channelrec, this.channelManager.channelMode, channel.channelSpecs.enable);
                    }
                }
                y += rowHeight;
            }
            List<int> list = new List<int>();
            y = graphAreaTopMargin;
            for (int k = 1; k < this.numberOfChannels; k++)
            {
                // The returned list has numberOfChannels - 1 divider X positions.
                int lineX = (int) (k * columnWidth);
                // Each divider runs the full plot height, from the top margin down to the bottom
                // margin.
                _CCGraphHelper.DrawVLine(graphics, lineX, graphAreaTopMargin, ((base.Bounds.Height - graphAreaBottomMargin) - graphAreaTopMargin), 1, Color.Black);
                list.Add(lineX);
            }
            this.channelManager.channelHeight = rowHeight;
            if (this.dragWindow.active)
            {
                this.dragWindow.DrawZoomDragRectangle(graphics, this.ccsemitransparent, graphRect, this.channelManager.axisInfoPowerUp);
            }
            return list;
        }

        /// <summary>
        /// Draws the time-based X axis. It fills the plot and footer, gets tick positions from
        /// NormalizeAxisValues, and for each tick draws a short mark below the plot, a faint
        /// full-height line and an mS label.
        /// </summary>
        private void DrawAxis(Graphics graphics, Rectangle graphRect, Rectangle frameRect, eChannelMode channelMode)
        {
            int yOffset = 0;
            double elbowWidth = this.ELBOW_PIXEL_WIDTH_X;
            double plotWidth = graphRect.Width - elbowWidth;
            double unitLength = graphRect.Height;
            int left = graphRect.X;
            int top = graphRect.Y;
            double axisMin = 0.0;
            double axisMax = 0.0;
            if (channelMode == eChannelMode.eTimeBased_PowerUp)
            {
                // Axis units are multiplied by 0.2 for the labels, which carry an "mS" suffix, so
                // 1000 units show as 200 mS.
                axisMin = this.channelManager.axisInfoPowerUp.AxisXMin * 0.2;
                axisMax = this.channelManager.axisInfoPowerUp.AxisXMax * 0.2;
            }
            else
            {
                axisMin = this.channelManager.axisInfoPowerDown.AxisXMin * 0.2;
                axisMax = this.channelManager.axisInfoPowerDown.AxisXMax * 0.2;
            }
            double axisSpan = axisMax - axisMin;
            // Pixels per displayed mS across the plot width, less the ramp. Example: 0..200 mS
            // over 400 px gives 2 px per mS, so a tick at 50 mS lands at left + 100.
            double pixelsPerMs = plotWidth / axisSpan;
            // The last argument scales with the plot width: a 610 px graph less the 10 px ramp
            // gives 600 / 60 = 10.
            NormalizeAxisValues values = new NormalizeAxisValues(axisMin, axisMax, 0.1, plotWidth / 60.0);
            int x = 0;
            int y = 0;
            NormalizeAxisValues.NormalizedAxisValues normals = values.CalculateNormals();
            List<double> list = new List<double>();
            for (double i = normals.axisMinNormalized; i <= normals.axisMaxNormalized; i += normals.axisStepNormalized)
            {
                list.Add(i);
            }
            // The backgrounds are filled before the tick loop so the marks and labels are drawn
            // over them.
            using (SolidBrush brush = new SolidBrush(Color.WhiteSmoke))
            {
                graphics.FillRectangle(brush, frameRect);
            }
            using (SolidBrush brush2 = new SolidBrush(Color.WhiteSmoke))
            {
                graphics.FillRectangle(brush2, graphRect);
            }
            for (int index = 0; index < list.Count; index++)
            {
                // x is measured from axisMin, so a tick below axisMin gives a negative offset.
                // After left is added, ticks with x below 0 are skipped.
                x = (int) ((list[index] - axisMin) * pixelsPerMs);
                y = 0;
                // y ends at the plot's bottom edge, where the tick marks hang down and the labels
                // start.
                y = (int) (unitLength - y);
                x += left;
                y = (int) ((y + top) + yOffset);
                if ((x < 0) || (y < 0))
                {
                    continue;
                }
                int tickIndex = (int) Math.Round(list[index] / normals.axisStepNormalized);
                int width = 0;
                // The column colour alternates with the parity of the rounded tick index, so the
                // bands stay put when the range scrolls.
                Color color = ((tickIndex & 1) == 0) ? this.axisXColumn1Color : this.axisXColumn2Color;
                // The last column runs to the end of the plot. Any column is trimmed at
                // graphRect.Right.
                if ((index + 1) > (list.Count - 1))
                {
                    // Example: plotWidth 600, left 0 and a last tick at x 550 give a 50 px last
                    // column.
                    width = (int) (plotWidth - (x - left));
                }
                else
                {
                    int right = (int) ((list[index + 1] - axisMin) * pixelsPerMs);
                    width = right - (x - left);
                }
                if ((x + width) > graphRect.Right)
                {
                    width -= (x + width) - graphRect.Right;
                }
                Rectangle rect = new Rectangle(x, top, width, (int) unitLength);
                // A 4 px tick mark, 2 px wide, hanging below the plot into the footer.
                _CCGraphHelper.DrawVLine(graphics, x, (float) (unitLength + top), 4f, 2, Color.Black);
                using (Pen pen = new Pen(Color.FromArgb(230, 230, 240)))
                {
                    graphics.DrawLine(pen, new Point(x, top), new Point(x, (int) (unitLength + top)));
                }
                using (SolidBrush brush3 = new SolidBrush(this.axisLabelColor))
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    int labelX = x - 20;
                    // A label that would start left of the control is pinned to 0 and
                    // left-aligned.
                    if (labelX < 0)
                    {
                        labelX = 0;
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Center;
                    }
                    Rectangle layoutRectangle = new Rectangle(labelX, y, 60, 20);
                    // Negative tick values are printed as 0.
                    if (list[index] < 0.0)
                    {
                        // The clamp overwrites the list entry, but the list is rebuilt on every
                        // paint.
                        list[index] = 0.0;
                    }
                    // The 0.### format drops trailing zeros, so 12.5 prints as 12.5mS and 40 as
                    // 40mS.
                    string s = string.Format("{0:0.###}{1}", list[index], "mS");
                    graphics.DrawString(s, this.axisFont, brush3, layoutRectangle, format);
                    format.Dispose();
                }
            }
        }

        /// <summary>
        /// Draws one cell: a channel trace, or with a null channel a flat low or high line. For a
        /// channel it also stores the cell rect and the integer axis range on it and sets the hit
        /// rects that the mouse code tests.
        /// </summary>
        private void DrawChannel(Graphics graphics, Channel channel, bool emptyLowLine, Rectangle graphRect, eChannelMode channelMode, bool enabled)
        {
            float width = 0f;
            // In the time-based modes the plot leaves ELBOW_PIXEL_WIDTH_X px for the ramp.
            // Timeslot cells use their full width.
            if (channelMode != eChannelMode.eTimeSlot)
            {
                width = this.ELBOW_PIXEL_WIDTH_X;
            }
            float plotWidth = graphRect.Width - width;
            float unitLength = graphRect.Height;
            float left = graphRect.X;
            float top = graphRect.Y;
            // The axis is chosen from channelManager.channelMode, while the drawing branch below
            // follows the channelMode parameter. Both callers pass the manager's mode, so the two
            // agree.
            float axisMin = this.channelManager.axisInfoPowerUp.AxisXMin;
            float axisMax = this.channelManager.axisInfoPowerUp.AxisXMax;
            float axisSpan = axisMax - axisMin;
            if (this.channelManager.channelMode == eChannelMode.eTimeBased_PowerDown)
            {
                axisMin = this.channelManager.axisInfoPowerDown.AxisXMin;
                axisMax = this.channelManager.axisInfoPowerDown.AxisXMax;
                axisSpan = axisMax - axisMin;
            }
            if (this.channelManager.channelMode == eChannelMode.eTimeSlot)
            {
                axisMin = this.channelManager.axisInfoTimeSlot.AxisXMin;
                // In timeslot mode the upper bound is fixed at CHANNEL_T_MAX whatever the axis
                // zoom.
                axisMax = CHANNEL_T_MAX;
                axisSpan = axisMax - axisMin;
            }
            float pixelsPerUnit = plotWidth / axisSpan;
            Color black = Color.Black;
            Color green = Color.Green;
            Color red = Color.Red;
            // Disabled channels use lighter colours but keep their hit rects.
            if (!enabled)
            {
                black = Color.LightGray;
                green = Color.LightGreen;
                red = Color.LightSalmon;
            }
            if (channel != null)
            {
                int x;
                int pixelPointX_tOnMax;
                // This geometry and range are what MoveChannelPoint uses to turn mouse X back into
                // a value.
                channel.graphDiminsions = graphRect;
                channel.axisRangeMin = (int) axisMin;
                channel.axisRangeMax = (int) axisMax;
                if (channelMode == eChannelMode.eTimeBased_PowerUp)
                {
                    // Power-up trace: low until tOnDelay (green), a ramp ELBOW_PIXEL_WIDTH_X px
                    // wide, then high. The red tOnMax marker sits at tOnDelay + tOnMax, shifted
                    // right by the ramp width.
                    x = (int) ((channel.channelSpecs.tOnDelay - axisMin) * pixelsPerUnit);
                    x = (int) (x + left);
                    pixelPointX_tOnMax = (int) ((channel.tOnMax_Actual - axisMin) * pixelsPerUnit);
                    Console.WriteLine("channel.tOnMax_Actual = " + channel.tOnMax_Actual.ToString());
                    pixelPointX_tOnMax = ((int) (pixelPointX_tOnMax + left)) + this.ELBOW_PIXEL_WIDTH_X;
                    // The green line runs from 10 px below the row top down to 3 px above its
                    // bottom, which is the trace's low level.
                    _CCGraphHelper.DrawVLine(graphics, x, (int) (top + 10f), ((int) ((unitLength + top) - 3f)) - ((int) (top + 10f)), 3, green);
                    // Hit rects are 6 px wide and centred on each marker. Index 0 is tOnDelay, 1
                    // tOnMax, 2 tOffDelay and 3 the ramp. Rects not set in the current mode keep
                    // their last painted position.
                    channel.mouseGrabPoint.rects[0] = new Rectangle(x - 3, (int) (top + 6f), 6, ((int) ((unitLength + top) - 3f)) - ((int) (top + 6f)));
                    _CCGraphHelper.DrawVLine(graphics, pixelPointX_tOnMax, (int) (top + 6f), ((int) ((unitLength + top) - 3f)) - ((int) (top + 10f)), 3, red);
                    channel.mouseGrabPoint.rects[1] = new Rectangle(pixelPointX_tOnMax - 3, (int) (top + 6f), 6, ((int) ((unitLength + top) - 3f)) - ((int) (top + 6f)));
                    using (Pen pen = new Pen(black, channel.lineWidth))
                    {
                        // The low segment runs from the cell's left edge to the tOnDelay marker,
                        // the ramp rises to the high level 6 px below the row top, and the high
                        // segment runs to the cell's right edge.
                        graphics.DrawLine(pen, new Point((int) left, (int) ((unitLength + top) - 3f)), new Point(x, (int) ((unitLength + top) - 3f)));
                        graphics.DrawLine(pen, new Point(x, (int) ((unitLength + top) - 3f)), new Point(x + this.ELBOW_PIXEL_WIDTH_X, (int) (top + 6f)));
                        // The ramp rect covers the full row height and ELBOW_PIXEL_WIDTH_X pixels
                        // from the marker, which is what MouseTrack reports as an elbow in
                        // timeslot mode.
                        channel.mouseGrabPoint.rects[3] = new Rectangle(x, (int) top, this.ELBOW_PIXEL_WIDTH_X, (int) unitLength);
                        graphics.DrawLine(pen, new Point(x + this.ELBOW_PIXEL_WIDTH_X, (int) (top + 6f)), new Point((int) ((left + plotWidth) + width), (int) (top + 6f)));
                    }
                }
                else if (channelMode == eChannelMode.eTimeSlot)
                {
                    // In timeslot mode half of the cell width, less 10 px, spans the whole
                    // 0..32767 range, and positions are measured from 0 rather than from axisMin.
                    // Example: a 150 px cell gives 70 px, so a tOnDelay of 16383 sits about 35 px
                    // into the cell.
                    pixelsPerUnit = ((plotWidth - 10f) / 2f) / (axisMax - axisMin);
                    x = (int) (channel.channelSpecs.tOnDelay * pixelsPerUnit);
                    x = (int) (x + left);
                    // tOnMax_Actual is absolute, so the red marker sits at tOnDelay + tOnMax on
                    // the same scale, plus the ramp width.
                    pixelPointX_tOnMax = (int) (channel.tOnMax_Actual * pixelsPerUnit);
                    pixelPointX_tOnMax = ((int) (pixelPointX_tOnMax + left)) + this.ELBOW_PIXEL_WIDTH_X;
                    if (channel.channelSpecs.channelNumber == 0)
                    {
                        Console.WriteLine("timeSlot channel.tOnMax_Actual = " + channel.tOnMax_Actual.ToString() + "   pixelPointX_tOnMax = " + pixelPointX_tOnMax.ToString());
                    }
                    _CCGraphHelper.DrawVLine(graphics, x, (int) (top + 10f), ((int) ((unitLength + top) - 3f)) - ((int) (top + 10f)), 3, green);
                    channel.mouseGrabPoint.rects[0] = new Rectangle(x - 3, (int) (top + 6f), 6, ((int) ((unitLength + top) - 3f)) - ((int) (top + 6f)));
                    _CCGraphHelper.DrawVLine(graphics, pixelPointX_tOnMax, (int) (top + 6f), ((int) ((unitLength + top) - 3f)) - ((int) (top + 10f)), 3, red);
                    channel.mouseGrabPoint.rects[1] = new Rectangle(pixelPointX_tOnMax - 3, (int) (top + 6f), 6, ((int) ((unitLength + top) - 3f)) - ((int) (top + 6f)));
                    using (Pen pen2 = new Pen(black, channel.lineWidth))
                    {
                        graphics.DrawLine(pen2, new Point((int) left, (int) ((unitLength + top) - 3f)), new Point(x, (int) ((unitLength + top) - 3f)));
                        graphics.DrawLine(pen2, new Point(x, (int) ((unitLength + top) - 3f)), new Point(x + this.ELBOW_PIXEL_WIDTH_X, (int) (top + 6f)));
                        channel.mouseGrabPoint.rects[3] = new Rectangle(x, (int) top, this.ELBOW_PIXEL_WIDTH_X, (int) unitLength);
                        // Unlike the power-up branch the high line stops at left + plotWidth,
                        // which here is the cell's right edge because width is 0 in timeslot mode.
                        graphics.DrawLine(pen2, new Point(x + this.ELBOW_PIXEL_WIDTH_X, (int) (top + 6f)), new Point((int) (left + plotWidth), (int) (top + 6f)));
                    }
                }
                else
                {
                    // Power-down trace: high until tOffDelay, then a ramp down, then low.
                    x = (int) ((channel.channelSpecs.tOffDelay - axisMin) * pixelsPerUnit);
                    x = (int) (x + left);
                    _CCGraphHelper.DrawVLine(graphics, x, (int) (top + 6f), ((int) ((unitLength + top) - 3f)) - ((int) (top + 10f)), 3, green);
                    channel.mouseGrabPoint.rects[2] = new Rectangle(x - 3, (int) (top + 6f), 6, ((int) ((unitLength + top) - 3f)) - ((int) (top + 6f)));
                    using (Pen pen3 = new Pen(black, channel.lineWidth))
                    {
                        graphics.DrawLine(pen3, new Point((int) left, (int) (top + 6f)), new Point(x, (int) (top + 6f)));
                        graphics.DrawLine(pen3, new Point(x, (int) (top + 6f)), new Point(x + this.ELBOW_PIXEL_WIDTH_X, (int) ((unitLength + top) - 3f)));
                        channel.mouseGrabPoint.rects[3] = new Rectangle(x, (int) top, this.ELBOW_PIXEL_WIDTH_X, (int) unitLength);
                        // The low tail runs past the ramp gap to the cell's right edge.
                        graphics.DrawLine(pen3, new Point(x + this.ELBOW_PIXEL_WIDTH_X, (int) ((unitLength + top) - 3f)), new Point((int) ((left + plotWidth) + width), (int) ((unitLength + top) - 3f)));
                    }
                }
            }
            else
            {
                // A null channel draws a flat cell in the timeslot grid, low or high by
                // emptyLowLine.
                using (Pen pen4 = new Pen(black, 1f))
                {
                    if (emptyLowLine)
                    {
                        graphics.DrawLine(pen4, new Point((int) left, (int) ((unitLength + top) - 3f)), new Point((int) (left + plotWidth), (int) ((unitLength + top) - 3f)));
                    }
                    else
                    {
                        graphics.DrawLine(pen4, new Point((int) left, (int) (top + 6f)), new Point((int) (left + plotWidth), (int) (top + 6f)));
                    }
                }
            }
        }

        protected void RenderTextToBitmap(Bitmap bitmap, string text, Font font, SolidBrush brush, Rectangle rectangle, StringFormat stringFormat)
        {
        }

        /// <summary>
        /// Only records the change. Sending happens in MouseUp, or at once in the magnifier and
        /// slot-drop paths, which then clear the flag.
        /// </summary>
        private void SetPendingHostChange(ChannelSpecs channelSpec, eChannelSpecChange changed)
        {
            this.pendingChannelSpec = channelSpec;
            this.pendingChanged = changed;
            this.pendingChangeToHost = true;
        }

        /// <summary>
        /// The first three values follow control point indexes 0 to 2 in order. eChange_timeslot
        /// marks a slot drop.
        /// </summary>
        public enum eChannelSpecChange
        {
            eChange_tOnDelay,
            eChange_tOnMax,
            eChange_tOffDelay,
            eChange_timeslot
        }

        /// <summary>
        /// ChannelManager starts in eTimeBased_PowerUp, although eTimeSlot is the enum's zero
        /// value.
        /// </summary>
        public enum eChannelMode
        {
            eTimeSlot,
            eTimeBased_PowerUp,
            eTimeBased_PowerDown
        }

        private enum eMovePoint_Direction
        {
            eLeft,
            eRight
        }

        public class ChangeChangeArgs : EventArgs
        {
            /// <summary>
            /// Event args, BuildChannelSpecsList and RefreshAllArgs all carry the live ChannelSpecs
            /// objects, so later edits show through them.
            /// </summary>
            public _CCGraphSequenceTimeBased.ChannelSpecs channelSpecs;
            public _CCGraphSequenceTimeBased.eChannelSpecChange changed;
        }

        /// <summary>
        /// Filled by OnRefreshAllGrid in channel index order.
        /// </summary>
        public class RefreshAllArgs : EventArgs
        {
            public List<_CCGraphSequenceTimeBased.ChannelSpecs> channelSpecsList = new List<_CCGraphSequenceTimeBased.ChannelSpecs>();
        }

        public class ChannelModeArgs : EventArgs
        {
            public _CCGraphSequenceTimeBased.eChannelMode channelMode;
        }

        public delegate void AfterChannelChangeEventHandler(object sender, _CCGraphSequenceTimeBased.ChangeChangeArgs e);

        public delegate void AfterRefreshAllEventHandler(object sender, _CCGraphSequenceTimeBased.RefreshAllArgs e);

        public delegate void AfterChannelModeChangeEventHandler(object sender, _CCGraphSequenceTimeBased.ChannelModeArgs e);

        /// <summary>
        /// Plain data for one channel, with times in axis units. tOnMax is a duration after
        /// tOnDelay, and Channel.tOnMax_Actual gives its absolute end.
        /// </summary>
        public class ChannelSpecs
        {
            public string channelName;
            public bool enable;
            public bool global;
            public string group;
            public int tOnDelay;
            public int _tOnMax;
            public int tOffDelay;
            public int channelNumber;
            /// <summary>
            /// Column index in the timeslot grid. It is set to the channel number on creation and
            /// changed by slot drops.
            /// </summary>
            public int slotNumber = 0;

            public int tOnMax
            {
                get
                {
                    return this._tOnMax;
                }
                set
                {
                    this._tOnMax = value;
                }
            }
        }

        /// <summary>
        /// Pairs a ChannelSpecs with its grab point and with the geometry DrawChannel last stored.
        /// Its methods are the control's way of changing timing values, and each change raises the
        /// parent's AfterChannelChange.
        /// </summary>
        public class Channel
        {
            public Color channelColor;
            public _CCGraphSequenceTimeBased.MouseGrabChannelControlPoint mouseGrabPoint;
            public float lineWidth = 1f;
            public _CCGraphSequenceTimeBased parentControl;
            /// <summary>
            /// Cell rect from the last paint, and empty until the channel has been drawn.
            /// MoveChannelPoint converts mouse X against it.
            /// </summary>
            public Rectangle graphDiminsions;
            public int axisRangeMin;
            public int axisRangeMax;
            public _CCGraphSequenceTimeBased.ChannelSpecs channelSpecs = new _CCGraphSequenceTimeBased.ChannelSpecs();

            /// <summary>
            /// Links the grab point back to this channel, so the point's channel refers to the
            /// channel that holds it.
            /// </summary>
            public Channel(int tOnDelay, int tOnMax, int tOffDelay, Color channelColor, _CCGraphSequenceTimeBased.MouseGrabChannelControlPoint mouseGrabPointReference, _CCGraphSequenceTimeBased parentControl)
            {
                this.channelSpecs.tOnDelay = tOnDelay;
                this.channelSpecs.tOnMax = tOnMax;
                this.channelSpecs.tOffDelay = tOffDelay;
                this.channelColor = channelColor;
                this.mouseGrabPoint = mouseGrabPointReference;
                mouseGrabPointReference.channel = this;
                this.parentControl = parentControl;
            }

            /// <summary>
            /// Clamps and sets one value by index, then raises AfterChannelChange. Indexes 0 and 2
            /// are clamped to 0..CHANNEL_T_MAX, so -20 becomes 0 and 40000 becomes 32767. An index
            /// outside 0..2 changes nothing and raises nothing.
            /// </summary>
            public void AdjustPointAbsolute(int pointIndex, int adjustValue)
            {
                if (pointIndex != 1)
                {
                    if (adjustValue < 0)
                    {
                        adjustValue = 0;
                    }
                    if (adjustValue > CHANNEL_T_MAX)
                    {
                        adjustValue = CHANNEL_T_MAX;
                    }
                }
                else
                {
                    // For index 1 the value is the absolute end point (tOnDelay + tOnMax), not the
                    // duration. It is clamped so the duration stays within 0..0x7fff. Example:
                    // with tOnDelay 100, a value of 50 is raised to 100, which gives tOnMax 0.
                    if ((adjustValue - this.channelSpecs.tOnDelay) < 0)
                    {
                        adjustValue = this.channelSpecs.tOnDelay;
                    }
                    if ((adjustValue - this.channelSpecs.tOnDelay) > CHANNEL_T_MAX)
                    {
                        adjustValue = CHANNEL_T_MAX + this.channelSpecs.tOnDelay;
                    }
                }
                switch (pointIndex)
                {
                    case 0:
                        this.channelSpecs.tOnDelay = adjustValue;
                        this.parentControl.OnChannelChanged(this.channelSpecs, _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOnDelay);
                        break;

                    case 1:
                        // Stored through tOnMax_Actual, whose setter subtracts tOnDelay so a
                        // duration is kept.
                        this.tOnMax_Actual = adjustValue;
                        Console.WriteLine("adjustValue = " + adjustValue.ToString());
                        this.parentControl.OnChannelChanged(this.channelSpecs, _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOnMax);
                        break;

                    case 2:
                        this.channelSpecs.tOffDelay = adjustValue;
                        this.parentControl.OnChannelChanged(this.channelSpecs, _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOffDelay);
                        break;
                }
            }

            /// <summary>
            /// Example: a tOnDelay of 32760 plus 10 gives 32770, above 32767, so nothing changes
            /// and no event fires.
            /// </summary>
            public void AdjustPointRelative(int pointIndex, int adjustValue)
            {
                switch (pointIndex)
                {
                    case 0:
                    {
                        int newValue = this.channelSpecs.tOnDelay + adjustValue;
                        // An out-of-range result is rejected, not clamped, so the whole step is
                        // dropped. Index 1 moves the duration here, not the absolute end point.
                        if ((newValue >= 0) && (newValue <= CHANNEL_T_MAX))
                        {
                            this.channelSpecs.tOnDelay += adjustValue;
                            this.parentControl.OnChannelChanged(this.channelSpecs, _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOnDelay);
                        }
                        return;
                    }
                    case 1:
                    {
                        int newValue = this.channelSpecs.tOnMax + adjustValue;
                        if ((newValue >= 0) && (newValue <= CHANNEL_T_MAX))
                        {
                            this.channelSpecs.tOnMax += adjustValue;
                            this.parentControl.OnChannelChanged(this.channelSpecs, _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOnMax);
                        }
                        return;
                    }
                    case 2:
                    {
                        int newValue = this.channelSpecs.tOffDelay + adjustValue;
                        if ((newValue >= 0) && (newValue <= CHANNEL_T_MAX))
                        {
                            this.channelSpecs.tOffDelay += adjustValue;
                            this.parentControl.OnChannelChanged(this.channelSpecs, _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOffDelay);
                        }
                        return;
                    }
                }
            }

            /// <summary>
            /// Any index other than 0 to 2 throws.
            /// </summary>
            public int GetValueByIndex(int pointIndex)
            {
                switch (pointIndex)
                {
                    case 0:
                        return this.channelSpecs.tOnDelay;

                    // Returns the duration, not tOnMax_Actual. The magnifier receives and sets
                    // values in the same terms as SetValueByIndex.
                    case 1:
                        return this.channelSpecs.tOnMax;

                    case 2:
                        return this.channelSpecs.tOffDelay;
                }
                throw new Exception("Invalid channel index");
            }

            /// <summary>
            /// Unlike AdjustPointAbsolute, no clamping is applied here. Any index other than 0..2
            /// throws.
            /// </summary>
            public void SetValueByIndex(int pointIndex, int value)
            {
                switch (pointIndex)
                {
                    case 0:
                        this.channelSpecs.tOnDelay = value;
                        this.parentControl.OnChannelChanged(this.channelSpecs, _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOnDelay);
                        break;

                    case 1:
                        this.channelSpecs.tOnMax = value;
                        this.parentControl.OnChannelChanged(this.channelSpecs, _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOnMax);
                        break;

                    case 2:
                        this.channelSpecs.tOffDelay = value;
                        this.parentControl.OnChannelChanged(this.channelSpecs, _CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOffDelay);
                        break;

                    default:
                        throw new Exception("Invalid channel index");
                }
            }

            /// <summary>
            /// The getter computes the same sum as TimeMax.
            /// </summary>
            public int tOnMax_Actual
            {
                get
                {
                    return (this.channelSpecs.tOnDelay + this.channelSpecs.tOnMax);
                }
                set
                {
                    // The setter stores a duration. Example: tOnDelay 100 and tOnMax 50 give 150.
                    // Setting 180 stores tOnMax 80. A later change to tOnDelay moves this end
                    // point with it.
                    this.channelSpecs.tOnMax = value - this.channelSpecs.tOnDelay;
                }
            }

            /// <summary>
            /// Lower bound for CalculateChannelInfo. tOffDelay is part of neither bound.
            /// </summary>
            public int TimeMin
            {
                get
                {
                    return this.channelSpecs.tOnDelay;
                }
            }

            public int TimeMax
            {
                get
                {
                    return (this.channelSpecs.tOnDelay + this.channelSpecs.tOnMax);
                }
            }
        }

        /// <summary>
        /// Min, max and span over all channels' TimeMin and TimeMax, filled by
        /// CalculateChannelInfo.
        /// </summary>
        public class ChannelInfo
        {
            public int valueXMin;
            public int valueXMax;
            public int valueXSpan;
        }

        public enum eAxisZoomMode
        {
            eZoomAuto,
            eZoomManual
        }

        /// <summary>
        /// Zoom state for one axis. Buttons, keys and drag windows set the manual bounds, and
        /// Update sets the auto bounds. The getters pick one pair by zoomMode and cache it for
        /// AxisXSpan.
        /// </summary>
        public class AxisInfo
        {
            public _CCGraphSequenceTimeBased.eAxisZoomMode zoomMode = _CCGraphSequenceTimeBased.eAxisZoomMode.eZoomManual;
            private int _axisXMin;
            private int _axisXMax;
            private int axisAutoZoomMinX;
            private int axisAutoZoomMaxX;
            public int axisManualZoomMinX;
            public int axisManualZoomMaxX;
            /// <summary>
            /// Zooming in then out multiplies the span by 2/3 and then by 4/3, which leaves 8/9 of
            /// it: a span of 900 becomes 600 and then 800.
            /// </summary>
            private double ZOOM_IN_FACTOR = 0.66666666666666663;
            private double ZOOM_OUT_FACTOR = 1.3333333333333333;

            public int AxisXMin
            {
                get
                {
                    this._axisXMin = (this.zoomMode == _CCGraphSequenceTimeBased.eAxisZoomMode.eZoomAuto) ? this.axisAutoZoomMinX : this.axisManualZoomMinX;
                    return this._axisXMin;
                }
            }

            public int AxisXMax
            {
                get
                {
                    this._axisXMax = (this.zoomMode == _CCGraphSequenceTimeBased.eAxisZoomMode.eZoomAuto) ? this.axisAutoZoomMaxX : this.axisManualZoomMaxX;
                    return this._axisXMax;
                }
            }

            public int AxisXSpan
            {
                get
                {
                    // Reads the fields cached by the AxisXMin and AxisXMax getters, not the
                    // current zoom parameters. Call those getters first when the mode or manual
                    // parameters have just changed, or the span is stale.
                    return Math.Abs(this._axisXMax - this._axisXMin);
                }
            }

            /// <summary>
            /// There is no ordering check, so a min above the max is stored as given, and AxisXSpan
            /// then reports the absolute difference.
            /// </summary>
            internal void SetManualZoomParameters(int axisXMin, int axisXMax)
            {
                this.axisManualZoomMinX = axisXMin;
                this.axisManualZoomMaxX = axisXMax;
            }

            internal void SetZoomMode(_CCGraphSequenceTimeBased.eAxisZoomMode zoomMode)
            {
                this.zoomMode = zoomMode;
            }

            internal void Update(_CCGraphSequenceTimeBased.ChannelInfo channelInfo, Rectangle graphRect)
            {
                this.axisAutoZoomMinX = channelInfo.valueXMin;
                this.axisAutoZoomMaxX = channelInfo.valueXMax;
                float width = graphRect.Width;
                float autoMinX = this.axisAutoZoomMinX;
                float autoMaxX = this.axisAutoZoomMaxX;
                float axisSpan = autoMaxX - autoMinX;
                float pixelsPerUnit = width / axisSpan;
                // Widens the auto range by 40 pixels' worth of axis units on each side. Example:
                // values 0..1000 over 500 px give 2 units per pixel, so the range becomes
                // -80..1080. When all channels share one time, axisSpan is 0, pixelsPerUnit is
                // infinite and the padding is 0.
                this.axisAutoZoomMinX -= (int) ((1f / pixelsPerUnit) * 40f);
                this.axisAutoZoomMaxX += (int) ((1f / pixelsPerUnit) * 40f);
            }

            internal void ZoomIn()
            {
                if (this.AxisXSpan >= 3)
                {
                    // Keeps the centre and shrinks the span to two thirds. Example: 0..65534 has
                    // centre 32767 and new half-span 21844.67, so it becomes 10922..54611. Spans
                    // below 3 are left as they are.
                    double newSpan = this.AxisXSpan * this.ZOOM_IN_FACTOR;
                    double halfSpan = newSpan / 2.0;
                    double centre = (this.AxisXSpan / 2.0) + this.AxisXMin;
                    // In auto mode the centre comes from the auto bounds, but the result goes into
                    // the manual bounds, which show only once the mode is eZoomManual.
                    this.axisManualZoomMinX = (int) (centre - halfSpan);
                    this.axisManualZoomMaxX = (int) (centre + halfSpan);
                    if (this.axisManualZoomMinX < 0)
                    {
                        this.axisManualZoomMinX = 0;
                    }
                    if (this.axisManualZoomMaxX > 0xfffe)
                    {
                        this.axisManualZoomMaxX = 0xfffe;
                    }
                }
            }

            internal void ZoomOut()
            {
                // Keeps the centre and grows the span by a third, then clamps to 0..0xfffe. After
                // clamping the range is no longer centred. Example: 0..65534 gives -10922..76456,
                // which is clamped back to 0..65534. A zero span stays zero.
                double newSpan = this.AxisXSpan * this.ZOOM_OUT_FACTOR;
                double halfSpan = newSpan / 2.0;
                double centre = (this.AxisXSpan / 2.0) + this.AxisXMin;
                this.axisManualZoomMinX = (int) (centre - halfSpan);
                this.axisManualZoomMaxX = (int) (centre + halfSpan);
                if (this.axisManualZoomMinX < 0)
                {
                    this.axisManualZoomMinX = 0;
                }
                if (this.axisManualZoomMaxX > 0xfffe)
                {
                    this.axisManualZoomMaxX = 0xfffe;
                }
            }
        }

        /// <summary>
        /// Shared model for the control: the channels in index order, one AxisInfo per mode and the
        /// layout figures that the last paint stored.
        /// </summary>
        public class ChannelManager
        {
            public List<_CCGraphSequenceTimeBased.Channel> channelList = new List<_CCGraphSequenceTimeBased.Channel>();
            public _CCGraphSequenceTimeBased.ChannelInfo channelInfo = new _CCGraphSequenceTimeBased.ChannelInfo();
            public _CCGraphSequenceTimeBased.AxisInfo axisInfoPowerUp = new _CCGraphSequenceTimeBased.AxisInfo();
            public _CCGraphSequenceTimeBased.AxisInfo axisInfoPowerDown = new _CCGraphSequenceTimeBased.AxisInfo();
            public _CCGraphSequenceTimeBased.AxisInfo axisInfoTimeSlot = new _CCGraphSequenceTimeBased.AxisInfo();
            public _CCGraphSequenceTimeBased.eChannelMode channelMode = _CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerUp;
            public Rectangle graphRect;
            public float channelHeight;
            public Rectangle graphDimensions;

            public _CCGraphSequenceTimeBased.AxisInfo GetCurrentAxisInfo()
            {
                switch (this.channelMode)
                {
                    case _CCGraphSequenceTimeBased.eChannelMode.eTimeSlot:
                        return this.axisInfoTimeSlot;

                    case _CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerUp:
                        return this.axisInfoPowerUp;

                    case _CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerDown:
                        return this.axisInfoPowerDown;
                }
                // Returns null for a mode outside the three listed.
                return null;
            }

            public _CCGraphSequenceTimeBased.Channel AddChannel(_CCGraphSequenceTimeBased.Channel channel)
            {
                this.channelList.Add(channel);
                return channel;
            }

            public void CalculateChannelInfo()
            {
                // With no channels, min stays int.MaxValue and max int.MinValue. Example: channels
                // with (tOnDelay, tOnMax) of (100, 50) and (20, 10) give 20..150, span 130.
                this.channelInfo.valueXMin = int.MaxValue;
                this.channelInfo.valueXMax = int.MinValue;
                foreach (_CCGraphSequenceTimeBased.Channel channel in this.channelList)
                {
                    int timeMax = channel.TimeMax;
                    if (timeMax > this.channelInfo.valueXMax)
                    {
                        this.channelInfo.valueXMax = timeMax;
                    }
                    timeMax = channel.TimeMin;
                    if (timeMax < this.channelInfo.valueXMin)
                    {
                        this.channelInfo.valueXMin = timeMax;
                    }
                }
                this.channelInfo.valueXSpan = this.channelInfo.valueXMax - this.channelInfo.valueXMin;
            }

            internal void UpdateAxis(Rectangle graphRect)
            {
                this.CalculateChannelInfo();
                // Only the power-up axis gets auto bounds. They take effect only while its zoom
                // mode is eZoomAuto.
                this.axisInfoPowerUp.Update(this.channelInfo, graphRect);
            }
        }

        public class MouseGrabTimeSlot
        {
            public _CCGraphSequenceTimeBased.Channel channel;
            private Rectangle[] rects;
            private int numberOfChannels;
            public bool[] grabbed = new bool[4];
            public int pointSelected = -1;

            public MouseGrabTimeSlot(int numberOfChannels)
            {
                this.numberOfChannels = numberOfChannels;
                this.rects = new Rectangle[numberOfChannels];
            }

            public Rectangle RectForChannel(int channelNumber)
            {
                return new Rectangle();
            }
        }

        /// <summary>
        /// Result of MouseTrack: the area type, the channel of the row that was hit and the rect
        /// that the popups anchor to.
        /// </summary>
        public class MouseArea
        {
            public _CCGraphSequenceTimeBased.eMouseIn_Area eMouseArea;
            public _CCGraphSequenceTimeBased.Channel channel;
            public Rectangle rect;

            /// <summary>
            /// MouseMove calls these helpers only for the three control point areas, where channel
            /// was set from the hit row.
            /// </summary>
            internal string ChannelName()
            {
                return this.channel.channelSpecs.channelName;
            }

            internal Color ParameterColor()
            {
                switch (this.eMouseArea)
                {
                    case _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOnDelay:
                        return Color.Green;

                    case _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOnMax:
                        return Color.Red;

                    case _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOffDelay:
                        return Color.Green;
                }
                return Color.White;
            }

            internal string ParameterName()
            {
                switch (this.eMouseArea)
                {
                    case _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOnDelay:
                        return "TOn Delay";

                    case _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOnMax:
                        return "TOn Max";

                    case _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOffDelay:
                        return "TOff Delay";
                }
                return "?";
            }

            /// <summary>
            /// Values are scaled by 0.2 like the axis labels, and tOnMax is shown as the duration.
            /// </summary>
            internal double ParameterValue()
            {
                switch (this.eMouseArea)
                {
                    case _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOnDelay:
                        return (this.channel.channelSpecs.tOnDelay * 0.2);

                    case _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOnMax:
                        return (this.channel.channelSpecs.tOnMax * 0.2);

                    case _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOffDelay:
                        return (this.channel.channelSpecs.tOffDelay * 0.2);
                }
                // double.MaxValue marks an area that is not a control point.
                return double.MaxValue;
            }
        }

        /// <summary>
        /// MouseTrack assigns these in rising priority: row, then slot, then a control point or
        /// ramp.
        /// </summary>
        public enum eMouseIn_Area
        {
            eMouseIn_tOnDelay,
            eMouseIn_tOnMax,
            eMouseIn_tOffDelay,
            eMouseIn_Elbow,
            eMouseIn_ChannelRow,
            eMouseIn_TimeSlot,
            eMouseIn_Unknown
        }

        public enum eMouseGrabConstraint
        {
            eNone,
            eHorizontal,
            eVertical
        }

        /// <summary>
        /// Four empty rects are created up front so DrawChannel can assign them by index without
        /// growing the list.
        /// </summary>
        public class MouseGrabChannelControlPoint : _CCGraphSequenceTimeBased.MouseGrab
        {
            /// <summary>
            /// -1 means no point is selected. GetSelectedValue and SetSelectedValue throw in that
            /// state.
            /// </summary>
            public int pointSelected = -1;

            public MouseGrabChannelControlPoint()
            {
                for (int i = 0; i < 4; i++)
                {
                    this.rects.Add(new Rectangle());
                }
            }

            public int GetSelectedValue()
            {
                return this.channel.GetValueByIndex(this.pointSelected);
            }

            public void SetSelectedValue(int value)
            {
                this.channel.SetValueByIndex(this.pointSelected, value);
            }
        }

        /// <summary>
        /// One row's hit rect in rects[0], set on every paint, plus the split into slot cells used
        /// in timeslot mode.
        /// </summary>
        public class MouseChannelRow : _CCGraphSequenceTimeBased.MouseGrab
        {
            private int numberOfChannels;
            public int rowNumber;
            /// <summary>
            /// Set as a side effect of MouseInTimeslot to the slot cell that was last hit.
            /// </summary>
            public Rectangle timeslotRect;

            public MouseChannelRow(int rowNumber, int numberOfChannels)
            {
                this.rowNumber = rowNumber;
                this.numberOfChannels = numberOfChannels;
                this.rects.Add(new Rectangle());
            }

            internal Rectangle[] GetTimeSlotRects()
            {
                // Slot widths are truncated to int while X advances as a float. Example: width 601
                // over 4 slots gives X at 0, 150, 300 and 450, each 150 wide.
                Rectangle[] timeSlotRects = new Rectangle[this.numberOfChannels];
                float x = this.rects[0].X;
                float width = ((float) this.rects[0].Width) / ((float) this.numberOfChannels);
                for (int i = 0; i < this.numberOfChannels; i++)
                {
                    timeSlotRects[i] = new Rectangle((int) x, this.rects[0].Y, (int) width, this.rects[0].Height);
                    x += width;
                }
                return timeSlotRects;
            }

            /// <summary>
            /// Returns the slot index under the point, or -1. The slot rects are rebuilt from
            /// rects[0] on each call, so they follow the last paint.
            /// </summary>
            public int MouseInTimeslot(Point point)
            {
                Rectangle[] timeSlotRects = this.GetTimeSlotRects();
                for (int i = 0; i < this.numberOfChannels; i++)
                {
                    if (timeSlotRects[i].Contains(point))
                    {
                        this.timeslotRect = timeSlotRects[i];
                        return i;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Base for hit-testable objects: a list of rects and the channel they belong to.
        /// </summary>
        public class MouseGrab
        {
            public _CCGraphSequenceTimeBased.Channel channel;
            public List<Rectangle> rects = new List<Rectangle>();

            /// <summary>
            /// Returns the index of the first rect containing the point, or -1.
            /// </summary>
            public int IsMouseContained(Point point)
            {
                for (int i = 0; i < this.rects.Count; i++)
                {
                    if (this.rects[i].Contains(point))
                    {
                        return i;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Hit-testing and timeslot drag state. mouseInObject tracks what is under the pointer,
        /// mouseDraggingObject the dragged slot and mouseDraggingObjectTarget the slot it would
        /// drop on. Each of these objects is reused and never replaced.
        /// </summary>
        private class MouseGrabManager
        {
            public List<_CCGraphSequenceTimeBased.MouseGrabChannelControlPoint> mouseGrabChannelControlPointList = new List<_CCGraphSequenceTimeBased.MouseGrabChannelControlPoint>();
            public List<_CCGraphSequenceTimeBased.MouseChannelRow> mouseChannelRowList = new List<_CCGraphSequenceTimeBased.MouseChannelRow>();
            public _CCGraphSequenceTimeBased.MouseGrabManager.MouseObject mouseInObject = new _CCGraphSequenceTimeBased.MouseGrabManager.MouseObject();
            public _CCGraphSequenceTimeBased.MouseGrabManager.MouseObject mouseDraggingObject = new _CCGraphSequenceTimeBased.MouseGrabManager.MouseObject();
            public _CCGraphSequenceTimeBased.MouseGrabManager.MouseObject mouseDraggingObjectTarget = new _CCGraphSequenceTimeBased.MouseGrabManager.MouseObject();
            public _CCGraphSequenceTimeBased.eMouseIn_Area mouseGrabArea;
            public bool mouseDragging = false;

            public _CCGraphSequenceTimeBased.MouseGrabChannelControlPoint AddMouseGrabChannelControlPoint(_CCGraphSequenceTimeBased.MouseGrabChannelControlPoint mouseGrabPoint)
            {
                this.mouseGrabChannelControlPointList.Add(mouseGrabPoint);
                return mouseGrabPoint;
            }

            public _CCGraphSequenceTimeBased.MouseChannelRow AddMouseChannelRow(_CCGraphSequenceTimeBased.MouseChannelRow mouseGrabPoint)
            {
                this.mouseChannelRowList.Add(mouseGrabPoint);
                return mouseGrabPoint;
            }

            internal _CCGraphSequenceTimeBased.MouseGrabManager.MouseObject BeginDragging()
            {
                // Dragging is active while mouseDraggingObject has a type other than Unknown.
                return this.mouseDraggingObject.Copy(this.mouseInObject);
            }

            /// <summary>
            /// The slot number changes before the caller notifies the host, so the notification
            /// carries the new slot.
            /// </summary>
            internal _CCGraphSequenceTimeBased.MouseGrabManager.MouseObject EndDragging()
            {
                _CCGraphSequenceTimeBased.MouseGrabManager.MouseObject droppedObject = null;
                if (this.mouseDraggingObjectTarget.objectType == _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_TimeSlot)
                {
                    // Only the slot number is assigned. Nothing here stops two channels from
                    // holding the same slotNumber.
                    this.mouseDraggingObject.channel.channelSpecs.slotNumber = this.mouseDraggingObjectTarget.timeSlotNumber;
                    droppedObject = this.mouseDraggingObject;
                }
                // Resetting the type ends the drag. null is returned when the drop was not on a
                // slot.
                this.mouseDraggingObject.objectType = _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_Unknown;
                return droppedObject;
            }

            /// <summary>
            /// Outlines rows in red, slot cells in green and control point rects in blue. The
            /// control point loop sits inside the row loop, so those outlines are drawn once per
            /// row.
            /// </summary>
            public void DrawAllGrabRects(Graphics graphics, _CCGraphSequenceTimeBased.eChannelMode channelMode)
            {
                foreach (_CCGraphSequenceTimeBased.MouseChannelRow row in this.mouseChannelRowList)
                {
                    Rectangle rect = row.rects[0];
                    _CCGraphHelper.DrawDebugRect(graphics, rect, 5, Color.Red);
                    if (channelMode == _CCGraphSequenceTimeBased.eChannelMode.eTimeSlot)
                    {
                        Rectangle[] timeSlotRects = row.GetTimeSlotRects();
                        foreach (Rectangle rectangle2 in timeSlotRects)
                        {
                            rect = rectangle2;
                            _CCGraphHelper.DrawDebugRect(graphics, rect, 3, Color.Green);
                        }
                    }
                    foreach (_CCGraphSequenceTimeBased.MouseGrabChannelControlPoint point in this.mouseGrabChannelControlPointList)
                    {
                        foreach (Rectangle rectangle3 in point.rects)
                        {
                            rect = rectangle3;
                            _CCGraphHelper.DrawDebugRect(graphics, rect, 3, Color.Blue);
                        }
                    }
                }
            }

            /// <summary>
            /// Draws the overlay on the dragged cell and, when a target slot is set, on the target
            /// as well.
            /// </summary>
            internal void DrawTimeSlotDragObjects(Graphics graphics, Image transparentImage)
            {
                if (this.IsMouseDraggingObject)
                {
                    graphics.DrawImage(transparentImage, this.mouseDraggingObject.rect);
                    if (this.mouseDraggingObjectTarget.objectType == _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_TimeSlot)
                    {
                        graphics.DrawImage(transparentImage, this.mouseDraggingObjectTarget.rect);
                    }
                }
            }

            internal void FindDragDropTarget(Point point)
            {
                // The target is reset on every call, so the highlight disappears as soon as the
                // mouse leaves a valid slot.
                this.mouseDraggingObjectTarget.objectType = _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_Unknown;
                if (this.IsMouseDraggingObject)
                {
                    int hitIndex = -1;
                    foreach (_CCGraphSequenceTimeBased.MouseChannelRow row in this.mouseChannelRowList)
                    {
                        // A drop target is searched for only in the row the drag started in, so a
                        // channel can only change slot within its own row. Moving outside that row
                        // leaves the target Unknown and the drop does nothing.
                        if (((hitIndex = row.IsMouseContained(point)) != -1) && (this.mouseDraggingObject.channelRow == row.rowNumber))
                        {
                            hitIndex = row.MouseInTimeslot(point);
                            if (hitIndex != -1)
                            {
                                this.mouseDraggingObjectTarget.objectType = _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_TimeSlot;
                                this.mouseDraggingObjectTarget.rect = row.timeslotRect;
                                this.mouseDraggingObjectTarget.timeSlotNumber = hitIndex;
                                break;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Classifies the point, starting from Unknown and moving to row, slot, then control
            /// point or ramp. Every enabled row that contains the point is processed, and later
            /// rows override earlier ones.
            /// </summary>
            public _CCGraphSequenceTimeBased.MouseArea MouseTrack(Point point, _CCGraphSequenceTimeBased.eChannelMode channelMode)
            {
                _CCGraphSequenceTimeBased.MouseArea area = new _CCGraphSequenceTimeBased.MouseArea();
                _CCGraphSequenceTimeBased.eMouseIn_Area areaType = _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_Unknown;
                int hitIndex = -1;
                foreach (_CCGraphSequenceTimeBased.MouseChannelRow row in this.mouseChannelRowList)
                {
                    // Rows of disabled channels are skipped. Rows whose channel is still null are
                    // not.
                    if ((row.channel != null) && !row.channel.channelSpecs.enable )
                    {
                        continue;
                    }
                    if ((hitIndex = row.IsMouseContained(point)) != -1)
                    {
                        area.channel = row.channel;
                        area.rect = row.rects[hitIndex];
                        areaType = _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_ChannelRow;
                        // As a side effect mouseInObject records the hovered row, and in timeslot
                        // mode the hovered slot. BeginDragging copies that state.
                        this.mouseInObject.channelRow = row.rowNumber;
                        this.mouseInObject.channel = row.channel;
                        this.mouseInObject.rect = row.rects[0];
                        if (channelMode == _CCGraphSequenceTimeBased.eChannelMode.eTimeSlot)
                        {
                            hitIndex = row.MouseInTimeslot(point);
                            if (hitIndex != -1)
                            {
                                // In timeslot mode area.rect covers the whole row, while
                                // mouseInObject.rect is the slot cell that a drag highlights.
                                area.rect = row.rects[0];
                                areaType = _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_TimeSlot;
                                this.mouseInObject.timeSlotNumber = hitIndex;
                                this.mouseInObject.rect = row.timeslotRect;
                            }
                        }
                        // Control points of all channels are tested. A hit replaces area.rect even
                        // when the mode leaves the classification unchanged, and later matches
                        // override earlier ones. The ramp counts as an elbow only in timeslot
                        // mode.
                        foreach (_CCGraphSequenceTimeBased.MouseGrabChannelControlPoint point2 in this.mouseGrabChannelControlPointList)
                        {
                            if ((hitIndex = point2.IsMouseContained(point)) != -1)
                            {
                                area.rect = point2.rects[hitIndex];
                                switch (hitIndex)
                                {
                                    case 0:
                                        if ((channelMode == _CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerUp) || (channelMode == _CCGraphSequenceTimeBased.eChannelMode.eTimeSlot))
                                        {
                                            areaType = _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOnDelay;
                                        }
                                        break;

                                    case 1:
                                        if ((channelMode == _CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerUp) || (channelMode == _CCGraphSequenceTimeBased.eChannelMode.eTimeSlot))
                                        {
                                            areaType = _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOnMax;
                                        }
                                        break;

                                    case 2:
                                        if (channelMode == _CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerDown)
                                        {
                                            areaType = _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_tOffDelay;
                                        }
                                        break;

                                    case 3:
                                        if (channelMode == _CCGraphSequenceTimeBased.eChannelMode.eTimeSlot)
                                        {
                                            areaType = _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_Elbow;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                // objectType is written on every call, Unknown included, so IsMouseInObject
                // reflects the last tracked point.
                this.mouseInObject.objectType = areaType;
                area.eMouseArea = areaType;
                return area;
            }

            public bool IsMouseInObject
            {
                get
                {
                    return (this.mouseInObject.objectType != _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_Unknown);
                }
            }

            public bool IsMouseDraggingObject
            {
                get
                {
                    return (this.mouseDraggingObject.objectType != _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_Unknown);
                }
            }

            /// <summary>
            /// Snapshot of what the pointer is over. A new one starts as Unknown, which
            /// IsMouseDraggingObject reads as no drag.
            /// </summary>
            public class MouseObject
            {
                public _CCGraphSequenceTimeBased.eMouseIn_Area objectType;
                public _CCGraphSequenceTimeBased.Channel channel;
                public int timeSlotNumber;
                public int channelRow;
                public Rectangle rect;

                public MouseObject()
                {
                    this.objectType = _CCGraphSequenceTimeBased.eMouseIn_Area.eMouseIn_Unknown;
                }

                /// <summary>
                /// Copies every field and returns this, so BeginDragging hands back the dragging
                /// object itself.
                /// </summary>
                public _CCGraphSequenceTimeBased.MouseGrabManager.MouseObject Copy(_CCGraphSequenceTimeBased.MouseGrabManager.MouseObject obj)
                {
                    this.objectType = obj.objectType;
                    this.channel = obj.channel;
                    this.timeSlotNumber = obj.timeSlotNumber;
                    this.channelRow = obj.channelRow;
                    this.rect = obj.rect;
                    return this;
                }
            }
        }

        private class MouseGrabResults
        {
            public _CCGraphSequenceTimeBased.MouseGrabManager.MouseObject results;
        }

        /// <summary>
        /// Zoom-by-drag state. PossibleStart runs on the press, Start once the threshold is passed,
        /// MouseMove tracks the moving edge, and End turns the pixel span into manual zoom bounds.
        /// </summary>
        private class DragWindow
        {
            public bool active = false;
            private int mouseDownXStart;
            private int mouseCurrentX;
            public bool possibleStart = false;
            public int possibleMouseDownXStart;

            public void PossibleStart(int mouseDownXStart)
            {
                this.possibleStart = true;
                this.possibleMouseDownXStart = mouseDownXStart;
            }

            public void MouseUp()
            {
                this.possibleStart = false;
            }

            public void Start(int mouseDownXStart)
            {
                this.active = true;
                this.mouseDownXStart = mouseDownXStart;
            }

            public void MouseMove(int mouseCurrentX)
            {
                this.mouseCurrentX = mouseCurrentX;
            }

            /// <summary>
            /// Sets the bounds, switches the axis to manual and invalidates rather than refreshes,
            /// so the repaint follows through the normal paint cycle.
            /// </summary>
            public void End(int mouseUpXEnd, Rectangle graphRect, _CCGraphSequenceTimeBased.AxisInfo axisInfo, Control control)
            {
                this.active = false;
                this.mouseCurrentX = mouseUpXEnd;
                this.CalculateManualZoom(graphRect, axisInfo);
                axisInfo.SetZoomMode(_CCGraphSequenceTimeBased.eAxisZoomMode.eZoomManual);
                control.Invalidate();
                this.possibleStart = false;
            }

            private void CalculateManualZoom(Rectangle graphRect, _CCGraphSequenceTimeBased.AxisInfo axisInfo)
            {
                float width = graphRect.Width;
                float left = graphRect.X;
                // The current bounds are read before they are replaced, so the drag is measured
                // against the range that was on screen.
                float axisMin = axisInfo.AxisXMin;
                float axisMax = axisInfo.AxisXMax;
                float axisSpan = axisMax - axisMin;
                float dragLeftX = (this.mouseCurrentX < this.mouseDownXStart) ? this.mouseCurrentX : this.mouseDownXStart;
                float dragRightX = (this.mouseCurrentX > this.mouseDownXStart) ? this.mouseCurrentX : this.mouseDownXStart;
                float leftOffset = dragLeftX - left;
                float rightOffset = dragRightX - left;
                float pixelsPerUnit = width / axisSpan;
                // Maps the dragged pixel span back to axis units within the current range.
                // Example: graph X 0 and width 500 over 0..1000 is 2 units per pixel, so a drag
                // from 100 to 200 zooms to 200..400. The start and end are ordered first, so
                // dragging right to left works the same. If the button is released at the start X,
                // min equals max.
                int axisManualZoomMinX = (int) ((leftOffset * (1f / pixelsPerUnit)) + axisInfo.AxisXMin);
                int axisManualZoomMaxX = (int) ((rightOffset * (1f / pixelsPerUnit)) + axisInfo.AxisXMin);
                axisInfo.SetManualZoomParameters(axisManualZoomMinX, axisManualZoomMaxX);
            }

            private Rectangle CalculateDragRectangle(Rectangle graphRect, _CCGraphSequenceTimeBased.AxisInfo axisInfo)
            {
                float height = graphRect.Height;
                float top = graphRect.Y;
                // The getters also refresh the range that AxisXSpan reads.
                float axisMin = axisInfo.AxisXMin;
                float axisMax = axisInfo.AxisXMax;
                float startX = this.mouseDownXStart;
                float currentX = this.mouseCurrentX;
                // The width is the absolute pixel distance and the left edge the smaller X, so the
                // rectangle is valid whichever way the drag went.
                float dragWidth = Math.Abs((int) (startX - currentX));
                float dragLeftX = (startX < currentX) ? startX : currentX;
                Rectangle rectangle = new Rectangle((int) dragLeftX, (int) top, (int) dragWidth, (int) height);
                return rectangle;
            }

            /// <summary>
            /// The image is stretched to fill the drag rectangle.
            /// </summary>
            public void DrawZoomDragRectangle(Graphics graphics, Image image, Rectangle graphRect, _CCGraphSequenceTimeBased.AxisInfo axisInfo)
            {
                Rectangle rectangle = this.CalculateDragRectangle(graphRect, axisInfo);
                graphics.DrawImage(image, rectangle);
            }
        }
    }
}
