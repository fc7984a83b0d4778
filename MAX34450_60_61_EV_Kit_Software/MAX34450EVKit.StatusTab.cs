/*
 * Reads a power-monitor device over the DS3900H adapter's SMBus packet calls and shows its state
 * on the status and ID tabs. StatusTabRead walks pages by writing a page number to command 00h
 * before each group of paged reads. It turns status-byte bits into red, yellow or green grid
 * images and converts little-endian words to scaled decimals. While logging is on and polling is
 * set, it also feeds the scrolling graph and the shared min, max and power-sum fields. The button
 * handlers send a command or read-modify-write MFR_MODE (D1h); the fault and alarm handlers then
 * call StatusTabRead to refresh the display. The ID handlers read or write 8-byte fields on the
 * device or through the offline store, depending on the online flag, and each handler ORs every
 * transfer failure into one error flag and reports through txt_Status.
 */
using System;
using System.Windows.Forms;
using DS3900HID;
using System.Reflection;
using Microsoft.Win32;
using System.Globalization;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        /// <summary>
        /// Returns true on any failed transfer or when the adapter is absent, and false on success;
        /// callers treat true as an error. Steps run in a fixed order: voltage pages, then the
        /// current page on device index 0, then five temperature pages, then the all-pages misc and
        /// manufacturer status bytes, then the 4-byte time count at DDh. An early return leaves
        /// later cells with their previous values, although the cells for the value just read are
        /// already updated.
        /// </summary>
        private bool StatusTabRead()
        {
            bool i2cerr = false;            //I2C error flag
            byte[] buffer = new byte[4];    // buffer to read/write data from SMBus
            decimal value;
            UInt32 timeCount;
            Int16 rawValue;
            double time;
            // Stays 0 when pollCount is 0, so the average cell then shows 0.0.
            decimal avgPower = 0;


            // select the channel page
            for (int i = 0; i < numChannels; i++)
            {
                // The page number goes into buffer[0] right before the write because the shared
                // buffer is overwritten by every read in this loop.
                buffer[0] = (byte)i;
                if (DS3900H.DS3900HPresent())
                {
                    // Writing one byte to command 00h selects the page, so the 7Ah, 80h and 8Bh
                    // reads that follow all refer to channel i.
                    i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, buffer));

                    // get the status voltage byte (7Ah)
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 1, 0x7A, ref buffer));
                }
                else { return true; }
                // Red is tested before yellow, so a byte with both 0x10 and 0x20 set shows red;
                // with neither bit set the cell is green.
                if ((buffer[0] & 0x10) != 0)
                {
                    dgv_StatVolt[1, i].Value = Properties.Resources.smalRed;
                }
                else if ((buffer[0] & 0x20) != 0)
                {
                    dgv_StatVolt[1, i].Value = Properties.Resources.smalYellow;
                }
                else
                {
                    dgv_StatVolt[1, i].Value = Properties.Resources.smalGreen;
                }

                // Same priority with different bits: 0x80 gives red even if 0x40 is also set.
                if ((buffer[0] & 0x80) != 0)
                {
                    dgv_StatVolt[2, i].Value = Properties.Resources.smalRed;
                }
                else if ((buffer[0] & 0x40) != 0)
                {
                    dgv_StatVolt[2, i].Value = Properties.Resources.smalYellow;
                }
                else
                {
                    dgv_StatVolt[2, i].Value = Properties.Resources.smalGreen;
                }

                // This column has only two states: red for bit 0x04 and green otherwise.
                if ((buffer[0] & 0x04) != 0)
                {
                    dgv_StatVolt[3, i].Value = Properties.Resources.smalRed;
                }
                else
                {
                    dgv_StatVolt[3, i].Value = Properties.Resources.smalGreen;
                }

                // get the manufacturer status byte (80h)
                if (DS3900H.DS3900HPresent())
                {
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 1, 0x80, ref buffer));
                }
                else { return true; }
                // Bits of the manufacturer status byte fill columns 4 and 5 of the same channel
                // row.
                if ((buffer[0] & 0x04) != 0)
                {
                    dgv_StatVolt[4, i].Value = Properties.Resources.smalRed;
                }
                else
                {
                    dgv_StatVolt[4, i].Value = Properties.Resources.smalGreen;
                }

                if ((buffer[0] & 0x80) != 0)
                {
                    dgv_StatVolt[5, i].Value = Properties.Resources.smalRed;
                }
                else
                {
                    dgv_StatVolt[5, i].Value = Properties.Resources.smalGreen;
                }

                // Read voltage
                if (DS3900H.DS3900HPresent())
                {
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 2, 0x8B, ref buffer));
                }
                else { return true; }

                // The two bytes arrive low byte first and are cast to a signed 16-bit value, then
                // divided by 1000. For example, bytes 88h, 13h give 1388h = 5000, shown as 5.000;
                // bytes FFh, FFh give -1, shown as -0.001.
                rawValue = (Int16)((buffer[1] << 8) + (buffer[0]));
                value = (decimal)rawValue / 1000;
                dgv_StatVolt[6, i].Value = value.ToString("F3");
                // The tooltip keeps the raw register word in hex, e.g. 1388h, next to the scaled
                // reading.
                dgv_StatVolt[6, i].ToolTipText = rawValue.ToString("X4") + "h";


                // Checked only after the cells are filled, so a failed read still shows its bytes
                // in the grid but never reaches the graph or the min/max tracking.
                if (i2cerr) { return true; }

                if (!ck_DataLogOff.Checked)
                {

                    // Graph points and min/max only update while logging is not switched off and
                    // polling is active; a manual read just refreshes the status grid.
                    if (polling)
                    {
                        // The x axis is in seconds from the countMili stopwatch, e.g. 2500 ms
                        // becomes 2.5.
                        time = (double)countMili.ElapsedMilliseconds / 1000;
                        // Series 0 is used for voltage, with one trace per channel index i; below,
                        // series 1 is used for temperature, 2 for current and 3 for power.
                        ccScrollingGraph1.AddPoint(0, i, time, (double)value);
                        // i2cerr is false here because of the return above, so this enables saving
                        // once a voltage sample has been logged.
                        btn_SaveData.Enabled = (!i2cerr);

                        // minimum and maximum voltage
                        if (value < minVolt[i])
                        {
                            // minVolt and maxVolt are indexed by channel, so they need at least
                            // numChannels entries; the tooltip records the raw word that set the
                            // new extreme.
                            minVolt[i] = value;
                            dgv_DataGraphVolt[2, i].ToolTipText = rawValue.ToString("X4") + "h";
                        }
                        if (value > maxVolt[i])
                        {
                            maxVolt[i] = value;
                            dgv_DataGraphVolt[3, i].ToolTipText = rawValue.ToString("X4") + "h";
                        }

                        // Both cells are rewritten on every poll, so they show the running
                        // extremes even when neither changed.
                        dgv_DataGraphVolt[2, i].Value = minVolt[i].ToString("F3");
                        dgv_DataGraphVolt[3, i].Value = maxVolt[i].ToString("F3");
                    }
                }
            }

            // Only device index 0 reads current and power; other selections go straight to the
            // temperature pages.
            if (cb_Device.SelectedIndex == 0)
            {
                // Read current channel

                // get the status current byte (7Bh)
                buffer[0] = 12;
                if (DS3900H.DS3900HPresent())
                {
                    // Page 12 holds the current channel, and this page write must precede the 7Bh
                    // and 8Ch reads.
                    i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, buffer));
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 1, 0x7B, ref buffer));
                }
                else { return true; }

                // Red for bit 0x80 takes priority over yellow for bit 0x20.
                if ((buffer[0] & 0x80) != 0)
                {
                    dgv_StatusCurrent[1, 0].Value = Properties.Resources.smalRed;
                }
                else if ((buffer[0] & 0x20) != 0)
                {
                    dgv_StatusCurrent[1, 0].Value = Properties.Resources.smalYellow;
                }
                else
                {
                    dgv_StatusCurrent[1, 0].Value = Properties.Resources.smalGreen;
                }

                //Read Curent
                if (DS3900H.DS3900HPresent())
                {
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 2, 0x8C, ref buffer));
                }
                else { return true; }
                // Same signed little-endian decode with a scale of 1000 as the voltage.
                rawValue = (Int16)((buffer[1] << 8) + (buffer[0]));
                value = (decimal)rawValue / 1000;
                dgv_StatusCurrent[2, 0].Value = value.ToString("F3");
                dgv_StatusCurrent[2, 0].ToolTipText = rawValue.ToString("X4") + "h";


                if (i2cerr) { return true; }

                if (!ck_DataLogOff.Checked)
                {
                    if (polling)
                    {
                        time = (double)countMili.ElapsedMilliseconds / 1000;
                        ccScrollingGraph1.AddPoint(2, 0, time, (double)value);
                        //	minimum and maximum current
                        if (value < minCurrent)
                        {
                            minCurrent = value;
                            dgv_DataGraphCurrent[1, 0].ToolTipText = rawValue.ToString("X4") + "h";
                        }
                        if (value > maxCurrent)
                        {
                            maxCurrent = value;
                            dgv_DataGraphCurrent[2, 0].ToolTipText = rawValue.ToString("X4") + "h";
                        }

                        dgv_DataGraphCurrent[1, 0].Value = minCurrent.ToString("F3");
                        dgv_DataGraphCurrent[2, 0].Value = maxCurrent.ToString("F3");


                        // Read Power
                        if (DS3900H.DS3900HPresent())
                        {
                            // Power is read only while polling and logging, so the power cells are
                            // not refreshed by a manual status read.
                            i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 2, 0x96, ref buffer));
                        }
                        else { return true; }
                        rawValue = (Int16)((buffer[1] << 8) + (buffer[0]));
                        // Power uses a scale of 10 and one decimal: bytes D2h, 04h give 04D2h =
                        // 1234, shown as 123.4.
                        value = (decimal)rawValue / 10;
                        if (i2cerr) { return true; }

                        time = (double)countMili.ElapsedMilliseconds / 1000;
                        ccScrollingGraph1.AddPoint(3, 0, time, (double)value);

                        // minimum, maximum and average power
                        if (value < minPower)
                        {
                            minPower = value;
                            dgv_DataGraphPower[1, 0].ToolTipText = rawValue.ToString("X4") + "h";
                        }
                        if (value > maxPower)
                        {
                            maxPower = value;
                            dgv_DataGraphPower[1, 1].ToolTipText = rawValue.ToString("X4") + "h";
                        }
                        // sumPower accumulates every logged power sample and is divided by
                        // pollCount; for example, samples 100.0, 120.0 and 110.0 with pollCount 3
                        // give an average of 110.0.
                        sumPower = sumPower + value;
                        if (pollCount != 0)
                        {
                            avgPower = sumPower / pollCount;
                        }
                        // The power grid lists min, max and average down column 1 in rows 0, 1 and
                        // 2, unlike the other graph grids, which use one row per channel.
                        dgv_DataGraphPower[1, 0].Value = minPower.ToString("F1");
                        dgv_DataGraphPower[1, 1].Value = maxPower.ToString("F1");
                        dgv_DataGraphPower[1, 2].Value = avgPower.ToString("F1");

                    }
                }
            }
            // Five temperature pages are read for every device selection; device index 2 maps them
            // to pages 17 to 21, and the other selections to pages 13 to 17.
            for (int i = 0; i < 5; i++)
            {
                // Select temperature channel page
                if (cb_Device.SelectedIndex == 2)
                {
                    buffer[0] = (byte)(i + 17);
                }
                else
                {
                    buffer[0] = (byte)(i + 13);
                }

                // Read Temperature Status
                if (DS3900H.DS3900HPresent())
                {
                    i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, buffer));
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 1, 0x7D, ref buffer));
                }
                else { return true; }
                // Bit 0x80 gives red before bit 0x40 gives yellow.
                if ((buffer[0] & 0x80) != 0)
                {
                    dgv_StatusTemp[1, i].Value = Properties.Resources.smalRed;
                }
                else if ((buffer[0] & 0x40) != 0)
                {
                    dgv_StatusTemp[1, i].Value = Properties.Resources.smalYellow;
                }
                else
                {
                    dgv_StatusTemp[1, i].Value = Properties.Resources.smalGreen;
                }

                // Read temperature
                if (DS3900H.DS3900HPresent())
                {
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 2, 0x8D, ref buffer));
                }
                else { return true; }
                // Temperature uses a scale of 100: bytes 28h, 0Ah give 0A28h = 2600, shown as
                // 26.00, and a negative word such as FF9Ch (-100) shows -1.00.
                rawValue = (Int16)((buffer[1] << 8) + (buffer[0]));
                value = (decimal)rawValue / 100;
                dgv_StatusTemp[2, i].Value = value.ToString("F2");
                dgv_StatusTemp[2, i].ToolTipText = rawValue.ToString("X4") + "h";


                if (i2cerr) { return true; }
                if (!ck_DataLogOff.Checked)
                {

                    if (polling)
                    {
                        time = (double)countMili.ElapsedMilliseconds / 1000;
                        // Series 1 gets one trace per temperature index i, so minTemp and maxTemp
                        // need five entries.
                        ccScrollingGraph1.AddPoint(1, i, time, (double)value);

                        //	minimum and maximum temperature
                        if (value < minTemp[i])
                        {
                            minTemp[i] = value;
                            dgv_DataGraphTemp[2, i].ToolTipText = rawValue.ToString("X4") + "h";
                        }
                        if (value > maxTemp[i])
                        {
                            maxTemp[i] = value;
                            dgv_DataGraphTemp[3, i].ToolTipText = rawValue.ToString("X4") + "h";
                        }

                        dgv_DataGraphTemp[2, i].Value = minTemp[i].ToString("F2");
                        dgv_DataGraphTemp[3, i].Value = maxTemp[i].ToString("F2");
                    }
                }
            }
            // get the status misc byte (7Eh) for all pages
            buffer[0] = 0xFF;
            if (DS3900H.DS3900HPresent())
            {
                // Page FFh is selected before the misc read, and the 80h read below runs with this
                // page rather than a channel page as in the voltage loop.
                i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, buffer));
                i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 1, 0x7E, ref buffer));
            }
            else { return true; }

            if (i2cerr) { return true; }

            // Bits 0x80, 0x40 and 0x01 of the misc byte drive rows 0, 1 and 2 of the misc grid.
            if ((buffer[0] & 0x80) != 0)
            {
                dgv_misc[1, 0].Value = Properties.Resources.smalRed;
            }
            else
            {
                dgv_misc[1, 0].Value = Properties.Resources.smalGreen;
            }
            if ((buffer[0] & 0x40) != 0)
            {
                dgv_misc[1, 1].Value = Properties.Resources.smalRed;
            }
            else
            {
                dgv_misc[1, 1].Value = Properties.Resources.smalGreen;
            }
            if ((buffer[0] & 0x01) != 0)
            {
                dgv_misc[1, 2].Value = Properties.Resources.smalRed;
            }
            else
            {
                dgv_misc[1, 2].Value = Properties.Resources.smalGreen;
            }

            // get the manufacturer status byte (80h)
            if (DS3900H.DS3900HPresent())
            {
                i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 1, 0x80, ref buffer));
            }
            else { return true; }
            // Unlike the voltage-loop 80h read, a failure here returns before any misc cell or the
            // POR label is changed.
            if (i2cerr) { return true; }

            if ((buffer[0] & 0x80) != 0)
            {
                dgv_misc[1, 3].Value = Properties.Resources.smalRed;
            }
            else
            {
                dgv_misc[1, 3].Value = Properties.Resources.smalGreen;
            }
            if ((buffer[0] & 0x40) != 0)
            {
                dgv_misc[1, 4].Value = Properties.Resources.smalRed;
            }
            else
            {
                dgv_misc[1, 4].Value = Properties.Resources.smalGreen;
            }
            // Bit 0x20 is shown as text on the POR label instead of as an image.
            if ((buffer[0] & 0x20) != 0)
            {
                lbl_POR.Text = "POR Has Occurred";
            }
            else
            {
                lbl_POR.Text = "POR Has Not Occurred";
            }
            if ((buffer[0] & 0x10) != 0)
            {
                dgv_misc[1, 5].Value = Properties.Resources.smalRed;
            }
            else
            {
                dgv_misc[1, 5].Value = Properties.Resources.smalGreen;
            }
            if ((buffer[0] & 0x08) != 0)
            {
                dgv_misc[1, 6].Value = Properties.Resources.smalRed;
            }
            else
            {
                dgv_misc[1, 6].Value = Properties.Resources.smalGreen;
            }

            // Device index 1 adds rows 7 to 10 from the same manufacturer status byte; for other
            // devices those rows keep whatever they held. Row 7 tests bit 0x20, the same bit used
            // for the POR label.
            if (cb_Device.SelectedIndex == 1)
            {
                if ((buffer[0] & 0x20) != 0)
                {
                    dgv_misc[1, 7].Value = Properties.Resources.smalRed;
                }
                else
                {
                    dgv_misc[1, 7].Value = Properties.Resources.smalGreen;
                }
                if ((buffer[0] & 0x04) != 0)
                {
                    dgv_misc[1, 8].Value = Properties.Resources.smalRed;
                }
                else
                {
                    dgv_misc[1, 8].Value = Properties.Resources.smalGreen;
                }
                if ((buffer[0] & 0x02) != 0)
                {
                    dgv_misc[1, 9].Value = Properties.Resources.smalRed;
                }
                else
                {
                    dgv_misc[1, 9].Value = Properties.Resources.smalGreen;
                }
                if ((buffer[0] & 0x01) != 0)
                {
                    dgv_misc[1, 10].Value = Properties.Resources.smalRed;
                }
                else
                {
                    dgv_misc[1, 10].Value = Properties.Resources.smalGreen;
                }
            }
            if (DS3900H.DS3900HPresent())
            {
                i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 4, 0xDD, ref buffer));
            }
            else { return true; }
            // Bytes are assembled low byte first into an unsigned 32-bit count: bytes 10h, 27h,
            // 00h, 00h give 00002710h = 10000.
            timeCount = (((UInt32)buffer[3]) << 24) + (((UInt32)buffer[2]) << 16) + (((UInt32)buffer[1]) << 8) + (((UInt32)buffer[0]));
            txt_timeCount.Text = timeCount.ToString();
            // If only the time-count read failed, the count is still decoded and shown, and the
            // method returns true.
            return i2cerr;
        }

        /// <summary>
        /// Control.DoubleBuffered is protected, so reflection with the NonPublic and Instance flags
        /// sets it to true on any control from outside its class, letting the control paint through
        /// an off-screen buffer.
        /// </summary>
        public static void SetDoubleBuffered(System.Windows.Forms.Control control)
        {
            typeof(System.Windows.Forms.Control).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, control, new object[] { true });
        }

        /// <summary>
        /// The write result is reported on its own, and then i2cerr is replaced by the
        /// StatusTabRead result, so the final message reflects only the refresh.
        /// </summary>
        private void btn_ClearFaults_Click(object sender, EventArgs e)
        {
            bool i2cerr = false;            //I2C error flag
            byte[] buffer = new byte[2];    // buffer to read/write data from SMBus

            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }

            // send CLEAR_FAULTS (03h)
            i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 0, 0x03, buffer));

            // The write above passes a data length of 0 for the command-only CLEAR_FAULTS.
            if (i2cerr)
            {
                txt_Status.Text += "Clear Faults(03h) Failed!\r\n";
            }
            else
            {
                txt_Status.Text += "Sent Clear Faults(03h)\r\n";
            }
            // Get and display status
            i2cerr = StatusTabRead();
            if (i2cerr)
            {
                txt_Status.Text += "Read Status Failed!\r\n";
                return;
            }

            txt_Status.Text += "Status Tab Read\r\n";
                
        }

        /// <summary>
        /// Follows the same pattern as clearing faults: one MFR_MODE update, a status message, then
        /// a full StatusTabRead refresh whose result replaces i2cerr.
        /// </summary>
        private void btn_ClearAlarm_Click(object sender, EventArgs e)
        {
            bool i2cerr = false;            //I2C error flag
            byte[] buffer = new byte[2];    // buffer to read/write data from SMBus

            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }

            // Read current MFR_MODE (D1h), set bit 0 of the low byte to clear the alarm and keep the other bits
            i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x02, 0xD1, ref buffer));
            // Only bit 0 of the low byte changes. The read-modify-write keeps the rest of MFR_MODE
            // as the device had it, and is not written after a failed read.
            buffer[0] |= 0x01;
            if (!i2cerr) { i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 0x02, 0xD1, buffer)); }

            // This message covers both a failed D1h read and a failed write, because the write is
            // skipped when the read failed.
            if (i2cerr)
            {
                txt_Status.Text += "Write to MFR_MODE(D1h) failed!\r\n";
            }
            else
            {
                txt_Status.Text += "Cleared Alarm\r\n";
            }
            // Get and display status
            i2cerr = StatusTabRead();
            if (i2cerr)
            {
                txt_Status.Text += "Read Status Failed!\r\n";
                return;
            }

            txt_Status.Text += "Status Tab Read\r\n";
        }

        /// <summary>
        /// All three writes to DDh are attempted even if an earlier one fails, because each result
        /// is ORed into i2cerr; one failure reports the whole reset as failed. Nothing is re-read
        /// here, so txt_timeCount keeps its old value until the next StatusTabRead.
        /// </summary>
        private void btn_ResetTime_Click(object sender, EventArgs e)
        {
            bool i2cerr = false;            //I2C error flag
            byte[] buffer = new byte[4];    // buffer to read/write data from SMBus

            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }

            // Zero Time
            buffer[3] = 0x00;
            buffer[2] = 0x00;
            buffer[1] = 0x00;
            buffer[0] = 0x00;
            i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 0x4, 0xDD, buffer));
            // Write all ones, then zero again
            buffer[3] = 0xFF;
            buffer[2] = 0xFF;
            buffer[1] = 0xFF;
            buffer[0] = 0xFF;
            i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 0x4, 0xDD, buffer));
            buffer[3] = 0x00;
            buffer[2] = 0x00;
            buffer[1] = 0x00;
            buffer[0] = 0x00;
            i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 0x4, 0xDD, buffer));

            if (i2cerr)
            {
                txt_Status.Text += "Time Count Reset Failed!\r\n";
                return;
            }

            txt_Status.Text += "Time Count Reset Complete\r\n";
        }

        /// <summary>
        /// Validates the typed hex, reformats the cell, splits the number into little-endian bytes
        /// and writes it to the device or to the offline store. Rows 6, 7 and 8 map to commands
        /// 9Ch, 9Dh and 9Eh, and row 9 rewrites part of 9Eh; any other row keeps the default 9Ch.
        /// </summary>
        private void dgv_IDCommands_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            String Validation;
            String cell;
            long value = 0;
            byte[] buffer = new byte[8];
            bool i2cerr = false;
            // Page FFh is passed to the offline store by reference; the device path writes no page
            // here.
            byte page = 0xFF;
            byte command = 0x9C;
            // The byte limit passed to ValidateHexValue; eight bytes fill one long.
            byte maxLength = 0x08;

            cell = (string)dgv_IDCommands[e.ColumnIndex, e.RowIndex].Value;
            // Row 9 holds only 4 bytes
            if (e.RowIndex == 9)
            {
                maxLength = 0x04;
            }
            // Ensure value is valid hex
            Validation = ValidateHexValue(cell, maxLength);
            // ValidateHexValue returns the literal "Valid" on success; any other string is treated
            // as the error and shown on the cell.
            if (Validation == "Valid")
            {
                if (dgv_IDCommands[e.ColumnIndex, e.RowIndex].ErrorText != String.Empty)
                {
                    dgv_IDCommands[e.ColumnIndex, e.RowIndex].ErrorText = String.Empty;
                }

                // convert to long
                value = long.Parse(cell, System.Globalization.NumberStyles.HexNumber);

                //update value in string with correct amount of padding
                dgv_IDCommands[e.ColumnIndex, e.RowIndex].Value = value.ToString("X16");

                // convert hex string to an array of bytes to send to the device
                buffer[0] = (byte)(value);
                // The long is split low byte first: 0102030405060708h gives buffer[0] = 08h
                // through buffer[7] = 01h.
                buffer[1] = (byte)(value >> 8);
                buffer[2] = (byte)(value >> 16);
                buffer[3] = (byte)(value >> 24);
                buffer[4] = (byte)(value >> 32);
                buffer[5] = (byte)(value >> 40);
                buffer[6] = (byte)(value >> 48);
                buffer[7] = (byte)(value >> 56);

                // Which Field to write based off row clicked
                if (e.RowIndex == 6)
                {
                    command = 0x9C;
                }
                if (e.RowIndex == 7)
                {
                    command = 0x9D;
                }
                if (e.RowIndex == 8)
                {
                    command = 0x9E;
                }
                if (e.RowIndex == 9)
                {
                    // Row 9 shows only eight hex digits, replacing the 16-digit text set above.
                    dgv_IDCommands[e.ColumnIndex, e.RowIndex].Value = value.ToString("X8");
                    command = 0x9E;
                    if (online && DS3900H.DS3900HPresent())
                    {
                        // The current 8-byte 9Eh value is read back so that its low four bytes are
                        // kept, and the edited value then replaces the high four bytes.
                        i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x08, 0x9E, ref buffer));
                    }
                    else
                    {
                        // The offline read's result is ORed in without negation, so it counts as a
                        // failure when it returns true, unlike the device calls.
                        i2cerr |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0xFF, 0x9E, ref buffer);
                    }
                    // The value bytes go into buffer[4..7] low byte first: value 12345678h gives
                    // buffer[4] = 78h and buffer[7] = 12h.
                    buffer[7] = (byte)(value >> 24);
                    buffer[6] = (byte)(value >> 16);
                    buffer[5] = (byte)(value >> 8);
                    buffer[4] = (byte)(value);
                }

                // Write the value to the selected device
                if (online && DS3900H.DS3900HPresent())
                {
                    // The device write sends the eight bytes in buffer, while the offline path
                    // stores the parsed value directly.
                    i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 0x08, command, buffer));
                }
                else
                {
                    i2cerr |= offline.SaveToOffline(cb_Device.SelectedIndex, ref page, command, value);
                }
                // Report success or failure
                if (!online)
                {
                    // The OFFLINE prefix comes before the result text so the status line shows
                    // where the write went.
                    txt_Status.Text += "OFFLINE: ";
                }

                if (i2cerr)
                {
                    // Column 0 of the edited row holds the field name used in the message.
                    txt_Status.Text += string.Format("Write to {0} Failed\r\n", dgv_IDCommands[0, e.RowIndex].Value);
                }
                else
                {
                    txt_Status.Text += string.Format("Write to {0} Complete\r\n", dgv_IDCommands[0, e.RowIndex].Value);
                }
            }
            else
            {
                // The invalid text stays in the cell and nothing is written.
                dgv_IDCommands[e.ColumnIndex, e.RowIndex].ErrorText = Validation;
            }
            
        }

        /// <summary>
        /// Returns without any message while reading is true. Otherwise it reads MFR_MODE once and
        /// sends three writes that toggle one bit.
        /// </summary>
        private void btn_LOCK_Click(object sender, EventArgs e)
        {
            bool i2cerr = false;            //I2C error flag
            byte[] buffer = new byte[2];    // buffer to read/write data from SMBus

            if(reading){return;}
            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            
            // Read MFR_MODE (D1h), then set, clear and set again bit 2 of the high byte
            i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x02, 0xD1, ref buffer));
            // A failed read stops here, so no write is built from a buffer the device did not
            // fill.
            if (i2cerr) { txt_Status.Text += "Device LOCK Failed!\r\n"; return; }
            // Bit 0x04 of buffer[1] is bit 10 of the 16-bit MFR_MODE word, since buffer[0] is the
            // low byte; the mask 0xFB clears only that bit.
            buffer[1] |= 0x04;
            i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 0x02, 0xD1, buffer));
            buffer[1] &= 0xFB;
            i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 0x02, 0xD1, buffer));
            buffer[1] |= 0x04;
            i2cerr |= (!DS3900H.I2CPacketWrite(slaveAddress, 0x02, 0xD1, buffer));

            // A failure in any of the three writes reports the lock as failed, though the later
            // writes are still sent.
            if (i2cerr)
            {
                txt_Status.Text += "Device LOCK Failed!\r\n";
                return;
            }
            txt_Status.Text += "Device is now LOCKED\r\n";
        }

        /// <summary>
        /// When online, reads the six type and identity registers straight from the device, then
        /// reads the three 8-byte manufacturer fields from the device or, when offline, from the
        /// offline store. When offline, rows 0 to 5 are left unchanged and no device-not-found
        /// message is shown.
        /// </summary>
        private void btn_ReadId_Click(object sender, EventArgs e)
        {
            bool i2cerr = false;            //I2C error flag
            byte[] buffer = new byte[8];    // buffer to read/write data from SMBus
            long fieldValue = 0;

            if (online)
            {
                // Type Commands
                if (DS3900H.DS3900HPresent())
                {
                    // 19h CAPABILITY
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x01, 0x19, ref buffer));
                    // Only buffer[0] is shown for these 1-byte reads, as two hex digits.
                    dgv_IDCommands[1, 0].Value = buffer[0].ToString("X2");
                    // 20h VOUT_MODE
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x01, 0x20, ref buffer));
                    dgv_IDCommands[1, 1].Value = buffer[0].ToString("X2");
                    // 98h PMBUS_REVISION
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x01, 0x98, ref buffer));
                    dgv_IDCommands[1, 2].Value = buffer[0].ToString("X2");
                    // 99h MFR_ID
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x01, 0x99, ref buffer));
                    dgv_IDCommands[1, 3].Value = buffer[0].ToString("X2");
                    // 9Ah MFR_MODEL
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x01, 0x9A, ref buffer));
                    dgv_IDCommands[1, 4].Value = buffer[0].ToString("X2");
                    // 9Bh MFR_REVISION
                    i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x02, 0x9B, ref buffer));
                    // MFR_REVISION is two bytes combined low byte first, so bytes 34h, 12h show as
                    // 1234.
                    dgv_IDCommands[1, 5].Value = ((buffer[1] << 8) + buffer[0]).ToString("X4");
                }
                else
                {
                    txt_Status.Text += "Device not found.\r\n";
                    return;
                }
            }
            // MFR_LOCATION
            if (online && DS3900H.DS3900HPresent())
            {
                i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x08, 0x9C, ref buffer));
            }
            else
            {
                i2cerr |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0xFF, 0x9C, ref buffer);
            }
            for (int i = 0; i < 8; i++)
            {
                // Each byte is shifted into place little-endian: buffer[0] lands in bits 0 to 7
                // and buffer[7] in bits 56 to 63, so bytes 01h followed by seven 00h show as
                // 0000000000000001.
                fieldValue += ((long)buffer[i]) << (8 * i);
            }
            dgv_IDCommands[1, 6].Value = fieldValue.ToString("X16");
            // MFR_DATE
            if (online && DS3900H.DS3900HPresent())
            {
                i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x08, 0x9D, ref buffer));
            }
            else
            {
                i2cerr |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0xFF, 0x9D, ref buffer);
            }
            // fieldValue must be reset before each field, or the previous field's bits would be
            // added in.
            fieldValue = 0;
            for (int i = 0; i < 8; i++)
            {
                fieldValue += ((long)buffer[i]) << (8 * i);
            }
            dgv_IDCommands[1, 7].Value = fieldValue.ToString("X16");
            // MFR_SERIAL
            if (online && DS3900H.DS3900HPresent())
            {
                i2cerr |= (!DS3900H.I2CPacketRead(slaveAddress, 0x08, 0x9E, ref buffer));
            }
            else
            {
                i2cerr |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0xFF, 0x9E, ref buffer);
            }
            fieldValue = 0;
            for (int i = 0; i < 8; i++)
            {
                fieldValue += ((long)buffer[i]) << (8 * i);
            }
            dgv_IDCommands[1, 8].Value = fieldValue.ToString("X16");

            if (!online)
            {
                txt_Status.Text += "OFFLINE: ";
            }

            // One message covers all the reads, and the grid cells are already filled even when
            // one of them failed.
            if (i2cerr)
            {
                txt_Status.Text += "Read ID Commands Failed!\r\n";
                return;
            }
            else
            {
                txt_Status.Text += "ID Commands Read\r\n";
            }
            
        }

        
    }
}
