/*
 * A small tooltip-style panel that draws a title row above a list of text rows, each centred, and
 * resizes its parent to fit the text. SetLabels stores the title and rows. The Load handler gives
 * a first size and then sets loaded, and OnPaint draws nothing until that flag is set. SetLabels
 * must supply a non-empty array, and the control must have a Parent before it loads, because both
 * Load and OnPaint read strArray and resize Parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomClasses.CCGraph
{
    public class CCControlToolTipTag : UserControl
    {
        //controls on control
        private IContainer components = new Container();
        /// <summary>
        /// Set only at the end of the Load handler, so that OnPaint never measures rows before the
        /// control is sized.
        /// </summary>
        private bool loaded = false;
        private int height;
        private string[] strArray;
        private string title;


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // CCControlToolTipTag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.Name = "CCControlToolTipTag";
            this.Size = new System.Drawing.Size(145, 260);
            this.Load += new System.EventHandler(this.CCControlToolTipTag_Load);
            this.ResumeLayout(false);

        }


        public CCControlToolTipTag()
        {
            InitializeComponent();
        }

        public void SetLabels(string title, string[] strArray)
        {
            this.strArray = strArray;
            this.title = title;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (!loaded) return;

            //calculate size
            string rowText;
            Size size;
            int maxWidth = -1, maxHeight = -1;
            // Runs strArray.Length + 1 times: index 0 is the title and index t is strArray[t - 1].
            for (int t = 0; t < strArray.Length + 1; t++)
            {
                if (t == 0)
                {
                    rowText = title;
                }
                else
                {
                    rowText = strArray[t - 1];
                }
                size = g.MeasureString(rowText, this.Font).ToSize();
                if (size.Width > maxWidth)
                    maxWidth = size.Width;
                // Holds the height of the last row measured, and every row is then laid out with
                // this one height.
                maxHeight = size.Height;
            }

            //calculated size with margin
            int margin = 5;
            // Example: widest row 100, row height 13 and three strings give a parent of 110 x (13
            // * 4 + 10) = 110 x 62.
            this.Parent.Size = new Size(maxWidth + margin * 2, maxHeight * (strArray.Length + 1) + margin * 2);
            this.Parent.Width = this.Parent.Size.Width;
            this.Parent.Height = this.Parent.Size.Height;

            Rectangle rowRect = this.ClientRectangle;
            using (var brush = new SolidBrush(Color.FromArgb(224, 237, 250)))
            {
                g.FillRectangle(brush, rowRect);
            }

            //params
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            //setup rect
            rowRect = new Rectangle(0, 0, this.Width, maxHeight);
            // Together with the extra 5 added for the title, the first row starts 7 pixels down.
            rowRect.Offset(0, 2);

            //draw all rows
            for (int t = 0; t < strArray.Length + 1; t++)
            {
                if (t == 0)
                {
                    rowText = title;

                    //redefine first label
                    //larger label for first by 5
                    rowRect.Offset(0, 5);
                }
                else
                {
                    rowText = strArray[t - 1];
                }
                using (var brush = new SolidBrush(Color.Black))
                {
                    g.DrawString(rowText, this.Font, brush, rowRect, stringFormat);
                    // Moves down one row height for each row.
                    rowRect.Offset(0, maxHeight);
                }
            }
        }

        private void CCControlToolTipTag_Load(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            this.AutoSize = false;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;

            //create size
            Size currSize = g.MeasureString(strArray[0], this.Font).ToSize();

            //update its size to fit
            int margin = 5;
            // Sizes from strArray[0] alone and counts strArray.Length rows without the title, so
            // OnPaint later resizes the parent from the full measurement.
            this.ClientSize = new Size(currSize.Width + margin * 2, currSize.Height * strArray.Length + margin * 2);
            this.Size = new Size(currSize.Width + margin * 2, currSize.Height * strArray.Length + margin * 2);
            this.Width = this.ClientSize.Width;
            this.Height = this.ClientSize.Height;
            this.Parent.Size = new Size(currSize.Width + margin * 2, currSize.Height * strArray.Length + margin * 2);

            //dispose garbage
            g.Dispose();
            loaded = true;
        }
    }
}
