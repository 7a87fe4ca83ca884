/*
 * Adds two fields through the user data and fields windows, gives them values in the grid, saves,
 * and reads them back with a new UserData. It also checks that a value that is not a number leaves
 * the stored value unchanged. config.txt is deleted before and after each test, so no saved data
 * carries over between runs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WatchDialTool;
using WatchDialTool.Data;
using Xunit;

public class UserDataTests : IDisposable
{
    private const string ConfigPath = @".\config.txt";
    private readonly Form1 _form;

    public UserDataTests()
    {
        // Deleted before the main window is made, so the window cannot load data saved by an
        // earlier run.
        File.Delete(ConfigPath);
        _form = Ui.NewMainForm();
    }

    public void Dispose()
    {
        _form.Close();
        _form.Dispose();
        File.Delete(ConfigPath);
    }

    [Fact]
    public void FieldAddedAndGivenAValue_IsSavedAndReadBack_ANonNumberKeepsTheValue()
    {
        Ui.Press(_form, "userButton2");
        UserData_Form dataForm = UserData_Form.Get_Form();
        Assert.True(dataForm.Visible);
        Ui.Press(dataForm, "Fields_userButton");
        Fields_Form fieldsForm = Fields_Form.GetForm();
        Ui.Press(fieldsForm, "Add_userButton");
        Ui.Press(fieldsForm, "Add_userButton");
        // Only the second field is renamed and resized; the first keeps the default name and
        // length of 1 that the read-back expects.
        fieldsForm.userDatas.Fields[1].Name = "亮度";
        fieldsForm.userDatas.Fields[1].Length = 2;
        Ui.Press(fieldsForm, "Save_userButton");

        DataGridView grid = Ui.Field<DataGridView>(dataForm, "dataGridView1");
        Assert.Equal(2, grid.Rows.Count);
        Assert.Equal("亮度", grid.Rows[1].Cells[0].Value);
        grid.Rows[0].Cells[1].Value = "7";
        grid.Rows[1].Cells[1].Value = "513";
        Ui.Press(dataForm, "Save_userButton");

        UserData read = new UserData();
        read.ReadData();
        Assert.Equal(new[] { "新字段", "亮度" }, read.Fields.ConvertAll(f => f.Name));
        Assert.Equal(new[] { 1, 2 }, read.Fields.ConvertAll(f => f.Length));
        Assert.Equal(new[] { 7, 513 }, read.Fields.ConvertAll(f => f.Data));
        // 7 takes one byte; 513 takes two, low byte first (1, then 2); the byte after them is 0.
        Assert.Equal(new byte[] { 7, 1, 2, 0 }, new ArraySegment<byte>(read.GetData(), 0, 4));

        // After this save the stored value stays 7 and the grid cell is reset to "7".
        grid.Rows[0].Cells[1].Value = "abc";
        Ui.Press(dataForm, "Save_userButton");
        Assert.Equal(7, UserData_Form.data.Fields[0].Data);
        Assert.Equal("7", grid.Rows[0].Cells[1].Value);
    }
}
