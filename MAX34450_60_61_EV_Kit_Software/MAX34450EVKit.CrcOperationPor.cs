/*
 * Reads and writes a device's CRC, power-on-reset (POR) and on/off configuration from button and
 * check-box events, either over I2C through the DS3900H adapter when online or against the offline
 * data store when not. Every handler first stops with a message if it is online but no adapter
 * answers. Each handler then reads the register, changes only the bits or bytes it owns, writes
 * the whole value back, and appends an OFFLINE prefix and a result line to txt_Status. The
 * check-box and radio handlers do nothing while reading is set.
 */
using System;
using System.Windows.Forms;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        /// <summary>
        /// Shows the CRC from the 8-byte block at register 9Dh (MFR_DATE). The offline read's
        /// return value is ORed into bError as it is, while the adapter read's result is negated
        /// first.
        /// </summary>
        private void btn_ReadCRC_Click(object sender, EventArgs e)
        {
            bool bError = false;
            Byte[] bData = new Byte[8];
            Int16 iCRC = 0;
            if (online && !DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            if (online && DS3900H.DS3900HPresent())
                bError |= !DS3900H.I2CPacketRead(slaveAddress, 8, 0x9D, ref bData);
            else
                bError |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0xFF, 0x9D, ref bData);
            // The CRC is the last two bytes, low byte first: bData[6]=34h and bData[7]=12h give
            // 1234h.
            iCRC = (Int16)((bData[7] << 8) + bData[6]);
            if (!online)
                txt_Status.Text += "OFFLINE: ";
            if (!bError)
            {
                txt_MFR_DATE.Text = iCRC.ToString("X4") + "h";
                txt_Status.Text += "Read CRC from MFR_DATE complete\r\n";
            }
            else
                txt_Status.Text += "Read CRC from MFR_DATE Failed!\r\n";
        }
        /// <summary>
        /// Builds a CRC with CalculateCRC and puts it into bytes 6 and 7 of MFR_DATE. Bytes 0 to 5
        /// are kept as they were read, because the register is written back as a whole block.
        /// </summary>
        private void btn_WriteCRC_Click(object sender, EventArgs e)
        {
            bool bError = false;
            Byte[] bData = new Byte[8];
            UInt16 iCRC = 0;
            Byte bPage = 0xFF;
            long lData = 0;
            if (online && !DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            bError |= CalculateCRC(ref iCRC);
            if (online && DS3900H.DS3900HPresent())
                bError |= !DS3900H.I2CPacketRead(slaveAddress, 8, 0x9D, ref bData);
            else
                bError |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0xFF, 0x9D, ref bData);
            // High byte into bData[7] and low byte into bData[6], matching the order that
            // btn_ReadCRC_Click decodes.
            bData[7] = (Byte)(iCRC >> 8);
            bData[6] = (Byte)iCRC;
            // Packs the block little-endian for the offline store, so bData[0] is the least
            // significant byte. For example, a CRC of ABCDh puts ABCDh in the top 16 bits.
            lData = ((long)bData[7] << 56) +
                  ((long)bData[6] << 48) +
                  ((long)bData[5] << 40) +
                  ((long)bData[4] << 32) +
                  ((long)bData[3] << 24) +
                  ((long)bData[2] << 16) +
                  ((long)bData[1] << 8) +
                  (long)bData[0];
            // Nothing is written after a failed CRC or MFR_DATE read.
            if (!bError && online && DS3900H.DS3900HPresent())
                bError |= !DS3900H.I2CPacketWrite(slaveAddress, 8, 0x9D, bData);
            else if (!bError)
                bError |= offline.SaveToOffline(cb_Device.SelectedIndex, ref bPage, 0x9D, lData);

            if (!online)
                txt_Status.Text += "OFFLINE: ";
            if (!bError)
            {
                txt_Status.Text += "Calculate and Write CRC to MFR_DATE complete\r\n";
                // When online, a successful write is followed by the Save Flash button's click
                // handler.
                if (online)
                    btn_SaveFlash.PerformClick();
            }
            else
                txt_Status.Text += "Calculate and Write CRC to MFR_DATE Failed!\r\n";
        }
        /// <summary>
        /// Shares bit 4 (10h) of ON_OFF_CONFIG (02h) with chk_ControlEnable_CheckedChanged and owns
        /// bit 3 (08h). Bit 4 is set while either box is checked. When neither box is checked, E3h
        /// clears bits 2, 3 and 4 together.
        /// </summary>
        private void chk_OperationEnable_CheckedChanged(object sender, EventArgs e)
        {
            bool bError = false;
            Byte[] bData = new Byte[1];
            Byte bPage = 0xFF;

            // This guard stops a write to the device when the check box changes while reading is
            // set.
            if (reading)
                return;
            if (online && !DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            if (online && DS3900H.DS3900HPresent())
                bError |= !DS3900H.I2CPacketRead(slaveAddress, 1, 0x02, ref bData);
            else
                bError |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0x00, 0x02, ref bData);
            // Example: a read of 00h with only this box checked gives 18h. A read of 1Ch with only
            // Control checked gives 14h.
            if (chk_OperationEnable.Checked || chk_ControlEnable.Checked)
            {
                bData[0] |= 0x10;
                if (chk_OperationEnable.Checked)
                    bData[0] |= 0x08;
                else
                    bData[0] &= 0xF7;
            }
            else
                bData[0] &= 0xE3;
            if (online && DS3900H.DS3900HPresent())
                bError |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x02, bData);
            else
                bError |= offline.SaveToOffline(cb_Device.SelectedIndex, ref bPage, 0x02, bData[0]);
            if (!online)
                txt_Status.Text += "OFFLINE: ";
            if (bError)
                txt_Status.Text += "Write to ON_OFF_CONFIG(02h) Failed!\r\n";
            else
                txt_Status.Text += String.Format("{0:X}h written to ON_OFF_CONFIG(02h)\r\n", bData[0].ToString("X2"));
        }
        /// <summary>
        /// Mirror of the Operation handler for bit 2 (04h). It sets bit 4 the same way and leaves
        /// bit 3 as it was read.
        /// </summary>
        private void chk_ControlEnable_CheckedChanged(object sender, EventArgs e)
        {
            bool bError = false;
            Byte[] bData = new Byte[1];
            Byte bPage = 0xFF;

            if (reading)
                return;
            if (online && !DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            if (online && DS3900H.DS3900HPresent())
                bError |= !DS3900H.I2CPacketRead(slaveAddress, 1, 2, ref bData);
            else
                bError |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0x00, 0x02, ref bData);
            // Example: a read of 00h with only this box checked gives 14h. Unchecking both boxes
            // from 1Ch gives 00h.
            if (chk_OperationEnable.Checked || chk_ControlEnable.Checked)
            {
                bData[0] |= 0x10;
                if (chk_ControlEnable.Checked)
                    bData[0] |= 0x04;
                else
                    bData[0] &= 0xFB;
            }
            else
                bData[0] &= 0xE3;
            if (online && DS3900H.DS3900HPresent())
                bError |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 2, bData);
            else
                bError |= offline.SaveToOffline(cb_Device.SelectedIndex, ref bPage, 0x02, bData[0]);
            if (!online)
                txt_Status.Text += "OFFLINE: ";
            if (bError)
                txt_Status.Text += "Write to ON_OFF_CONFIG(02h) Failed!\r\n";
            else
                txt_Status.Text += String.Format("{0:X}h written to ON_OFF_CONFIG(02h)\r\n", bData[0].ToString("X2"));
        }
        /// <summary>
        /// Sets bit 1 (02h) of ON_OFF_CONFIG when rb_ControlHigh is checked and clears it
        /// otherwise. Every other bit is kept as read.
        /// </summary>
        private void rb_ControlLow_CheckedChanged(object sender, EventArgs e)
        {
            bool bError = false;
            Byte[] bData = new Byte[1];
            Byte bPage = 0xFF;

            if (reading)
                return;
            if (online && !DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            if (online && DS3900H.DS3900HPresent())
                bError |= !DS3900H.I2CPacketRead(slaveAddress, 1, 0x02, ref bData);
            else
                bError |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0x00, 0x02, ref bData);
            // Example: a read of 18h becomes 1Ah with High checked and stays 18h with Low checked.
            if (rb_ControlHigh.Checked)
                bData[0] |= 0x02;
            else
                bData[0] &= 0xFD;
            if (online && DS3900H.DS3900HPresent())
                bError |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x02, bData);
            else
                bError |= offline.SaveToOffline(cb_Device.SelectedIndex, ref bPage, 0x02, bData[0]);
            if (!online)
                txt_Status.Text += "OFFLINE: ";
            if (bError)
                txt_Status.Text += "Write to ON_OFF_CONFIG(02h) Failed!\r\n";
            else
                txt_Status.Text += String.Format("{0:X}h written to ON_OFF_CONFIG(02h)\r\n", bData[0].ToString("X2"));
        }
        /// <summary>
        /// Reads the POR flag over I2C only, with no offline path, even when online is false.
        /// </summary>
        private void btn_ReadPOR_Click(object sender, EventArgs e)
        {
            bool bError = false;
            Byte[] bData = new Byte[4];
            // FFh is the byte written to register 00h before the read from 80h. If no adapter is
            // present, nothing is read and the read is reported as failed.
            bData[0] = 0xFF;
            
            if (DS3900H.DS3900HPresent())
            {
                bError |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, bData);
                // The single byte read from 80h overwrites bData[0]. Only that byte is used, and
                // bit 5 (20h) is tested as the POR flag.
                bError |= !DS3900H.I2CPacketRead(slaveAddress, 1, 0x80, ref bData);
            }
            else
                bError = true;
            if (bError)
                txt_Status.Text += "Read POR Failed!\r\n";
            else if ((bData[0] & 0x20) == 0x20)
                lbl_POR.Text = "POR Has Occurred";
            else
                lbl_POR.Text = "POR Has Not Occurred";
        }
        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the Form
        /// base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
