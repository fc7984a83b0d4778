/*
 * Tests of the Status, Sequencing, Monitoring and Margining tabs on an offline form for device 1.
 * Each edit is shown to be written to the offline store and restored when the tab is read again.
 * Edit sets a cell and then raises the grid's own OnCellEndEdit, so whatever handler the form
 * attached runs as it would in use. Log returns the status text that the asserts match.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class FormLayoutTests
    {
        static string Log(object form)
        {
            return FormFixture.Get<TextBox>(form, "txt_Status").Text;
        }

        /// <summary>
        /// Sets a cell and ends its edit through the event the grid raises.
        /// </summary>
        static void Edit(DataGridView grid, int column, int row, object value)
        {
            grid[column, row].Value = value;
            // The protected OnCellEndEdit raises the CellEndEdit event, so the test does not need
            // to know the handler's name.
            FormFixture.Call(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(column, row));
        }

        [Fact]
        public void ReadingTheStatusTabFillsTheIdGridOffline()
        {
            var form = FormFixture.Offline(1);
            byte page = 0xFF;
            // The 64-bit ID is stored for command 9Dh on page FFh of device 1.
            FormFixture.Call(FormFixture.Get<object>(form, "offline"), "SaveToOffline", 1, page, (byte)0x9D, 0x1122334455667788L);
            // ReadTab("Status") clicks btn_ReadId with PerformClick, which fires only on a shown
            // form, so the button's Click event is raised the same way here.
            FormFixture.Call(FormFixture.Get<Button>(form, "btn_ReadId"), "OnClick", EventArgs.Empty);
            // Row 7, column 1 shows the stored ID as 16 hex digits.
            Assert.Equal("1122334455667788", FormFixture.Get<DataGridView>(form, "dgv_IDCommands")[1, 7].Value);
            Assert.Contains("OFFLINE: ID Commands Read", Log(form));

            FormFixture.Call(FormFixture.Get<Button>(form, "btn_ReadStatus"), "OnClick", EventArgs.Empty);
            // The status read has no offline path and ends with "Device not found.", unlike the ID
            // read.
            Assert.EndsWith("Device not found.\r\n", Log(form));
        }

        [Fact]
        public void SequencingEditIsStoredAndReadBackOffline()
        {
            var form = FormFixture.Offline(1);
            var seq = FormFixture.Get<DataGridView>(form, "dgv_Seq");
            // 12.4 is stored as 003Eh = 62 steps, and 62 × 0.2 = 12.4.
            Edit(seq, 5, 3, "12.4");
            Assert.Contains("OFFLINE: 003Eh written to TON Delay(60h) for RS3", Log(form));
            // The screen value is overwritten, so the later read must come from the stored word.
            seq[5, 3].Value = "0.0";
            FormFixture.Call(form, "ReadTab", "Sequencing");
            Assert.Equal("12.4", seq[5, 3].Value);
            Edit(seq, 5, 3, "");
            // An empty cell is refused with "Empty Value".
            Assert.Equal("Empty Value", seq[5, 3].ErrorText);
        }

        [Fact]
        public void SingleAndDualChangeOnlyBit5OfMfrMode()
        {
            var form = FormFixture.Offline(1);
            var offline = FormFixture.Get<object>(form, "offline");
            // Timeslot byte 11 is set to 25h, which has bit 5 set, to see whether the radio
            // buttons touch it.
            FormFixture.Get<byte[]>(offline, "MFR_SEQ_TIMESLOT")[11] = 0x25;
            FormFixture.Get<RadioButton>(form, "rb_Dual").Checked = true;
            // Dual sets bit 5 of MFR_MODE: 3008h | 0020h = 3028h.
            Assert.Equal(0x3028, FormFixture.Get<short>(offline, "MFR_MODE"));
            FormFixture.Get<RadioButton>(form, "rb_Single").Checked = true;
            // Single clears only bit 5 again, giving 3008h.
            Assert.Equal(0x3008, FormFixture.Get<short>(offline, "MFR_MODE"));
            // Single also clears bit 5 of timeslot byte 11: 25h becomes 05h.
            Assert.Equal(0x05, FormFixture.Get<byte[]>(offline, "MFR_SEQ_TIMESLOT")[11]);
            Assert.EndsWith("OFFLINE: MFR_MODE B[5] = 0\r\n", Log(form));
        }

        [Fact]
        public void MonitoringEditIsStoredAndReadBackOffline()
        {
            var form = FormFixture.Offline(1);
            var volt = FormFixture.Get<DataGridView>(form, "dgv_MonVolt");
            // 2.5 is stored as 09C4h = 2500, for channel 5 of device 2.
            Edit(volt, 2, 5, "2.5");
            Assert.Contains("OFFLINE: Device 2: 09C4h written to MFR_CHANNEL_NOMINAL(EAh) for Channel 5", Log(form));
            volt[2, 5].Value = "0.000";
            FormFixture.Call(form, "ReadTab", "Monitoring");
            // The stored value comes back with three decimals as "2.500".
            Assert.Equal("2.500", volt[2, 5].Value);
        }

        [Fact]
        public void MarginingEditsAreKeyedByHeaderStoredAndReadBackOffline()
        {
            var form = FormFixture.Offline(1);
            var margin = FormFixture.Get<DataGridView>(form, "dgv_MarginVolt");
            // Columns 2, 3 and 4 of row 2 are edited one by one, and the three settings end up
            // together in B[6:0] of DFh.
            Edit(margin, 2, 2, "POS");
            Edit(margin, 3, 2, true);
            Edit(margin, 4, 2, "-5");
            Assert.Contains("OFFLINE: Margin Config(DFh) B[6:0] = 7Bh for RS2", Log(form));
            margin[2, 2].Value = "NEG";
            margin[3, 2].Value = false;
            margin[4, 2].Value = "0";
            // Reading the tab replaces all three reset screen values with the stored settings.
            FormFixture.Call(form, "ReadTab", "Margining");
            Assert.Equal("POS", margin[2, 2].Value);
            Assert.Equal(true, margin[3, 2].Value);
            Assert.Equal("-5", margin[4, 2].Value);
            Assert.EndsWith("OFFLINE: Margining Tab Read\r\n", Log(form));
        }
    }
}
