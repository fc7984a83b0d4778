/*
 * Handles edits in the voltage-monitoring grid. Each finished cell edit is dispatched on its
 * column header, and the value is checked, reformatted and turned into a 16-bit register word.
 * That word is written over I2C through the DS3900H adapter, or stored with the offline object
 * when not online. Threshold voltage and percent columns stay paired, each rewritten from the
 * other against the nominal voltage in column 2, and CompareValues then flags pairs whose order is
 * inverted. Fault-response cells do a read-modify-write of command D9h so that only their own bits
 * change, and every result or failure is appended to txt_Status.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MAX34450_60_61_EV_Kit_Software;
using CustomClasses;
using DS3900HID;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        /// <summary>
        /// Runs once per committed cell edit. The row index is the channel number, used both for
        /// the command 00h write and for the offline store. valueError collects every failed step,
        /// so a single status message at the end reports the outcome of the whole edit.
        /// </summary>
        private void dgv_MonVolt_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string value = "0.00";
            string resultString;
            decimal textDecimal;
            decimal ratio = 1.0M;
            Int16 tempNominal = 32767;
            bool valueError = false;
            // Two-byte buffer reused for every register word; words travel low byte first, with
            // index 0 holding the low byte and index 1 the high byte.
            byte[] i2cPackets = new byte[2];
            // Holds the bit text shown in the fault-response status messages; it keeps this
            // initial text when no case below matches.
            String faultRes = "Voltage";

            // Byte copy of the row, passed by ref to SaveToOffline and by value to
            // ReadOfflineData.
            byte rowIndex = (byte)e.RowIndex;
            Int16 regValue;

            // Online only: stop with a status message when the adapter is absent, otherwise write
            // the row index as one byte to command 00h ahead of every channel command below. A
            // failure here stays in valueError, so the later write in this edit is also reported
            // as failed.
            if (online) {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found.\r\n";
                    return;
                }
                else
                {
                    i2cPackets[0] = (byte)e.RowIndex;
                    valueError |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, i2cPackets);
                }
            }

            // Columns are matched by header text, so a renamed header silently loses its branch;
            // unmatched headers fall to default and do nothing beyond the command 00h write.
            switch (dgv_MonVolt.Columns[e.ColumnIndex].HeaderText)
            {
                case "Channel":
                    // The channel name is copied to the other grids, the sequence frame and the
                    // graph series that share this row index, so every view shows the same label;
                    // nothing is sent to the device.
                    value = (String)dgv_MonVolt[e.ColumnIndex, e.RowIndex].Value;
                    dgv_DataGraphVolt[1, e.RowIndex].Value = value;
                    dgv_StatVolt[0, e.RowIndex].Value = value;
                    dgv_Seq[0, e.RowIndex].Value = value;
                    dgv_MarginVolt[0, e.RowIndex].Value = value;
                    ccSequenceMainFrame1.ChannelSpecsList[e.RowIndex].channelName = value;
                    ccScrollingGraph1.DataSets[0].Series[e.RowIndex].Name = value;
                    break;
                case "Nominal (V)":
                    value = (String)dgv_MonVolt[e.ColumnIndex, e.RowIndex].Value;

                    // ValidateData returns the literal "Valid" on success and an error message
                    // otherwise, which becomes the cell's ErrorText.
                    resultString = ValidateData(value, "scaleVolts");
                    if (resultString == "Valid")
                    {
                        if (dgv_MonVolt[e.ColumnIndex, e.RowIndex].ErrorText != String.Empty)
                        {
                            dgv_MonVolt[e.ColumnIndex, e.RowIndex].ErrorText = String.Empty;
                        }
                        textDecimal = Convert.ToDecimal(value);
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex].Value = textDecimal.ToString("F3");
                        decimal perComp;
                        // Recomputes each percent column (odd index 5 to 15) from the voltage
                        // column to its left against the new nominal. For example, nominal 3.300
                        // and threshold 3.000 give ((3.000/3.300)-1)*100 = -9.09, shown as "-9%".
                        // A threshold cell with an error counts as 0 and shows "-100%", and a
                        // nominal of zero leaves the percents unchanged.
                        for (int index = 4; index < 16; index += 2)
                        {
                            if (dgv_MonVolt[index, e.RowIndex].ErrorText == String.Empty) { perComp = Convert.ToDecimal((String)dgv_MonVolt[index, e.RowIndex].Value); }
                            else { perComp = 0.0M; }
                            if (textDecimal > 0.0M)
                            {
                                dgv_MonVolt[index + 1, e.RowIndex].Value = (((perComp / textDecimal) - 1) * 100.0M).ToString("F0") + "%";
                            }
                        }
                        
                        // The nominal goes to the device in millivolts: 3.300 becomes 3300 =
                        // 0CE4h, so index 0 holds E4h and index 1 holds 0Ch. The cast truncates
                        // toward zero and throws OverflowException above 32767.
                        tempNominal = (Int16)(textDecimal * 1000);
                        i2cPackets[1] = (byte)(tempNominal >> 8);
                        i2cPackets[0] = (byte)(tempNominal);
                        if (online && DS3900H.DS3900HPresent())
                        {
                            valueError |= !DS3900H.I2CPacketWrite(slaveAddress, 2, 0xEA, i2cPackets);
                        }
                        else {
                            // Offline, the same word is stored under device, row and command; a
                            // true return from SaveToOffline counts as a failure.
                            valueError |= offline.SaveToOffline(cb_Device.SelectedIndex, ref rowIndex, 0xEA, tempNominal);
                        }

                        // The prefix starts the status line that the success or failure message
                        // below completes.
                        if (!online) { txt_Status.Text += "OFFLINE: "; }
                        if (valueError)
                        {
                            txt_Status.Text += "Write to MFR_CHANNEL_NOMINAL failed\r\n";
                        }
                        else
                        {
                            // The tooltip shows the raw register word only after a successful
                            // write; on a validation failure it is cleared instead.
                            dgv_MonVolt[e.ColumnIndex, e.RowIndex].ToolTipText = tempNominal.ToString("X4") + "h";
                            txt_Status.Text += String.Format("Device {0}: {1:X}h written to MFR_CHANNEL_NOMINAL(EAh) for Channel {2}\r\n",
                                cb_Device.SelectedIndex + 1, tempNominal.ToString("X4"), e.RowIndex); //+1 for showing chip number
                        }
                    }
                    else
                    {
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex].ErrorText = resultString;
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex].ToolTipText = String.Empty;
                    }
                    break;
                case "Resistive Ratio":
                    value = (String)dgv_MonVolt[e.ColumnIndex, e.RowIndex].Value;
                    resultString = ValidateData(value, "resistiveDiv");
                    if (resultString == "Valid")
                    {
                        if (dgv_MonVolt[e.ColumnIndex, e.RowIndex].ErrorText != String.Empty)
                        {
                            dgv_MonVolt[e.ColumnIndex, e.RowIndex].ErrorText = String.Empty;
                        }
                        ratio = Convert.ToDecimal(value);
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex].Value = ratio.ToString("F3");
                        // The ratio is scaled by 32767: 0.500 gives 16383.5, truncated to 16383 =
                        // 3FFFh, and 1.000 gives 32767 = 7FFFh. Validation under "resistiveDiv"
                        // decides which ratios reach this cast.
                        tempNominal = (Int16)(ratio * 32767);

                        i2cPackets[1] = (byte)(tempNominal >> 8);
                        i2cPackets[0] = (byte)(tempNominal);
                        if (online && DS3900H.DS3900HPresent())
                        {
                            valueError |= !DS3900H.I2CPacketWrite(slaveAddress, 2, 0x2A, i2cPackets);
                        }
                        else {
                            valueError |= offline.SaveToOffline(cb_Device.SelectedIndex, ref rowIndex, 0x2A, tempNominal);
                        }
                        if (!online) { txt_Status.Text += "OFFLINE: "; }
                        if (valueError)
                        {
                            txt_Status.Text += "Write to Vout scale failed\r\n";
                        }
                        else
                        {
                            dgv_MonVolt[e.ColumnIndex, e.RowIndex].ToolTipText = tempNominal.ToString("X4") + "h";
                            txt_Status.Text += String.Format("{0:X}h written to Vout scale(2Ah) for RS{1}\r\n", tempNominal.ToString("X4"), e.RowIndex);
                        }
                    }
                    else
                    {
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex].ErrorText = resultString;
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex].ToolTipText = String.Empty;
                    }
                    break;//done with scale
                // OT Fault is a check box. Command D9h is read first so that only bits 7:6 of its
                // low byte change and every other bit is written back as read. A failed read still
                // goes on to the write with whatever the buffer holds, but the status then reports
                // failure.
                case "OT Fault":
                    if (online && DS3900H.DS3900HPresent()) {
                        valueError |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD9, ref i2cPackets);
                    }
                    else {
                        valueError |= offline.ReadOfflineData(cb_Device.SelectedIndex, rowIndex, 0xD9, ref i2cPackets);
                    }
                    // When checked, bits 7:6 copy the action chosen in the Fault Response combo in
                    // column 17: No Action 00, Keep Operating 11, Shut Down 01, Retry 10. Any
                    // other text leaves the bits as read.
                    if ((Boolean)dgv_MonVolt[e.ColumnIndex, e.RowIndex].Value)
                    {
                        switch (dgv_MonVolt[17, e.RowIndex].Value.ToString())
                        {
                            case "No Action":
                                i2cPackets[0] &= 0x3F;
                                faultRes = "00";
                                break;
                            case "Keep Operating":
                                i2cPackets[0] |= 0xC0;
                                faultRes = "11";
                                break;
                            case "Shut Down":
                                i2cPackets[0] &= 0x3F;
                                i2cPackets[0] |= 0x40;
                                faultRes = "01";
                                break;
                            case "Retry":
                                i2cPackets[0] &= 0x3F;
                                i2cPackets[0] |= 0x80;
                                faultRes = "10";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Unchecked clears bits 7:6 to 00 whatever the combo shows.
                        i2cPackets[0] &= 0x3F;
                        faultRes = "00";
                    }
                    // Reassembles the word low byte first: bytes 4Fh and 80h give 804Fh. In the
                    // default unchecked context the Int16 holds this as a negative number, but X4
                    // formatting still prints the four hex digits.
                    regValue = (Int16)((i2cPackets[1] << 8) + i2cPackets[0]);
                    if (online && DS3900H.DS3900HPresent())
                    {
                        valueError |= !DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD9, i2cPackets);
                    }
                    else {
                        // The offline store takes the reassembled word rather than the byte
                        // buffer.
                        valueError |= offline.SaveToOffline(cb_Device.SelectedIndex, ref rowIndex, 0xD9, regValue);
                    }
                    if (!online) { txt_Status.Text += "OFFLINE: "; }
                    if (valueError)
                    {
                        txt_Status.Text += "Write to Fault Response Failed!\r\n";
                    }
                    else
                    {
                        // The OT Fault and Fault Response cells both show the same word, because
                        // they share D9h.
                        dgv_MonVolt[17, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                        txt_Status.Text += String.Format("Fault Response(D9h) B[7:6] = {0} for RS{1}\r\n", faultRes, e.RowIndex);
                    }
                    break;
                // Fault Response is a combo that sets bits 3:0 of the low byte as two identical
                // 2-bit codes. It sets bits 7:6 too only when the OT Fault box in column 16 is
                // checked; bits 5:4 and the high byte are written back as read.
                case "Fault Response":
                    if (online && DS3900H.DS3900HPresent()) {
                        valueError |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD9, ref i2cPackets);
                    }
                    else {
                        valueError |= offline.ReadOfflineData(cb_Device.SelectedIndex, rowIndex, 0xD9, ref i2cPackets);
                    }
                    switch (dgv_MonVolt[e.ColumnIndex, e.RowIndex].Value.ToString())
                    {
                        case "No Action":
                            i2cPackets[0] &= 0xF0;
                            if ((Boolean)dgv_MonVolt[16, e.RowIndex].Value) { i2cPackets[0] &= 0x3F; }
                            break;
                        case "Keep Operating":
                            i2cPackets[0] |= 0x0F;
                            if ((Boolean)dgv_MonVolt[16, e.RowIndex].Value) { i2cPackets[0] |= 0xC0; }
                            break;
                        case "Shut Down":
                            // OR then AND forces the nibble to 0101: OR 05h sets bits 2 and 0, and
                            // AND F5h clears bits 3 and 1.
                            i2cPackets[0] |= 0x05;
                            i2cPackets[0] &= 0xF5;
                            if ((Boolean)dgv_MonVolt[16, e.RowIndex].Value)
                            {
                                // The same pattern on bits 7:6 gives 01 (OR 40h, AND 7Fh).
                                i2cPackets[0] |= 0x40;
                                i2cPackets[0] &= 0x7F;
                            }
                            break;
                        case "Retry":
                            // The nibble becomes 1010: OR 0Ah sets bits 3 and 1, and AND FAh
                            // clears bits 2 and 0.
                            i2cPackets[0] |= 0x0A;
                            i2cPackets[0] &= 0xFA;
                            if ((Boolean)dgv_MonVolt[16, e.RowIndex].Value)
                            {
                                // Bits 7:6 become 10 (OR 80h, AND BFh).
                                i2cPackets[0] |= 0x80;
                                i2cPackets[0] &= 0xBF;
                            }
                            break;
                        default:
                            break;
                    }
                    regValue = (Int16)((i2cPackets[1] << 8) + i2cPackets[0]);
                    if (online && DS3900H.DS3900HPresent())
                    {
                        valueError |= !DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD9, i2cPackets);
                    }
                    else { 
                        valueError |= offline.SaveToOffline(cb_Device.SelectedIndex, ref rowIndex, 0xD9, regValue);
                    }
                    if (!online) { txt_Status.Text += "OFFLINE: "; }
                    if (valueError)
                    {
                        txt_Status.Text += "Write to Fault Response Failed!\r\n";
                    }
                    else
                    {
                        dgv_MonVolt[16, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                        txt_Status.Text += String.Format("Write {0:X} to Fault Response(D9h) for RS{1}\r\n", regValue.ToString("X4"), e.RowIndex);
                    }
                    break;
                // The Log Faults check box maps to bit 15 of D9h, which is bit 7 of the high byte;
                // the low byte and the other high bits pass through from the read.
                case "Log Faults":
                    if (online && DS3900H.DS3900HPresent()) {
                        valueError |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD9, ref i2cPackets);
                    }
                    else
                    {
                        valueError |= offline.ReadOfflineData(cb_Device.SelectedIndex, rowIndex, 0xD9, ref i2cPackets);
                    }
                    if ((Boolean)dgv_MonVolt[e.ColumnIndex, e.RowIndex].Value)
                    {
                        i2cPackets[1] |= 0x80;
                        faultRes = "1";
                    }
                    else
                    {
                        i2cPackets[1] &= 0x7F;
                        faultRes = "0";
                    }
                    regValue = (Int16)((i2cPackets[1] << 8) + i2cPackets[0]);
                    if (online && DS3900H.DS3900HPresent())
                    {
                        valueError |= !DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD9, i2cPackets);
                    }
                    else { 
                        valueError |= offline.SaveToOffline(cb_Device.SelectedIndex, ref rowIndex, 0xD9, regValue);
                    }
                    if (!online) { txt_Status.Text += "OFFLINE: "; }
                    if (valueError)
                    {
                        txt_Status.Text += "Write to Fault Response(D9h) failed!\r\n";
                    }
                    else
                    {
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                        txt_Status.Text += String.Format("MFR Fault Response(D9h) Bit15 = {0} for RS{1}\r\n", faultRes, e.RowIndex);
                    }
                    break;
                // Threshold voltage columns: ValidateVolts writes the value and refreshes the
                // percent cell to its right, and the pair's order is checked only when that
                // succeeds. Columns are fixed as UV Fault 4, UV Warn 6, OV Warn 8, OV Fault 10, PG
                // On 12 and PG Off 14. Each call names first the column expected to hold the
                // larger value.
                case "UV Fault (V)":
                    valueError |= ValidateVolts(0x44, "UV Fault(44h)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex+1, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex]);
                    if (!valueError) {CompareValues(dgv_MonVolt, "UV Warn", "UV Fault", 6, e.ColumnIndex, e.RowIndex);}
                    break;
                case "UV Warn (V)":
                    valueError |= ValidateVolts(0x43, "UV Warn(43h)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex + 1, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex]);
                    if (!valueError) { CompareValues(dgv_MonVolt, "UV Warn", "UV Fault", e.ColumnIndex, 4, e.RowIndex); }
                    break;
                case "OV Warn (V)":
                    valueError |= ValidateVolts(0x42, "OV Warn(42h)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex + 1, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex]);
                    if (!valueError) { CompareValues(dgv_MonVolt, "OV Fault", "OV Warn", 10, e.ColumnIndex, e.RowIndex); }
                    break;
                case "OV Fault (V)":
                    valueError |= ValidateVolts(0x40, "OV Fault(40h)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex + 1, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex]);
                    if (!valueError) { CompareValues(dgv_MonVolt, "OV Fault", "OV Warn", e.ColumnIndex, 8, e.RowIndex); }
                    break;
                case "PG On (V)":
                    valueError |= ValidateVolts(0x5E, "PG On(5Eh)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex + 1, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex]);
                    if (!valueError) { CompareValues(dgv_MonVolt, "PG On", "PG Off", e.ColumnIndex, 14, e.RowIndex); }
                    break;
                case "PG Off (V)":
                    valueError |= ValidateVolts(0x5F, "PG Off(5Fh)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex + 1, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex]);
                    if (!valueError) { CompareValues(dgv_MonVolt, "PG On", "PG Off", 12, e.ColumnIndex, e.RowIndex); }
                    break;
                // Percent columns sit one to the right of their voltage. ValidatePercent derives
                // the voltage from the percent and writes it to the same command the voltage
                // column uses, after which the fixed column pair is compared.
                case "UVF %":
                    valueError |= ValidatePercent(0x44, "UV Fault(44h)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex - 1, e.RowIndex]);
                    if (!valueError) { CompareValues(dgv_MonVolt, "UV Warn", "UV Fault", 6, 4, e.RowIndex); }
                    break;
                case "UVW %":
                    valueError |= ValidatePercent(0x43, "UV Warn(43h)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex - 1, e.RowIndex]);
                    if (!valueError) { CompareValues(dgv_MonVolt, "UV Warn", "UV Fault", 6, 4, e.RowIndex); }
                    break;
                case "OVW %":
                    valueError |= ValidatePercent(0x42, "OV Warn(42h)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex - 1, e.RowIndex]);
                    if (!valueError) { CompareValues(dgv_MonVolt, "OV Fault", "OV Warn", 10, 8, e.RowIndex); }
                    break;
                case "OVF %":
                    valueError |= ValidatePercent(0x40, "OV Fault(40h)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex - 1, e.RowIndex]);
                    if (!valueError) { CompareValues(dgv_MonVolt, "OV Fault", "OV Warn", 10, 8, e.RowIndex); }
                    break;
                case "PGOn %":
                    valueError |= ValidatePercent(0x5E, "PG On(5Eh)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex - 1, e.RowIndex]);
                    if (!valueError) { CompareValues(dgv_MonVolt, "PG On", "PG Off", 12, 14, e.RowIndex); }
                    break;
                case "PGOff %":
                    valueError |= ValidatePercent(0x5F, "PG Off(5Fh)", e.RowIndex,
                        dgv_MonVolt[e.ColumnIndex, e.RowIndex],
                        dgv_MonVolt[e.ColumnIndex - 1, e.RowIndex]);
                    if (!valueError) { CompareValues(dgv_MonVolt, "PG On", "PG Off", 12, 14, e.RowIndex); }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Validates the voltage text in VoltCell, rewrites it with three decimals, refreshes
        /// perCell from the nominal in column 2, and writes the value in millivolts to the given
        /// command or to the offline store. Returns true on any failure. Invalid text leaves its
        /// message in VoltCell.ErrorText and writes nothing.
        /// </summary>
        private bool ValidateVolts(byte command, String columnName, int row, DataGridViewCell perCell, DataGridViewCell VoltCell) 
        {
            byte[] i2cPackets = new byte[2];
            bool error = false;
            byte rowIndex = (byte)row;

            String value = (String)VoltCell.Value;
            String resultString = ValidateData(value, "volts");
            if (resultString == "Valid")
            {
                if (VoltCell.ErrorText != String.Empty)
                {
                    VoltCell.ErrorText = String.Empty;
                }
                decimal textDecimal = Convert.ToDecimal(value);
                decimal voltage = 0.0M;
                // A nominal cell with an error counts as 0, which makes the percent read "0%"
                // instead of dividing by zero.
                if (dgv_MonVolt[2, row].ErrorText == String.Empty) { voltage = Convert.ToDecimal((String)dgv_MonVolt[2, row].Value); }
                VoltCell.Value = textDecimal.ToString("F3");
                if (voltage != 0)
                {
                    // For example, threshold 3.630 on nominal 3.300 gives (1.1-1)*100 = 10, shown
                    // as "10%".
                    perCell.Value = (((textDecimal / voltage) - 1) * 100.0M).ToString("F0") + "%";
                }
                else
                {
                    perCell.Value = "0%";
                }
                // Millivolts again: 2.970 becomes 2970 = 0B9Ah, sent as 9Ah and then 0Bh.
                Int16 tempNominal = (Int16)(textDecimal * 1000);

                i2cPackets[1] = (byte)(tempNominal >> 8);
                i2cPackets[0] = (byte)(tempNominal);
                if (online && DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketWrite(slaveAddress, 2, command, i2cPackets);
                }
                else
                {
                    error |= offline.SaveToOffline(cb_Device.SelectedIndex, ref rowIndex, command, tempNominal);
                }

                if (!online) { txt_Status.Text += "OFFLINE: "; }
                if (error)
                {
                    txt_Status.Text += "Write Voltage Failed!\r\n";
                }
                else
                {
                    VoltCell.ToolTipText = tempNominal.ToString("X4") + "h";
                    txt_Status.Text += String.Format("{0:X}h written to {1} for RS{2}\r\n",
                        tempNominal.ToString("X4"), columnName, row);
                }
            }
            else
            {
                error = true;
                VoltCell.ErrorText = resultString;
                VoltCell.ToolTipText = String.Empty;
            }
            return error;
        }
        /// <summary>
        /// Parses a whole-number percent typed in perCell and turns it into a voltage against the
        /// nominal in column 2. It shows that voltage in VoltCell and writes it the same way as
        /// ValidateVolts. Returns true when the text is rejected, the voltage falls outside 0 to
        /// 32.767 V, or the write fails.
        /// </summary>
        private bool ValidatePercent(byte command, String columnName, int row, DataGridViewCell perCell, DataGridViewCell VoltCell) {
            byte[] i2cPackets = new byte[2];
            bool error = false;
            byte rowIndex = (byte)row;

            String resultString = "Valid";
            String[] tempValue = new String[5];

            decimal voltage;
            bool numericCharFound = false;
            // The text must be 1 to 5 characters. Only the part before the first '%' is checked,
            // so "-10%" and "-10" both pass, while a decimal point or a letter is rejected as
            // non-numeric.
            String value = (String)perCell.Value;
            if (value == String.Empty)
            { resultString = "Empty Value"; }
            else if (value.Length > 5)
            { resultString = "Too many Characters"; }
            else
            {
                tempValue = value.Split('%');
                char[] valueNumber = tempValue[0].ToCharArray();
                int posSignsFound = 0;
                // A '+' or '-' is allowed once and only before any digit: "+-5" reports too many
                // signs and "5-" wrong format. At least one digit is required, so "-%" fails.
                // Later checks overwrite earlier messages, so the last problem found is the one
                // reported.
                for (int index = 0; index < tempValue[0].Length; index++)
                {
                    if (!Char.IsDigit(valueNumber[index]))
                    {
                        if (valueNumber[index] != '-' && valueNumber[index] != '+')
                        {
                            resultString = "Non-numeric character found";
                        }
                        else
                        {
                            posSignsFound++;
                            if (numericCharFound) { resultString = "Wrong Format."; }
                            if (posSignsFound > 1) { resultString = "Too Many sign characters."; }
                        }
                    }
                    else
                    {
                        numericCharFound = true;
                    }
                }
                if (!numericCharFound) { resultString = "Wrong format."; }
            }
            if (resultString == "Valid")
            {
                if (perCell.ErrorText != String.Empty)
                {
                    perCell.ErrorText = String.Empty;
                }
                decimal percent = Convert.ToDecimal(tempValue[0]);
                voltage = 0.0M;
                if (dgv_MonVolt[2, row].ErrorText == String.Empty) { voltage = Convert.ToDecimal((String)dgv_MonVolt[2, row].Value); }

                // Voltage = nominal × (1 + percent/100): nominal 3.300 and "-10%" give 3.300 -
                // 0.330 = 2.970. A nominal with an error counts as 0, so every percent then gives
                // 0 V.
                decimal textDecimal = voltage + (percent / 100 * voltage);
                // Both cells are rewritten before the range check, so an out-of-range voltage
                // stays visible in VoltCell next to its error text.
                perCell.Value = percent.ToString("F0") + "%";
                VoltCell.Value = textDecimal.ToString("F3");
                // Out of range returns at once, so nothing is written and no status line is added.
                if (textDecimal > 32.767M || textDecimal < 0.0M)
                {
                    resultString = "Value must be between 32.767V and 0V";
                    VoltCell.ErrorText = resultString;
                    VoltCell.ToolTipText = String.Empty;
                    return true;
                }
                else if (VoltCell.ErrorText != String.Empty)
                {
                    VoltCell.ErrorText = String.Empty;
                }
                // Same millivolt encoding as ValidateVolts; the range check above keeps the result
                // at or below 32767, within Int16.
                Int16 tempNominal = (Int16)(textDecimal * 1000);

                i2cPackets[1] = (byte)(tempNominal >> 8);
                i2cPackets[0] = (byte)(tempNominal);
                if (online && DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketWrite(slaveAddress, 2, command, i2cPackets);
                }
                else
                {
                    error |= offline.SaveToOffline(cb_Device.SelectedIndex, ref rowIndex, command, tempNominal);
                }

                if (!online) { txt_Status.Text += "OFFLINE: "; }
                if (error)
                {
                    txt_Status.Text += "Write Voltage Failed!\r\n";
                }
                else
                {
                    VoltCell.ToolTipText = tempNominal.ToString("X4") + "h";
                    txt_Status.Text += String.Format("{0:X}h written to {1} for RS{2}\r\n",
                        tempNominal.ToString("X4"), columnName, row);
                }
            }
            else
            {
                error = true;
                perCell.ErrorText = resultString;
                perCell.ToolTipText = String.Empty;
            }
            return error;
        }
        /// <summary>
        /// Checks that the value in lgColumn is not below the one in smColumn for the given row,
        /// and returns without touching attributes if either cell has an error. When the
        /// smaller-expected value exceeds the larger, both cells get the warning text through
        /// SetCellAttribute with the warning attribute. Otherwise both get empty text, so equal
        /// values count as in order.
        /// </summary>
        private void CompareValues(CCDataGridView table, String lgHeader, String smHeader, int lgColumn, int smColumn, int row)
        {
            if (table[lgColumn, row].ErrorText != String.Empty || table[smColumn, row].ErrorText != String.Empty) { return; }
            String lgValue = (string)table[lgColumn, row].Value;
            String smValue = (string)table[smColumn, row].Value;
            // Both cells hold text the handlers above formatted with F3, so they convert back
            // without loss.
            decimal lgDecimal = Convert.ToDecimal(lgValue);
            decimal smDecimal = Convert.ToDecimal(smValue);
            String errorString = "Warning: " + lgHeader + " should be greater than " + smHeader;
            if (smDecimal > lgDecimal)
            {
                table.SetCellAttribute(smColumn, row, errorString, CCDataGridView.eCCDataGridView_Attributes.warning);
                table.SetCellAttribute(lgColumn, row, errorString, CCDataGridView.eCCDataGridView_Attributes.warning);
            }
            else
            {
                table.SetCellAttribute(smColumn, row, "", CCDataGridView.eCCDataGridView_Attributes.warning);
                table.SetCellAttribute(lgColumn, row, "", CCDataGridView.eCCDataGridView_Attributes.warning);
            }
        }

        /// <summary>
        /// Commits combo and check-box edits as soon as the cell turns dirty, so CellEndEdit runs
        /// on each toggle or selection instead of when the user leaves the cell; text cells keep
        /// normal editing.
        /// </summary>
        private void dgv_MonVolt_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgv_MonVolt.CurrentCell is DataGridViewComboBoxCell ||
                dgv_MonVolt.CurrentCell is DataGridViewCheckBoxCell)
                dgv_MonVolt.EndEdit();
        }

        /// <summary>
        /// Opens a combo cell for editing and drops its list on the first click instead of a second
        /// one; skipped when the whole grid is read-only.
        /// </summary>
        private void dgv_MonVolt_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_MonVolt.CurrentCell is DataGridViewComboBoxCell &&
                !dgv_MonVolt.ReadOnly)
            {
                dgv_MonVolt.BeginEdit(true);
                // After BeginEdit on a combo cell the editing control derives from ComboBox, so
                // this cast holds.
                ComboBox cb = (ComboBox)dgv_MonVolt.EditingControl;
                cb.DroppedDown = true;
            }
        }
    }
}
