/*
 * Fills the form's tabs with values read from the device over I2C through the DS3900H adapter, or
 * from offline data when not online, and runs the data-log graphing. Selecting a tab calls
 * ReadTab, which uses the tab's caption to pick a read routine, then formats the raw register
 * words into grid cells and status lines. The data-log code samples voltages, temperatures and,
 * for device index 0, current and power. It keeps running minimum and maximum values in form
 * fields, plots each sample on a scrolling graph and can export the graph series to CSV. The reset
 * handler restores those fields to their start values. The small helpers convert between
 * fault-response codes and text, label alarm settings and check typed entries against per-unit
 * ranges and step sizes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CustomClasses;
using DS3900HID;

namespace MAX34450_60_61_EV_Kit_Software

{
    #pragma warning disable 1591

    public partial class MAX34450EVKit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Matches TabText exactly against the tab captions, so a renamed tab no longer reads
        /// anything. Errors from each read are ORed into error, and one status line reports the
        /// outcome, except for the Sequencing, Graph, Monitoring, Status and Fault Log cases, which
        /// write their own status lines or none.
        /// </summary>
        private void ReadTab(string TabText)
        {
            bool error = false;
            byte[] dataByte = new byte[2];
            short data;
            decimal nominalVoltage;
            decimal marginVoltage;
            int i;

            // reading stays true for the whole read. Each exit path clears it, including the early
            // "Device not found" returns.
            reading = true;

            switch (TabText)
            {
                case "Sequencing":
                    ReadSequencingTab();
                    break;
                case "Sequencing Graph":
                   UpdateSequencingGraph();
                    break;
                case "Monitoring":
                    ReadMonitoringTab();
                    break;
                case "Margining":
                    // When online, the adapter is checked once up front so that a missing adapter
                    // stops the read before any grid cell is changed.
                    if (online && !DS3900H.DS3900HPresent())
                    {
                        txt_Status.Text += "Device not found.\r\n";
                        reading = false;
                        return;
                    }
                    // One pass per channel fills row i of the margin grid. The one two-byte buffer
                    // is reused for every read, so each value is decoded before the next read
                    // overwrites it.
                    for (i = 0; i < numChannels; i++)
                    {
                        // The channel index is written to command 0 before the per-channel reads.
                        // The offline path passes the index directly instead.
                        dataByte[0] = (byte)i;
                        if (online && DS3900H.DS3900HPresent())
                        {
                            error |= (!DS3900H.I2CPacketWrite(slaveAddress,
                                    1, 0, dataByte));
                            error |= (!DS3900H.I2CPacketRead(slaveAddress,
                                    1, 1, ref dataByte));
                        }
                        else
                        {
                            error |= offline.ReadOfflineData(cb_Device.SelectedIndex,
                                    (byte)i, 1, ref dataByte);
                        }
                        // The raw byte goes into the tooltip as hex so the decoded text can be
                        // checked against it. For example, 0x98 shows "98h" with "Low - Act on
                        // Faults".
                        dgv_MarginVolt[1, i].ToolTipText = dataByte[0].ToString("X2") + 'h';
                        // Only the four listed byte values get a margin label. Any other byte,
                        // including partial settings, shows "Margin Off".
                        switch(dataByte[0])
                        {
                            case 0x94:
                                dgv_MarginVolt[1, i].Value = "Low - Ignore Faults";
                                break;
                            case 0x98:
                                dgv_MarginVolt[1, i].Value = "Low - Act on Faults";                      
                                break;
                            case 0xA4:
                                dgv_MarginVolt[1, i].Value = "High - Ignore Faults";
                                break;
                            case 0xA8:
                                dgv_MarginVolt[1, i].Value = "High - Act on Faults";
                                break;
                            default:
                                dgv_MarginVolt[1, i].Value = "Margin Off";
                                break;

                        }
                        // The two-byte read at command 223 feeds columns 2–4. The high byte
                        // carries two flag bits and the low byte carries a 7-bit signed value.
                        if (online && DS3900H.DS3900HPresent())
                        {
                            error |= (!DS3900H.I2CPacketRead(slaveAddress,
                                    2, 223, ref dataByte));
                        }
                        else
                        {
                            error |= offline.ReadOfflineData(cb_Device.SelectedIndex,
                                    (byte)i, 223, ref dataByte);
                        }
                        // Bytes are little-endian, low byte first. The cast to short makes values
                        // with the top bit set negative. For example, bytes 0x10, 0x80 give
                        // 0x8010, which is -32752.
                        data = (short)((dataByte[1] << 8) + dataByte[0]);
                        dgv_MarginVolt[2, i].ToolTipText = data.ToString("X4") + 'h';
                        dgv_MarginVolt[3, i].ToolTipText = data.ToString("X4") + 'h';
                        dgv_MarginVolt[4, i].ToolTipText = data.ToString("X4") + 'h';

                        // Bit 7 of the high byte chooses the POS/NEG text in column 2.
                        if ((dataByte[1] & 0x80) != 0)
                        {
                            dgv_MarginVolt[2, i].Value = "POS";
                        }
                        else
                        {
                            dgv_MarginVolt[2, i].Value = "NEG";
                        }
                        // Bit 6 of the high byte drives the check box in column 3 as a bool.
                        if ((dataByte[1] & 0x40) != 0)
                        {
                            dgv_MarginVolt[3, i].Value = true;
                        }
                        else
                        {
                            dgv_MarginVolt[3, i].Value = false;
                        }

                        // Sign-extends the 7-bit value in the low byte: bit 6 is copied into bit 7
                        // so the sbyte cast gives -64..63. For example, 0x7F becomes 0xFF, which
                        // is -1, and 0x3F stays 63. This matches the "seed" range that
                        // ValidateData accepts.
                        if ((dataByte[0] & 0x40) != 0)
                        {
                            dataByte[0] |= 0x80;
                        }
                        dgv_MarginVolt[4, i].Value = ((sbyte)(dataByte[0])).ToString();

                        // The word from command 38 is shown in column 5 as volts at 1 mV per
                        // count. It is kept in marginVoltage because the percentage in column 6
                        // needs it after the nominal value is read.
                        if (online && DS3900H.DS3900HPresent())
                        {
                            error |= (!DS3900H.I2CPacketRead(slaveAddress,
                                2, 38, ref dataByte));
                        }
                        else
                        {
                            error |= offline.ReadOfflineData(cb_Device.SelectedIndex,
                                    (byte)i, 38, ref dataByte);
                        }
                        data = (short)((dataByte[1] << 8) + dataByte[0]);
                        // Worked example: 0x1482 = 5250 counts gives 5.250 V.
                        marginVoltage = data / 1000m;
                        dgv_MarginVolt[5, i].ToolTipText = data.ToString("X4") + 'h';
                        dgv_MarginVolt[5, i].Value = marginVoltage.ToString("F3");

                        // The nominal value is read after the command 38 value so that both are
                        // available for the column 6 percentage.
                        if (online && DS3900H.DS3900HPresent())
                        {
                            error |= (!DS3900H.I2CPacketRead(slaveAddress,
                                    2, 234, ref dataByte));
                        }
                        else
                        {
                            error |= offline.ReadOfflineData(cb_Device.SelectedIndex,
                                    (byte)i, 234, ref dataByte);
                        }
                        data = (short)((dataByte[1] << 8) + dataByte[0]);
                        // The nominal voltage (EAh) also fills the Monitoring grid. It is kept in
                        // nominalVoltage as the reference for both margin percentages below.
                        nominalVoltage = data / 1000m;
                        dgv_MonVolt[2, i].Value = nominalVoltage.ToString("F3");
                        // The percentage is the margin value relative to nominal. For example,
                        // 5.250 against 5.000 gives (1.05 - 1) × 100 = 5, shown as "5%". F0 rounds
                        // to whole percent. A zero nominal shows "0%" instead of dividing by zero.
                        if (nominalVoltage != 0)
                        {
                            dgv_MarginVolt[6, i].Value = ((marginVoltage / nominalVoltage - 1m)*100).ToString("F0") + '%';
                        }
                        else
                        {
                            dgv_MarginVolt[6, i].Value = "0%";
                        }

                        // marginVoltage is now overwritten with the command 37 value for columns 7
                        // and 8. The column 6 percentage has already used the previous value.
                        if (online && DS3900H.DS3900HPresent())
                        {
                            error |= (!DS3900H.I2CPacketRead(slaveAddress,
                                    2, 37, ref dataByte));
                        }
                        else
                        {
                            error |= offline.ReadOfflineData(cb_Device.SelectedIndex,
                                    (byte)i, 37, ref dataByte);
                        }
                        data = (short)((dataByte[1] << 8) + dataByte[0]);
                        marginVoltage = data / 1000m;
                        dgv_MarginVolt[7, i].ToolTipText = data.ToString("X4") + 'h';
                        dgv_MarginVolt[7, i].Value = marginVoltage.ToString("F3");

                        // The same percentage rule as column 6, applied to the command 37 value.
                        // For example, 4.750 against 5.000 gives "-5%".
                        if (nominalVoltage != 0)
                        {
                            dgv_MarginVolt[8, i].Value = ((marginVoltage / nominalVoltage - 1m) * 100).ToString("F0") + '%';
                        }
                        else
                        {
                            dgv_MarginVolt[8, i].Value = "0%";
                        }

                        // Passes column 7 under the "Margin High" label and column 5 under "Margin
                        // Low" for row i.
                        CompareValues(dgv_MarginVolt, "Margin High", "Margin Low", 7, 5, i);
                        // error accumulates over the whole loop. Once any read fails, error text
                        // in columns 4–8 is no longer cleared for this or any later row.
                        if (!error)
                        {
                            for (int j = 4; j < 9; j++)
                            {
                                if (dgv_MarginVolt[j, i].ErrorText != string.Empty)
                                {
                                    dgv_MarginVolt[j, i].ErrorText = string.Empty;
                                }
                            }
                        }
                    }

                    // The margin status read runs only for a manual online read, not while
                    // polling. The adapter is checked again because the channel loop may have
                    // taken some time.
                    if (online && !polling)
                    {
                        if (!DS3900H.DS3900HPresent())
                        {
                            txt_Status.Text += "Device not found.\r\n";
                            reading = false;
                            return;
                        }
                        error |= MarginStatusRead();
                    }

                    // Offline results get an "OFFLINE: " prefix on the same status line that
                    // reports success or failure.
                    if (!online)
                    {
                        txt_Status.Text += "OFFLINE: ";
                    }
                    if (error)
                    {
                        txt_Status.Text += "Read Margining Tab Failed!\r\n";
                    }
                    else
                    {
                        txt_Status.Text += "Margining Tab Read\r\n";
                    }
                    break;
                case "Status":
                    btn_ReadId.PerformClick();
                    // The ID read always runs. The status read needs the adapter and is skipped
                    // while polling.
                    if (online && !polling)
                    {
                        btn_ReadStatus.PerformClick();
                    }
                    break;
                case "Fault Log":
                    reading = true;
                    // Channel 0 is selected before the fault-log setting at command 216 is read,
                    // so that setting always comes from channel 0.
                    dataByte[0] = 0;
                    // Unlike Margining, an absent adapter here stops the read instead of falling
                    // back to offline data. This case writes no success or failure line.
                    if (online)
                    {
                        if (DS3900H.DS3900HPresent())
                        {
                            error |= (!DS3900H.I2CPacketWrite(slaveAddress,
                                    1, 0, dataByte));
                            error |= (!DS3900H.I2CPacketRead(slaveAddress,
                                    2, 216, ref dataByte));
                        }
                        else
                        {
                            txt_Status.Text += "Device not found.\r\n";
                            reading = false;
                            return;
                        }
                    }
                    else
                    {
                        error |= offline.ReadOfflineData(cb_Device.SelectedIndex,
                                    0, 216, ref dataByte);
                    }
                    // The log depth is two bits split across the bytes: bit 0 of the high byte is
                    // the upper bit and bit 7 of the low byte is the lower bit. For example, low
                    // 0x80 with high 0x01 gives 2 + 1 = 3, which selects the fourth combo entry.
                    int readDepth = ((dataByte[1] & 0x01) << 1) +
                                    ((dataByte[0] & 0x80) >> 7);
                    if (readDepth >= 0 && readDepth < 4)
                    {
                        cb_LogDepth.SelectedIndex = readDepth;
                    }
                    // Bit 1 of the high byte sets the check box.
                    if ((dataByte[1] & 0x02) != 0)
                    {
                        chk_EnableOW.Checked = true;
                    }
                    else
                    {
                        chk_EnableOW.Checked = false;
                    }
                    break;
                case "Registers":
                    // Repaints the form before the register read blocks the UI thread.
                    Refresh();
                    error = ReadAllRegisters();
                    if (!online)
                    {
                        txt_Status.Text += "OFFLINE: ";
                    }
                    if (error)
                    {
                        txt_Status.Text += "Read All Registers Failed!\r\n";
                    }
                    else
                    {
                        txt_Status.Text += "Read All Registers Complete\r\n";
                    }
                    break;
            }
            reading = false;
            return;
        }

        /// <summary>
        /// Shows a wait cursor while the tab is read and restores the previous cursor afterwards.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Paints the newly selected tab before the blocking reads start, so the user sees the
            // tab change at once.
            tabControl1.Refresh();

            ReadTab(tabControl1.SelectedTab.Text);

            // Queues a repaint so the values written during the read are drawn.
            tabControl1.Invalidate();
            Cursor.Current = oldCursor;
            return;
        }
        
        #region support functions
        /// <summary>
        /// Maps the codes 0–3 to their action text. Any other byte returns "No Action".
        /// ReturnByteFaultResponse maps the text back to the code.
        /// </summary>
        private string faultResponse(byte value)
        {
            string returnValue = "No Action";
            switch (value)
            {
                case 0:
                    returnValue = "No Action";
                    break;
                case 1:
                    returnValue = "Shut Down";
                    break;
                case 2:
                    returnValue = "Retry";
                    break;
                case 3:
                    returnValue = "Keep Operating";
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// Bit 3 picks Alarm0 or Alarm1, and the low three bits pick the condition in the same
        /// order for both. For example, 0x0B is 8 + 3, which gives "Alarm1 - UV Fault/Warn". Values
        /// above 0x0F return "Alarm0 - None".
        /// </summary>
        private string AlarmConfig(byte config)
        {
            switch (config)
            {
                case 0x00:
                    return "Alarm0 - None";
                case 0x01:
                    return "Alarm0 - Sequencing Fault";
                case 0x02:
                    return "Alarm0 - UV Fault";
                case 0x03:
                    return "Alarm0 - UV Fault/Warn";
                case 0x04:
                    return "Alarm0 - OV Fault";
                case 0x05:
                    return "Alarm0 - OV Fault/Warn";
                case 0x06:
                    return "Alarm0 - UV or OV Fault";
                case 0x07:
                    return "Alarm0 - UV or OV Fault/Warn";
                case 0x08:
                    return "Alarm1 - None";
                case 0x09:
                    return "Alarm1 - Sequencing Fault";
                case 0x0A:
                    return "Alarm1 - UV Fault";
                case 0x0B:
                    return "Alarm1 - UV Fault/Warn";
                case 0x0C:
                    return "Alarm1 - OV Fault";
                case 0x0D:
                    return "Alarm1 - OV Fault/Warn";
                case 0x0E:
                    return "Alarm1 - UV or OV Fault";
                case 0x0F:
                    return "Alarm1 - UV or OV Fault/Warn";
                default:
                    return "Alarm0 - None";
            }
        }

        /// <summary>
        /// Returns "Valid" or a message. The checks run in order and a later failing check
        /// overwrites an earlier message, so the last failure found is reported. units selects the
        /// range and step size, and any unlisted units string is checked as power.
        /// </summary>
        private string ValidateData(string value, string units)
        {
            string returnValue = "Valid";
            int decimalCount = 0;
            decimal temp;
            char[] values = new char[10];

            bool decimalPoint = false;
            bool negativeSign = false;

            // Null or empty input and strings longer than 10 characters are rejected before any
            // character is examined.
            if (string.IsNullOrEmpty(value))
            {
                returnValue = "Empty Value";
            }
            else if (value.Length > 10)
            {
                returnValue = "Too many digits";
            }
            else
            {
                values = value.ToCharArray();
                // Each non-digit must be a decimal point or a leading minus. For example, "1.2.3"
                // counts two points and reports "Too many decimal points".
                for (int i = 0; i < value.Length; i++)
                {
                    if (!(char.IsDigit(values[i])))
                    {
                        // A leading '-' is accepted only for "celsius" and "seed". For any other
                        // units it falls through and is reported as a non-numeric character.
                        if (i == 0 && values[i] == '-')
                        {
                            if (units == "celsius" || units == "seed")
                            {
                                negativeSign = true;
                                continue;
                            }
                        }
                        if (values[i] != '.')
                        {
                            returnValue = "Non-numeric character found";
                        }
                        else
                        {
                            decimalCount++;
                            decimalPoint = true;
                            if (decimalCount > 1)
                            {
                                returnValue = "Too many decimal points";
                            }
                        }
                        
                    }

                }
                // A lone sign or point has no digits. For example, "-" or "." is shorter than 2
                // characters and gives "No Number found".
                if (decimalPoint || negativeSign)
                {
                    if (value.Length < 2)
                    {
                        returnValue = "No Number found";
                    }
                }
                  // A sign and a point together need at least one digit, so "-." (length 2) gives
                  // "No Number found".
                  if (decimalPoint)
                  {
                    if (negativeSign && value.Length < 3)
                    {
                        returnValue = "No Number found";
                    }
                  }
                // The string is converted only after the character checks pass. The range checks
                // below then run on the decimal value.
                if (returnValue == "Valid")
                {
                    temp = Convert.ToDecimal(value);

                    // Volts and amps share a range of 0 to 32.767. Multiplying by 1000 tests the 1
                    // mV step: 1.2345 becomes 1234.5, which is not whole, so it fails, while 1.234
                    // passes.
                    if (units == "volts" || units == "amps")
                    {

                        if (temp > 32.767m || temp < 0m)
                        {
                            returnValue = "Value must be between 32.767V and 0V";
                        }
                        temp *= 1000m;
                        if (temp != decimal.Truncate(temp))
                        {
                            returnValue = "Resolution is too small (1 mV min)";
                        }
                    }
                    else if (units == "mOhms")
                    {
                        // Scaling by 100 and then by 10 is a total of ×1000. The range 0–32.767 mΩ
                        // becomes 0–3276.7 after the first step, and the step test is 0.001 mΩ.
                        // For example, 0.0015 becomes 1.5, which fails.
                        temp *= 100m;
                        if (temp > 3276.7m || temp < 0m)
                        {
                            returnValue = "Sense Resistor must be between 32.767mΩ and 0mΩ";
                        }
                        temp *= 10;
                        if (temp != decimal.Truncate(temp))
                        {
                            returnValue = "Resolution is too small (0.001mΩ  min)";
                        }
                    }
                    else if (units == "seed")
                    {
                        // A seed must be a whole number from -64 to 63, the same span as the
                        // sign-extended value in the margin grid.
                        if (temp > 63 || temp < -64)
                        {
                            returnValue = "DAC Value must be between -64 and 63";
                        }
                        if (temp != decimal.Truncate(temp))
                        {
                            returnValue = "Resolution is too small (1 min)";
                        }
                    }
                    else if (units == "celsius")
                    {
                        // The range -327.68 to 327.67 is checked before scaling. ×100 then tests
                        // the 0.01 °C step, so 25.005 becomes 2500.5, which fails.
                        if (temp < -327.68m || temp > 327.67m)
                        {
                            returnValue = "Temperature must be between -327.68°C and 327.67°C";
                        }
                        temp *= 100m;
                        if (temp != decimal.Truncate(temp))
                        {
                            returnValue = "Resolution is too small (0.01°C min)";
                        }
                    }
                    else if (units == "millisecs")
                    {
                        if (temp > 6553.4m || temp < 0m)
                        {
                            returnValue = "Time must be between 6553.4ms and 0ms";
                        }
                        // ×5 tests the 0.2 ms step: 0.4 becomes 2, which passes, and 0.3 becomes
                        // 1.5, which fails.
                        temp *= 5;
                        if (temp != decimal.Truncate(temp))
                        {
                            returnValue = "Resolution is too small (0.2ms min)";
                        }
                    }
                    else if (units == "scaleVolts")
                    {
                        // Only the range is checked here, so any fractional voltage inside 0–58980
                        // is accepted.
                        if (temp > 58980m || temp < 0m)
                        {
                            returnValue = "Voltage must be between 58980V and 0V";
                        }
                    }
                    else if (units == "resistiveDiv")
                    {
                        // The ratio must be above 0 and at most 1. Negative input never gets this
                        // far, because '-' is rejected for these units.
                        if (temp > 1m)
                        {
                            returnValue = "Resistor Ratio must be less than or equal to 1";
                        }
                        if (temp == 0m)
                        {
                            returnValue = "Resistor Ratio cannot equal 0";
                        }
                    }
                    else
                    {
                        // Any units not listed above are checked as power: 0 to 3276.7 with a 0.1
                        // W step, tested through ×10.
                        if (temp > 3276.7m || temp < 0m)
                        {
                            returnValue = "Power must be between 3276.7W and 0W";
                        }
                        temp *= 10m;
                        if (temp != decimal.Truncate(temp))
                        {
                            returnValue = "Resolution is too small (0.1W min)";
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// The inverse of faultResponse. Any text not listed returns 0, the same code as "No
        /// Action".
        /// </summary>
        private byte ReturnByteFaultResponse(string faultResponse)
        {
            byte returnValue = 0;

            switch (faultResponse)
            {
                case "No Action":
                    returnValue = 0;
                    break;
                case "Keep Operating":
                    returnValue = 3;
                    break;
                case "Shut Down":
                    returnValue = 1;
                    break;
                case "Retry":
                    returnValue = 2;
                    break;
            }
            return returnValue;
        }
        #endregion

        #region data log
        #region button events
        /// <summary>
        /// Clears all four graph datasets and the running statistics so that the next sample starts
        /// a fresh log. Save stays disabled until new data arrives.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            // Resets the elapsed time to zero. It restarts at once only while polling, because
            // manual reads take their time from pollCount.
            countMili.Reset();
            if (polling)
                countMili.Start();
            ccScrollingGraph1.ClearDataInAllSeries(0);
            ccScrollingGraph1.ClearDataInAllSeries(1);
            ccScrollingGraph1.ClearDataInAllSeries(2);
            ccScrollingGraph1.ClearDataInAllSeries(3);            
            btn_SaveData.Enabled = false;
            // Each minimum starts at the top of its range and each maximum at 0, so the first
            // sample replaces both. For example, a first reading of 3.300 V sets min = max =
            // 3.300.
            for (int i = 0; i < 16; i++)
            {
                minVolt[i] = 32.767m;
                maxVolt[i] = 0;              
            }
            minCurrent = 32.767m;
            maxCurrent = 0;
            for (int i = 0; i < 5; i++)
            {
                minTemp[i] = 327.67m;
                maxTemp[i] = 0;
            }
            minPower = 3276.7m;
            maxPower = 0;
            sumPower = 0;
            pollCount = 0;
            txt_PollCount.Text = "0";
            txt_Status.Text += "Reset Complete\r\n";
        }

        /// <summary>
        /// Turning logging off stops the clock and disables the manual read button. Turning it on
        /// re-enables the button for manual use, or restarts the clock when polling.
        /// </summary>
        private void ck_DataLogOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_DataLogOff.Checked)
            {
                txt_Status.Text += "Data Logging is Off\r\n";
                countMili.Stop();
                btn_DataLogRead.Enabled = false;
            }
            else
            {
                txt_Status.Text += "Data Logging is On\r\n";
                if (!polling)
                {
                    btn_DataLogRead.Enabled = true;
                }
                else 
                {
                    countMili.Start();
                }
            }
        }
        #endregion 
        
        #region data log tab functions
        /// <summary>
        /// Takes one sample of every logged value and returns true on failure. It stops at the
        /// first failed read, so series later in the order miss that sample while earlier ones
        /// already hold it. Voltages always go into dataset 0 and temperatures into dataset 1.
        /// Current and power go into datasets 2 and 3 only for device index 0.
        /// </summary>
        private bool dataLogging()
        {
            bool returnValue = false;
            byte[] dataByte = new byte[2];
            decimal data;
            decimal avgPower = 0m;
            short twoByteData;
            double time = 0;

            // The channel index is written to command 0 before the two-byte read at command 139.
            // The word is scaled at 1 mV per count, so 3300 counts gives 3.300 V.
            for (int i = 0; i < numChannels; i++)
            {
                // An absent adapter returns failure before this channel's point is added.
                dataByte[0] = (byte)i;
               if (DS3900H.DS3900HPresent())
                {
                    returnValue |= (!DS3900H.I2CPacketWrite(slaveAddress,
                            1, 0, dataByte));
                    if (DS3900H.DS3900HPresent())
                    {
                        returnValue |= (!DS3900H.I2CPacketRead(slaveAddress,
                                2, 139, ref dataByte));
                    }
                }
                else
                {
                    return(true);
                }
               
                twoByteData = (short)((dataByte[1] << 8) + dataByte[0]);
                data = twoByteData / 1000m;

                // Time while polling is stopwatch seconds. For manual reads it is pollCount / 10,
                // so the 25th read plots at 2.5 s.
                if (polling)
                {
                    time = countMili.ElapsedMilliseconds / 1000.0;
                }
                else
                {
                    time = pollCount / 10.0;
                }

                // The failure check comes before AddPoint, so a bad read never reaches the graph
                // or the min/max values.
                if (returnValue)
                {
                    return (true);
                }
                ccScrollingGraph1.AddPoint(0, i, time, (double)data);

                // The hex tooltip is updated only when a new extreme is set, so it always shows
                // the raw word behind the displayed minimum or maximum.
                if (data < minVolt[i])
                {
                    minVolt[i] = data;
                    dgv_DataGraphVolt[2, i].ToolTipText = twoByteData.ToString("X4") + 'h';
                }
                if (data > maxVolt[i])
                {
                    maxVolt[i] = data;
                    dgv_DataGraphVolt[3, i].ToolTipText = twoByteData.ToString("X4") + 'h';
                }
                dgv_DataGraphVolt[2, i].Value = minVolt[i].ToString("F3");
                dgv_DataGraphVolt[3, i].Value = maxVolt[i].ToString("F3");
            }
            // Advances the voltage graph once after all channels, using the time of the last
            // channel.
            ccScrollingGraph1.AdvanceGraph(0, time);
            // Current and power are logged only for device index 0, through index 12. Power at
            // command 150 is read without a new command 0 write, so it relies on index 12 still
            // being selected.
            if (cb_Device.SelectedIndex == 0)
            {
                dataByte[0] = 12;
                if (DS3900H.DS3900HPresent())
                {
                    returnValue |= (!DS3900H.I2CPacketWrite(slaveAddress,
                            1, 0, dataByte));
                    returnValue |= (!DS3900H.I2CPacketRead(slaveAddress,
                            2, 140, ref dataByte));
                }
                else
                {
                    return (true);
                }
                // Current is scaled at 1 mA per count: 1500 counts gives 1.500 A.
                twoByteData = (short)((dataByte[1] << 8) + dataByte[0]);
                data = twoByteData / 1000m;
                if (returnValue)
                {
                    return (true);
                }
                if (polling)
                {
                    time = countMili.ElapsedMilliseconds / 1000.0;
                }
                else
                {
                    time = pollCount / 10.0;
                }
                ccScrollingGraph1.AddPoint(2, 0, time, (double)data);
                ccScrollingGraph1.AdvanceGraph(2, time);

                if (data < minCurrent)
                {
                    minCurrent = data;
                    dgv_DataGraphCurrent[1, 0].ToolTipText = twoByteData.ToString("X4") + 'h';
                }
                if (data > maxCurrent)
                {
                    maxCurrent = data;
                    dgv_DataGraphCurrent[2, 0].ToolTipText = twoByteData.ToString("X4") + 'h';
                }
                dgv_DataGraphCurrent[1, 0].Value = minCurrent.ToString("F3");
                dgv_DataGraphCurrent[2, 0].Value = maxCurrent.ToString("F3");

                if (DS3900H.DS3900HPresent())
                {
                    returnValue |= (!DS3900H.I2CPacketRead(slaveAddress,
                            2, 150, ref dataByte));
                }
                else
                {
                    return (true);
                }
                twoByteData = (short)((dataByte[1] << 8) + dataByte[0]);
                // Power is scaled at 0.1 W per count: 255 counts gives 25.5 W.
                data = twoByteData / 10m;
                if (returnValue)
                {
                    return (true);
                }
                if (polling)
                {
                    time = countMili.ElapsedMilliseconds / 1000.0;
                }
                else
                {
                    time = pollCount / 10.0;
                }
                ccScrollingGraph1.AddPoint(3, 0, time, (double)data);
                ccScrollingGraph1.AdvanceGraph(3, time);

                if (data < minPower)
                {
                    minPower = data;
                    dgv_DataGraphPower[1, 0].ToolTipText = twoByteData.ToString("X4") + 'h';
                }
                if (data > maxPower)
                {
                    maxPower = data;
                    dgv_DataGraphPower[1, 1].ToolTipText = twoByteData.ToString("X4") + 'h';
                }
                // The average divides the running sum by pollCount. For example, a sum of 30.0
                // after 3 polls shows 10.0. While pollCount is 0 the average stays 0.
                sumPower += data;
                if (pollCount != 0)
                {
                    avgPower = sumPower / pollCount;
                }
                dgv_DataGraphPower[1, 0].Value = minPower.ToString("F1");
                dgv_DataGraphPower[1, 1].Value = maxPower.ToString("F1");
                dgv_DataGraphPower[1, 2].Value = avgPower.ToString("F1");
            }
            // Five temperatures are read at command 141. The index written to command 0 starts at
            // 17 for device index 2 and at 13 for the others.
            for (int i = 0; i < 5; i++)
            {
                if (cb_Device.SelectedIndex == 2)
                {
                    dataByte[0] = (byte)(i + 17);
                }
                else
                {
                    dataByte[0] = (byte)(i + 13);
                }
                if (DS3900H.DS3900HPresent())
                {
                    returnValue |= (!DS3900H.I2CPacketWrite(slaveAddress,
                            1, 0, dataByte));
                    if (DS3900H.DS3900HPresent())
                    {
                        returnValue |= (!DS3900H.I2CPacketRead(slaveAddress,
                                2, 141, ref dataByte));
                    }
                }
                else
                {
                    return (true);
                }
                twoByteData = (short)((dataByte[1] << 8) + dataByte[0]);
                // Temperature is scaled at 0.01 °C per count: 2500 counts gives 25.00 °C.
                data = twoByteData / 100m;
                if (returnValue)
                {
                    return (true);
                }
                if (polling)
                {
                    time = countMili.ElapsedMilliseconds / 1000.0;
                }
                else
                {
                    time = pollCount / 10.0;
                }
                ccScrollingGraph1.AddPoint(1, i, time, (double)data);

                if (data < minTemp[i])
                {
                    minTemp[i] = data;
                    dgv_DataGraphTemp[2, i].ToolTipText = twoByteData.ToString("X4") + 'h';
                }
                if (data > maxTemp[i])
                {
                    maxTemp[i] = data;
                    dgv_DataGraphTemp[3, i].ToolTipText = twoByteData.ToString("X4") + 'h';
                }
                dgv_DataGraphTemp[2, i].Value = minTemp[i].ToString("F2");
                dgv_DataGraphTemp[3, i].Value = maxTemp[i].ToString("F2");
            }
            // Advances the temperature graph once, using the time of the last sensor read.
            ccScrollingGraph1.AdvanceGraph(1, time);
            return returnValue;
        }

        /// <summary>
        /// Takes one manual sample. It requires the adapter and does nothing unless logging is on.
        /// </summary>
        private void btn_DataLogRead_Click(object sender, EventArgs e)
        {
            bool error = false;
            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            if (!ck_DataLogOff.Checked)
            {
                // pollCount is increased before sampling, so the sample is timed at the new count
                // and the power average includes it.
                pollCount++;
                error |= dataLogging();
                txt_PollCount.Text = pollCount.ToString();
            }
            if (error)
            {
                txt_Status.Text += "Data Log Read Failed!\r\n";
            }
            else
            {
                txt_Status.Text += "Data Log Read\r\n";
            }
        }
        #endregion
        #region data graph combo box events

        /// <summary>
        /// Each selection shows one graph dataset and its matching grid. The dataset order is 0
        /// voltage, 1 temperature, 2 current, 3 power, which is the same order used by dataLogging
        /// and the CSV export.
        /// </summary>
        private void cb_SelectData_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch(cb_SelectData.SelectedItem.ToString())
            {
                case "Voltage":
                    ccgb_Graph.Text = "Voltage Graph";
                    ccScrollingGraph1.SetVisibleDataSet(0);
                    dgv_DataGraphVolt.Visible = true;
                    dgv_DataGraphTemp.Visible = false;
                    dgv_DataGraphCurrent.Visible = false;
                    dgv_DataGraphPower.Visible = false;
                break;
                case "Temperature":
                    ccgb_Graph.Text = "Temperature Graph";
                    ccScrollingGraph1.SetVisibleDataSet(1);
                    dgv_DataGraphVolt.Visible = false;
                    dgv_DataGraphTemp.Visible = true;
                    dgv_DataGraphCurrent.Visible = false;
                    dgv_DataGraphPower.Visible = false;
                break;
                case "Current":
                    ccgb_Graph.Text = "Current Graph";
                    ccScrollingGraph1.SetVisibleDataSet(2);
                    dgv_DataGraphVolt.Visible = false;
                    dgv_DataGraphTemp.Visible = false;
                    dgv_DataGraphCurrent.Visible = true;
                    dgv_DataGraphPower.Visible = false;
                break;
                case "Power":
                    ccgb_Graph.Text = "Power Graph";
                    ccScrollingGraph1.SetVisibleDataSet(3);
                    dgv_DataGraphVolt.Visible = false;
                    dgv_DataGraphTemp.Visible = false;
                    dgv_DataGraphCurrent.Visible = false;
                    dgv_DataGraphPower.Visible = true;
                break;
            }
        }
        #region dgv_DataGraphVolt
        /// <summary>
        /// Commits a check box change at once, so CellEndEdit fires on the click instead of when
        /// the cell loses focus.
        /// </summary>
        private void dgv_DataGraphVolt_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgv_DataGraphVolt.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgv_DataGraphVolt.EndEdit();
            }
        }
        /// <summary>
        /// Column 0 of the edited row holds the show/hide flag for the voltage series with the same
        /// index.
        /// </summary>
        private void dgv_DataGraphVolt_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int index = dgv_DataGraphVolt.CurrentCell.RowIndex;
            ccScrollingGraph1.DataSets[0].Series[index].Visible = (bool)(dgv_DataGraphVolt[0, index].Value);
        }
        #endregion
        #region dgv_DataGraphTemp
        /// <summary>
        /// Same immediate commit as the voltage grid, for the temperature check boxes.
        /// </summary>
        private void dgv_DataGraphTemp_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgv_DataGraphTemp.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgv_DataGraphTemp.EndEdit();
            }
        }
        /// <summary>
        /// Column 0 of the row toggles the matching temperature series.
        /// </summary>
        private void dgv_DataGraphTemp_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int index = dgv_DataGraphTemp.CurrentCell.RowIndex;
            ccScrollingGraph1.DataSets[1].Series[index].Visible = (bool)(dgv_DataGraphTemp[0, index].Value);
        }
        #endregion
        #endregion        
        #region save data button
        /// <summary>
        /// Writes the graph data to CSV. Each dataset has a title line, a line of series names, a
        /// header line and then one line per sample index, with a time/value column pair for each
        /// series, followed by a blank line.
        /// </summary>
        private void btn_SaveData_Click(object sender, EventArgs e)
        {
            Stream stream;
            StreamWriter sw;
            // Only voltage and temperature are saved by default. Device index 0 adds current and
            // power, matching the datasets that dataLogging fills for that device.
            int graphCount = 2;
            string[] graphDataSetNames = { "Voltage Data", "Temperature Data", 
                "Current Data", "Power Data"};
            int count;
            string xUnits;
            string yUnits;
            string yLabel;

            // Turns polling off first so no samples are added while the file is being written.
            if (polling)
                offToolStripMenuItem.PerformClick();

            // The data check looks only at voltage series 0, which is the first point added on
            // each sample.
            if (ccScrollingGraph1.DataSets[0].Series[0].Data.Count == 0)
            {
                txt_Status.Text += "No Data to Save\r\n";
                return;
            }

            saveFileDialog1.Filter = "CSV File | *.csv";
            saveFileDialog1.DefaultExt = "csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (IsFileLocked())
                {
                    return;
                }

                if ((stream = saveFileDialog1.OpenFile()) != null)
                {
                    // The file is written in the system's default ANSI code page instead of UTF-8.
                    sw = new StreamWriter(stream, Encoding.Default);
                    if (cb_Device.SelectedIndex == 0)
                    {
                        graphCount = 4;
                    }

                    for (int graph = 0; graph < graphCount; graph++)
                    {
                        sw.WriteLine(graphDataSetNames[graph]);

                        count = ccScrollingGraph1.DataSets[graph].seriesList.Count;

                        // The voltage dataset is cut to numChannels series, so series for channels
                        // that are not in use are left out.
                        if (graph == 0)
                        {
                            count = numChannels;
                        }
                        // The row count comes from series 0 of each dataset. A series with fewer
                        // points (a sample that failed partway) gets empty cells on the rows past
                        // its last point.
                        int dataCount = ccScrollingGraph1.DataSets[graph].Series[0].Data.Count;
                        xUnits = ccScrollingGraph1.DataSets[graph].xAxisUnits;
                        yUnits = ccScrollingGraph1.DataSets[graph].yAxisUnits;
                        yLabel = ccScrollingGraph1.DataSets[graph].yAxisLabel;
                        // Each name is followed by two commas, so it sits above the first column
                        // of its time/value pair.
                        for (int i = 0; i < count; i++)
                        {
                            sw.Write(ccScrollingGraph1.DataSets[graph].Series[i].Name + ",,");
                        }
                        sw.WriteLine();
                        for (int i = 0; i < count; i++)
                        {
                            sw.Write("Time(" + xUnits + ")," + yLabel + '(' + yUnits + "),");
                        }
                        sw.WriteLine();
                        for (int j = 0; j < dataCount; j++)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                // A series that is shorter than series 0 gets an empty pair on the
                                // rows past its end, which keeps later columns aligned.
                                if (j >= ccScrollingGraph1.DataSets[graph].Series[i].Data.Count)
                                {
                                    sw.Write(",,");
                                    continue;
                                }
                                sw.Write(ccScrollingGraph1.DataSets[graph].Series[i].Data[j].time + ",");
                                sw.Write(ccScrollingGraph1.DataSets[graph].Series[i].Data[j].value + ",");
                            }
                            sw.WriteLine();
                        }
                        sw.WriteLine();
                    }
                    sw.Flush();
                    sw.Close();
                    txt_Status.Text += "Save Data Log Complete\r\n";
                }
                else
                {
                    txt_Status.Text += "Save Data Log Failed!\r\n";
                }
            }
        }
        #endregion
        #endregion
        #region status tab
        /// <summary>
        /// Reads the status tab on request. Like the other read buttons, it stops with "Device not
        /// found." when the adapter is absent.
        /// </summary>
        private void btn_ReadStatus_Click(object sender, EventArgs e)
        {
            bool error = false;
            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            // StatusTabRead returns true on failure, the same convention as dataLogging.
            error = StatusTabRead();
            if (error)
            {
                txt_Status.Text += "Read Status Failed!\r\n";
            }
            else
            {
                txt_Status.Text += "Status Tab Read\r\n";
            }
        }
        #endregion
    }
    #pragma warning restore 1591

}
