/*
 * Dialog for choosing a device offline; InitializeComponent lays it out with MAX34460 checked and
 * OK as the accept button.
 */
using System.Windows.Forms;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class SelectDevice : Form
    {
        public SelectDevice()
        {
            InitializeComponent();
        }
    }
}
