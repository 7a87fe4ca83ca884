/*
 * Holds one dial element's header and a list of data blocks. Typed getters and setters read and
 * write the header fields as bytes, ints or strings. CreatHeader serializes the header in a fixed
 * 20-byte order. The version-aware setters remap older type codes when ver is below 2. Param is
 * copied on both read and write, while X, Y and Addr are handed out as the stored arrays.
 */
using System.Collections.Generic;
using WatchDialTool.Fun;

namespace WatchDialTool.Data
{
    //表盘二进制数据
    class bin_data
    {
        /// <summary>
        /// Labels indexed by Type - 1, so GetStringType accepts Type values 1 to 6 only and throws
        /// for any other.
        /// </summary>
        readonly static string[] _typeMode = { "指针", "图片", "文本", "数字", "快捷按钮", "进度条" };
        private List<byte[]> _data;
        /// <summary>
        /// A struct held in a field, so assignments to its members change the stored header
        /// directly.
        /// </summary>
        private header _headerdata; 
        public bin_data()
        {
            // These arrays must exist before any setter copies into them; Num and Keep start at 0.
            _headerdata.X = new byte[2];
            _headerdata.Y = new byte[2];
            _headerdata.Addr = new byte[4];
            _headerdata.Param = new byte[8];
            _headerdata.Type = 0X03;
            _headerdata.Type1 = 0X01;
            _headerdata.Param[0] = 0X01;
            _data = new List<byte[]>();
        }
        public List<byte[]> Data
        {
            get{ return _data; }
            set{ _data = value; }
        }
        public bool DataIsNull()
        {
            return _data.Count == 0;
        }

        public void ClearData()
        {
            _data.Clear();
        }

        public int GetDateLength(int idx)
        {
            return _data[idx].Length;
        }

        /// <summary>
        /// Sum of all block lengths, for example blocks of 10 and 6 bytes give 16.
        /// </summary>
        public int GetDatasLength()
        {
            int sum = 0;
            foreach (var item in _data)
            {
                sum += item.Length;
            }
            return sum;
        }
        //创建数据头
        public byte[] CreatHeader()
        {
            // Layout: Addr (4 bytes), Type, Type1, Num, Keep, X (2), Y (2), Param (8), giving 20
            // bytes when Addr is four bytes long.
            List<byte> create = new List<byte>();
            create.AddRange(_headerdata.Addr);
            create.Add(_headerdata.Type);
            create.Add(_headerdata.Type1);
            create.Add(_headerdata.Num);
            create.Add(_headerdata.Keep);
            create.AddRange(_headerdata.X);
            create.AddRange(_headerdata.Y);
            create.AddRange(_headerdata.Param);
            return create.ToArray();
        }

        public int GetType()
        {
            return _headerdata.Type;
        }

        public byte GetByteType()
        {
            return _headerdata.Type;
        }

        public string GetStringType()
        {
            int num = GetType();
            return _typeMode[num-1];
        }

        public void SetType(int inData)
        {
            // Convert.ToByte throws OverflowException for values outside 0–255.
            _headerdata.Type = System.Convert.ToByte(inData);
        }

        public void SetType(byte inData)
        {
            _headerdata.Type = inData;
        }

        public void SetType(byte inData, int ver)
        {
            byte temp = inData;
            // Older versions use different type codes: 5 becomes 2 and 6 becomes 5.
            if (ver<2)
            {
                if (inData == 5)
                {
                    temp = 2;
                }else if (inData == 6)
                {
                    temp = 5;
                }
            }
            SetType(temp);
        }

        public int GetType1()
        {
            return _headerdata.Type1;
        }
        public byte GetByteType1()
        {
            return _headerdata.Type1;
        }
        public void SetType1(int inData)
        {
            _headerdata.Type1 = System.Convert.ToByte(inData);
        }
        public void SetType1(byte inData)
        {
            _headerdata.Type1 = inData;
        }

        public void SetType1(byte inData, int ver)
        {
            byte temp = inData;
            // Reads the Type already stored, so SetType must be called before this method.
            int type = GetType();
            if (ver < 2)
            {
                if (type == WatchDataType.QUICK_BUTTON_TYPE)
                {
                    temp = 19;
                }else if(type == WatchDataType.PICTURE_TYPE  && inData >= 17)
                {
                    // For older picture subtypes, codes from 17 up shift by 3, for example 17
                    // becomes 20.
                    temp = (byte)(inData + 3);
                }
            }
            SetType1(temp);
        }

        public int GetNum()
        {
            return _headerdata.Num;
        }

        public byte GetByteNum()
        {
            return _headerdata.Num;
        }

        public void SetNum(int inData)
        {
            _headerdata.Num = System.Convert.ToByte(inData);
        }

        public void SetNum(byte inData)
        {
            _headerdata.Num = inData;
        }

        public void SetNum(string inData)
        {
            // Throws if the text is not a number or falls outside 0–255.
            _headerdata.Num = System.Convert.ToByte(inData);
        }

        public int GetKeep()
        {
            return _headerdata.Keep;
        }

        public byte GetByteKeep()
        {
            return _headerdata.Keep;
        }
        public void SetKeep(string inData)
        {
            _headerdata.Keep = System.Convert.ToByte(inData);
        }
        public void SetKeep(byte inData)
        {
            _headerdata.Keep = inData;
        }

        public int[] GetXY1()
        {
            // Both values are signed 16-bit numbers in machine byte order, so 0xFFFF reads as -1.
            return new int[] { System.BitConverter.ToInt16(_headerdata.X, 0), System.BitConverter.ToInt16(_headerdata.Y, 0) };
        }
        public byte[] GetByteX1()
        {
            return _headerdata.X;
        }
        public byte[] GetByteY1()
        {
            return _headerdata.Y;
        }
        public void SetXY(int[] inData)
        {
            // Keeps only the first two bytes of each int; on a little-endian machine 70000 becomes
            // 4464.
            System.Array.Copy(System.BitConverter.GetBytes(inData[0]), 0, _headerdata.X, 0, 2);
            System.Array.Copy(System.BitConverter.GetBytes(inData[1]), 0, _headerdata.Y, 0, 2);
        }
        public void SetXY(byte [] inData)
        {
            // The input must hold X in bytes 0–1 and Y in bytes 2–3.
            System.Array.Copy(inData, 0x00, _headerdata.X, 0, 2);
            System.Array.Copy(inData, 0X02, _headerdata.Y, 0, 2);
        }

        public byte[] GetByteAddr()
        {
            return _headerdata.Addr;
        }

        public int GetAddr()
        {
            return System.BitConverter.ToInt32(_headerdata.Addr, 0);
        }

        public void SetAddr(int inData)
        {
            // Replaces the stored array with a new four-byte array.
            _headerdata.Addr = System.BitConverter.GetBytes(inData);
        }

        public void SetAddr(byte[] inData)
        {
            // Stores the caller's array as given, with no length check, so CreatHeader writes
            // whatever length it has.
            _headerdata.Addr = inData;
        }


        public byte[] GetByteParam()
        {
            // Returns a copy, so changing the result does not alter the header.
            byte[] temp = new byte[8];
            System.Array.Copy(_headerdata.Param, 0x00, temp, 0x00, 8);
            return temp;
        }


        public void SetParam(byte [] inData)
        {
            byte[] temp = new byte[8];
            int type = GetType();
            int[] tTime = null;
            if (inData.Length == 4)
            {
                if (type == WatchDataType.QUICK_BUTTON_TYPE)
                {
                    tTime = new int[3];
                    
                    tTime[2] = System.Convert.ToInt16(inData[0]);
                    // Width is built from byte 0 plus bits 0–1 of byte 2 as high bits, and height
                    // from bits 2–7 of byte 2 plus the low four bits of byte 3. For bytes {0x40,
                    // _, 0x81, 0x02} this gives width 320, height 160 and label 64.
                    tTime[0] = ((inData[2]&0X03)<<8) | (inData[0]&0XFF);
                    tTime[1] = ((inData[3] & 0X0F) << 6) | ((inData[2] & 0XFC) >> 2);
                    
                    for (int i = 0; i < 2; i++)
                    {
                        DataProcess.IntToBytes(tTime[i], ref temp, (i * 2), 2);
                    }
                    temp[4] = System.Convert.ToByte(tTime[2]);
                }
                else if ( type == WatchDataType.POINT_TYPE )
                {
                    for (int i = 0; i < 2; i++)
                    {
                        // Pointer pivot X and Y are widened from bytes 0 and 1 into 2-byte values
                        // at offsets 0 and 2, where Updata_RotaCenter reads them.
                        DataProcess.IntToBytes(System.Convert.ToInt16(inData[i]), ref temp, (i * 2), 2);
                    }
                }
                else
                {
                    // For any other type, the four bytes are copied as they are and bytes 4–7 stay
                    // zero.
                    System.Array.Copy(inData, 0x00, temp, 0x00, 4);
                }
            }else
            {
                // Any other length is used directly, and the 8-byte copy below throws if the input
                // is shorter than 8.
                temp = inData;
            }
           // Copies into the existing Param array instead of replacing it.
           System.Array.Copy(temp, 0x00, _headerdata.Param, 0x00, 8);
        }
        public void ParamClear()
        {
            _headerdata.Param = new byte[8];
        }
        //获取控件的时间
        public int GetTime()
        {
            // Parameter byte 2 is the time in units of ten, so 5 gives 50.
            int temp = DataProcess.BytesToInt(GetByteParam(), 2,1);
            return temp*10;
        }
    }

    /// <summary>
    /// Only the bin_data constructor allocates the arrays; a default header has them null.
    /// </summary>
    struct header
    {
        public byte Type;
        public byte Type1;
        public byte Num;
        public byte Keep;
        public byte[] X;
        public byte[] Y;
        public byte[] Addr;
        public byte[] Param;
    }
}
