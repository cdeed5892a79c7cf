/*
 * Opens the main window over a fresh config and checks how its month calendar is filled: one date
 * item per day, today's colour, the lunar year text, festival and lunar day names, month buttons
 * across a year end, and leap-year Februaries. ShowMonth sets the active month and reloads the
 * lunar days before a month's items are read. Other tests cover the Lunar class's leap months, the
 * skin, the bars, hover images and starting the gadget tray.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Pabo.Calendar;
using MonthCalendar = Pabo.Calendar.MonthCalendar;
using Xunit;
using static DesktopCalendar.Tests.TestEnv;

namespace DesktopCalendar.Tests
{
    public class MainWindowTests : TestEnv
    {
        private FrmMain Open()
        {
            FrmMain main = new FrmMain();
            main.Show();
            return main;
        }

        private static MonthCalendar Calendar(FrmMain main)
        {
            return Get<MonthCalendar>(main, "monthCalendar");
        }

        /// <summary>
        /// The date must be in the shown month: IndexOf then gives -1 and the indexer fails.
        /// </summary>
        private static DateItem Day(FrmMain main, DateTime date)
        {
            MonthCalendar calendar = Calendar(main);
            return calendar.Dates[calendar.Dates.IndexOf(date)];
        }

        [Fact]
        public void WindowShowsTheMonthWithLunarDaysFestivalsAndToday()
        {
            FrmMain main = Open();
            Lunar today = new Lunar();
            // The item count must equal the month's length, so Dates holds only the shown month's
            // days.
            Assert.Equal(DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month), Calendar(main).Dates.Count);
            Assert.Equal(Color.FromArgb(157, 185, 230), Day(main, DateTime.Today).BackColor1);
            Assert.Contains(today.LunarYearSexagenary + "年【" + today.LunarYearAnimal + "】", Get<ToolStripLabel>(main, "tlblDateInfo").Text);
            Assert.NotNull(Get<PictureBox>(main, "picComputer").Image);

            ShowMonth(main, 2026, 2);
            Assert.Equal("除夕", Day(main, new DateTime(2026, 2, 16)).Text);
            Assert.Equal("春节", Day(main, new DateTime(2026, 2, 17)).Text);
            Assert.Equal("初二", Day(main, new DateTime(2026, 2, 18)).Text);
            ShowMonth(main, 2026, 10);
            Assert.Equal("国庆节", Day(main, new DateTime(2026, 10, 1)).Text);
        }

        [Fact]
        public void MonthButtonsCrossTheYearEnd()
        {
            FrmMain main = Open();
            ShowMonth(main, 2026, 12);
            // From December 2026, Next must give January 2027 starting on 1 January, and two steps
            // back give November 2026.
            Click(main, "tbtnNextMonth");
            Assert.Equal(2027, Calendar(main).ActiveMonth.Year);
            Assert.Equal(1, Calendar(main).ActiveMonth.Month);
            Assert.Equal(new DateTime(2027, 1, 1), Calendar(main).Dates[0].Date);
            Click(main, "tbtnPrevMonth");
            Click(main, "tbtnPrevMonth");
            Assert.Equal(new DateTime(2026, 11, 1), Calendar(main).Dates[0].Date);
            // 2024 is divisible by 4, so February has 29 days. 2100 is divisible by 100 but not by
            // 400, so it has 28.
            ShowMonth(main, 2024, 2);
            Assert.Equal(29, Calendar(main).Dates.Count);
            ShowMonth(main, 2100, 2);
            Assert.Equal(28, Calendar(main).Dates.Count);
        }

        [Fact]
        public void LeapMonthsAreNamedAndHaveNoFestivals()
        {
            // 25 July 2025 opens a leap sixth month, named with 闰. 23 August 2025 is back in month
            // 7, and a day of a leap fifth month gets no festival from LunarFete.
            Lunar leap = new Lunar(new DateTime(2025, 7, 25));
            Assert.Equal("闰六", leap.LunarMonthText);
            Assert.Equal("初一", leap.LunarDayText);
            Lunar after = new Lunar(new DateTime(2025, 8, 23));
            Assert.Equal("七", after.LunarMonthText);
            Assert.Equal(7, after.LunarMonth);
            Lunar leapFifth = new Lunar(new DateTime(2009, 6, 27));
            Assert.Equal("闰五初五", leapFifth.LunarMonthText + leapFifth.LunarDayText);
            Assert.Null(leapFifth.LunarFete(leapFifth.LunarMonth, leapFifth.LunarDay));
            Assert.Equal("乙巳", leap.LunarYearSexagenary);
            Assert.Equal("蛇", leap.LunarYearAnimal);
        }

        [Fact]
        public void SkinChangesColoursAndIsSavedOnExit()
        {
            FrmMain main = Open();
            // The starting back colour is kept to show that Calmness changes it. SkinEngine's
            // recursive Apply gives the calendar the same colour, and Exit saves the skin name as
            // FormStyle.
            Color emerald = main.BackColor;
            Click(main, "mnuCalmness");
            Assert.NotEqual(emerald, main.BackColor);
            Assert.Equal(main.BackColor, Calendar(main).BackColor);
            Click(main, "mnuExit");
            Assert.Equal("Calmness", Config("UserInfo/Config/FormStyle"));
        }

        [Fact]
        public void StatusBarAndToolBarHideAndShow()
        {
            FrmMain main = Open();
            // Each click toggles its bar, so the second status bar click shows that bar again.
            Click(main, "mnuStatusBar");
            Click(main, "mnuToolBar");
            Assert.False(Get<StatusStrip>(main, "statusStrip").Visible);
            Assert.False(Get<ToolStrip>(main, "toolStrip").Visible);
            Click(main, "mnuStatusBar");
            Assert.True(Get<StatusStrip>(main, "statusStrip").Visible);
        }

        [Fact]
        public void ToolBoxPictureShowsItsHoverImageWhileTheMouseIsOver()
        {
            PictureBox pic = Get<PictureBox>(Open(), "picTask");
            // Pixel (0, 0) tells the images apart: entering shows another image, and leaving
            // restores the first.
            Color plain = ((Bitmap)pic.Image).GetPixel(0, 0);
            Call(pic, "OnMouseEnter", EventArgs.Empty);
            Assert.NotEqual(plain, ((Bitmap)pic.Image).GetPixel(0, 0));
            Call(pic, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(plain, ((Bitmap)pic.Image).GetPixel(0, 0));
        }

        [Fact]
        public void ShowGadgetStartsTheTrayProgram()
        {
            // With ShowGadget "True", constructing the window without showing it must start
            // GadgetTray.exe.
            SetConfig("UserInfo/Config/ShowGadget", "True");
            new FrmMain().Dispose();
            Assert.True(ProcessStarted("GadgetTray.exe"));
        }
    }
}
