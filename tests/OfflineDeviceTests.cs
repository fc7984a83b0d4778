/*
 * Tests that call the offline store's SaveToOffline and ReadOfflineData through reflection,
 * checking per-device page ranges, defaults, the page-error flag and the CRC. EndEdit drives grid
 * end-edit handlers to show which register and page each edit writes. Read joins the two returned
 * bytes low byte first and returns the store's error flag, so one call checks both the value and
 * whether the page exists.
 */
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The offline store as the form uses it when no adapter is present.
    /// </summary>
    public class OfflineDeviceTests
    {
        static object Store(Form form)
        {
            return FormFixture.Get<object>(form, "offline");
        }

        /// <summary>
        /// Reads a word from the store; returns the page error.
        /// </summary>
        static bool Read(Form form, int device, int page, int command, out int word)
        {
            var data = new byte[2];
            // The flag is true when the page is outside the range that register has for this
            // device.
            var error = (bool)FormFixture.Call(Store(form), "ReadOfflineData", device, (byte)page, (byte)command, data);
            // For example, bytes 70h and 17h give 1770h = 6000.
            word = data[1] << 8 | data[0];
            return error;
        }

        static bool Save(Form form, int device, int page, int command, long value)
        {
            return (bool)FormFixture.Call(Store(form), "SaveToOffline", device, (byte)page, (byte)command, value);
        }

        static void EndEdit(Form form, string grid, string handler, int column, int row, string text)
        {
            FormFixture.Get<DataGridView>(form, grid)[column, row].Value = text;
            // The form itself is passed as the sender.
            FormFixture.Call(form, handler, form, new DataGridViewCellEventArgs(column, row));
        }

        // Temperature row 1 is page 14 (base 13) on the MAX34450/60 and page 18 (base 17) on the MAX34461.
        [Theory]
        [InlineData(0, 13)]
        [InlineData(2, 17)]
        public void OtWarnEdit_IsStoredOnTheSensorPageOnly(int device, int basePage)
        {
            var form = FormFixture.Offline(device);
            // 60 in column 2 of temperature row 1 is stored as 1770h = 6000, which is 60 × 100.
            EndEdit(form, "dgv_MonTemp", "dgv_MonTemp_CellEndEdit", 2, 1, "60");

            Assert.Contains("OFFLINE: 1770h written to OT Warn(51h)", FormFixture.Get<TextBox>(form, "txt_Status").Text);
            Assert.False(Read(form, device, basePage + 1, 0x51, out int word));
            Assert.Equal(6000, word);
            // The base page keeps its default of 3500, and 4Fh on the written page keeps 4500, so
            // only one register on one page changed.
            Read(form, device, basePage, 0x51, out word);
            Assert.Equal(3500, word);
            Read(form, device, basePage + 1, 0x4F, out word);
            Assert.Equal(4500, word);
        }

        [Fact]
        public void OcFaultEdit_IsStoredOnTheCurrentSensorPage()
        {
            var form = FormFixture.Offline(0);
            // 1.5 is stored as 05DCh = 1500 on page 12, while 46h on that page keeps 1000.
            EndEdit(form, "dgv_MonCurrent", "dgv_MonCurrent_CellEndEdit", 4, 0, "1.5");

            Assert.Contains("OFFLINE: 05DCh written to OC Fault(4A) for Current Sensor", FormFixture.Get<TextBox>(form, "txt_Status").Text);
            Read(form, 0, 12, 0x4A, out int word);
            Assert.Equal(1500, word);
            Read(form, 0, 12, 0x46, out word);
            Assert.Equal(1000, word);
        }

        // Current registers have pages 0-12; temperature registers five pages from the device's base.
        [Theory]
        [InlineData(0, 13, 0x46)]
        [InlineData(0, 12, 0x51)]
        [InlineData(0, 18, 0x4F)]
        [InlineData(2, 16, 0xF0)]
        public void BadPage_ReportsPageError(int device, int page, int command)
        {
            var form = FormFixture.Offline(device);
            // Save and Read both return true for a page outside the register's range.
            Assert.True(Save(form, device, page, command, 1));
            Assert.True(Read(form, device, page, command, out int word));
        }

        [Theory]
        [InlineData(0, 0x0000, 20000)]
        [InlineData(1, 0x4000, 0)]
        public void Defaults_DependOnTheDevice(int device, int faultResponse, int calGain)
        {
            var form = FormFixture.Offline(device);
            // D9h on page 0 and 38h on page 12 default to different values on devices 0 and 1.
            Read(form, device, 0, 0xD9, out int word);
            Assert.Equal(faultResponse, word);
            Read(form, device, 12, 0x38, out word);
            Assert.Equal(calGain, word);
        }

        [Fact]
        public void Crc_IsStableAndFollowsTheRegisters()
        {
            var form = FormFixture.Offline(1);
            var crc = FormFixture.Get<TextBox>(form, "txt_CRC");
            FormFixture.Click(form, "btn_CalCRC_Click");
            string first = crc.Text;
            FormFixture.Click(form, "btn_CalCRC_Click");
            Assert.Equal(first, crc.Text);
            Assert.Contains("OFFLINE: Calculate CRC complete", FormFixture.Get<TextBox>(form, "txt_Status").Text);

            // A single register change on one page is enough to change the CRC.
            Save(form, 1, 2, 0x60, 2600);  // TON_DELAY, page 2
            FormFixture.Click(form, "btn_CalCRC_Click");
            Assert.NotEqual(first, crc.Text);
        }
    }
}
