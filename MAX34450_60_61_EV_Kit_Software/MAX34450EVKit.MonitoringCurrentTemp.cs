/*
 * Event handlers for the monitoring tab turn edits in the current and temperature grids, and
 * changes to the watchdog and power-good controls, into two-byte register writes. Online, each
 * write goes over I2C through the DS3900H adapter to slaveAddress. Offline, it goes through
 * offline.SaveToOffline, keyed by cb_Device.SelectedIndex and a page number. Grid handlers first
 * write the sensor's page to the PAGE register, then write the limit or config register. Most
 * settings handlers do a read-modify-write of MFR_WATCHDOG_CONFIG so that unrelated bits survive.
 * Every handler appends its outcome to txt_Status, and the settings handlers do nothing while the
 * reading flag is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using DS3900HID;
using CustomClasses;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        /// <summary>
        /// Chooses the action from the edited column's header text, so renaming a column header
        /// silently disables its branch. Each branch ORs its I/O results into one failed flag, so a
        /// failed page select also marks the later register write as failed.
        /// </summary>
        private void dgv_MonCurrent_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string value = "0.00";
            string message;
            decimal realValue;
            short hexValue;

            bool failed = false;
            Byte[] data = new Byte[2];
            string rbuf = "current";

            Int16 config16;
            Byte command = 0;
            // Offline, this page number is passed by ref to every SaveToOffline call, so writes
            // land on the current-sensor page without any PAGE register write.
            Byte offlinePage = (Byte)MAX34450.CURRENT_SENSOR;

            if (online)
            {
                // Online with no adapter, the handler returns before touching the grid, so the
                // edited cell keeps the user's raw text and no error text is set.
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found." + "\r\n";
                    return;
                }
                data[0] = (Byte)MAX34450.CURRENT_SENSOR;
                // Plain assignment rather than |= because this is the first I/O in the handler;
                // the PAGE write sends only one byte, data[0].
                failed = !DS3900H.I2CPacketWrite(slaveAddress, 1, (byte)MAX34450.PAGE, data);
            }

            if (dgv_MonCurrent.Columns[e.ColumnIndex].HeaderText == "Sense Resistor (mΩ)")
            {
                // The value comes from column 1 of the SR row, not from e.ColumnIndex, so this
                // branch always acts on that single sense-resistor cell.
                value = dgv_MonCurrent[1, (int)MON_CURRENT.SR].Value.ToString();
                message = ValidateData(value, "mOhms");
                if (message == "Valid")
                {
                    if (dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ErrorText != String.Empty)
                    {
                        dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ErrorText = String.Empty;
                    }
                    realValue = Convert.ToDecimal(value);
                    // Display is rounded to one decimal, but the value written keeps the full
                    // precision entered. For example, 2.54 shows as 2.5 and is written as 2540.
                    dgv_MonCurrent[e.ColumnIndex, e.RowIndex].Value = realValue.ToString("F1");
                    // Scales milliohms by 1000. For example, 2.5 mΩ gives 2500 = 0x09C4, so
                    // data[1] = 0x09 and data[0] = 0xC4. The low byte goes first in the buffer,
                    // and only the low 16 bits of the int are sent.
                    realValue = realValue * 1000;
                    data[1] = (Byte)((int)realValue >> 8);
                    data[0] = (Byte)((int)realValue);

                    // If the adapter has disappeared since the page select, even an online session
                    // falls through to the offline store here.
                    if (online && DS3900H.DS3900HPresent())
                    {
                        failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.IOUT_CAL_GAIN, data);
                    }
                    else
                    {
                        // The offline result is ORed in without negation, so SaveToOffline
                        // returning true counts as failure. The I2C calls return true on success
                        // and are negated.
                        failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.IOUT_CAL_GAIN, (int)realValue);
                    }

                    // The prefix is appended before the success or failure text, so both kinds of
                    // message are tagged when offline.
                    if (!online) txt_Status.Text += "OFFLINE: ";

                    if (failed)
                    {
                        txt_Status.Text += "Iout Cal Gain(38h) Write Failed!\r\n";
                    }
                    else
                    {
                        // On success, the tooltip records the raw register word actually sent,
                        // such as "09C4h".
                        dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ToolTipText = ((int)realValue).ToString("X4") + "h";
                        txt_Status.Text += string.Format("{0:X}h written to Iout Cal Gain(38h) for Current Sensor\r\n", ((int)realValue).ToString("X4"));
                    }
                }
                else
                {
                    dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ErrorText = message;
                    dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ToolTipText = String.Empty;
                }
            }
            else if (dgv_MonCurrent.Columns[e.ColumnIndex].HeaderText == "Enable")
            {
                // Ticking Enable makes the OC Fault cell on the SR row editable and writes the
                // maximum positive limit 0x7FFF. At 1 mA per count, that shows as 32.767 A.
                if ((bool)dgv_MonCurrent[e.ColumnIndex, e.RowIndex].Value)
                {
                    dgv_MonCurrent[(int)MON_CURRENT.OC_FAULT, (int)MON_CURRENT.SR].ReadOnly = false;
                    dgv_MonCurrent[(int)MON_CURRENT.OC_FAULT, (int)MON_CURRENT.SR].Style.BackColor = Color.Empty;

                    dgv_MonCurrent[(int)MON_CURRENT.OC_FAULT, (int)MON_CURRENT.SR].Value = (0x7FFF * 0.001m).ToString("F3");

                    data[1] = (Byte)(0x7FFF >> 8);
                    // unchecked is required because a constant cast of 0x7FFF to Byte would
                    // otherwise fail to compile; it truncates to 0xFF.
                    data[0] = unchecked((Byte)(0x7FFF));
                    hexValue = 0x7FFF;

                    if (online && DS3900H.DS3900HPresent())
                    {
                        failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.IOUT_OC_FAULT_LIMIT, data);
                    }
                    else
                    {
                        failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.IOUT_OC_FAULT_LIMIT, hexValue);
                    }

                    if (!online) txt_Status.Text += "OFFLINE: ";

                    if (failed)
                    {
                        txt_Status.Text += "Write to OC Fault(4Ah) Failed!\r\n";
                    }
                    else
                    {
                        // Both the OC Fault cell and the Enable cell get the same "7FFFh" tooltip,
                        // so either one shows the word last written.
                        dgv_MonCurrent[(int)MON_CURRENT.OC_FAULT, (int)MON_CURRENT.SR].ToolTipText = hexValue.ToString("X4") + "h";

                        dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ToolTipText = hexValue.ToString("X4") + "h";

                        txt_Status.Text += string.Format("{0:X}h written to OC Fault(4Ah) for Current Sensor\r\n", hexValue.ToString("X4"));
                    }
                }
                else
                {
                    // Unticking shows -0.001 A, which is the value of 0xFFFF read as a signed
                    // 16-bit count at 1 mA per count. It also locks the OC Fault cell and greys it
                    // out, matching the FFFFh written below.
                    dgv_MonCurrent[(int)MON_CURRENT.OC_FAULT, (int)MON_CURRENT.SR].Value = (-0x0001 * 0.001m).ToString("F3");
                    dgv_MonCurrent[(int)MON_CURRENT.OC_FAULT, (int)MON_CURRENT.SR].ReadOnly = true;
                    dgv_MonCurrent[(int)MON_CURRENT.OC_FAULT, (int)MON_CURRENT.SR].Style.BackColor = Color.Gainsboro;

                    data[1] = 0xFF;
                    data[0] = 0xFF;

                    if (online && DS3900H.DS3900HPresent())
                    {
                        failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.IOUT_OC_FAULT_LIMIT, data);
                    }
                    else
                    {
                        // Passes the int literal 0xFFFF (65535) to the offline store, while the
                        // enable path passes the Int16 hexValue.
                        failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.IOUT_OC_FAULT_LIMIT, 0xFFFF);
                    }

                    if (!online) txt_Status.Text += "OFFLINE: ";

                    if (failed)
                    {
                        txt_Status.Text += "Write to OC Fault(4Ah) to disable Current Sensor Failed!\r\n";
                    }
                    else
                    {
                        dgv_MonCurrent[(int)MON_CURRENT.OC_FAULT, (int)MON_CURRENT.SR].ToolTipText = "FFFFh";

                        dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ToolTipText = "FFFFh";

                        txt_Status.Text += "FFFFh written to OC Fault(4Ah) to disable current sensor\r\n";
                    }
                }
            }
            else if (dgv_MonCurrent.Columns[e.ColumnIndex].HeaderText == "Fault Response")
            {
                // Reads the current Fault Response word first so that only the bits touched by the
                // switch change and all other bits go back unchanged.
                if (online && DS3900H.DS3900HPresent())
                {
                    failed |= !DS3900H.I2CPacketRead( slaveAddress, 2, (Byte)MAX34450.IOUT_OC_FAULT_RESPONSE, ref data);
                }
                else
                {
                    // Offline reads fill data from the stored page. As with the save calls, a true
                    // return is treated as failure.
                    failed |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, (Byte)MAX34450.IOUT_OC_FAULT_RESPONSE, ref data);
                }

                // The switch edits only the high byte. Bits 1:0 of data[1] are register bits 9:8,
                // reported as rbuf, and 0x80 is register bit 15. "No Action" clears bits 1:0 but
                // leaves bit 15 as it was. The other three choices set bit 15. For example, a high
                // byte of 0x00 becomes 0x82 with "Retry", or 0x81 with "Shut Down".
                switch( dgv_MonCurrent[e.ColumnIndex, e.RowIndex].Value.ToString())
                {
                    case "No Action":
                        data[1] &= 0xFC;
                        rbuf = "00";
                        break;
                    case "Keep Operating":
                        data[1] |= 0x83;
                        rbuf = "11";
                        break;
                    case "Shut Down":
                        data[1] |= 0x81;
                        data[1] &= 0xFD;
                        rbuf = "01";
                        break;
                    case "Retry":
                        data[1] |= 0x82;
                        data[1] &= 0xFE;
                        rbuf = "10";
                        break;
                    // An unrecognised choice writes back the word just read, and the status line
                    // then reports "current" instead of two bits.
                    default: //leave rbuf as value
                        break;
                }
                // Rebuilds the 16-bit word from the two bytes, low byte in data[0]. A word with
                // bit 15 set becomes a negative Int16, but ToString("X4") still prints it as, for
                // example, 8200.
                config16 = (Int16)((data[1] << 8) + data[0]);

                if (online && DS3900H.DS3900HPresent())
                {
                    failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.IOUT_OC_FAULT_RESPONSE, data);
                }
                else
                {
                    failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.IOUT_OC_FAULT_RESPONSE, config16);
                }

                if (!online) txt_Status.Text += "OFFLINE: ";

                if (failed)
                {
                    txt_Status.Text += "Write to Fault Response(D9h) Failed!\r\n";
                }
                else
                {
                    dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ToolTipText = config16.ToString("X4") + "h";
                    txt_Status.Text += string.Format("Fault Response(D9h) B[9:8] = {0} for Current Sensor\r\n", rbuf);
                }
            }
            else if ((dgv_MonCurrent.Columns[e.ColumnIndex].HeaderText == "OC Warn (A)") || (dgv_MonCurrent.Columns[e.ColumnIndex].HeaderText == "OC Fault (A)"))
            {
                // OC Warn and OC Fault share one path. The only difference is the command and
                // label chosen by column index below.
                value = (string)dgv_MonCurrent[e.ColumnIndex, e.RowIndex].Value;
                message = ValidateData(value, "amps");
                if (message == "Valid")
                {
                    if (dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ErrorText != String.Empty)
                    {
                        dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ErrorText = String.Empty;
                    }
                    // Convert.ToDecimal runs only after ValidateData has returned "Valid".
                    // Otherwise the cell gets the error text and an empty tooltip, and nothing is
                    // written.
                    realValue = Convert.ToDecimal(value);
                    dgv_MonCurrent[e.ColumnIndex, e.RowIndex].Value = realValue.ToString("F3");
                    // Uses 1 mA per count, and the cast drops any fraction below 1 mA. For
                    // example, 1.5 A gives 1500 = 0x05DC, and 1.2345 A gives 1234. A
                    // decimal-to-Int16 cast throws OverflowException for results outside
                    // -32768..32767.
                    hexValue = (Int16)(realValue * 1000);
                    // The arithmetic shift keeps the sign for negative counts. For example, -0.5 A
                    // is -500 = 0xFE0C, giving data[1] = 0xFE and data[0] = 0x0C.
                    data[1] = (Byte)(hexValue >> 8);
                    data[0] = (Byte)hexValue;

                    // If the column index matches neither enum value, command stays 0 and rbuf
                    // stays "current".
                    switch (e.ColumnIndex)
                    {
                        case (int)MON_CURRENT.OC_WARN:
                            command = (Byte)MAX34450.IOUT_OC_WARN_LIMIT;
                            rbuf = "OC Warn(46h)";
                            break;
                        case (int)MON_CURRENT.OC_FAULT:
                            command = (Byte)MAX34450.IOUT_OC_FAULT_LIMIT;
                            rbuf = "OC Fault(4A)";
                            break;
                    }//end switch

                    // Runs after the edited cell has been reformatted and before the write, so it
                    // sees the normalised text of both the fault and warn cells on this row.
                    CompareValues(dgv_MonCurrent, "OC Fault", "OC Warn", (int)MON_CURRENT.OC_FAULT, (int)MON_CURRENT.OC_WARN, e.RowIndex);

                    if (online && DS3900H.DS3900HPresent())
                    {
                        failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, command, data);
                    }
                    else
                    {
                        failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, command, hexValue);
                    }

                    if (!online) txt_Status.Text += "OFFLINE: ";

                    if (failed)
                    {
                        txt_Status.Text += string.Format("Write to {0} Failed!\r\n", rbuf);
                    }
                    else
                    {
                        // The tooltip holds the hex word actually sent. The status line uses the
                        // label chosen in the switch.
                        dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ToolTipText = hexValue.ToString("X4") + "h";
                        txt_Status.Text += string.Format("{0:X}h written to {1} for Current Sensor\r\n", hexValue.ToString("X4"), rbuf);
                    }
                }
                else
                {
                    dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ErrorText = message;
                    dgv_MonCurrent[e.ColumnIndex, e.RowIndex].ToolTipText = String.Empty;
                }
            }
        }

        /// <summary>
        /// Committing combo-box and check-box edits as soon as they become dirty makes CellEndEdit
        /// fire immediately, so the write happens on the click or selection and not when the user
        /// leaves the cell.
        /// </summary>
        private void dgv_MonCurrent_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgv_MonCurrent.CurrentCell is DataGridViewComboBoxCell || this.dgv_MonCurrent.CurrentCell is DataGridViewCheckBoxCell)
                dgv_MonCurrent.EndEdit();
        }

        private void dgv_MonCurrent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the drop-down on the first click. Without this, a combo-box cell needs one
            // click to select and another to edit.
            if (dgv_MonCurrent.CurrentCell is DataGridViewComboBoxCell && !dgv_MonCurrent.ReadOnly)
            {
                // Begin editing and show drop-down list immediately
                dgv_MonCurrent.BeginEdit(true);
                // EditingControl exists only after BeginEdit, which is why BeginEdit is called
                // first. For a combo-box cell it is the hosted ComboBox.
                ComboBox cb = (ComboBox)dgv_MonCurrent.EditingControl;
                cb.DroppedDown = true;
            }
        }

        /// <summary>
        /// Same dispatch-by-header pattern as the current grid, but each grid row is its own
        /// temperature sensor with its own page.
        /// </summary>
        private void dgv_MonTemp_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string value = "0.00";
            string message;
            decimal realValue;
            short hexValue;

            bool failed = false;
            Byte[] data = new Byte[2];
            string rbuf = "Temperature";

            Int16 config16;
            Byte command = 0;
            Byte offlinePage = 0;

            // Device index 2 uses a different base page, so row 0 maps to that device's channel 1
            // and each later row adds one page.
            if (cb_Device.SelectedIndex == 2)
                offlinePage = (Byte)(e.RowIndex + (int)MAX34450.TEMP_SENSOR_BASE);  //ch1 for 34461 is 17(11h)  
            else
                offlinePage = (Byte)(e.RowIndex + (int)MAX34450.TEMP_SENSOR_BASEX); //ch1 for 34450,34460 is 13(Dh)

            if (online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found." + "\r\n";
                    return;
                }
                // Online, the row's page number is written to PAGE, so the register writes that
                // follow hit this row's sensor. Offline, the same number is the page key.
                data[0] = offlinePage;
                failed |= !DS3900H.I2CPacketWrite( slaveAddress, 1, (Byte)MAX34450.PAGE, data);
            }

            if (dgv_MonTemp.Columns[e.ColumnIndex].HeaderText == "Enable")
            {
                if ((bool)dgv_MonTemp[e.ColumnIndex, e.RowIndex].Value)
                {
                    // Row indices of dgv_MonTemp, dgv_DataGraphTemp and the series of DataSets[1]
                    // must line up, because the same e.RowIndex is used for all three.
                    dgv_DataGraphTemp[0, e.RowIndex].Value = true;

                    ccScrollingGraph1.DataSets[1].Series[e.RowIndex].Visible = true;

                    // Writes 0x8000, bit 15 only, without reading first, so enabling replaces the
                    // whole TSENSOR_CONFIG word. Disabling writes 0x0000.
                    data[1] = 0x80;
                    data[0] = 0x00;
                    // 0x8000 wraps to a negative Int16 here, but the tooltip still prints "8000h".
                    config16 = (Int16)((data[1] << 8) + data[0]);

                    if (online && DS3900H.DS3900HPresent())
                    {
                        failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.TSENSOR_CONFIG, data);
                    }
                    else
                    {
                        failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.TSENSOR_CONFIG, config16);
                    }
                    rbuf = "1";
                }
                else
                {
                    dgv_DataGraphTemp[0, e.RowIndex].Value = false;

                    ccScrollingGraph1.DataSets[1].Series[e.RowIndex].Visible = false;

                    data[1] = 0x00;
                    data[0] = 0x00;
                    config16 = (Int16)((data[1] << 8) + data[0]);

                    if (online && DS3900H.DS3900HPresent())
                    {
                        failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.TSENSOR_CONFIG, data);
                    }
                    else
                    {
                        failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.TSENSOR_CONFIG, config16);
                    }

                    rbuf = "0";
                }
                if (!online) txt_Status.Text += "OFFLINE: ";

                if (failed)
                {
                    txt_Status.Text += "Write to Temp sensor config(F0h) Failed!\r\n";
                }
                else
                {
                    dgv_MonTemp[e.ColumnIndex, e.RowIndex].ToolTipText = config16.ToString("X4") + "h";

                    txt_Status.Text += string.Format("Temperature sensor config(F0h) Bit15 = {0}\r\n", rbuf);
                }
            }
            else if ((dgv_MonTemp.Columns[e.ColumnIndex].HeaderText == "OT Warn (°C)") || (dgv_MonTemp.Columns[e.ColumnIndex].HeaderText == "OT Fault (°C)"))
            {
                // This branch takes no action unless ValidateData with "celsius" returns "Valid".
                value = (string)dgv_MonTemp[e.ColumnIndex, e.RowIndex].Value;
                message = ValidateData(value, "celsius");
                if (message == "Valid")
                {
                    if (dgv_MonTemp[e.ColumnIndex, e.RowIndex].ErrorText != String.Empty)
                    {
                        dgv_MonTemp[e.ColumnIndex, e.RowIndex].ErrorText = String.Empty;
                    }
                    realValue = Convert.ToDecimal(value);
                    dgv_MonTemp[e.ColumnIndex, e.RowIndex].Value = realValue.ToString("F2");
                    // Uses 0.01 °C per count. For example, 85.5 °C gives 8550 = 0x2166, and -10 °C
                    // gives -1000 = 0xFC18, so data[1] = 0xFC and data[0] = 0x18. The fraction
                    // below 0.01 °C is dropped, and values outside the Int16 range make the cast
                    // throw.
                    hexValue = (Int16)(realValue * 100);
                    data[1] = (Byte)(hexValue >> 8);
                    data[0] = (Byte)hexValue;
                    switch (e.ColumnIndex)
                    {
                        case (int)MON_TEMP.OT_WARN:
                            command = (Byte)MAX34450.OT_WARN_LIMIT;
                            rbuf = "OT Warn(51h)";
                            break;
                        case (int)MON_TEMP.OT_FAULT:
                            command = (Byte)MAX34450.OT_FAULT_LIMIT;
                            rbuf = "OT Fault(4Fh)";
                            break;
                    }//end switch

                    // Called after the cell text has been reformatted to two decimals, with the OT
                    // column indices and this row.
                    CompareValues(dgv_MonTemp, "OT Fault", "OT Warn", (int)MON_TEMP.OT_FAULT, (int)MON_TEMP.OT_WARN, e.RowIndex);

                    if (online && DS3900H.DS3900HPresent())
                    {
                        failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, command, data);
                    }
                    else
                    {
                        // The offline write uses the per-row offlinePage computed at the top, not
                        // a fixed page.
                        failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, command, hexValue);
                    }

                    if (!online) txt_Status.Text += "OFFLINE: ";

                    if (failed)
                    {
                        txt_Status.Text += "Temperature Write Failed!\r\n";
                    }
                    else
                    {
                        dgv_MonTemp[e.ColumnIndex, e.RowIndex].ToolTipText = hexValue.ToString("X4") + "h";
                        txt_Status.Text += string.Format("{0:X}h written to {1} for Temp Sensor\r\n", hexValue.ToString("X4"), rbuf);
                    }
                }
                else
                {
                    dgv_MonTemp[e.ColumnIndex, e.RowIndex].ErrorText = message;
                    dgv_MonTemp[e.ColumnIndex, e.RowIndex].ToolTipText = String.Empty;
                }
            }
        }

        /// <summary>
        /// Same immediate commit as the current grid, so toggling Enable writes TSENSOR_CONFIG at
        /// once.
        /// </summary>
        private void dgv_MonTemp_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgv_MonTemp.CurrentCell is DataGridViewComboBoxCell || this.dgv_MonTemp.CurrentCell is DataGridViewCheckBoxCell)
                dgv_MonTemp.EndEdit();
        }

        private void btn_ReadMonitoring_Click(object sender, EventArgs e)
        {
            ReadMonitoringTab();
        }

        /// <summary>
        /// Does nothing while reading is set, so loading values into the control does not write
        /// them back. Unlike the watchdog handlers, this one selects the SETTINGS page before
        /// writing.
        /// </summary>
        private void ud_PGDelay_ValueChanged(object sender, EventArgs e)
        {
            bool failed = false;
            Byte[] data = new Byte[2];
            Int16 hexValue;

            Byte offlinePage = (Byte)MAX34450.SETTINGS;

            if (reading)
            {
                return;
            }

            if (online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found." + "\r\n";
                    return;
                }

                data[0] = (Byte)MAX34450.SETTINGS;
                failed |= !DS3900H.I2CPacketWrite( slaveAddress, 1, (Byte)MAX34450.PAGE, data);
            }

            // Scales the up-down value by 5 and writes the whole word with no read first. For
            // example, 10 gives 50 = 0x0032; a fractional input is truncated by the cast.
            hexValue = (Int16)(ud_PGDelay.Value * 5);
            data[1] = (Byte)(hexValue >> 8);
            data[0] = (Byte)hexValue;

            if (online && DS3900H.DS3900HPresent())
            {
                failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.MFR_PG_DELAY, data);
            }
            else
            {
                failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.MFR_PG_DELAY, hexValue);
            }

            if (!online) txt_Status.Text += "OFFLINE: ";

            if (failed)
            {
                txt_Status.Text += "Write to MFR_PG_DELAY(DBh) Failed!\r\n";
            }
            else
            {
                txt_Status.Text += string.Format("{0:X}h written to MFR_PG_DELAY(DBh)\r\n", hexValue.ToString("X4"));
            }
        }

        /// <summary>
        /// Read-modify-write of bit 0 of MFR_WATCHDOG_CONFIG. The read gets the current word from
        /// the device or the offline store, and only that bit is changed.
        /// </summary>
        private void chk_WDEnable_CheckedChanged(object sender, EventArgs e)
        {
            bool failed = false;
            Byte[] data = new Byte[2];

            string rbuf = "00";

            Int16 config16;

            Byte offlinePage = (Byte)MAX34450.SETTINGS;

            if (reading)
            {
                return;
            }

            if (online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found." + "\r\n";
                    return;
                }

                // No PAGE write precedes this read online; offlinePage is used only by the offline
                // calls.
                failed |= !DS3900H.I2CPacketRead( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, ref data);
            }
            else
            {
                failed |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, ref data);
            }

            if (chk_WDEnable.Checked)
            {
                // Bit 0 is in the low byte. For example, 0x12 becomes 0x13 when checked, and 0x13
                // becomes 0x12 when unchecked.
                data[0] |= 0x01;
                rbuf = "1";
            }
            else
            {
                data[0] &= 0xFE;
                rbuf = "0";
            }
           
            config16 = (Int16)((data[1] << 8) + data[0]);

            if (online && DS3900H.DS3900HPresent())
            {
                failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, data);
            }
            else
            {
                failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, config16);
            }

            if (!online) txt_Status.Text += "OFFLINE: ";

            if (failed)
            {
                txt_Status.Text += "Write to MFR_WATCHDOG_CONFIG(FDh) failed!\r\n";
            }
            else
            {
                txt_Status.Text += string.Format("MFR_WATCHDOG_CONFIG B[0] = {0}\r\n", rbuf);
            }
        }

        /// <summary>
        /// Pulses the watchdog reset by setting bit 2 of the low byte in a read-modify-write. There
        /// is no offline branch and no reading guard, so it always needs the adapter.
        /// </summary>
        private void btn_RESETWD_Click(object sender, EventArgs e)
        {
            bool failed = false;
            Byte[] data = new Byte[2];

            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found." + "\r\n";
                return;
            }

            failed |= !DS3900H.I2CPacketRead( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, ref data);
            data[0] |= 0x04;
            // The word written back is whatever was read, plus bit 2. All other watchdog settings
            // keep their current values.
            failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, data);

            if (failed)
            {
                txt_Status.Text += "Write to MFR_WATCHDOG_CONFIG(FDh) failed!\r\n";
            }
            else
            {
                txt_Status.Text += "Watchdog Reset\r\n";
            }
        }

        /// <summary>
        /// Stores the startup choice in register bits 15:13, which are bits 7:5 of the high byte.
        /// </summary>
        private void cb_Startup_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool failed = false;
            Byte[] data = new Byte[2];

            Int16 config16;

            Byte offlinePage = (Byte)MAX34450.SETTINGS;

            if (reading)
            {
                return;
            }

            if (online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found." + "\r\n";
                    return;
                }

                failed |= !DS3900H.I2CPacketRead( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, ref data);
            }
            else
            {
                failed |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, ref data);
            }

            // Clears bits 7:5 and then adds the index shifted into place. For example, a high byte
            // of 0xA5 with index 3 gives 0x05 + 0x60 = 0x65. Indices 0..7 fit the three-bit field.
            data[1] &= 0x1F;
            data[1] += (Byte)(cb_Startup.SelectedIndex << 5);

            config16 = (Int16)((data[1] << 8) + data[0]);

            if (online && DS3900H.DS3900HPresent())
            {
                failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, data);
            }
            else
            {
                failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, config16);
            }

            if (!online) txt_Status.Text += "OFFLINE: ";

            if (failed)
            {
                txt_Status.Text += "Write to MFR_WATCHDOG_CONFIG(FDh) failed!\r\n";
            }
            else
            {
                // Reports the raw combo index in hex as the field value, so the order of the list
                // items defines the encoding.
                txt_Status.Text += string.Format("MFR_WATCHDOG_CONFIG B[15:13] = {0}\r\n", cb_Startup.SelectedIndex.ToString("X1"));
            }
        }

        /// <summary>
        /// Stores the timeout choice in register bits 11:8, the low nibble of the high byte.
        /// </summary>
        private void cb_WDTimeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool failed = false;
            Byte[] data = new Byte[2];

            Int16 config16;

            Byte offlinePage = (Byte)MAX34450.SETTINGS;

            if (reading)
            {
                return;
            }

            if (online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found." + "\r\n";
                    return;
                }

                failed |= !DS3900H.I2CPacketRead( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, ref data);
            }
            else
            {
                failed |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, ref data);
            }

            // Clears the low nibble and then adds the index. For example, 0x37 with index 5 gives
            // 0x30 + 5 = 0x35. Indices 0..15 fit the field.
            data[1] &= 0xF0;

            data[1] += (Byte)(cb_WDTimeout.SelectedIndex);

            config16 = (Int16)((data[1] << 8) + data[0]);

            if (online && DS3900H.DS3900HPresent())
            {
                failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, data);
            }
            else
            {
                failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, config16);
            }

            if (!online) txt_Status.Text += "OFFLINE: ";

            if (failed)
            {
                txt_Status.Text += "Write to MFR_WATCHDOG_CONFIG(FDh) failed!\r\n";
            }
            else
            {
                txt_Status.Text += string.Format("MFR_WATCHDOG_CONFIG B[11:8] = {0}\r\n", cb_WDTimeout.SelectedIndex.ToString("X1"));
            }
        }

        /// <summary>
        /// Controls bit 3 of the low byte: "Out only" clears it, and any other choice sets it.
        /// </summary>
        private void rb_OutOnly_CheckedChanged(object sender, EventArgs e)
        {
            bool failed = false;
            Byte[] data = new Byte[2];

            string rbuf = "0";

            Int16 config16;

            Byte offlinePage = (Byte)MAX34450.SETTINGS;

            if (reading)
            {
                return;
            }

            if (online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found." + "\r\n";
                    return;
                }

                failed |= !DS3900H.I2CPacketRead( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, ref data);
            }
            else
            {
                failed |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, ref data);
            }

            // rb_OutOnly checked clears 0x08. For example, 0x0D becomes 0x05, and unchecked turns
            // 0x05 back into 0x0D.
            if (rb_OutOnly.Checked)
            {
                data[0] &= 0xF7;
                rbuf = "0";
            }
            else
            {
                data[0] |= 0x08;
                rbuf = "1";
            }

            config16 = (Int16)((data[1] << 8) + data[0]);

            if (online && DS3900H.DS3900HPresent())
            {
                failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, data);
            }
            else
            {
                failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, config16);
            }

            if (!online) txt_Status.Text += "OFFLINE: ";

            if (failed)
            {
                txt_Status.Text += "Write to MFR_WATCHDOG_CONFIG(FDh) failed!\r\n";
            }
            else
            {
                txt_Status.Text += string.Format("MFR_WATCHDOG_CONFIG B[3] = {0}\r\n", rbuf);
            }
        }

        /// <summary>
        /// Controls bit 1 of the low byte: rb_Ind checked clears it, and unchecked sets it.
        /// </summary>
        private void rb_Ind_CheckedChanged(object sender, EventArgs e)
        {
            bool failed = false;
            Byte[] data = new Byte[2];

            string rbuf = "0";

            Int16 config16;

            Byte offlinePage = (Byte)MAX34450.SETTINGS;

            if (reading)
            {
                return;
            }

            if (online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found." + "\r\n";
                    return;
                }

                failed |= !DS3900H.I2CPacketRead( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, ref data);
            }
            else
            {
                failed |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, ref data);
            }

            // For example, 0x03 becomes 0x01 when checked, and 0x01 becomes 0x03 when unchecked.
            // The high byte is written back unchanged.
            if (rb_Ind.Checked)
            {
                data[0] &= 0xFD;
                rbuf = "0";
            }
            else
            {
                data[0] |= 0x02;
                rbuf = "1";
            }

            config16 = (Int16)((data[1] << 8) + data[0]);

            if (online && DS3900H.DS3900HPresent())
            {
                failed |= !DS3900H.I2CPacketWrite( slaveAddress, 2, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, data);
            }
            else
            {
                failed |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, (Byte)MAX34450.MFR_WATCHDOG_CONFIG, config16);
            }

            if (!online) txt_Status.Text += "OFFLINE: ";

            if (failed)
            {
                txt_Status.Text += "Write to MFR_WATCHDOG_CONFIG(FDh) failed!\r\n";
            }
            else
            {
                txt_Status.Text += string.Format("MFR_WATCHDOG_CONFIG B[1] = {0}\r\n", rbuf);
            }
        }
    }// End of class MAX34450EVKit
}//End of namespace
