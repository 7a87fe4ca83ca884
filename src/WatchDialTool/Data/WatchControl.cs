/*
 * Extends the header and data store with the bitmaps and geometry needed to preview one watch-dial
 * element. UpdataPicture takes the position from the header, then SearchType rebuilds Pictures
 * according to the header Type, Type1, Num and parameter bits. Depending on those values, Pictures
 * gets digit glyphs assembled by UpDataTime or UpDataNum, drawn placeholders, the pointer image,
 * or frames cut from ShowPicture. show and GetPicture load the image at PicPath, converting GIFs
 * into a stacked bitmap, and record its size. Updata_RotaCenter turns the current clock into a
 * pointer angle, and AddTimeNum counts ticks against the header's time value.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WatchDialTool.Fun;

namespace WatchDialTool.Data
{
    //表盘控制类
    class WatchControl : bin_data
    {
        private string _savePath;
        private string _id;        
        //存储路径
        public string PicPath;
        /// <summary>
        /// Frames shown in the preview; SearchType and the UpData methods rebuild this list.
        /// </summary>
        public List<Bitmap> Pictures;
        /// <summary>
        /// Unmodified source image from GetPicture; click pictures cut their AutoShow frames from
        /// it.
        /// </summary>
        public Bitmap Picture;
        /// <summary>
        /// Working image, either loaded by show or drawn as a placeholder, from which frames and
        /// digit glyphs are cut.
        /// </summary>
        public Bitmap ShowPicture;
        /// <summary>
        /// Image used for output, reloaded by Updata_OutPicture.
        /// </summary>
        public Bitmap OutPicture;
        /// <summary>
        /// Digit glyphs cut from ShowPicture; when there are 14 of them, digit d is taken from
        /// index d + 3.
        /// </summary>
        public List<Bitmap> NumPictures;
        /// <summary>
        /// Another control compared by Judgement; a match in format and rotation mode skips
        /// reloading OutPicture.
        /// </summary>
        public WatchControl ScrathPicture;
        //存储图片张数       
        public int Number;
        //参数
        public string Name;
        public int Type;
        public int Picture_X;
        public int Picture_Y;
        public int Width;
        public int Height;
        public int Rotacenter_X;
        public int Rotacenter_Y;
        public float RotaAngle;
        public bool IsCCW = false;

        public ListViewItem Item;
        public string  FontPath = "";
        public int TimeNum = 0;
        /// <summary>
        /// Frames cut from Picture for a click picture, created with idx -1.
        /// </summary>
        public AutoPicture AutoShow = null;

        public byte ForMat;
        public byte RotMode;
        public bool IsFilter;
        public bool IsRle;

        public string Msg;
        //构造
        public WatchControl()
        {
            Pictures = new List<Bitmap>();
            NumPictures = new List<Bitmap>();
            // The format uses the 12-hour clock, so the same time in the morning and the evening
            // gives the same id.
            _id = System.DateTime.Now.ToString("hh_mm_ss");
            RotMode = 0;
            ForMat = 0;
            IsFilter = false;
            IsRle = false;
        }

        ///清除
        public void Clear()
        {
            if (PicPath != null || PicPath != "")
            {
                // Item must already be set and must have at least three sub-items.
                Item.SubItems[2].Text = "";
                PicPath = "";
                this.ClearData();
                ShowPicture = null;
                OutPicture = null;
                NumPictures.Clear();
            }
            FontPath = "";
        }
        //加载表盘设置的宽高
        public void SetWH(int[] inData)
        {
            Width = inData[0];
            Height = inData[1];
        }
        //计算控件每次移动的角度
        public void Updata_RotaCenter()
        {
            // Only pointer elements get a pivot and an angle; for any other type, every value is
            // left unchanged.
            int num = 0;
            byte[] temp = new byte[8];
            int type = GetType();
            num = GetType1();
            if (type == WatchDataType.POINT_TYPE)
            {
                temp = GetByteParam();
                // The pivot is stored by SetParam as two 2-byte values at parameter offsets 0 and
                // 2.
                Rotacenter_X = DataProcess.BytesToInt16(temp, 0);
                Rotacenter_Y = DataProcess.BytesToInt16(temp, 2);
                int dTime = System.DateTime.Now.Second;
                int dTime1 = System.DateTime.Now.Minute;
                int dTime2 = System.DateTime.Now.Hour;
                int dTime3 = System.DateTime.Now.Day;
                int dTime6 = System.Convert.ToInt32(System.DateTime.Now.DayOfWeek);
                int dTime7 = System.DateTime.Now.Month;
                switch (num)
                {
                // Seconds use 6° per second, so 15 s gives 90.
                case 7:
                    RotaAngle = (dTime) * 6;
                    break;
                case 6:
                    // Minutes use 6° per minute plus 0.1° per second, so 10 min 30 s gives 63.
                    RotaAngle = (float)((dTime * 0.1) + (dTime1 * 6));
                    break;
                case 5:
                    // Hour is on the 24-hour clock, so 15:00 gives 450 rather than 90.
                    RotaAngle = dTime2 * 30;
                    break;
                case 4:
                    // DayOfWeek counts from Sunday = 0, so Wednesday gives 153.
                    RotaAngle = dTime6 * 51;
                    break;
                case 3:
                    RotaAngle = dTime3 * 11;
                    break;
                case 2:
                    RotaAngle = dTime7 * 30;
                    break;
                }
            }
        }

        public void UpdataPicture(int mode)
        {
            // Position comes from the header X and Y; mode 1 also forces Pictures and the digit
            // glyphs to be rebuilt.
            int[] temp = GetXY1();
            Picture_X = temp[0];
            Picture_Y = temp[1];
            SearchType(mode);
        }
        //查找控件类型
        private void SearchType(int mode)
        {
            BitMapProcess bitdisp = new BitMapProcess();
            int num = GetType1();
            int num1 = GetNum();
            byte[] temp = GetByteParam();
            Type = GetType();
            // Mode 1 starts every type from an empty frame list; in other modes some branches add
            // to what is already there.
            if (Pictures != null && mode == 0x01)
            {
                Pictures.Clear();
            }
            
            if (Type == WatchDataType.TEXT_TYPE)
            {
                return;
            }else if (Type == WatchDataType.NUM_TYPE)
            {
                 // Bit 0 of the first parameter byte enables the digit display; when it is clear,
                 // Pictures is left as it is.
                 if ((temp[0] & 0x01) == 0x01)
                 {
                    Pictures.Clear();
                    // Glyphs are cut from ShowPicture into Num pieces only the first time, or
                    // again when mode 1 forces a reload.
                    if (NumPictures.Count == 0 || mode == 0x01)
                    {
                        NumPictures.Clear();
                        NumPictures.AddRange(bitdisp.MdCut(ShowPicture, num1));
                    }
                    if(num1 >  1)
                    { 
                        // Type1 values 1 to 0x0B are date and time values; 0xFF and the values
                        // from 0x40 up select a digit count for a placeholder.
                        if ((num) >= 0x01 && (num) <= 0x0b)
                        {
                            UpDataTime(num);
                            return;
                        }else if(num == 0xFF)
                        {
                            UpDataNum(1);
                            return;
                        }else if (num == 64)
                        {
                            UpDataNum(3);
                            return ;
                        }
                        else if (num == 0x41)
                        {
                            UpDataNum(5);
                            return;
                        }
                        else if (num == 0x42)
                        {
                            UpDataNum(3);
                            return;
                        }
                        else if (num == 0x47)
                        {
                            UpDataNum(4);
                            return;
                        }
                        else if (num == 0x4B)
                        {
                            UpDataNum(3);
                            return;
                        }
                        else if (num == 0x4C)
                        {
                            UpDataNum(5);
                            return;
                        }
                        else if (num >= 0x40)
                        {
                            UpDataNum(2);
                            return;
                        }
                    }else
                    {
                        Pictures.Add(ShowPicture);
                        return;
                    }
                }else
                {
                    return;
                }              
            }
            else if (Type == WatchDataType.QUICK_BUTTON_TYPE)
            {
                int[] temp1 = new int[3];
                // Width, height and label are read back from the layout SetParam writes for quick
                // buttons: bytes 0–1, 2–3 and 4.
                temp1[0] = DataProcess.BytesToInt(temp, 0, 2);
                temp1[1] = DataProcess.BytesToInt(temp, 2, 2);
                temp1[2] = temp[4];
                ShowPicture = bitdisp.DrawRectangle(temp1[2].ToString(), temp1[0], temp1[1]);
                Pictures.Add(ShowPicture);
            }else if (Type == WatchDataType.BAR_TYPE)
            {
                Pictures.Add(bitdisp.DrawProgress());
            }else if (Type == WatchDataType.POINT_TYPE)
            {
                Pictures.Clear();
                Pictures.Add(ShowPicture);
            }
            else if (Type == WatchDataType.PICTURE_TYPE)
            {
                // Dither and click pictures are rebuilt only in mode 1; in any other mode their
                // Pictures stay as they are.
                if (num == WatchDataType.DITHER_TYPE || num == WatchDataType.CLICK_PICTURE_TYPE || Type == WatchDataType.BUTTON_TYPE)
                {
                    if (mode == 1)
                    {
                        if (num1 == 1 && num != WatchDataType.CLICK_PICTURE_TYPE)
                        {
                            Pictures.Clear();
                            Pictures.Add(ShowPicture);
                            return;
                        }
                        else if (num == WatchDataType.CLICK_PICTURE_TYPE)
                        {
                            Pictures.Clear();
                            // Two values are read from the parameter bytes starting at offset 3
                            // and used as the size of the outline rectangle.
                            int[] item = DataProcess.BytesToInts(temp, 3, 2, 2);
                            ShowPicture = bitdisp.DrawRectangle("", item[0], item[1]);
                            GetPicture();
                            // Click frames are cut from the unmodified source into Num pieces, and
                            // idx -1 means no frame is chosen yet.
                            AutoShow = new AutoPicture(bitdisp.MdCut(Picture, GetNum()));
                            AutoShow.idx = -1;
                            if (ShowPicture != null)
                            {
                                Pictures.Add(ShowPicture);
                            }
                            return;
                        }
                        else
                        {
                            // show appends to Pictures, so the list is cleared afterwards and
                            // refilled by cutting ShowPicture into Num frames.
                            show();
                            Pictures.Clear();
                            Pictures.AddRange(bitdisp.MdCut(ShowPicture, num1));
                        }
                    }
                }
                else
                {
                    Pictures.Clear();
                    Pictures.AddRange(bitdisp.MdCut(ShowPicture, num1));
                }

            }
            else
            {
                Pictures.Clear();
                Pictures.AddRange(bitdisp.MdCut(ShowPicture, num1));
            }
         
            
        }
        //清除图片
        private void ClearPictures()
        {
            // Also resets the pivot and angle that Updata_RotaCenter set.
            NumPictures.Clear();
            Pictures.Clear();
            Rotacenter_X = 0;
            Rotacenter_Y = 0;
            RotaAngle = 0;
        }
        public void ClearAll()
        {
            ClearPictures();
            ShowPicture = null;
            Picture = null;
            Width = 0;
            Height = 0;
        }
        //绘制图片
        private void DrowControl()
        {
            byte[] temp = GetByteParam();
            int[] temp1 = new int[3];
            // Same parameter layout as the quick-button branch of SearchType: width, height, then
            // a one-byte label.
            temp1[0] = DataProcess.BytesToInt(temp, 0, 2);
            temp1[1] = DataProcess.BytesToInt(temp, 2, 2);
            temp1[2] = temp[4];
            ShowPicture = new System.Drawing.Bitmap(temp1[0], temp1[1]);
            Graphics graphics = Graphics.FromImage(ShowPicture);
            Pen pen = new Pen(Color.Red);
            string str = temp1[2].ToString();
            Font font1 = new Font("宋体", 9);
            SizeF s = graphics.MeasureString(str, font1);
            // Centres the label: a 40×20 box with 14×12 text draws it at (13, 4).
            PointF sp = new PointF((temp1[0] - s.Width) / 2, (temp1[1] - s.Height) / 2);
            // The outline stops one pixel short of each edge so it fits inside the bitmap.
            graphics.DrawRectangle(pen, 0, 0, temp1[0] - 1, temp1[1] - 1);
            graphics.DrawString(str, font1, Brushes.Red, sp);
            graphics.Dispose();
        }
        //图片显示
        public void show()
        {
            Image srcImage = Image.FromFile(PicPath);
            BitMapProcess process = new BitMapProcess();
            int num = 1;
            // A GIF is converted into one stacked bitmap at .\text1.bmp, and num receives its
            // frame count, which is stored as Num.
            if (System.IO.Path.GetExtension(PicPath) == ".gif")
            {
                string path = @".\text1.bmp";
                GIFConverter gif = new GIFConverter();                
                gif.InPath = PicPath;
                gif.OutPath = path;
                // Image.FromFile keeps the file open until disposal, so the source is released
                // before the converter reads it.
                srcImage.Dispose();
                try
                {
                    gif.StartConverter(ref num);
                    srcImage = Image.FromFile(path);
                    SetNum(num);
                }
                catch (System.Exception)
                {
                    MessageBox.Show("GIF拼图超过限制高度");
                    // When conversion fails, the GIF file itself is loaded as a single image.
                    srcImage = Image.FromFile(PicPath);
                }
            }
            // Copying into a new Bitmap lets srcImage be disposed and the file released.
            ShowPicture = new Bitmap(srcImage, srcImage.Width, srcImage.Height);
            SetWH(new int[] { srcImage.Width, srcImage.Height });
            srcImage.Dispose();
            // Frames are appended without clearing the list first, which is why SearchType clears
            // it after calling show.
            if (num > 1)
            {
                Pictures.AddRange(process.MdCut(ShowPicture, num));
            }
            else
            {
                Pictures.Add(ShowPicture);
            }
        }
        //获取控件原图
        public void GetPicture()
        {
            Image srcImage = Image.FromFile(PicPath);
            Picture = new Bitmap(srcImage, srcImage.Width, srcImage.Height);
            SetWH(new int[] { srcImage.Width, srcImage.Height });
            srcImage.Dispose();
        }

        private int Time(string timeStr, int num)
        {
            // Converts a digit character to its value, for example '7' (55) becomes 7; ':' would
            // become 10.
            return System.Convert.ToInt16(timeStr[num]) - 48;
        }

        private void UpDataTime(int mode)
        {
            string temp1 = DataProcess.GetTime(mode);
            List<Bitmap> pictures = new List<Bitmap>();
            BitMapProcess bitdisp = new BitMapProcess();
            byte[] temp = GetByteParam();
            int num = 0;
            Pictures.Clear();
            // Bit 2 of the first parameter byte selects separate frames, and in that mode the text
            // is left-padded to five characters, for example "930" becomes "00930".
            if ( (temp[0] & 0X04) > 0)
            {
                while (temp1.Length < 5)
                {
                    temp1 = "0" + temp1;
                }
            }
            for (int i = 0; i < temp1.Length; ++i)
            {
                num = Time(temp1, i);
                if (num >= NumPictures.Count)
                {
                    // A character with no matching glyph falls back to glyph 0.
                    num = 0;
                }
                if (NumPictures.Count == 14)
                {
                    // With 14 glyphs, '5' maps to NumPictures[8].
                    pictures.Add(NumPictures[num + 3]);
                }else
                {
                    pictures.Add(NumPictures[num]);
                }
            }
            if ((temp[0] & 0X04) == 0)
            {
                /*
                  表示大图模式
                  */
                Pictures.AddRange(bitdisp.TdMerges(pictures.ToArray()));
            }
            else
            {
                /*
                   表示图片组模式
                   */
                Pictures.AddRange(pictures);
            }
        }
        private void UpDataNum(int num, bool isDecimal)
        {
            List<Bitmap> pictures = new List<Bitmap>();
            BitMapProcess bitdisp = new BitMapProcess();
            byte[] temp = GetByteParam();
            Pictures.Clear();
            // Builds a placeholder of num zero glyphs, since no live value is available for these
            // types.
            for (int i = 0; i < num; ++i)
            {
                if (NumPictures.Count == 14)
                {
                    pictures.Add(NumPictures[3]);
                }else
                {
                    pictures.Add(NumPictures[0]);
                }
            }
            if(isDecimal && NumPictures.Count >= 12)
            {
                // The decimal form appends the glyph at index 12 followed by another zero.
                pictures.Add(NumPictures[12]);
                pictures.Add(NumPictures[0]);
            }
            if ((temp[0] & 0X04) == 0)
            {
                /*
                  表示大图模式
                  */
                Pictures.AddRange(bitdisp.TdMerges(pictures.ToArray()));
            }
            else
            {
                /*
                   表示图片组模式
                   */
                Pictures.AddRange(pictures);
            }
        }

        private void UpDataNum(int num)
        {
            UpDataNum(num, false);
        }

        public void FistToLast()
        {
            // Rotates the first frame to the end to step an animation; an empty list throws.
            Bitmap temp = Pictures[0];
            Pictures.Remove(temp);
            Pictures.Add(temp);
        }

        public void Updata_OutPicture()
        {
            // Output is reloaded unless there is a ScrathPicture whose format and rotation mode
            // match; Judgement is only reached when ScrathPicture is not null.
            if (ScrathPicture == null || !Judgement())
            {
                if (System.IO.Path.GetExtension(PicPath) == ".gif")
                {
                    string path = @".\text.bmp";
                    int num = 0;
                    GIFConverter gif = new GIFConverter();
                    gif.InPath = PicPath;
                    gif.OutPath = path;
                    try
                    {
                        gif.StartConverter(ref num);
                    }
                    catch (System.Exception)
                    {
                        MessageBox.Show("GIF拼图超过限制高度");
                        OutPicture = (Bitmap)Bitmap.FromFile(PicPath);
                        return;
                    }

                    OutPicture = (Bitmap)Bitmap.FromFile(path);
                    // Number receives the GIF frame count given by the converter.
                    Number = num;
                    return;
                }
                OutPicture = (Bitmap)Bitmap.FromFile(PicPath);
            }
        }

        public bool AddTimeNum()
        {
            TimeNum++;
            // GetTime returns parameter byte 2 times ten, so this is byte 2 again; with byte 2 =
            // 5, every fifth call returns true, and with 0 the counter never matches right after
            // an increment.
            int num = GetTime()/10;
            if (TimeNum == num)
            {
                TimeNum = 0;
                return true;
            }
            return false;
        }

        public bool Judgement()
        {
            // Requires ScrathPicture to be non-null.
            if (ForMat == ScrathPicture.ForMat &&
                RotMode == ScrathPicture.RotMode)
            {
                return true;
            }
            return false;
        }
    }
}
