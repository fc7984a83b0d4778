/*
 * Fills the monitoring and sequencing tabs of the form from the device's registers. When online it
 * reads over I2C through the DS3900H adapter; otherwise it reads from offline.ReadOfflineData. A
 * channel's registers are reached by first writing the channel number to command 0x00 and then
 * reading that channel's commands, so each page's reads follow its page write. Two-byte values are
 * joined low byte first into a signed short, scaled by a fixed divisor, and shown in grid cells
 * with the raw hex in the tooltip. Every read ORs its failure into one error flag, and that flag
 * decides the status line appended to txt_Status.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {

        /// <summary>
        /// Reads all monitoring settings into the voltage, current and temperature grids and the
        /// watchdog controls in one pass. The current row is read only for device index 0 and the
        /// watchdog controls only for device index 1. A failure in any of the three per-row
        /// sections stops the method at once with a failed status line, so later rows and sections
        /// keep what they showed before.
        /// </summary>
        private void ReadMonitoringTab()
        {
            // Set by any failed read and never cleared, so once one read fails every later check
            // in the method sees it.
            bool error = false;
            // One buffer shared by all reads; data[0] also carries the page value into each page
            // write, and after one-byte reads only data[0] is used.
            byte[] data = new byte[2];

            short sData;

            decimal nominalVoltage = 0;

            // Only the online case is checked here; when offline, the reads below go to the
            // offline store instead.
            if (online && !this.DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }

            for (int i = 0; i < numChannels; i++)
            {
                // The channel number is written to command 0x00 as the page, selecting which
                // channel the following reads in this iteration address.
                data[0] = (byte)i;
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, data);
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 1, 0xD2, ref data);
                }
                else
                {
                    // Hardware calls are negated because they return true on success, while the
                    // result of ReadOfflineData is ORed unchanged, so a true return from it counts
                    // as a failure.
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0xD2, ref data);
                }
                // A set bit 0 in the one-byte 0xD2 value shows the channel as OFF; the sequencing
                // tab reads the same bit as its GPO mode selector.
                if ((data[0] & 0x01) != 0)
                {
                    dgv_MonVolt[1, i].Value = "OFF";
                }
                else
                {
                    dgv_MonVolt[1, i].Value = "ON";
                }
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x2A, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x2A, ref data);
                }
                // Bytes arrive low byte first and the sum is cast to short, so raw values of
                // 0x8000 and above become negative: bytes 0x34,0x12 give 0x1234 = 4660, while
                // 0xFF,0xFF give -1.
                sData = (short)((data[1] << 8) + data[0]);
                dgv_MonVolt[3, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonVolt[2, i].ToolTipText = sData.ToString("X4") + "h";
                // The 0x2A value is a fraction of full scale: raw 0x4000 = 16384, divided by
                // 32767, shows 0.500. It is overwritten by the 0xEA value before any percentage is
                // computed.
                nominalVoltage = sData / 32767M;
                dgv_MonVolt[3, i].Value = nominalVoltage.ToString("F3");
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xEA, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0xEA, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                // The 0xEA value in thousandths (raw 3300 shows 3.300) becomes the nominal voltage
                // that every percentage column of this row is measured against.
                nominalVoltage = sData / 1000M;
                dgv_MonVolt[2, i].Value = nominalVoltage.ToString("F3");
                dgv_MonVolt[2, i].ToolTipText = sData.ToString("X4") + "h";
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x44, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x44, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                decimal UVFault = sData / 1000M;
                dgv_MonVolt[4, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonVolt[4, i].Value = UVFault.ToString("F3");
                // Decimal division by zero throws, so a zero nominal shows 0% instead. Example:
                // nominal 3.300 and UV fault 2.970 give (0.9 - 1) * 100 = -10%.
                if (nominalVoltage != 0)
                {
                    dgv_MonVolt[5, i].Value = (((UVFault / nominalVoltage) - 1M) * 100M).ToString("F0") + "%";
                }
                else
                {
                    dgv_MonVolt[5, i].Value = "0%";
                }
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x43, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x43, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                decimal UVWarning = sData / 1000M;
                dgv_MonVolt[6, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonVolt[6, i].Value = UVWarning.ToString("F3");
                if (nominalVoltage != 0)
                {
                    dgv_MonVolt[7, i].Value = (((UVWarning / nominalVoltage) - 1M) * 100M).ToString("F0") + "%";
                }
                else
                {
                    dgv_MonVolt[7, i].Value = "0%";
                }

                // Runs only after both the UV warning (column 6) and UV fault (column 4) cells of
                // this row are filled, so it compares the values just read; names and column
                // numbers are passed in matching order.
                CompareValues(dgv_MonVolt, "UV Warn", "UV Fault", 6, 4, i);

                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x42, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x42, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                decimal OVWarning = sData / 1000M;
                dgv_MonVolt[8, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonVolt[8, i].Value = OVWarning.ToString("F3");
                if (nominalVoltage != 0)
                {
                    dgv_MonVolt[9, i].Value = (((OVWarning / nominalVoltage) - 1M) * 100M).ToString("F0") + "%";
                }
                else
                {
                    dgv_MonVolt[9, i].Value = "0%";
                }
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x40, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x40, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                decimal OVFault = sData / 1000M;
                dgv_MonVolt[10, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonVolt[10, i].Value = OVFault.ToString("F3");
                if (nominalVoltage != 0)
                {
                    dgv_MonVolt[11, i].Value = (((OVFault / nominalVoltage) - 1M) * 100M).ToString("F0") + "%";
                }
                else
                {
                    dgv_MonVolt[11, i].Value = "0%";
                }

                // Same kind of comparison, but with the fault name and column first, the reverse
                // of the UV call above.
                CompareValues(dgv_MonVolt, "OV Fault", "OV Warn", 10, 8, i);

                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x5E, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x5E, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                decimal pgOn = sData / 1000M;
                dgv_MonVolt[12, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonVolt[12, i].Value = pgOn.ToString("F3");
                if (nominalVoltage != 0)
                {
                    dgv_MonVolt[13, i].Value = (((pgOn / nominalVoltage) - 1M) * 100M).ToString("F0") + "%";
                }
                else
                {
                    dgv_MonVolt[13, i].Value = "0%";
                }
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x5F, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x5F, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                decimal pgOff = sData / 1000M;
                dgv_MonVolt[14, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonVolt[14, i].Value = pgOff.ToString("F3");
                if (nominalVoltage != 0)
                {
                    dgv_MonVolt[15, i].Value = (((pgOff / nominalVoltage) - 1M) * 100M).ToString("F0") + "%";
                }
                else
                {
                    dgv_MonVolt[15, i].Value = "0%";
                }

                // PG On in column 12 is passed ahead of PG Off in column 14, once both cells hold
                // this row's values.
                CompareValues(dgv_MonVolt, "PG On", "PG Off", 12, 14, i);

                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD9, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0xD9, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                dgv_MonVolt[16, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonVolt[17, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonVolt[18, i].ToolTipText = sData.ToString("X4") + "h";
                // Bits 7 and 6 of the low byte set column 16 if either is set, bits 1-0 pick the
                // fault response text, and bit 7 of the high byte sets column 18. Example: low
                // 0xC2 and high 0x80 give true, faultResponse(2), true.
                if ((data[0] & 0xC0) != 0)
                {
                    dgv_MonVolt[16, i].Value = true;
                }
                else
                {
                    dgv_MonVolt[16, i].Value = false;
                }
                dgv_MonVolt[17, i].Value = faultResponse((byte)(data[0] & 0x03));
                if ((data[1] & 0x80) != 0)
                {
                    dgv_MonVolt[18, i].Value = true;
                }
                else
                {
                    dgv_MonVolt[18, i].Value = false;
                }

                // Stale error marks on columns 2 to 15 of this row are cleared only while every
                // read so far has succeeded.
                if (!error)
                {
                    for (int j = 2; j < 16; j++)
                    {
                        if (dgv_MonVolt[j, i].ErrorText != String.Empty)
                        {
                            dgv_MonVolt[j, i].ErrorText = String.Empty;
                        }
                    }
                }
                else
                {
                    if (!online)
                    {
                        txt_Status.Text += "OFFLINE: ";
                    }
                    txt_Status.Text += "Read Monitoring Tab Failed!\r\n";
                    // Returning here leaves later channels, the PG delay, the current row, the
                    // temperature rows and the watchdog controls unread.
                    return;
                }
            }

            // No page write comes before this read, so online it goes to the page last selected in
            // the loop; the offline store is asked for page 0xFF.
            if (online && this.DS3900H.DS3900HPresent())
            {
                error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xDB, ref data);
            }
            else
            {
                error |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0xff, 0xDB, ref data);
            }
            sData = (short)((data[1] << 8) + data[0]);
            // Raw units are fifths, so raw 500 shows 100. Any result outside 0 to 6553 shows 0
            // instead, including negative raw values and raw 32767 (6553.4).
            decimal pgDelay = sData / 5M;
            if ((pgDelay >= 0) && (pgDelay <= 6553))
            {
                ud_PGDelay.Value = pgDelay;
            }
            else
            {
                ud_PGDelay.Value = 0;
            }

            // Only device index 0 has the current row, reached through page 12.
            if (cb_Device.SelectedIndex == 0)
            {
                data[0] = 12;
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, data);
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x38, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, 12, 0x38, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                dgv_MonCurrent[1, 0].ToolTipText = sData.ToString("X4") + "h";
                // Thousandths: raw 1500 shows 1.500, the same scaling as the two limit cells
                // below.
                dgv_MonCurrent[1, 0].Value = (sData / 1000M).ToString("F3");
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x46, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, 12, 0x46, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                dgv_MonCurrent[3, 0].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonCurrent[3, 0].Value = (sData / 1000M).ToString("F3");
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x4A, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, 12, 0x4A, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                dgv_MonCurrent[4, 0].ToolTipText = sData.ToString("X4") + "h";
                // The 0x4A raw value also drives the enable box in column 2, so both cells share
                // its hex tooltip.
                dgv_MonCurrent[2, 0].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonCurrent[4, 0].Value = (sData / 1000M).ToString("F3");
                // A negative raw limit is shown as the enable box cleared and the limit cell
                // greyed and locked. A zero or positive limit sets the box and unlocks and
                // ungreys the cell.
                if (sData < 0)
                {
                    dgv_MonCurrent[2, 0].Value = false;
                    dgv_MonCurrent[4, 0].Style.BackColor = Color.Gainsboro;
                    dgv_MonCurrent[4, 0].ReadOnly = true;
                }
                else
                {
                    dgv_MonCurrent[2, 0].Value = true;
                    dgv_MonCurrent[4, 0].Style.BackColor = Color.Empty;
                    dgv_MonCurrent[4, 0].ReadOnly = false;
                }

                // Compares the OC fault in column 4 against the OC warning in column 3 of the
                // single current row, after the enable state above has been set.
                CompareValues(dgv_MonCurrent, "OC Fault", "OC Warn", 4, 3, 0);
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD9, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, 12, 0xD9, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                dgv_MonCurrent[5, 0].ToolTipText = sData.ToString("X4") + "h";
                // Unlike the voltage rows, the current row's fault response comes from bits 1-0 of
                // the high byte of 0xD9.
                dgv_MonCurrent[5, 0].Value = faultResponse((byte)(data[1] & 0x03));
                if (!error)
                {
                    // Clears error marks on columns 1 to 4 of the single current row only if no
                    // read has failed.
                    for (int i = 1; i < 5; i++)
                    {
                        if (dgv_MonCurrent[i, 0].ErrorText != String.Empty)
                        {
                            dgv_MonCurrent[i, 0].ErrorText = String.Empty;
                        }
                    }
                }
                else
                {
                    if (!online)
                    {
                        txt_Status.Text += "OFFLINE: ";
                    }
                    txt_Status.Text += "Read Monitoring Tab Failed!\r\n";
                    return;
                }
            }

            byte tempNum;
            // There are five temperature rows. Device index 2 uses pages 17 to 21, and every other
            // device uses pages 13 to 17.
            for (int i = 0; i < 5; i++)
            {
                if (cb_Device.SelectedIndex == 2)
                {
                    tempNum = (byte)(i + 17);
                }
                else
                {
                    tempNum = (byte)(i + 13);
                }
                data[0] = tempNum;
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, data);
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xF0, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, tempNum, 0xF0, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                dgv_MonTemp[1, i].ToolTipText = sData.ToString("X4") + "h";
                // Bit 7 of the high byte of 0xF0 is the enable flag. It also sets the matching row
                // of the temperature graph table and whether that series in graph data set 1 is
                // visible.
                if ((data[1] & 0x80) == 0)
                {
                    dgv_MonTemp[1, i].Value = false;
                    dgv_DataGraphTemp[0, i].Value = false;
                    ccScrollingGraph1.DataSets[1].Series[i].Visible = false;
                }
                else
                {
                    dgv_MonTemp[1, i].Value = true;
                    dgv_DataGraphTemp[0, i].Value = true;
                    ccScrollingGraph1.DataSets[1].Series[i].Visible = true;
                }

                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x51, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, tempNum, 0x51, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                dgv_MonTemp[2, i].ToolTipText = sData.ToString("X4") + "h";
                // Hundredths: raw 8500 shows 85.00 and raw -1000 shows -10.00; column 3 below uses
                // the same scaling.
                dgv_MonTemp[2, i].Value = (sData / 100M).ToString("F2");
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x4F, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, tempNum, 0x4F, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                dgv_MonTemp[3, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_MonTemp[3, i].Value = (sData / 100M).ToString("F2");

                // Compares the OT fault in column 3 with the OT warning in column 2, after both
                // are filled for row i.
                CompareValues(dgv_MonTemp, "OT Fault", "OT Warn", 3, 2, i);

                if (!error)
                {
                    for (int j = 2; j < 4; j++)
                    {
                        if (dgv_MonTemp[j, i].ErrorText != String.Empty)
                        {
                            dgv_MonTemp[j, i].ErrorText = String.Empty;
                        }
                    }
                }
                else
                {
                    if (!online)
                    {
                        txt_Status.Text += "OFFLINE: ";
                    }
                    txt_Status.Text += "Read Monitoring Tab Failed!\r\n";
                    return;
                }
            }

            // Watchdog controls exist only for device index 1. Command 0xFD is read without a page
            // write online, and from page 0xFF offline.
            if (cb_Device.SelectedIndex == 1)
            {
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xFD, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0xFF, 0xFD, ref data);
                }
                if ((data[0] & 0x01) != 0)
                {
                    chk_WDEnable.Checked = true;
                }
                else
                {
                    chk_WDEnable.Checked = false;
                }
                // Each flag bit picks one button of a radio pair, and only the chosen button is
                // set here: bit 1 picks dependent over independent, and bit 3 picks output-and-MR
                // over output only.
                if ((data[0] & 0x02) != 0)
                {
                    rb_Dep.Checked = true;
                }
                else
                {
                    rb_Ind.Checked = true;
                }

                if ((data[0] & 0x08) != 0)
                {
                    rb_OutMR.Checked = true;
                }
                else
                {
                    rb_OutOnly.Checked = true;
                }
                // The low nibble of the high byte is the timeout index and bits 7-5 are the
                // startup index. Each is applied only when its list has that many items; otherwise
                // the previous selection stays. Example: high byte 0xA3 gives timeout index 3 and
                // startup index 5.
                if ((data[1] & 0x0f) < cb_WDTimeout.Items.Count)
                {
                    cb_WDTimeout.SelectedIndex = (data[1] & 0x0f);
                }
                if (((data[1] & 0xE0) >> 5) < cb_Startup.Items.Count)
                {
                    cb_Startup.SelectedIndex = (data[1] & 0xE0) >> 5;
                }
            }

            // The OFFLINE prefix is added before both the success and the failure message.
            if (!online)
            {
                txt_Status.Text += "OFFLINE: ";
            }
            if (error)
            {
                txt_Status.Text += "Read Monitoring Tab Failed!\r\n";
                return;
            }
            txt_Status.Text += "Monitoring Tab Read\r\n";
        }

        /// <summary>
        /// Reads the sequencing settings and the per-channel grid for all channels. The global
        /// settings come first because the channel loop uses cb_SeqMode and rb_Single/rb_Dual to
        /// decide which cells are editable and which get tooltips. Unlike the monitoring tab, a
        /// failed read does not stop the loop; the status line is chosen once at the end.
        /// </summary>
        private void ReadSequencingTab()
        {
            bool error = false;
            // reading stays set for the length of the read and is cleared on both ways out.
            reading = true;
            byte[] data = new byte[2];

            // When online, a missing adapter ends the read before any control is changed.
            if (online)
            {
                if (this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD1, ref data);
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
                error |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0x00, 0xD1, ref data);
            }
            // Bit 4 of the high byte of 0xD1 gives sequencing mode index 0 or 1; bit 5 of the low
            // byte below picks dual over single.
            if (((data[1] & 0x10) >> 4) < cb_SeqMode.Items.Count)
            {
                cb_SeqMode.SelectedIndex = (data[1] & 0x10) >> 4;
            }

            if ((data[0] & 0x20) != 0)
            {
                rb_Dual.Checked = true;
            }
            else
            {
                rb_Single.Checked = true;
            }

            if (online && this.DS3900H.DS3900HPresent())
            {
                error |= !DS3900H.I2CPacketRead(slaveAddress, 1, 0x02, ref data);
            }
            else
            {
                error |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0x00, 0x02, ref data);
            }
            // Bit 4 of the one-byte 0x02 value gates bits 3 and 2; when bit 4 is clear, both
            // enable boxes are cleared whatever bits 3 and 2 hold. Example: 0x18 checks operation
            // enable only, and 0x08 checks neither.
            if ((data[0] & 0x10) != 0)
            {
                if ((data[0] & 0x08) != 0)
                {
                    chk_OperationEnable.Checked = true;
                }
                else
                {
                    chk_OperationEnable.Checked = false;
                }
                if ((data[0] & 0x04) != 0)
                {
                    chk_ControlEnable.Checked = true;
                }
                else
                {
                    chk_ControlEnable.Checked = false;
                }
            }
            else
            {
                chk_ControlEnable.Checked = false;
                chk_OperationEnable.Checked = false;
            }
            if ((data[0] & 0x02) != 0)
            {
                rb_ControlHigh.Checked = true;
            }
            else
            {
                rb_ControlLow.Checked = true;
            }

            if ((data[0] & 0x01) != 0)
            {
                cb_PowerDown.SelectedIndex = 1;
            }
            else
            {
                cb_PowerDown.SelectedIndex = 0;
            }

            if (online && this.DS3900H.DS3900HPresent())
            {
                error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xDA, ref data);
            }
            else
            {
                error |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0x0, 0xDA, ref data);
            }
            short sData = (short)((data[1] << 8) + data[0]);
            // Same fifths scaling and 0 to 6553 range as the PG delay.
            decimal retryTime = sData / 5M;
            if ((retryTime >= 0) && (retryTime <= 6553))
            {
                ud_RetryTime.Value = retryTime;
            }
            else
            {
                ud_RetryTime.Value = 0;
            }

            for (int i = 0; i < numChannels; i++)
            {
                data[0] = (byte)i;
                if (online && this.DS3900H.DS3900HPresent())
                {
                    // The page write comes first; every later read in this iteration uses the same
                    // page.
                    error |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, data);
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x62, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x62, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                dgv_Seq[6, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_Seq[1, i].ToolTipText = sData.ToString("X4") + "h";
                // Column 6 shows fifths, so raw 25 shows 5.0. A zero or negative raw value marks
                // the channel as disabled: the enable box is cleared, the voltage graph row is
                // cleared, and that series in data set 0 is hidden.
                dgv_Seq[6, i].Value = (sData / 5M).ToString("F1");
                if (sData <= 0)
                {
                    dgv_Seq[1, i].Value = false;
                    dgv_Seq[6, i].Style.BackColor = Color.Gainsboro;
                    dgv_DataGraphVolt[0, i].Value = false;
                    ccScrollingGraph1.DataSets[0].Series[i].Visible = false;
                }
                else
                {
                    dgv_Seq[1, i].Value = true;
                    dgv_Seq[6, i].Style.BackColor = Color.Empty;
                    dgv_DataGraphVolt[0, i].Value = true;
                    ccScrollingGraph1.DataSets[0].Series[i].Visible = true;
                }
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 1, 0xD2, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0xD2, ref data);
                }
                dgv_Seq[2, i].ToolTipText = data[0].ToString("X2") + "h";
                // Shows the PSENConfig text for the one-byte 0xD2 value, with that byte in hex as
                // the tooltip.
                dgv_Seq[2, i].Value = PSENConfig(data[0]);

                // This loop sets the colour of columns 3 to 11, including column 6, so it decides
                // the final colour of the delay cell set above. When bit 0 is set (GPO mode), all
                // of these cells are greyed and locked. Otherwise they are unlocked, except that
                // column 4 stays locked in single mode and column 3 stays locked in sequencing
                // mode index 0, without being greyed.
                for (int j = 3; j < 12; j++)
                {
                    if ((data[0] & 0x01) != 0)
                    {
                        dgv_Seq[j, i].Style.BackColor = Color.Gainsboro;
                        dgv_Seq[j, i].ReadOnly = true;
                    }
                    else
                    {
                        dgv_Seq[j, i].Style.BackColor = Color.Empty;
                        dgv_Seq[j, i].ReadOnly = false;
                        if ((j == 4) && (rb_Single.Checked))
                        {
                            dgv_Seq[4, i].ReadOnly = true;
                        }
                        if ((j == 3) && (cb_SeqMode.SelectedIndex == 0))
                        {
                            dgv_Seq[3, i].ReadOnly = true;
                        }
                    }
                }

                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 1, 0xD3, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0xD3, ref data);
                }
                // Tooltips are set only on columns in use: column 3 in sequencing mode index 1 and
                // column 4 in dual mode.
                if (cb_SeqMode.SelectedIndex == 1)
                {
                    dgv_Seq[3, i].ToolTipText = data[0].ToString("X2") + "h";
                }
                if (rb_Dual.Checked)
                {
                    dgv_Seq[4, i].ToolTipText = data[0].ToString("X2") + "h";
                }
                // The low nibble of 0xD3 is the timeslot, shown only when the Timeslot column has
                // that many items. Bit 5 then chooses Secondary over Primary.
                if ((data[0] & 0x0F) < Timeslot.Items.Count)
                {
                    dgv_Seq[3, i].Value = (data[0] & 0x0F).ToString();
                }

                if ((data[0] & 0x20) != 0)
                {
                    dgv_Seq[4, i].Value = "Secondary";
                }
                else
                {
                    dgv_Seq[4, i].Value = "Primary";
                }
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x60, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x60, ref data);
                }

                sData = (short)((data[1] << 8) + data[0]);
                dgv_Seq[5, i].ToolTipText = sData.ToString("X4") + "h";
                // Fifths again: raw 50 shows 10.0; column 7 below uses the same scaling.
                dgv_Seq[5, i].Value = (sData / 5M).ToString("F1");
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x64, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x64, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                dgv_Seq[7, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_Seq[7, i].Value = (sData / 5M).ToString("F1");
                if (online && this.DS3900H.DS3900HPresent())
                {
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD9, ref data);
                }
                else
                {
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0xD9, ref data);
                }
                sData = (short)((data[1] << 8) + data[0]);
                dgv_Seq[8, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_Seq[9, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_Seq[10, i].ToolTipText = sData.ToString("X4") + "h";
                dgv_Seq[11, i].ToolTipText = sData.ToString("X4") + "h";
                // In this grid, 0xD9 maps as follows: bit 6 of the high byte goes to column 8, the
                // low nibble of the high byte to the alarm setting, bits 5-4 of the low byte to
                // the fault response, and bit 7 of the high byte to column 11. Example: high 0xC5
                // and low 0x20 give true, AlarmConfig(5), faultResponse(2), true.
                if ((data[1] & 0x40) != 0)
                {
                    dgv_Seq[8, i].Value = true;
                }
                else
                {
                    dgv_Seq[8, i].Value = false;
                }
                dgv_Seq[9, i].Value = AlarmConfig((byte)(data[1] & 0x0F));
                dgv_Seq[10, i].Value = faultResponse((byte)((data[0] & 0x30) >> 4));
                if ((data[1] & 0x80) != 0)
                {
                    dgv_Seq[11, i].Value = true;
                }
                else
                {
                    dgv_Seq[11, i].Value = false;
                }

                // Clears marks on columns 4 to 6 only while no read has failed. There is no early
                // return, so the remaining channels are still read after a failure.
                if (!error)
                {
                    for (int j = 4; j < 7; j++)
                    {
                        if (dgv_Seq[j, i].ErrorText != String.Empty)
                        {
                            dgv_Seq[j, i].ErrorText = String.Empty;
                        }
                    }
                }
            }

            if (!online)
            {
                txt_Status.Text += "OFFLINE: ";
            }
            if (error)
            {
                txt_Status.Text += "Read Sequencing Tab Failed!\r\n";
            }
            else
            {
                txt_Status.Text += "Sequencing Tab Read\r\n";
            }
            reading = false;
        }

        /// <summary>
        /// Maps exact 0xD2 byte values to text. Going by the listed strings, bit 0 chooses GPO over
        /// PSEN, bit 6 chooses high over low, and bit 7 chooses open drain over push-pull. Example:
        /// 0xC1 gives GPO Open Drain Force High. Any byte with other bits set, such as 0x20, falls
        /// to the default, which is the same text as 0x00.
        /// </summary>
        private string PSENConfig(byte data)
        {
            switch (data)
            {
                case 0x00:
                    return "PSEN Push-Pull Active Low";
                case 0x40:
                    return "PSEN Push-Pull Active High";
                case 0x01:
                    return "GPO Push-Pull Force Low";
                case 0x41:
                    return "GPO Push-Pull Force High";
                case 0x80:
                    return "PSEN Open Drain Active Low";
                case 0xc0:
                    return "PSEN Open Drain Active High";
                case 0x81:
                    return "GPO Open Drain Force Low";
                case 0xc1:
                    return "GPO Open Drain Force High";
                default:
                    return "PSEN Push-Pull Active Low";
            }
        }
    }
}
