using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WatchDialTool;
using WatchDialTool.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the main window the way a user does: through its own fields, buttons and handlers.
/// </summary>
static class Ui
{
    /// <summary>
    /// A new main window. Under Mono, libgdiplus breaks the heap when a font that drew text is finalized while another
    /// thread draws: the forms of the test before are finalized here, and the preview timer, which draws from a pool
    /// thread, is left idle.
    /// </summary>
    public static Form1 NewMainForm()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        // Static forms and data are reset so each test starts without the windows or fields of the
        // test before.
        Show_Form.form = null;
        UserData_Form.form = null;
        Fields_Form.form = null;
        UserData_Form.data = new UserData();
        Form1 form = new Form1();
        // The timer is swapped before Show, so the form runs with a timer that has no Elapsed
        // handler.
        typeof(Form1).GetField("_tmr", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new System.Timers.Timer());
        form.Show();
        return form;
    }

    public static T Field<T>(object obj, string name)
    {
        // GetField returns null for an unknown name, which ends in a NullReferenceException here.
        return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
    }

    /// <summary>Presses a button of the form.</summary>
    public static void Press(Form form, string button)
    {
        // PerformClick only raises Click when the button can be selected, so the form must be
        // shown and the button enabled.
        Field<Button>(form, button).PerformClick();
    }

    public static WatchControl Selected(Form1 form)
    {
        return Field<WatchControl>(form, "_selControl");
    }

    /// <summary>The steps of Form1.Add_PictureData below its file dialog.</summary>
    public static void Attach(Form1 form, string path)
    {
        WatchControl sel = Selected(form);
        sel.Clear();
        sel.PicPath = path;
        sel.ScrathPicture = null;
        if (Path.GetExtension(path).ToLower() == ".png")
        {
            sel.ForMat = 1;
        }
        // ForMat 3 maps to list index 2; ForMat 0 to 2 map to the same index.
        Field<ComboBox>(form, "Mode_comboBox").SelectedIndex = sel.ForMat == 3 ? 2 : sel.ForMat;
        sel.Item.SubItems[2].Text = path;
        sel.show();
    }

    /// <summary>Chooses 资源类型 (1-6) of the selected control; a picture type needs its picture attached first.</summary>
    public static void SetType(Form1 form, int type)
    {
        ComboBox box = Field<ComboBox>(form, "Type1_comboBox");
        // The list starts at type 1: type 3 is index 2.
        box.SelectedIndex = type - 1;
        Handler(form, "TypeChanged_Click", box);
    }

    /// <summary>Chooses 绑定数据类型 by its index in the list.</summary>
    public static void SetType2(Form1 form, int index)
    {
        ComboBox box = Field<ComboBox>(form, "Type2_comboBox");
        box.SelectedIndex = index;
        Handler(form, "Type1Changed_Click", box);
    }

    public static void Handler(Form form, string name, object sender, EventArgs e = null)
    {
        form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, new object[] { sender, e ?? EventArgs.Empty });
    }

    /// <summary>Types a value into a box and confirms it with Enter, as the box's own events do.</summary>
    public static void Enter(Form1 form, string box, string text)
    {
        TextBox textBox = Field<TextBox>(form, box);
        textBox.Text = text;
        form.GetType().GetMethod("TextBox_PressKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { textBox, new KeyPressEventArgs('\r') });
        // The leave handler is chosen by the box name: Param boxes, the Width and Height boxes, or
        // the rest.
        string handler = box.StartsWith("Param") ? "ParamTextBox_Visited" : box == "Width_textBox" || box == "Height_textBox" ? "DipTextBox_Visited" : "TextBox_Visited";
        Handler(form, handler, textBox);
    }

    public static string TempDir()
    {
        // A fresh GUID folder per call keeps tests from sharing files.
        string dir = Path.Combine(Path.GetTempPath(), "WatchDialToolTests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static string Picture(string path, int width, int height, Func<int, int, Color> color)
    {
        using (Bitmap bitmap = new Bitmap(width, height))
        {
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    bitmap.SetPixel(x, y, color(x, y));
                }
            }
            // Only a lower-case ".bmp" gives a bitmap; any other extension is saved as PNG.
            bitmap.Save(path, Path.GetExtension(path) == ".bmp" ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Png);
        }
        return path;
    }

    /// <summary>Whether any pixel of the bitmap inside the rectangle is not black.</summary>
    public static bool Drawn(Bitmap bitmap, Rectangle rect)
    {
        // rect must lie inside the bitmap, or GetPixel throws.
        for (int y = rect.Top; y < rect.Bottom; y++)
        {
            for (int x = rect.Left; x < rect.Right; x++)
            {
                // ARGB values are compared because Color equality also compares the known-color
                // name.
                if (bitmap.GetPixel(x, y).ToArgb() != Color.Black.ToArgb())
                {
                    return true;
                }
            }
        }
        return false;
    }
}

/// <summary>
/// A test of the main window: a new Form1 a test, a folder for the pictures it makes.
/// </summary>
public abstract class MainWindowTest : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own form and folder.
    /// </summary>
    protected readonly Form1 _form = Ui.NewMainForm();
    protected readonly string _dir = Ui.TempDir();

    public void Dispose()
    {
        _form.Close();
        _form.Dispose();
    }

    /// <summary>Adds a control and makes it a picture control (or another picture type) of the given picture.</summary>
    internal WatchControl AddPicture(string picture, int type = WatchDataType.PICTURE_TYPE)
    {
        Ui.Press(_form, "AddControl_button");
        // The picture is attached before the type is set, since a picture type needs it.
        Ui.Attach(_form, picture);
        Ui.SetType(_form, type);
        return Ui.Selected(_form);
    }
}
