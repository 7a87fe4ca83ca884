/*
 * Checks that a dial project written by OpFile.MakeSaveFile and read back by OpFile.ReadSaveFile
 * keeps the user and dial IDs, the screen size and every control's settings, paths and list view
 * row. It also checks that the bin and bmp name helpers change only the file's extension, and that
 * saving to a folder that does not exist returns false.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WatchDialTool.Data;
using WatchDialTool.Fun;
using Xunit;

public class ProjectFileTests
{
    /// <summary>
    /// Builds a control with the given number, both types, position and parameter bytes; num and
    /// keep are fixed at 1 so the round trip also covers those fields.
    /// </summary>
    private static WatchControl Make(int number, int type, int type2, int x, int y, byte[] param)
    {
        WatchControl control = new WatchControl();
        control.Number = number;
        control.SetType(type);
        control.SetType1(type2);
        control.SetNum(1);
        control.SetKeep((byte)1);
        control.SetXY(new[] { x, y });
        control.SetParam(param);
        return control;
    }

    [Fact]
    public void Project_SavedAndLoaded_ComesBackWithEveryControlPathAndOption()
    {
        string dir = Ui.TempDir();
        Directory.CreateDirectory(Path.Combine(dir, "pics"));
        Directory.CreateDirectory(Path.Combine(dir, "proj"));
        // A 12 by 10 picture, so the width checked after loading can only have come from the file.
        string picture = Ui.Picture(Path.Combine(dir, "pics", "pic.png"), 12, 10, (px, py) => Color.Green);
        string font = Path.Combine(dir, "font_16_16.bin");
        File.WriteAllBytes(font, new byte[] { 1, 2, 3 });
        string path = Path.Combine(dir, "proj", "dial.txt");

        WatchControl text = Make(0, WatchDataType.TEXT_TYPE, 1, 10, 20, new byte[] { 4, 0, 0, 0, 0, 0, 0, 0 });
        // The negative x checks that coordinates below zero survive the save.
        WatchControl pic = Make(1, WatchDataType.PICTURE_TYPE, 20, -30, 40, new byte[] { 1, 2, 3, 4, 5, 6, 7, 0 });
        pic.PicPath = picture;
        pic.ForMat = 3;
        pic.IsRle = true;
        WatchControl num = Make(5, WatchDataType.NUM_TYPE, 65, 50, 60, new byte[] { 6, 0, 0, 0, 0, 0, 0, 0 });
        num.FontPath = font;
        num.ForMat = 1;
        num.RotMode = 1;
        num.IsFilter = true;
        WatchControl[] saved = { text, pic, num };

        Assert.True(OpFile.MakeSaveFile(saved.ToList(), path, "0000ABCD", "0012", new Size(240, 296)));
        ListView listView = new ListView();
        TextBox userID = new TextBox(), id = new TextBox();
        Size dip = new Size();
        // The loaded user ID, dial ID and size come back through the two text boxes and the ref
        // size rather than the return value.
        WatchControl[] loaded = OpFile.ReadSaveFile(path, listView, userID, id, ref dip);

        Assert.Equal("0000ABCD", userID.Text);
        Assert.Equal("0012", id.Text);
        Assert.Equal(new Size(240, 296), dip);
        Assert.Equal(3, loaded.Length);
        for (int i = 0; i < 3; i++)
        {
            WatchControl a = saved[i], b = loaded[i];
            // Each loaded name is built from its number, so control 5 comes back as "Control5".
            Assert.Equal("Control" + a.Number, b.Name);
            Assert.Equal(new[] { a.GetType(), a.GetType1(), a.GetNum(), a.GetKeep(), a.ForMat, a.RotMode },
                new[] { b.GetType(), b.GetType1(), b.GetNum(), b.GetKeep(), b.ForMat, b.RotMode });
            Assert.Equal(a.GetXY1(), b.GetXY1());
            Assert.Equal(a.GetByteParam(), b.GetByteParam());
            Assert.Equal(new[] { a.IsFilter, a.IsRle }, new[] { b.IsFilter, b.IsRle });
            // The text control has no picture path, so null on save is compared as an empty
            // string.
            Assert.Equal(a.PicPath ?? "", b.PicPath ?? "");
            Assert.Equal(a.FontPath, b.FontPath);
        }
        // The third column of each list view row holds the picture path of the picture control and
        // the font path of the number control, and is empty for the text control.
        Assert.Equal(new[] { "", picture, font }, listView.Items.Cast<ListViewItem>().Select(item => item.SubItems[2].Text));
        Assert.Equal(12, loaded[1].Width);

        WatchControl blank = Make(6, WatchDataType.NUM_TYPE, 65, 70, 80, new byte[8]);
        blank.PicPath = " ";
        blank.FontPath = "";
        // The blank control, with a space for its picture path and an empty font path, goes first,
        // and the size read back above is saved again.
        Assert.True(OpFile.MakeSaveFile(new[] { blank, text }.ToList(), path, "0000ABCD", "0012", dip));
        loaded = OpFile.ReadSaveFile(path, new ListView(), userID, id, ref dip);
        // Controls come back in saved order, not sorted by number.
        Assert.Equal(new[] { "Control6", "Control0" }, loaded.Select(c => c.Name));
        Assert.Equal(new[] { 70, 80 }, loaded[0].GetXY1());
    }

    [Fact]
    public void TransBinName_ChangesOnlyTheFileExtension()
    {
        // The folder name itself contains ".png", so a helper that changed the first dot in the
        // path would fail here.
        string dir = Path.Combine("pics.png", "sub");

        Assert.Equal(Path.Combine(dir, "pic_2_3.bin"), OpFile.TransBinName(Path.Combine(dir, "pic.png"), "_2_3"));
        Assert.Equal(Path.Combine(dir, "pic.bin"), OpFile.TransBinName(Path.Combine(dir, "pic")));
        Assert.Equal(Path.Combine(dir, "pic.bmp"), OpFile.TransBmpName(Path.Combine(dir, "pic.png")));
    }

    [Fact]
    public void Project_SavedWhereNoFileCanBeWritten_ReportsTheFailure()
    {
        // The "none" folder is never created, so no file can be written there.
        string path = Path.Combine(Ui.TempDir(), "none", "dial.txt");

        Assert.False(OpFile.MakeSaveFile(new[] { new WatchControl() }.ToList(), path, "0", "0", new Size(240, 296)));
    }
}
