/*
 * Slices, joins and draws on System.Drawing bitmaps with GDI+. Cut is the basic step: it copies a
 * pixel rectangle into a new bitmap. MdCut and TdCut call it in a loop to split an image into
 * equal horizontal strips or vertical columns. TdMerge joins two images side by side, and TdMerges
 * applies it recursively in pairs. The other helpers draw a bordered caption, copy a bitmap, stamp
 * text at a position or draw a rounded outline, and each returned bitmap belongs to the caller,
 * who must dispose it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace WatchDialTool.Fun
{
    //图片裁剪
    class BitMapProcess
    {
        /// <summary>
        /// 截取一张图片中的一部分，并生成新的图片
        /// </summary>
        /// <param name="inPic">原图</param>
        /// <param name="x">起始点X</param>
        /// <param name="y">起始点Y</param>
        /// <param name="width">要截取的宽度</param>
        /// <param name="heigth">要截取的高度</param>
        /// <returns></returns>
        public Bitmap Cut(Bitmap inPic, int x, int y, int width, int heigth)
        {
            // The result is always width by heigth, and the source rectangle starting at (x, y) is
            // drawn into its top-left corner.
            Bitmap outBitMap = new Bitmap(width, heigth);
            Graphics graphics = Graphics.FromImage(outBitMap);
            //设置图像规格为原图像配置
            graphics.DrawImage(inPic, 0, 0, new System.Drawing.Rectangle(x, y, width, heigth), GraphicsUnit.Pixel);
            graphics.Dispose();
            return outBitMap;
        }
        /// <summary>
        /// 纵向拆分一张图片，每图的高度均等，当均等拆分后仍有剩余均匀分配到每图中
        /// </summary>
        /// <param name="inPic">原图</param>
        /// <param name="num">拆分图片的数量</param>
        /// <returns></returns>
        public Bitmap[] MdCut(Bitmap inPic, int num)
        {
            // A count of 0 is treated as 1, so the whole image comes back as a single strip
            // instead of dividing by zero.
            num = (num == 0) ? 1 : num;
            Bitmap[] outBitMaps = new Bitmap[num];
            int oneW = inPic.Width;
            // Integer division drops the remainder rows: a 100-pixel-tall image split into 3 gives
            // strips of 33 starting at y = 0, 33 and 66, and row 99 is in none of them.
            int oneH = inPic.Height / num;
            for (int i = 0; i < num; i++)
            {
                outBitMaps[i] = Cut(inPic, 0, i * oneH, oneW, oneH);
            }
            return outBitMaps;
        }
        /// <summary>
        /// 纵向拆分一张图片，将图片均等拆分成几块，每块宽度一致，不考虑高度不足的情况
        /// </summary>
        /// <param name="inPic">原图</param>
        /// <param name="num">拆分图片的数量</param>
        /// <returns></returns>
        public Bitmap[] TdCut(Bitmap inPic, int num)
        {
            // num must be non-zero: with 0 the array below is empty but the width division throws
            // DivideByZeroException.
            Bitmap[] outBitMaps = new Bitmap[num];
            int oneW;
            int oneH = inPic.Height;
            {
                // The width remainder is dropped the same way; a 100-pixel-wide image in 3 gives
                // columns of 33 at x = 0, 33 and 66.
                oneW = inPic.Width / num;
            }
            for (int i = 0; i < num; i++)
            {
                outBitMaps[i] = Cut(inPic, i * oneW, 0, oneW, oneH);
            }
            return outBitMaps;
        }

        /// <summary>
        /// 水平拼图
        /// </summary>
        /// <param name="leftPic">拼接在左边的图</param>
        /// <param name="rightPic">拼接在右边的图</param>
        /// <returns>拼接过后的图片</returns>
        public Bitmap TdMerge(Bitmap leftPic, Bitmap rightPic)
        {
            // The height comes from leftPic only, so a taller rightPic is clipped at the bottom
            // and a shorter one leaves empty space below it.
            Bitmap newBitmap = new Bitmap(leftPic.Width + rightPic.Width, leftPic.Height);
            Graphics graphics = Graphics.FromImage(newBitmap);
            graphics.DrawImage(leftPic, 0, 0, leftPic.Width, leftPic.Height);
            // rightPic starts at the x where leftPic ends.
            graphics.DrawImage(rightPic, leftPic.Width, 0, rightPic.Width, rightPic.Height);
            graphics.Dispose();
            return newBitmap;
        }

        /// <summary>
        /// 水平拼接多图
        /// </summary>
        /// <param name="inPics">要拼接的图片</param>
        /// <returns></returns>
        public Bitmap[] TdMerges(Bitmap[] inPics)
        {
            // An empty or one-element array is returned as the same array instance, which ends the
            // recursion.
            int len = inPics.Length; if (len <= 1) { return inPics; }
            List<Bitmap> lts = new List<Bitmap>();
            Bitmap o = null;
            // Adjacent pairs are merged (0+1, 2+3, ...), and with an odd count the last image goes
            // to the next level unmerged. Five images A to E give [AB, CD, E], then [ABCD, E],
            // then [ABCDE], which is returned as a one-element array.
            for (int i = 1; i < len; i += 2)
            {
                o = TdMerge(inPics[i - 1], inPics[i]);
                lts.Add(o);
            }
            if (inPics.Length % 2 != 0)
            {
                lts.Add(inPics[len - 1]);
            }
            Bitmap[] outPics = TdMerges(lts.ToArray());
            //释放本层拼出、下一层又已拼接过的中间图
            lts.RemoveAll(pic => System.Array.IndexOf(inPics, pic) >= 0 || System.Array.IndexOf(outPics, pic) >= 0);
            lts.ForEach(pic => pic.Dispose());
            return outPics;
        }

        /// <summary>
        /// 将集合中第一张图片挪到最后一张
        /// </summary>
        /// <param name="inPics"></param>
        public void FistToLast(List<Bitmap> inPics)
        {
            // Throws ArgumentOutOfRangeException on an empty list. Remove deletes the first
            // occurrence, which is index 0 itself, so the list rotates left by one.
            Bitmap i = inPics[0];
            inPics.Remove(i);
            inPics.Add(i);
        }

        /// <summary>
        /// 创建一个矩形图片，并在图片中央制定一段文字
        /// </summary>
        /// <param name="text">要在图片中央位置写的文字</param>
        /// <param name="width">图片的宽度</param>
        /// <param name="height">图片的高度</param>
        /// <returns></returns>
        public Bitmap DrawRectangle(string text, int width, int height)
        {
            //创建图片
            if (width == 0 || height == 0) { return null; }
            Bitmap bmp = new Bitmap(width, height);
            //创建图片的GDI+对象
            Graphics g = Graphics.FromImage(bmp);
            // The 1-pixel red frame is drawn to width - 1 and height - 1, so its right and bottom
            // edges fall inside the bitmap. A zero width or height has already returned null, so
            // callers must handle a missing bitmap.
            Pen p = new Pen(Color.Red);
            // The text is centred by halving the spare space. For a 60x20 image and text measuring
            // 40x12 it starts at (10, 4). Text wider than the image gets a negative offset and is
            // clipped at both sides.
            Font font = new Font("宋体", 9);
            //测量文本的长宽
            SizeF f = g.MeasureString(text, font);
            //使文本居中
            PointF point = new PointF((width - f.Width) / 2, (height - f.Height) / 2);
            //画图片四周的边框线
            g.DrawRectangle(p, 0, 0, width - 1, height - 1);
            //将提示写到图片中
            g.DrawString(text, font, Brushes.Red, point);
            p.Dispose();
            font.Dispose();
            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// 复制图片，使用Drawimage
        /// </summary>
        /// <param name="sourceBitmap">origin picture</param>
        /// <param name="destiantionBitmap">copy</param>
        public void Copy(Bitmap sourceBitmap, ref Bitmap destiantionBitmap)
        {
            // The variable passed by ref is replaced with a new bitmap of the source's size, so
            // whatever it referred to before is no longer reachable through it.
            destiantionBitmap = new Bitmap(sourceBitmap.Width, sourceBitmap.Height);
            Graphics g = Graphics.FromImage(destiantionBitmap);
            g.DrawImage(sourceBitmap, 0, 0, sourceBitmap.Width, sourceBitmap.Height);
            g.Dispose();
        }

        /// <summary>
        /// 在指定图片中的指定位置写文字
        /// </summary>
        /// <param name="pic">欲写Picture</param>
        /// <param name="text">文字</param>
        /// <param name="x">起始点X</param>
        /// <param name="y">起始点Y</param>
        /// <returns>返回文本过后的文本宽高</returns>
        public int[] DrawText(Bitmap pic, string text, int x, int y)
        {
            // The text is first drawn in white onto a 100x100 scratch bitmap, whose untouched
            // pixels stay transparent. Only the measured area is then copied onto pic at (x, y),
            // so text larger than 100x100 is cut off at the scratch edge.
            Bitmap picture = new Bitmap(100, 100);
            Graphics g = Graphics.FromImage(picture);
            Font font = new Font("宋体", 12);
            SizeF size = g.MeasureString(text, font);
            int[] w_h = new int[2];
            // The measured size is truncated to whole pixels. The same pair is used for both copy
            // rectangles and is returned as [width, height].
            w_h[0] = (int)size.Width;
            w_h[1] = (int)size.Height;
            g.DrawString(text, font, Brushes.White, 0, 0);
            font.Dispose();
            Graphics g2 = Graphics.FromImage(pic);
            g2.DrawImage(picture, new Rectangle(x, y, w_h[0], w_h[1]), new Rectangle(0, 0, w_h[0], w_h[1]), GraphicsUnit.Pixel);//在原图上指定位置画图 
            g.Dispose();
            g2.Dispose();
            picture.Dispose();
            return w_h;
        }

        /// <summary>
        /// 绘制进度条,已废弃
        /// </summary>
        /// <returns></returns>
        public Bitmap DrawProgress()
        {
            //创建图片
            Bitmap bmp = new Bitmap(50, 10);
            //创建图片的GDI+对象
            Graphics g = Graphics.FromImage(bmp);
            //创建画笔，设置颜色。
            Pen p = new Pen(Color.Red);
            //创建路径对象。
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            //设置路径
            path.AddArc(0, 0, 10, 9, 90, 180);
            // The left arc sweeps 180° from the bottom (90°) round to the top, and the right arc
            // from the top (270°) round to the bottom, giving the two rounded ends of a 50x10
            // capsule outline.
            path.AddArc(39, 0, 10, 9, 270, 180);
            // The path joins the two arcs with a straight top edge, and closing the figure adds
            // the bottom edge.
            path.CloseFigure();
            //按照规定的画笔和路径生成一个封闭的空心图形
            g.DrawPath(p, path);
            g.Dispose();
            path.Dispose();
            // Writes the image to test.bmp in the current working directory before returning it.
            bmp.Save(".\\test.bmp");
            return bmp;
        }
    }
}
