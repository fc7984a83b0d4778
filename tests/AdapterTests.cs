/*
 * Starts the EV kit form with the DS3900H_REGISTERS environment variable pointing at a register
 * file, then drives its handlers directly to check the online and offline paths. Start sets the
 * variable only while the form is built and its Load handler runs, and restores the old value
 * afterwards. The slave-address menu helpers let tests pick an entry and read back which entry is
 * checked. The assertions cover the connection status, writes that stay with one slave address,
 * the raw sequencing and fault-log values, and the offline fallback when the variable is absent.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MAX34450_60_61_EV_Kit_Software;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DS3900H_REGISTERS is process-wide, so these tests run apart from all others.
    /// </summary>
    [CollectionDefinition("Adapter", DisableParallelization = true)]
    public class AdapterCollection { }

    [Collection("Adapter")]
    public class AdapterTests
    {
        /// <summary>
        /// DataLogGraphTests also starts forms through Start, which changes this process-wide
        /// variable, so that class joins the same non-parallel collection.
        /// </summary>
        const string Variable = "DS3900H_REGISTERS";

        /// <summary>
        /// Walks up from the test binary's directory until a folder holds data/registers.txt, and
        /// returns that file's path.
        /// </summary>
        internal static string RegisterFile()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "data", "registers.txt")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(dir, "data", "registers.txt");
        }

        /// <summary>
        /// Creates the form and runs its Load path with the variable set to file (null: unset).
        /// </summary>
        internal static MAX34450EVKit Start(string file, Action<MAX34450EVKit> beforeLoad = null)
        {
            // The prior value is saved so the finally block can put it back, even if the
            // constructor or Load throws.
            string saved = Environment.GetEnvironmentVariable(Variable);
            try
            {
                // Passing null removes the variable, which makes Load take the offline path.
                Environment.SetEnvironmentVariable(Variable, file);
                var form = new MAX34450EVKit();
                // The hook runs after construction but before Load, so a test can attach handlers
                // to controls that Load uses.
                beforeLoad?.Invoke(form);
                FormFixture.Call(form, "MAX34450EVKit_Load", form, EventArgs.Empty);
                return form;
            }
            finally
            {
                // The form keeps whatever Load set up; later tests see the environment as it was
                // before.
                Environment.SetEnvironmentVariable(Variable, saved);
            }
        }

        static ToolStripMenuItem SlaveMenu(MAX34450EVKit form)
        {
            return FormFixture.Get<ToolStripMenuItem>(form, "tsm_SelectDevice");
        }

        /// <summary>
        /// Raises the menu's item-clicked handler for the item at the given position; after an
        /// online start, 0 is Slave 9Ah and 1 is Slave 9Ch.
        /// </summary>
        static void Choose(MAX34450EVKit form, int entry)
        {
            var menu = SlaveMenu(form);
            FormFixture.Call(form, "tsm_SelectDevice_DropDownItemClicked", menu,
                new ToolStripItemClickedEventArgs(menu.DropDownItems[entry]));
        }

        /// <summary>
        /// Cast throws if any drop-down item is not a ToolStripMenuItem.
        /// </summary>
        static bool[] Checks(MAX34450EVKit form)
        {
            return SlaveMenu(form).DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Checked).ToArray();
        }

        [Fact]
        public void OnlineStartReadsWritesAndSwitchesAddressesThroughTheAdapter()
        {
            var form = Start(RegisterFile());
            var nominal = FormFixture.Get<DataGridView>(form, "dgv_MonVolt");

            // The register file holds chips at 9Ah and 9Ch, so both addresses are listed and the
            // first one starts out checked.
            Assert.Equal("EV Kit Hardware Connected", FormFixture.Get<Label>(form, "lbl_EVKitStatus").Text);
            Assert.True(SlaveMenu(form).Enabled);
            Assert.Equal(new[] { "Slave 9Ah", "Slave 9Ch" }, SlaveMenu(form).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal(new[] { true, false }, Checks(form));

            // The handler is called directly after the tab is chosen, so that tab's values are
            // read from the adapter.
            FormFixture.Get<TabControl>(form, "tabControl1").SelectedTab = FormFixture.Get<TabPage>(form, "tabPage1");
            FormFixture.Click(form, "tabControl1_SelectedIndexChanged");
            Assert.Equal("3.300", nominal[2, 0].Value);

            // Column 2, row 0 is edited and then committed through CellEndEdit, which writes 1.250
            // to the chip at 9Ah.
            nominal[2, 0].Value = "1.250";
            FormFixture.Call(form, "dgv_MonVolt_CellEndEdit", nominal, new DataGridViewCellEventArgs(2, 0));

            // Switching to 9Ch logs the change, reports the model read at 9Ah, and re-reads the
            // grid, which then shows 9Ch's own 5.000.
            Choose(form, 1);
            Assert.Equal(new[] { false, true }, Checks(form));
            Assert.Contains("Slave Address changed to 9Ch", FormFixture.Get<TextBox>(form, "txt_Status").Text);
            Assert.Contains("MFR_MODEL(9Ah) = 02h", FormFixture.Get<TextBox>(form, "txt_Status").Text);
            Assert.Equal("5.000", nominal[2, 0].Value);

            // Going back to 9Ah shows 1.250 again, so the earlier write went to 9Ah only.
            Choose(form, 0);
            Assert.Equal("1.250", nominal[2, 0].Value);
        }

        [Fact]
        public void SequencingEnableWritesTonMaxFFFFhToDisableAnd7FFFhToEnable()
        {
            var form = Start(RegisterFile());
            var seq = FormFixture.Get<DataGridView>(form, "dgv_Seq");
            // Disable is written first and enable second, so each pass changes the stored value.
            foreach (var enable in new[] { false, true })
            {
                seq[1, 0].Value = enable;
                FormFixture.Call(form, "dgv_Seq_CellEndEdit", seq, new DataGridViewCellEventArgs(1, 0));
                FormFixture.Call(form, "ReadTab", "Sequencing");
                // Column 6 on row 0 shows TON_MAX as raw hex in its tooltip after the tab is
                // re-read.
                Assert.Equal(enable ? "7FFFh" : "FFFFh", seq[6, 0].ToolTipText);
            }
        }

        [Fact]
        public void WithoutTheVariableTheStartIsOffline()
        {
            // Without the variable, Load brings up the selectDevice dialog; closing it as soon as
            // it is shown keeps the test from waiting on a user.
            var form = Start(null, f => FormFixture.Get<Form>(f, "selectDevice").Shown += (s, e) => ((Form)s).Close());

            Assert.Equal("EV Kit not Detected!", FormFixture.Get<Label>(form, "lbl_EVKitStatus").Text);
            Assert.False(SlaveMenu(form).Enabled);
            Assert.False(FormFixture.Get<bool>(form, "online"));
        }

        [Fact]
        public void RescanListsEachAddressOnceAndKeepsTheChosenOne()
        {
            var form = Start(RegisterFile());
            Choose(form, 1);

            // The rescan runs while 9Ch is chosen, so it must neither repeat found addresses nor
            // move the check back to the first entry.
            FormFixture.Click(form, "findAddressToolStripMenuItem_Click");

            Assert.Equal(new[] { "Slave 9Ah", "Slave 9Ch" }, SlaveMenu(form).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal(new[] { false, true }, Checks(form));
        }

        [Fact]
        public void FaultLogIsReadAsTheRawDChStream()
        {
            var form = Start(RegisterFile());

            FormFixture.Click(form, "btn_RDFaultLog_Click");

            var log = FormFixture.Get<DataGridView>(form, "dgv_FaultLog");
            Assert.Equal("Log 2", FormFixture.Get<TextBox>(form, "txt_LogCount").Text);
            // Row count, cell values and raw hex all come from the DCh data in the register file.
            Assert.Equal("3", log[3, 1].Value);
            Assert.Equal("00002710", log[2, 2].Value);
        }
    }
}
