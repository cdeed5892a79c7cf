/*
 * Drives the gadget tray program's forms over the fresh UserInfo.xml and UserData.db that TestEnv
 * copies for each test. Settings are written with SetConfig before a form is built, then menu
 * items and buttons are clicked, and private fields and saved settings are read back through Get
 * and Config. The tray's DesktopCalendar types come in through the tray alias, so its options
 * dialog is named FrmTrayOption here.
 */
extern alias tray;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static DesktopCalendar.Tests.TestEnv;
using FrmGadgetTray = tray::DesktopCalendar.FrmGadgetTray;
using FrmTrayOption = tray::DesktopCalendar.FrmOption;

namespace DesktopCalendar.Tests
{
    public class GadgetTests : TestEnv
    {
        /// <summary>
        /// Settings must be written before this call. The tests then read the tray's clock,
        /// calender and weather fields, which are null for gadgets that did not open.
        /// </summary>
        private FrmGadgetTray Start()
        {
            FrmGadgetTray gadgetTray = new FrmGadgetTray();
            gadgetTray.Show();
            return gadgetTray;
        }

        [Fact]
        public void TrayOpensTheGadgetsFromTheirSettings()
        {
            // Expected: the clock at (300, 120) in the Modern style, the calender in OldPaper with
            // a background image and alpha 153, and no weather gadget.
            SetConfig("UserInfo/Gadget/Clock/Style", "Modern");
            SetConfig("UserInfo/Gadget/Clock/LX", "300");
            SetConfig("UserInfo/Gadget/Clock/LY", "120");
            SetConfig("UserInfo/Gadget/Calender/Style", "OldPaper");
            SetConfig("UserInfo/Gadget/Calender/Alpha", "153");
            SetConfig("UserInfo/Gadget/Weather/AutoStart", "False");
            FrmGadgetTray gadgetTray = Start();
            Assert.Equal(FrmClock.ClockStyle.Modern, Get<FrmClock>(gadgetTray, "clock").Style);
            Assert.Equal(300, Get<FrmClock>(gadgetTray, "clock").Left);
            Assert.Equal(120, Get<FrmClock>(gadgetTray, "clock").Top);
            Assert.Equal(FrmCalender.CldStyle.OldPaper, Get<FrmCalender>(gadgetTray, "calender").Style);
            Assert.Equal(153, Get<FrmCalender>(gadgetTray, "calender").Alpha);
            Assert.NotNull(Get<FrmCalender>(gadgetTray, "calender").BackgroundImage);
            Assert.Null(Get<FrmWeather>(gadgetTray, "weather"));
        }

        [Fact]
        public void BadAlphaGivesFullOpacity()
        {
            // 300 lies outside the 0 to 255 range of an alpha byte, so the clock is expected to
            // use 255.
            SetConfig("UserInfo/Gadget/Clock/Alpha", "300");
            SetConfig("UserInfo/Gadget/Weather/AutoStart", "False");
            Assert.Equal(255, Get<FrmClock>(Start(), "clock").Alpha);
        }

        [Fact]
        public void GadgetMenusChangeStyleAlphaAndDate()
        {
            FrmCalender calender = new FrmCalender(255);
            Click(calender, "mnuStyleCardSon");
            // The alpha items scale 255: 60 percent gives 153, and below, 50 percent gives 127.5
            // with the fraction dropped.
            Click(calender, "mnuAlpha60");
            Assert.Equal(FrmCalender.CldStyle.CardSon, calender.Style);
            Assert.Equal(153, calender.Alpha);
            // Each item moves curDate from where the last one left it, so Tomorrow then Yestoday
            // returns to today, and PrevMonth then Today end on today again.
            Click(calender, "mnuTomorrow");
            Assert.Equal(DateTime.Today.AddDays(1), Get<DateTime>(calender, "curDate"));
            Click(calender, "mnuYestoday");
            Click(calender, "mnuNextMonth");
            Assert.Equal(DateTime.Today.AddMonths(1), Get<DateTime>(calender, "curDate"));
            Click(calender, "mnuPrevMonth");
            Click(calender, "mnuToday");
            Assert.Equal(DateTime.Today, Get<DateTime>(calender, "curDate").Date);

            FrmClock clock = new FrmClock(255);
            Click(clock, "mnuStyleTrad");
            Click(clock, "mnuAlpha50");
            Assert.Equal(FrmClock.ClockStyle.Trad, clock.Style);
            Assert.Equal(127, clock.Alpha);
            clock.Show();
            Click(clock, "mnuClose");
            Assert.Equal("Trad", Config("UserInfo/Gadget/Clock/Style"));
        }

        [Fact]
        public void DraggingMovesAGadget()
        {
            FrmCalender calender = new FrmCalender(255);
            calender.Show();
            calender.Location = new System.Drawing.Point(100, 100);
            // Pressing at (10, 10) and moving to (40, 30) drags by (30, 20), taking the form from
            // (100, 100) to (130, 120). The move after release, with no button held, must not move
            // it.
            Call(calender, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Call(calender, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 30, 0));
            Call(calender, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
            Call(calender, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 90, 90, 0));
            Assert.Equal(new System.Drawing.Point(130, 120), calender.Location);
        }

        [Fact]
        public void ExitSavesPositionStyleAndAlpha()
        {
            SetConfig("UserInfo/Gadget/Weather/AutoStart", "False");
            FrmGadgetTray gadgetTray = Start();
            Get<FrmCalender>(gadgetTray, "calender").Style = FrmCalender.CldStyle.BlackBg;
            Get<FrmCalender>(gadgetTray, "calender").Alpha = 204;
            Get<FrmCalender>(gadgetTray, "calender").Location = new System.Drawing.Point(222, 333);
            // The closing handler is called directly; it is expected to save the calender's style
            // name, alpha, left and top as text.
            Call(gadgetTray, "FrmGadgetTray_FormClosing", gadgetTray, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.Equal("BlackBg", Config("UserInfo/Gadget/Calender/Style"));
            Assert.Equal("204", Config("UserInfo/Gadget/Calender/Alpha"));
            Assert.Equal("222", Config("UserInfo/Gadget/Calender/LX"));
            Assert.Equal("333", Config("UserInfo/Gadget/Calender/LY"));
        }

        [Fact]
        public void OptionOpensNewlyTickedGadgets()
        {
            // With AutoStart off the tray opens no clock. Ticking it and pressing Yes must create
            // the clock at once and save AutoStart as "True".
            SetConfig("UserInfo/Gadget/Clock/AutoStart", "False");
            SetConfig("UserInfo/Gadget/Weather/AutoStart", "False");
            FrmGadgetTray gadgetTray = Start();
            Assert.Null(Get<FrmClock>(gadgetTray, "clock"));
            FrmTrayOption option = new FrmTrayOption(gadgetTray);
            option.Show();
            Get<CheckBox>(option, "chkbClock").Checked = true;
            Press(option, "btnYes");
            Assert.True(Get<FrmClock>(gadgetTray, "clock").Created);
            Assert.Equal("True", Config("UserInfo/Gadget/Clock/AutoStart"));
        }

        [Fact]
        public void MainProgramItemStartsTheMainProgram()
        {
            SetConfig("UserInfo/Gadget/Weather/AutoStart", "False");
            Click(Start(), "mnuRunMainApp");
            Assert.True(ProcessStarted("DesktopCalender.exe"));
        }

        [Fact]
        public void TrayStartsWithoutTheUsersConfigFolder()
        {
            // Runs the tray executable under mono in this test's folder, with XDG_CONFIG_HOME
            // pointing at a folder that does not exist.
            ProcessStartInfo start = new ProcessStartInfo("mono", "GadgetTray.exe");
            start.UseShellExecute = false;
            start.WorkingDirectory = Folder;
            foreach (string file in new string[] { "GadgetTray.exe", "Gadget.dll", "Gadget.dll.config", "libwin32stub.so", "System.Resources.Extensions.dll", "System.Memory.dll", "System.Buffers.dll", "System.Runtime.CompilerServices.Unsafe.dll", "System.Numerics.Vectors.dll" })
            {
                File.Copy(Path.Combine(Bin, file), Path.Combine(Folder, file));
            }
            SetConfig("UserInfo/Gadget/Weather/AutoStart", "False");
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(Folder, "missing");
            Process process = Process.Start(start);
            // Passes only if the program is still running after six seconds, that is, it did not
            // exit while starting.
            bool exited = process.WaitForExit(6000);
            if (!exited) process.Kill();
            Assert.False(exited);
        }
    }
}
