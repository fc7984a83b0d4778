using System;
using System.IO;
using System.Windows.Forms;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        #region Fault Log tab
        private void btn_ClearFaultLog_Click(object sender, EventArgs e)
        {
            // Bit 14 CLEAR_NV_FAULT_LOG
            WriteNVLogConfig(0, 0x4000);
        }

        private void btn_ForceFaultLog_Click(object sender, EventArgs e)
        {
            // Bit 15 FORCE_NV_FAULT_LOG
            WriteNVLogConfig(0, 0x8000);
        }

        private void cb_LogDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bits 8:7 NV_LOG_DEPTH
            if (!reading)
                WriteNVLogConfig(0x0180, cb_LogDepth.SelectedIndex << 7);
        }

        private void chk_EnableOW_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 9 NV_LOG_OVERWRITE
            if (!reading)
                WriteNVLogConfig(0x0200, chk_EnableOW.Checked ? 0x0200 : 0);
        }

        /// <summary>
        /// Read-modify-write of MFR_NV_LOG_CONFIG (D8h): the bits in mask are replaced by bits. The
        /// clear and force bits (15:14) act once, so they are not carried over from the read.
        /// </summary>
        private void WriteNVLogConfig(int mask, int bits)
        {
            bool bError = false;
            byte[] bData = new byte[2];
            byte bPage = 0xFF;

            if (online && !DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            if (online)
                bError |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD8, ref bData);
            else
                bError |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0x00, 0xD8, ref bData);
            int value = (((bData[1] << 8) | bData[0]) & 0x3FFF & ~mask) | bits;
            bData[0] = (byte)value;
            bData[1] = (byte)(value >> 8);
            if (online)
                bError |= !DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD8, bData);
            else
                bError |= offline.SaveToOffline(cb_Device.SelectedIndex, ref bPage, 0xD8, value);
            if (!online)
                txt_Status.Text += "OFFLINE: ";
            if (bError)
                txt_Status.Text += "Write to MFR_NV_LOG_CONFIG(D8h) Failed!\r\n";
            else
                txt_Status.Text += String.Format("{0}h written to MFR_NV_LOG_CONFIG(D8h)\r\n", value.ToString("X4"));
        }

        private void btn_Dump_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "CSV File | *.csv";
            saveFileDialog1.DefaultExt = "csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK && !IsFileLocked())
                DumpFaultLog(saveFileDialog1.FileName);
        }

        /// <summary>
        /// Writes the fault log table as it stands, one line per row, columns separated by commas.
        /// </summary>
        private void DumpFaultLog(string fileName)
        {
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                foreach (DataGridViewColumn column in dgv_FaultLog.Columns)
                    sw.Write(column.HeaderText + ",");
                sw.WriteLine();
                foreach (DataGridViewRow row in dgv_FaultLog.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                        sw.Write(cell.Value + ",");
                    sw.WriteLine();
                }
            }
            txt_Status.Text += "Fault Log Dump Complete\r\n";
        }
        #endregion

        #region Registers tab
        private void btn_ReadAll_Click(object sender, EventArgs e)
        {
            if (!online)
                txt_Status.Text += "OFFLINE: ";
            if (ReadAllRegisters())
                txt_Status.Text += "Read All Registers Failed!\r\n";
            else
                txt_Status.Text += "Read All Registers Complete\r\n";
        }

        /// <summary>
        /// Reads every register listed in dgv_Registers on the page chosen in cb_SelectPage. The
        /// width of the value already shown gives the byte count. Returns true on error.
        /// </summary>
        private bool ReadAllRegisters()
        {
            bool error = false;
            byte[] data = new byte[8];
            // The page list ends with FFh (all pages); the others are decimal page numbers.
            byte page = cb_SelectPage.Text == "FFh" ? (byte)0xFF : byte.Parse(cb_SelectPage.Text);

            if (online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found.\r\n";
                    return true;
                }
                data[0] = page;
                error |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, data);
            }
            for (int row = 0; row < dgv_Registers.Rows.Count; row++)
            {
                byte command = byte.Parse(((string)dgv_Registers[0, row].Value).TrimEnd('h'),
                    System.Globalization.NumberStyles.HexNumber);
                int count = ((string)dgv_Registers[3, row].Value).Length / 2;
                Array.Clear(data, 0, data.Length);
                // Offline, a register that the chosen page does not hold reads as zero.
                if (online)
                    error |= !DS3900H.I2CPacketRead(slaveAddress, (UInt16)count, command, ref data);
                else
                    offline.ReadOfflineData(cb_Device.SelectedIndex, page, command, ref data);
                ulong value = 0;
                for (int i = count - 1; i >= 0; i--)
                    value = (value << 8) | data[i];
                dgv_Registers[3, row].Value = value.ToString("X" + (count * 2));
            }
            return error;
        }

        private void btn_SaveFlash_Click(object sender, EventArgs e)
        {
            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            // STORE_DEFAULT_ALL (11h), a send-byte command
            if (!DS3900H.I2CPacketWrite(slaveAddress, 0, 0x11, new byte[1]))
                txt_Status.Text += "Store to Flash Failed!\r\n";
            else
                txt_Status.Text += "Store to Flash Complete\r\n";
        }

        private void btn_RestoreFlash_Click(object sender, EventArgs e)
        {
            if (RestoreFromFlash())
                txt_Status.Text += "Restore from Flash Failed!\r\n";
            else
                txt_Status.Text += "Restore from Flash Complete\r\n";
        }

        /// <summary>
        /// Sends RESTORE_DEFAULT_ALL (12h). Returns true on error.
        /// </summary>
        private bool RestoreFromFlash()
        {
            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return true;
            }
            return !DS3900H.I2CPacketWrite(slaveAddress, 0, 0x12, new byte[1]);
        }
        #endregion

        /// <summary>
        /// Returns "Valid" or the message to show for a hex value of at most maxBytes bytes.
        /// </summary>
        private string ValidateHexValue(string value, byte maxBytes)
        {
            if (String.IsNullOrEmpty(value))
                return "Empty Value";
            if (value.Length > maxBytes * 2)
                return "Too many digits";
            foreach (char c in value)
            {
                if (!Uri.IsHexDigit(c))
                    return "Non-hex character found";
            }
            return "Valid";
        }

        /// <summary>
        /// True when the file chosen in saveFileDialog1 is open elsewhere; says so in the status box.
        /// </summary>
        private bool IsFileLocked()
        {
            if (!File.Exists(saveFileDialog1.FileName))
                return false;
            try
            {
                using (File.Open(saveFileDialog1.FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                txt_Status.Text += "File is in use by another program. Close it and try again.\r\n";
                return true;
            }
        }
    }
}
