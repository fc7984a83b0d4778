using System.Windows.Forms;

namespace CustomClasses
{
    /// <summary>
    /// Text box column whose cells are CCDataGridViewTextBoxCell.
    /// </summary>
    public class CCDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
        public CCDataGridViewTextBoxColumn()
        {
            CellTemplate = new CCDataGridViewTextBoxCell();
        }
    }
}
