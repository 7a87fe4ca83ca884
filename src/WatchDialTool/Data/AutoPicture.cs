/*
 * Holds a set of frame bitmaps, a current index and a draw position. GetPicture returns the frame
 * at idx, which the constructor sets to -1, so a caller must set idx to a valid frame before the
 * first call.
 */
using System.Drawing;

namespace WatchDialTool.Data
{
    class AutoPicture
    {
        public AutoPicture(Bitmap[] Pictures)
        {
            this.Pictures = Pictures;
            this.idx = -1;
        }
        public bool IsEnd
        {
            set;
            get;
        }
        public Bitmap[] Pictures
        {
            set;
            get;
        }
        public int idx
        {
            set;
            get;
        }
        public Point location
        {
            set;
            get;
        }
        public Bitmap GetPicture()
        {
            return Pictures[idx];
        }
    }
}
