/*
 * File and path helpers for the tool's binary output and its saved project file. Create_File and
 * Read_File move whole byte arrays to and from disk. Read_Size and Read_Name take two numbers from
 * the last two underscore-separated parts of a file name, or fall back to opening the image.
 * TransBinName and TransBmpName derive output names, and GetRelativePath and GetAbsolutePath turn
 * a path relative to the save file and back again. MakeSaveFile writes the user data from
 * DataProcess.MakeUserData and then each control's record; ReadSaveFile reads a 12-byte header
 * back into the form and hands the rest to DataProcess.ParseSaveDatas.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using WatchDialTool.Data;

namespace WatchDialTool.Fun
{
    class OpFile
    {
        public OpFile()
        {
        }

        /// <summary>
        /// 创建一个文件
        /// </summary>
        /// <param name="inData"></param>
        /// <returns></returns>
        public static bool Create_File(byte[] inData, string path)
        {
            try
            {
                // FileMode.Create overwrites an existing file. Any exception, including one from
                // opening the path, is turned into a false return.
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    // The encoding only matters for strings, so each byte is written unchanged.
                    using (BinaryWriter w = new BinaryWriter(fs, Encoding.UTF8))
                    {
                        long i = 0;
                        while (i < inData.Length)
                        {
                            w.Write(inData[i]);
                            i++;
                        }
                    }
                }
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 读取文件信息
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static byte[] Read_File(string path)
        {
            byte[] data;
            // Unlike Create_File this does not catch, so a missing or locked file throws to the
            // caller.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                data = new byte[fs.Length];
                using (BinaryReader r = new BinaryReader(fs, Encoding.UTF8))
                {
                    r.Read(data, 0, (int)fs.Length);
                }
            }
            return data;
        }
        /// <summary>
        /// 根据控件写入保存的bin格式数据
        /// </summary>
        /// <param name="path">背景控件的路径地址</param>
        /// <param name="Picture_datas">数据集合</param>
        public static void Read_AllFiles(string[] path, List<WatchControl> Picture_datas)
        {
            int i = 0;
            foreach (string pic in path)
            {
                // path[i] belongs to Picture_datas[i], so the list needs at least as many entries
                // as there are paths.
                Picture_datas[i].Data.Add(Read_File(pic));
                i++;
            }
        }
        /// <summary>
        /// 读取图片大小
        /// </summary>
        /// <param name="path">原图片路径</param>
        /// <returns></returns>
        public static int[] Read_Size(string path)
        {
            int[] w_h = new int[2];
            try
            {
                //获取本地图片宽高
                string[] filename = System.IO.Path.GetFileNameWithoutExtension(path).Split('_');
                string width = filename[filename.Length - 2];
                string height = filename[filename.Length - 1];
                w_h[0] = Convert.ToInt16(width);
                w_h[1] = Convert.ToInt16(height);
            }
            catch (Exception)
            {
                // The fallback opens the image itself, and any error from that goes to the caller.
                Image picture = Image.FromFile(path);
                w_h[0] = picture.Width;
                w_h[1] = picture.Height;
                picture.Dispose();
            }
            return w_h;
        }
        /// <summary>
        /// 将原图路径转换为原图路径_col_row.bin；高度与宽度先于行数走
        /// </summary>
        /// <param name="filename">C:\原图片路径.jpg</param>
        /// <param name="str_add">附加在文件名后的内容</param>
        /// <returns></returns>
        public static string TransBinName(string filename, string str_add)
        {
            // ChangeExtension with null drops the extension, so (C:\w\pic.png, "_3_2") gives
            // C:\w\pic_3_2.bin.
            return System.IO.Path.ChangeExtension(filename, null) + str_add + ".bin";
        }

        public static string TransBinName(string path)
        {
            return TransBinName(path, "");
        }
        // 将原图路径转换为.bmp格式的路径
        public static string TransBmpName(string path)
        {
            // a\b.png becomes a\b.bmp, and a path without an extension gets .bmp added.
            return Path.ChangeExtension(path, ".bmp");
        }

        /// <summary>
        /// 得到两个路径之间的相对路径
        /// </summary>
        /// <param name="Picture_path">源路径</param>
        /// <param name="SavePath"></param>
        /// <returns></returns>
        public static string GetRelativePath(string Picture_path, string SavePath)
        {
            List<string> re = new List<string>();
            string[] patharr = Picture_path.Split(Path.DirectorySeparatorChar);
            string[] savearr = SavePath.Split(Path.DirectorySeparatorChar);
            // i ends as the index of the last leading segment both paths share, compared
            // case-insensitively. If even the first segment differs, as with different drives, the
            // absolute path is returned unchanged.
            int num = Math.Min(savearr.Length, patharr.Length);
            int i = -1;
            for (int j = 0; j < num; j++)
            {
                if (String.Compare(patharr[j], savearr[j], true) != 0)
                {
                    break;
                }
                i = j;
            }
            if (i == -1)
            {
                return Picture_path;
            }
            // SavePath is a file path, so its file name also counts as one level up. Picture_path
            // C:\w\img\a.png with SavePath C:\w\proj\dial.x shares C: and w, gets .. for proj and
            // for dial.x, and yields ..\..\img\a.png. Empty segments add no .. step.
            for (int j = i + 1; j < savearr.Length; j++)
            {
                if (savearr[j].Length > 0)
                { re.Add(".."); }
            }
            for (int j = i + 1; j < patharr.Length; j++)
            {
                re.Add(patharr[j]);
            }
            string[] str = re.ToArray();
            return String.Join(Path.DirectorySeparatorChar.ToString(), str);
        }

        /// <summary>
        /// 得到两个路径之间的绝对路径
        /// </summary>
        /// <param name="path"></param>
        /// <param name="SavePath"></param>
        /// <returns></returns>
        public static string GetAbsolutePath(string path, string SavePath)
        {
            string AllPath = "";
            string parent = "";
            string[] patharr = path.Split(Path.DirectorySeparatorChar);
            int i = 0;
            foreach (String item in patharr)
            {
                // Counts every .. segment wherever it is, and later skips that many leading
                // segments. This expects the .. parts to come first, as GetRelativePath writes
                // them.
                if (item == "..") { i += 1; }
            }
            parent = SavePath;
            if (i > 0)
            {
                for (int j = 0; j < i; j++)
                {
                    // Each step strips the last segment of SavePath. For ..\..\img\a.png with
                    // C:\w\proj\dial.x it strips dial.x and proj, then appends img and a.png to
                    // give C:\w\img\a.png. If there are more .. segments than separators in
                    // SavePath, LastIndexOf returns -1 and Substring throws.
                    parent = parent.Substring(0, parent.LastIndexOf(Path.DirectorySeparatorChar));
                }
                AllPath = parent;
                for (int j = i; j < patharr.Length; j++)
                {
                    AllPath = AllPath + Path.DirectorySeparatorChar + patharr[j];
                }
            }
            else
            {
                // A path with no .. segment is returned as given, whether it is absolute or
                // relative.
                AllPath = path;
            }
            return AllPath;
        }

        /// <summary>
        /// 读取图片大小，并将font_col_row.bin格式的bin文件读取
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int[] Read_Name(string path)
        {
            // Same parsing and fallback as Read_Size; here the two trailing numbers are read as
            // the column and row counts of a font image.
            int[] w_h = new int[2];
            try
            {
                //{字体图片}_{列数}_{行数}	//字体数据依次存储每一列，多列宽度依次相加
                string[] filename = System.IO.Path.GetFileNameWithoutExtension(path).Split('_');
                string width = filename[filename.Length - 2];
                string height = filename[filename.Length - 1];
                w_h[0] = Convert.ToInt16(width);
                w_h[1] = Convert.ToInt16(height);
            }
            catch (Exception)
            {
                Image picture = Image.FromFile(path);
                w_h[0] = picture.Width;
                w_h[1] = picture.Height;
                picture.Dispose();
            }
            return w_h;
        }

        /// <summary>
        /// 保存至文件
        /// </summary>
        /// <param name="Controls">保留的控件集合</param>
        /// <param name="Path">保存路径</param>
        /// <param name="UserID">用户ID</param>
        /// <param name="ID">ID</param>
        /// <returns>是否保存成功</returns>
        public static bool MakeSaveFile(List<WatchControl> Controls, string Path, string UserID, string ID, Size Dip)
        {
            // Path here is the string parameter, which hides the System.IO.Path class inside this
            // method.
            List<byte> list = new List<byte>();
            byte[] userId = DataProcess.StringHexToBytes(UserID, 4);
            byte[] id = DataProcess.StringHexToBytes(ID, 2);
            byte[] dip = new byte[4];
            // Width goes into bytes 0-1 and height into bytes 2-3 of the four display-size bytes.
            DataProcess.IntToBytes(Dip.Width, ref dip, 0, 2);
            DataProcess.IntToBytes(Dip.Height, ref dip, 2, 2);
            list.AddRange(DataProcess.MakeUserData(userId, id, dip));
            foreach (WatchControl pic in Controls)
            {
                list.AddRange(DataProcess.MakeSaveData(pic, Path));
            }
            // The file is written only after every control's record has been built, and the result
            // is Create_File's success flag.
            return Create_File(list.ToArray(), Path);
        }
        /// <summary>
        /// 读取.Cicada文件时，还原UI和控件
        /// </summary>
        /// <param name="Path"></param>
        /// <param name="ControlsList"></param>
        /// <param name="UserID"></param>
        /// <param name="ID"></param>
        /// <param name="Dip"></param>
        /// <returns>错误消息</returns>
        public static WatchControl[] ReadSaveFile(string Path, ListView listView, TextBox UserID, TextBox ID, ref Size Dip)
        {
            byte[] data = Read_File(Path);
            byte[] temp = null;
            byte[] pics = null;
            int index = 0;
            // 0x29 0x42 at the start marks a file with a header, read in this order: 2 signature
            // bytes, 4 user-ID bytes, 2 ID bytes and 4 display-size bytes, 12 in total. Any other
            // start means the whole file is control data. A file shorter than two bytes throws
            // here.
            if (data[0] == 0x29 && data[1] == 0x42)
            {
                index += 2;
                pics = new byte[data.Length - 12];//表头文件12个字节
                //先取出用户id
                temp = new byte[4];//int类型4字节
                Array.Copy(data, index, temp, 0, 4);
                UserID.Text = DataProcess.ByteToStringHex(temp, 4);
                index += 4;
                //再取出ID
                temp = new byte[2];
                Array.Copy(data, index, temp, 0, 2);
                ID.Text = DataProcess.ByteToStringHex(temp, 2);
                index += 2;
                temp = new byte[4];
                Array.Copy(data, index, temp, 0, 4);
                Dip.Width = DataProcess.BytesToInt(temp, 0, 2);
                Dip.Height = DataProcess.BytesToInt(temp, 2, 2);
                index += 4;
            }
            else
            {
                pics = new byte[data.Length];
            }
            //再取出图片数据
            Array.Copy(data, index, pics, 0, pics.Length);
            index += pics.Length;
            // The remaining bytes and the file's path go to ParseSaveDatas, which builds the
            // controls. By then the form's ID boxes and Dip are already set.
            return DataProcess.ParseSaveDatas(pics, listView, Path);
        }
    }
}
