/*
 * Converts each watch control's source image or font file into the bytes stored in its Data list,
 * and records an outcome text in Msg. AllCovert picks the path for each control from its type, its
 * first parameter byte and whether ScrathPicture is set. The paths are PAR.PARFile.RawToPar, a
 * 16-bit RGB565 BMP built by BitMapOp, or the raw font bytes. BitMapOp also rotates, stacks and
 * slices bitmaps. PuzzleRotate chains ImageCut, ImageRotate and ImageMerge, and ImageToRgb565
 * pairs ColorsToRgb565 with BmpFileHeader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using WatchDialTool.Data;
using PAR = PARFile.PAR;

namespace WatchDialTool.Fun
{
    class ImageConvert
    {
        public void AllCovert(List<WatchControl> pictures)
        {
            // message lives outside the loop, so a control whose path does not assign it gets the
            // previous control's text in Msg.
            string message = "";
            foreach (WatchControl pic in pictures)
            {
                //*********************为：图片、R、进度条、L1、L2********************************
                int type = pic.GetType();
                byte[] arrByte = pic.GetByteParam();
                // && binds tighter than ||. The branch runs when there is no ScrathPicture and the
                // type is anything but text, quick button or number. It also runs for a number
                // control whose first parameter byte has bit 0 set. For text and quick-button
                // controls arrByte[0] is first read in the last branch, so GetByteParam must
                // return at least one byte.
                if (pic.ScrathPicture == null && type != WatchDataType.TEXT_TYPE && type != WatchDataType.QUICK_BUTTON_TYPE && type != WatchDataType.NUM_TYPE ||
                    pic.ScrathPicture == null && type == WatchDataType.NUM_TYPE && (arrByte[0] & 0x01) == 1)
                {
                    byte[] data = null;
                    string savePath = pic.PicPath;
                    // Data is cleared before converting; if conversion throws, the catch leaves
                    // Data empty and only sets the message.
                    pic.ClearData();
                    try
                    {
                        // ForMat 0 and 1 go through RawToPar, with the flag true for 1, and 3
                        // produces an RGB565 BMP. Any other value adds a null entry to Data below.
                        if (pic.ForMat < 2)
                        {
                            bool format = pic.ForMat == 1;
                            data = PAR.PARFile.RawToPar(savePath, format, pic.IsRle, pic.RotMode, pic.IsFilter, ref message);
                        }
                        else if (pic.ForMat == 3)
                        {
                            BitMapOp op = new BitMapOp();
                            //RGB565
                            Bitmap bp = (Bitmap)Image.FromFile(pic.PicPath);
                            data = op.ImageToRgb565(bp);
                            bp.Dispose();
                            message = "OK";
                        }
                        pic.Data.Add(data);//加入合并变量中
                    }
                    catch (Exception ex) { message = ex.Message; }
                }
                else if (pic.ScrathPicture != null)
                {
                    // A control with ScrathPicture set keeps its data untouched and only takes
                    // over that object's message.
                    message = pic.ScrathPicture.Msg;
                }
                else
                {
                    if (type == WatchDataType.TEXT_TYPE || type == WatchDataType.QUICK_BUTTON_TYPE || (type == WatchDataType.NUM_TYPE && (arrByte[0] & 0x01) == 0))
                    {
                        // Only the font file's bytes are stored. When FontPath is null, Data stays
                        // as it was; when the file is missing, Data ends up empty. In both cases
                        // the message is still OK.
                        if ((arrByte[0] & 0x01) == 0)//非透明控件
                        {
                            if (pic.FontPath != null && pic.ScrathPicture == null)
                            {
                                pic.ClearData();
                                if (File.Exists(pic.FontPath))
                                {
                                    byte[] data = OpFile.Read_File(pic.FontPath);
                                    pic.Data.Add(data);//加入合并变量中
                                }
                            }
                        }

                        message = "OK";
                    }
                }
                pic.Msg = message;
            }
        }
    }

    class BitMapOp
    {
        /// <summary>
        /// 图像顺时针90°旋转
        /// </summary>
        /// <param name="inBitmap"></param>
        /// <returns></returns>
        public Bitmap ImageRotate(Bitmap inBitmap)
        {
            // Rotates in place and returns the same instance, so the caller's bitmap changes and
            // its width and height swap.
            inBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);//图片顺时针90度旋转
            return inBitmap;
        }
        /// <summary>
        /// 纵向拼图
        /// </summary>
        /// <param name="inBitmaps"></param>
        /// <returns></returns>
        public Bitmap ImageMerge(Bitmap[] inBitmaps)
        {
            // Every tile is assumed to share the first one's size, and an empty array throws here.
            // Tile i is drawn at y = i * height.
            int allWidth = inBitmaps[0].Width;
            int height = inBitmaps[0].Height;
            Bitmap outBitmap = new Bitmap(allWidth, height * inBitmaps.Length);
            Graphics g = Graphics.FromImage(outBitmap);
            for (int i = 0; i < inBitmaps.Length; i++)
            {
                g.DrawImage(inBitmaps[i], new Point(0, i * height));
            }
            g.Dispose();
            return outBitmap;
        }
        /// <summary>
        /// 横向切图
        /// </summary>
        /// <param name="inBitmap"></param>
        /// <param name="height">每图的高度</param>
        /// <returns></returns>
        public Bitmap[] ImageCut(Bitmap inBitmap, int height)
        {
            // Leftover rows are dropped: a 250-pixel-tall image cut at 100 gives two tiles. A
            // height larger than the image gives an empty array, and a height of 0 throws
            // DivideByZeroException.
            int num = inBitmap.Height / height;
            Bitmap[] outBitmaps = new Bitmap[num];
            for (int i = 0; i < num; i++)
            {
                Bitmap bitmap = new Bitmap(inBitmap.Width, height);
                Graphics g = Graphics.FromImage(bitmap);
                // Sets the source's resolution to 96 DPI before each tile is drawn by pixel
                // rectangle; this changes the caller's bitmap.
                inBitmap.SetResolution(96, 96);
                g.DrawImage(inBitmap, 0, 0, new System.Drawing.Rectangle(0, i * height, inBitmap.Width, height),
                    GraphicsUnit.Pixel);
                g.Dispose();
                outBitmaps[i] = bitmap;
            }
            return outBitmaps;
        }
        /// <summary>
        /// 拆分图片并分别旋转组合
        /// </summary>
        /// <param name="inBitmap"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public Bitmap PuzzleRotate(ref Bitmap inBitmap, int height)
        {
            // Each tile is rotated in place and then stacked, so tile width and height swap. A
            // 50x60 image cut at 20 gives three 50x20 tiles, which become 20x50 each and merge
            // into a 20x150 bitmap. inBitmap itself is not reassigned.
            Bitmap[] bitmaps = ImageCut(inBitmap, height);
            Bitmap[] outBitmaps = new Bitmap[bitmaps.Length];
            for (int i = 0; i < bitmaps.Length; i++)
            {
                outBitmaps[i] = ImageRotate(bitmaps[i]);
            }
            return ImageMerge(outBitmaps);
        }
        /// <summary>
        /// 将图片转换成rgb565并生成bmp图片内存流
        /// </summary>
        /// <param name="inBitmap"></param>
        /// <returns></returns>
        public byte[] ImageToRgb565(Bitmap inBitmap)
        {
            // 将每个像素的颜色信息转换成RGB565格式
            byte[] rgb565 = ColorsToRgb565(inBitmap);

            int index;
            // Each BMP row is padded to a multiple of 4 bytes: width 5 gives 10 pixel bytes,
            // rounded up to 12, with the last 2 set to 0.
            int lineWidth = (inBitmap.Width * 2 + 3) / 4 * 4;
            int height = inBitmap.Height;
            int PalCount = 0;
            byte[] data = new byte[lineWidth * height];
            List<byte> list = new List<byte>();
            BmpFileHeader bmpFileHeader = new BmpFileHeader();
            int xpel;
            int ypel;

            //处理图像，每行的字节数为lineWidth而不是Width*2！
            for (int i = 0; i < height; i++)
                for (int j = 0; j < lineWidth; j++)
                {
                    index = j + i * lineWidth;
                    byte temp = 0;
                    if (j < inBitmap.Width * 2)
                        temp = rgb565[j + inBitmap.Width * 2 * i];
                    data[index] = temp;
                }
            // OffBits is the header length, 70 bytes while every field keeps its default size,
            // because the pixel data follows the header with no palette.
            PalCount += bmpFileHeader.GetDataSize();
            bmpFileHeader.BfSize = DataProcess.IntToBytes(data.Length + bmpFileHeader.GetDataSize(), 4);
            bmpFileHeader.OffBits = DataProcess.IntToBytes(PalCount, 4);
            // 56 is the 40-byte info header plus the 16 Mask bytes. Compression 3 below is the BMP
            // bit-field mode, which tells readers to take the channel layout from those masks.
            bmpFileHeader.BiSize = DataProcess.IntToBytes(56, 4);
            bmpFileHeader.Width = DataProcess.IntToBytes(inBitmap.Width, 4);
            // A positive height marks the rows as stored bottom to top, which is why
            // ColorsToRgb565 walks the rows in reverse.
            bmpFileHeader.Height = DataProcess.IntToBytes(inBitmap.Height, 4);
            bmpFileHeader.Compression = DataProcess.IntToBytes(3, 4);
            bmpFileHeader.SizeImage = DataProcess.IntToBytes(data.Length, 4);
            xpel = 0;
            ypel = 0;
            bmpFileHeader.XPels = DataProcess.IntToBytes(xpel, 4);
            bmpFileHeader.YPels = DataProcess.IntToBytes(ypel, 4);

            list.AddRange(bmpFileHeader.GetData());
            list.AddRange(data);
            return list.ToArray();
        }

        /// <summary>
        /// 将图片每个像素的颜色信息转换为rgb565格式
        /// </summary>
        /// <param name="inBitmap"></param>
        /// <returns></returns>
        private byte[] ColorsToRgb565(Bitmap inBitmap)
        {
            byte[] temp = new byte[inBitmap.Width * inBitmap.Height * 2];
            int index = 0;
            //注意：bmp要反序
            for (int j = inBitmap.Height - 1; j >= 0; j--)
            {
                for (int i = 0; i < inBitmap.Width; i++)
                {
                    Color c = inBitmap.GetPixel(i, j);//图片的具体颜色RGB值
                    // Each pixel becomes RRRRRGGG GGGBBBBB, stored low byte first. This byte holds
                    // the lower three green bits and the five blue bits; the next holds the five
                    // red bits and the upper three green bits. Pure red (255,0,0) gives 00 F8, and
                    // pure green (0,255,0) gives E0 07.
                    temp[index++] = (byte)((c.G & 0xFC) << 3 | (c.B & 0xF8) >> 3);//可以理解为16位，R占5位，G占6位，B占5位（RGB565）
                    temp[index++] = (byte)((c.R & 0xF8) | (c.G & 0xE0) >> 5);
                }
            }
            return temp;
        }
    }
}
