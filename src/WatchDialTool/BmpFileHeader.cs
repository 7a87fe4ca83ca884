/*
 * Assembles the fixed header that comes before the 16-bit pixel data in the BMP files built by
 * ImageToRgb565. Each field is a raw byte array that the caller fills. The constructor presets the
 * file signature, the plane count and 16 bits per pixel. GetData concatenates the fields and the
 * Mask bytes in file order, and GetDataSize gives the length of that concatenation, which the
 * caller also uses as the pixel-data offset.
 */
using System;
using System.Collections.Generic;

namespace WatchDialTool.Fun
{
    /// <summary>
    /// 标准数据
    /// </summary>
    class BmpFileHeader
    {
        //Bitmap File Header：BF
        public byte[] Type = new byte[2];//文件的类型，该值必需是0x4D42，也就是字符'BM'（0-1）
        public byte[] BfSize = new byte[4];//文件的大小，以字节为单位（2-3-4-5）
        public byte[] Reserved1 = new byte[2];//'保留，必须设置为0（6-7）
        public byte[] Reserved2 = new byte[2];//保留，必须设置为0（8-9）
        public byte[] OffBits = new byte[4];//从文件头到实际的位图数据的偏移字节数（10-11-12-13）

        // BitMap Information：BI
        public byte[] BiSize = new byte[4];//本结构的大小（14-15-16-17）
        /// <summary>
        /// Declared before Width, but GetData writes Width first, so in the output width occupies
        /// bytes 18-21 and height bytes 22-25, the order the BMP info header expects.
        /// </summary>
        public byte[] Height = new byte[4];//图象的高度，以象素为单位(18-19-20-21)
        public byte[] Width = new byte[4];//图象的宽度，以象素为单位(22-23-24-25)
        public byte[] Planes = new byte[2];//目标设备的级别，必须是1（26-27）
        public byte[] BitCount = new byte[2];//每个象素的位数(28-29)
        public byte[] Compression = new byte[4];//位图的压缩类型(30-31-32-33)
        public byte[] SizeImage = new byte[4];//位图的大小，以字节为单位(34-35-36-37)
        public byte[] XPels = new byte[4];//位图水平分辨率，每米像素数(38-39-40-41)
        public byte[] YPels = new byte[4];//位图垂直分辨率，每米像素数（42-43-44-45）
        public byte[] ClrUsed = new byte[4];//位图实际使用的颜色表中的颜色数(46-47-48-49)
        public byte[] ClrImportant = new byte[4];//位图显示过程中重要的颜色数(50-51-52-53)

        /// <summary>
        /// Sixteen bytes emitted directly after the info header; ImageToRgb565 counts them in its
        /// BiSize of 56 (40 + 16).
        /// </summary>
        public byte[] Mask =new byte[]{ 0x00,0xF8,0x00,0x00,
                        0xE0,0x07,0x00,0x00,
                        0x1F,0x00,0x00,0x00,
                        0x00,0x00,0x00,0x00};
        /// <summary>
        /// 初始化固定不变的字节内容
        /// </summary>
        public BmpFileHeader()
        {
            Type[0] = 0x42;
            Type[1] = 0x4D;
            Planes[0] = 0x01;
            // 0x10 sets 16 bits per pixel; the plane count above is 1.
            BitCount[0] = 0x10;
        }
        /// <summary>
        /// 得到标准的bmp数据字节
        /// </summary>
        /// <returns></returns>
        public byte[] GetData()
        {
            List<byte> fileHeader = new List<byte>();

            fileHeader.AddRange(Type);
            fileHeader.AddRange(BfSize);
            fileHeader.AddRange(Reserved1);
            fileHeader.AddRange(Reserved2);
            fileHeader.AddRange(OffBits);
            fileHeader.AddRange(BiSize);
            fileHeader.AddRange(Width);
            fileHeader.AddRange(Height);
            fileHeader.AddRange(Planes);
            fileHeader.AddRange(BitCount);
            fileHeader.AddRange(Compression);
            fileHeader.AddRange(SizeImage);
            fileHeader.AddRange(XPels);
            fileHeader.AddRange(YPels);
            fileHeader.AddRange(ClrUsed);
            fileHeader.AddRange(ClrImportant);
            fileHeader.AddRange(Mask);

            return fileHeader.ToArray();
        }
        /// <summary>
        /// 得到该bmp的数据大小
        /// </summary>
        /// <returns></returns>
        public int GetDataSize()
        {
            // Sums the current array lengths rather than using a constant. With the default sizes
            // this is 14 + 40 + 16 = 70 bytes, and it changes if a caller assigns an array of
            // another length to a field.
            return Type.Length + BfSize.Length + Reserved1.Length + Reserved2.Length +
                OffBits.Length + BiSize.Length + Width.Length + Height.Length + Planes.Length + BitCount.Length +
                Compression.Length + SizeImage.Length + XPels.Length + YPels.Length + ClrUsed.Length + ClrImportant.Length + Mask.Length;
        }
    }
}
