using System.Windows.Forms;
namespace CustomClasses
{
    /// <summary>
    /// Ties DataGridViewCell to CCDataGridViewCelli and adds no behaviour of its own.
    /// </summary>
    public class CCDataGridViewCell : DataGridViewCell, CCDataGridViewCelli
    {
        public CCDataGridViewCell()
            : base()
        {
        }

        public void WarningText(string text)
        {
        }
    }
}
