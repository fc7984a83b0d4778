using System.Drawing;
using System.Windows.Forms;
using CustomClasses;
using Xunit;

namespace Tests
{
    public class CustomClassesTests
    {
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
            grid.Size = new Size(1200, 400);
            grid.ClearSelection();
            string warning = "Warning: UV Warn should be greater than UV Fault";

            grid[6, 0].Value = "1.000";
            FormFixture.Call(form, "dgv_MonVolt_CellEndEdit", grid, new DataGridViewCellEventArgs(6, 0));
            grid[4, 0].Value = "2.000";
            FormFixture.Call(form, "dgv_MonVolt_CellEndEdit", grid, new DataGridViewCellEventArgs(4, 0));
            Assert.Equal("07D0h\r\n" + warning, grid[4, 0].ToolTipText);
            Assert.Equal("03E8h\r\n" + warning, grid[6, 0].ToolTipText);
            Assert.Equal(Color.Yellow.ToArgb(), Painted(grid, 6, 0).ToArgb());

            grid[4, 0].Value = "0.500";
            FormFixture.Call(form, "dgv_MonVolt_CellEndEdit", grid, new DataGridViewCellEventArgs(4, 0));
            Assert.Equal("01F4h", grid[4, 0].ToolTipText);
            Assert.Equal("03E8h", grid[6, 0].ToolTipText);
            Assert.NotEqual(Color.Yellow.ToArgb(), Painted(grid, 6, 0).ToArgb());
        }
    }
}
