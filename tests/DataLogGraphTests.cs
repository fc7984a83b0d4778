/*
 * Each test starts the form online through AdapterTests.Start with a register file written on the
 * fly, switches it to MAX34450, and takes one Data Log Read plus one polled read, so every series
 * holds two equal samples. The checks then follow those samples into the scrolling graph's data
 * sets (voltage, temperature, current, power in that order), through Reset, into the CSV export,
 * and through the grid check boxes and the data-set selector. The Adapter collection is used
 * because Start changes a process-wide environment variable.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CustomClasses.CCGraph;
using MAX34450_60_61_EV_Kit_Software;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Data Log Graph tab: the data log reads feed the graph, Reset clears it, Save Data writes
    /// it.
    /// </summary>
    [Collection("Adapter")]
    public class DataLogGraphTests
    {
        /// <summary>
        /// The form started on the adapter stand-in with a chip at 9Ah, MAX34450 chosen: rails 0
        /// and 1 enabled (TON_MAX 50 ms) at 3.302 V and 1.800 V, current 0.500 A and power 50.0 W
        /// on page 12, 25.00 °C on page 13.
        /// </summary>
        static MAX34450EVKit WithAdapter()
        {
            string file = Path.GetTempFileName();
            // The register file is written line by line exactly as given; the values in the
            // summary above are read from these entries.
            File.WriteAllLines(file, new[] { "9A 00 8B E6 0C", "9A 01 8B 08 07", "9A 00 62 FA 00", "9A 01 62 FA 00", "9A 0C 8C F4 01", "9A 0C 96 F4 01", "9A 0D 8D C4 09" });
            var form = AdapterTests.Start(file);
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so its
            // handler is then called directly.
            FormFixture.Get<ComboBox>(form, "cb_Device").SelectedIndex = 0;
            FormFixture.Click(form, "cb_Device_SelectionChangeCommitted");
            return form;
        }

        /// <summary>
        /// One Data Log Read (time 0.1 s), then one poll of the status read.
        /// </summary>
        static CCScrollingGraph ReadAndPoll(MAX34450EVKit form)
        {
            FormFixture.Click(form, "btn_DataLogRead_Click");
            // Polling is switched on for exactly one tick and then off, so no timer adds a third
            // sample.
            FormFixture.Click(form, "ONToolStripMenuItem_Click");
            FormFixture.Click(form, "timer1_Tick");
            FormFixture.Click(form, "offToolStripMenuItem_Click");
            return FormFixture.Get<CCScrollingGraph>(form, "ccScrollingGraph1");
        }

        [Fact]
        public void DataLogReadAndPollingPlotTheReadValues()
        {
            var graph = ReadAndPoll(WithAdapter());
            var volts = graph.DataSets[0].Series[0].Data;
            // Two points: the read at 0.1 s and the poll.
            Assert.Equal(2, volts.Count);
            Assert.Equal(0.1, volts[0].time);
            Assert.Equal(3.302, volts[0].value);
            Assert.Equal(3.302, volts[1].value);
            // Series 1 is rail 1 and Data[1] is the polled sample; data sets 1, 2 and 3 hold
            // temperature, current and power.
            Assert.Equal(1.8, graph.DataSets[0].Series[1].Data[1].value);
            Assert.Equal(25.0, graph.DataSets[1].Series[0].Data[1].value);
            Assert.Equal(0.5, graph.DataSets[2].Series[0].Data[1].value);
            Assert.Equal(50.0, graph.DataSets[3].Series[0].Data[1].value);
        }

        [Fact]
        public void ResetClearsEveryDataSet()
        {
            var form = WithAdapter();
            var graph = ReadAndPoll(form);
            FormFixture.Click(form, "btn_Reset_Click");
            foreach (var dataSet in graph.DataSets)
                foreach (var series in dataSet.Series)
                    Assert.Empty(series.Data);
            // Save Data is disabled once there is nothing logged to save.
            Assert.False(FormFixture.Get<Button>(form, "btn_SaveData").Enabled);
        }

        [Fact]
        public void SaveDataWritesTheLoggedPointsAsCsv()
        {
            var form = WithAdapter();
            // A third sample that failed after the first temperature sensor.
            ReadAndPoll(form).AddPoint(1, 0, 0.2, 25);
            // A fresh GUID name means no existing file, so no overwrite prompt appears.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            FormFixture.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = file;
            FormFixture.AcceptDialog(form, "btn_SaveData_Click");

            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Voltage Data", lines[0]);
            Assert.StartsWith("RS0,,RS1,,", lines[1]);
            Assert.StartsWith("Time(s),Voltage(V),Time(s),Voltage(V),", lines[2]);
            // Each voltage series fills two columns, time then value; RS2 reads 0 at 0.1 s.
            Assert.StartsWith("0.1,3.302,0.1,1.8,0.1,0,", lines[3]);
            // The row has 12 * 2 = 24 commas, two for each of the twelve voltage series.
            Assert.Equal(12 * 2, lines[3].Split(',').Length - 1);
            // Header rows at 0 to 2 and data rows at 3 and 4 put the temperature title at 6.
            Assert.Equal("Temperature Data", lines[6]);
            Assert.StartsWith("Internal,,", lines[7]);
            Assert.StartsWith("0.1,25,", lines[9]);
            // The third temperature row has data only for the first sensor; the other sensors'
            // cells are left empty.
            Assert.StartsWith("0.2,25,,,,,", lines[11]);
            Assert.Contains("Current Data", lines);
            Assert.Contains("Time(s),Power(W),", lines);
            Assert.Contains("Save Data Log Complete", FormFixture.Get<TextBox>(form, "txt_Status").Text);
        }

        [Fact]
        public void SaveDataRefusesALockedFile()
        {
            var form = WithAdapter();
            ReadAndPoll(form);
            string file = Path.GetTempFileName();
            var dialog = FormFixture.Get<SaveFileDialog>(form, "saveFileDialog1");
            dialog.FileName = file;
            // The temp file already exists, so the prompt is turned off so the dialog does not
            // stop to ask.
            dialog.OverwritePrompt = false;
            // FileShare.None keeps every other opener out while the save runs.
            using (File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                FormFixture.AcceptDialog(form, "btn_SaveData_Click");
            Assert.Contains("File is in use", FormFixture.Get<TextBox>(form, "txt_Status").Text);
            // The file is still empty, so the locked save wrote nothing.
            Assert.Equal(0, new FileInfo(file).Length);
        }

        [Fact]
        public void EachSeriesKeepsTheLatest10000Points()
        {
            var graph = new CCScrollingGraph();
            graph.AddDataSet("Voltage", "V", "s", new[] { "RS0" });
            // 10001 points, with times 0 to 10000.
            for (int i = 0; i <= 10000; i++)
                graph.AddPoint(0, 0, i, i);
            var data = graph.DataSets[0].Series[0].Data;
            Assert.Equal(10000, data.Count);
            // The oldest point, time 0, was dropped, so the kept 10000 start at time 1.
            Assert.Equal(1.0, data[0].time);
            Assert.Equal(10000.0, data[9999].time);
        }

        /// <summary>
        /// Pixels of the drawn graph in the colour of series 0 (and 8).
        /// </summary>
        static int BluePixels(Control graph)
        {
            // Every pixel is compared with Color.Blue exactly, so shaded or blended pixels are not
            // counted.
            using (var bitmap = new Bitmap(graph.Width, graph.Height))
            {
                graph.DrawToBitmap(bitmap, new Rectangle(0, 0, graph.Width, graph.Height));
                int count = 0;
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        if (bitmap.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb())
                            count++;
                return count;
            }
        }

        [Fact]
        public void GridCheckBoxesHideTheirSeriesOnEveryRow()
        {
            var form = WithAdapter();
            var graph = ReadAndPoll(form);
            var grid = FormFixture.Get<DataGridView>(form, "dgv_DataGraphVolt");
            Assert.NotEqual(0, BluePixels(graph));

            // Row 0, row 8 and the last row are all cleared, so the check holds for every row and
            // not only the first.
            foreach (int row in new[] { 0, 8, grid.RowCount - 1 })
            {
                grid[0, row].Value = false;
                // The edited cell is made current, as a user's edit would leave it, before
                // CellEndEdit runs.
                grid.CurrentCell = grid[0, row];
                FormFixture.Call(form, "dgv_DataGraphVolt_CellEndEdit", grid, new DataGridViewCellEventArgs(0, row));
                Assert.False(graph.DataSets[0].Series[row].Visible);
            }
            // Series 0 and 8 are drawn in blue: their lines and legend entries are gone.
            Assert.Equal(0, BluePixels(graph));
        }

        [Fact]
        public void SelectDataSwitchesTheSetAndKeepsTheVoltageRangeChoice()
        {
            var form = WithAdapter();
            var graph = ReadAndPoll(form);
            var select = FormFixture.Get<ComboBox>(form, "cb_SelectData");
            var range = FormFixture.Get<ComboBox>(graph, "rangeSelector");
            // Before any change, the voltage range shows 5V.
            Assert.Equal("5V", range.SelectedItem);
            // Index 0 picks 30V; the test then checks that this choice outlives a switch of data
            // set.
            range.SelectedIndex = 0;

            // Choosing an entry in cb_SelectData changes which data set the graph shows, with no
            // handler called by the test.
            select.SelectedIndex = 1;
            Assert.Equal(1, FormFixture.Get<int>(graph, "visibleDataSet"));
            select.SelectedIndex = 0;
            Assert.Equal(0, FormFixture.Get<int>(graph, "visibleDataSet"));
            Assert.Equal("30V", range.SelectedItem);
            // Back on voltage, the range selector and the data set's own y range both keep 0 to
            // 30.
            Assert.Equal(new double[] { 0, 30 }, FormFixture.Get<double[]>(graph.DataSets[0], "yRange"));
        }
    }
}
