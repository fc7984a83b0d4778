/*
 * Declares a contract whose implementers accept warning text as a string.
 */
using System.Windows.Forms;


using System.Drawing.Drawing2D;



using CustomClasses;



namespace CustomClasses
{
    public interface CCDataGridViewCelli
    {
        void WarningText(string text);
    }

}
