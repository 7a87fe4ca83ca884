/*
 * Turns an animated GIF into one tall bitmap file, with its frames stacked top to bottom. InPath
 * and OutPath must be set before StartConverter is called. It loads the GIF, counts the frames in
 * its first frame dimension and checks the combined height. PicMerge then draws each frame at its
 * own vertical offset, and the result is saved. GetDelay reads the frame-delay property of the
 * image.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace WatchDialTool.Fun
{
    /// <summary>
    /// GIF拼图转换类
    /// </summary>
    class GIFConverter
    {
        #region-----------字段属性----------------------------------------
        /// <summary>
        /// 原拼图路径
        /// </summary>
        public string InPath = "";
        /// <summary>
        /// 转换后的路径
        /// </summary>
        public string OutPath = "";
        #endregion
        public GIFConverter()
        {
        }
        /// <summary>
        /// 开始进行转换
        /// </summary>
        /// <returns></returns>
        public Boolean StartConverter(ref int frameCount)
        {
            //将gif源转图为内存图片
            using (System.Drawing.Image picture = System.Drawing.Image.FromFile(InPath, true))
            {
                FrameDimension dimension = new FrameDimension(picture.FrameDimensionsList[0]);
                // frameCount is written to the caller before the height check, so it holds the
                // real count even when the exception below is thrown.
                frameCount = picture.GetFrameCount(dimension);
                // The stacked height may not exceed 32767. A 240-pixel-tall GIF allows 136 frames
                // (32640), while 137 frames (32880) throws.
                if (picture.Height * frameCount <= 32767)
                {
                    //进行拼图
                    using (Bitmap mergePic = PicMerge(picture, frameCount))
                    {
                        //保存拼接后的图片
                        mergePic.Save(OutPath);
                    }
                }
                else
                {
                    throw new Exception("GIF拼图超过限制高度");
                }
            }
            // Only true is ever returned; any failure reaches the caller as an exception from
            // loading, the height check or Save.
            return true;
        }
        /// <summary>
        /// 将gif拆分后进行纵向拼图
        /// </summary>
        /// <returns></returns>
        private Bitmap PicMerge(System.Drawing.Image inPic, int frameCount)
        {
            FrameDimension dimension = new FrameDimension(inPic.FrameDimensionsList[0]);
            Bitmap mergePic = new Bitmap(inPic.Width, inPic.Height * frameCount);
            Graphics g = Graphics.FromImage(mergePic);
            for (int i = 0; i < frameCount; i++)
            {
                // Selecting frame i changes which frame the shared image draws, and frame i lands
                // at y = i * Height.
                inPic.SelectActiveFrame(dimension, i);
                //进行合并
                g.DrawImage(inPic, 0, i * inPic.Height);
            }
            g.Dispose();
            return mergePic;
        }
        /// <summary>
        /// 得到帧间的延时
        /// </summary>
        /// <returns></returns>
        private int GetDelay(System.Drawing.Image inPic)
        {
            FrameDimension dimension = new FrameDimension(inPic.FrameDimensionsList[0]);
            int frameCount = inPic.GetFrameCount(dimension);
            int result = 0;
            // flag stops both loops after the first frame that carries the delay tag, so the
            // result is that frame's delay, or 0 if no frame has the tag.
            bool flag = false;
            for (int i = 0; i < frameCount; i++)
            {
                if (flag)
                {
                    break;
                }
                inPic.SelectActiveFrame(dimension, i);
                for (int j = 0; j < inPic.PropertyIdList.Length; j++)
                {
                    // 0x5100 is the GDI+ frame-delay tag. Its value holds four bytes per frame in
                    // hundredths of a second, so entry i is read at offset i * 4 and multiplied by
                    // 10 to give milliseconds; 8 becomes 80 ms.
                    if ((int)inPic.PropertyIdList.GetValue(j) == 0x5100)//显示时间
                    {
                        PropertyItem item = inPic.GetPropertyItem(0x5100);
                        result = BitConverter.ToInt32(new byte[]{
                            item.Value[0+i*4], item.Value[1+i*4] ,item.Value[2+i*4],item.Value[3+i*4]}, 0) * 10;
                        flag = true;
                        break;
                    }
                }
            }
            return result;
        }
    }
}
