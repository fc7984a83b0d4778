/*
 * Draws a GroupBox as a rounded panel that can have a drop shadow, a solid or gradient fill and a
 * caption, then a border on top. The caption is either a filled band across the top (box style) or
 * text that sits in a gap in the top border (line style). Each property setter stores its value
 * and calls Invalidate, so all drawing happens on the next OnPaint. OnPaint reads the shared m*
 * fields and asks RoundRectangle for each outline it fills or strokes. Dispose releases the
 * caption font that the constructor creates.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
 
namespace CustomClasses
{
  public class CCGroupBox : GroupBox
  {
    /// <summary>
    /// Each corner has its own bit, so values combine with | and the composites are plain sums. For
    /// example, eNorth is 2 + 4 = 6. RoundRectangle tests each bit with &amp; to decide which
    /// corners get an arc.
    /// </summary>
    private enum eGroupBoxCorners
    {
      eNone = 0,
      eNorthWest = 2,
      eNorthEast = 4,
      eSouthEast = 8,
      eSouthWest = 16,
      eAll = 2 + 4 + 8 + 16,
      eNorth = 2 + 4,
      eSouth = 8 + 16,
      eEast = 4 + 8,
      eWest = 2 + 16
    }
 
    /// <summary>
    /// The first four values equal the LinearGradientMode values because OnPaint casts this enum
    /// straight to that type. eNone = 4 and Vertical_Reverse_Light = 5 have no such counterpart,
    /// so they are tested before the cast and never reach it.
    /// </summary>
    public enum eGroupBoxGradientMode
    {
      eNone = 4,
      eBackwardDiagonal = 3,
      eForwardDiagonal = 2,
      eHorizontal = 0,
      eVertical = 1,
      Vertical = eVertical,
      Vertical_Reverse_Light = 5
    }
 
    /// <summary>
    /// Blue and Flat share the values of eBox and eLine, so comparisons against either name give
    /// the same result.
    /// </summary>
    public enum eCaptionStyle
    {
      eBox = 0,
      eLine = 1,
      Blue = eBox,
      Flat = eLine
    }
    /// <summary>
    /// OnPaint uses this font only to measure the caption width for the line-style border gap; the
    /// caption text itself is drawn with the control's Font.
    /// </summary>
    private Font mCaptionFont;
 
    private Color mBorderColor = Color.Black;
    private int mBorderWidth = 1;
 
    private Color mBackgroundColor = Color.FromArgb(0XEE, 0XEE, 0XEE);
    private Color mBackgroundColorGradient = Color.FromArgb(0XE3, 0XEB, 0XF6);
    private eGroupBoxGradientMode mBackgroundGradientMode = eGroupBoxGradientMode.eNone;
 
    private Color mCaptionBackColor = Color.FromArgb(0XC2, 0XD9, 0XF0);
    private int mCaptionHeight = 18;
    private bool mCaptionVisible = true;
    private StringAlignment mCaptionAlignment = StringAlignment.Near;
 
    private int mCornerRadius = 7;
    /// <summary>
    /// Starts as the two top corners, so only those are rounded; the bottom corners stay square.
    /// </summary>
    private eGroupBoxCorners mCorners = eGroupBoxCorners.eNorth;
 
    private int mDropShadowThickness = 3;
    private bool mDropShadowVisible = false;
    /// <summary>
    /// Alpha 50 makes the shadow a translucent darkening of whatever lies beneath it.
    /// </summary>
    private Color mShadowColor = Color.FromArgb(50, Color.Black);
    private eCaptionStyle captionStyle = eCaptionStyle.eBox;
    /// <summary>
    /// In line style the main outline starts this many pixels below the top of the client area,
    /// leaving room for the caption text above the border.
    /// </summary>
    private int captionLineModeOffsetFromTop = 7;

    private System.ComponentModel.IContainer components = null;
 
    /// <summary>
    /// ResizeRedraw repaints the whole control after a resize, OptimizedDoubleBuffer composes each
    /// frame off-screen, and AllPaintingInWmPaint skips the separate background erase. Selectable
    /// false keeps the box from taking focus.
    /// </summary>
    public CCGroupBox()
    {
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.Selectable, false);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      SetStyle(ControlStyles.SupportsTransparentBackColor, true);
      InitializeComponent();
 
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.Selectable, false);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      SetStyle(ControlStyles.SupportsTransparentBackColor, true);
 
      mCaptionFont = new Font("Arial Narrow", 8.25f, FontStyle.Bold);
      // Goes through the property setter, so the control is also invalidated. The colour is the
      // same as the field's initial value.
      this.BackgroundColor = Color.FromArgb(0XEE, 0XEE, 0XEE);
    }
    [System.ComponentModel.Category("zCustomControl")]
    public eCaptionStyle CaptionStyle
    {
      get
      {
        return captionStyle;
      }
      set
      {
        captionStyle = value;
        this.Invalidate();
      }
    }
    [System.ComponentModel.Category("zCustomControl")]
    public int CornerRadius
    {
      get
      {
        return mCornerRadius;
      }
      set
      {
        // Clamped to the range 1 to 25. For example, 40 becomes 25 and 0 becomes 1, so an arc
        // diameter is at most 50 pixels.
        if (value > 25)
        {
          mCornerRadius = 25;
        }
        else if (value < 1)
        {
          mCornerRadius = 1;
        }
        else
        {
          mCornerRadius = value;
        }
        this.Invalidate();
      }
    }
    [System.ComponentModel.Category("zCustomControl")]
    public int DropShadowThickness
    {
      get
      {
        return mDropShadowThickness;
      }
      set
      {
        // Clamped to the range 1 to 10. The thickness is both the shadow's offset and the amount
        // the main outline shrinks.
        if (value > 10)
        {
          mDropShadowThickness = 10;
        }
        else if (value < 1)
        {
          mDropShadowThickness = 1;
        }
        else
        {
          mDropShadowThickness = value;
        }
 
        this.Invalidate();
      }
    }
    [System.ComponentModel.Category("zCustomControl")]
    public bool DropShadowVisible
    {
      get
      {
        return mDropShadowVisible;
      }
      set
      {
        mDropShadowVisible = value;
        this.Invalidate();
      }
    }
    [System.ComponentModel.Category("zCustomControl")]
    public eGroupBoxGradientMode BackgroundGradientMode
    {
      get
      {
        return mBackgroundGradientMode;
      }
      set
      {
        mBackgroundGradientMode = value;
        this.Invalidate();
      }
    }
    [System.ComponentModel.Category("zCustomControl")]
    public Color BackgroundColor
    {
      get
      {
        return mBackgroundColor;
      }
      set
      {
        mBackgroundColor = value;
        this.Invalidate();
      }
    }
 
    [System.ComponentModel.Category("zCustomControl")]
    public Color BackgroundColorGradient
    {
      get
      {
        return mBackgroundColorGradient;
      }
      set
      {
        mBackgroundColorGradient = value;
        this.Invalidate();
      }
    }
 
    [System.ComponentModel.Category("zCustomControl")]
    public bool CaptionVisible
    {
      get
      {
        return mCaptionVisible;
      }
      set
      {
        mCaptionVisible = value;
        this.Invalidate();
      }
    }
 
    [System.ComponentModel.Category("zCustomControl")]
    public Color BorderColor
    {
      get
      {
        return mBorderColor;
      }
      set
      {
        mBorderColor = value;
        this.Invalidate();
      }
    }
    [System.ComponentModel.Category("zCustomControl")]
    public int BorderWidth
    {
      get
      {
        return mBorderWidth;
      }
      set
      {
        // Clamped to the range 1 to 5 pixels. This is the pen width used for the outer border.
        if (value > 5)
        {
          mBorderWidth = 5;
        }
        else if (value < 1)
        {
          mBorderWidth = 1;
        }
        else
        {
          mBorderWidth = value;
        }
 
        this.Invalidate();
      }
    }
    [System.ComponentModel.Category("zCustomControl")]
    public int CaptionHeight
    {
      get
      {
        return mCaptionHeight;
      }
      set
      {
        // This value is not clamped. In box style it sets both the height of the caption band and
        // the y position of the divider line under it.
        mCaptionHeight = value;
        this.Invalidate();
      }
    }
 
    [System.ComponentModel.Category("zCustomControl")]
    public Color CaptionBackColor
    {
      get
      {
        return mCaptionBackColor;
      }
      set
      {
        mCaptionBackColor = value;
        this.Invalidate();
      }
    }
    private string Caption
    {
      get
      {
        return this.Text;
      }
    }
 
    private enum eCaptionAlignmentEnum
    {
      eLeft = (int)StringAlignment.Near,
      eRight = (int)StringAlignment.Far,
      eCenter = (int)StringAlignment.Center
    }
 
 
 
    [System.ComponentModel.Category("zCustomControl")]
    public StringAlignment CaptionAlignment
    {
      get
      {
        return mCaptionAlignment;
      }
      set
      {
        mCaptionAlignment = value;
        this.Invalidate();
      }
    }
 
 
    /// <summary>
    /// Builds the outline clockwise: top edge, NE arc, right edge, SE arc, bottom edge, SW arc,
    /// left edge, then NW arc. A corner set in the corner flags is cut back by the diameter and
    /// rounded; any other corner gets a size of 0 and stays sharp. A rectangle with no positive
    /// width or height gives an empty path.
    /// </summary>
    private System.Drawing.Drawing2D.GraphicsPath RoundRectangle(Rectangle rect, int radius, eGroupBoxCorners corners, eCaptionStyle captionStyle, float textGapWidth)
    {
      GraphicsPath path = new GraphicsPath();
      if ((rect.Width <= 0) || (rect.Height <= 0))
      {
        return path;
      }
      // For example, with radius 7 and corners eNorth, ctlNW and ctlNE are 14 and ctlSE and ctlSW
      // are 0.
      int diameter = radius * 2;
      int ctlNW = ((corners & eGroupBoxCorners.eNorthWest) == eGroupBoxCorners.eNorthWest) ? diameter : 0;
      int ctlNE = ((corners & eGroupBoxCorners.eNorthEast) == eGroupBoxCorners.eNorthEast) ? diameter : 0;
      int ctlSE = ((corners & eGroupBoxCorners.eSouthEast) == eGroupBoxCorners.eSouthEast) ? diameter : 0;
      int ctlSW = ((corners & eGroupBoxCorners.eSouthWest) == eGroupBoxCorners.eSouthWest) ? diameter : 0;
 
      if (captionStyle == eCaptionStyle.eBox)
      {
        path.AddLine(rect.Left + ctlNW, rect.Top, rect.Right - ctlNE, rect.Top);
      }
      else
      {
        // Line style starts the top edge after the caption: with textGapWidth 60 it begins at Left
        // + 75. The figure is left open, so DrawPath leaves a gap between the NW arc's end at Left
        // + ctlNW and this start. FillPath still fills the shape as if it were closed.
        path.AddLine(rect.Left + textGapWidth + 15, rect.Top, rect.Right - ctlNE, rect.Top);
      }
 
      if (ctlNE > 0)
      {
        path.AddArc(Rectangle.FromLTRB(rect.Right - ctlNE, rect.Top, rect.Right, rect.Top + ctlNE), -90, 90);
      }
 
      path.AddLine(rect.Right, rect.Top + ctlNE, rect.Right, rect.Bottom - ctlSE);
      if (ctlSE > 0)
      {
        path.AddArc(Rectangle.FromLTRB(rect.Right - ctlSE, rect.Bottom - ctlSE, rect.Right, rect.Bottom), 0, 90);
      }
 
      path.AddLine(rect.Right - ctlSE, rect.Bottom, rect.Left + ctlSW, rect.Bottom);
      if (ctlSW > 0)
      {
        path.AddArc(Rectangle.FromLTRB(rect.Left, rect.Bottom - ctlSW, rect.Left + ctlSW, rect.Bottom), 90, 90);
      }
 
      path.AddLine(rect.Left, rect.Bottom - ctlSW, rect.Left, rect.Top + ctlNW);
      if (ctlNW > 0)
      {
        path.AddArc(Rectangle.FromLTRB(rect.Left, rect.Top, rect.Left + ctlNW, rect.Top + ctlNW), 180, 90);
      }
 
      if (captionStyle == eCaptionStyle.eBox)
      {
        // Closing the figure joins the NW arc back to the start of the top edge, giving an
        // unbroken border.
        path.CloseFigure();
      }
      return path;
    }
 
 
    /// <summary>
    /// The drawing order is shadow, fill, caption, then border, and each layer paints over the ones
    /// before it. The border comes last so its line stays visible over the fill and the caption
    /// band.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      Rectangle rShadow = default(Rectangle);
      float textWidth = e.Graphics.MeasureString(this.Text, mCaptionFont).Width;
      Rectangle rMain;
 
      if (DropShadowVisible)
      {
        // For example, with a 200x100 client area and thickness 3, the shadow spans (3,3) to
        // (199,99) and the main rectangle spans (0,0) to (195,95). The -1 keeps the stroked edges
        // on the last visible pixel.
        rShadow = Rectangle.FromLTRB(
            DropShadowThickness,
            DropShadowThickness,
            this.ClientRectangle.Right - 1,
            this.ClientRectangle.Bottom - 1);
        rMain = Rectangle.FromLTRB(
            0,
            0,
            this.ClientRectangle.Right - DropShadowThickness - 2,
            this.ClientRectangle.Bottom - DropShadowThickness - 2);
      }
      else
      {
        rMain = Rectangle.FromLTRB(
            this.ClientRectangle.Left,
            this.ClientRectangle.Top,
            this.ClientRectangle.Right - 1,
            this.ClientRectangle.Bottom - 1);
      }
 
      // In line style rMain ignores the shadow offsets and starts captionLineModeOffsetFromTop
      // pixels down. The shadow rectangle worked out above keeps its own bounds.
      if (this.captionStyle == eCaptionStyle.eLine)
      {
        rMain = Rectangle.FromLTRB(
            this.ClientRectangle.Left,
            this.ClientRectangle.Top + this.captionLineModeOffsetFromTop,
            this.ClientRectangle.Right - 1,
            this.ClientRectangle.Bottom - 1);
      }
      if (DropShadowVisible)
      {
        using (GraphicsPath pathShadow = RoundRectangle(rShadow, this.mCornerRadius, this.mCorners, this.captionStyle, textWidth))
        {
          using (SolidBrush brshShadow = new SolidBrush(this.mShadowColor))
          {
            e.Graphics.FillPath(brshShadow, pathShadow);
          }
        }
      }
      // The fill, the caption band and the border all use this one path, so their shapes match.
      using (GraphicsPath pathMain = RoundRectangle(rMain, this.mCornerRadius, this.mCorners, this.captionStyle, textWidth))
      {
        if (BackgroundGradientMode == eGroupBoxGradientMode.eNone)
        {
          using (SolidBrush brshFillMain = new SolidBrush(BackgroundColor))
          {
            e.Graphics.FillPath(brshFillMain, pathMain);
          }
        }
        else
        {
          // Vertical_Reverse_Light runs top to bottom from a lightened BackgroundColorGradient to BackgroundColor.
          using (LinearGradientBrush brshFillMain = (BackgroundGradientMode == eGroupBoxGradientMode.Vertical_Reverse_Light)
              ? new LinearGradientBrush(rMain, ControlPaint.Light(this.BackgroundColorGradient), this.BackgroundColor, LinearGradientMode.Vertical)
              : new LinearGradientBrush(rMain, this.BackgroundColor, this.BackgroundColorGradient, (LinearGradientMode)BackgroundGradientMode))
          {
            e.Graphics.FillPath(brshFillMain, pathMain);
          }
        }
 
        if (CaptionVisible)
        {
          if (captionStyle == eCaptionStyle.eBox)
          {
            // The caption band is rMain's top strip, CaptionHeight tall. Masking the corners with
            // eNorth rounds only its top corners, so its bottom joins the body square. A 1-pixel
            // line in BorderColor is then drawn along the band's bottom edge.
            Rectangle rCaption = Rectangle.FromLTRB(rMain.Left, rMain.Top, rMain.Right, rMain.Top + this.CaptionHeight);
            using (GraphicsPath pathCaption = RoundRectangle(rCaption, this.mCornerRadius, this.mCorners & eGroupBoxCorners.eNorth, this.captionStyle, textWidth))
            {
              using (SolidBrush brshFillCaption = new SolidBrush(this.CaptionBackColor))
              {
                e.Graphics.FillPath(brshFillCaption, pathCaption);
              }
            }
            using (Pen pen = new Pen(this.BorderColor))
            {
              e.Graphics.DrawLine(pen, new Point(rMain.Left, rMain.Top + this.CaptionHeight), new Point(rMain.Right, rMain.Top + this.CaptionHeight));
            }
 
            if (Caption != "")
            {
              using (StringFormat captionFormat = new StringFormat())
              {
                captionFormat.Alignment = this.CaptionAlignment;
                captionFormat.LineAlignment = StringAlignment.Center;
 
                // The text area is inset 10 pixels on the left and 20 on the right, and the text
                // is centred vertically in the band. CaptionAlignment places it horizontally.
                Rectangle rCaptionText = Rectangle.FromLTRB(rMain.Left + 10, rMain.Top, rMain.Right - 20, rMain.Top + this.CaptionHeight);
                using (SolidBrush brshFillCaptionText = new SolidBrush(this.ForeColor))
                {
                  e.Graphics.DrawString(Caption, this.Font, brshFillCaptionText, rCaptionText, captionFormat);
                }
              }
            }
          }
          else
          {
            if (Caption != "")
            {
 
              using (StringFormat captionFormat = new StringFormat())
              {
                captionFormat.Alignment = this.CaptionAlignment;
                captionFormat.LineAlignment = StringAlignment.Center;
 
                // The text area reaches 20 pixels above rMain.Top. With the defaults (offset 7,
                // height 18) it runs from y = -13 to y = 25, so the text is centred at y = 6,
                // about on the border line at y = 7.
                Rectangle rCaptionText = Rectangle.FromLTRB(rMain.Left + 10, rMain.Top - 20, rMain.Right - 20, rMain.Top + this.CaptionHeight);
                using (SolidBrush brshFillCaptionText = new SolidBrush(this.ForeColor))
                {
                  e.Graphics.DrawString(Caption, this.Font, brshFillCaptionText, rCaptionText, captionFormat);
                }
              }
            }
          }
        }
 
        // External Border
        using (Pen pen = new Pen(this.BorderColor, this.BorderWidth))
        {
          // The border is stroked with BorderWidth over everything drawn before it. In line style
          // the open path leaves the caption gap unstroked.
          e.Graphics.DrawPath(pen, pathMain);
        }
      }
    }
 
    /// <summary>
    /// When disposing is true this releases the components container and the caption font created
    /// in the constructor, then lets GroupBox release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      if (disposing)
      {
        mCaptionFont.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the container that Dispose releases. The constructor calls this between its two
    /// rounds of SetStyle calls.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
 
  }
}
