namespace CustomClasses.CCGraph
{
    partial class SequenceWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._CCGraphSequenceTagTimeBased1 = new _CCGraphSequenceTagTimeBased();
            this.SuspendLayout();
            // 
            // _CCGraphSequenceTagTimeBased1
            // 
            this._CCGraphSequenceTagTimeBased1.Cursor = System.Windows.Forms.Cursors.Default;
            this._CCGraphSequenceTagTimeBased1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._CCGraphSequenceTagTimeBased1.Location = new System.Drawing.Point(0, 0);
            this._CCGraphSequenceTagTimeBased1.Name = "_CCGraphSequenceTagTimeBased1";
            this._CCGraphSequenceTagTimeBased1.Size = new System.Drawing.Size(1083, 583);
            this._CCGraphSequenceTagTimeBased1.TabIndex = 0;
            // 
            // SequenceWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1083, 583);
            this.Controls.Add(this._CCGraphSequenceTagTimeBased1);
            this.BackColor = System.Drawing.Color.White;
            this.Name = "SequenceWindow";
            this.Text = "SequenceWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.SequenceWindow_Load);
            this.Resize += new System.EventHandler(this.SequenceWindow_Resize);
            this.ResumeLayout(false);
        }

        #endregion

        private _CCGraphSequenceTagTimeBased _CCGraphSequenceTagTimeBased1;
    }
}
