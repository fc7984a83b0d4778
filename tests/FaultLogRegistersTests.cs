/*
 * Tests that drive an offline form through FormFixture's reflection helpers, checking the
 * fault-log settings, the register grid and the ID command grid. Each test builds a fresh form,
 * sets controls or calls private handlers by name, then checks the stored word in the form's
 * "offline" object, the grid cells and the status text. RowOf and Row find a register by the code
 * in column 0 and read its Value column 3. EditRegister sets that cell and then calls the end-edit
 * handler, the same order a user edit follows, so the handler sees the new text. One test starts
 * an online form through AdapterTests.Start instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class FaultLogRegistersTests
    {
        /// <summary>
        /// Reads command D8h from device 0, page 0 of the offline store and joins the two bytes low
        /// byte first, so bytes 80h and 03h give 0380h.
        /// </summary>
        static int StoredNVLogConfig(object form)
        {
            var data = new byte[2];
            FormFixture.Call(FormFixture.Get<object>(form, "offline"), "ReadOfflineData", 0, (byte)0, (byte)0xD8, data);
            return data[0] | (data[1] << 8);
        }

        [Fact]
        public void LogDepthAndOverwriteAreWrittenToD8hAndReadBackByTheTab()
        {
            var form = FormFixture.Offline(0);
            var depth = FormFixture.Get<ComboBox>(form, "cb_LogDepth");
            var overwrite = FormFixture.Get<CheckBox>(form, "chk_EnableOW");
            depth.SelectedIndex = 3;
            overwrite.Checked = true;
            // The mask keeps only the bits these two controls set, so other bits of the stored
            // word cannot affect the check.
            Assert.Equal(0x0380, StoredNVLogConfig(form) & 0x0380);
            Assert.Contains("OFFLINE: 0380h written to MFR_NV_LOG_CONFIG(D8h)", FormFixture.Get<TextBox>(form, "txt_Status").Text);

            // Other values on the screen only: while reading, the controls write nothing.
            FormFixture.Set(form, "reading", true);
            // With the reading flag set, these changes stay on screen and the stored word keeps
            // depth 3 and overwrite on.
            depth.SelectedIndex = 1;
            overwrite.Checked = false;
            // Reading the tab reloads both controls from D8h, so the stored values replace what is
            // on screen.
            FormFixture.Call(form, "ReadTab", "Fault Log");
            Assert.Equal(3, depth.SelectedIndex);
            Assert.True(overwrite.Checked);
        }

        [Fact]
        public void ForceAndClearActOnceAndKeepTheSettings()
        {
            var form = FormFixture.Offline(0);
            FormFixture.Get<ComboBox>(form, "cb_LogDepth").SelectedIndex = 2;
            FormFixture.Click(form, "btn_ForceFaultLog_Click");
            // With depth index 2, the force action writes 8100h.
            Assert.Equal(0x8100, StoredNVLogConfig(form));
            FormFixture.Get<CheckBox>(form, "chk_EnableOW").Checked = true;
            // The next settings write gives 0300h, which has no 8000h bit, so the force bit is
            // written once and not kept.
            Assert.Equal(0x0300, StoredNVLogConfig(form));
            FormFixture.Click(form, "btn_ClearFaultLog_Click");
            // Clear adds 4000h to the current settings: 0300h becomes 4300h, with depth and
            // overwrite unchanged.
            Assert.Equal(0x4300, StoredNVLogConfig(form));
        }

        [Fact]
        public void DumpWritesTheTableAsShown()
        {
            var form = FormFixture.Offline(0);
            var log = FormFixture.Get<DataGridView>(form, "dgv_FaultLog");
            log[2, 1].Value = "00AB";
            // A GUID file name gives each run its own file in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            FormFixture.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = path;
            // AcceptDialog runs the handler as if the dialog were accepted, so it writes to the
            // file name set just above.
            FormFixture.AcceptDialog(form, "btn_Dump_Click");
            string[] lines = File.ReadAllLines(path);
            // One header line plus one line per grid row.
            Assert.Equal(log.Rows.Count + 1, lines.Length);
            // lines[2] is grid row 1 (lines[0] is the header), and the edited cell comes out as
            // typed, "00AB".
            Assert.Equal("2,FAULT_LOG_COUNT,00AB,0,", lines[2]);
        }

        [Fact]
        public void ReadAllFillsTheValuesOfTheChosenPageOffline()
        {
            var form = FormFixture.Offline(0);
            var registers = FormFixture.Get<DataGridView>(form, "dgv_Registers");
            var offline = FormFixture.Get<object>(form, "offline");
            byte page = 3;
            // Stores 1234 (04D2h) for command 60h on page 3 only.
            FormFixture.Call(offline, "SaveToOffline", 0, page, (byte)0x60, 1234L);
            FormFixture.Get<ComboBox>(form, "cb_SelectPage").SelectedItem = "3";
            // ReadAllRegisters returns false for this offline read of the chosen page.
            Assert.False((bool)FormFixture.Call(form, "ReadAllRegisters"));
            // A word register is shown as four hex digits, 1234 as "04D2". D1h shows its stored
            // default and 01h shows two digits.
            Assert.Equal("04D2", Row(registers, "60h"));
            Assert.Equal("3008", Row(registers, "D1h"));
            Assert.Equal("00", Row(registers, "01h"));
            FormFixture.Get<ComboBox>(form, "cb_SelectPage").SelectedItem = "0";
            FormFixture.Call(form, "ReadAllRegisters");
            // Page 0 shows its own value for 60h and not the one stored on page 3.
            Assert.NotEqual("04D2", Row(registers, "60h"));
        }

        /// <summary>
        /// Returns the Value column text for the register code. If the code is absent, RowOf gives
        /// -1 and the indexer throws.
        /// </summary>
        internal static string Row(DataGridView registers, string code)
        {
            return (string)registers[3, RowOf(registers, code)].Value;
        }

        static int RowOf(DataGridView registers, string code)
        {
            // A linear search over column 0 in which the first match wins. It returns -1 when no
            // row matches.
            foreach (DataGridViewRow row in registers.Rows)
                if ((string)row.Cells[0].Value == code)
                    return row.Index;
            return -1;
        }

        /// <summary>
        /// Types value into the register's Value cell and ends the edit.
        /// </summary>
        static void EditRegister(object form, DataGridView registers, string code, string value)
        {
            // The CellEndEdit handler is called with the same column and row, so it validates and
            // writes the value as it would after typing.
            int row = RowOf(registers, code);
            registers[3, row].Value = value;
            FormFixture.Call(form, "dgv_Registers_CellEndEdit", registers, new DataGridViewCellEventArgs(3, row));
        }

        [Fact]
        public void RegisterEditIsWrittenOnThePageAndReadBack()
        {
            var form = FormFixture.Offline(0);
            var registers = FormFixture.Get<DataGridView>(form, "dgv_Registers");
            FormFixture.Get<ComboBox>(form, "cb_SelectPage").SelectedItem = "3";
            // Lower-case "4d2" is accepted, shown upper-case and padded to four digits as "04D2",
            // and logged with the register name.
            EditRegister(form, registers, "60h", "4d2");
            Assert.EndsWith("OFFLINE: 04D2h written to TON_DELAY(60h)\r\n", FormFixture.Get<TextBox>(form, "txt_Status").Text);
            Assert.Equal("04D2", Row(registers, "60h"));
            // TON_DELAY is an array indexed by page, so the edit on page 3 lands in element 3 as
            // 1234.
            Assert.Equal(1234, FormFixture.Get<short[]>(FormFixture.Get<object>(form, "offline"), "TON_DELAY")[3]);
        }

        [Fact]
        public void BadRegisterValueIsRefusedAndWritesNothing()
        {
            var form = FormFixture.Offline(0);
            var registers = FormFixture.Get<DataGridView>(form, "dgv_Registers");
            var status = FormFixture.Get<TextBox>(form, "txt_Status");
            string before = status.Text;
            // "12XZ" is refused with an ErrorText. The status text and the stored MFR_PG_DELAY of
            // 5000 stay as they were.
            EditRegister(form, registers, "DBh", "12XZ");
            Assert.Equal("Non-hex character found", registers[3, RowOf(registers, "DBh")].ErrorText);
            // Five digits are too many for this register, so the value is refused.
            EditRegister(form, registers, "DBh", "12345");
            Assert.Equal("Too many digits", registers[3, RowOf(registers, "DBh")].ErrorText);
            Assert.Equal(before, status.Text);
            Assert.Equal(5000, FormFixture.Get<short>(FormFixture.Get<object>(form, "offline"), "MFR_PG_DELAY"));
        }

        [Fact]
        public void ReadAllKeepsEachRegistersWidthAfterAnEdit()
        {
            var form = FormFixture.Offline(0);
            var registers = FormFixture.Get<DataGridView>(form, "dgv_Registers");
            // "7" is stored as 7 and read back padded to "0007".
            EditRegister(form, registers, "DBh", "7");
            // 18 digits are entered, and after Read All the cell shows 16 digits, the width used
            // for this register.
            EditRegister(form, registers, "9Ch", "123456789012345678");
            FormFixture.Click(form, "btn_ReadAll_Click");
            Assert.Equal("0007", Row(registers, "DBh"));
            Assert.Equal("3142304234303030", Row(registers, "9Ch"));
            Assert.EndsWith("OFFLINE: Read All Registers Complete\r\n", FormFixture.Get<TextBox>(form, "txt_Status").Text);
        }

        [Fact]
        public void ReadAllAndFlashGoThroughTheAdapterOnline()
        {
            // The online form talks to the adapter loaded with the register file, and 62h on page
            // 0 reads back as 00FAh.
            var form = AdapterTests.Start(AdapterTests.RegisterFile());
            var status = FormFixture.Get<TextBox>(form, "txt_Status");
            FormFixture.Get<ComboBox>(form, "cb_SelectPage").SelectedItem = "0";
            FormFixture.Click(form, "btn_ReadAll_Click");
            Assert.Equal("00FA", Row(FormFixture.Get<DataGridView>(form, "dgv_Registers"), "62h"));
            Assert.EndsWith("Read All Registers Complete\r\n", status.Text);
            FormFixture.Click(form, "btn_SaveFlash_Click");
            Assert.EndsWith("Store to Flash Complete\r\n", status.Text);
            FormFixture.Click(form, "btn_RestoreFlash_Click");
            Assert.EndsWith("Restore from Flash Complete\r\n", status.Text);

            // With slave address 24h, both flash commands report failure instead of completion.
            FormFixture.Set(form, "slaveAddress", (byte)0x24);
            FormFixture.Click(form, "btn_SaveFlash_Click");
            Assert.EndsWith("Store to Flash Failed!\r\n", status.Text);
            FormFixture.Click(form, "btn_RestoreFlash_Click");
            Assert.EndsWith("Restore from Flash Failed!\r\n", status.Text);
        }

        [Fact]
        public void BadHexIdIsRefusedWithItsMessage()
        {
            var form = FormFixture.Offline(0);
            var ids = FormFixture.Get<DataGridView>(form, "dgv_IDCommands");
            // Row 6, column 1 of the ID grid is used for all three edits.
            ids[1, 6].Value = "12G4";
            FormFixture.Call(form, "dgv_IDCommands_CellEndEdit", ids, new DataGridViewCellEventArgs(1, 6));
            Assert.Equal("Non-hex character found", ids[1, 6].ErrorText);
            // 17 digits are refused as too many.
            ids[1, 6].Value = "11223344556677889";
            FormFixture.Call(form, "dgv_IDCommands_CellEndEdit", ids, new DataGridViewCellEventArgs(1, 6));
            Assert.Equal("Too many digits", ids[1, 6].ErrorText);
            // A valid value clears the ErrorText left by the previous edit and is written to the
            // offline store.
            ids[1, 6].Value = "1A2B";
            FormFixture.Call(form, "dgv_IDCommands_CellEndEdit", ids, new DataGridViewCellEventArgs(1, 6));
            Assert.Equal("", ids[1, 6].ErrorText);
            Assert.Contains("OFFLINE: Write to", FormFixture.Get<TextBox>(form, "txt_Status").Text);
        }
    }
}
