using System;
using System.Globalization;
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
            ReadTab("Registers");
        }

        /// <summary>
        /// Reads every register listed in dgv_Registers on the page chosen in cb_SelectPage. Returns
        /// true on error.
        /// </summary>
        private bool ReadAllRegisters()
        {
            bool error = false;
            byte[] data = new byte[1];
            byte page = SelectedRegisterPage();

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
                error |= ReadRegister(row, page);
            return error;
        }

        /// <summary>
        /// The page chosen in cb_SelectPage: the list ends with FFh (all pages); the others are
        /// decimal page numbers.
        /// </summary>
        private byte SelectedRegisterPage()
        {
            return cb_SelectPage.Text == "FFh" ? (byte)0xFF : byte.Parse(cb_SelectPage.Text);
        }

        /// <summary>
        /// Reads the register of one dgv_Registers row into its Value cell, with the byte count that
        /// buildTables keeps in the row's Tag. Online, the page must be selected already. Returns
        /// true on error.
        /// </summary>
        private bool ReadRegister(int row, byte page)
        {
            bool error = false;
            byte[] data = new byte[8];
            byte command = byte.Parse(((string)dgv_Registers[0, row].Value).TrimEnd('h'), NumberStyles.HexNumber);
            int count = (int)dgv_Registers.Rows[row].Tag;

            // Offline, a register that the chosen page does not hold reads as zero.
            if (online)
                error |= !DS3900H.I2CPacketRead(slaveAddress, (UInt16)count, command, ref data);
            else
                offline.ReadOfflineData(cb_Device.SelectedIndex, page, command, ref data);
            ulong value = 0;
            for (int i = count - 1; i >= 0; i--)
                value = (value << 8) | data[i];
            dgv_Registers[3, row].Value = value.ToString("X" + (count * 2));
            dgv_Registers[3, row].ErrorText = String.Empty;
            return error;
        }

        /// <summary>
        /// An edited Read/Write value is validated against the register's width, written on the page
        /// chosen in cb_SelectPage and read back. A refused value is marked in its cell, as in
        /// dgv_IDCommands, and nothing is written.
        /// </summary>
        private void dgv_Registers_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            bool error = false;
            byte[] data = new byte[8];
            byte page = SelectedRegisterPage();
            byte command = byte.Parse(((string)dgv_Registers[0, e.RowIndex].Value).TrimEnd('h'), NumberStyles.HexNumber);
            int count = (int)dgv_Registers.Rows[e.RowIndex].Tag;
            string cell = (string)dgv_Registers[e.ColumnIndex, e.RowIndex].Value;
            string validation = ValidateHexValue(cell, (byte)count);
            string name = String.Format("{0}({1})", dgv_Registers[1, e.RowIndex].Value, dgv_Registers[0, e.RowIndex].Value);

            if (validation != "Valid")
            {
                dgv_Registers[e.ColumnIndex, e.RowIndex].ErrorText = validation;
                return;
            }
            dgv_Registers[e.ColumnIndex, e.RowIndex].ErrorText = String.Empty;
            long value = long.Parse(cell, NumberStyles.HexNumber);
            if (online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found.\r\n";
                    return;
                }
                data[0] = page;
                error |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, data);
                for (int i = 0; i < count; i++)
                    data[i] = (byte)(value >> (8 * i));
                error |= !DS3900H.I2CPacketWrite(slaveAddress, (UInt16)count, command, data);
            }
            else
                error |= offline.SaveToOffline(cb_Device.SelectedIndex, ref page, command, value);
            if (!online)
                txt_Status.Text += "OFFLINE: ";
            if (error)
                txt_Status.Text += "Write to " + name + " Failed!\r\n";
            else
                txt_Status.Text += String.Format("{0}h written to {1}\r\n", value.ToString("X" + (count * 2)), name);
            ReadRegister(e.RowIndex, page);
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
