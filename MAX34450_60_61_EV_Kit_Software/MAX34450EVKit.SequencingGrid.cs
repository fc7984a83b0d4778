/*
 * Turns edits in the sequencing grid dgv_Seq into register changes for the rail on the edited row,
 * and handles the switch between single and dual sequencing. When online is true, each change goes
 * through DS3900H I2C reads and writes at slaveAddress. Otherwise the same register values go to
 * the offline store for cb_Device.SelectedIndex, with the row as the page. Many branches read a
 * register, change only their own bits, write it back, log to txt_Status and put the written hex
 * value in the cell tooltip. Every device or store call ORs its result into a writeCom failure
 * flag, and a set flag stops the branch before its tooltip and success message. GPOSelected is
 * called by the Output Type branch after dgv_Seq_CellEndEdit has selected the page, and it relies
 * on that selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Resources;
using DS3900HID;
using CustomClasses;
using CustomClasses.CCGraph;

namespace MAX34450_60_61_EV_Kit_Software
{
	public partial class MAX34450EVKit : System.Windows.Forms.Form
	{
		#region Private event handlers

        #region Form and Navigation events
        
        //update value if changed in the grid
        private void dgv_Seq_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Dispatches on the edited column's header text, and exactly one branch of the if/else
            // chain runs per edit; the final else takes every header not named before it. writeCom
            // is a failure flag: I2C results are negated before being ORed in, while offline
            // results are ORed in as returned. data holds register bytes low byte first, which is
            // the order the two-byte I2C transfers use.
            string inputText = "0.00", error;
            int cellValue;
            decimal value;
            short regValue;
            bool writeCom = false;
            byte[] data = new byte[2];
            // rsText holds the text for the status log, such as a bit pattern, a 0/1 flag or a
            // register name, set by whichever branch runs.
            string rsText = "Temperature";
            // offlinePage is the row index as a byte and is the page for every offline call in
            // this method; it is passed by ref to SaveToOffline.
            byte offlinePage = (byte)e.RowIndex;
            byte command = 0;

            #region Check connection
            // If online is set and the adapter is not found, the new cell value stays in the grid
            // but nothing is written; the offline path has no such check.
            if (online)
            {
                // No DS3900HP found
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found.\r\n";
                    return;
                }
                //Select device index for read-back command
                data[0] = (byte)e.RowIndex;
                // Register 00h takes the row index as the page select, so the D2h, D3h, D9h and
                // 60h–64h accesses below reach this row's rail. Offline calls get the same row
                // through offlinePage instead.
                writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 1, 0, data));
            }
            #endregion

            //Editing channel
            if (dgv_Seq.Columns[e.ColumnIndex].HeaderText == "Channel")
            {
                // A rename only copies the new name to the other grids, the sequence frame and the
                // graph series at the same row index, and no register is touched. These views
                // therefore have to keep the same row order as dgv_Seq.
                inputText = (string)dgv_Seq[e.ColumnIndex, e.RowIndex].Value;
                dgv_DataGraphVolt[1, e.RowIndex].Value = inputText;
                dgv_StatVolt[0, e.RowIndex].Value = inputText;
                dgv_MarginVolt[0, e.RowIndex].Value = inputText;
                dgv_MonVolt[0, e.RowIndex].Value = inputText;
                ccSequenceMainFrame1.ChannelSpecsList[e.RowIndex].channelName = inputText;
                ccScrollingGraph1.DataSets[0].Series[e.RowIndex].Name = inputText;
            }
            //Enable checkbox
            else if (dgv_Seq.Columns[e.ColumnIndex].HeaderText == "Enable")
            {
                // Ticking Enable writes to the device only when the TON MAX cell (column 6) holds
                // a negative value. With a non-negative TON MAX, it just shows the series and
                // removes the grey backing. Unticking always writes.
                if ((bool)dgv_Seq[e.ColumnIndex, e.RowIndex].Value)
                {
                    dgv_DataGraphVolt[0, e.RowIndex].Value = true;
                    ccScrollingGraph1.DataSets[0].Series[e.RowIndex].Visible = true;
                    dgv_Seq[6, e.RowIndex].Style.BackColor = Color.Empty;
                    
                    // Column 6 holds TON MAX in milliseconds as text, and Convert.ToDecimal throws
                    // if that text is not a number.
                    inputText = (string)dgv_Seq[6, e.RowIndex].Value;
                    value = Convert.ToDecimal(inputText);
                    // A negative TON MAX is how a disabled rail is shown, since the unticked
                    // branch shows -0.2. Enabling replaces it with the largest positive count:
                    // 32767 counts at 5 per millisecond displays as 6553.4.
                    if (value < 0)
                    {
                        data[1] = 0x7F;
                        data[0] = 0xFF;
                        regValue = 32767;
                        dgv_Seq[6, e.RowIndex].Value = 6553.4m.ToString("F1");

                        if (online && DS3900H.DS3900HPresent())
                        {
                            // Read-modify-write of D2h. Masking with 0x7E clears bits 7 and 0 and
                            // keeps bits 6 to 1, undoing the 0x81 set by the unticked branch.
                            // Column 2 is then refreshed from the new byte through PSENConfig.
                            writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 1, 0xD2, ref data));
                            data[0] &= 0x7E;
                            writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 1, 0xD2, data));
                            dgv_Seq[2, e.RowIndex].Value = PSENConfig(data[0]);
                            // TON MAX goes out low byte first, so 32767 is sent as FFh and then
                            // 7Fh.
                            writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 2, 0x62, new byte[] { (byte)regValue, (byte)(regValue >> 8) }));
                        }
                        else
                        {
                            // Offline, TON MAX is saved before D2h is read and changed, which is
                            // the reverse of the online order; both paths end with the same two
                            // values.
                            writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0x62, regValue);
                            writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, 0xD2, ref data);
                            data[0] &= 0x7E;
                            writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD2, data[0]);
                            dgv_Seq[2, e.RowIndex].Value = PSENConfig(data[0]);
                        }

                        // The OFFLINE prefix is added before the failure check so that it also
                        // heads the failure message.
                        if(!online)
                        {
                            txt_Status.Text += "OFFLINE: ";
                        }
                        if (writeCom)
                        {
                            txt_Status.Text += "Write to TON MAX(62h) to enable power supply failed!\r\n";
                            return;
                        }
                        // The Enable cell and the TON MAX cell both get the new 62h value as their
                        // tooltip.
                        dgv_Seq[e.ColumnIndex, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                        dgv_Seq[6, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                        txt_Status.Text += string.Format("{0:X}h written to PSEN Config(D2h) for RS{1}\r\n", data[0].ToString("X2"), e.RowIndex);

                        if (!online)
                        {
                            txt_Status.Text += "OFFLINE: ";
                        }
                        txt_Status.Text += string.Format("{0:X}h written to TON MAX(62h) for RS{1}\r\n", regValue.ToString("X4"), e.RowIndex);
                        return;
                    }
                }
                else
                {
                    dgv_DataGraphVolt[0, e.RowIndex].Value = false;
                    ccScrollingGraph1.DataSets[0].Series[e.RowIndex].Visible = false;
                    dgv_Seq[6, e.RowIndex].Style.BackColor = Color.Gainsboro;
                    // A disabled rail shows -0.2 in TON MAX, which is the register value -1
                    // (FFFFh) divided by the 5 counts per millisecond used in the delay branch.
                    dgv_Seq[6, e.RowIndex].Value = (2 * -1m / 10).ToString("F1");
                    data[1] = 0xFF;
                    data[0] = 0xFF;
                    // As a short, -1 is FFFFh, so both bytes written to 62h are FFh and
                    // ToString("X4") gives FFFF.
                    regValue = -1;

                    if (online && DS3900H.DS3900HPresent())
                    {
                        writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 1, 0xD2, ref data));
                        // ORing in 0x81 turns on bits 7 and 0 of D2h and keeps the rest; these are
                        // the same two bits that the enable branch clears.
                        data[0] |= 0x81;
                        writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 1, 0xD2, data));
                        dgv_Seq[2, e.RowIndex].Value = PSENConfig(data[0]);
                        writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 2, 0x62, new byte[] { (byte)regValue, (byte)(regValue >> 8) }));
                    }
                    else
                    {
                        writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0x62, regValue);
                        writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, 0xD2, ref data);
                        data[0] |= 0x81;
                        writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD2, data[0]);
                        dgv_Seq[2, e.RowIndex].Value = PSENConfig(data[0]);
                    }

                    if (!online)
                    {
                        txt_Status.Text += "OFFLINE: ";
                    }
                    if (writeCom)
                    {
                        txt_Status.Text += "Write to TON MAX(62h) to disable power supply failed!\r\n";
                        return;
                    }
                    dgv_Seq[e.ColumnIndex, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                    dgv_Seq[6, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                    txt_Status.Text += string.Format("{0:X}h written to PSEN Config(D2h) for RS{1}\r\n", data[0].ToString("X2"), e.RowIndex);

                    if (!online)
                    {
                        txt_Status.Text += "OFFLINE: ";
                    }
                    //Report on FFFF
                    txt_Status.Text += string.Format("FFFFh written to TON MAX(62h) for RS{0}\r\n", e.RowIndex);
                    return;
                }
            }
            //Output type
            else if (dgv_Seq.Columns[e.ColumnIndex].HeaderText == "Output Type")
            {
                // Each choice first sets up or releases the GPO state through GPOSelected, whose
                // failure flag joins writeCom, and then picks a whole D2h byte. By the values, bit
                // 0 marks GPO against PSEN, bit 7 open drain against push-pull, and bit 6 high
                // against low. For example, GPO Open Drain Force High is 0x01 + 0x80 + 0x40 =
                // 0xC1.
                string columnType = (dgv_Seq[e.ColumnIndex, e.RowIndex].Value).ToString();
                switch (columnType)
                {
                    case "PSEN Push-Pull Active Low":
                        writeCom |= GPOSelected(false, e.RowIndex);
                        data[0] = 0x00;
                        break;
                    case "PSEN Push-Pull Active High":
                        writeCom |= GPOSelected(false, e.RowIndex);
                        data[0] = 0x40;
                        break;
                    case "PSEN Open Drain Active Low":
                        writeCom |= GPOSelected(false, e.RowIndex);
                        data[0] = 0x80;
                        break;
                    case "PSEN Open Drain Active High":
                        writeCom |= GPOSelected(false, e.RowIndex);
                        data[0] = 0xC0;
                        break;
                    case "GPO Push-Pull Force Low":
                        writeCom |= GPOSelected(true, e.RowIndex);
                        data[0] = 0x01;
                        break;
                    case "GPO Push-Pull Force High":
                        writeCom |= GPOSelected(true, e.RowIndex);
                        data[0] = 0x41;
                        break;
                    case "GPO Open Drain Force Low":
                        writeCom |= GPOSelected(true, e.RowIndex);
                        data[0] = 0x81;
                        break;
                    case "GPO Open Drain Force High":
                        writeCom |= GPOSelected(true, e.RowIndex);
                        data[0] = 0xC1;
                        break;
                }

                #region Write to device
                // Unlike the Enable branch, D2h is not read first, so the chosen byte replaces the
                // whole register. GPOSelected has already run, which means its D3h and 62h changes
                // stay in place even if this write fails.
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 1, 0xD2, data));
                }
                else
                {
                    writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD2, data[0]);
                }
                #endregion

                if (!online)
                {
                    txt_Status.Text += "OFFLINE: ";
                }
                if (writeCom)
                {
                    txt_Status.Text += "Write to PSEN Config(D2h) Failed!\r\n";
                    return;
                }
                // The tooltip shows the D2h byte just written, for example C1h for GPO Open Drain
                // Force High.
                dgv_Seq[e.ColumnIndex, e.RowIndex].ToolTipText = data[0].ToString("X2") + "h";
                txt_Status.Text += string.Format("{0:X}h written to PSEN Config(D2h) for RS{1}\r\n", data[0].ToString("X2"), e.RowIndex);
            }
            //Timeslot combo
            else if (dgv_Seq.Columns[e.ColumnIndex].HeaderText == "Timeslot")
            {
                // Timeslot shares D3h with the Group bit, so the register is read first and only
                // its low nibble is replaced.
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 1, 0xD3, ref data));
                }
                else
                {
                    writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, 0xD3, ref data);
                }

                // Convert.ToInt16 parses the combo value, which is then added into the cleared low
                // nibble. For example, D3h = 0x20 with timeslot 3 gives 0x23.
                cellValue = Convert.ToInt16(dgv_Seq[e.ColumnIndex, e.RowIndex].Value);

                //clearing the lower bits of the current value keeping the upper
                data[0] &= 0xF0;

                //set the new timeslot
                data[0] += (byte)cellValue;

                #region Write to device
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 1, 0xD3, data));
                }
                else
                {
                    writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD3, data[0]);
                }
                #endregion


                if (!online)
                {
                    txt_Status.Text += "OFFLINE: ";
                }
                if (writeCom)
                {
                    txt_Status.Text += "Write to Seq Timeslot(D3h) failed!\r\n";
                    return;
                }
                dgv_Seq[e.ColumnIndex, e.RowIndex].ToolTipText = data[0].ToString("X2") + "h";
                // In dual mode the Group column (4) reflects the same D3h byte, so its tooltip is
                // updated to match.
                if (rb_Dual.Checked)
                {
                    dgv_Seq[4, e.RowIndex].ToolTipText = data[0].ToString("X2") + "h";
                }
                txt_Status.Text += string.Format("{0:X}h written to Seq Timeslot(D3h) for RS{1}\r\n", data[0].ToString("X2"), e.RowIndex);
            }
            //Group combo
            else if (dgv_Seq.Columns[e.ColumnIndex].HeaderText == "Group")
            {
                // Group shares D3h with the timeslot nibble, so the register is read first.
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 1, 0xD3, ref data));
                }
                else
                {
                    writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, 0xD3, ref data);
                }
                // Group is bit 5 of D3h. 32 (0x20) sets it for Secondary, and 223 (0xDF) clears it
                // for any other value, leaving the timeslot nibble unchanged.
                if ((string)dgv_Seq[e.ColumnIndex, e.RowIndex].Value == "Secondary")
                {
                    data[0] |= 32;
                }
                else
                {
                    data[0] &= 223;
                }

                #region Write to device
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 1, 0xD3, data));
                }
                else
                {
                    writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD3, data[0]);
                }
                #endregion


                if (!online)
                {
                    txt_Status.Text += "OFFLINE: ";
                }
                if (writeCom)
                {
                    txt_Status.Text += "Write to Seq Timeslot(D3h) failed!\r\n";
                    return;
                }
                dgv_Seq[e.ColumnIndex, e.RowIndex].ToolTipText = data[0].ToString("X2") + "h";
                // The Timeslot tooltip (column 3) is refreshed only when cb_SeqMode has index 1.
                if (cb_SeqMode.SelectedIndex == 1)
                {
                    dgv_Seq[3, e.RowIndex].ToolTipText = data[0].ToString("X2") + "h";
                }
                txt_Status.Text += string.Format("{0:X}h written to Seq Timeslot(D3h) for RS{1}\r\n", data[0].ToString("X2"), e.RowIndex);
            }
            //Alarm combo
            else if (dgv_Seq.Columns[e.ColumnIndex].HeaderText == "ALARM0/1 Pin Config")
            {
                // D9h is a 16-bit register read as two bytes, and data[1] is the high byte. All
                // four D9h branches read the whole word first so that the fields owned by the
                // other columns survive the write. The alarm choice goes into bits 11:8, which is
                // the low nibble of data[1].
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 2, 0xD9, ref data));
                }
                else
                {
                    writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, 0xD9, ref data);
                }

                switch (dgv_Seq[e.ColumnIndex, e.RowIndex].Value.ToString())
                {
                    // Each case ORs its 4-bit code into data[1] and then ANDs with 0xF0 plus the
                    // same code. This leaves the low nibble exactly equal to the code and the
                    // upper nibble unchanged. For Alarm1 - UV Fault on 0x45: 0x45 | 0x0A = 0x4F,
                    // then 0x4F & 0xFA = 0x4A. The first case only needs to clear and the last
                    // only needs to set. rsText is the same code in binary for the log.
                    case "Alarm0 - None":
                        data[1] &= 0xF0;
                        rsText = "0000";
                        break;
                    case "Alarm0 - Sequencing Fault":
                        data[1] |= 0x01;
                        data[1] &= 0xF1;
                        rsText = "0001";
                        break;
                    case "Alarm0 - UV Fault":
                        data[1] |= 0x02;
                        data[1] &= 0xF2;
                        rsText = "0010";
                        break;
                    case "Alarm0 - UV Fault/Warn":
                        data[1] |= 0x03;
                        data[1] &= 0xF3;
                        rsText = "0011";
                        break;
                    case "Alarm0 - OV Fault":
                        data[1] |= 0x04;
                        data[1] &= 0xF4;
                        rsText = "0100";
                        break;
                    case "Alarm0 - OV Fault/Warn":
                        data[1] |= 0x05;
                        data[1] &= 0xF5;
                        rsText = "0101";
                        break;
                    case "Alarm0 - UV or OV Fault":
                        data[1] |= 0x06;
                        data[1] &= 0xF6;
                        rsText = "0110";
                        break;
                    case "Alarm0 - UV or OV Fault/Warn":
                        data[1] |= 0x07;
                        data[1] &= 0xF7;
                        rsText = "0111";
                        break;
                    case "Alarm1 - None":
                        data[1] |= 0x08;
                        data[1] &= 0xF8;
                        rsText = "1000";
                        break;
                    case "Alarm1 - Sequencing Fault":
                        data[1] |= 0x09;
                        data[1] &= 0xF9;
                        rsText = "1001";
                        break;
                    case "Alarm1 - UV Fault":
                        data[1] |= 0x0A;
                        data[1] &= 0xFA;
                        rsText = "1010";
                        break;
                    case "Alarm1 - UV Fault/Warn":
                        data[1] |= 0x0B;
                        data[1] &= 0xFB;
                        rsText = "1011";
                        break;
                    case "Alarm1 - OV Fault":
                        data[1] |= 0x0C;
                        data[1] &= 0xFC;
                        rsText = "1100";
                        break;
                    case "Alarm1 - OV Fault/Warn":
                        data[1] |= 0x0D;
                        data[1] &= 0xFD;
                        rsText = "1101";
                        break;
                    case "Alarm1 - UV or OV Fault":
                        data[1] |= 0x0E;
                        data[1] &= 0xFE;
                        rsText = "1110";
                        break;
                    case "Alarm1 - UV or OV Fault/Warn":
                        data[1] |= 0x0F;
                        rsText = "1111";
                        break;
                }
                // regValue rebuilds the 16-bit word for the offline store and the tooltips. A high
                // byte of 80h or more makes the short negative, but X4 still prints four hex
                // digits, so 0xC000 shows as C000.
                regValue = (short)((data[1] << 8) + data[0]);

                #region Write to device
                // Online, the two bytes in data go out low byte first; offline, the combined
                // regValue is saved instead.
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD9, data));
                }
                else
                {
                    writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD9, regValue);
                }
                #endregion


                if(!online)
                {
                    txt_Status.Text += "OFFLINE: ";
                }
                if (writeCom)
                {
                    txt_Status.Text += "Write to Fault Response(D9h) Failed!\r\n";
                    return;
                }
                // Columns 8, 9 and 10 all show D9h, so each of their branches refreshes the other
                // two tooltips. The Log Faults branch, also on D9h, takes no part in this sharing.
                dgv_Seq[e.ColumnIndex, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                dgv_Seq[8, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                dgv_Seq[10, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                txt_Status.Text += string.Format("Fault Response(D9h) B[11:8] = {0} for RS{1}\r\n", rsText, e.RowIndex);
            }
            //Global checkbox
            else if (dgv_Seq.Columns[e.ColumnIndex].HeaderText == "Global")
            {
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 2, 0xD9, ref data));
                }
                else
                {
                    writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, 0xD9, ref data);
                }

                // Global is bit 14 of D9h, which is bit 6 of the high byte: 0x40 sets it and 0xBF
                // clears it.
                if ((bool)dgv_Seq[e.ColumnIndex, e.RowIndex].Value)
                {
                    data[1] |= 0x40;
                    rsText = "1";
                }
                else
                {
                    data[1] &= 0xBF;
                    rsText = "0";
                }
                regValue = (short)((data[1] << 8) + data[0]);


                #region Write to device
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD9, data));
                }
                else
                {
                    writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD9, regValue);
                }
                #endregion


                if (!online)
                {
                    txt_Status.Text += "OFFLINE: ";
                }
                if (writeCom)
                {
                    txt_Status.Text += "Write to Fault Response(D9h) Failed!\r\n";
                    return;
                }
                dgv_Seq[e.ColumnIndex, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                // Columns 9 and 10 show the same D9h word, so their tooltips follow this write.
                dgv_Seq[9, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                dgv_Seq[10, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                txt_Status.Text += string.Format("Fault Response(D9h) B[14] = {0} for RS{1}\r\n", rsText, e.RowIndex);
            }
            //Fault response combo
            else if (dgv_Seq.Columns[e.ColumnIndex].HeaderText == "Fault Response")
            {
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 2, 0xD9, ref data));
                }
                else
                {
                    writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, 0xD9, ref data);
                }

                // Fault Response is bits 5:4 of the low byte. No Action clears both with 0xCF, and
                // Keep Operating sets both with 0x30. Shut Down sets bit 4 and clears bit 5 (01),
                // and Retry sets bit 5 and clears bit 4 (10).
                switch (dgv_Seq[e.ColumnIndex, e.RowIndex].Value.ToString())
                {
                    case "No Action":
                        data[0] &= 0xCF;
                        rsText = "00";
                        break;
                    case "Keep Operating":
                        data[0] |= 0x30;
                        rsText = "11";
                        break;
                    case "Shut Down":
                        data[0] |= 0x10;
                        data[0] &= 0xDF;
                        rsText = "01";
                        break;
                    case "Retry":
                        data[0] |= 0x20;
                        data[0] &= 0xEF;
                        rsText = "10";
                        break;
                }
                regValue = (short)((data[1] << 8) + data[0]);

                #region Write to device
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD9, data));
                }
                else
                {
                    writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD9, regValue);
                }
                #endregion


                if (!online)
                {
                    txt_Status.Text += "OFFLINE: ";
                }
                if (writeCom)
                {
                    txt_Status.Text += "Write to Fault Response(D9h) Failed!\r\n";
                    return;
                }
                dgv_Seq[e.ColumnIndex, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                // Columns 8 and 9 show the same D9h word, so their tooltips follow this write.
                dgv_Seq[8, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                dgv_Seq[9, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                txt_Status.Text += string.Format("Fault Response(D9h) B[5:4] = {0} for RS{1}\r\n", rsText, e.RowIndex);
            }
            //Log Faults checkbox
            else if (dgv_Seq.Columns[e.ColumnIndex].HeaderText == "Log Faults")
            {
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 2, 0xD9, ref data));
                }
                else
                {
                    writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, 0xD9, ref data);
                }
                // Log Faults is bit 15 of D9h, the top bit of data[1]: 0x80 sets it and 0x7F
                // clears it. When it is set, regValue is negative as a short.
                if ((bool)dgv_Seq[e.ColumnIndex, e.RowIndex].Value)
                {
                    data[1] |= 0x80;
                    rsText = "1";
                }
                else
                {
                    data[1] &= 0x7F;
                    rsText = "0";
                }
                regValue = (short)((data[1] << 8) + data[0]);

                #region Write to device
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD9, data));
                }
                else
                {
                    writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD9, regValue);
                }
                #endregion


                if (!online)
                {
                    txt_Status.Text += "OFFLINE: ";
                }
                if (writeCom)
                {
                    txt_Status.Text += "Write to Fault Response(D9h) failed!\r\n";
                    return;
                }
                // Only this cell's tooltip changes, so the other D9h columns keep their older
                // tooltips until they are edited.
                dgv_Seq[e.ColumnIndex, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                txt_Status.Text += string.Format("MFR Fault Response(D9h) Bit15 = {0} for RS{1}\r\n", rsText, e.RowIndex);
            }

            //Other contents of grid
            else
            {
                inputText = (string)dgv_Seq[e.ColumnIndex, e.RowIndex].Value;

                // Only the delay columns 5, 6 and 7 reach here. For any other column command stays
                // 0, so the write below would target register 00h.
                error = ValidateData(inputText, "millisecs");

                //We have valid input so update value
                if (error == "Valid")
                {
                    // Valid input removes any earlier error mark before the value is stored.
                    if (dgv_Seq[e.ColumnIndex, e.RowIndex].ErrorText != string.Empty)
                    {
                        dgv_Seq[e.ColumnIndex, e.RowIndex].ErrorText = string.Empty;
                    }

                    value = Convert.ToDecimal(inputText);

                    //Set in grid
                    dgv_Seq[e.ColumnIndex, e.RowIndex].Value = value.ToString("F1");

                    // The register gets 5 counts per millisecond, and the decimal-to-short cast
                    // drops the fraction. For example, 2.5 ms is shown as 2.5 but writes 12
                    // (000Ch), not 12.5.
                    regValue = (short)((value) * 5);

                    #region Write to device
                    switch (e.ColumnIndex)
                    {
                        case 5: //TON Delay
                            command = 0x60;
                            rsText = "TON Delay(60h)";
                            break;
                        case 6: //TON MAX
                            command = 0x62;
                            rsText = "TON Max(62h)";
                            // A positive TON MAX also enables the rail. The Enable box (column 1)
                            // is ticked, the grey backing is removed, and bits 7 and 0 of D2h are
                            // cleared, as in the Enable branch. That D2h change is logged at once,
                            // before the 62h write below, and any failure stays in writeCom for
                            // that write.
                            if (regValue > 0)
                            {
                                dgv_Seq[1, e.RowIndex].Value = true;
                                dgv_Seq[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Empty;

                                // clear PSEN_OE
                                if (online && DS3900H.DS3900HPresent())
                                {
                                    writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 1, 0xD2, ref data));
                                    data[0] &= 0x7E;
                                    writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 1, 0xD2, data));
                                    dgv_Seq[2, e.RowIndex].Value = PSENConfig(data[0]);
                                    if (!writeCom)
                                    {
                                        txt_Status.Text += string.Format("{0:X}h written to PSEN Config(D2h) for RS{1}\r\n", data[0].ToString("X2"), e.RowIndex);
                                    }
                                }
                                else
                                {
                                    writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, 0xD2, ref data);
                                    data[0] &= 0x7E;
                                    writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD2, data[0]);
                                    dgv_Seq[2, e.RowIndex].Value = PSENConfig(data[0]);
                                    if (!writeCom)
                                    {
                                        txt_Status.Text += string.Format("OFFLINE: {0:X}h written to PSEN Config(D2h) for RS{1}\r\n", data[0].ToString("X2"), e.RowIndex);
                                    }
                                }
                            }
                            break;
                        case 7: //TOFF Delay
                            command = 0x64;
                            rsText = "TOFF Delay(64h)";
                            break;
                    }
                    // Low byte first, as for the other two-byte writes: 12 gives data[0] = 0Ch and
                    // data[1] = 00h.
                    data[1] = (byte)(regValue >> 8);
                    data[0] = (byte)regValue;

                    if (online && DS3900H.DS3900HPresent())
                    {
                        writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 2, command, data));
                    }
                    else
                    {
                        writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, command, regValue);
                    }
                    #endregion


                    if (!online)
                    {
                        txt_Status.Text += "OFFLINE: ";
                    }
                    if (writeCom)
                    {
                        txt_Status.Text += string.Format("Write to {0} failed\r\n", rsText);
                        return;
                    }
                    dgv_Seq[e.ColumnIndex, e.RowIndex].ToolTipText = regValue.ToString("X4") + "h";
                    txt_Status.Text += string.Format("{0:X}h written to {1} for RS{2}\r\n", regValue.ToString("X4"), rsText, e.RowIndex);
                }
                else
                {
                    #region set cell error text
                    // For invalid text, the cell shows the message returned by ValidateData and
                    // its tooltip is cleared. Nothing is written, although online the page
                    // register was already set at the top.
                    dgv_Seq[e.ColumnIndex, e.RowIndex].ErrorText = error;
                    dgv_Seq[e.ColumnIndex, e.RowIndex].ToolTipText = string.Empty;
                    #endregion
                }
            }
        }

        /// <summary>
        /// Switches a row into or out of GPO use and returns true if any register access failed.
        /// Online, it reads and writes D3h and 62h without writing register 00h, so the caller must
        /// already have selected the row's page, as dgv_Seq_CellEndEdit does. The grid locking and
        /// unlocking at the end is applied whatever the write results.
        /// </summary>
        private bool GPOSelected(bool on, int rowIndex)
        {
            bool writeCom = false;
            byte[] data = new byte[2];
            byte offlinePage = (byte)rowIndex;

            //Output type is set to type GPO
            if (on)
            {
                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 1, 0xD3, ref data));
                }
                else
                {
                    writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, 0xD3, ref data);
                }

                // Going to GPO clears the timeslot nibble of D3h and keeps the upper bits,
                // including the Group bit 5.
                data[0] &= 0xF0;

                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 1, 0xD3, data));
                }
                else
                {
                    writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD3, data[0]);
                }
                    
                // The grid shows timeslot 0 only if no access so far has failed. The tooltip is
                // added only when cb_SeqMode has a nonzero index.
                if (!writeCom)
                {
                    dgv_Seq[3, rowIndex].Value = "0";
                    if (cb_SeqMode.SelectedIndex != 0)
                    {
                        dgv_Seq[3, rowIndex].ToolTipText = data[0].ToString("X2") + "h";
                    }
                }
                // TON MAX (62h) is then written as 0000h, and after a successful write the row's
                // TON MAX cell shows 0.0.
                data[1] = 0;
                data[0] = 0;

                if (online && DS3900H.DS3900HPresent())
                {
                    writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 2, 0x62, data));
                }
                else
                {
                    writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0x62, 0x0000);
                }
                // Because writeCom accumulates, a failed D3h access also stops 0.0 from being
                // shown, even if the 62h write worked.
                if (!writeCom)
                {
                    dgv_Seq[6, rowIndex].Value = "0.0";
                    dgv_Seq[6, rowIndex].ToolTipText = "0000h";
                }

                // Columns 3 to 11 are greyed and locked for a GPO row; these include Timeslot,
                // Group, the three delay columns and the D9h columns.
                for(int i = 3; i < 12; i++)
                {
                    dgv_Seq[i, rowIndex].Style.BackColor = Color.Gainsboro;
                    dgv_Seq[i, rowIndex].ReadOnly = true;
                }
            }
            else
            {
                // Leaving GPO unlocks the same columns, except that Group stays read-only in
                // single mode and Timeslot stays read-only when cb_SeqMode has index 0. Here
                // offlinePage is simply rowIndex as a byte.
                for(int i = 3; i < 12; i++)
                {
                    dgv_Seq[i, rowIndex].Style.BackColor = Color.Empty;
                    dgv_Seq[i, rowIndex].ReadOnly = false;
                    if(i == 4 && rb_Single.Checked)
                    {
                        dgv_Seq[4, offlinePage].ReadOnly = true;
                    }

                    if(i == 3 && cb_SeqMode.SelectedIndex == 0)
                    {
                        dgv_Seq[3, offlinePage].ReadOnly = true;
                    }
                }
            }

            return writeCom;
        }

        //Commit edits of check boxes and drop down lists in the datagrid immediately
        private void dgv_Seq_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox or combo change as soon as the cell becomes dirty. As a
            // result, dgv_Seq_CellEndEdit runs on each click or selection instead of waiting until
            // the cell is left.
            if (dgv_Seq.CurrentCell is DataGridViewCheckBoxCell || dgv_Seq.CurrentCell is DataGridViewComboBoxCell)
            {
                dgv_Seq.EndEdit();
            }
        }

        //Drop down the list if clicked on combobox cell without clicking on the arrow
        private void dgv_Seq_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Only when the combobox cell is editable
            if (!dgv_Seq.ReadOnly && !dgv_Seq.CurrentCell.ReadOnly && dgv_Seq.CurrentCell is DataGridViewComboBoxCell)
            {
                // Columns 3 and 4 are the Timeslot and Group columns, and their column-level
                // ReadOnly is switched by the mode controls.
                if(e.ColumnIndex == 3 && Timeslot.ReadOnly)
                {
                    return;
                }

                if(e.ColumnIndex == 4 && Group.ReadOnly)
                {
                    return;
                }
                // BeginEdit(true) creates the combo editing control, which derives from ComboBox,
                // and opening its list saves a second click on the arrow.
                dgv_Seq.BeginEdit(true);
                ComboBox combo = (ComboBox)dgv_Seq.EditingControl;
                combo.DroppedDown = true;
            }
        }

        /// <summary>
        /// Runs on both checking and unchecking of the single-mode radio button. It first sets the
        /// Group column's access and tooltips. Then, unless reading is set, it writes the grouping
        /// to the device or the offline store. Single mode forces every rail's D3h Group bit to
        /// Primary and clears MFR_MODE bit 5, while dual mode only sets MFR_MODE bit 5.
        /// </summary>
        private void rb_Single_CheckedChanged(object sender, System.EventArgs e)
        {
            bool writeCom = false;
            byte[] data = new byte[2];
            // Each rail's D3h goes through its own buffer, so that data keeps MFR_MODE (D1h).
            byte[] railData = new byte[2];
            short mfrMode;
            // In the offline store, the D1h accesses use 0xFF as the page instead of a row index.
            byte offlinePage = 0xFF;
            string checkString = "0";
            string outputType;


            #region Set the grid
            if (rb_Single.Checked)
            {
                Group.ReadOnly = true;

                for (int i = 0; i < numChannels; i++)
                {
                    dgv_Seq[4, i].ToolTipText = "Select Dual Sequencing Mode to change Group";
                }
            }
            else
            {
                Group.ReadOnly = false;

                for (int i = 0; i < numChannels; i++)
                {
                    dgv_Seq[4, i].ToolTipText = string.Empty;
                    // In dual mode Group is reopened, but rows whose output type text starts with
                    // GPO stay read-only, as GPOSelected leaves them.
                    outputType = (string)dgv_Seq[2, i].Value;
                    outputType = outputType.Remove(3);
                    if (outputType == "GPO")
                    {
                        dgv_Seq[4, i].ReadOnly = true;
                    }
                }
            }
            #endregion

            #region Device functions check
            // While reading is set, only the grid changes above are made, and the method returns
            // before any register access.
            if (reading)
            {
                return;
            }
            if(online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found.\r\n";
                    return;
                }
                // MFR_MODE is read first so that only bit 5 changes when it is written back.
                writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 2, 0xD1, ref data));
            }
            #endregion
            else
            {
                writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, offlinePage, 0xD1, ref data);
            }
            
            if (rb_Single.Checked)
            {
                // Single mode puts every rail into the Primary group: the grid cell is set and
                // each rail's D3h bit 5 is cleared with 0xDF. Online, each rail needs its own page
                // write (register 00h = i) before its D3h read and write.
                for(int i = 0; i < numChannels; i++)
                {
                    dgv_Seq[4, i].Value = "Primary";

                    #region If connected, set the device value and the PrimSec bit
                    if (online && DS3900H.DS3900HPresent())
                    {
                        railData[0] = (byte)i;
                        writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, railData));
                        writeCom |= !(DS3900H.I2CPacketRead(slaveAddress, 1, 0xD3, ref railData));
                        railData[0] &= 0xDF;
                        writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 1, 0xD3, railData));
                    }
                    else
                    {
                        writeCom |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0xD3, ref railData);
                        // railData[1] serves as the by-ref row index for the offline save.
                        railData[1] = (byte)i;
                        railData[0] &= 0xDF;
                        writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref railData[1], 0xD3, railData[0]);
                    }
                    #endregion

                }
                if (!online)
                {
                    txt_Status.Text += "OFFLINE: ";
                }
                // One message reports the whole loop. A failure on any rail gives the failure
                // text, and because writeCom stays set, the D1h step below also ends with its
                // failure message.
                if (writeCom)
                {
                    txt_Status.Text += "Write to groups to primary failed!\r\n";
                }
                else
                {
                    txt_Status.Text += string.Format("All groups changed to primary\r\n");
                }
                // MFR_MODE bit 5 is cleared for single mode and logged as 0.
                data[0] &= 0xDF;
                checkString = "0";
            }
            else
            {
                // Dual mode sets MFR_MODE bit 5 (0x20), logged as 1, and leaves each rail's D3h
                // group bit as it is.
                data[0] |= 0x20;
                checkString = "1";
            }
            // mfrMode is the 16-bit value for the offline save; online, the two bytes in data are
            // written directly.
            mfrMode = (short)((data[1] << 8) + data[0]);

            #region Set the MFR device
            if (online && DS3900H.DS3900HPresent())
            {
                writeCom |= !(DS3900H.I2CPacketWrite(slaveAddress, 2, 0xD1, data));
            }
            else
            {
                writeCom |= offline.SaveToOffline(cb_Device.SelectedIndex, ref offlinePage, 0xD1, mfrMode);
            }
            #endregion

            #region Console output
            if (!online)
            {
                txt_Status.Text += "OFFLINE: ";
            }
            if (writeCom)
            {
                txt_Status.Text += "Write to MFR_MODE(D1h) failed!\r\n";
                return;
            }
            txt_Status.Text += string.Format("MFR_MODE B[5] = {0}\r\n", checkString);
            #endregion


        }
        #endregion
		#endregion

    }
}
