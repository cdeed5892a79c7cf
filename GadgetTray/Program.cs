/*
 * Starts the tray form, falling back first to UserInfo.xml in the working directory when the
 * user's config file does not exist.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DesktopCalendar
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。用户配置文件不存在时使用当前目录下的配置文件。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!File.Exists(Common.ConfigPath))
            {
                Common.ConfigPath = "UserInfo.xml";
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmGadgetTray());
        }
    }
}
