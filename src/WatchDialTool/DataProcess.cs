/*
 * Static helpers that pack and unpack little-endian integers in byte arrays, and build two byte
 * formats from a list of WatchControl objects. The first is the device image: a 52-byte header,
 * then one record per control, then the concatenated control data. The second is the project save
 * file: one marker-prefixed record per control, which ParseSaveDatas reads back into controls and
 * ListView rows. CreateHeader walks the list in order and assigns each control's data offset with
 * SetAddr, then stores the end offset as the total length. FindRepetion and ParseSaveDatas link
 * controls that share an image path through ScrathPicture, and ClearScrach and FindDeleter clear
 * or test those links.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using WatchDialTool.Data;

namespace WatchDialTool.Fun
{

    /// <summary>
    /// 数据处理
    /// </summary>
    class DataProcess
    {
        /// <summary>
        /// 创建数据放到byte[] 数据data[] idx 1个字节
        /// </summary>
        /// <param name="arrays"></param>
        /// <param name="idx"></param>
        /// <param name="inData"></param>
        /// <param name="len"></param>
        public static void CreateData(ref byte[] arrays, int idx, int inData, int len)
        {
            // Writes len bytes of inData low byte first, starting at arrays[idx]; e.g. 0x1234 with
            // len 2 stores 0x34 then 0x12. The caller must size arrays so that idx+len fits.
            for (int i = 0; i < len; i++)
            {
                arrays[idx + i] = (byte)((inData >> 8 * i) & 255);
            }

        }
        /// <summary>
        /// 用来判断软件版本
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static int VersionToInt(string version)
        {
            string[] str = version.Split('.');
            return Convert.ToInt16(str[0] + str[1] + str[2] + str[3]);
        }
        /// <summary>
        /// 把byte bitNum Bit 转成int 整个数组
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="bitNum"> 如果是3就是3个bit，如果小于3就是2bit </param>
        /// <returns></returns>
        public static int[] BytesToInts(byte[] inData, int bitNum)
        {
            // Trailing bytes that do not fill a whole group are ignored; e.g. 7 bytes with bitNum
            // 3 give two values.
            int len = inData.Length / bitNum;
            int idx = 0;

            return BytesToInts(inData, idx, bitNum, len);

        }
        /// <summary>
        ///  把byte bitNum Bit 转成int 某个数组
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="idx"></param>
        /// <param name="bitNum">如果是3就是3个bit，如果小于3就是2bit</param>
        /// <param name="len">长度</param>
        /// <returns></returns>
        public static int[] BytesToInts(byte[] inData, int idx, int bitNum, int len)
        {
            // Reads len consecutive groups of bitNum bytes starting at idx. Each group is copied
            // out and decoded low byte first by BytesToInt, then idx moves on by bitNum.
            int[] outInData = new int[len];
            byte[] temp;
            for (int i = 0; i < len; i++)
            {
                temp = new byte[bitNum];
                Array.Copy(inData, idx, temp, 0, bitNum);
                outInData[i] = BytesToInt(temp, bitNum);
                idx += bitNum;
            }
            return outInData;
        }
        /// <summary>
        /// 把byte(2个字节) 转成int 某个数组
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="idx"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static int[] BytesToInt16s(byte[] inData, int idx, int len)
        {
            // Same walk as the grouped version, but each pair is decoded by BytesToInt16, so a
            // pair with a high byte of 0x80 or more comes out negative.
            int[] outInData = new int[len];
            byte[] temp;
            for (int i = 0; i < len; i++)
            {
                temp = new byte[2];
                Array.Copy(inData, idx, temp, 0, 2);
                outInData[i] = BytesToInt16(temp);
                idx += 2;
            }
            return outInData;

        }
        /// <summary>
        /// 把byte(2个字节) 转成int 整个数组
        /// </summary>
        /// <param name="inData"></param>
        /// <returns></returns>
        public static int[] BytesToInt16s(byte[] inData)
        {

            // With odd-length input the last byte is not read.
            int len = inData.Length / 2;
            int idx = 0;


            return BytesToInt16s(inData, idx, len);

        }
        /// <summary>
        /// 把byte bitNum Bit 转成int  bitNum<=3
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="bitNum"></param>
        /// <returns></returns>
        public static int BytesToInt(byte[] inData, int bitNum)
        {

            // Adds each byte shifted by 8 bits per position, low byte first; {0x84, 0x03} gives
            // 0x0384 = 900. With at most three bytes the result is never negative.
            int outInData = 0;
            for (int i = 0; i < bitNum; i++)
            {
                outInData += (inData[i] << (8 * i));
            }
            return outInData;
        }
        /// <summary>
        /// 把某一个byte bitNum Bit 转成int  bitNum<=3
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="idx"></param>
        /// <param name="bitNum"></param>
        /// <returns></returns>
        public static int BytesToInt(byte[] inData, int idx, int bitNum)
        {
            // Returns -1 instead of reading past the end. For bitNum up to 3 a real decode is
            // never negative, so -1 can be told apart from data.
            if (idx + bitNum > inData.Length)
            {
                return -1;

            }
            byte[] temp = new byte[bitNum];
            Array.Copy(inData, idx, temp, 0, bitNum);
            return BytesToInt(temp, bitNum);

        }
        /// <summary>
        /// 把byte转成int (2个字节）
        /// </summary>
        /// <param name="inData"></param>
        /// <returns></returns>
        public static short BytesToInt16(byte[] inData)
        {

            // Accumulates in a short, so the value is signed: {0x10, 0x00} gives 16 and {0x00,
            // 0xFF} gives -256.
            short outInData = 0;
            for (int i = 0; i < 2; i++)
            {
                outInData += (short)(inData[i] << (8 * i));
            }
            return outInData;
        }
        /// <summary>
        /// 把某一个byte转成int (2个字节）
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        public static short BytesToInt16(byte[] inData, int idx)
        {

            // Returns -1 when fewer than two bytes remain at idx.
            if (idx + 2 > inData.Length)
            {
                return -1;

            }
            byte[] temp = new byte[2];
            Array.Copy(inData, idx, temp, 0, 2);
            return BytesToInt16(temp);


        }
        /// <summary>
        /// 把int 转成 byte BitNum Bit （低位在前）
        /// </summary>
        /// <param name="inData"></param>
        /// <returns></returns>
        public static byte[] IntToBytes(int inData, int bitNum)
        {
            // Low byte first. Each byte is masked to 0..255 before Convert.ToByte, so large or
            // negative values are truncated rather than rejected; e.g. -1 with bitNum 2 gives
            // {0xFF, 0xFF}.
            byte[] outInData = new byte[bitNum];
            for (int i = 0; i < bitNum; i++)
            {
                outInData[i] = Convert.ToByte((inData >> (8 * i)) & 255);
            }
            return outInData;
        }


        /// <summary>
        /// 把一个Int32的数据截取指定的bit进行拆分成byte
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="outBytes"></param>
        /// <param name="idx"></param>
        /// <param name="bitNum">截取的个数</param>
        public static void IntToBytes(int inData, ref byte[] outBytes, int idx, int bitNum)
        {
            byte[] mByte = DataProcess.IntToBytes(inData, bitNum); //把int转成bytes 然后把他放到对应的byte的数组里面

            // outBytes is written in place and is not resized, so it must already hold idx+bitNum
            // bytes.
            for (int i = 0; i < bitNum; i++)
            {
                outBytes[idx + i] = mByte[i];
            }
        }
        /// <summary>
        /// 把int数组指定类型Bit 的int 拆分成byte数组
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="outBytes"></param>
        /// <param name="idx"></param>
        /// <param name="bitNum"></param>
        public static void IntsToBytes(int[] inData, ref byte[] outBytes, int idx, int bitNum)
        {
            // Each value takes bitNum bytes, placed back to back from idx; e.g. {1, 2} with bitNum
            // 2 at idx 0 writes 01 00 02 00.
            foreach (int inInt in inData)
            {
                IntToBytes(inInt, ref outBytes, idx, bitNum);
                idx += bitNum;
            }
        }
        /// <summary>
        /// int[] ->bytes 从索引位置开始到结束
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="idx1"></param>
        /// <param name="outBytes"></param>
        /// <param name="idx"></param>
        /// <param name="BitNum"></param>
        public static void IntsToBytes(int[] inData, int idx1, ref byte[] outBytes, int idx, int BitNum)
        {

            // Copies the tail of inData from idx1 to its end, then serializes it like the overload
            // above; idx1 equal to inData.Length writes nothing.
            int[] temp = new int[inData.Length - idx1];

            Array.Copy(inData, idx1, temp, 0, inData.Length - idx1);
            IntsToBytes(temp, ref outBytes, idx, BitNum);

        }
        /// <summary>
        /// 把byte 转成 string
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="len">2个字节转成String</param>
        /// <returns></returns>
        public static string ByteToString(byte[] inData, int len)
        {
            int num = 0;
            // An empty array yields "0". Otherwise len bytes are read low byte first, so {0x2C,
            // 0x01} with len 2 gives "300"; a len larger than the array throws.
            if (inData.Length == 0)
            {
                return "0";
            }
            for (int i = 0; i < len; i++)
            {
                num += System.Convert.ToUInt16(inData[i]) << (8 * i);
            }
            return System.Convert.ToString(num);
        }

        /// <summary>
        /// 把byte[]转成类似"5A00"的字符串
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="Len"></param>
        /// <returns></returns>
		public static string ByteToStringHex(byte[] inData, int Len)
        {
            string HexString = "";

            if (inData.Length == 0)
            {
                return "";
            }
            // Each byte's two hex digits are prepended, so the last array byte comes first in the
            // text: {0x00, 0x5A} becomes "5A00".
            foreach (byte bit in inData)
            {
                HexString = bit.ToString("X2") + HexString;
            }

            return HexString;
        }
        /// <summary>
        /// 把String转换成byte 
        /// Encoding.UTF8.GetBytes();
        /// </summary>
        /// <param name="inData"></param>
        /// <returns></returns>
        public static byte[] StringToBytes(string inData)
        {

            return Encoding.UTF8.GetBytes(inData);
        }
        /// <summary>
        /// 把"5A00"类似字符串转为byte数组
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="Len"></param> 
        /// <returns></returns>
        public static byte[] StringHexToBytes(string inData, int Len)
        {
            // An empty string returns Len zero bytes.
            byte[] bytes = new byte[Len];
            int idx = 0;
            if (inData.Length <= 0)
                return bytes;

            // Left-pads with '0' up to Len*2 hex digits. Longer input is not trimmed, and the loop
            // below writes one byte per digit pair into a Len-byte array, so the input must not
            // exceed Len*2 digits.
            while (inData.Length < Len * 2)
            {
                inData = "0" + inData;
            }
            // Parses each two-digit pair in text order into bytes[0], bytes[1], and so on.
            for (int i = 0; i < inData.Length / 2; i++)
            {

                DataProcess.IntToBytes(Convert.ToInt16(inData.Substring(i * 2, 2), 16), ref bytes, idx, 1);
                idx++;
            }
            // Reversing makes the result low byte first: "5A00" with Len 2 parses to {0x5A, 0x00}
            // and returns {0x00, 0x5A}, the reverse of what ByteToStringHex produces.
            Array.Reverse(bytes);

            return bytes;

        }
        /// <summary>
        /// 把二维数组合并成一维数组
        /// </summary>
        /// <param name="inData"></param>
        /// <returns></returns>
        public static byte[] MerageData(List<byte[]> inData)
        {
            List<byte> list = new List<byte>();

            foreach (byte[] array in inData)
            {
                // Null entries are skipped; an empty list gives an empty array.
                if (array != null)
                {
                    list.AddRange(array);
                }
            }
            return list.ToArray();
        }
        /// <summary>
        /// 把 list Pictures每一个数组合并
        /// </summary>
        /// <param name="headerData">文件头数据</param>
        /// <param name="inData">输入的图片数据</param>
        /// <returns> 输出的总的数据</returns>
        public static byte[] MerageData(byte[] headerData, byte[] inData)
        {
            // Header bytes come first, then the data; neither array may be null.
            List<byte> list = new List<byte>();
            list.AddRange(headerData);
            list.AddRange(inData);

            return list.ToArray();
        }
        /// <summary>
        /// 根据控件控制的类型进行数据的串联
        /// </summary>
        /// <param name="pictures"></param>
        /// <returns></returns>
        public static byte[] Merage_Data(List<WatchControl> pictures)
        {

            List<byte[]> list = new List<byte[]>();

            foreach (WatchControl control in pictures)
            {
                // Controls whose data is empty add nothing.
                if (control.DataIsNull())
                    continue;

                // A control linked to another through ScrathPicture adds its own data only when
                // Judgement() is true. An unlinked control adds all of its data chunks, in list
                // order.
                if (control.ScrathPicture != null)
                {
                    if (control.Judgement())
                    {
                        list.AddRange(control.Data.ToArray());
                    }
                }
                else
                {
                    list.AddRange(control.Data.ToArray());
                }

            }
            return MerageData(list);
        }
        public static byte[] StructToBytes(WatchControl picture)
        {
            List<byte> list = new List<byte>();

            // The record is exactly what the control's CreatHeader returns; CreateHeader calls
            // this once per control.
            list.AddRange(picture.CreatHeader());


            return list.ToArray();


        }
        public static WatchControl FindName(List<WatchControl> pictures, string name)
        {
            foreach (WatchControl control in pictures)
            {
                // Matches when name occurs anywhere in PicPath and returns the first such control,
                // or null when none match; PicPath must not be null.
                if (control.PicPath.IndexOf(name) != -1)
                {
                    return control;
                }
            }
            return null;
        }
        /// <summary>
        /// 可以读取的数据
        /// </summary>
        /// <param name="pictures"></param>
        /// <returns></returns>
        public static int ReadNumber(List<WatchControl> pictures)
        {
            int num = 0;
            foreach (WatchControl control in pictures)
            {
                // Data holds byte arrays, so this sums how many chunks each control has, not how
                // many bytes.
                num += control.Data.Count;

            }
            return num;
        }
        /// <summary>
        /// 创建头 先把头的数据存在2维数组 再把2维数组转成1维数组
        /// </summary>
        /// <param name="pictures"></param>
        /// <param name="version"></param>
        /// <param name="userID"></param>
        /// <param name="id"></param>
        /// <param name="userData"></param>
        /// <param name="dip"></param>
        /// <returns></returns>
        public static byte[] CreateHeader(List<WatchControl> pictures, string version, byte[] userID, byte[] id, byte[] userData, byte[] dip)
        {

            // The 52 bytes are 'W','F' (2), version (2), userID, userData, id and dip copied back
            // to back, the control count (2), and the total length (4). The four arrays must
            // therefore total at most 42 bytes to fit, and any bytes not written stay zero.
            byte[] headerData = new byte[50 + 2];
            byte[] temp;
            List<byte[]> list = new List<byte[]>();
            int outNumber = VersionToInt(version); //输出的版本号
            int number = pictures.Count; //控件的总个数
            int startAdd = 0;  //图片的地址编号
            int idx = 0;


            // Data offsets start after the 52-byte header plus 20 bytes per control record; e.g. 3
            // controls give a first offset of 112.
            startAdd = 52 + number * 20; //从图片开始地址


            headerData[idx++] = (byte)'W';
            headerData[idx++] = (byte)'F';


            // The 16-bit value from VersionToInt, low byte first.
            DataProcess.CreateData(ref headerData, idx, outNumber, 2); //头协议版本号

            idx += 2;

            Array.Copy(userID, 0, headerData, idx, userID.Length); //表盘ID号
            idx += userID.Length;
            Array.Copy(userData, 0, headerData, idx, userData.Length);

            idx += userData.Length;
            Array.Copy(id, 0, headerData, idx, id.Length);
            idx += id.Length;
            Array.Copy(dip, 0, headerData, idx, dip.Length);
            idx += dip.Length;

            // Control count, low byte first.
            DataProcess.CreateData(ref headerData, idx, number, 2);
            idx += 2;

            //控制顺序
            foreach (WatchControl control in pictures)
            {

                int mType = control.GetType();
                byte[] param = control.GetByteParam();

                // Text and bar controls get address 0 and reserve no data space. So do number
                // controls with bit 0 of param[0] clear and an empty FontPath.
                if ((mType == WatchDataType.TEXT_TYPE) || (mType == WatchDataType.BAR_TYPE)
                    || ((mType == WatchDataType.NUM_TYPE) && ((param[0] & 0x01) == 0) && (control.FontPath == "")))
                {
                    control.SetAddr(0);
                }
                else if (control.ScrathPicture != null && control.Judgement())
                {
                    // A linked control takes the address reported by the control it points to, so
                    // it reserves no new space here.
                    control.SetAddr(control.ScrathPicture.GetByteAddr());
                }
                else
                {
                    // Every other control gets the running offset, which then grows by that
                    // control's data length, so addresses follow list order.
                    control.SetAddr(startAdd);
                    startAdd += control.GetDatasLength();
                }

                // For a pointer with bit 0 of Keep set, param bytes 4-5 are lowered by 900 only
                // while the record is built, then raised back; e.g. 1200 is written as 300 and
                // restored to 1200. The order of lower, StructToBytes, restore must be kept.
                if (control.Type == WatchDataType.POINT_TYPE && (control.GetKeep() & 0x01) == 0x01)
                {
                    byte[] tempx = new byte[2];
                    Array.Copy(param, 4, tempx, 0, 2);
                    DataProcess.IntToBytes(DataProcess.BytesToInt(tempx, 2) - 900, ref param, 4, 2);
                    control.SetParam(param);
                }
                temp = StructToBytes(control);
                // Restores the value so the control in memory keeps its original parameter.
                if (control.Type == WatchDataType.POINT_TYPE && (control.GetKeep() & 0x01) == 0x01)
                {
                    byte[] tempx = new byte[2];
                    Array.Copy(param, 4, tempx, 0, 2);
                    DataProcess.IntToBytes((DataProcess.BytesToInt(tempx, 2) + 900), ref param, 4, 2);

                    control.SetParam(param);
                }
                list.Add(temp);
            }
            //添加总长度
            CreateData(ref headerData, idx, startAdd, 4);

            // The header goes in front of the per-control records. The total length written just
            // above is startAdd after the last control: header, records and all reserved data.
            list.Insert(0, headerData);

            return MerageData(list);

        }
        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="pictures"></param>
        /// <param name="deleter"></param>
        /// <returns></returns>
        public static bool FindDeleter(List<WatchControl> pictures, WatchControl deleter)
        {
            foreach (WatchControl control in pictures)
            {
                // Compares references, so this reports whether any control still points at
                // deleter.
                if (control.ScrathPicture == deleter)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 查找重复
        /// </summary>
        /// <param name="pictures"></param>
        public static void FindRepetion(List<WatchControl> pictures)
        {

            // For each pair i<j with equal PicPath, the later control j is pointed at the earlier
            // control i if j is not already linked, and i refreshes its output picture. The first
            // control using a path becomes the one later duplicates refer to.
            for (int i = 0; i < pictures.Count; i++)
            {
                for (int j = i + 1; j < pictures.Count; j++)
                {
                    if (pictures[i].PicPath == pictures[j].PicPath && pictures[j].ScrathPicture == null)
                    {
                        pictures[j].ScrathPicture = pictures[i];
                        pictures[i].Updata_OutPicture();
                    }

                }
            }
        }
        /// <summary>
        /// 清除被删除的图片
        /// </summary>
        /// <param name="pictures"></param>
        /// <param name="deleter"></param>
        public static void ClearScrach(List<WatchControl> pictures, WatchControl deleter)
        {
            foreach (WatchControl control in pictures)
            {
                // Unlinks every control that points at deleter.
                if (control.ScrathPicture == deleter)
                {
                    control.ScrathPicture = null;
                }
            }

        }
        /// <summary>
        /// 查找类型为背景，地址无图片的控件
        /// </summary>
        /// <param name="controls"></param>
        /// <returns></returns>
        public static int FindNullPicture(List<WatchControl> controls)
        {
            int type = 0;
            byte[] param = null;
            foreach (WatchControl control in controls)
            {
                type = control.GetType();
                param = control.GetByteParam();
                // Returns the Number of the first number control whose param[0] is exactly 1 and
                // whose PicPath is null or empty, or -1 if there is none. The test is for the
                // whole byte, not just bit 0.
                if (type == WatchDataType.NUM_TYPE && param[0] == 1)
                {
                    string path = control.PicPath;
                    if (path == null || path == "")
                    {
                        return control.Number;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// 参数限制 比较
        /// </summary>
        /// <param name="target"></param>
        /// <param name="max"></param>
        /// <param name="min"></param>
        public static void Compare(ref int target, int max, int min)
        {
            // Clamps target to the range min..max. max is tested first, so if max is below min, a
            // value above max ends at max.
            if (target > max)
            {
                target = max;

            }
            else if (target < min)
            {
                target = min;
            }
        }
        /// <summary>
        /// 获得时间字符串 (时间的标号：1：年、2：月、3：日，4：星期、 5：时、6：分 、7：秒、8：小时十位 、9：小时个位 、10：分钟 十 、11：分钟 个）
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static string GetTime(int mode)
        {
            // Modes outside 1 to 11 return an empty string.
            string str = "";
            if (mode == 1)
            {
                str = System.DateTime.Now.Year.ToString();
            }
            else if (mode == 2)
            {
                str = String.Format("{0:00}", System.DateTime.Now.Month);
            }
            else if (mode == 3)
            {
                str = String.Format("{0:00}", System.DateTime.Now.Day);
            }
            else if (mode == 4)
            {
                // DayOfWeek as a number, from Sunday = 0 to Saturday = 6.
                str = (System.Convert.ToInt32(System.DateTime.Now.DayOfWeek)).ToString();
            }
            else if (mode == 5)
            {
                str = String.Format("{0:00}", System.DateTime.Now.Hour);
            }
            else if (mode == 6)
            {
                str = String.Format("{0:00}", System.DateTime.Now.Minute);
            }
            else if (mode == 7)
            {
                str = String.Format("{0:00}", System.DateTime.Now.Second);
            }
            else if (mode == 8)
            {
                // Modes 8 to 11 give single digits; e.g. at 14:37 they return "1", "4", "3" and
                // "7".
                str = (System.DateTime.Now.Hour / 10).ToString();
            }
            else if (mode == 9)
            {
                str = (System.DateTime.Now.Hour % 10).ToString();
            }
            else if (mode == 10)
            {
                str = (System.DateTime.Now.Minute / 10).ToString();
            }
            else if (mode == 11)
            {
                str = (System.DateTime.Now.Minute % 10).ToString();
            }
            return str;
        }
        /// <summary>
        /// 创建保存的数据
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static byte[] MakeSaveData(WatchControl control, string savePath)
        {
            // Builds one save record: marker (2), length (2), optional path, then Number, type,
            // type1, num, keep, X/Y, param, ForMat, RotMode, filter flag and RLE flag.
            List<byte> list = new List<byte>();
            String path;
            int temp = 0;
            int pathLength = 0; //路劲长度
            byte[] bytesTowrite = null;

            // path 是绝对路径
            //注意;这里的path如果在windows系统下可以是'/'或'\'与蓝牙传输有点区别，这是获得表盘Path的方法不同引起的
            //取path最后的字符串就可以了
            path = control.PicPath;
            // 17 matches the fixed part that ParseSaveDatas subtracts for marks 5 and 6. The
            // stored length is 17 plus the UTF-8 byte count of the relative path.
            pathLength = 17; //写死的文件长度
            // PicPath wins. FontPath is used only when PicPath is null, empty or a single space;
            // if both are empty, path keeps the PicPath value and no path bytes are counted.
            if (path != null && path.Length > 0 && path != " ")
            {
                path = OpFile.GetRelativePath(path, savePath); //相对路径
                bytesTowrite = Encoding.UTF8.GetBytes(path);
                pathLength += bytesTowrite.Length;

            }
            else if (control.FontPath != null && control.FontPath.Length > 0)
            {
                path = OpFile.GetRelativePath(control.FontPath, savePath); //相对路径
                bytesTowrite = Encoding.UTF8.GetBytes(path);
                pathLength += bytesTowrite.Length;
            }
            // BitConverter writes 817 = 0x0331 in machine order, so on a little-endian machine the
            // bytes are 0x31 0x03, i.e. '1' then 0x03. ParseSaveDatas maps that marker to
            // versionMark 6.
            bytesTowrite = BitConverter.GetBytes(((short)(817)));//头部
            list.AddRange(bytesTowrite);
            list.AddRange(DataProcess.IntToBytes(pathLength, 2));//2个bit表长度


            // Same validity test as above, so the path bytes written match the counted length;
            // without a path the length stays 17.
            if (path != "" && path != null && path != " ") //路径有效可以写入
            {
                list.AddRange(Encoding.UTF8.GetBytes(path));
            }

            temp = control.Number;  //保存历史数据
            // Only the low 8 bits of Number are stored.
            list.AddRange(IntToBytes(temp, 1)); //1表达当前编译号



            list.Add(control.GetByteType()); //1表达当前编译号
            list.Add(control.GetByteType1()); //2表达当前编译号
            list.Add(control.GetByteNum());  //数组表达当前编译号
            list.Add(control.GetByteKeep()); //保持时间 //保持暂时没有使用
            // For mark 6 the reader takes 4 bytes for X/Y and 8 for param, so these getters must
            // supply that many bytes for the record to reload.
            list.AddRange(control.GetByteX1()); //X的坐标
            list.AddRange(control.GetByteY1());//Y的坐标
            list.AddRange(control.GetByteParam()); //控件的私有属性


            temp = control.ForMat;//表示图片是BGR TRUE 与BDR FACE
            // Convert.ToByte throws if ForMat is outside 0..255.
            list.Add(Convert.ToByte(temp));
            list.Add(control.RotMode);


            temp = control.IsFilter ? 1 : 0; //是否过滤
            list.Add(Convert.ToByte(temp));

            temp = control.IsRle ? 1 : 0; //是否压缩
            list.Add(Convert.ToByte(temp));

            return list.ToArray();
        }
        /// <summary>
        /// 解析保存的数据 listView 将数据表达到UI
        /// </summary>
        /// <param name="inData"></param>
        /// <returns></returns>
        public static WatchControl[] ParseSaveDatas(byte[] inData, ListView listView, string savePath)
        {

            List<WatchControl> list = new List<WatchControl>();
            int idx = 0;
            int inLen = inData.Length;
            int tempLength = 0; //临时长度
            int pathLength = 0; //路径长度
            int versionMark = 0; //查看版本号
            byte[]  tempBytes = null;

            WatchControl control = null;

            string relativePath = "";
            // Scans two bytes at a time. A record starts where one of / . - , + 0 1 is followed by
            // 0x03; any other pair skips two bytes, and the pair check needs a byte at idx+1.
            while (idx < inLen)
            {
                //寻找头部
                if ((((inData[idx] == '/') && (inData[idx + 1] == 0x03)) 
                    || ((inData[idx] == '.') && (inData[idx + 1] == 0x03)) 
                    || ((inData[idx] == '-') && (inData[idx + 1] == 0x03))
                    || ((inData[idx] == ',') && (inData[idx + 1] == 0x03)) 
                    || ((inData[idx] == '+') && (inData[idx + 1] == 0x03))
                    || ((inData[idx] == '0') && (inData[idx + 1] == 0x03)) 
                    || ((inData[idx] == '1') && (inData[idx + 1] == 0x03))))
                {
                    // The marker character sets versionMark from 1 to 6, and each higher mark
                    // reads more trailing fields as noted.
                    if (inData[idx] == '.' && inData[idx + 1] == 0x03)
                    {
                        versionMark = 1; //控件+ 属性
                    }
                    else if (inData[idx] == '-' && inData[idx + 1] == 0x03)
                    {
                        versionMark = 2; //控件+ 属性 + 滤镜
                    }
                    else if (inData[idx] == ',' && inData[idx + 1] == 0x03)
                    {
                        versionMark = 3; //控件+ 属性 + 滤镜+压缩位
                    }
                    else if (inData[idx] == '+' && inData[idx + 1] == 0x03)
                    {
                        versionMark = 4; //控件+ 属性 +滤镜 +压缩 ++采样位深
                    }
                    else if (inData[idx] == '0' && (inData[idx + 1] == 0x03))
                    {
                        versionMark = 5;//控件+ 属性 +滤镜 +压缩 +采样位深 +Type变更而来的Mode+时间滑动显示+时间滑动方向
                    }
                    else if (inData[idx] == '1' && (inData[idx + 1] == 0x03))
                    {
                        versionMark = 6;//控件+ 属性 +滤镜 +压缩 +采样位深 位置抖动+RFU
                    }
   
                    idx += 2;

                    control = new WatchControl();

                    ////获取路径字符串长度
                    tempBytes = new byte[2];
                    Array.Copy(inData, idx, tempBytes, 0, 2);
                    // The stored length, low byte first: the path byte count plus the fixed part
                    // for this version.
                    tempLength = DataProcess.BytesToInt(tempBytes, 2); //文件路径长度

                    //17：是控件之前的数据长度；14、15、16、17：增加值使前面的数据按BYTE往后对齐；
                    if (versionMark >= 5)
                    {
                        pathLength = tempLength - 17;
                    }
                    else if (versionMark == 4)
                    {
                        pathLength = tempLength - 16;
                    }
                    else if (versionMark == 3)
                    {
                        pathLength = tempLength - 15;
                    }
                    else
                    {
                        pathLength = tempLength - 14;
                    }
                    idx += 2;

                    if (pathLength > 0)
                    {

                        tempBytes = new byte[pathLength];
                        Array.Copy(inData, idx, tempBytes, 0, pathLength);
                        idx += pathLength;
                        relativePath = Encoding.UTF8.GetString(tempBytes);

                        int pathID = -1;
                        // A .bin path is treated as a font file; anything else becomes the picture
                        // path, which is shown at once.
                        if (Path.GetExtension(relativePath) == ".bin")
                        {
                            control.FontPath = OpFile.GetAbsolutePath(relativePath, savePath);//绝对路径
                            // Looks for an earlier row with the same path. The row index is then
                            // used to index list, and the two line up only when listView had no
                            // rows before this call, since each record adds one row and one list
                            // entry.
                            pathID = DataProcess.FindListViewID(listView, control.FontPath);

                        }
                        else
                        {
                            //将相对路径转换为 绝对路径 方便处理
                            control.PicPath = OpFile.GetAbsolutePath(relativePath, savePath);
                            pathID = DataProcess.FindListViewID(listView, control.PicPath);
                            control.show();
                        }


                        if (pathID != -1)
                        {
                            // Links to the first earlier control with the same path, the same link
                            // FindRepetion makes.
                            control.ScrathPicture = list[pathID];
                        }
                        else
                        {
                            control.ScrathPicture = null;
                        }

                    }
                    // Number takes one byte, and the display name is built from it.
                    control.Number = (Convert.ToInt16(inData[idx++]));
                    string name = "Control" + control.Number.ToString();
                    control.Name = name;

                    // The type bytes are interpreted according to versionMark.
                    control.SetType(inData[idx++], versionMark);
                    control.SetType1(inData[idx++], versionMark);
                    control.SetNum(inData[idx++]);
                    // The keep byte exists only in mark 5 and 6 records.
                    if (versionMark >= 5)
                    {
                        control.SetKeep(inData[idx++]);  //暂时没有使用的变量；还是一个坐标的高位
                    }

                    tempBytes = new byte[4];
                    Array.Copy(inData, idx, tempBytes, 0, 4);
                    idx += 4;
                    control.SetXY(tempBytes);

                    // The parameter block is 4 bytes for mark 0 and 8 bytes for every later mark.
                    if (versionMark == 0)
                    {
                        tempBytes = new byte[4];
                        Array.Copy(inData, idx, tempBytes, 0, 4);
                        idx += 4;
                    }
                    else if (versionMark >= 1)//当控件无扩展的时候也添加4个0
                    {
                        tempBytes = new byte[8];
                        Array.Copy(inData, idx, tempBytes, 0, 8);
                        idx += 8;
                    }


                    control.SetParam(tempBytes);


                    // ForMat and RotMode are present in every version.
                    control.ForMat = inData[idx];
                    idx++;
                    control.RotMode = inData[idx++];


                    // Filter flag from mark 3, RLE flag from mark 4; only a byte value of 1 means
                    // true.
                    if (versionMark >= 3)
                    {
                        control.IsFilter = inData[idx] == 1; //是否过滤
                        idx++;
                    }

                    if (versionMark >= 4)
                    {
                        control.IsRle = inData[idx] == 1;  //是否压缩
                        idx++;
                    }


                    // Row columns are name, type text, path (column 2, the one FindListViewID
                    // compares) and an empty fourth column.
                    ListViewItem view = new ListViewItem();

                    view.Text = control.Name;
                    view.SubItems.Add(control.GetStringType());
                    if (control.PicPath != null && control.PicPath.Length > 0)
                    {
                        view.SubItems.Add(control.PicPath);
                    }
                    else if (control.FontPath != null && control.FontPath.Length > 0)
                    {
                        view.SubItems.Add(control.FontPath);
                    }
                    else
                    {
                        view.SubItems.Add("");
                    }
                    view.SubItems.Add("");
                    listView.Items.Add(view);


                    // The row is kept on the control and its picture refreshed before the control
                    // joins the result list.
                    control.Item = view;
                    control.UpdataPicture(1);

                    list.Add(control);
                }
                else
                {
                    idx += 2;
                }

            }
            return list.ToArray();
        }

        /***************************************************蓝牙协议\*********************************************/
        /// <summary>
        /// 用来创建用户数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="userID"></param>
        /// <param name="dip"></param>
        /// <returns></returns>
        public static byte[] MakeUserData(byte[] userID, byte[] id, byte[] dip)
        {
            List<byte> list = new List<byte>();
            // A 2-byte marker from 16937 in machine byte order, then userID, id and dip. This
            // order differs from CreateHeader, where userData sits between userID and id.
            byte[] temp = BitConverter.GetBytes(((short)(16937)));

            list.AddRange(temp);

            list.AddRange(userID);
            list.AddRange(id);
            list.AddRange(dip);


            return list.ToArray();
        }
        /// <summary>
        /// 查找保存的数据
        /// </summary>
        /// <param name="view"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int FindListViewID(ListView view, string path)
        {
            for (int i = 0; i < view.Items.Count; i++)
            {

                // Compares the third column for exact text equality and returns the first matching
                // index, or -1.
                if (view.Items[i].SubItems[2].Text == path)
                {
                    return i;
                }

            }
            return -1;
        }
    }
}
