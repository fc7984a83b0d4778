/*
 * Exercises the custom controls outside a live device: the voltage grid's UV check and its painted
 * colour, axis normalisation and rectangle clipping, the magnifier's edge scrolling with its
 * timer, and painting a one-channel timeslot graph. The grid test uses an offline form from
 * FormFixture. Painted renders the whole grid to a bitmap and samples one pixel inside a cell, so
 * a colour can be checked without showing a window.
 */
using System.Drawing;
using System.Windows.Forms;
using CustomClasses;
using CustomClasses.CCGraph;
using Xunit;

namespace Tests
{
    public class CustomClassesTests
    {
        /// <summary>
        /// Reads the pixel 3 px inside the top-left corner of the cell's display rectangle, clear
        /// of the grid lines. The cell must be on screen, or the rectangle is empty and the sample
        /// lands near the grid's own corner.
        /// </summary>
        static Color Painted(DataGridView grid, int column, int row)
        {
            Rectangle r = grid.GetCellDisplayRectangle(column, row, false);
            using (Bitmap bmp = new Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bmp, new Rectangle(0, 0, grid.Width, grid.Height));
                return bmp.GetPixel(r.X + 3, r.Y + 3);
            }
        }

        [Fact]
        public void UvFaultAboveUvWarnShowsWarningUntilMended()
        {
            var form = FormFixture.Offline(0);
            var grid = FormFixture.Get<CCDataGridView>(form, "dgv_MonVolt");
            // A 1200 x 400 grid keeps columns 4 and 6 of row 0 on screen for Painted.
            grid.Size = new Size(1200, 400);
            // With no selection, the selection highlight cannot cover the colour being sampled.
            grid.ClearSelection();
            string warning = "Warning: UV Warn should be greater than UV Fault";

            grid[6, 0].Value = "1.000";
            FormFixture.Call(form, "dgv_MonVolt_CellEndEdit", grid, new DataGridViewCellEventArgs(6, 0));
            // A fault of 2.000 above the warn level of 1.000 triggers the warning on both cells.
            grid[4, 0].Value = "2.000";
            FormFixture.Call(form, "dgv_MonVolt_CellEndEdit", grid, new DataGridViewCellEventArgs(4, 0));
            // Tooltips show the raw count, here one count per millivolt: 2.000 gives 2000 = 07D0h
            // and 1.000 gives 1000 = 03E8h.
            Assert.Equal("07D0h\r\n" + warning, grid[4, 0].ToolTipText);
            Assert.Equal("03E8h\r\n" + warning, grid[6, 0].ToolTipText);
            // The warn cell is painted yellow while the warning holds.
            Assert.Equal(Color.Yellow.ToArgb(), Painted(grid, 6, 0).ToArgb());

            // Lowering the fault to 0.500 (01F4h) below the warn level clears the warning text and
            // the yellow from both cells.
            grid[4, 0].Value = "0.500";
            FormFixture.Call(form, "dgv_MonVolt_CellEndEdit", grid, new DataGridViewCellEventArgs(4, 0));
            Assert.Equal("01F4h", grid[4, 0].ToolTipText);
            Assert.Equal("03E8h", grid[6, 0].ToolTipText);
            Assert.NotEqual(Color.Yellow.ToArgb(), Painted(grid, 6, 0).ToArgb());
        }

        [Fact]
        public void AxisStepsRoundToFiveUnitsAndClippedRectanglesStayInTheBounds()
        {
            // The step comes from (12.34567 - (-0.3)) / 0.001 / 10 units before rounding.
            var axis = new NormalizeAxisValues(-0.3, 12.34567, 0.001, 10).CalculateNormals();
            Assert.Equal(1.26, axis.axisStepNormalized, 9);     // 1264.567 units down to 1260
            Assert.Equal(-1.262, axis.axisMinNormalized, 9);    // floored below -0.3, less padding

            var clip = typeof(NormalizeAxisValues).Assembly.GetType("CustomClasses.CCGraph.ClipToRect");
            // The rectangle spans x -5..15 and y 0..5; cut to the 0..10 bounds, it becomes (0, 0,
            // 10, 5).
            object clipped = clip.GetMethod("ClipRectToRect").Invoke(null, new object[] { new Rectangle(-5, 0, 20, 5), new Rectangle(0, 0, 10, 10) });
            Assert.Equal(new Rectangle(0, 0, 10, 5), clipped);
        }

        [Fact]
        public void MagnifierEdgeScrollStaysInRangeAndStopsOnRelease()
        {
            var zoom = new _CCGraphMagnifyZoom();
            // -1 is never a valid position, so it shows whether OnValueChanged fired at all.
            int reported = -1;
            zoom.OnValueChanged += (s, e) => reported = e.value;
            zoom.Cursor = 500;                  // window 490..510
            zoom.NudgeLeft(10);                 // cursor at the left edge: the window shifts
            // After the button is released, one timer tick reports the cursor where the nudge left
            // it and moves nothing further.
            zoom._MouseButtonUp(zoom, null);
            FormFixture.Call(zoom, "incDecTimer_Tick", zoom, System.EventArgs.Empty);
            Assert.Equal(490, reported);
            Assert.Equal(490, zoom.Cursor);

            zoom.Cursor = 15;                   // window 5..25
            zoom.NudgeLeft(10);                 // a step past zero stops the window at zero
            Assert.Equal(0, zoom.GetAxisInfo.axisXMin);
            zoom.NudgeLeft(5);                  // cursor and window at zero: nothing left to scroll
            FormFixture.Call(zoom, "incDecTimer_Tick", zoom, System.EventArgs.Empty);
            // Once the cursor and window are both at zero, a tick switches the timer off.
            Assert.False(FormFixture.Get<Timer>(zoom, "incDecTimer").Enabled);

            // MAX_X caps the right side of the window, as zero caps the left.
            zoom.MAX_X = 100;
            zoom.Cursor = 80;                   // window 70..90
            zoom.NudgeRight(15);
            // The nudge would carry the window past 100; axisXMax is held at MAX_X.
            Assert.Equal(100, zoom.GetAxisInfo.axisXMax);
        }

        [Fact]
        public void SingleChannelTimeslotGraphPaints()
        {
            // There is no assertion; the test passes as long as painting one channel in timeslot
            // mode throws nothing.
            var graph = new _CCGraphSequenceTimeBased(1);
            graph.Size = new Size(400, 200);
            graph.GetChannelManager.channelMode = _CCGraphSequenceTimeBased.eChannelMode.eTimeSlot;
            using (Bitmap bmp = new Bitmap(400, 200))
                graph.DrawToBitmap(bmp, new Rectangle(0, 0, 400, 200));
        }
    }
}
