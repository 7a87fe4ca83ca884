using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WatchDialTool;
using WatchDialTool.Data;
using WatchDialTool.Fun;
using Xunit;

/// <summary>
/// Each test builds controls through the main form and then checks the bytes it writes. The offsets
/// asserted below are the file layout that other tools read, so a change to any of them breaks
/// compatibility.
/// </summary>
public class GenerateTests : MainWindowTest
{
    /// <summary>
    /// 生成 as Form1.CreatedFile_ButtonClick runs it, below its dialogs and message boxes.
    /// </summary>
    private byte[] Generate(List<WatchControl> controls, string path)
    {
        // Pictures must be converted before Merage_Data and CreateHeader run, because both read
        // the converted control data.
        new ImageConvert().AllCovert(controls);
        byte[] userID = DataProcess.StringHexToBytes("1234", 4);
        byte[] id = DataProcess.StringHexToBytes("01", 2);
        byte[] diagram = new byte[4];
        DataProcess.IntToBytes(320, ref diagram, 0, 2);
        DataProcess.IntToBytes(385, ref diagram, 2, 2);
        string version = FileVersionInfo.GetVersionInfo(typeof(Form1).Assembly.Location).ProductVersion;
        byte[] data = DataProcess.Merage_Data(controls);
        Assert.True(OpFile.Create_File(DataProcess.MerageData(DataProcess.CreateHeader(controls, version, userID, id, UserData_Form.data.GetData(), diagram), data), path));

        byte[] original = File.ReadAllBytes(path);
        // The 24-byte config block goes in front of the file. FileSize and FileCrc both describe
        // the file without this block.
        Form1.WatchConfig config = new Form1.WatchConfig
        {
            SnNo = 1234,
            FileSize = (uint)original.Length,
            PixelWidth = 320,
            PixelHeight = 385,
            ScreenType = id[0],
            HasBg = 1,
            IsWatchValid = 1,
            SupportLevel = 1
        };
        // The CRC must be set before ToByteArray is called, or the block is written with no
        // checksum.
        config.FileCrc = Form1.Crc32.ComputeChecksum(original);
        File.WriteAllBytes(path, config.ToByteArray().Concat(original).ToArray());
        // ClearCache is private, so it is looked up by name. Renaming it makes GetMethod return
        // null, and the call then throws.
        typeof(Form1).GetMethod("ClearCache", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_form, null);
        return File.ReadAllBytes(path);
    }

    /// <summary>Converts one picture control with the given options the way 生成 does.</summary>
    private byte[] Convert(int width, int height, Func<int, int, Color> color, byte format, bool rle, byte rotMode, bool filter)
    {
        string path = Ui.Picture(Path.Combine(_dir, Guid.NewGuid().ToString("N") + ".png"), width, height, color);
        WatchControl control = new WatchControl();
        control.SetType(WatchDataType.PICTURE_TYPE);
        control.PicPath = path;
        control.ForMat = format;
        control.IsRle = rle;
        control.RotMode = rotMode;
        control.IsFilter = filter;
        new ImageConvert().AllCovert(new List<WatchControl> { control });
        Assert.Equal("OK", control.Msg);
        return control.Data[0];
    }

    private static int U16(byte[] data, int idx)
    {
        // Reads a little-endian 16-bit value.
        return data[idx] | data[idx + 1] << 8;
    }

    private void AddPicture(string picture, int type, int mode)
    {
        AddPicture(picture, type);
        ComboBox box = Ui.Field<ComboBox>(_form, "Mode_comboBox");
        box.SelectedIndex = mode;
        // The handler is called directly so the control picks up the chosen mode.
        Ui.Handler(_form, "StaticText_Changed", box);
    }

    [Fact]
    public void Generate_WritesConfigHeaderControlsAndConvertedPictures()
    {
        Func<int, int, Color> gradient = (x, y) => Color.FromArgb(255, x * 40, y * 60, 200 - x * 30);
        Func<int, int, Color> pointer = (x, y) => Color.FromArgb(255, x * 100, y * 50, 7);
        AddPicture(Ui.Picture(Path.Combine(_dir, "pic.png"), 6, 4, gradient), WatchDataType.PICTURE_TYPE, 0);
        AddPicture(Ui.Picture(Path.Combine(_dir, "ptr.png"), 3, 5, pointer), WatchDataType.POINT_TYPE, 1);
        AddPicture(Ui.Picture(Path.Combine(_dir, "pic.bmp"), 4, 4, (x, y) => Color.Green), WatchDataType.PICTURE_TYPE, 2);
        List<WatchControl> controls = Ui.Field<List<WatchControl>>(_form, "_controls");

        byte[] bin = Generate(controls, Path.Combine(_dir, "dial.bin"));

        Assert.Equal(new[] { "OK", "OK", "OK" }, controls.Select(c => c.Msg));
        // 0xCBF43926 is the standard CRC-32 check value for "123456789".
        Assert.Equal(0xCBF43926u, Form1.Crc32.ComputeChecksum(Encoding.ASCII.GetBytes("123456789")));
        byte[] body = bin.Skip(24).ToArray();
        Assert.Equal((uint)body.Length, BitConverter.ToUInt32(bin, 4));
        Assert.Equal(Form1.Crc32.ComputeChecksum(body), BitConverter.ToUInt32(bin, 8));
        Assert.Equal(new[] { 320, 385 }, new[] { U16(bin, 12), U16(bin, 14) });
        Assert.Equal("WF", Encoding.ASCII.GetString(body, 0, 2));
        Assert.Equal(1000, U16(body, 2));
        Assert.Equal(3, U16(body, 46));
        Assert.Equal(body.Length, BitConverter.ToInt32(body, 48));

        // Control records are 20 bytes each and start at offset 52. Bytes 0 to 3 hold the data
        // address, and byte 4 reads 2, 1 and 2 for these controls.
        int[] addr = Enumerable.Range(0, 3).Select(i => BitConverter.ToInt32(body, 52 + 20 * i)).ToArray();
        Assert.Equal(new[] { 2, 1, 2 }, Enumerable.Range(0, 3).Select(i => (int)body[52 + 20 * i + 4]));
        // The first picture starts right after the table: 52 + 3 * 20 = 112.
        Assert.Equal(52 + 3 * 20, addr[0]);

        byte[] rgb = body.Skip(addr[0]).ToArray();
        Assert.Equal(new byte[] { 6, 0, 4, 0, 0, 0, 0, 0 }, rgb.Take(8));
        for (int i = 0; i < 24; i++)
        {
            Color c = gradient(i % 6, i / 6);
            // RGB565 example: gradient(1, 0) is R 40, G 0, B 170, which gives 40 << 8 | 0 | 170 >>
            // 3 = 10261.
            Assert.Equal((c.R & 0xF8) << 8 | (c.G & 0xFC) << 3 | c.B >> 3, U16(rgb, 8 + 2 * i));
        }

        byte[] argb = body.Skip(addr[1]).ToArray();
        // The pointer is rotated, so 3x5 becomes 5x3. The format byte is 1 (ARGB8888) and the
        // flags byte is 2 (rotation).
        Assert.Equal(new byte[] { 5, 0, 3, 0, 1, 2, 0, 0 }, argb.Take(8));
        for (int i = 0; i < 15; i++)
        {
            // After a clockwise quarter turn, output pixel i maps back to source pixel (i / 5, 4 -
            // i % 5).
            Color c = pointer(i / 5, 4 - i % 5);
            // ARGB values are written little-endian, so the bytes come out as B, G, R, A.
            Assert.Equal(new[] { c.B, c.G, c.R, c.A }, argb.Skip(8 + 4 * i).Take(4));
        }

        // Mode index 2 stores the .bmp file as it is, so its data begins with "BM".
        Assert.Equal("BM", Encoding.ASCII.GetString(body, addr[2], 2));
    }

    [Fact]
    public void FontNumber_GeneratedAgain_HoldsItsFontOnce()
    {
        WatchControl number = new WatchControl();
        number.SetType(WatchDataType.NUM_TYPE);
        number.SetType1(65);
        number.SetParam(new byte[8]);
        number.FontPath = Path.Combine(_dir, "font_16_16.bin");
        File.WriteAllBytes(number.FontPath, new byte[] { 1, 2, 3, 4, 5 });
        List<WatchControl> controls = new List<WatchControl> { number };

        byte[] first = Generate(controls, Path.Combine(_dir, "dial.bin"));
        byte[] second = Generate(controls, Path.Combine(_dir, "dial.bin"));

        // Generating twice must not add the font data a second time.
        Assert.Equal(first, second);
    }

    [Fact]
    public void Argb8888_KeepsEveryChannelInBgraOrder()
    {
        // Dithering applies only to RGB565, so with ARGB8888 the filter flag is ignored and the
        // flags byte stays 0.
        byte[] data = Convert(2, 1, (x, y) => x == 0 ? Color.FromArgb(128, 255, 0, 255) : Color.FromArgb(255, 200, 100, 50), 1, false, 0, true);

        Assert.Equal(new byte[] { 2, 0, 1, 0, 1, 0, 0, 0, 255, 0, 255, 128, 50, 100, 200, 255 }, data);
    }

    [Fact]
    public void TryPalette_IsTakenForFewColoursAndRefusedForMany()
    {
        byte[] few = Convert(16, 16, (x, y) => x < 8 ? Color.Red : Color.Blue, 0, true, 0, false);
        // Steps of 12 keep all 400 colours distinct after RGB565 packing. That is more than 256,
        // so the palette is refused.
        byte[] many = Convert(20, 20, (x, y) => Color.FromArgb(x * 12, y * 12, 0), 0, true, 0, false);

        // Red is 0xF800 and blue is 0x001F, each written little-endian. The length is 8 header + 2
        // count + 2 * 2 palette + 256 one-byte indices = 270.
        Assert.Equal(1, few[5]);
        Assert.Equal(2, U16(few, 8));
        Assert.Equal(new byte[] { 0x00, 0xF8, 0x1F, 0x00 }, few.Skip(10).Take(4));
        Assert.Equal(8 + 2 + 2 * 2 + 256, few.Length);
        // Byte 14 is the first pixel (red, index 0) and byte 22 is pixel 8 (blue, index 1).
        Assert.Equal(new byte[] { 0, 1 }, new[] { few[14], few[22] });
        Assert.Equal(0, many[5]);
        Assert.Equal(8 + 400 * 2, many.Length);
    }

    [Fact]
    public void BlurStripes_DithersAGradientButNotAFlatColour()
    {
        Func<int, int, Color> gradient = (x, y) => Color.FromArgb(x * 4 + y, x * 2 + y, x * 4);
        // This colour is already on the RGB565 steps. Dithering adds at most 7 to R and B and 3 to
        // G, for example 64 + 7 = 71, and 71 & 0xF8 = 64, so the packed value does not change.
        Func<int, int, Color> flat = (x, y) => Color.FromArgb(64, 128, 32);

        byte[] plain = Convert(16, 4, gradient, 0, false, 0, false);
        byte[] dithered = Convert(16, 4, gradient, 0, false, 0, true);

        // Bit 2 of the flags byte marks dithering.
        Assert.Equal(4, dithered[5]);
        Assert.NotEqual(plain.Skip(8), dithered.Skip(8));
        Assert.Equal(Convert(16, 4, flat, 0, false, 0, false).Skip(8), Convert(16, 4, flat, 0, false, 0, true).Skip(8));
    }

    [Fact]
    public void MissingPicture_PutsTheErrorInTheStatusAndNoData()
    {
        WatchControl control = new WatchControl();
        control.SetType(WatchDataType.PICTURE_TYPE);
        control.PicPath = Path.Combine(_dir, "none.png");

        new ImageConvert().AllCovert(new List<WatchControl> { control });

        Assert.NotEqual("OK", control.Msg);
        Assert.False(string.IsNullOrEmpty(control.Msg));
        Assert.True(control.DataIsNull());
    }

    [Fact]
    public void PictureNumberWithoutPicture_IsFoundBeforeGenerating()
    {
        WatchControl text = new WatchControl();
        WatchControl number = new WatchControl();
        number.Number = 4;
        number.SetType(WatchDataType.NUM_TYPE);
        number.SetParam(new byte[] { 1, 0, 0, 0, 0, 0, 0, 0 });
        List<WatchControl> controls = new List<WatchControl> { text, number };

        // The result is the Number of the picture-backed number control that has no picture, not
        // its list index. Text controls are skipped.
        Assert.Equal(4, DataProcess.FindNullPicture(controls));
        number.PicPath = "num.png";
        Assert.Equal(-1, DataProcess.FindNullPicture(controls));
    }

    [Fact]
    public void Bat_RunsTheScriptBesideTheProgramWithTheBinPath()
    {
        string script = Path.Combine(Application.StartupPath, "Bat.bat");
        string output = Path.Combine(_dir, "arg.txt");
        Bat bat = new Bat();
        Assert.False(bat.BatIsExists());
        try
        {
            // The script is a shell script, so this test expects a Unix-like host with chmod.
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > '" + output + "'\n");
            Process.Start("chmod", "+x '" + script + "'").WaitForExit();
            Assert.True(bat.BatIsExists());

            // The space in the path checks that the path reaches the script as one argument.
            bat.StartBat(Path.Combine(_dir, "my dial.bin"));

            // The script runs on its own, so the test polls for up to 50 * 100 ms = 5 s, then
            // waits once more so the write can finish.
            for (int i = 0; i < 50 && !File.Exists(output); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            System.Threading.Thread.Sleep(100);
            Assert.Equal(Path.Combine(_dir, "my dial.bin"), File.ReadAllText(output).Trim());
        }
        finally
        {
            // The script is removed in any case, because BatIsExists must be false for the next
            // test.
            File.Delete(script);
        }
    }
}
