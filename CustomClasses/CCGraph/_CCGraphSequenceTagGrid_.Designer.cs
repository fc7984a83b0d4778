using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace CustomClasses
{
    namespace CCGraph
    {
        public partial class _CCGraphSequenceTagGrid_ : UserControl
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

            /// <summary>
            /// The constructor runs InitializeStyle first, so both grids exist before the Resize
            /// handler wired here can reach them.
            /// </summary>
            private void InitializeComponent()
            {
                this.SuspendLayout();
                // 
                // _CCGraphSequenceGrid_
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Name = "_CCGraphSequenceGrid_";
                this.Load += new System.EventHandler(this._CCGraphSequenceGrid__Load);
                this.Resize += new System.EventHandler(this._CCGraphSequenceGrid__Resize);
                this.ResumeLayout(false);

            }

           
        }



    }
}
