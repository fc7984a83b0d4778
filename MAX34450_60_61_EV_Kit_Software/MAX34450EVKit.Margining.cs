/*
 * Drives the margining, sequencing, fault-retry and fault-log parts of the EV kit form. Control
 * and grid edits become PMBus register writes through the DS3900H I2C adapter, or go to the
 * offline store when the form is not online. Most handlers follow one pattern: select a channel by
 * writing register 00h (FFh for all), read the current word, change one field, write it back, and
 * append a result line to txt_Status. The `reading` flag turns off that write path.
 * calculateOutputs only computes resistor and current figures for display and never talks to the
 * device. The fault log is read as one long I2C block and decoded row by row through ConvertValue.
 */
namespace MAX34450_60_61_EV_Kit_Software
{
    using CustomClasses;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public partial class MAX34450EVKit : Form
    {
        /// <summary>
        /// Switches sequencing mode by setting or clearing bit 12 of MFR Mode (D1h). When index 0
        /// is selected and `reading` is clear, every channel's timeslot (D3h) is first zeroed, and
        /// the Timeslot column is locked with an explanatory tooltip. Any other index unlocks the
        /// column and sets the bit. While `reading` is set, only the grid's read-only state and
        /// tooltips change.
        /// </summary>
        private void cb_SeqMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool error = false;
            byte[] buffer = new byte[2];
            short mfrMode = 0;
            byte currentChannel = 0xff;
            // Index 0 zeroes the timeslots, so stale slot values cannot remain once timeslot
            // editing is disabled.
            if (this.cb_SeqMode.SelectedIndex == 0)
            {
                // With `reading` set, no device or offline writes happen here. Only the column
                // lock below is applied.
                if (!this.reading)
                {
                    for (int i = 0; i < this.numChannels; i++)
                    {
                        if (this.online && DS3900H.DS3900HPresent())
                        {
                            // Each channel needs its own page select (register 00h = i) before the
                            // one-byte D3h write, because D3h is written per channel.
                            buffer[0] = (byte) i;
                            error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0, buffer);
                            buffer[0] = 0;
                            error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0xd3, buffer);
                        }
                        else
                        {
                            buffer[0] = 0;
                            // The offline store is keyed by channel through currentChannel. After
                            // this loop, currentChannel holds the last channel index rather than
                            // FFh, and the later D1h offline read and save use that value.
                            currentChannel = (byte) i;
                            error |= this.offline.SaveToOffline(this.cb_Device.SelectedIndex, ref currentChannel, 0xd3, buffer[0]);
                        }
                        // Column 3 of the sequencing grid mirrors the zeroed timeslot, so the
                        // display matches what was written.
                        this.dgv_Seq[3, i].Value = "0";
                    }
                    if (!this.online)
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "OFFLINE: ";
                    }
                    if (error)
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "Write to Timeslots failed\r\n";
                    }
                    else
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "All Timeslots written to 0\r\n";
                    }
                }
                // Locking the Timeslot column keeps the user from entering slots that index 0 has
                // just cleared.
                this.Timeslot.ReadOnly = true;
                for (int j = 0; j < this.numChannels; j++)
                {
                    this.dgv_Seq[3, j].ToolTipText = "Change Sequencing Mode to Timeslot to Edit";
                }
            }
            else
            {
                this.Timeslot.ReadOnly = false;
                for (int k = 0; k < this.numChannels; k++)
                {
                    this.dgv_Seq[3, k].ToolTipText = string.Empty;
                }
            }
            // This second block does the read-modify-write of D1h, separate from the timeslot
            // zeroing above, and is likewise skipped while `reading` is set.
            if (!this.reading)
            {
                if (this.online)
                {
                    if (!DS3900H.DS3900HPresent())
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "Device not found.\r\n";
                        return;
                    }
                    // Page FFh selects all channels, so the following two-byte D1h read and write
                    // act on every channel at once.
                    buffer[0] = 0xff;
                    error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0, buffer);
                    error |= !DS3900H.I2CPacketRead(this.slaveAddress, 2, 0xd1, ref buffer);
                }
                else
                {
                    error |= this.offline.ReadOfflineData(this.cb_Device.SelectedIndex, currentChannel, 0xd1, ref buffer);
                }
                // Bit 12 of the 16-bit word is bit 4 of the high byte. Example: D1h = 1234h gives
                // high byte 12h & EFh = 02h, so the word becomes 0234h. With index 1, 02h | 10h
                // returns it to 12h.
                if (this.cb_SeqMode.SelectedIndex == 0)
                {
                    buffer[1] = (byte) (buffer[1] & 0xef);
                }
                else
                {
                    buffer[1] = (byte) (buffer[1] | 0x10);
                }
                // The offline store takes the register as one 16-bit value, so the bytes are
                // rejoined with buffer[0] as the low byte, the same order the device word uses.
                mfrMode = ((short) ((buffer[1] << 8) + buffer[0]));
                if (this.online && DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 2, 0xd1, buffer);
                }
                else
                {
                    error |= this.offline.SaveToOffline(this.cb_Device.SelectedIndex, ref currentChannel, 0xd1, mfrMode);
                }
                if (!this.online)
                {
                    this.txt_Status.Text = this.txt_Status.Text + "OFFLINE: ";
                }
                if (error)
                {
                    this.txt_Status.Text = this.txt_Status.Text + "Write to MFR Mode(D1h) Failed!\r\n";
                }
                else
                {
                    // The status line prints the combo index as the bit value, which holds only
                    // because index 0 clears the bit and other indices set it.
                    this.txt_Status.Text = this.txt_Status.Text + string.Format("MFR Mode(D1h) Bit12 = {0}\r\n", this.cb_SeqMode.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0 of ON_OFF_CONFIG (02h) for all channels at once, using page FFh
        /// online and key FFh offline. Index 0 clears the bit and any other index sets it. The
        /// register is one byte, so only buffer[0] is read, changed and written back.
        /// </summary>
        private void cb_PowerDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool error = false;
            byte[] buffer = new byte[2];
            byte currentChannel = 0xff;
            if (!this.reading)
            {
                if (this.online)
                {
                    if (!DS3900H.DS3900HPresent())
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "Device not found.\r\n";
                        return;
                    }
                    // currentChannel is FFh here, so this writes the all-channel page before the
                    // one-byte read of 02h.
                    buffer[0] = currentChannel;
                    error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0, buffer);
                    error |= !DS3900H.I2CPacketRead(this.slaveAddress, 1, 2, ref buffer);
                }
                else
                {
                    error |= this.offline.ReadOfflineData(this.cb_Device.SelectedIndex, currentChannel, 2, ref buffer);
                }
                // Only bit 0 is touched. For example, 03h becomes 02h for index 0, and 02h becomes
                // 03h otherwise, leaving the other seven bits as read.
                if (this.cb_PowerDown.SelectedIndex == 0)
                {
                    buffer[0] = (byte) (buffer[0] & 0xfe);
                }
                else
                {
                    buffer[0] = (byte) (buffer[0] | 1);
                }
                if (this.online && DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 2, buffer);
                }
                else
                {
                    error |= this.offline.SaveToOffline(this.cb_Device.SelectedIndex, ref currentChannel, 2, buffer[0]);
                }
                if (!this.online)
                {
                    this.txt_Status.Text = this.txt_Status.Text + "OFFLINE: ";
                }
                if (error)
                {
                    this.txt_Status.Text = this.txt_Status.Text + "Write to ON OFF Config(02h) Failed!\r\n";
                }
                else
                {
                    this.txt_Status.Text = this.txt_Status.Text + string.Format("ON OFF Config(02h) Bit0 = {0}\r\n", this.cb_PowerDown.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Writes the Fault Retry register (DAh) from the retry-time up-down control, to page FFh
        /// online or key FFh offline. The control value is multiplied by 5 and truncated to a
        /// 16-bit count before being sent little-endian. No read is needed because the whole word
        /// is replaced.
        /// </summary>
        private void ud_RetryTime_ValueChanged(object sender, EventArgs e)
        {
            bool error = false;
            byte[] buffer = new byte[2];
            byte currentChannel = 0xff;
            if (!this.reading)
            {
                if (this.online)
                {
                    if (!DS3900H.DS3900HPresent())
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "Device not found.\r\n";
                        return;
                    }
                    buffer[0] = currentChannel;
                    error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0, buffer);
                }
                // Casting decimal to short truncates toward zero. For example, 2.4 gives 12
                // (000Ch), and 1.3 gives 6.5, which becomes 6.
                short faultRetry = (short) (this.ud_RetryTime.Value * 5M);
                // The word goes out low byte first: 000Ch becomes buffer[0] = 0Ch and buffer[1] =
                // 00h.
                buffer[1] = (byte) (faultRetry >> 8);
                buffer[0] = (byte) faultRetry;
                if (this.online && DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 2, 0xda, buffer);
                }
                else
                {
                    error |= this.offline.SaveToOffline(this.cb_Device.SelectedIndex, ref currentChannel, 0xda, faultRetry);
                }
                if (!this.online)
                {
                    this.txt_Status.Text = this.txt_Status.Text + "OFFLINE: ";
                }
                if (error)
                {
                    this.txt_Status.Text = this.txt_Status.Text + "Write to Fault Retry(DAh) Failed!\r\n";
                }
                else
                {
                    // faultRetry is already formatted as a string by ToString("X4"), so the
                    // {0:X} specifier has no effect on it.
                    this.txt_Status.Text = this.txt_Status.Text + string.Format("{0:X}h written to Fault Retry(DAh)\r\n", faultRetry.ToString("X4"));
                }
            }
        }

        /// <summary>
        /// Handles a finished edit in the margin grid, choosing its action by the header text of
        /// the edited column. The row index is the channel: it is written to page 00h online and
        /// used as the offline key. Channel names are copied to the other grids and graphs. Margin
        /// sets OPERATION (01h). Slope, Open Loop and DAC Value each change one field of Margin
        /// Config (DFh) by read-modify-write. The voltage and percent columns are handed to
        /// ValidateVolts or ValidatePercent and then CompareValues.
        /// </summary>
        private void dgv_MarginVolt_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            decimal dacValue;
            string columnText = "0.00";
            string resultString;
            bool error = false;
            byte[] buffer = new byte[2];
            string bitValue = "message";
            // Offline reads and saves are keyed by this row-derived channel, so each row edits its
            // own stored registers.
            byte currentChannel = (byte) e.RowIndex;
            if (this.online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    this.txt_Status.Text = this.txt_Status.Text + "Device not found.\r\n";
                    return;
                }
                // The page is selected before the header test, so every branch that follows talks
                // to this row's channel.
                buffer[0] = (byte) e.RowIndex;
                error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0, buffer);
            }
            // A renamed channel is copied to every place that shows channel names: data graph,
            // status, sequencing and monitor grids, the sequence frame and the scrolling graph
            // series. These all use the same row index for the channel.
            if (this.dgv_MarginVolt.Columns[e.ColumnIndex].HeaderText == "Channel")
            {
                columnText = (string) this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].Value;
                this.dgv_DataGraphVolt[1, e.RowIndex].Value = columnText;
                this.dgv_StatVolt[0, e.RowIndex].Value = columnText;
                this.dgv_Seq[0, e.RowIndex].Value = columnText;
                this.dgv_MonVolt[0, e.RowIndex].Value = columnText;
                this.ccSequenceMainFrame1.ChannelSpecsList[e.RowIndex].channelName = columnText;
                this.ccScrollingGraph1.DataSets[0].Series[e.RowIndex].Name = columnText;
            }
            else
            {
                short marginConfig;
                // OPERATION is only written to a live device. Offline, or without the adapter, the
                // edit returns here without storing or reporting anything.
                if (this.dgv_MarginVolt.Columns[e.ColumnIndex].HeaderText == "Margin")
                {
                    if (!this.online || !DS3900H.DS3900HPresent())
                    {
                        return;
                    }
                    // The five combo texts map to fixed OPERATION bytes, and the same table is
                    // used in cb_AllMargins. Reading back in cb_AllMargins maps these bytes to the
                    // same texts.
                    string marginText = this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (marginText != null)
                    {
                        if (marginText == "Margin Off")
                        {
                            buffer[0] = 0x80;
                        }
                        else if (marginText == "Low - Act on Faults")
                        {
                            buffer[0] = 0x98;
                        }
                        else if (marginText == "High - Act on Faults")
                        {
                            buffer[0] = 0xa8;
                        }
                        else if (marginText == "Low - Ignore Faults")
                        {
                            buffer[0] = 0x94;
                        }
                        else if (marginText == "High - Ignore Faults")
                        {
                            buffer[0] = 0xa4;
                        }
                    }
                    error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 1, buffer);
                    if (error)
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "Write to Operation(01h) Failed!\r\n";
                        return;
                    }
                    // The tooltip keeps the byte that was written, for example "98h" for "Low -
                    // Act on Faults", so the raw value stays visible.
                    this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].ToolTipText = buffer[0].ToString("X2") + "h";
                    this.txt_Status.Text = this.txt_Status.Text + string.Format("{0:X}h to Operation(01h) for RS{1}\r\n", buffer[0].ToString("X2"), e.RowIndex);
                }
                else if (this.dgv_MarginVolt.Columns[e.ColumnIndex].HeaderText == "Slope")
                {
                    // Slope is bit 15 of DFh. The word is read first so the other fields survive
                    // the write.
                    if (this.online && DS3900H.DS3900HPresent())
                    {
                        error |= !DS3900H.I2CPacketRead(this.slaveAddress, 2, 0xdf, ref buffer);
                    }
                    else
                    {
                        error |= this.offline.ReadOfflineData(this.cb_Device.SelectedIndex, currentChannel, 0xdf, ref buffer);
                    }
                    string slopeText = this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (slopeText != null)
                    {
                        if (slopeText == "NEG")
                        {
                            // Bit 15 is bit 7 of the high byte. For example, high byte C5h & 7Fh
                            // gives 45h for NEG, and 45h | 80h gives C5h for POS.
                            buffer[1] = (byte) (buffer[1] & 0x7f);
                            bitValue = "0";
                        }
                        else if (slopeText == "POS")
                        {
                            buffer[1] = (byte) (buffer[1] | 0x80);
                            bitValue = "1";
                        }
                    }
                    // The rebuilt word is both the offline value and the tooltip text. High byte
                    // C5h with low byte 20h gives C520h.
                    marginConfig = ((short) ((buffer[1] << 8) + buffer[0]));
                    if (this.online && DS3900H.DS3900HPresent())
                    {
                        error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 2, 0xdf, buffer);
                    }
                    else
                    {
                        error |= this.offline.SaveToOffline(this.cb_Device.SelectedIndex, ref currentChannel, 0xdf, marginConfig);
                    }
                    if (!this.online)
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "OFFLINE: ";
                    }
                    if (error)
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "Write to Margin Config(DFh) Failed!\r\n";
                    }
                    else
                    {
                        this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].ToolTipText = marginConfig.ToString("X4") + "h";
                        // Columns 3 and 4 hold other DFh fields, so their tooltips are refreshed
                        // to the same new word.
                        this.dgv_MarginVolt[3, e.RowIndex].ToolTipText = marginConfig.ToString("X4") + "h";
                        this.dgv_MarginVolt[4, e.RowIndex].ToolTipText = marginConfig.ToString("X4") + "h";
                        this.txt_Status.Text = this.txt_Status.Text + string.Format("Margin Config(DFh) Bit15 = {0} for RS{1}\r\n", bitValue, e.RowIndex);
                    }
                }
                else if (this.dgv_MarginVolt.Columns[e.ColumnIndex].HeaderText == "Open Loop")
                {
                    if (this.online && DS3900H.DS3900HPresent())
                    {
                        error |= !DS3900H.I2CPacketRead(this.slaveAddress, 2, 0xdf, ref buffer);
                    }
                    else
                    {
                        error |= this.offline.ReadOfflineData(this.cb_Device.SelectedIndex, currentChannel, 0xdf, ref buffer);
                    }
                    // The Open Loop checkbox is read from column 3. A checked box sets bit 14 (40h
                    // in the high byte) and an unchecked box clears it (mask BFh).
                    if ((bool) this.dgv_MarginVolt[3, e.RowIndex].Value)
                    {
                        buffer[1] = (byte) (buffer[1] | 0x40);
                        bitValue = "1";
                    }
                    else
                    {
                        buffer[1] = (byte) (buffer[1] & 0xbf);
                        bitValue = "0";
                    }
                    marginConfig = ((short) ((buffer[1] << 8) + buffer[0]));
                    if (this.online && DS3900H.DS3900HPresent())
                    {
                        error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 2, 0xdf, buffer);
                    }
                    else
                    {
                        error |= this.offline.SaveToOffline(this.cb_Device.SelectedIndex, ref currentChannel, 0xdf, marginConfig);
                    }
                    if (!this.online)
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "OFFLINE: ";
                    }
                    if (error)
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "Write to Margin Config(DFh) Failed!\r\n";
                    }
                    else
                    {
                        this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].ToolTipText = marginConfig.ToString("X4") + "h";
                        this.txt_Status.Text = this.txt_Status.Text + string.Format("Margin Config(DFh) Bit14 = {0} for RS{1}\r\n", bitValue, e.RowIndex);
                    }
                }
                else if (this.dgv_MarginVolt.Columns[e.ColumnIndex].HeaderText == "DAC Value")
                {
                    if (this.online && DS3900H.DS3900HPresent())
                    {
                        error |= !DS3900H.I2CPacketRead(this.slaveAddress, 2, 0xdf, ref buffer);
                    }
                    else
                    {
                        error |= this.offline.ReadOfflineData(this.cb_Device.SelectedIndex, currentChannel, 0xdf, ref buffer);
                    }
                    // The DAC seed occupies the low seven bits of DFh. The high byte read just
                    // above is kept as it is.
                    columnText = (string) this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].Value;
                    // ValidateData returns the string "Valid" on success. Any other result is
                    // treated as an error message and shown on the cell.
                    resultString = ValidateData(columnText, "seed");
                    if (resultString == "Valid")
                    {
                        if (this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].ErrorText != string.Empty)
                        {
                            this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].ErrorText = string.Empty;
                        }
                        dacValue = Convert.ToDecimal(columnText);
                        // The cell is rewritten as a whole number, so what the user sees matches
                        // the integer that is sent.
                        this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].Value = dacValue.ToString("F0");
                        short seed = (short) dacValue;
                        buffer[0] = (byte) seed;
                        // Only bits 6:0 go to the device. For example, 200 = C8h is masked to 48h,
                        // while 100 = 64h passes unchanged. Bit 7 of the low byte is always
                        // cleared.
                        buffer[0] = (byte) (buffer[0] & 0x7f);
                        marginConfig = ((short) ((buffer[1] << 8) + buffer[0]));
                        if (this.online && DS3900H.DS3900HPresent())
                        {
                            error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 2, 0xdf, buffer);
                        }
                        else
                        {
                            error |= this.offline.SaveToOffline(this.cb_Device.SelectedIndex, ref currentChannel, 0xdf, marginConfig);
                        }
                        if (!this.online)
                        {
                            this.txt_Status.Text = this.txt_Status.Text + "OFFLINE: ";
                        }
                        if (error)
                        {
                            this.txt_Status.Text = this.txt_Status.Text + "Write to Margin Config(DFh) Failed!\r\n";
                        }
                        else
                        {
                            this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].ToolTipText = marginConfig.ToString("X4") + "h";
                            this.txt_Status.Text = this.txt_Status.Text + string.Format("Margin Config(DFh) B[6:0] = {0:X}h for RS{1}\r\n", buffer[0].ToString("X2"), e.RowIndex);
                        }
                    }
                    else
                    {
                        // On invalid input nothing is written and the old tooltip is cleared, so
                        // no stale register value is shown next to the error.
                        this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].ErrorText = resultString;
                        this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex].ToolTipText = string.Empty;
                    }
                }
                else if (this.dgv_MarginVolt.Columns[e.ColumnIndex].HeaderText == "Margin Low (V)")
                {
                    // ValidateVolts receives the percent cell (next column) and the volt cell. The
                    // layout therefore has each volt column followed by its percent column.
                    // CompareValues runs only when validation reports no error.
                    error |= this.ValidateVolts(0x26, "Margin Low(26h)", e.RowIndex, this.dgv_MarginVolt[e.ColumnIndex + 1, e.RowIndex], this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex]);
                    if (!error)
                    {
                        this.CompareValues(this.dgv_MarginVolt, "Margin High", "Margin Low", 7, 5, e.RowIndex);
                    }
                }
                else if (this.dgv_MarginVolt.Columns[e.ColumnIndex].HeaderText == "Margin High (V)")
                {
                    error |= this.ValidateVolts(0x25, "Margin High(25h)", e.RowIndex, this.dgv_MarginVolt[e.ColumnIndex + 1, e.RowIndex], this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex]);
                    if (!error)
                    {
                        this.CompareValues(this.dgv_MarginVolt, "Margin High", "Margin Low", 7, 5, e.RowIndex);
                    }
                }
                else if (this.dgv_MarginVolt.Columns[e.ColumnIndex].HeaderText == "ML %")
                {
                    // The percent columns pass the percent cell and the volt cell one column to
                    // the left, the reverse neighbour of the volt branches, for the same 26h
                    // register.
                    error |= this.ValidatePercent(0x26, "Margin Low(26h)", e.RowIndex, this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex], this.dgv_MarginVolt[e.ColumnIndex - 1, e.RowIndex]);
                    if (!error)
                    {
                        this.CompareValues(this.dgv_MarginVolt, "Margin High", "Margin Low", 7, 5, e.RowIndex);
                    }
                }
                else if (((this.dgv_MarginVolt.Columns[e.ColumnIndex].HeaderText == "MH %")) && (!(error |= this.ValidatePercent(0x25, "Margin High(25h)", e.RowIndex, this.dgv_MarginVolt[e.ColumnIndex, e.RowIndex], this.dgv_MarginVolt[e.ColumnIndex - 1, e.RowIndex]))))
                {
                    this.CompareValues(this.dgv_MarginVolt, "Margin High", "Margin Low", 7, 5, e.RowIndex);
                }
            }
        }

        /// <summary>
        /// Committing at once when a combo or checkbox cell becomes dirty makes CellEndEdit, and so
        /// the register write, fire as soon as the choice changes. Without this it would fire only
        /// when the user leaves the cell.
        /// </summary>
        private void dgv_MarginVolt_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if ((this.dgv_MarginVolt.CurrentCell is DataGridViewComboBoxCell) || (this.dgv_MarginVolt.CurrentCell is DataGridViewCheckBoxCell))
            {
                this.dgv_MarginVolt.EndEdit();
            }
        }

        /// <summary>
        /// A single click on an editable combo cell enters edit mode and opens its drop-down list.
        /// Otherwise WinForms needs extra clicks.
        /// </summary>
        private void dgv_MarginVolt_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.dgv_MarginVolt.ReadOnly && (this.dgv_MarginVolt.CurrentCell is DataGridViewComboBoxCell))
            {
                this.dgv_MarginVolt.BeginEdit(true);
                // EditingControl is the hosted ComboBox only after BeginEdit, so the cast must
                // follow that call.
                ComboBox editingControl = (ComboBox) this.dgv_MarginVolt.EditingControl;
                editingControl.DroppedDown = true;
            }
        }

        /// <summary>
        /// Applies one OPERATION value to every channel through page FFh, then reads OPERATION back
        /// from each channel and refreshes column 1 of the margin grid. The refreshed column shows
        /// what each device actually holds. The device is the only target: there is no offline path
        /// here.
        /// </summary>
        private void cb_AllMargins_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool error = false;
            byte[] buffer = new byte[1];
            if (!DS3900H.DS3900HPresent())
            {
                this.txt_Status.Text = this.txt_Status.Text + "Device not found.\r\n";
            }
            else
            {
                // Page FFh makes the single OPERATION write below apply to all channels.
                buffer[0] = 0xff;
                error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0, buffer);
                string marginText = this.cb_AllMargins.SelectedItem.ToString();
                if (marginText != null)
                {
                    if (marginText == "Margin Off")
                    {
                        buffer[0] = 0x80;
                    }
                    else if (marginText == "Low - Act on Faults")
                    {
                        buffer[0] = 0x98;
                    }
                    else if (marginText == "High - Act on Faults")
                    {
                        buffer[0] = 0xa8;
                    }
                    else if (marginText == "Low - Ignore Faults")
                    {
                        buffer[0] = 0x94;
                    }
                    else if (marginText == "High - Ignore Faults")
                    {
                        buffer[0] = 0xa4;
                    }
                }
                // The byte is the one mapped from the combo text, using the same table as the
                // per-row Margin column.
                error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 1, buffer);
                if (error)
                {
                    this.txt_Status.Text = this.txt_Status.Text + "Write to Operation(01h) Failed!\r\n";
                }
                else
                {
                    this.txt_Status.Text = this.txt_Status.Text + string.Format("{0:X}h written to Operation(01h) for all Channels\r\n", buffer[0].ToString("X2"));
                    // The readback runs only after a successful write. Each channel is selected in
                    // turn (page i) and its one-byte OPERATION is read into buffer[0], replacing
                    // the byte just written.
                    for (int i = 0; i < this.numChannels; i++)
                    {
                        buffer[0] = (byte) i;
                        error |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0, buffer);
                        error |= !DS3900H.I2CPacketRead(this.slaveAddress, 1, 1, ref buffer);
                        // A read-back byte outside the five known codes leaves that row's cell
                        // unchanged.
                        switch (buffer[0])
                        {
                            case 0x80:
                                this.dgv_MarginVolt[1, i].Value = "Margin Off";
                                break;

                            case 0x98:
                                this.dgv_MarginVolt[1, i].Value = "Low - Act on Faults";
                                break;

                            case 0xa8:
                                this.dgv_MarginVolt[1, i].Value = "High - Act on Faults";
                                break;

                            case 0x94:
                                this.dgv_MarginVolt[1, i].Value = "Low - Ignore Faults";
                                break;

                            case 0xa4:
                                this.dgv_MarginVolt[1, i].Value = "High - Ignore Faults";
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs MarginStatusRead for all channels and reports one combined outcome.
        /// MarginStatusRead returns true on failure, so true selects the failure message.
        /// </summary>
        private void btn_RdStatusVout_Click(object sender, EventArgs e)
        {
            bool localStatus = false;
            if (!DS3900H.DS3900HPresent())
            {
                this.txt_Status.Text = this.txt_Status.Text + "Device not found.\r\n";
            }
            else
            {
                localStatus = this.MarginStatusRead();
                if (localStatus)
                {
                    this.txt_Status.Text = this.txt_Status.Text + "Read Margin Status and Vout Failed!\r\n";
                }
                else
                {
                    this.txt_Status.Text = this.txt_Status.Text + "Read Margin Status and Vout Complete\r\n";
                }
            }
        }

        /// <summary>
        /// For each channel, selects the page, reads READ_VOUT (8Bh) into column 10, and fills
        /// column 9 with a margin status. Rows whose margin is off show OFF. For other rows a
        /// one-byte read of 80h sets Fault when bit 3 is set and At Margin when it is clear.
        /// Returns true on the first failure or when the adapter is missing; otherwise it returns
        /// false.
        /// </summary>
        private bool MarginStatusRead()
        {
            bool localStatus = false;
            byte[] buffer = new byte[2];
            decimal vout = 0M;
            for (int i = 0; i < this.numChannels; i++)
            {
                // The same buffer is used for the page byte and then for the two-byte reading.
                buffer[0] = (byte) i;
                if (DS3900H.DS3900HPresent())
                {
                    localStatus |= !DS3900H.I2CPacketWrite(this.slaveAddress, 1, 0, buffer);
                    localStatus |= !DS3900H.I2CPacketRead(this.slaveAddress, 2, 0x8b, ref buffer);
                }
                else
                {
                    return true;
                }
                // The reading is a signed little-endian millivolt count. For example, bytes E4h
                // 0Ch give 0CE4h = 3300, shown as 3.300. Words from 8000h upward come out
                // negative.
                short voutWord = (short) ((buffer[1] << 8) + buffer[0]);
                vout = 0.001M * voutWord;
                this.dgv_MarginVolt[10, i].ToolTipText = voutWord.ToString("X4") + "h";
                this.dgv_MarginVolt[10, i].Value = vout.ToString("F3");
                // The voltage cell is filled before this check, so the failing channel still shows
                // whatever bytes were in the buffer.
                if (localStatus)
                {
                    return true;
                }
                // The status read is skipped for rows whose margin column says Margin Off, and OFF
                // is shown with no tooltip.
                if ((string) this.dgv_MarginVolt[1, i].Value == "Margin Off")
                {
                    this.dgv_MarginVolt[9, i].Value = "OFF";
                    this.dgv_MarginVolt[9, i].ToolTipText = string.Empty;
                }
                else
                {
                    if (DS3900H.DS3900HPresent())
                    {
                        // No new page write is needed: the page is still channel i from the write
                        // above. Only buffer[0] is filled.
                        localStatus |= !DS3900H.I2CPacketRead(this.slaveAddress, 1, 0x80, ref buffer);
                    }
                    else
                    {
                        return true;
                    }
                    this.dgv_MarginVolt[9, i].ToolTipText = buffer[0].ToString("X2") + "h";
                    // Bit 3 (08h) decides the result. For example, 08h or 0Ch show Fault, while
                    // 00h or 04h show At Margin.
                    if ((buffer[0] & 8) != 0)
                    {
                        this.dgv_MarginVolt[9, i].Value = "Fault";
                    }
                    else
                    {
                        this.dgv_MarginVolt[9, i].Value = "At Margin";
                    }
                }
            }
            return localStatus;
        }

        /// <summary>
        /// Shows the picture for the chosen margining method and recomputes, because PWM and DAC
        /// use different formulas and inputs.
        /// </summary>
        private void rb_PWMorDAC_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_PWMorDAC.Checked)
            {
                this.pb_DAC.Visible = false;
                this.pb_PWM.Visible = true;
            }
            else
            {
                this.pb_PWM.Visible = false;
                this.pb_DAC.Visible = true;
            }
            this.calculateOutputs();
        }

        /// <summary>
        /// Every calculator input triggers a full recalculation, so the output boxes never go
        /// stale.
        /// </summary>
        private void ud_R1_ValueChanged(object sender, EventArgs e)
        {
            this.calculateOutputs();
        }

        private void ud_R2_ValueChanged(object sender, EventArgs e)
        {
            this.calculateOutputs();
        }

        private void ud_VFB_ValueChanged(object sender, EventArgs e)
        {
            this.calculateOutputs();
        }

        private void ud_Vout_ValueChanged(object sender, EventArgs e)
        {
            this.calculateOutputs();
        }

        private void ud_MarginRange_ValueChanged(object sender, EventArgs e)
        {
            this.calculateOutputs();
        }

        private void ud_NominalVDD_ValueChanged(object sender, EventArgs e)
        {
            this.calculateOutputs();
        }

        /// <summary>
        /// Computes margining component values for display only. R1 and R2 are entered in kΩ, and
        /// the feedback current is Vout / ((R1 + R2) × 1000) amps, shown in µA. The checked radio
        /// selects PWM mode, which gives R3 and a seed. Otherwise DAC mode gives RFS (clamped to
        /// 40–160 kΩ), the current range and the step size. Outputs that do not apply to the
        /// current mode show "--".
        /// </summary>
        private void calculateOutputs()
        {
            if (this.rb_PWMorDAC.Checked)
            {
                decimal feedbackCurrent;
                decimal r3;
                this.ud_NominalVDD.Enabled = true;
                this.ud_VFB.Enabled = true;
                // A zero R1 + R2 would divide by zero, so R3 and IFB are left as they were and a
                // message is added instead.
                if ((this.ud_R1.Value + this.ud_R2.Value) != 0M)
                {
                    // Example: Vout 1.2, R1 10, R2 10 gives 1.2 / 20000 = 60 µA.
                    feedbackCurrent = this.ud_Vout.Value / ((this.ud_R1.Value * 1000M) + (this.ud_R2.Value * 1000M));
                    // Continuing that example with VFB 0.8 and a 10% range: 0.5 / (0.00006 × 0.1 ×
                    // 1.2) = 69444 Ω, shown as 69.44 (kΩ).
                    r3 = (this.ud_VFB.Value - 0.3M) / ((feedbackCurrent * (this.ud_MarginRange.Value / 100M)) * 1.2M);
                    this.txt_R3.Text = (r3 / 1000M).ToString("F2");
                    this.txt_IFB.Text = (feedbackCurrent * 1000000M).ToString("F2");
                }
                else
                {
                    this.txt_Status.Text = this.txt_Status.Text + "R1 and R2 cannot be 0\r\n";
                }
                // The PWM seed scales VFB/VDD to 128 counts, matching the 7-bit DAC field. For
                // example, 0.8/3.3 gives 31.
                decimal seed = 128M * (this.ud_VFB.Value / this.ud_NominalVDD.Value);
                this.txt_Seed.Text = seed.ToString("F0");
                this.txt_Rfs.Text = "--";
                this.txt_Rfs.BackColor = SystemColors.Control;
                this.txt_Range.Text = "--";
                this.txt_StepSize.Text = "--";
            }
            else
            {
                // In DAC mode VFB and nominal VDD play no part, so those inputs are disabled along
                // with the PWM outputs.
                this.ud_NominalVDD.Enabled = false;
                this.ud_VFB.Enabled = false;
                this.txt_R3.Text = "--";
                this.txt_Seed.Text = "--";
                decimal feedbackCurrent = 0M;
                decimal rfs = 0M;
                decimal range = 0M;
                decimal stepSize = 0M;
                // The same zero-sum guard as in PWM mode. Without it, every DAC output keeps its
                // previous text.
                if ((this.ud_R1.Value + this.ud_R2.Value) != 0M)
                {
                    feedbackCurrent = this.ud_Vout.Value / ((this.ud_R1.Value * 1000M) + (this.ud_R2.Value * 1000M));
                    // RFS is the ohms value for which 7.75 V divided by RFS equals the needed
                    // margin current.
                    rfs = 7.75M / ((feedbackCurrent * this.ud_MarginRange.Value) / 100M);
                    // Out-of-range results are reported, coloured and then clamped, so the range
                    // and step below are always computed from a value between 40 and 160 kΩ.
                    // Example: 60 µA at 10% gives 1,291,667 Ω, which is clamped to 160000.
                    if (rfs > 160000M)
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "RFS must be less than 160KΩ\r\n";
                        this.txt_Rfs.BackColor = Color.LightCoral;
                        rfs = 160000M;
                    }
                    else if (rfs < 40000M)
                    {
                        this.txt_Status.Text = this.txt_Status.Text + "RFS must be greater than 40KΩ\r\n";
                        this.txt_Rfs.BackColor = Color.LightCoral;
                        rfs = 40000M;
                    }
                    else
                    {
                        this.txt_Rfs.BackColor = SystemColors.Control;
                    }
                    this.txt_Rfs.Text = (rfs / 1000M).ToString("F2");
                    this.txt_IFB.Text = (feedbackCurrent * 1000000M).ToString("F2");
                    // Example: Vout 1.2, R1 1, R2 0.2 gives 1 mA. At 10% that is 0.1 mA, so RFS =
                    // 77500 Ω (77.50). Then 123.952 / (16 × 77500) gives 99.96 µA.
                    range = 123.952M / (16M * rfs);
                    this.txt_Range.Text = (range * 1000000M).ToString("F2");
                    // The range is split into 64 steps, so 99.96 µA gives 1.56 µA per step.
                    stepSize = (range * 1000000M) / 64M;
                    this.txt_StepSize.Text = stepSize.ToString("F2");
                }
                else
                {
                    this.txt_Status.Text = this.txt_Status.Text + "R1 and R2 cannot be 0\r\n";
                }
            }
        }

        /// <summary>
        /// Reads the whole fault log (DCh) in a single I2C transaction and fills column 2 with raw
        /// hex and column 3 with decoded values. Polling is switched off first, and the button is
        /// disabled during the read. The row loop reads two bytes per row, plus two extra bytes on
        /// row 2. A final single byte goes to row 7Eh. The log count is then taken from row 0's
        /// decoded value.
        /// </summary>
        private void btn_RDFaultLog_Click(object sender, EventArgs e)
        {
            bool localStatus = false;
            byte firstByte = 0;
            byte secondByte = 0;
            byte thirdByte = 0;
            byte rtcByte = 0;
            int twoByteValue = 0;
            // Clicking the off menu item stops polling, so no other transfer runs on the bus in
            // the middle of this long read.
            if (this.polling)
            {
                this.offToolStripMenuItem.PerformClick();
            }
            if (DS3900H.DS3900HPresent())
            {
                this.btn_RDFaultLog.Enabled = false;
                // The transaction is Start, address write, command DCh, repeated Start, then
                // address | 1 to switch to reading. This lets one block read return every log row.
                localStatus |= !DS3900H.I2CStart();
                localStatus |= !DS3900H.I2CByteWrite(this.slaveAddress);
                localStatus |= !DS3900H.I2CByteWrite(220);
                localStatus |= !DS3900H.I2CStart();
                localStatus |= !DS3900H.I2CByteWrite((byte) (this.slaveAddress | 1));
                // Every byte in the loop is read with true. The final byte after the loop is read
                // with false and then Stop is sent.
                for (int i = 0; i < (this.dgv_FaultLog.Rows.Count - 1); i++)
                {
                    localStatus |= !DS3900H.I2CByteRead(ref firstByte, true);
                    localStatus |= !DS3900H.I2CByteRead(ref secondByte, true);
                    // Rows 0, 4 and 6–21 arrive high byte first. With SelectedIndex 2, rows 22–25
                    // do as well. All other rows are low byte first. Example: bytes 12h 34h give
                    // 1234h on row 4 and 3412h on row 3.
                    if (((i == 0) || (i == 4)) || ((i >= 6) && (i <= 21)))
                    {
                        twoByteValue = (firstByte << 8) + secondByte;
                    }
                    else if (((this.cb_Device.SelectedIndex == 2) && (i >= 0x16)) && (i <= 0x19))
                    {
                        twoByteValue = (firstByte << 8) + secondByte;
                    }
                    else
                    {
                        twoByteValue = (secondByte << 8) + firstByte;
                    }
                    // Row 2 is 32 bits, least significant byte first. Bytes 01h 02h 03h 04h give
                    // 0201h plus 04000000h + 030000h, which is 04030201h, shown with eight hex
                    // digits.
                    if (i == 2)
                    {
                        localStatus |= !DS3900H.I2CByteRead(ref thirdByte, true);
                        localStatus |= !DS3900H.I2CByteRead(ref rtcByte, true);
                        twoByteValue += (rtcByte << 0x18) + (thirdByte << 0x10);
                    }
                    // On a failure the transaction is ended with a Stop, so the bus is not left
                    // mid-read.
                    if (localStatus)
                    {
                        DS3900H.I2CStop();
                        this.txt_Status.Text = this.txt_Status.Text + "Read Fault Log(DCh) Failed!\r\n";
                        this.btn_RDFaultLog.Enabled = true;
                        return;
                    }
                    if (i == 2)
                    {
                        this.dgv_FaultLog[2, i].Value = twoByteValue.ToString("X8");
                    }
                    else
                    {
                        this.dgv_FaultLog[2, i].Value = twoByteValue.ToString("X4");
                    }
                    this.ConvertValue(i, twoByteValue);
                }
                // The last log byte is read with false, as the end of the read, before Stop. It is
                // shown in row 7Eh with two hex digits.
                localStatus |= !DS3900H.I2CByteRead(ref firstByte, false);
                localStatus |= !DS3900H.I2CStop();
                if (localStatus)
                {
                    this.txt_Status.Text = this.txt_Status.Text + "Read Fault Log(DCh) Failed!\r\n";
                }
                else
                {
                    this.txt_Status.Text = this.txt_Status.Text + "Read Fault Log(DCh) Complete\r\n";
                    this.dgv_FaultLog[2, 0x7e].Value = firstByte.ToString("X2");
                    this.ConvertValue(0x7e, firstByte);
                }
                // Row 0 column 3 holds the decoded low byte as a decimal string. A value of 255
                // (FFh) means no entry has been logged.
                int logIndex = Convert.ToInt32((string) this.dgv_FaultLog[3, 0].Value);
                if (logIndex == 0xff)
                {
                    this.txt_LogCount.Text = "Log Empty";
                }
                else
                {
                    this.txt_LogCount.Text = "Log " + logIndex.ToString();
                }
                this.btn_RDFaultLog.Enabled = true;
            }
            else
            {
                this.txt_Status.Text = this.txt_Status.Text + "Device not found.\r\n";
            }
        }

        /// <summary>
        /// Formats column 3 of a fault-log row from its assembled value, choosing the format by row
        /// number and, for some rows, by the selected device. Row 0 shows its low byte in decimal
        /// and rows 1–2 show the whole value in decimal. Rows 18h–6Eh are signed millivolts shown
        /// as volts, except for listed hex and temperature rows. Rows 6Fh–7Dh are signed hundredths
        /// of a degree. Everything else, including rows 3–17h, is hex.
        /// </summary>
        private void ConvertValue(int rowCount, int twoByteValue)
        {
            if (rowCount == 0)
            {
                // Row 0 is assembled high byte first, so its low byte is the second byte read. For
                // example, 00FFh gives "255", the empty-log marker.
                byte lowByte = (byte) twoByteValue;
                this.dgv_FaultLog[3, rowCount].Value = lowByte.ToString();
            }
            else if (rowCount < 3)
            {
                this.dgv_FaultLog[3, rowCount].Value = twoByteValue.ToString();
            }
            else if ((rowCount > 0x17) && (rowCount < 0x6f))
            {
                // For SelectedIndex 2, rows 18h–1Ch, 4Dh and 4Eh are shown as raw hex with an "h"
                // suffix instead of volts.
                if ((this.cb_Device.SelectedIndex == 2) && (((rowCount >= 0x18) && (rowCount < 0x1d)) || (rowCount == 0x4d) || (rowCount == 0x4e)))
                {
                    this.dgv_FaultLog[3, rowCount].Value = twoByteValue.ToString("X4") + "h";
                }
                else if ((this.cb_Device.SelectedIndex == 1) && ((rowCount == 0x54) || (rowCount == 0x6d)))
                {
                    this.dgv_FaultLog[3, rowCount].Value = twoByteValue.ToString("X4") + "h";
                }
                else if ((this.cb_Device.SelectedIndex == 1) && (rowCount == 0x6e))
                {
                    // Temperatures are signed hundredths of a degree. For example, 09C4h = 2500
                    // gives 25.00°C, and FF9Ch = −100 gives −1.00°C.
                    decimal celsius = ((short) twoByteValue) / 100M;
                    this.dgv_FaultLog[3, rowCount].Value = celsius.ToString("F2") + "°C";
                }
                else
                {
                    // Casting to short makes words from 8000h upward negative. For example, 0CE4h
                    // = 3300 gives 3.300V, and FC18h gives −1.000V.
                    decimal volts = ((short) twoByteValue) / 1000M;
                    this.dgv_FaultLog[3, rowCount].Value = volts.ToString("F3") + "V";
                }
            }
            else if ((rowCount > 0x6e) && (rowCount < 0x7e))
            {
                // For SelectedIndex 1, row 7Dh is hex rather than a temperature.
                if ((this.cb_Device.SelectedIndex == 1) && (rowCount == 0x7d))
                {
                    this.dgv_FaultLog[3, rowCount].Value = twoByteValue.ToString("X4") + "h";
                }
                else
                {
                    decimal celsius = ((short) twoByteValue) / 100M;
                    this.dgv_FaultLog[3, rowCount].Value = celsius.ToString("F2") + "°C";
                }
            }
            else
            {
                this.dgv_FaultLog[3, rowCount].Value = twoByteValue.ToString("X4") + "h";
                // Row 7Eh holds the single final byte, so it is shown with two digits and no
                // suffix, replacing the four-digit form set just above.
                if (rowCount == 0x7e)
                {
                    this.dgv_FaultLog[3, rowCount].Value = twoByteValue.ToString("X2");
                }
            }
        }
    }
}
