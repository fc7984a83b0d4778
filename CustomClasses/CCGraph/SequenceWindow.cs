/*
 * Form that hosts one _CCGraphSequenceTagTimeBased docked to fill it, and passes its load, resize
 * and closing events on to that control, which does the sizing, drawing and cleanup.
 */
using System;
using System.Windows.Forms;

namespace CustomClasses.CCGraph
{
    public partial class SequenceWindow : Form
    {
        public SequenceWindow()
        {
            InitializeComponent();

            _CCGraphSequenceTagTimeBased1 .bailOut = true;
            _CCGraphSequenceTagTimeBased1.parentControl = null;

			this._CCGraphSequenceTagTimeBased1.Invalidate();
		  }

        public _CCGraphSequenceTagTimeBased GraphSequenceTagTimeBased
        {
            get { return _CCGraphSequenceTagTimeBased1; }
            set { _CCGraphSequenceTagTimeBased1 = value;  }
        }

        private void SequenceWindow_Load(object sender, EventArgs e)
        {
            // On load the control is sized first, then its grid is refreshed, then its channel
            // mode is updated.
            _CCGraphSequenceTagTimeBased1.SizeNodes();
            _CCGraphSequenceTagTimeBased1.OnRefreshAllGrid();
            _CCGraphSequenceTagTimeBased1.OnChannelModeChanged();
        }

        private void SequenceWindow_Resize(object sender, EventArgs e)
        {
            _CCGraphSequenceTagTimeBased1.SizeNodes();
            // Refresh repaints at once after the resize instead of waiting for a queued paint.
            _CCGraphSequenceTagTimeBased1.Refresh();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            _CCGraphSequenceTagTimeBased1.CloseWindow();
        }
    }
}
