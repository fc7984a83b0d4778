using System;
using System.Drawing;
using System.Windows.Forms;
using CustomClasses.CCGraph;

namespace TagFrameExample
{
    /// <summary>
    /// CCSequenceTagMainFrame with two devices: the frame asks for each device's channels, reports a
    /// drag of a marker with its device number, hides a device on request, and its "Pop out"
    /// button opens the same graph in a window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "CCSequenceTagMainFrame example";
            form.ClientSize = new Size(900, 520);
            CCSequenceTagMainFrame frame = new CCSequenceTagMainFrame();
            frame.Dock = DockStyle.Fill;
            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Top;
            bar.Height = 28;
            Label status = new Label();
            status.Dock = DockStyle.Bottom;
            status.Height = 24;
            status.Text = "Drag a green or red marker.";
            form.Controls.Add(frame);
            form.Controls.Add(bar);
            form.Controls.Add(status);

            frame.MultipleDevices(new[] { "PSU A", "PSU B" }, new[] { 4, 3 }, new[] { Color.Blue, Color.DarkOrange });
            // Raised once per device when the frame loads; the host fills in the channel specs.
            frame.GraphRequestedFullPopulate += (sender, e) =>
            {
                foreach (var specs in e.channelSpecsList)
                {
                    specs.pinName = "CH" + specs.channelNumber;
                    specs.enable = true;
                    specs.tOnDelay = 10 * (specs.channelNumber + 1) + 5 * e.deviceIndex;
                    specs.tOnMax = 20;
                }
            };
            frame.NotifyOfChange += (sender, e) =>
            {
                status.Text = String.Format("Device {0} ({1}) {2}: {3}, tOnDelay {4}mS, tOnMax {5}mS", e.deviceNumber, e.deviceName,
                    e.channelSpecs.pinName, e.changed, e.channelSpecs.tOnDelay, e.channelSpecs.tOnMax);
                Console.WriteLine(status.Text);
            };
            for (int i = 0; i < frame.GetNumberOfDevices(); i++)
            {
                int device = i;
                CheckBox show = new CheckBox();
                show.Text = "Show device " + i;
                show.Checked = true;
                show.AutoSize = true;
                show.CheckedChanged += (sender, e) => frame.SetDeviceVisibility(device, show.Checked);
                bar.Controls.Add(show);
            }

            Application.Run(form);
        }
    }
}
