using System;
using System.Windows.Forms;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        /// <summary>
        /// Data set 0: one voltage series per row of dgv_DataGraphVolt, named as the row, so every
        /// Display check box of the grid has its series. Save Data writes the first numChannels.
        /// </summary>
        private void AddVoltageData()
        {
            string[] names = new string[dgv_DataGraphVolt.RowCount];
            for (int i = 0; i < names.Length; i++)
                names[i] = (string)dgv_DataGraphVolt[1, i].Value;
            ccScrollingGraph1.AddDataSet("Voltage", "V", "s", names);
        }

        /// <summary>
        /// Data set 1: one series per temperature sensor row of dgv_DataGraphTemp.
        /// </summary>
        private void AddTempData()
        {
            string[] names = new string[dgv_DataGraphTemp.RowCount];
            for (int i = 0; i < names.Length; i++)
                names[i] = (string)dgv_DataGraphTemp[1, i].Value;
            ccScrollingGraph1.AddDataSet("Temperature", "°C", "s", names);
        }

        /// <summary>
        /// Data set 2: the current sense input (page 12).
        /// </summary>
        private void AddCurrentData()
        {
            ccScrollingGraph1.AddDataSet("Current", "A", "s", new string[] { "Current" });
        }

        /// <summary>
        /// Data set 3: the power read on page 12.
        /// </summary>
        private void AddPowerData()
        {
            ccScrollingGraph1.AddDataSet("Power", "W", "s", new string[] { "Power" });
        }
    }
}
