/*
 * Draws a preview of the watch face onto a bitmap, handles its animation state and changes the
 * layer order of controls. UpDataPrctureBox clears the bitmap to black and paints each control in
 * list order, so later entries cover earlier ones; the branch taken depends on type, type1 and
 * bits of param[0]. Updata is driven by a timer and only advances state (dither frames, pointer
 * rotation centers, and the random position and frame index of click pictures), which the next
 * draw shows. The click-picture frame index links the two: Updata moves it from -1 to 0 and
 * onward, and drawing sets it back to -1 after the last frame.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

using WatchDialTool.Data;

namespace WatchDialTool.Fun
{
    class Gdi
    {
        /// <summary>
        /// 动态图片随机位置，同一次刷新的各控件共用一个
        /// </summary>
        private Random _random = new Random();

        /// <summary>
        /// 加载背景图片
        /// </summary>
        /// <param name="pictures">最后的加载的图片</param>
        /// <param name="outPic">输出的图片</param>
        /// <param name="mode">false 是加载静止图 true是加载动图</param>
        public void UpDataPrctureBox(List<WatchControl> pictures, Bitmap outPic, Boolean mode)
        {

            ClearPictureBox(outPic);
            int type = 0;
            int type1 = 0;
            Graphics g = Graphics.FromImage(outPic);
            foreach (WatchControl control in pictures)
            {
                type = control.GetType();
                type1 = control.GetType1();
                byte[] param = control.GetByteParam();
                //time 1 旋转图片
                if (type == WatchDataType.POINT_TYPE) //旋转图片
                {
                    // Stored in tenths of a degree, so 900 gives 90.0, which is taken off the
                    // rotation angle. BytesToInt returns -1 when param has fewer than 6 bytes,
                    // giving -0.1.
                    float compass = (float)DataProcess.BytesToInt(param, 4, 2) / 10;  //指南针校准
                    //旋转中心
                    control.Updata_RotaCenter();

                    // Moving the origin to the control position and drawing at minus the rotation
                    // center makes the image turn about that center. With mode true no rotation is
                    // applied.
                    g.TranslateTransform(control.Picture_X, control.Picture_Y);

                    if (!mode)
                    {
                        if (control.IsCCW)
                        {
                            g.RotateTransform(-control.RotaAngle - compass);
                        }
                        else
                        {
                            g.RotateTransform(control.RotaAngle - compass);
                        }
                    }
                    g.DrawImage(control.Pictures[0], -control.Rotacenter_X, -control.Rotacenter_Y, control.Pictures[0].Width, control.Pictures[0].Height);
                    // Reset so the rotation does not carry over to later controls.
                    g.ResetTransform();
                }
                else if ((type == WatchDataType.NUM_TYPE) && ((param[0] & 0x04) > 0))
                {
                    //滑动指针

                    Point point = new Point();
                    // BytesToInt gives 0..65535, and the Int16 cast turns 0x8000 and up negative;
                    // e.g. 65526 becomes -10, so the offset can point either way.
                    Int16 x_Deviation = (Int16)DataProcess.BytesToInt(param, 1, 2); //X方向上偏移量
                    Int16 y_Deviation = (Int16)DataProcess.BytesToInt(param, 3, 2); //Y方向上偏移量
                    int num = control.Pictures.Count;  //偏移数量

                    Size picSize = new Size(control.Pictures[0].Width, control.Pictures[0].Height); //图片大小


                    for (int i = 0; i < num; i++)
                    {

                        // Pass i = 0 draws the last picture centered on Picture_X/Y, and each
                        // later pass moves x_Deviation left and y_Deviation down, so Pictures[0]
                        // lands farthest out and on top. E.g. deviation (10, 0) with 3 pictures
                        // puts centers at X, X-10 and X-20. All are centered by the first
                        // picture's size.
                        point.X = control.Picture_X - i * x_Deviation - picSize.Width / 2;
                        point.Y = control.Picture_Y + i * y_Deviation - picSize.Height / 2;

                        g.DrawImage(control.Pictures[num - 1 - i], point);

                    }

                }
                else if (((type == WatchDataType.PICTURE_TYPE && type1 != WatchDataType.BACKGROUND_PICTURE_TYPE) || (type == WatchDataType.QUICK_BUTTON_TYPE) || ((type == WatchDataType.NUM_TYPE) && ((param[0] & 0x01) == 0x01))) || type == WatchDataType.BAR_TYPE)
                {
                    // Drawn centered on Picture_X/Y. Number controls with bit 0x04 set do not
                    // reach this branch, because the sliding branch is tested first.
                    g.DrawImage(control.Pictures[0], control.Picture_X - control.Pictures[0].Width / 2, control.Picture_Y - control.Pictures[0].Height / 2, control.Pictures[0].Width, control.Pictures[0].Height);


                    //自动不规则显示
                    if (type == WatchDataType.PICTURE_TYPE && type1 == WatchDataType.CLICK_PICTURE_TYPE)
                    {
                        // -1 means no sequence is running; Updata picks a position and starts the
                        // index at 0.
                        if (control.AutoShow.idx != -1)  //当要显示的帧不为无效的时候
                        {
                            Bitmap tempBitmap = control.AutoShow.GetPicture();
                            Point tempPoint = control.AutoShow.location;
                            tempPoint = new Point(tempPoint.X - tempBitmap.Width / 2, tempPoint.Y - tempBitmap.Height / 2); //图片坐标转换为左上角

                            g.DrawImage(tempBitmap, tempPoint.X, tempPoint.Y, tempBitmap.Width, tempBitmap.Height);

                            // After the last frame the index goes back to -1, so the next due tick
                            // in Updata picks a new random position.
                            if (control.AutoShow.idx == control.AutoShow.Pictures.Length - 1) //当显示到最后一帧的时候将重置帧数
                            {
                                control.AutoShow.idx = -1;
                            }
                        }
                    }
                }
                else if (type == WatchDataType.TEXT_TYPE || ((type == WatchDataType.NUM_TYPE) && ((param[0] & 0x01) == 0x00)))  //文本或者字体
                {
                    string str = "";

                    if (type == WatchDataType.TEXT_TYPE)
                    {
                        // param[0] is a 1-based index into Type1Mode.Mode, so a value of 0 is out
                        // of range.
                        str = Type1Mode.Mode[param[0] - 1];
                    }
                    else if (type == WatchDataType.NUM_TYPE)  //文本
                    {
                        // type1 79 shows "0.0", any other value from 64 up shows "0", 1 to 11 show
                        // the current time part from GetTime, and anything else draws an empty
                        // string.
                        if (type1 == 79)
                        {
                            str = "0.0";
                        }
                        else if (type1 >= 64)
                        {
                            str = "0";
                        }
                        else if (type1 >= 1 && type1 <= 11) //1~11时间
                        {
                            str = DataProcess.GetTime(type1);
                        }
                    }


                    Font font = new Font("宋体", 12);
                    SizeF stringSize = g.MeasureString(str, font);
                    int[] w_h = new int[2];
                    w_h[0] = (int)stringSize.Width;
                    w_h[1] = (int)stringSize.Height;
                    // The measured size is stored on the control and used to center the text on
                    // Picture_X/Y.
                    control.SetWH(w_h);
                    g.DrawString(str, font, Brushes.White, control.Picture_X - w_h[0] / 2, control.Picture_Y - w_h[1] / 2);
                    font.Dispose();


                }
            }
            g.Dispose();

        }
        /// <summary>
        /// 加载静态数据
        /// </summary>
        /// <param name="pictures"></param>
        /// <param name="outPic"></param>
        public void UpData_PrctureBox(List<WatchControl> pictures, Bitmap outPic)
        {
            UpDataPrctureBox(pictures, outPic, false);
        }
        /// <summary>
        /// 清除显示面板
        /// </summary>
        /// <param name="outPic"></param>
        public void ClearPictureBox(Bitmap outPic)
        {
            Graphics g = Graphics.FromImage(outPic);
            // Black fill across the whole bitmap, so each redraw starts from nothing.
            g.FillRectangle(Brushes.Black, 0, 0, outPic.Width, outPic.Height);
            g.Dispose();

        }

        /// <summary>
        /// 图层往前
        /// </summary>
        /// <param name="pic"></param>
        /// <param name="pictures"></param>
        public void PutUpPicutre(WatchControl pic, List<WatchControl> pictures)
        {
            // pic must be in the list. At index 0 nothing changes; otherwise it swaps with the
            // entry before it, which is drawn earlier.
            int idx = pictures.IndexOf(pic);
            if (idx == 0)
            {
                return;
            }
            pictures.RemoveAt(idx);
            pictures.Insert(idx - 1, pic);

        }
        /// <summary>
        /// 图层向后
        /// </summary>
        /// <param name="pic"></param>
        /// <param name="pictures"></param>
        public void PutDownPicture(WatchControl pic, List<WatchControl> pictures)
        {
            int idx = pictures.IndexOf(pic);
            // pic must be in the list. At the last index nothing changes; otherwise it swaps with
            // the following entry.
            if (idx == pictures.Count - 1)
            {
                return;
            }
            int idx1 = idx + 1;
            pictures.RemoveAt(idx);
            pictures.Insert(idx1, pic);

        }
        /// <summary>
        /// 图层到最前面
        /// </summary>
        /// <param name="pic"></param>
        /// <param name="pictures"></param>
        public void StickPicture(WatchControl pic, List<WatchControl> pictures)
        {
            // If pic was not in the list, it is still inserted at the front.
            pictures.Remove(pic);
            pictures.Insert(0, pic);
        }
        /// <summary>
        /// 图层到最后面
        /// </summary>
        /// <param name="pic"></param>
        /// <param name="pictures"></param>
        public void LastPicture(WatchControl pic, List<WatchControl> pictures)
        {
            pictures.Remove(pic);
            pictures.Add(pic);
        }
        /// <summary>
        /// 由定时器来刷新数据显示部分
        /// </summary>
        public void Updata(List<WatchControl> Pictures)
        {
            foreach (WatchControl control in Pictures) //系统时间 1 型 指针的角度
            {
                int type = control.GetType();
                int type1 = control.GetType1();

                if (type == WatchDataType.PICTURE_TYPE && type1 == WatchDataType.DITHER_TYPE)  //呼吸灯
                {
                    // Frames move only when GetTime() is positive and AddTimeNum() reports that
                    // the period has been reached.
                    if (control.GetTime() > 0)
                    {
                        if (control.AddTimeNum())
                        {
                            control.FistToLast();
                        }
                    }
                }
                else if (type == WatchDataType.POINT_TYPE) //指针
                {

                    //计算指针的中心坐标
                    control.Updata_RotaCenter();

                }
                else if (type == WatchDataType.PICTURE_TYPE && type1 == WatchDataType.CLICK_PICTURE_TYPE) //动态图片（不规则显示）
                {
                    //状态为显示时进行状态更改
                    if (control.GetTime() > 0)
                    {
                        if (control.AddTimeNum()) //真正到了刷新时间段。待刷新
                        {
                            if (control.AutoShow.idx == -1) //当显示到最后一帧的时候将重置帧数
                            {
                                // A new position is chosen only between sequences, so one sequence
                                // stays in one place.
                                int x = 0, y = 0;
                                int[] pic_location = control.GetXY1(); //图片的左上角位置

                                pic_location[0] = pic_location[0] - control.ShowPicture.Width / 2; //调整为左上角的位置
                                pic_location[1] = pic_location[1] - control.ShowPicture.Height / 2;

                                // Random.Next excludes its upper bound, so the point falls inside
                                // the picture's box: center (100, 100) and width 40 give x from 80
                                // to 119.
                                x = _random.Next(pic_location[0], pic_location[0] + control.ShowPicture.Width);
                                y = _random.Next(pic_location[1], pic_location[1] + control.ShowPicture.Height);

                                control.AutoShow.location = new Point(x, y);
                            }

                            // From -1 this starts the sequence at frame 0; each later due tick
                            // moves one frame on until drawing resets it.
                            control.AutoShow.idx++;
                        }
                    }
                }

            }
        }

        public void Test(object obj, string propertyName, bool visible)
        {
            TypeDescriptor.GetProperties(obj);
        }
    }




}
