/*
 * Runs a hidden tray form whose notify-icon menu manages three gadget windows (clock, calendar,
 * weather) and a few related actions. On load each Show method is called with flag false, so a
 * gadget opens only if its AutoStart setting reads "True"; FrmOption later calls the same methods
 * with flag true to force one open. Each Show method reads its gadget's settings from the XML
 * config, builds the form with the stored alpha, style and position, and keeps it in a shared
 * field. On closing, every gadget that is still created saves its own settings.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DesktopCalendar
{
    public partial class FrmGadgetTray : Form
    {
        /// <summary>
        /// Config access shared by the three Show methods; every path they query sits under
        /// UserInfo/Gadget.
        /// </summary>
        private XmlAccess Access = new XmlAccess(Common.ConfigPath);

        #region 构造函数
        public FrmGadgetTray()
        {
            InitializeComponent();
        }
        #endregion

        #region Forms事件

        /// <summary>
        /// Forms加载
        /// </summary>
        private void FrmGadgetTray_Load(object sender, System.EventArgs e)
        {
            try
            {
                // If any call throws, for example on a missing key or an LX that is not a number,
                // the remaining calls are skipped and the catch below takes over.
                ShowClock(false);
                ShowCalender(false);
                ShowWeather(false);
            }
            catch
            {
                // Fallback: all three gadgets are shown at full opacity, whatever their AutoStart
                // says; one already open before the failure is kept.
                if (clock == null || !clock.Created)
                {
                    clock = new FrmClock(255);
                    clock.Show();
                }
                if (calender == null || !calender.Created)
                {
                    calender = new FrmCalender(255);
                    calender.Show();
                }
                if (weather == null || !weather.Created)
                {
                    weather = new FrmWeather(255);
                    weather.Show();
                }
            }

            // The tray form itself stays hidden, leaving only the notify icon and the gadget
            // windows on screen.
            this.Visible = false;
            System.GC.Collect();
        }

        /// <summary>
        /// Forms关闭
        /// </summary>
        private void FrmGadgetTray_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Created is checked as well as null because a gadget may never have been opened or
            // may have been closed by the user; nothing is saved for such a gadget.
            if (clock != null && clock.Created)
            {
                clock.SaveUserInfo();
            }

            if (calender != null && calender.Created)
            {
                calender.SaveUserInfo();
            }

            if (weather != null && weather.Created)
            {
                weather.SaveUserInfo();
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Opens the clock unless one is already live; flag true opens it regardless of AutoStart.
        /// An Alpha that is not a number from 0 to 255 falls back to 255, but LX and LY are parsed
        /// without a guard, so a bad value throws to the caller.
        /// </summary>
        internal void ShowClock(bool flag)
        {
            if (clock != null && clock.Created) return;
            Dictionary<string, string> Settings = Access.Visit("UserInfo/Gadget/Clock");

            // Only the exact string "True" counts, so "true" or "1" leaves the gadget closed
            // unless forced.
            if (Settings["AutoStart"] == "True" || flag)
            {
                try
                {
                    byte Alpha = byte.Parse(Settings["Alpha"]);
                    clock = new FrmClock(Alpha);

                }
                catch
                {
                    clock = new FrmClock(255);
                }

                // An empty Style leaves the form with whatever style its constructor set.
                if (Settings["Style"] != "")
                {
                    clock.Style = (FrmClock.ClockStyle)Common.GetEnum(typeof(FrmClock.ClockStyle), Settings["Style"]);
                }

                int l, t;
                l = int.Parse(Settings["LX"]);
                t = int.Parse(Settings["LY"]);
                // LX=0, LY=0 means no saved position and the form keeps its default location;
                // LX=0, LY=120 is still applied.
                if (l != 0 || t != 0)
                {
                    clock.Left = l;
                    clock.Top = t;
                }
                clock.Show();
            }
        }

        /// <summary>
        /// Same sequence as ShowClock, reading UserInfo/Gadget/Calender.
        /// </summary>
        internal void ShowCalender(bool flag)
        {
            if (calender != null && calender.Created) return;
            Dictionary<string, string> Settings = Access.Visit("UserInfo/Gadget/Calender");

            if (Settings["AutoStart"] == "True" || flag)
            {
                byte Alpha;
                try
                {
                    Alpha = byte.Parse(Settings["Alpha"]);
                    calender = new FrmCalender(Alpha);

                }
                catch
                {
                    calender = new FrmCalender(255);
                }

                if (Settings["Style"] != "")
                {
                    calender.Style = (FrmCalender.CldStyle)Common.GetEnum(typeof(FrmCalender.CldStyle), Settings["Style"]);
                }
                int l, t;
                l = int.Parse(Settings["LX"]);
                t = int.Parse(Settings["LY"]);
                if (l != 0 || t != 0)
                {
                    calender.Left = l;
                    calender.Top = t;
                }
                calender.Show();
            }
        }

        /// <summary>
        /// Unlike the other two, the saved Alpha is used only when both City and CityCode are
        /// non-empty; otherwise the weather form opens at 255 with no city. No Style setting is
        /// read.
        /// </summary>
        internal void ShowWeather(bool flag)
        {
            if (weather != null && weather.Created) return;
            Dictionary<string, string> Settings = Access.Visit("UserInfo/Gadget/Weather");
            if (Settings["AutoStart"] == "True" || flag)
            {
                byte Alpha;
                if (Settings["City"] != "" && Settings["CityCode"] != "")
                {
                    try
                    {
                        Alpha = byte.Parse(Settings["Alpha"]);
                        weather = new FrmWeather(Alpha, Settings["City"], Settings["CityCode"]);
                    }
                    catch
                    {
                        weather = new FrmWeather(255, Settings["City"], Settings["CityCode"]);
                    }
                }
                else
                {
                    weather = new FrmWeather(255);
                }

                int l, t;
                l = int.Parse(Settings["LX"]);
                t = int.Parse(Settings["LY"]);
                if (l != 0 || t != 0)
                {
                    weather.Left = l;
                    weather.Top = t;
                }
                weather.Show();
            }
        }
        #endregion

        #region 菜单反馈
        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            // Raises FormClosing on this form, which saves the gadgets. Under Mono a visible
            // tray icon can keep the message loop spinning after Exit, so it is hidden first.
            notifyIcon.Visible = false;
            Application.Exit();
        }

        private void mnuOption_Click(object sender, System.EventArgs e)
        {
            // Passes this form so the dialog can reach the gadget fields and Show methods;
            // ShowDialog blocks until the dialog closes.
            FrmOption option = new FrmOption(this);
            option.ShowDialog();
        }

        private void mnuRunMainApp_Click(object sender, System.EventArgs e)
        {
            // Starts the main program only if no process named DesktopCalender is found, so
            // repeated clicks don't launch a second copy.
            bool running = false;
            Process[] processes = Process.GetProcesses();
            foreach (Process p in processes)
            {
                if (p.ProcessName == "DesktopCalender")
                {
                    running = true;
                    break;
                }
            }
            if (!running)
            {
                // The relative path resolves against the current working directory.
                if (File.Exists("DesktopCalender.exe"))
                {
                    Process.Start("DesktopCalender.exe");
                }
                else
                {
                    MessageBox.Show("DesktopCalender.exe文件丢失，请重新安装本软件已修复!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void mnuAbout_Click(object sender, System.EventArgs e)
        {
            FrmAbout fa = new FrmAbout();
            fa.ShowDialog();
        }

        private void mnuIndex_Click(object sender, System.EventArgs e)
        {
            // Common.IndexUrl is passed straight to Process.Start, which relies on shell execution
            // to open it.
            Process.Start(Common.IndexUrl);
        }

        private void mnuUpdate_Click(object sender, System.EventArgs e)
        {
            Process.Start(Common.UpdateUrl);
        }

        private void mnuFeedBack_Click(object sender, System.EventArgs e)
        {
            FrmFeedBack fb = new FrmFeedBack();
            fb.ShowDialog();
        }
        #endregion
    }
}
