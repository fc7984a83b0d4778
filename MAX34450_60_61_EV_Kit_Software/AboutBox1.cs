/*
 * About dialog showing the product name and the running version number.
 */
using System;
using System.Windows.Forms;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates lbl_Version; values 1 and 2 would
            // give "Version 1.2".
            this.lbl_Version.Text = String.Format("Version {0}.{1}", MAX34450EVKit.MAJORVERSION, MAX34450EVKit.MINORVERSION);
        }
    }
}
