using System.Drawing;
namespace CustomClasses.CCGraph
{

    /// <summary>
    /// Off-screen bitmap paired with a Graphics. Draw on graphics, then Render copies the bitmap to
    /// a target.
    /// </summary>
    class _CCBuffer
    {

        /// <summary>
        /// Graphics object for composing onImage.
        /// </summary>
        private Graphics _graphics;

        /// <summary>
        /// Bitmap of the memory dc.
        /// </summary>
        private Bitmap memoryBitmap;

        /// <summary>
        /// Width of the image.
        /// </summary>
        private int width;

        /// <summary>
        /// Height of the image.
        /// </summary>
        private int height;

        /// <summary>
        /// Constructor.
        /// </summary>
        public _CCBuffer()
        {
            width = 0;
            height = 0;
        }

        /// <summary>
        /// Initializes buffer.
        /// </summary>
        /// <param name="width">Width of control.</param>
        /// <param name="height">Height of control.</param>
        public bool Init(Graphics g, int width, int height)
        {
            // Every call discards the previous pair. After this, _graphics is null, so the size
            // check below always succeeds and a fresh bitmap is made.
            if (memoryBitmap != null)
            {
                memoryBitmap.Dispose();
                memoryBitmap = null;
            }

            if (_graphics != null)
            {
                _graphics.Dispose();
                _graphics = null;
            }

            // A zero size leaves no buffer, so CanDoubleBuffer returns false and Render draws
            // nothing.
            if (width == 0 || height == 0) 
                return false;

            if (width != this.width || height != this.height || _graphics == null)
            {
                this.width = width;
                this.height = height;
                memoryBitmap = new Bitmap(width, height);
                _graphics = Graphics.FromImage(memoryBitmap);
            }
            return true;
        }

        /// <summary>
        /// renders buffered image to display.
        /// </summary>
        /// <param name="g">Graphics object to draw buffer on.</param>
        public void Render(Graphics g)
        {
            if (memoryBitmap != null)
            {
                // Copies at 1:1 pixel scale to the target's origin.
                g.DrawImage(memoryBitmap, new Rectangle(0, 0, width, height), 0, 0, width, height, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// True only after an Init call that returned true.
        /// </summary>
        public bool CanDoubleBuffer()
        {
            return (_graphics != null);
        }

        public Graphics graphics
        {
            get { return _graphics; }
        }

    }
}
