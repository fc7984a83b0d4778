namespace CustomClasses.CCGraph
{
    partial class _CCGraphMagnifyZoom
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "_CCGraphMagnifyZoom";
            this.Size = new System.Drawing.Size(302, 115);
            this.Load += new System.EventHandler(this.__CCGraphAxisZoom_Load);
            this.Resize += new System.EventHandler(this.__CCGraphAxisZoom_Resize);
            this.ResumeLayout(false);
        }
    }
}
