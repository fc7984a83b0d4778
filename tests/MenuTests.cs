/*
 * Tests of the menu actions on MAX34450EVKit forms: saving and loading projects, the register
 * report, auto polling, the device variant and the GUI lock. The static import lets FormFixture's
 * Get, Call, Click and Offline be called directly. The class is in the "Adapter" collection, so
 * xUnit does not run it in parallel with other tests in that collection. Crc clicks the calculate
 * button and reads the result, so two CRCs compare whole register sets. Online locates the sample
 * register file and starts a form on the adapter with it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CustomClasses.CCGraph;
using MAX34450_60_61_EV_Kit_Software;
using Xunit;
using static Tests.FormFixture;

namespace Tests
{
    /// <summary>
    /// The menus: project files and report, auto polling, device variant, GUI lock.
    /// </summary>
    [Collection("Adapter")]
    public class MenuTests
    {
        static string Status(MAX34450EVKit form)
        {
            return Get<TextBox>(form, "txt_Status").Text;
        }

        /// <summary>
        /// The button is clicked first, so the text reflects the registers as they are now.
        /// </summary>
        static string Crc(MAX34450EVKit form)
        {
            Click(form, "btn_CalCRC_Click");
            return Get<TextBox>(form, "txt_CRC").Text;
        }

        static void Rename(MAX34450EVKit form, string name)
        {
            var grid = Get<DataGridView>(form, "dgv_MonVolt");
            grid[0, 0].Value = name;
            // The end-edit handler takes the new name of channel 0 from the cell.
            Call(form, "dgv_MonVolt_CellEndEdit", grid, new DataGridViewCellEventArgs(0, 0));
        }

        /// <summary>
        /// A form started on the adapter stand-in with the sample registers, slave 9Ah.
        /// </summary>
        static MAX34450EVKit Online()
        {
            // Walks up from the base directory until a folder holding
            // stubs/DS3900HID/sample-registers.txt is found. If none is, GetDirectoryName
            // eventually gives null and Path.Combine throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "DS3900HID", "sample-registers.txt")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return AdapterTests.Start(Path.Combine(dir, "stubs", "DS3900HID", "sample-registers.txt"));
        }

        [Fact]
        public void ProjectRestoresVariantRegistersAndChannelNamesLoadXmlOnlyKeepsNames()
        {
            var form = Offline(1);
            var retry = Get<NumericUpDown>(form, "ud_RetryTime");
            var seq = Get<DataGridView>(form, "dgv_Seq");
            string file = Path.GetTempFileName();
            Rename(form, "Core");
            retry.Value = 20;
            // The CRC is taken after the rename and retry change, so it describes the state being
            // saved.
            string crc = Crc(form);

            // A successful save also enables the Save menu item.
            Call(form, "SaveProject", file);
            Assert.Contains("Project saved to " + file, Status(form));
            Assert.True(Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").Enabled);

            // Name, variant and retry are all changed after the save, so the load has something to
            // restore.
            Rename(form, "Other");
            Click(form, "tsm_MAX34461_Click");
            retry.Value = 30;
            // Loading with false restores the variant index, the retry time and the registers (the
            // CRC matches), but keeps the current channel name "Other".
            Call(form, "LoadProject", file, false);
            Assert.Equal(1, Get<ComboBox>(form, "cb_Device").SelectedIndex);
            Assert.Equal(20, retry.Value);
            Assert.Equal(crc, Crc(form));
            Assert.Equal("Other", seq[0, 0].Value);

            // Loading with true also restores the channel names, including the graph series name.
            Call(form, "LoadProject", file, true);
            Assert.Equal("Core", seq[0, 0].Value);
            Assert.Equal("Core", Get<CCScrollingGraph>(form, "ccScrollingGraph1").DataSets[0].Series[0].Name);
            Assert.Contains("OFFLINE: Project loaded from " + file, Status(form));
            File.Delete(file);
        }

        [Fact]
        public void AFileThatIsNotAProjectIsRefusedAndChangesNothing()
        {
            var form = Offline(1);
            var retry = Get<NumericUpDown>(form, "ud_RetryTime");
            string file = Path.GetTempFileName();
            // Well-formed XML that is not a project file.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><catalog><book>x</book></catalog>");
            retry.Value = 20;

            // The load fails and leaves the variant, the retry time and the Save menu state as
            // they were.
            Call(form, "LoadProject", file, true);
            Assert.EndsWith("Load Project Failed!\r\n", Status(form));
            Assert.Equal(1, Get<ComboBox>(form, "cb_Device").SelectedIndex);
            Assert.Equal(20, retry.Value);
            Assert.False(Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").Enabled);
            File.Delete(file);
        }

        [Fact]
        public void ReportHoldsOneRowPerPageAndRegisterOfTheVariant()
        {
            var form = Offline(1);
            string file = Path.GetTempFileName();

            Call(form, "WriteReport", file);
            string[] rows = File.ReadAllLines(file);
            Assert.Equal("Page,Register,Value", rows[0]);
            // Data rows, without the header: 12 × 16 + 5 × 3 + 5 + 2 = 214.
            Assert.Equal(12 * 16 + 5 * 3 + 5 + 2, rows.Length - 1);
            Assert.Contains("00h,60h,09C4h", rows);
            // For this variant the value 1194h appears for 4Fh on page 0Dh (13), and a row exists
            // for page FFh, command FDh.
            Assert.Contains("0Dh,4Fh,1194h", rows);
            Assert.Contains("FFh,FDh,0000h", rows);

            // After the switch, 4Fh moves to page 11h (17) and the FFh/FDh row is gone.
            Click(form, "tsm_MAX34461_Click");
            Call(form, "WriteReport", file);
            rows = File.ReadAllLines(file);
            Assert.Contains("11h,4Fh,1194h", rows);
            Assert.DoesNotContain("0Dh,4Fh,1194h", rows);
            Assert.DoesNotContain("FFh,FDh,0000h", rows);
            File.Delete(file);
        }

        [Fact]
        public void PollingTicksAddDataLogPointsUntilOffOrAFailedRead()
        {
            var offline = Offline(1);
            // Offline, turning polling on fails: the timer stays off and the status ends with
            // "Device not found.".
            Click(offline, "ONToolStripMenuItem_Click");
            Assert.False(Get<Timer>(offline, "timer1").Enabled);
            Assert.EndsWith("Device not found.\r\n", Status(offline));

            var form = Online();
            var timer = Get<Timer>(form, "timer1");
            var off = Get<ToolStripMenuItem>(form, "offToolStripMenuItem");
            // This item starts the timer with a 500 ms interval, checks itself and unchecks the
            // off item.
            Click(form, "TwoHmsToolStripMenuItem_Click");
            Assert.True(timer.Enabled);
            Assert.Equal(500, timer.Interval);
            Assert.True(Get<ToolStripMenuItem>(form, "TwoHmsToolStripMenuItem").Checked);
            Assert.False(off.Checked);

            // One tick adds exactly one data point, 3.302 from the sample registers, shows it in
            // the grid and enables Save Data.
            Click(form, "timer1_Tick");
            var point = Assert.Single(Get<CCScrollingGraph>(form, "ccScrollingGraph1").DataSets[0].Series[0].Data);
            Assert.Equal(3.302, point.value);
            Assert.Equal("3.302", Get<DataGridView>(form, "dgv_DataGraphVolt")[2, 0].Value);
            Assert.True(Get<Button>(form, "btn_SaveData").Enabled);

            // Off stops the timer, checks the off item and clears the polling flag.
            Click(form, "offToolStripMenuItem_Click");
            Assert.False(timer.Enabled);
            Assert.True(off.Checked);
            Assert.False(Get<bool>(form, "polling"));

            // Polling is restarted and then the adapter is closed, so the next tick's read fails.
            // That failure stops the timer and checks the off item.
            Click(form, "OneTmsToolStripMenuItem2_Click");
            Call(Get<object>(form, "DS3900H"), "CloseDS3900H");
            Click(form, "timer1_Tick");
            Assert.False(timer.Enabled);
            Assert.True(off.Checked);
            Assert.Contains("Read Status Failed!", Status(form));
        }

        [Fact]
        public void VariantSwitchRelabelsTheFaultLogAndReloadsOfflineDefaults()
        {
            var form = Offline(1);
            // TON_DELAY on page 0 is changed to 100, which would show as 20.0 (100 × 0.2).
            Get<short[]>(Get<object>(form, "offline"), "TON_DELAY")[0] = 100;

            // The switch reloads the offline defaults, so the Sequencing grid shows "500.0" (2500
            // × 0.2) instead of 20.0. It also updates the combo, the menu checks and the fault-log
            // labels.
            Click(form, "tsm_MAX34461_Click");
            Assert.Equal(2, Get<ComboBox>(form, "cb_Device").SelectedIndex);
            Assert.True(Get<ToolStripMenuItem>(form, "tsm_MAX34461").Checked);
            Assert.False(Get<ToolStripMenuItem>(form, "tsm_MAX34460").Checked);
            Assert.Equal("STATUS_VOUT Pages 12/13", Get<DataGridView>(form, "dgv_FaultLog")[1, 12].Value);
            Assert.Equal("500.0", Get<DataGridView>(form, "dgv_Seq")[5, 0].Value);

            Click(form, "tsm_MAX34460_Click");
            Assert.Equal("STATUS_MFR_SPECIFIC Pages 0/1", Get<DataGridView>(form, "dgv_FaultLog")[1, 12].Value);
        }

        [Fact]
        public void DeviceComboChangeGoesThroughTheVariantSwitch()
        {
            var form = Offline(2);
            var device = Get<ComboBox>(form, "cb_Device");
            var faultLog = Get<DataGridView>(form, "dgv_FaultLog");
            // Setting SelectedIndex alone does not raise SelectionChangeCommitted in WinForms, so
            // the event is raised here the way a user choice raises it.
            device.SelectedIndex = 1;
            Call(device, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.True(Get<ToolStripMenuItem>(form, "tsm_MAX34460").Checked);
            Assert.Equal("STATUS_MFR_SPECIFIC Pages 0/1", faultLog[1, 12].Value);
            Assert.Contains("OFFLINE: MAX34460 selected", Status(form));

            device.SelectedIndex = 2;
            Call(device, "OnSelectionChangeCommitted", EventArgs.Empty);
            // Index 0 gives the same fault-log label as index 1.
            device.SelectedIndex = 0;
            Call(device, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Equal("STATUS_MFR_SPECIFIC Pages 0/1", faultLog[1, 12].Value);
        }

        [Fact]
        public void GuiLockOnStopsEditsAndOffAllowsThem()
        {
            var form = Offline(1);
            var seq = Get<DataGridView>(form, "dgv_Seq");

            // Lock disables the editing controls and flips the menu checks; Off enables them
            // again.
            Click(form, "tsm_LOCKOn_Click");
            Assert.False(seq.Enabled);
            Assert.False(Get<NumericUpDown>(form, "ud_RetryTime").Enabled);
            Assert.True(Get<ToolStripMenuItem>(form, "tsm_LOCKOn").Checked);
            Assert.False(Get<ToolStripMenuItem>(form, "tsm_LOCKOff").Checked);

            Click(form, "tsm_LOCKOff_Click");
            Assert.True(seq.Enabled);
            Assert.True(Get<ToolStripMenuItem>(form, "tsm_LOCKOff").Checked);
        }
    }
}
