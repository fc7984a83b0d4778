/*
 * Starts the Windows Forms message loop with a MAX34450EVKit window.
 */
using System;
using System.Windows.Forms;

namespace MAX34450_60_61_EV_Kit_Software
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MAX34450EVKit());
        }
    }
}
