using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CustomClasses
{
    /// <summary>
    /// DataGridView that can mark single cells with a warning: the cell is painted yellow and the
    /// warning text is added as a line to its ToolTip.
    /// </summary>
    public class CCDataGridView : DataGridView
    {
        public enum eCCDataGridView_Attributes
        {
            warning
        }

        private Dictionary<DataGridViewCell, string> warnings = new Dictionary<DataGridViewCell, string>();

        /// <summary>
        /// Sets the warning of a cell to text; an empty text clears it.
        /// </summary>
        public void SetCellAttribute(int column, int row, string text, eCCDataGridView_Attributes attribute)
        {
            DataGridViewCell cell = this[column, row];
            string old;
            // The cell's own ToolTip (e.g. the register value) is kept; only the warning line is swapped.
            if (warnings.TryGetValue(cell, out old) && cell.ToolTipText.EndsWith("\r\n" + old))
            {
                cell.ToolTipText = cell.ToolTipText.Substring(0, cell.ToolTipText.Length - old.Length - 2);
            }
            warnings.Remove(cell);
            if (text != "")
            {
                warnings[cell] = text;
                cell.ToolTipText += "\r\n" + text;
            }
            if (cell is CCDataGridViewCelli)
            {
                ((CCDataGridViewCelli)cell).WarningText(text);
            }
            InvalidateCell(cell);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && warnings.ContainsKey(Rows.SharedRow(e.RowIndex).Cells[e.ColumnIndex]))
            {
                e.CellStyle.BackColor = Color.Yellow;
            }
            base.OnCellPainting(e);
        }
    }
}
