using System.Windows.Forms;
using System.Drawing;

namespace WatchDialTool.Fun
{
    /// <summary>
    /// 窗体处理
    /// </summary>
    class FormHelper
    {
        /// <summary>
        /// 根据父窗体定位子窗体
        /// </summary>
        /// <param name="parentForm"></param>
        /// <param name="childForm"></param>
        public static void WithParentLocation(Form parentForm, Form childForm)
        {
            // Places the child 6 pixels right of the parent's right edge, with top edges aligned.
            int x = parentForm.Right;
            int y = parentForm.Top;
            childForm.Location = new Point(x + 6, y);
        }

    }
}
