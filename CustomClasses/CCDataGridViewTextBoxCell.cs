/*
 * Paints a grid cell as a white box with a dark gray border and the warningText string centred in
 * black, using the owning column's font. Callers set the text through WarningText, and it appears
 * at the cell's next paint.
 */
using System.Windows.Forms;

using System.Drawing.Design;
using System.Windows.Forms.Design;

using System.Drawing;


namespace CustomClasses
{
    public class CCDataGridViewTextBoxCell : DataGridViewTextBoxCell, CCDataGridViewCelli
    {
        public string warningText;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {

            // The cast throws unless the cell sits in a CCDataGridViewTextBoxColumn.
            CCDataGridViewTextBoxColumn col = (CCDataGridViewTextBoxColumn)this.OwningColumn;

            string s = formattedValue.ToString();
            s = warningText;

            Font f = col.InheritedStyle.Font;

            SolidBrush sb = new SolidBrush(Color.White);
            using (sb)
            {
                graphics.FillRectangle(sb, cellBounds);
            }

            // Shifting up-left by one makes the border span X-1 to X+Width-1: for X=10, Width=50,
            // lines land at 9 and 59.
            Rectangle borderRect = new Rectangle(cellBounds.X - 1, cellBounds.Y - 1,
                                         cellBounds.Width, cellBounds.Height);

            using (Pen borderPen = new Pen(Color.DarkGray))
            {
                graphics.DrawRectangle(borderPen, borderRect);
            }

            // Bang Draw Strings in Center
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            sb = new SolidBrush(Color.Black);
            using (sb)
            {
                graphics.DrawString(s, f, sb, cellBounds, sf);
            }
            sf.Dispose();
        }

        /// <summary>
        /// Only stores the text and does not repaint the cell.
        /// </summary>
        public void WarningText(string text)
        {
            warningText = text;
        }
    }
}
