/*
 * Tests the sequence-tag frame and grid by driving a graph with two devices. The graph, its rows
 * and its mouse handlers are private, so the `FormFixture` helpers `Get` and `Call` reach them by
 * member name. `ShownFrame` builds and shows a frame whose populate handler gives every channel
 * fixed times. `Drag` replays a press, move and release on one node. Each test then reads the
 * reported changes and the channel specs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CustomClasses.CCGraph;
using Xunit;
using static Tests.FormFixture;
using Tag = CustomClasses.CCGraph._CCGraphSequenceTagTimeBased;

namespace Tests
{
    public class TagFrameTests
    {
        /// <summary>
        /// Returns the graph control that the frame holds under the member name
        /// `_CCGraphSequence1`.
        /// </summary>
        static Tag Graph(CCSequenceTagMainFrame frame) { return Get<Tag>(frame, "_CCGraphSequence1"); }

        static Tag.SGNode[] Row(Tag graph, int device, int channel)
        {
            // A row's first node carries its device number and channel number. `Find` returns null
            // when no row matches, and the visibility check depends on that.
            return Get<List<Tag.SGNode[]>>(graph, "rows").Find(r => r[0].deviceNumber == device && r[0].channel.channelSpecs.channelNumber == channel);
        }

        /// <summary>
        /// Presses on the node, moves dx pixels with the left button held and releases.
        /// </summary>
        static void Drag(Tag graph, Tag.SGNode node, int dx)
        {
            // The press lands 3 pixels inside the node's left edge, halfway down, so it hits the
            // node rather than a gap.
            int x = node.rect.X + 3, y = node.rect.Y + node.rect.Height / 2;
            // The handlers run in the order down, move, up. The move passes the left button as
            // held, so the graph treats it as a drag.
            Call(graph, "_CCGraphSequenceTag_MouseDown", graph, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            Call(graph, "_CCGraphSequenceTag_MouseMove", graph, new MouseEventArgs(MouseButtons.Left, 0, x + dx, y, 0));
            Call(graph, "_CCGraphSequenceTag_MouseUp", graph, new MouseEventArgs(MouseButtons.Left, 1, x + dx, y, 0));
        }

        static CCSequenceTagMainFrame ShownFrame(Form form, List<Tag.ChangeChangeArgs> changes, List<string> populated)
        {
            var frame = new CCSequenceTagMainFrame();
            frame.Dock = DockStyle.Fill;
            form.ClientSize = new Size(900, 500);
            form.Controls.Add(frame);
            frame.MultipleDevices(new[] { "PSU A", "PSU B" }, new[] { 2, 3 }, new[] { Color.Blue, Color.Orange });
            // Both handlers are attached before `form.Show`, because population happens when the
            // frame loads.
            frame.GraphRequestedFullPopulate += (s, e) =>
            {
                populated.Add(e.deviceIndex + ":" + e.deviceName + ":" + e.channelSpecsList.Count);
                foreach (var specs in e.channelSpecsList)
                {
                    // Only PSU B has a channel 2, since PSU A has two channels numbered from 0. So
                    // that one channel is disabled. Every channel starts with `tOnDelay` 10 and
                    // `tOnMax` 20.
                    specs.enable = specs.channelNumber != 2;
                    specs.tOnDelay = 10;
                    specs.tOnMax = 20;
                }
            };
            frame.NotifyOfChange += (s, e) => changes.Add(e);
            form.Show();
            // Pending messages are processed here so that loading and population have finished
            // before the caller inspects the frame.
            Application.DoEvents();
            return frame;
        }

        [Fact]
        public void TwoDevices_PopulatedOnLoad_DragReportedWithDeviceNumber_HiddenDeviceLeavesTheGraph()
        {
            var changes = new List<Tag.ChangeChangeArgs>();
            var populated = new List<string>();
            using (var form = new Form())
            {
                var frame = ShownFrame(form, changes, populated);
                // Each entry is device index, name and channel count, one per device in order.
                Assert.Equal(new[] { "0:PSU A:2", "1:PSU B:3" }, populated);

                Drag(Graph(frame), Row(Graph(frame), 1, 1)[0], 60);

                var change = Assert.Single(changes);
                Assert.Equal(1, change.deviceNumber);
                Assert.Equal("PSU B", change.deviceName);
                Assert.Equal(Tag.eChannelSpecChange.eChange_tOnDelay, change.changed);
                Assert.Same(frame.ChannelSpec(1, 1), change.channelSpecs);
                Assert.True(change.channelSpecs.tOnDelay > 10);
                // The same channel on device 0 keeps 10, which shows the drag only edited device
                // 1.
                Assert.Equal(10, frame.ChannelSpec(0, 1).tOnDelay);

                frame.SetDeviceVisibility(1, false);

                Assert.False(frame.GetDeviceVisibility(1));
                Assert.Null(Row(Graph(frame), 1, 1));
                // Only PSU A's two rows remain after PSU B is hidden.
                Assert.Equal(2, Get<List<Tag.SGNode[]>>(Graph(frame), "rows").Count);
            }
        }

        [Fact]
        public void Drag_TonMaxKeepsADurationNotBelowZero_DisabledChannelIsNotMoved()
        {
            var changes = new List<Tag.ChangeChangeArgs>();
            using (var form = new Form())
            {
                var frame = ShownFrame(form, changes, new List<string>());

                // The second node of a row sets `tOnMax`. A 700-pixel drag to the left should end
                // at 0 and leave `tOnDelay` at 10.
                Drag(Graph(frame), Row(Graph(frame), 0, 0)[1], -700);
                // This drag targets the disabled channel and must report nothing, which is why
                // only one change is expected.
                Drag(Graph(frame), Row(Graph(frame), 1, 2)[0], 60);

                var change = Assert.Single(changes);
                Assert.Equal(Tag.eChannelSpecChange.eChange_tOnMax, change.changed);
                Assert.Equal(0, frame.ChannelSpec(0, 0).tOnMax);
                Assert.Equal(10, frame.ChannelSpec(0, 0).tOnDelay);
                Assert.Equal(10, frame.ChannelSpec(1, 2).tOnDelay);
            }
        }

        [Fact]
        public void TagGrid_ShowsTheGraphsTimesInMilliseconds()
        {
            var graph = new Tag();
            graph.GetDeviceManager.AddDevice("PSU A", 2, Color.Blue);
            // The decimal 12.4 checks that fractional milliseconds appear unrounded in the grid.
            graph.ChannelSpec(0, 1).tOnDelay = 12.4M;
            graph.ChannelSpec(0, 1).tOffDelay = 100;
            var grid = new _CCGraphSequenceTagGrid_();
            // Registering the grid on the graph lets `OnRefreshAllGrid` fill both tables.
            Call(grid, "RegisterEvents", graph);

            graph.OnRefreshAllGrid();

            // The `DataGridView` indexer takes the column first, so this reads column 3 of row 1,
            // channel 1's entry.
            Assert.Equal("12.4mS", Get<DataGridView>(grid, "dataGridViewPowerUp")[3, 1].Value);
            Assert.Equal("100mS", Get<DataGridView>(grid, "dataGridViewPowerDown")[3, 1].Value);
        }
    }
}
