/*
 * Keeps an ordered list of named user fields, each with a byte length and an integer value.
 * GetData packs the values back to back into a 32-byte buffer. SaveData and ReadData store the
 * list in .\config.txt. The file starts with a two-byte marker and a two-byte field count. Each
 * field then follows as a two-byte name length, the UTF-8 name, a two-byte byte length, and the
 * value written in that many bytes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WatchDialTool.Fun;
using System.ComponentModel;
using System.Windows.Forms;
using System;

namespace WatchDialTool.Data
{
    public class UserField
    {
        [Browsable(false), DisplayName("控件类型")]
        public int Type { set; get; }
        [Browsable(true), DisplayName("字段名字")]
        public string Name { set; get; }
        [Browsable(true), DisplayName("字节长度")]
        public int Length { set; get; }
        /// <summary>
        /// Value for this field; GetData and SaveData write it using Length bytes.
        /// </summary>
        public int Data;

        public UserField(string Name, int Length)
        {
            this.Name = Name;
            this.Length = Length;
        }
    }

    public class UserData
    {
        public List<UserField> Fields;

        /// <summary>
        /// Index into Fields of the current field; DeleteField moves it and Get_SelectedObject
        /// reads it.
        /// </summary>
        public ListView ListView;

        public int SelectedIdx;
        public UserData()
        {
            Fields = new List<UserField>();
        }
        public void AddField(string name, int length)
       {
            UserField field = new UserField(name, length);
            TextBox textBox = new TextBox();
            textBox.MaxLength = length;
            textBox.Name = name;
            // New fields always go at the end, which also fixes their byte offset in GetData.
            Fields.Add(field);
        }
        public void DeleteField(int idx)
        {
            Fields.RemoveAt(idx);
            // Selection moves to the previous field, for example deleting index 3 selects 2;
            // deleting index 0 keeps 0.
            SelectedIdx = idx - 1;
            if (SelectedIdx < 0)
                SelectedIdx = 0;
        }

        public UserField Get_SelectedObject()
        {
            // With no fields there is nothing to select, so null is returned instead of indexing.
            if (Fields.Count <= 0)
                return null;
            return Fields[SelectedIdx];
        }


        public byte[] GetData()
        {
            byte[] data = new byte[32];
            int value;
            int size;
            int idx = 0;
            foreach (var field in Fields)
            {
                value = field.Data;
                size = field.Length;
                // Fields are laid out in list order, so lengths 2 and 4 occupy offsets 0–1 and
                // 2–5, and the next field starts at 6.
                DataProcess.IntToBytes(value, ref data, idx, size);
                idx += size;
            }
            return data;
        }

        public void SaveData()
        {
            List<byte> datas = new List<byte>();
            string path = @".\config.txt";
            byte[] temp = null;
            // On a little-endian machine this writes 0x22 then 0x03, which is the pair ReadData
            // looks for.
            temp = BitConverter.GetBytes((short)0x322);
            datas.AddRange(temp);
            datas.AddRange(DataProcess.IntToBytes(Fields.Count ,2));
            foreach (var item in Fields)
            {
                string name = item.Name;
                temp = System.Text.Encoding.UTF8.GetBytes(name);
                datas.AddRange( DataProcess.IntToBytes(temp.Length, 2) );
                datas.AddRange( temp );
                datas.AddRange( DataProcess.IntToBytes(item.Length, 2 ));
                datas.AddRange(DataProcess.IntToBytes(item.Data, item.Length));
            }
            OpFile.Create_File(datas.ToArray(), path);
        }

        public void ReadData()
        {
            byte[] datas = null;
            string path = @".\config.txt";
            try
            {
                datas = OpFile.Read_File(path);
            }
            catch (System.Exception)
            {
                // A missing or unreadable file leaves Fields unchanged.
                return;
            }
            int ptr = 0, num = 0, length =0; 
            int len = 0;
            byte[] name;
            string sName;
            UserField field = null;
            len = datas.Length;
            while (ptr < len)
            {
                // Sections are read only while each one starts with the 0x22, 0x03 marker; the
                // first byte pair that does not match ends parsing.
                if (ptr + 1 < len && datas[ptr] == 0x22 && datas[ptr+1] == 3)
                {
                    ptr += 2;
                    num = DataProcess.BytesToInt(datas, ptr, 2);
                    ptr += 2;
                    for (int i = 0; i < num; ++i)
                    {
                        length = DataProcess.BytesToInt(datas, ptr, 2);
                        ptr += 2;
                        name = new byte[length];
                        Array.Copy(datas, ptr, name, 0, length);  
                        sName = System.Text.Encoding.UTF8.GetString(name);
                        ptr += length;
                        length = DataProcess.BytesToInt(datas, ptr, 2);
                        field = new UserField(sName, length);
                        // Loaded fields are appended to whatever Fields already holds.
                        Fields.Add(field);
                        ptr += 2;
                        length = DataProcess.BytesToInt(datas, ptr, field.Length);
                        field.Data = length;
                        ptr += field.Length;
                    }
                }
                else
                {
                    break;
                }
            }
            
        }
    }
}
