using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WatchDialTool.Fun
{
    /// <summary>
    /// 生成后调用程序目录下的 Bat.bat
    /// </summary>
    class Bat
    {
        private string _batPath = Path.Combine(Application.StartupPath, "Bat.bat");

        /// <summary>
        /// Bat.bat 是否存在
        /// </summary>
        /// <returns></returns>
        public bool BatIsExists()
        {
            return File.Exists(_batPath);
        }

        /// <summary>
        /// 启动 Bat.bat，参数为生成的 bin 路径
        /// </summary>
        /// <param name="path"></param>
        public void StartBat(string path)
        {
            ProcessStartInfo info = new ProcessStartInfo(_batPath, "\"" + path + "\"");
            info.WorkingDirectory = Application.StartupPath;
            info.UseShellExecute = false;
            Process.Start(info);
        }
    }
}
