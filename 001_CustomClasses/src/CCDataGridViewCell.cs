using System.Windows.Forms;
namespace CustomClasses
{
    /// <summary>
    /// Ties DataGridViewCell to CCDataGridViewCellInterface and adds no behaviour of its own.
    /// </summary>
    public class CCDataGridViewCell : DataGridViewCell, CCDataGridViewCellInterface
    {
        public CCDataGridViewCell()
            : base()
        {
        }
    }
}
