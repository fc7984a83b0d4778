using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace CustomClasses.CCGraph
{
    /// <summary>
    /// User control that hosts the time-based sequence graph with its grid on the left, passes
    /// host calls through to them, and raises the populate and change events to the host.
    /// </summary>
    public class CCSequenceMainFrame : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private _CCGraphSequenceTimeBased _CCGraphSequence1;
        private _CCGraphSequenceGrid_ _CCGraphSequenceGrid1;

        private int numberOfChannels = 12;
        private bool hasGroupColumn = true;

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
            this._CCGraphSequence1 = new _CCGraphSequenceTimeBased(numberOfChannels);
            this._CCGraphSequenceGrid1 = new _CCGraphSequenceGrid_(numberOfChannels, hasGroupColumn);
            this.SuspendLayout();
            // 
            // _CCGraphSequence1
            // 
            this._CCGraphSequence1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._CCGraphSequence1.Location = new System.Drawing.Point(380, 0);
            this._CCGraphSequence1.Name = "_CCGraphSequence1";
            this._CCGraphSequence1.Size = new System.Drawing.Size(514, 449);
            this._CCGraphSequence1.TabIndex = 1;
            // 
            // _CCGraphSequenceGrid1
            // 
            this._CCGraphSequenceGrid1.Dock = System.Windows.Forms.DockStyle.Left;
            this._CCGraphSequenceGrid1.Location = new System.Drawing.Point(0, 0);
            this._CCGraphSequenceGrid1.Name = "_CCGraphSequenceGrid1";
            this._CCGraphSequenceGrid1.Size = new System.Drawing.Size(380, 449);
            this._CCGraphSequenceGrid1.TabIndex = 0;
            // 
            // CCSequenceMainFrame
            // 
            this.Controls.Add(this._CCGraphSequence1);
            this.Controls.Add(this._CCGraphSequenceGrid1);
            this.Name = "CCSequenceMainFrame";
            this.Size = new System.Drawing.Size(894, 449);
            this.Load += new System.EventHandler(this.CCSequenceMainFrame_Load);
            this.Resize += new System.EventHandler(this.CCSequenceMainFrame_Resize);
            this.ResumeLayout(false);
        }

        [System.ComponentModel.Category("zCustomControl")]
        public bool HasGroupColumn
        {
            get { return this.hasGroupColumn; }
            set
            {
                this.hasGroupColumn = value;
                _CCGraphSequenceGrid1.InitializeStyle_Group(value);
                this.ForceUpdate();
            }
        }

        [System.ComponentModel.Category("zCustomControl")]
        public int NumberOfChannels
        {
            get { return this.numberOfChannels; }
            set
            {
                this.numberOfChannels = value;
                _CCGraphSequence1.InitializeStyle_Channels(value);
                _CCGraphSequenceGrid1.InitializeStyle_Channels(value);
                // Setting the count asks the host for channel details again, then repaints the
                // graph and its children.
                RequestPopulateFromHost();
                _CCGraphSequence1.Invalidate(true);
            }
        }

        /// <summary>
        /// The live specs of the graph's channels, in channel order; fields set on them show in
        /// the graph at the next ForceUpdate.
        /// </summary>
        public List<_CCGraphSequenceTimeBased.ChannelSpecs> ChannelSpecsList
        {
            get { return _CCGraphSequence1.BuildChannelSpecsList(); }
        }

        public delegate void RequestFullPopulateEventHandler(object sender, RequestFullPopulateArgs e);
        public class RequestFullPopulateArgs : EventArgs
        {
        }
        public event RequestFullPopulateEventHandler GraphRequestedFullPopulate;

        public CCSequenceMainFrame()
        {
            InitializeComponent();
            _CCGraphSequence1.InitializeStyle_Channels(numberOfChannels);
            _CCGraphSequenceGrid1.RegisterEvents(_CCGraphSequence1);
            // Gives the graph a reference back to this frame before it first paints.
            _CCGraphSequence1.parentControl = this;
            _CCGraphSequence1.Invalidate();
        }

        private void CCSequenceMainFrame_Load(object sender, EventArgs e)
        {
            // Order on load: let the host fill in channel details, then refresh the grid and
            // apply the channel mode.
            RequestPopulateFromHost();
            _CCGraphSequence1.OnRefreshAllGrid();
            _CCGraphSequence1.OnChannelModeChanged();
        }

        private void CCSequenceMainFrame_Resize(object sender, EventArgs e)
        {
            _CCGraphSequence1.Refresh();
        }

        /// <summary>
        /// Raises the populate event once (if anyone is subscribed), then updates and repaints.
        /// </summary>
        internal void RequestPopulateFromHost()
        {
            if (GraphRequestedFullPopulate != null)
            {
                GraphRequestedFullPopulate(this, new RequestFullPopulateArgs());
            }

            this.ForceUpdate();
            this.Invalidate();
            _CCGraphSequence1.Invalidate();
        }

        public event _CCGraphSequenceTimeBased.AfterChannelChangeEventHandler NotifyOfChange;
        public void NotifyHostOfChange(_CCGraphSequenceTimeBased.ChannelSpecs channelSpec, _CCGraphSequenceTimeBased.eChannelSpecChange changed)
        {
            if (NotifyOfChange != null)
            {
                _CCGraphSequenceTimeBased.ChangeChangeArgs e = new _CCGraphSequenceTimeBased.ChangeChangeArgs();
                e.changed = changed;
                e.channelSpecs = channelSpec;
                NotifyOfChange(this, e);
            }
        }

        public void ChangeGraphMode(_CCGraphSequenceTimeBased.eChannelMode mode)
        {
            _CCGraphSequence1.ChangeMode(mode);
        }

        public void ForceUpdate()
        {
            _CCGraphSequenceGrid1.ForceResize();
            _CCGraphSequence1.Invalidate();
            _CCGraphSequence1.OnRefreshAllGrid();
        }
    }
}
