/*
 * Manages the EV kit form's lifecycle and hardware events. On load, and again when Windows reports
 * a device change, it opens the DS3900H adapter, sets its pins and mode, scans for slave
 * addresses, picks one, and reads that device's model number and power status. The sequencing
 * graph is kept in step with each channel's timing registers: UpdateSequencingGraph reads them
 * into the graph, from the adapter when online or from the offline store otherwise, and each edit
 * in the graph writes back a single register. The methods share online, slaveAddress, slaveCount
 * and cb_Device.SelectedIndex, and per-channel registers are reached only after the channel number
 * is written to register 00h.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace MAX34450_60_61_EV_Kit_Software
{
    public partial class MAX34450EVKit : Form
    {
        /// <summary>
        /// Runs both when the adapter opens and when it does not; either way it ends by filling the
        /// visible tab through ReadTab.
        /// </summary>
        private void MAX34450EVKit_Load(object sender, EventArgs e)
        {
            int firmwareVersion;
            bool error = false;
            bool MUXIN4 = false;
         

        // When the adapter cannot be opened, the user picks a variant instead. That sets cb_Device
        // to 0 (default), 1 (rb_MAX34460) or 2 (rb_MAX34461). The POR controls are hidden for
        // index 1, shown for index 2, and left as they were for index 0.
        if (!DS3900H.OpenDS3900H())
             {
                  selectDevice.ShowDialog();

                  if (selectDevice.rb_MAX34460.Checked)
                  {
                      cb_Device.SelectedIndex = 1;
                      lbl_POR.Visible = false;
                      btn_ReadPOR.Visible = false;
                  }
                  else if (selectDevice.rb_MAX34461.Checked)
                  {
                      cb_Device.SelectedIndex = 2;
                      lbl_POR.Visible = true;
                      btn_ReadPOR.Visible = true;
                  }
                  else
                  {
                      cb_Device.SelectedIndex = 0;
                  }

                  // Applies the chosen variant before ReadTab at the end of the method reads data
                  // for it.
                  SelectVariant(cb_Device.SelectedIndex);
                  lbl_EVKitStatus.Text = "EV Kit not Detected!";
                  
             }
             else
             {
                online = true;
                  // A return value of -1 means the version read failed; the kit is still treated
                  // as online.
                  firmwareVersion = DS3900H.GetDS3900HFirmwareVersion();

                  if (firmwareVersion == -1)
                      txt_Status.Text += "EV Kit detected, but error reading version!\r\n";
                  else
                      lbl_EVKitStatus.Text = string.Format("EV Kit Hardware Connected");

                  // Errors are combined with |= so all five setup calls run even if an earlier one
                  // fails. Any failure gives one status message and skips the address search.
                  error |= !DS3900H.PulseEnable(false);
                  error |= !DS3900H.PinWrite(3, false);
                  error |= !DS3900H.PinWrite(4, false);
                  error |= !DS3900H.PinRead(4, ref MUXIN4);
                  error |= !DS3900H.SetMode(2);

                  if (error)
                      txt_Status.Text += "Cannot write to EV Kit. Please Check your connections.\r\n";
                  else
                   {
                       
                       bool autoChecked = false;
                    
                       // DoEvents lets the wait dialog paint before FindSlaveAddress blocks the UI
                       // thread.
                       pleaseWait.Show();
                       Application.DoEvents();

                       FindSlaveAddress();

                       // The address menu items are examined only when FindSlaveAddress has left
                       // tsm_SelectDevice enabled.
                       if (tsm_SelectDevice.Enabled)
                       {
                           for (int i = 0; i < slaveCount; i++)
                           {
                               if (tsm_SlaveAddresses[i].Checked)
                               {
                                   autoChecked = true;
                                   // The menu text is split on spaces and 'h', and the second
                                   // piece is parsed as hex. For example, a text of "Addr 74h"
                                   // splits into "Addr", "74" and "", which gives a slaveAddress
                                   // of 0x74.
                                   string[] addressSplit = tsm_SlaveAddresses[i].Text.Split(' ', 'h');
                                   slaveAddress = (byte)(Int16.Parse(addressSplit[1], System.Globalization.NumberStyles.HexNumber));
                                   txt_Status.Text += "Slave Address changed to " + slaveAddress.ToString("X2") + "h\r\n";
                                   ReadModelNumber();
                                   ReadPowerStatus();

                                   break;
                               }
                           }

                           // With nothing pre-checked, the first enabled address that is also in
                           // KnownSlaves is chosen and checked. Setting i to slaveCount after the
                           // inner break ends the outer loop as well.
                           if (!autoChecked)
                           {
                               for (int i = 0; i < slaveCount; i++)
                               {
                                   if (tsm_SlaveAddresses[i].Enabled)
                                   {
                                       string[] addressSplit = tsm_SlaveAddresses[i].Text.Split(' ', 'h');
                                       byte foundAddress = (byte)(Int16.Parse(addressSplit[1], System.Globalization.NumberStyles.HexNumber));

                                       for (int k = 0; k < KnownSlaves.Count<byte>(); k++)
                                       {
                                           if (foundAddress == KnownSlaves[k])
                                           {
                                               slaveAddress = foundAddress;
                                               tsm_SlaveAddresses[i].Checked = true;
                                               txt_Status.Text += "Slave Address changed to " + slaveAddress.ToString("X2") + "h\r\n";
                                               ReadModelNumber();
                                               ReadPowerStatus();
                                               i = slaveCount;
                                               break;
                                           }
                                       }
                                   }
                               }
                           }
                       }
                       // The dialog is closed whether or not an address was found.
                       pleaseWait.Close();
                   }
             }

             ReadTab(tabControl1.SelectedTab.Text);
        }
        
        private void MAX34450EVKit_Shown(object sender, EventArgs e)
        {
}

        /// <summary>
        /// Called when the graph changes one channel spec; writes only the register that holds that
        /// spec, for e.channelSpecs.channelNumber.
        /// </summary>
        private void ccSequenceMainFrame1_NotifyOfChange(object sender,
        CustomClasses.CCGraph._CCGraphSequenceTimeBased.ChangeChangeArgs e)
        {
            bool error = false;
            byte[] data = new byte[2];
            byte addr = 0;
            byte channel = (byte)e.channelSpecs.channelNumber;
            int value = 0;
            string registerName = "";
            byte count = 2;

            // Online, the channel number is written to register 00h so that the later read or
            // write reaches that channel. Offline, the channel is passed straight to the offline
            // store instead.
            if (online)
            {
                if (!DS3900H.DS3900HPresent())
                {
                    txt_Status.Text += "Device not found.\r\n";
                    return;
                }

                data[0] = channel;
                error |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, data);
            } 

            switch (e.changed)
            {
                // The slot number shares register D3h with other bits, so the current byte is read
                // first.
                case CustomClasses.CCGraph._CCGraphSequenceTimeBased.eChannelSpecChange.eChange_timeslot:
                    if (online && DS3900H.DS3900HPresent())
                        error |= !DS3900H.I2CPacketRead(slaveAddress, 1, 0xD3, ref data);
                    else
                        error |= offline.ReadOfflineData(cb_Device.SelectedIndex, channel, 0xD3, ref data);

                    // The upper nibble is kept and the slot replaces the lower one. For example,
                    // D3h = 0x25 with slot 3 gives 0x23. count drops to 1 because D3h is a single
                    // byte.
                    data[0] &=0xF0;
                    data[0] +=(byte)(e.channelSpecs.slotNumber);
                    value = data[0];
                    addr = 0xD3;
                    registerName = "SEQ_TIMESLOT(D3h)";
                    count = 1;
                    break;
                case CustomClasses.CCGraph._CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOffDelay:

                    value = e.channelSpecs.tOffDelay;
                    // Word registers are sent low byte first: a tOffDelay of 400 (0x0190) gives
                    // data[0] = 0x90 and data[1] = 0x01.
                    data[1] = (byte)(value >> 8);
                    data[0] = (byte)(value >> 0);
                    addr = 0x64;
                    registerName = "TOFF Delay(64h)";
                    break;

                case CustomClasses.CCGraph._CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOnDelay:
                    value = e.channelSpecs.tOnDelay;
                    data[1] = (byte)(value >> 8);
                    data[0] = (byte)(value >> 0);
                    addr = 0x60;
                    registerName = "TON Delay(60h)";
                    break;

                case CustomClasses.CCGraph._CCGraphSequenceTimeBased.eChannelSpecChange.eChange_tOnMax:
                    value = e.channelSpecs.tOnMax;
                    data[1] = (byte)(value >> 8);
                    data[0] = (byte)(value >> 0);
                    addr = 0x62;
                    registerName = "TON MAX(62h)";
                    break;
            }

            // Presence is checked again, so if the adapter was unplugged the value goes to the
            // offline store.
            if (online && DS3900H.DS3900HPresent())
                error |= !DS3900H.I2CPacketWrite(slaveAddress, count, addr, data);
            else
                error |= offline.SaveToOffline(cb_Device.SelectedIndex, ref channel, addr, value);

            if (!online)
                txt_Status.Text += "OFFLINE: ";

            if (error)
                txt_Status.Text += string.Format("Write to {0} failed\r\n", registerName);
            else
                txt_Status.Text += string.Format("{0:X}h written to {1} for RS{2}\r\n", value.ToString("X" + (count * 2)), registerName, channel);

        }

        /// <summary>
        /// Rebuilds every channel of the sequencing graph from device or offline registers and then
        /// redraws it. When online but the adapter is missing, it only reports this and returns,
        /// leaving the graph unchanged.
        /// </summary>
        private void UpdateSequencingGraph()
        {
            bool error = false;
            byte[] data = new byte[2];

            if (online)
            {
                if (DS3900H.DS3900HPresent())
                {
                    // D1h is read without a channel page write, and offline it is read as channel
                    // 0.
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD1, ref data);
                }
                else
                {
                    txt_Status.Text += "Device not found.\r\n";
                    return;
                }
            }
            else
                error |= offline.ReadOfflineData(cb_Device.SelectedIndex, 0x00, 0xD1, ref data);

            if (rb_PowerUp.Checked)
            {
                // Bit 4 of the high byte of D1h selects the timeslot (event-based) graph for
                // power-up; when it is clear, the time-based power-up graph is used. Power-down
                // always uses the time-based power-down graph.
                if ((data[1] & 0x10) != 0)
                {
                    ccSequenceMainFrame1.ChangeGraphMode(CustomClasses.CCGraph._CCGraphSequenceTimeBased.eChannelMode.eTimeSlot);
                }
                else
                {
                    ccSequenceMainFrame1.ChangeGraphMode(CustomClasses.CCGraph._CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerUp);
                }
            }
            else
            {
                ccSequenceMainFrame1.ChangeGraphMode(CustomClasses.CCGraph._CCGraphSequenceTimeBased.eChannelMode.eTimeBased_PowerDown);
            }

            // Each pass writes the channel index to 00h once; the reads of 62h, D3h, 60h, 64h and
            // D9h that follow in the same pass all depend on that selection.
            for (int i = 0; i < numChannels; i++)
            {
                // The channel name comes from column 0 of dgv_Seq, and enable from whether column
                // 5 is editable.
                ccSequenceMainFrame1.ChannelSpecsList[i].channelName = (string)dgv_Seq[0, i].Value;

                    // The data buffer is reused: data[0] carries the page number for the write and
                    // is then overwritten by the read.
                    data[0] = (byte)i;
                    if (online && DS3900H.DS3900HPresent())
                    {
                        error |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0, data);
                        error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x62, ref data);
                    }
                    else
                        error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x62, ref data);

                    // Bytes are assembled little-endian and cast to Int16, so raw values from
                    // 0x8000 upward become negative. For example, 0x90 and 0x01 give 400.
                    ccSequenceMainFrame1.ChannelSpecsList[i].tOnMax = (Int16)((data[1] << 8) + data[0]);
                    ccSequenceMainFrame1.ChannelSpecsList[i].enable = !dgv_Seq[5, i].ReadOnly;

                if (online && DS3900H.DS3900HPresent())
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 1, 0xD3, ref data);
                else
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0xD3, ref data);

                // The slot number is the low nibble of D3h, 0 to 15.
                ccSequenceMainFrame1.ChannelSpecsList[i].slotNumber = (data[0] & 0x0F);

                // A channel is marked "Secondary" only when bit 5 of D3h is set and the selected
                // device index is 1; in all other cases it is "Primary".
                if (((data[0] & 0x20) != 0) && (cb_Device.SelectedIndex == 1))
                {
                    ccSequenceMainFrame1.ChannelSpecsList[i].group = "Secondary";
                }
                else
                {
                    ccSequenceMainFrame1.ChannelSpecsList[i].group = "Primary";
                }

                if (online && DS3900H.DS3900HPresent())
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x60, ref data);
                else
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x60, ref data);

                // Uses the same little-endian Int16 assembly as tOnMax.
                Int16 shortVal = (Int16)((data[1] << 8) + data[0]);
                ccSequenceMainFrame1.ChannelSpecsList[i].tOnDelay = shortVal;

                if (online && DS3900H.DS3900HPresent())
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0x64, ref data);
                else
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0x64, ref data);

                shortVal = (Int16)((data[1] << 8) + data[0]);

                ccSequenceMainFrame1.ChannelSpecsList[i].tOffDelay = shortVal;

                if (online && DS3900H.DS3900HPresent())
                    error |= !DS3900H.I2CPacketRead(slaveAddress, 2, 0xD9, ref data);
                else
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, (byte)i, 0xD9, ref data);

                // The global flag is bit 6 of the high byte of D9h.
                if ((data[1]&0x40) != 0)
                {
                    ccSequenceMainFrame1.ChannelSpecsList[i].global=true;
                }
                else
                {
                    ccSequenceMainFrame1.ChannelSpecsList[i].global=false;
                }
            }

            // Redraws the graph once, after every channel has been filled.
            ccSequenceMainFrame1.ForceUpdate();
        }
    
        /// <summary>
        /// Repopulates the whole graph from the registers whenever the graph asks for it.
        /// </summary>
        private void ccSequenceMainFrame1_GraphRequestedFullPopulate(
            object sender,CustomClasses.CCGraph.CCSequenceMainFrame.RequestFullPopulateArgs e)
        {
            UpdateSequencingGraph();
        }

        /// <summary>
        /// Selects page 0, then reads one byte of register 01h from the hardware, with no offline
        /// path. Returns true on failure, but the buttons are still updated from whatever is in
        /// data.
        /// </summary>
        private bool ReadPowerStatus()
        {
            bool error;

            byte[] data=new byte[2];
            
            data[0]=0x00;

            error = !DS3900H.I2CPacketWrite(slaveAddress,1,0,data);

            error |= !DS3900H.I2CPacketRead(slaveAddress,1,1, ref data);

            // Bit 7 clear means power is off: the button offers to turn it on, and the CRC buttons
            // are enabled. When bit 7 is set, those CRC buttons are disabled.
            if ((data[0] >> 7) == 0)
            {
                btn_Power.Text="Turn Power On";

                btn_CalCRC.Enabled = true;
                btn_WriteCRC.Enabled = true;
                btn_ReadCRC.Enabled = true;
            }
            else
            {
                btn_Power.Text = "Turn Power Off";

                btn_CalCRC.Enabled = false;
                btn_WriteCRC.Enabled = false;
                btn_ReadCRC.Enabled = false;
            }
            return error;
        }

        protected override void WndProc(ref Message m)
        {
            // 0x0219 is WM_DEVICECHANGE. The message is still passed to base.WndProc afterwards.
            if (m.Msg == 0x0219)
            {
                OnDeviceChange(m);
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Re-runs the adapter setup and address search after a device change.
        /// </summary>
        internal void OnDeviceChange(Message m)
        {
            bool error = false;
            int firmwareVersion;
            bool MUXIN4 = false;

            // Unplugging disables device selection and the CRC buttons and resets the power button
            // text. The online flag is left as it was.
            if (!DS3900H.OpenDS3900H())
            {
                lbl_EVKitStatus.Text = "EV Kit not Detected!";
                tsm_SelectDevice.Enabled = false;
                btn_Power.Text = "Turn Power On";
                btn_WriteCRC.Enabled = false;
                btn_ReadCRC.Enabled = false;
                btn_CalCRC.Enabled = false;
            }
            else
            {
            // Once a device has been found, tsm_SelectDevice is enabled, so later device-change
            // messages return here without repeating the setup.
            if (tsm_SelectDevice.Enabled)
                return;

            online = true;
            firmwareVersion = DS3900H.GetDS3900HFirmwareVersion();

            if (firmwareVersion == -1)
                txt_Status.Text += "EV Kit detected, but error reading version!\r\n";
            else
                lbl_EVKitStatus.Text = string.Format("EV Kit Hardware Connected");

            error |= !DS3900H.PulseEnable(false);
            error |= !DS3900H.PinWrite(3, false);
            error |= !DS3900H.PinWrite(4, false);
            error |= !DS3900H.PinRead(4, ref MUXIN4);
            error |= !DS3900H.SetMode(2);

            if (error)
            {
                txt_Status.Text += "Cannot write to EV Kit. Please Check your connections.\r\n";
            }
            else
            {
                bool autoChecked = false;
                int i = 0;
                // The wait cursor covers the address scan and is restored at the end of this
                // branch.
                Cursor.Current = Cursors.WaitCursor;

                FindSlaveAddress();

                if (tsm_SelectDevice.Enabled)
                {
                    for (i = 0; i < slaveCount; i++)
                    {
                        if (tsm_SlaveAddresses[i].Checked)
                        {
                            autoChecked = true;
                            string[] addressSplit = tsm_SlaveAddresses[i].Text.Split(' ', 'h');
                            slaveAddress = (byte)(Int16.Parse(addressSplit[1], System.Globalization.NumberStyles.HexNumber));
                            txt_Status.Text += "Slave Address changed to " + slaveAddress.ToString("X2") + "h\r\n";
                            ReadModelNumber();
                            ReadPowerStatus();

                            break;
                        }
                    }

                    // When no address was pre-checked, the first enabled address that is in
                    // KnownSlaves is chosen. As in the load path, setting i to slaveCount ends the
                    // outer loop too.
                    if (!autoChecked)
                    {
                        // When no address was pre-checked, the first enabled address that is in
                        // KnownSlaves is chosen. As in the load path, setting i to slaveCount ends
                        // the outer loop too.
                        for (i = 0; i < slaveCount; i++)
                        {
                            if (tsm_SlaveAddresses[i].Enabled)
                            {
                                string[] addressSplit = tsm_SlaveAddresses[i].Text.Split(' ', 'h');
                                byte foundAddress = (byte)(Int16.Parse(addressSplit[1], System.Globalization.NumberStyles.HexNumber));

                                for (int k = 0; k < KnownSlaves.Count<byte>(); k++)
                                {
                                    if (foundAddress == KnownSlaves[k])
                                    {
                                        slaveAddress = foundAddress;
                                        tsm_SlaveAddresses[i].Checked = true;
                                        txt_Status.Text += "Slave Address changed to " + slaveAddress.ToString("X2") + "h\r\n";
                                        ReadModelNumber();
                                        ReadPowerStatus();
                                        i = slaveCount;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Unlike the load path, the tab is refreshed only when the address menu is
                    // enabled.
                    ReadTab(tabControl1.SelectedTab.Text);
                }

                Cursor.Current = Cursors.Default;
            }
            }
        }
        
        /// <summary>
        /// Polling is stopped through its menu item before the adapter is closed.
        /// </summary>
        private void MAX34450EVKit_FormClosed(object sender,
                                              FormClosedEventArgs e)
        {
            if (polling)
                offToolStripMenuItem.PerformClick();

            DS3900H.CloseDS3900H();
        }
    }
}
