using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WatchDialTool;
using WatchDialTool.Data;
using WatchDialTool.Fun;
using Xunit;

public class MainFormTests : MainWindowTest
{
    /// <summary>
    /// These helpers read private fields by their names as written. Renaming a field breaks them.
    /// </summary>
    private List<WatchControl> Controls()
    {
        return Ui.Field<List<WatchControl>>(_form, "_controls");
    }

    private Bitmap Board()
    {
        return Ui.Field<Bitmap>(_form, "_drawingBorad");
    }

    private string[] ListNames()
    {
        return Ui.Field<ListView>(_form, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
    }

    private string Visible(string label)
    {
        Label l = Ui.Field<Label>(_form, label);
        // A hidden label gives null, which matches the null entries in InlineData.
        return l.Visible ? l.Text : null;
    }

    /// <summary>Adds a control, makes it a number of the given binding and parameters (with its picture) and picks it in the list.</summary>
    private WatchControl AddNumber(int type2, byte[] param, string picture = null)
    {
        Ui.Press(_form, "AddControl_button");
        if (picture != null)
        {
            Ui.Attach(_form, picture);
        }
        WatchControl control = Ui.Selected(_form);
        control.SetType(WatchDataType.NUM_TYPE);
        control.SetType1(type2);
        control.SetParam(param);
        // The binding and parameters are set directly, so the click handler is called to refresh
        // the panel from the selected control.
        Ui.Handler(_form, "ListView_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        return control;
    }

    [Fact]
    public void Start_ShowsTitleWithVersionAndThePreviewWindowFollows()
    {
        string version = FileVersionInfo.GetVersionInfo(typeof(Form1).Assembly.Location).ProductVersion;
        Assert.Matches(new Regex(@"^\d+\.\d+\.\d+\.\d+$"), version);
        Assert.Equal(1000, DataProcess.VersionToInt(version));
        Assert.Equal("表盘工具V" + FileVersionInfo.GetVersionInfo(Application.ExecutablePath).ProductVersion, _form.Text);

        _form.Location = new Point(40, 30);
        Show_Form show = Show_Form.GetForm();
        Assert.Same(show, Show_Form.GetForm());
        // The preview window is a single shared instance. It sits 6 px to the right of the main
        // form, aligned with its top edge.
        Assert.Equal(new Point(_form.Right + 6, _form.Top), show.Location);
    }

    [Fact]
    public void AddControl_ListsTextControlDrawnAtTheCentre()
    {
        Ui.Press(_form, "AddControl_button");

        ListViewItem item = Ui.Field<ListView>(_form, "listView1").Items[0];
        Assert.Equal("Control0", item.Text);
        Assert.Equal("文本", item.SubItems[1].Text);
        // The default position is the centre of the 320x385 board: 320 / 2 = 160 and 385 / 2 =
        // 192.
        Assert.Equal(new[] { 160, 192 }, Controls()[0].GetXY1());
        Assert.True(Ui.Drawn(Board(), new Rectangle(130, 180, 60, 24)));
        Assert.False(Ui.Drawn(Board(), new Rectangle(0, 0, 100, 100)));
    }

    [Theory]
    [InlineData(16, "旋转角度(0-3600, 0表示不旋转)", null, null, null)]
    [InlineData(18, "旋转角度(0-3600, 0表示不旋转)", "点击区域 宽度", "点击区域 高度", null)]
    [InlineData(19, "旋转角度(0-3600, 0表示不旋转)", null, null, "动图间隔, 单位 10ms(0-2500 ms)")]
    [InlineData(20, "旋转角度(0-3600, 0表示不旋转)", "点击区域 宽度", "点击区域 高度", "动图间隔, 单位 10ms(0-2500 ms)")]
    [InlineData(35, "旋转角度(0-3600, 0表示不旋转)", "烟弹通道", null, null)]
    public void PictureSubType_ShowsItsParametersAndKeepsItInTheHeader(int type2, string p1, string p2, string p3, string p4)
    {
        WatchControl control = AddPicture(Ui.Picture(Path.Combine(_dir, "p.png"), 30, 20, (x, y) => Color.Red));

        // The Type2 combo index is the picture subtype minus 16.
        Ui.SetType2(_form, type2 - 16);

        Assert.Equal(WatchDataType.PICTURE_TYPE, control.GetType());
        Assert.Equal(type2, control.GetType1());
        Assert.Equal(new[] { p1, p2, p3, p4 }, new[] { "Param1_label", "Param2_label", "Param3_label", "Param4_label" }.Select(Visible));
        Assert.Equal(type2 == WatchDataType.SMOKE_PICTURE_TYPE, Ui.Field<ComboBox>(_form, "Param2_comboBox").Visible);
        // The click-area width defaults to the picture width (30) or the screen width (320),
        // depending on the subtype, and to 0 otherwise.
        string width = type2 == WatchDataType.CLICK_PICTURE_TYPE ? "30" : type2 == WatchDataType.BUTTON_TYPE ? "320" : "0";
        Assert.Equal(width, Ui.Field<TextBox>(_form, "Param2_textBox").Text);
    }

    [Fact]
    public void NumberOfSubType81_KeepsItsChannel()
    {
        WatchControl control = AddNumber(81, new byte[8]);
        ComboBox channel = Ui.Field<ComboBox>(_form, "Param2_comboBox");
        Assert.True(channel.Visible);

        channel.SelectedIndex = 3;
        Ui.Handler(_form, "StaticText_Changed", channel);

        // The channel combo index is stored in parameter byte 1.
        Assert.Equal(3, control.GetByteParam()[1]);
        Assert.Equal(3, channel.SelectedIndex);
    }

    [Fact]
    public void PictureNumber_SplitDigitsShowsTheSpacingAndUnsplittingHidesAndClearsIt()
    {
        WatchControl control = AddNumber(65, new byte[] { 1, 0, 0, 0, 0, 0, 0, 0 }, Ui.Picture(Path.Combine(_dir, "digits.png"), 40, 6, (x, y) => Color.White));

        // A Param3 value of 1 splits the digits and shows the X spacing, which is stored in
        // parameter byte 1.
        Ui.Enter(_form, "Param3_textBox", "1");
        Assert.Equal("X间隔", Visible("Param4_label"));
        Ui.Enter(_form, "Param4_textBox", "5");
        Assert.Equal(5, control.GetByteParam()[1]);

        // Unsplitting hides the spacing field and resets byte 1 to 0.
        Ui.Enter(_form, "Param3_textBox", "0");
        Assert.Null(Visible("Param4_label"));
        Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 0, 0, 0 }, control.GetByteParam());
    }

    [Fact]
    public void Pointer_TakesItsParametersAndOriginalModeDrawsItUnrotated()
    {
        WatchControl control = AddPicture(Ui.Picture(Path.Combine(_dir, "ptr.png"), 10, 80, (x, y) => Color.Yellow));
        Ui.SetType(_form, WatchDataType.POINT_TYPE);

        Assert.Equal("旋转中心X", Visible("Param1_label"));
        // A pointer defaults to a Param3 of 900 and RotMode 1. The two rectangles tell the rotated
        // drawing apart from the unrotated one.
        Assert.Equal("900", Ui.Field<TextBox>(_form, "Param3_textBox").Text);
        Assert.Equal(1, control.RotMode);
        Assert.True(Ui.Drawn(Board(), new Rectangle(195, 182, 10, 10)));
        Assert.False(Ui.Drawn(Board(), new Rectangle(160, 225, 10, 10)));

        Ui.Field<CheckBox>(_form, "OriginalMode_checkBox").Checked = true;
        Assert.False(Ui.Drawn(Board(), new Rectangle(195, 182, 10, 10)));
        Assert.True(Ui.Drawn(Board(), new Rectangle(160, 225, 10, 10)));
    }

    [Fact]
    public void EnterConfirmsAndClampsAValue_LeavingWithoutEnterRestoresIt()
    {
        WatchControl control = AddPicture(Ui.Picture(Path.Combine(_dir, "p.png"), 8, 8, (x, y) => Color.Red));

        Ui.Enter(_form, "LocationX_textBox", "9999");
        Ui.Enter(_form, "Keep_textBox", "300");
        Ui.Enter(_form, "Param1_textBox", "5000");
        // Enter clamps each value: X to 466, Keep to 255, and the rotation angle to 3600.
        Assert.Equal(466, control.GetXY1()[0]);
        Assert.Equal(255, control.GetKeep());
        Assert.Equal(3600, DataProcess.BytesToInt(control.GetByteParam(), 0, 2));

        TextBox box = Ui.Field<TextBox>(_form, "LocationY_textBox");
        box.Text = "10";
        // Leaving the box without pressing Enter puts the stored value back.
        Ui.Handler(_form, "TextBox_Visited", box);
        Assert.Equal("192", box.Text);
        Assert.Equal(192, control.GetXY1()[1]);
    }

    [Fact]
    public void AttachPicture_ShowsThePathAndThePictureOnTheBoard()
    {
        string path = Ui.Picture(Path.Combine(_dir, "blue.png"), 40, 40, (x, y) => Color.Blue);
        AddPicture(path);

        Assert.Equal(path, Ui.Field<ListView>(_form, "listView1").Items[0].SubItems[2].Text);
        Assert.Equal(Color.Blue.ToArgb(), Board().GetPixel(160, 192).ToArgb());
        // The 40x40 picture is centred on (160, 192), so y = 215 lies just below it.
        Assert.Equal(Color.Black.ToArgb(), Board().GetPixel(160, 215).ToArgb());
    }

    [Fact]
    public void AttachGif_MakesAPictureOfItsFramesStackedAndCountsThem()
    {
        WatchControl control = AddPicture(Ui.Picture(Path.Combine(_dir, "p.png"), 8, 8, (x, y) => Color.Red));
        Ui.Attach(_form, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "anim.gif"));
        typeof(Form1).GetMethod("DrawingBrod_Refresh", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_form, null);

        Assert.Equal(3, control.GetNum());
        // The frames are stacked vertically, giving 18 rows for 3 frames, and (4, 9) falls in the
        // second frame.
        Assert.Equal(new[] { 8, 18 }, new[] { control.Width, control.Height });
        Assert.Equal(Color.Lime.ToArgb(), control.ShowPicture.GetPixel(4, 9).ToArgb());
    }

    [Fact]
    public void Delete_RemovesTheControlAndSelectsTheOneBeforeWithItsBinding()
    {
        for (int i = 0; i < 2; i++)
        {
            Ui.Press(_form, "AddControl_button");
        }
        Ui.SetType(_form, WatchDataType.BAR_TYPE);
        Ui.SetType2(_form, 2);
        Ui.Press(_form, "AddControl_button");

        // Deleting the last control selects the one before it and loads its binding: binding 3
        // shows as combo index 2. The Enter afterwards checks that the selection still accepts
        // input.
        Ui.Press(_form, "Delete_button");
        Ui.Enter(_form, "LocationY_textBox", "192");

        Assert.Equal(new[] { "Control0", "Control1" }, ListNames());
        Assert.Equal(new[] { "Control0", "Control1" }, Controls().Select(c => c.Name));
        Assert.Equal("Control1", Ui.Selected(_form).Name);
        Assert.True(Ui.Selected(_form).Item.Selected);
        Assert.Equal(3, Ui.Selected(_form).GetType1());
        Assert.Equal(2, Ui.Field<ComboBox>(_form, "Type2_comboBox").SelectedIndex);
    }

    [Fact]
    public void New_ClearsTheControlsAndTheBoard()
    {
        Ui.Press(_form, "AddControl_button");

        Ui.Handler(_form, "NewButton_Click", null);
        // The clearing is not finished when the handler returns, so the wait and DoEvents let it
        // complete.
        System.Threading.Thread.Sleep(120);
        Application.DoEvents();

        Assert.Empty(ListNames());
        Assert.Empty(Controls());
        Assert.False(Ui.Drawn(Board(), new Rectangle(0, 0, 320, 385)));

        Ui.Enter(_form, "LocationX_textBox", "5");
        // With nothing selected, typing a value changes nothing and does not throw.
        Assert.Null(Ui.Selected(_form));
    }

    [Fact]
    public void BitMapProcess_CopiesIntoTheCallersBitmapAndWritesTextOnTheGivenPicture()
    {
        BitMapProcess process = new BitMapProcess();
        Bitmap source = new Bitmap(Ui.Picture(Path.Combine(_dir, "src.png"), 5, 4, (x, y) => Color.Red));
        Bitmap copy = null;
        // Copy fills the caller's null reference with a new bitmap.
        process.Copy(source, ref copy);
        Assert.Equal(Color.Red.ToArgb(), copy.GetPixel(4, 3).ToArgb());

        Bitmap picture = new Bitmap(Ui.Picture(Path.Combine(_dir, "black.png"), 200, 100, (x, y) => Color.Black));
        int[] size = process.DrawText(picture, "88", 120, 50);
        Assert.True(Ui.Drawn(picture, new Rectangle(120, 50, size[0], size[1])));
        Assert.False(Ui.Drawn(picture, new Rectangle(0, 0, 120, 50)));
    }

    [Fact]
    public void LayerButtons_MoveTheControlInListAndDrawingOrder()
    {
        for (int i = 0; i < 3; i++)
        {
            Ui.Press(_form, "AddControl_button");
        }
        // The last added control, Control2, stays selected while it is moved up, to the start,
        // down and to the end.
        string[][] expected = {
            new[] { "Control0", "Control2", "Control1" },
            new[] { "Control2", "Control0", "Control1" },
            new[] { "Control0", "Control2", "Control1" },
            new[] { "Control0", "Control1", "Control2" } };
        string[] buttons = { "PutUp_button", "PutStart_button", "PutDown_button", "PutEnd_button" };

        for (int i = 0; i < buttons.Length; i++)
        {
            Ui.Press(_form, buttons[i]);
            Assert.Equal(expected[i], ListNames());
            Assert.Equal(expected[i], Controls().Select(c => c.Name));
        }
    }

    [Fact]
    public void CentreButtons_PutTheControlAtTheCentreOrAcross()
    {
        Ui.Press(_form, "AddControl_button");
        WatchControl control = Ui.Selected(_form);
        Ui.Enter(_form, "LocationX_textBox", "10");
        Ui.Enter(_form, "LocationY_textBox", "50");

        Ui.Press(_form, "SetXCentre_button");
        Assert.Equal(new[] { 160, 50 }, control.GetXY1());

        Ui.Press(_form, "SetCentre_button");
        Assert.Equal(new[] { 160, 192 }, control.GetXY1());
    }

    [Fact]
    public void ScreenSize_SetsTheBoardAndHoldsItTo512()
    {
        Ui.Enter(_form, "Width_textBox", "600");
        Ui.Enter(_form, "Height_textBox", "300");

        // The width is capped at 512, and both the picture box and the board follow it. A new
        // control is centred at 512 / 2 = 256 and 300 / 2 = 150.
        Assert.Equal("512", Ui.Field<TextBox>(_form, "Width_textBox").Text);
        Assert.Equal(new Size(512, 300), Ui.Field<PictureBox>(_form, "Show_pictureBox").Size);
        Assert.Equal(new Size(512, 300), Board().Size);
        Ui.Press(_form, "AddControl_button");
        Assert.Equal(new[] { 256, 150 }, Ui.Selected(_form).GetXY1());

        Ui.Enter(_form, "Width_textBox", "0");
        Ui.Enter(_form, "Height_textBox", "");
        // Zero and empty sizes become 1.
        Assert.Equal("1", Ui.Field<TextBox>(_form, "Width_textBox").Text);
        Assert.Equal(new Size(1, 1), Board().Size);
    }

    [Fact]
    public void Preview_ShowsThePreviewPictureAndTheBoardSizeRedrawsTheControls()
    {
        AddPicture(Ui.Picture(Path.Combine(_dir, "preview.png"), 32, 38, (x, y) => Color.Orange));
        Ui.SetType2(_form, WatchDataType.BACKGROUND_PICTURE_TYPE - 16);
        Ui.Press(_form, "AddControl_button");
        Show_Form show = Show_Form.GetForm();

        Ui.Press(_form, "userButton1");
        Assert.True(show.Visible);
        Assert.Equal(Color.Orange.ToArgb(), show.GetDrawingBorad().GetPixel(300, 370).ToArgb());

        Ui.Press(_form, "userButton1");
        Assert.False(show.Visible);

        // Changing the board size redraws the controls, and the default text control reappears
        // near the centre.
        Ui.Field<ComboBox>(show, "BoradSize_comboBox").SelectedIndex = 2;
        Assert.Equal(new Size(466, 466), show.GetDrawingBorad().Size);
        Assert.Equal(Color.Black.ToArgb(), show.GetDrawingBorad().GetPixel(300, 370).ToArgb());
        Assert.True(Ui.Drawn(show.GetDrawingBorad(), new Rectangle(130, 180, 60, 24)));
    }

    [Fact]
    public void ConversionOptions_AreKeptWithEachControl()
    {
        WatchControl first = AddPicture(Ui.Picture(Path.Combine(_dir, "a.png"), 8, 8, (x, y) => Color.Red));
        ComboBox mode = Ui.Field<ComboBox>(_form, "Mode_comboBox");
        CheckBox rle = Ui.Field<CheckBox>(_form, "TryRle_checkBox");
        mode.SelectedIndex = 2;
        Ui.Handler(_form, "StaticText_Changed", mode);
        Ui.Field<CheckBox>(_form, "filter_checkBox").Checked = true;
        rle.Checked = true;
        // Mode index 2 is stored as ForMat 3.
        Assert.Equal(3, first.ForMat);
        Assert.True(first.IsFilter);
        Assert.True(first.IsRle);

        WatchControl second = AddPicture(Ui.Picture(Path.Combine(_dir, "b.png"), 8, 8, (x, y) => Color.Red));
        mode.SelectedIndex = 1;
        Ui.Handler(_form, "StaticText_Changed", mode);
        rle.Checked = true;
        Assert.Equal(1, second.ForMat);
        // Mode 1 refuses the palette, even after the box is checked.
        Assert.False(second.IsRle);

        first.Item.Selected = true;
        // Reselecting the first control restores its options in the panel.
        Ui.Handler(_form, "ListView_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Assert.Equal(2, mode.SelectedIndex);
        Assert.True(rle.Checked);
        Assert.True(Ui.Field<CheckBox>(_form, "filter_checkBox").Checked);
    }
}
