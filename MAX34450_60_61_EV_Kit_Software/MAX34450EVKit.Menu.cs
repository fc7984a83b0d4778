using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MAX34450_60_61_EV_Kit_Software
{
    /// <summary>
    /// A project file: the device variant (cb_Device index), the channel names and the
    /// configuration registers.
    /// </summary>
    public class Project
    {
        public int Device;
        public string[] Channel;
        public ProjectRegister[] Register;
    }

    public class ProjectRegister
    {
        public byte Page;
        public byte Command;
        public ushort Value;
    }

    public partial class MAX34450EVKit : Form
    {
        #region File menu
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "XML File | *.xml";
            saveFileDialog1.DefaultExt = "xml";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK && !IsFileLocked())
                SaveProject(saveFileDialog1.FileName);
        }

        /// <summary>
        /// Enabled once a project has been saved or loaded; saves to that file again.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveProject(FilePath);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "XML File | *.xml";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                LoadProject(openFileDialog1.FileName, true);
        }

        private void loadXMLOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "XML File | *.xml";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                LoadProject(openFileDialog1.FileName, false);
        }

        private void savecsvFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "CSV File | *.csv";
            saveFileDialog1.DefaultExt = "csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK && !IsFileLocked())
                WriteReport(saveFileDialog1.FileName);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reads the configuration registers and writes them with the variant and the channel names
        /// (the Channel column shared by the tables and graphs) to fileName.
        /// </summary>
        private void SaveProject(string fileName)
        {
            Project project = new Project();
            project.Device = cb_Device.SelectedIndex;
            project.Channel = new string[numChannels];
            for (int i = 0; i < numChannels; i++)
                project.Channel[i] = (string)dgv_MonVolt[0, i].Value;
            project.Register = ConfigRegisters();
            bool error = TransferRegisters(project.Register, false);
            if (!online)
                txt_Status.Text += "OFFLINE: ";
            if (error)
            {
                txt_Status.Text += "Save Project Failed!\r\n";
                return;
            }
            using (StreamWriter sw = new StreamWriter(fileName))
                new XmlSerializer(typeof(Project)).Serialize(sw, project);
            FilePath = fileName;
            saveToolStripMenuItem.Enabled = true;
            txt_Status.Text += "Project saved to " + fileName + "\r\n";
        }

        /// <summary>
        /// Selects the file's variant, restores the channel names (Load Project only), writes the
        /// registers to the device or the offline store and re-reads the open tab.
        /// </summary>
        private void LoadProject(string fileName, bool channels)
        {
            Project project;
            // A file that is not a project is refused before anything changes.
            try
            {
                using (StreamReader sr = new StreamReader(fileName))
                    project = (Project)new XmlSerializer(typeof(Project)).Deserialize(sr);
            }
            catch (InvalidOperationException)
            {
                txt_Status.Text += (channels ? "Load Project" : "Load XML") + " Failed!\r\n";
                return;
            }
            if (project.Device != cb_Device.SelectedIndex)
                SelectVariant(project.Device);
            // A rename through the Channel column copies the name to every table and graph.
            for (int i = 0; channels && i < project.Channel.Length; i++)
            {
                dgv_MonVolt[0, i].Value = project.Channel[i];
                dgv_MonVolt_CellEndEdit(dgv_MonVolt, new DataGridViewCellEventArgs(0, i));
            }
            bool error = TransferRegisters(project.Register, true);
            FilePath = fileName;
            saveToolStripMenuItem.Enabled = true;
            if (!online)
                txt_Status.Text += "OFFLINE: ";
            if (error)
                txt_Status.Text += (channels ? "Load Project" : "Load XML") + " Failed!\r\n";
            else
                txt_Status.Text += (channels ? "Project" : "XML") + " loaded from " + fileName + "\r\n";
            ReadTab(tabControl1.SelectedTab.Text);
        }

        /// <summary>
        /// Writes the configuration registers as CSV, one row per page and register.
        /// </summary>
        private void WriteReport(string fileName)
        {
            ProjectRegister[] registers = ConfigRegisters();
            bool error = TransferRegisters(registers, false);
            if (!online)
                txt_Status.Text += "OFFLINE: ";
            if (error)
            {
                txt_Status.Text += "Create Report Failed!\r\n";
                return;
            }
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                sw.WriteLine("Page,Register,Value");
                foreach (ProjectRegister register in registers)
                    sw.WriteLine("{0:X2}h,{1:X2}h,{2:X4}h", register.Page, register.Command, register.Value);
            }
            txt_Status.Text += "Report saved to " + fileName + "\r\n";
        }

        /// <summary>
        /// The configuration registers per page in the order CalculateCRC reads them: the rails, the
        /// five temperature pages (17-21 on index 2, else 13-17), then page FFh; FBh and FDh on
        /// index 1 only.
        /// </summary>
        private ProjectRegister[] ConfigRegisters()
        {
            List<ProjectRegister> list = new List<ProjectRegister>();
            int temperature = (cb_Device.SelectedIndex == 2) ? 17 : 13;
            for (int page = 0; page < numChannels; page++)
                AddRegisters(list, page, 0x25, 0x26, 0x2A, 0x40, 0x42, 0x43, 0x44, 0x5E, 0x5F,
                             0x60, 0x62, 0x64, 0xD2, 0xD3, 0xD9, 0xDF);
            for (int page = temperature; page < temperature + 5; page++)
                AddRegisters(list, page, 0x4F, 0x51, 0xF0);
            AddRegisters(list, 0xFF, 0x02, 0xD1, 0xD8, 0xDA, 0xDB);
            if (cb_Device.SelectedIndex == 1)
                AddRegisters(list, 0xFF, 0xFB, 0xFD);
            return list.ToArray();
        }

        private static void AddRegisters(List<ProjectRegister> list, int page, params byte[] commands)
        {
            foreach (byte command in commands)
            {
                ProjectRegister register = new ProjectRegister();
                register.Page = (byte)page;
                register.Command = command;
                list.Add(register);
            }
        }

        /// <summary>
        /// Reads (write false) or writes each register's Value on the device, selecting its page
        /// first, or in the offline store. 02h, D2h and D3h are bytes, the others words. Returns
        /// true on error.
        /// </summary>
        private bool TransferRegisters(ProjectRegister[] registers, bool write)
        {
            bool error = false;
            byte[] data = new byte[2];
            byte page;

            if (online && !DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return true;
            }
            for (int i = 0; i < registers.Length; i++)
            {
                ProjectRegister register = registers[i];
                ushort count = (ushort)((register.Command == 0x02 || register.Command == 0xD2 || register.Command == 0xD3) ? 1 : 2);
                page = register.Page;
                if (online)
                {
                    if (i == 0 || page != registers[i - 1].Page)
                    {
                        data[0] = page;
                        error |= !DS3900H.I2CPacketWrite(slaveAddress, 1, 0x00, data);
                    }
                    data[0] = (byte)register.Value;
                    data[1] = (byte)(register.Value >> 8);
                    if (write)
                        error |= !DS3900H.I2CPacketWrite(slaveAddress, count, register.Command, data);
                    else
                        error |= !DS3900H.I2CPacketRead(slaveAddress, count, register.Command, ref data);
                }
                else if (write)
                    error |= offline.SaveToOffline(cb_Device.SelectedIndex, ref page, register.Command, register.Value);
                else
                    error |= offline.ReadOfflineData(cb_Device.SelectedIndex, page, register.Command, ref data);
                if (!write)
                    register.Value = (ushort)((count == 1) ? data[0] : (data[1] << 8) | data[0]);
            }
            return error;
        }
        #endregion

        #region Auto Polling menu
        private void offToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            polling = false;
            countMili.Stop();
            btn_DataLogRead.Enabled = !ck_DataLogOff.Checked;
            CheckPollingItem(offToolStripMenuItem);
            txt_Status.Text += "Auto Polling Off\r\n";
        }

        private void ONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartPolling(ONToolStripMenuItem, 300);
        }

        private void TwoHmsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartPolling(TwoHmsToolStripMenuItem, 500);
        }

        private void FiveHmsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            StartPolling(FiveHmsToolStripMenuItem1, 800);
        }

        private void OneTmsToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            StartPolling(OneTmsToolStripMenuItem2, 1000);
        }

        /// <summary>
        /// Polls the status every rate ms. The data log time stamps run while logging is on, and the
        /// manual Data Log Read button rests, as the timer drives the reads.
        /// </summary>
        private void StartPolling(ToolStripMenuItem item, int rate)
        {
            if (!DS3900H.DS3900HPresent())
            {
                txt_Status.Text += "Device not found.\r\n";
                return;
            }
            pollingRate = rate;
            polling = true;
            timer1.Interval = pollingRate;
            timer1.Start();
            if (!ck_DataLogOff.Checked)
                countMili.Start();
            btn_DataLogRead.Enabled = false;
            CheckPollingItem(item);
            txt_Status.Text += "Auto Polling every " + rate + "ms\r\n";
        }

        private void CheckPollingItem(ToolStripMenuItem item)
        {
            foreach (ToolStripMenuItem pollingItem in autoPollingToolStripMenuItem.DropDownItems)
                pollingItem.Checked = (pollingItem == item);
        }

        /// <summary>
        /// One poll: StatusTabRead fills the Status tab and, while logging, the Data Log Graph and
        /// its min/max/avg grids. A failed read stops polling.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!ck_DataLogOff.Checked)
            {
                pollCount++;
                txt_PollCount.Text = pollCount.ToString();
            }
            if (StatusTabRead())
            {
                txt_Status.Text += "Read Status Failed!\r\n";
                offToolStripMenuItem.PerformClick();
            }
        }
        #endregion

        #region Device menu
        private void tsm_MAX34460_Click(object sender, EventArgs e)
        {
            SelectVariant(1);
            ReadTab(tabControl1.SelectedTab.Text);
        }

        private void tsm_MAX34461_Click(object sender, EventArgs e)
        {
            SelectVariant(2);
            ReadTab(tabControl1.SelectedTab.Text);
        }

        /// <summary>
        /// A change of the Device combo by hand goes through the same switch as the Device menu.
        /// </summary>
        private void cb_Device_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SelectVariant(cb_Device.SelectedIndex);
            ReadTab(tabControl1.SelectedTab.Text);
        }

        /// <summary>
        /// Selects the variant (0 = MAX34450, 1 = MAX34460, 2 = MAX34461), relabels the fault log
        /// and loads the offline defaults when offline.
        /// </summary>
        private void SelectVariant(int index)
        {
            ToolStripMenuItem[] items = { tsm_MAX34450, tsm_MAX34460, tsm_MAX34461 };
            for (int i = 0; i < items.Length; i++)
                items[i].Checked = (i == index);
            cb_Device.SelectedIndex = index;
            // Only index 2 shows the POR controls.
            lbl_POR.Visible = (index == 2);
            btn_ReadPOR.Visible = (index == 2);
            ChangeFaultLog(index);
            if (!online)
            {
                offline.InitializeValues(index);
                txt_Status.Text += "OFFLINE: ";
            }
            txt_Status.Text += items[index].Text + " selected\r\n";
        }
        #endregion

        #region GUI Lock and Help menus
        private void tsm_LOCKOff_Click(object sender, EventArgs e)
        {
            LockGUI(false);
        }

        private void tsm_LOCKOn_Click(object sender, EventArgs e)
        {
            LockGUI(true);
        }

        /// <summary>
        /// Locked, the tab pages take no input; the tabs can still be switched and read, and the
        /// menus work.
        /// </summary>
        private void LockGUI(bool locked)
        {
            foreach (TabPage page in tabControl1.TabPages)
                page.Enabled = !locked;
            tsm_LOCKOn.Checked = locked;
            tsm_LOCKOff.Checked = !locked;
            txt_Status.Text += locked ? "GUI Locked\r\n" : "GUI Unlocked\r\n";
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aboutBox.ShowDialog();
        }
        #endregion
    }
}
