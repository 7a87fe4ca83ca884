/*
 * A single preview window holds a bitmap "drawing board" shown in its picture box. Show_Picture
 * scales a given image onto that board and then refreshes the box. The refresh can be called from
 * a timer thread because it moves itself onto the UI thread. Form_Scale swaps in a new board of a
 * given size and fits the window around it. The size combo box is handled by the main form.
 * Closing the window clears the static instance so GetForm builds a new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WatchDialTool
{
    /// <summary>
    /// 预览窗口
    /// </summary>
    public partial class Show_Form : Form
    {
        public static Show_Form form = null;
        private Bitmap _drawingBorad;
        private delegate void Updata_Picture();

        private Show_Form()
        {
            InitializeComponent();
            BoradSize_comboBox.SelectedIndex = 1;
            // The handler is attached after SelectedIndex is set, so that initial assignment does
            // not fire it.
            BoradSize_comboBox.SelectedIndexChanged += new EventHandler(Form1.MainForm.BoradSize_Changed);
            Form_Scale(new Size(320, 385));
        }

        public static Show_Form GetForm()
        {
            if (form == null)
            {
                form = new Show_Form();
            }
            return form;
        }

        /// <summary>
        /// 获取画板
        /// </summary>
        /// <returns></returns>
        public Bitmap GetDrawingBorad()
        {
            return _drawingBorad;
        }

        /// <summary>
        /// 把预览图缩放到画板上显示
        /// </summary>
        /// <param name="bitmap"></param>
        public void Show_Picture(Bitmap bitmap)
        {
            Graphics g = Graphics.FromImage(_drawingBorad);
            g.DrawImage(bitmap, 0, 0, _drawingBorad.Width, _drawingBorad.Height);
            g.Dispose();
            ShowPicture_Refresh();
        }

        /// <summary>
        /// 刷新显示，可在定时器线程中调用
        /// </summary>
        public void ShowPicture_Refresh()
        {
            if (InvokeRequired)
            {
                // Invoke blocks until this same method has run again on the UI thread, where
                // InvokeRequired is false.
                Invoke(new Updata_Picture(ShowPicture_Refresh));
                return;
            }
            Show_pictureBox.Refresh();
        }

        /// <summary>
        /// 设置画板大小，窗口随之变化
        /// </summary>
        /// <param name="size"></param>
        public void Form_Scale(Size size)
        {
            // Each call allocates a new bitmap, so a board obtained earlier from GetDrawingBorad
            // is no longer the one displayed.
            _drawingBorad = new Bitmap(size.Width, size.Height);
            Show_pictureBox.Size = size;
            Show_pictureBox.Image = _drawingBorad;
            // The client area extends 12 pixels past the box's right and bottom edges.
            ClientSize = new Size(Show_pictureBox.Right + 12, Show_pictureBox.Bottom + 12);
        }

        private void Show_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A closed form cannot be shown again, so clearing the reference lets GetForm create a
            // new one.
            form = null;
        }
    }
}
