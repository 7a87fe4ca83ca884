// 替代实现：原 PARFile 库无法获得，这里是按调用方写出的一个小的可用替代品 (replacement for the PARFile library).
// 数据格式: 8 字节头 (宽 2, 高 2, 格式 0 RGB565 / 1 ARGB8888, 标志 bit0 调色板 bit1 旋转 bit2 抖动, 2 字节 0)，
// 之后为逐行像素，或 2 字节颜色数 + 调色板 + 每像素 1 字节索引；数字均为小端。
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PARFile.PAR
{
    public class PARFile
    {
        /// <summary>4x4 Bayer 抖动矩阵</summary>
        private static readonly int[,] Bayer = { { 0, 8, 2, 10 }, { 12, 4, 14, 6 }, { 3, 11, 1, 9 }, { 15, 7, 13, 5 } };

        /// <summary>
        /// 把图片转换为 RGB565 或 ARGB8888 数据
        /// </summary>
        /// <param name="path">图片路径</param>
        /// <param name="format">true ARGB8888, false RGB565</param>
        /// <param name="isRle">尝试调色板</param>
        /// <param name="rotMode">非 0 时先顺时针旋转 90 度</param>
        /// <param name="isFilter">模糊条纹 (RGB565 抖动)</param>
        /// <param name="message">结果</param>
        /// <returns></returns>
        public static byte[] RawToPar(string path, bool format, bool isRle, byte rotMode, bool isFilter, ref string message)
        {
            Bitmap bitmap;
            using (Image image = Image.FromFile(path))
            {
                bitmap = new Bitmap(image);
            }
            if (rotMode != 0)
            {
                bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            bool dither = isFilter && !format;

            List<uint> pixels = new List<uint>();
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    if (format)
                    {
                        pixels.Add((uint)c.ToArgb());
                    }
                    else
                    {
                        int t = dither ? Bayer[y & 3, x & 3] : 0;
                        int r = Math.Min(255, c.R + t / 2);
                        int g = Math.Min(255, c.G + t / 4);
                        int b = Math.Min(255, c.B + t / 2);
                        pixels.Add((uint)((r & 0xF8) << 8 | (g & 0xFC) << 3 | b >> 3));
                    }
                }
            }

            int size = format ? 4 : 2;
            List<uint> palette = new List<uint>();
            Dictionary<uint, int> index = new Dictionary<uint, int>();
            if (isRle)
            {
                foreach (uint pixel in pixels)
                {
                    if (!index.ContainsKey(pixel))
                    {
                        index[pixel] = palette.Count;
                        palette.Add(pixel);
                    }
                }
            }
            bool usePalette = isRle && palette.Count <= 256;

            List<byte> data = new List<byte>();
            data.AddRange(BitConverter.GetBytes((ushort)bitmap.Width));
            data.AddRange(BitConverter.GetBytes((ushort)bitmap.Height));
            data.Add((byte)(format ? 1 : 0));
            data.Add((byte)((usePalette ? 1 : 0) | (rotMode != 0 ? 2 : 0) | (dither ? 4 : 0)));
            data.Add(0);
            data.Add(0);
            if (usePalette)
            {
                data.AddRange(BitConverter.GetBytes((ushort)palette.Count));
                foreach (uint value in palette)
                {
                    AddValue(data, value, size);
                }
                foreach (uint pixel in pixels)
                {
                    data.Add((byte)index[pixel]);
                }
            }
            else
            {
                foreach (uint pixel in pixels)
                {
                    AddValue(data, pixel, size);
                }
            }
            bitmap.Dispose();
            message = "OK";
            return data.ToArray();
        }

        /// <summary>
        /// 按小端写入 size 个字节
        /// </summary>
        private static void AddValue(List<byte> data, uint value, int size)
        {
            for (int i = 0; i < size; i++)
            {
                data.Add((byte)(value >> (8 * i)));
            }
        }
    }
}
