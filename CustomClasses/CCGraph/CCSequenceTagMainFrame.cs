/*
 * Wraps one docked _CCGraphSequenceTagTimeBased graph in a user control and gives a host form a
 * facade over it. Data goes out through two events. GraphRequestedFullPopulate is raised by
 * RequestPopulateFromHost once per device, carrying that device's name and channel specs.
 * NotifyOfChange is raised by NotifyHostOfChange for a single channel edit. Most other public
 * methods forward to the graph, and some follow up with ForceUpdate so the node layout, repaint
 * and grid match the device data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace CustomClasses.CCGraph
{
    public class CCSequenceTagMainFrame : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The only child control; the device-level methods here read its device manager through
        /// GetDeviceManager.
        /// </summary>
        private _CCGraphSequenceTagTimeBased _CCGraphSequence1;

        private int numberOfChannels = 12;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._CCGraphSequence1 = new _CCGraphSequenceTagTimeBased();
            this.SuspendLayout();
            // 
            // _CCGraphSequence1
            // 
            this._CCGraphSequence1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._CCGraphSequence1.Location = new System.Drawing.Point(0, 0);
            this._CCGraphSequence1.Name = "_CCGraphSequence1";
            this._CCGraphSequence1.Size = new System.Drawing.Size(894, 449);
            this._CCGraphSequence1.TabIndex = 1;
            // 
            // CCSequenceTagMainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._CCGraphSequence1);
            this.Name = "CCSequenceTagMainFrame";
            this.Size = new System.Drawing.Size(894, 449);
            this.Load += new System.EventHandler(this.CCSequenceMainFrame_Load);
            this.Resize += new System.EventHandler(this.CCSequenceMainFrame_Resize);
            this.ResumeLayout(false);
        }

        [System.ComponentModel.Category("zCustomControl")]
        public int NumberOfChannels
        {
            get { return this.numberOfChannels; }
            set
            {
                this.numberOfChannels = value;
                // Changing the count re-sends every device to the host, then repaints the graph
                // together with its children (Invalidate(true)).
                RequestPopulateFromHost();
                _CCGraphSequence1.Invalidate(true);
            }
        }

        public delegate void RequestFullPopulateEventHandler(object sender, RequestFullPopulateArgs e);
        public class RequestFullPopulateArgs : EventArgs
        {
            public int deviceIndex;
            public string deviceName;
            public List<_CCGraphSequenceTagTimeBased.ChannelSpecs> channelSpecsList = new List<_CCGraphSequenceTagTimeBased.ChannelSpecs>();
        }
        /// <summary>
        /// Raised once for each device, in index order, whenever RequestPopulateFromHost runs with
        /// a handler attached.
        /// </summary>
        public event RequestFullPopulateEventHandler GraphRequestedFullPopulate;

        public CCSequenceTagMainFrame()
        {
            InitializeComponent();
            // Set after InitializeComponent because that is where the graph is created; the graph
            // keeps this reference back to the frame.
            _CCGraphSequence1.parentControl = this;
            _CCGraphSequence1.Invalidate();
        }

        private void CCSequenceMainFrame_Load(object sender, EventArgs e)
        {
            // On load, nodes are sized before the host is asked to populate, and the grid and
            // channel-mode display are refreshed afterwards.
            _CCGraphSequence1.SizeNodes();
            RequestPopulateFromHost();
            _CCGraphSequence1.OnRefreshAllGrid();
            _CCGraphSequence1.OnChannelModeChanged();
        }

        private void CCSequenceMainFrame_Resize(object sender, EventArgs e)
        {
            _CCGraphSequence1.SizeNodes();
            // Refresh repaints immediately rather than only queuing an invalidate.
            _CCGraphSequence1.Refresh();
        }

        internal void RequestPopulateFromHost()
        {
            // With no handler attached, no events are raised, but the frame and graph are still
            // re-laid out and invalidated below.
            if (GraphRequestedFullPopulate != null)
            {
                // The device count is read from the manager on each pass; with zero devices no
                // event is raised.
                for (int i = 0; i < _CCGraphSequence1.GetDeviceManager.GetNumberOfDevices(); i++)
                {
                    // A fresh instance per device keeps channelSpecsList from mixing channels of
                    // different devices.
                    RequestFullPopulateArgs fullPopulate = new RequestFullPopulateArgs();

                    fullPopulate.deviceIndex = i;
                    fullPopulate.deviceName = _CCGraphSequence1.GetDeviceManager.GetChannelManager(i).deviceName;

                    foreach (_CCGraphSequenceTagTimeBased.Channel channel in _CCGraphSequence1.GetDeviceManager.GetChannelManager(i).channelList)
                    {
                        fullPopulate.channelSpecsList.Add(channel.channelSpecs);
                    }

                    GraphRequestedFullPopulate(this, fullPopulate);
                }
            }

            this.ForceUpdate();
            this.Invalidate();
            _CCGraphSequence1.Invalidate();
        }

        public event _CCGraphSequenceTagTimeBased.AfterChannelChangeEventHandler NotifyOfChange;
        /// <summary>
        /// Relays one channel change to the host. The device name is looked up only when a handler
        /// exists, and then deviceNumber must be a valid index into channelManagerList.
        /// </summary>
        public void NotifyHostOfChange(int deviceNumber, _CCGraphSequenceTagTimeBased.ChannelSpecs channelSpec, _CCGraphSequenceTagTimeBased.eChannelSpecChange changed)
        {
            if (NotifyOfChange != null)
            {
                _CCGraphSequenceTagTimeBased.ChangeChangeArgs e = new _CCGraphSequenceTagTimeBased.ChangeChangeArgs();
                e.deviceNumber = deviceNumber;
                e.deviceName = _CCGraphSequence1.GetDeviceManager.channelManagerList[deviceNumber].deviceName;
                e.changed = changed;
                e.channelSpecs = channelSpec;
                NotifyOfChange(this, e);
            }
        }

        public void ChangeGraphMode(_CCGraphSequenceTagTimeBased.eChannelMode mode)
        {
            _CCGraphSequence1.ChangeMode(mode);
        }

        public void ForceUpdate()
        {
            _CCGraphSequence1.SizeNodes();
            _CCGraphSequence1.Invalidate();
            _CCGraphSequence1.OnRefreshAllGrid();
        }

        /// <summary>
        /// The arrays are parallel: entry i of each describes one device, so numberOfChannels and
        /// deviceColors must be at least as long as deviceNames or indexing throws
        /// IndexOutOfRangeException. Nodes are created once, after every device is added.
        /// </summary>
        public void MultipleDevices(string[] deviceNames, int[] numberOfChannels, Color[] deviceColors)
        {
            for (int i = 0; i < deviceNames.Length; i++)
                _CCGraphSequence1.GetDeviceManager.AddDevice(deviceNames[i], numberOfChannels[i], deviceColors[i]);

            _CCGraphSequence1.CreateNodesByDevice();
        }

        public void Initialize()
        {
            _CCGraphSequence1.Initialize();
            this.RequestPopulateFromHost();
        }

        public void Clear()
        {
            _CCGraphSequence1.Clear();
        }

        public void SpawnWindow()
        {
            SequenceWindow sw = new SequenceWindow();
            sw.GraphSequenceTagTimeBased.channelMode = _CCGraphSequence1.channelMode;
            // The spawned graph is given this graph's device manager, along with its channel mode
            // and parent control.
            sw.GraphSequenceTagTimeBased.SetDeviceManager = _CCGraphSequence1.GetDeviceManager;
            sw.GraphSequenceTagTimeBased.isSpawnedWindow = true;
            sw.GraphSequenceTagTimeBased.parentControl = _CCGraphSequence1.parentControl;
            // Nodes are built from the handed-over manager before each device's visibility is
            // copied across below.
            sw.GraphSequenceTagTimeBased.CreateNodesByDevice();

            for (int i = 0; i < _CCGraphSequence1.GetDeviceManager.GetNumberOfDevices(); i++)
            {
                sw.GraphSequenceTagTimeBased.SetDeviceVisibility(i, _CCGraphSequence1.GetDeviceVisibility(i));
            }

            // ShowDialog blocks until the window closes; the window is then disposed and this
            // graph's nodes are re-sized.
            sw.ShowDialog();
            sw.Dispose();
            _CCGraphSequence1.SizeNodes();
        }

        public _CCGraphSequenceTagTimeBased.ChannelSpecs ChannelSpec(int deviceNumber, int channelNumber)
        {
            return _CCGraphSequence1.ChannelSpec(deviceNumber, channelNumber);
        }

        public void CloseControl()
        {
            _CCGraphSequence1.CloseWindow();
        }

        public int GetNumberOfDevices()
        {
            return _CCGraphSequence1.GetDeviceManager.GetNumberOfDevices();
        }

        public void PopoutWindowVisible(bool visible)
        {
            _CCGraphSequence1.PopoutWindowButtonVisible(visible);
        }

        public bool GetDeviceVisibility(int deviceNumber)
        {
            return _CCGraphSequence1.GetDeviceVisibility(deviceNumber);
        }

        public void SetDeviceVisibility(int deviceNumber, bool visible)
        {
            _CCGraphSequence1.SetDeviceVisibility(deviceNumber, visible);
            // A visibility change re-lays out the graph at once, whereas the sort-button setters
            // below only forward.
            this.ForceUpdate();
        }

        public void SortByDeviceBtnVisible(bool visible)
        {
            _CCGraphSequence1.SortByDeviceBtnVisible(visible);
        }

        public void SortByTimeBtnVisible(bool visible)
        {
            _CCGraphSequence1.SortByTimeBtnVisible(visible);
        }
    }
}
