/*
 * Single-instance editor for the fields of a Data.UserData object: the list view shows field names
 * and the property grid edits the selected field. The current selection lives in
 * userDatas.SelectedIdx, which the handlers set before reloading the grid from Get_SelectedObject.
 * SetData must run before the form loads, because Load reads userDatas. The Save button and
 * closing the window both call UserData_Form's SaveButton_Click.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace WatchDialTool
{
  public partial class Fields_Form : Form
  {
    /// <summary>
    /// GetForm creates this on demand, and FormClosed clears it so the next call builds a new
    /// window.
    /// </summary>
    public static Fields_Form form = null;
    public Data.UserData userDatas = null;

    private Fields_Form()
    {
      InitializeComponent();
      UserData_Form data_form = UserData_Form.Get_Form();
      listView1.MouseClick += new MouseEventHandler(ListView_MouseClick);
      Save_userButton.Click += new EventHandler(data_form.SaveButton_Click);
    }

    public static Fields_Form GetForm()
    {
      if (form == null) {
        form = new Fields_Form();
      }
      return form;
    }

    public void SetData(Data.UserData inData)
    {
      userDatas = inData;
    }

    private void Fields_Form_Load(object sender, EventArgs e)
    {
      if (userDatas.Fields.Count > 0) {
        userDatas.SelectedIdx = 0;
        propertyGrid1.SelectedObject = userDatas.Get_SelectedObject();
      }
      ListView_Refresh();
    }

    public void ListView_Refresh()
    {
      ListViewItem item_child = null;
      listView1.Items.Clear();
      listView1.BeginUpdate();
      foreach (var item in userDatas.Fields) {
        item_child = new ListViewItem();
        // The first column is 1 pixel wide, so its text stays blank and the name goes in the
        // visible second column.
        item_child.Text = "";
        item_child.SubItems.Add(item.Name);
        listView1.Items.Add(item_child);
      }
      if (userDatas.Fields.Count > 0) {
        int idx = userDatas.SelectedIdx;
        // SelectedIdx must be within the rebuilt item count here.
        item_child = listView1.Items[idx];
        listView1.FocusedItem = item_child;
        listView1.FocusedItem.Selected = true;
      }
      listView1.EndUpdate();
      listView1.Refresh();
    }

    private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {
      // Only a rename changes what the list shows, so other edits skip the rebuild.
      if (e.ChangedItem.Label == "字段名字") {
        ListView_Refresh();
      }
    }

    private void Add_userButton_Click(object sender, EventArgs e)
    {
      userDatas.AddField("新字段", 1);
      // The new field is appended, so with 3 fields the selection becomes index 2.
      userDatas.SelectedIdx = userDatas.Fields.Count - 1;
      ListView_Refresh();
      propertyGrid1.SelectedObject = userDatas.Get_SelectedObject();
    }

    private void Delete_userButton_Click(object sender, EventArgs e)
    {
      int idx = userDatas.SelectedIdx;
      if (idx < 0 || idx >= listView1.Items.Count) {
        return;
      }
      listView1.Items.RemoveAt(idx);
      userDatas.DeleteField(idx);
      ListView_Refresh();
      propertyGrid1.SelectedObject = userDatas.Get_SelectedObject();
    }

    private void ListView_MouseClick(object sender, MouseEventArgs e)
    {
      try {
        if (listView1.SelectedItems.Count > 0) {
          int idx = listView1.SelectedItems[0].Index;
          userDatas.SelectedIdx = idx;
          propertyGrid1.SelectedObject = userDatas.Get_SelectedObject();
        }
      } catch (Exception) {
        // nop
      }
    }

    private void Fields_Form_FormClosed(object sender, FormClosedEventArgs e)
    {
      form = null;
      UserData_Form.Get_Form().SaveButton_Click(sender, e);
    }
  }
}
