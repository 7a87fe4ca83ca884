/*
 * A single window lets the user edit the integer values of the fields held in a static UserData
 * object that stays alive across window instances. The grid lists each field's name and value, and
 * each row keeps its field object. On save, valid integers are written back to the fields and
 * stored, and then the grid is rebuilt.
 */
using System;
using System.Windows.Forms;
using WatchDialTool.Data;

namespace WatchDialTool
{
    /// <summary>
    /// 自定义数据
    /// </summary>
    public partial class UserData_Form : Form
    {
        public static UserData_Form form = null;
        public static Data.UserData data = new Data.UserData();

        private UserData_Form()
        {
            InitializeComponent();
        }

        public static UserData_Form Get_Form()
        {
            if (form == null)
            {
                form = new UserData_Form();
            }
            return form;
        }

        private void UserData_Form_Load(object sender, EventArgs e)
        {
            DataGridView_Refresh();
        }

        /// <summary>
        /// 按字段重新填写列表
        /// </summary>
        private void DataGridView_Refresh()
        {
            dataGridView1.Rows.Clear();
            foreach (var field in data.Fields)
            {
                int idx = dataGridView1.Rows.Add(field.Name, field.Data.ToString());
                // The tag lets Save write back to the right field object without matching rows by
                // name or position.
                dataGridView1.Rows[idx].Tag = field;
            }
        }

        private void Fields_userButton_Click(object sender, EventArgs e)
        {
            Fields_Form fields_form = Fields_Form.GetForm();
            fields_form.SetData(data);
            fields_form.Show();
        }

        /// <summary>
        /// 把列表中的值写入字段并保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SaveButton_Click(object sender, EventArgs e)
        {
            int value;
            // This commits any cell still being edited, so its typed value is read below.
            dataGridView1.EndEdit();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Text that is not an integer is skipped and that field keeps its old value. For
                // example, "42" sets 42, but "4x" changes nothing.
                if (int.TryParse(Convert.ToString(row.Cells[1].Value), out value))
                {
                    ((UserField)row.Tag).Data = value;
                }
            }
            data.SaveData();
            // Rebuilding shows the stored values, so skipped entries return to their old values.
            DataGridView_Refresh();
        }

        private void UserData_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            form = null;
        }
    }
}
