/*
 * Exercises the schedule and anniversary features of a main window that each test shows over its
 * own fresh database and config. The helpers fill in FrmEventDetail and FrmFavDetail as the user
 * would and press Save. The delegate handed to each dialog calls the window's ReFreshData, so
 * results are read straight from the dgvEvent grid and the calendar's day images. An image is
 * identified by its pixel (0, 0), compared with that pixel of a bitmap from the program's
 * resources. Alarms are checked by calling timer_Tick directly and reading the status label and
 * the AlarmTitle field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using Thread = System.Threading.Thread;
using System.Windows.Forms;
using Pabo.Calendar;
using MonthCalendar = Pabo.Calendar.MonthCalendar;
using Xunit;
using static DesktopCalendar.Tests.TestEnv;

namespace DesktopCalendar.Tests
{
    public class ScheduleTests : TestEnv
    {
        private FrmMain main;

        /// <summary>
        /// xUnit builds a new instance for each test, and the TestEnv constructor runs first. Each
        /// window therefore loads the database and config copies of its own test.
        /// </summary>
        public ScheduleTests()
        {
            main = new FrmMain();
            main.Show();
        }

        /// <summary>Adds a schedule through FrmEventDetail as the + button does.</summary>
        private void AddSchedule(string title, string type, DateTime date, string alarm)
        {
            // A null alarm leaves the alarm box unticked. Otherwise the time text is parsed into
            // today's date at that time, e.g. "10:00".
            FrmEventDetail detail = new FrmEventDetail(new RefreshDataDgt(delegate { Call(main, "ReFreshData"); }));
            Get<TextBox>(detail, "txtTitle").Text = title;
            Get<ComboBox>(detail, "cmbType").SelectedItem = type;
            Get<DateTimePicker>(detail, "dtpShowDate").Value = date;
            if (alarm != null)
            {
                Get<CheckBox>(detail, "chkbAlarm").Checked = true;
                Get<DateTimePicker>(detail, "dtpAlarmTime").Value = DateTime.Parse(alarm);
            }
            Press(detail, "btnSave");
        }

        private void AddFavorite(string title, DateTime date)
        {
            FrmFavDetail detail = new FrmFavDetail(new RefreshDataDgt(delegate { Call(main, "ReFreshData"); }), null);
            Get<TextBox>(detail, "txtTitle").Text = title;
            Get<DateTimePicker>(detail, "dtpExcDate").Value = date;
            Press(detail, "btnSave");
        }

        private DataGridView List()
        {
            return Get<DataGridView>(main, "dgvEvent");
        }

        /// <summary>
        /// Color.Empty stands for a day with no image, so a day without schedules or anniversaries
        /// compares equal to Color.Empty.
        /// </summary>
        private Color Icon(DateTime date)
        {
            MonthCalendar calendar = Get<MonthCalendar>(main, "monthCalendar");
            Image image = calendar.Dates[calendar.Dates.IndexOf(date)].Image;
            return image == null ? Color.Empty : ((Bitmap)image).GetPixel(0, 0);
        }

        /// <summary>The colour of a placeholder image of the main program's resources.</summary>
        private static Color Colour(string resource)
        {
            // The resource properties are internal and static, so they are fetched by reflection
            // with NonPublic and Static and invoked on no instance.
            Type resources = typeof(FrmMain).Assembly.GetType("DesktopCalendar.Properties.Resources");
            Bitmap image = (Bitmap)resources.GetProperty(resource, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null, null);
            return image.GetPixel(0, 0);
        }

        private static DateTime ThisMonth(int day)
        {
            // Callers pass small days such as 2 to 9, which exist in every month.
            return new DateTime(DateTime.Today.Year, DateTime.Today.Month, day);
        }

        [Fact]
        public void SchedulesOfEachTypeShowInTheListAndOnTheirDays()
        {
            AddSchedule("出差", "公差", ThisMonth(3), null);
            AddSchedule("看书", "个人", ThisMonth(4), null);
            AddSchedule("见面", "约会", ThisMonth(5), null);
            AddSchedule("杂事", "其他", ThisMonth(7), null);
            // Row 0 holds 杂事, added last and dated latest. Cell 3 is its title and cell 1 its
            // status image, here the unfinished one.
            Assert.Equal(4, List().Rows.Count);
            Assert.Equal("杂事", List().Rows[0].Cells[3].Value);
            Assert.Equal(Colour("unfinished"), ((Bitmap)List().Rows[0].Cells[1].Value).GetPixel(0, 0));
            // Each type has its own icon: 公差 r_work, 个人 r_personal, 约会 r_date and 其他 r_other.
            Assert.Equal(Colour("r_work"), Icon(ThisMonth(3)));
            Assert.Equal(Colour("r_personal"), Icon(ThisMonth(4)));
            Assert.Equal(Colour("r_date"), Icon(ThisMonth(5)));
            Assert.Equal(Colour("r_other"), Icon(ThisMonth(7)));
            // The newest schedule of a day decides its icon.
            AddSchedule("约会", "约会", ThisMonth(7), null);
            Assert.Equal(Colour("r_date"), Icon(ThisMonth(7)));
            // Day 6 has no schedule and so no image.
            Assert.Equal(Color.Empty, Icon(ThisMonth(6)));
        }

        [Fact]
        public void AnniversaryIconWinsOverASchedule()
        {
            // On a day with both a schedule and an anniversary, the anniversary's r_fav icon is
            // shown.
            AddSchedule("出差", "公差", ThisMonth(9), null);
            AddFavorite("结婚纪念日", ThisMonth(9));
            Assert.Equal(Colour("r_fav"), Icon(ThisMonth(9)));
        }

        [Fact]
        public void FinishAndUnfinishSwitchTheImageAndTheMenu()
        {
            AddSchedule("会议", "公差", ThisMonth(2), null);
            List().Rows[0].Selected = true;
            Click(main, "cmsFinish");
            // The row is selected again before cmsEvent_Opening decides which items to enable.
            List().Rows[0].Selected = true;
            Assert.Equal("True", List().Rows[0].Cells["Finished"].Value);
            Assert.Equal(Colour("finished"), ((Bitmap)List().Rows[0].Cells[1].Value).GetPixel(0, 0));
            // Finished is stored as the text "True" or "False". For a finished row, Opening
            // disables Finish and enables UnFinish.
            Call(main, "cmsEvent_Opening", main, new System.ComponentModel.CancelEventArgs());
            Assert.False(Get<ToolStripMenuItem>(main, "cmsFinish").Enabled);
            Assert.True(Get<ToolStripMenuItem>(main, "cmsUnFinish").Enabled);
            Click(main, "cmsUnFinish");
            Assert.Equal("False", List().Rows[0].Cells["Finished"].Value);
        }

        [Fact]
        public void UnShowLeavesTheListButNotTheManager()
        {
            AddSchedule("会议", "公差", ThisMonth(2), null);
            List().Rows[0].Selected = true;
            // UnShow takes the schedule out of the main list only. FrmEventMgr still lists it,
            // with its 显示 cell holding the boolean false.
            Click(main, "cmsUnShow");
            Assert.Empty(List().Rows);
            FrmEventMgr mgr = new FrmEventMgr();
            DataGridView all = Get<DataGridView>(mgr, "dgvEvent");
            Assert.Equal("会议", all.Rows[0].Cells["标题"].Value);
            Assert.Equal(false, all.Rows[0].Cells["显示"].Value);
        }

        [Fact]
        public void ModifyChangesTheTitleInTheList()
        {
            AddSchedule("会议", "公差", ThisMonth(2), "10:00");
            string id = List().Rows[0].Cells[0].Value.ToString();
            // The schedule's id is read from cell 0. The detail form built with that id must load
            // the saved alarm, shown here by its ticked box.
            FrmEventDetail detail = new FrmEventDetail(id, new RefreshDataDgt(delegate { Call(main, "LoadSqlData"); }));
            Assert.True(Get<CheckBox>(detail, "chkbAlarm").Checked);
            Get<TextBox>(detail, "txtTitle").Text = "部门会议";
            Press(detail, "btnSave");
            Assert.Equal("部门会议", List().Rows[0].Cells[3].Value);
        }

        [Fact]
        public void AlarmAheadShowsInTheStatusBarAndItsNoteOpens()
        {
            string alarm = DateTime.Now.AddMinutes(2).ToShortTimeString();
            AddSchedule("开会啦开会啦开会啦", "公差", DateTime.Today, alarm);
            Call(main, "timer_Tick", main, EventArgs.Empty);
            Call(main, "timer_Tick", main, EventArgs.Empty);
            // The nine-character title is cut to its first eight characters followed by "...". The
            // note opened from AlarmId shows the full title.
            Assert.Equal("闹钟：" + alarm + " | 开会啦开会啦开会...", Get<ToolStripStatusLabel>(main, "tsslAlarm").Text);
            FrmNotepad note = new FrmNotepad(Get<string>(main, "AlarmId"));
            Assert.Equal("开会啦开会啦开会啦", Get<Label>(note, "lblTitle").Text);
            Assert.Equal("闹钟：" + alarm, Get<Label>(note, "lblAlarm").Text);
        }

        [Fact]
        public void ListMenuChangesReachTheCalendarAndTheAlarm()
        {
            // Day 1 unless today is the 1st, so otherDay is never today.
            DateTime otherDay = ThisMonth(DateTime.Today.Day == 1 ? 2 : 1);
            AddSchedule("看书", "个人", otherDay, null);
            AddSchedule("开会", "公差", DateTime.Today, DateTime.Now.AddMinutes(2).ToShortTimeString());
            Call(main, "timer_Tick", main, EventArgs.Empty);
            // The timer picks the only alarm still ahead today.
            Assert.Equal("开会", Get<string>(main, "AlarmTitle"));
            List().Rows[0].Selected = true;
            // The inner call closes the question, the outer one the message that follows.
            Modal<Form>(delegate { Modal<Form>(delegate { Click(main, "cmsDelete"); }, delegate(Form box) { box.Close(); }); },
                delegate(Form box) { box.Close(); });
            // Deleting today's schedule clears today's icon.
            Assert.Equal(Color.Empty, Icon(DateTime.Today));
            Call(main, "monthCalendar_DayDoubleClick", main, new DayClickEventArgs(DateTime.Today.ToShortDateString()));
            // The deleted schedule's alarm is gone, and with no alarm left the timer stops.
            Call(main, "timer_Tick", main, EventArgs.Empty);
            Assert.Equal("闹钟：空闲", Get<ToolStripStatusLabel>(main, "tsslAlarm").Text);
            Assert.False(Get<Timer>(main, "timer").Enabled);

            // Row 0 is now 看书. Moving it to today with an alarm two minutes ahead moves its icon
            // to today, clears otherDay and starts the timer again.
            List().Rows[0].Selected = true;
            Modal<FrmEventDetail>(delegate { Click(main, "cmsModify"); }, delegate(FrmEventDetail detail)
            {
                Get<DateTimePicker>(detail, "dtpShowDate").Value = DateTime.Today;
                Get<CheckBox>(detail, "chkbAlarm").Checked = true;
                Get<DateTimePicker>(detail, "dtpAlarmTime").Value = DateTime.Now.AddMinutes(2);
                Press(detail, "btnSave");
            });
            Assert.Equal(Colour("r_personal"), Icon(DateTime.Today));
            Assert.Equal(Color.Empty, Icon(otherDay));
            Assert.True(Get<Timer>(main, "timer").Enabled);
            Call(main, "timer_Tick", main, EventArgs.Empty);
            Assert.Equal("看书", Get<string>(main, "AlarmTitle"));
        }

        [Fact]
        public void NextAlarmIsTheEarliestOneStillAheadToday()
        {
            // The program's own culture writes one-digit hours ("2:00"), which do not sort as text.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // zh-CN writes one-digit hours. The finally block restores the culture so later tests
            // are unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            try
            {
                AddSchedule("早起", "个人", DateTime.Today, "2:00");
                AddSchedule("晚会", "约会", DateTime.Today, DateTime.Now.AddMinutes(2).ToShortTimeString());
                // The alarm one minute ahead is added last, and it must still be chosen over the
                // one two minutes ahead.
                AddSchedule("午会", "公差", DateTime.Today, DateTime.Now.AddMinutes(1).ToShortTimeString());
                Call(main, "timer_Tick", main, EventArgs.Empty);
                Assert.Equal("午会", Get<string>(main, "AlarmTitle"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void OptionsTurnOffIconsAndTheAlarm()
        {
            AddSchedule("出差", "公差", ThisMonth(3), null);
            AddFavorite("生日", ThisMonth(6));
            FrmOption option = new FrmOption();
            option.Show();
            Get<CheckBox>(option, "chkbShowEventImg").Checked = false;
            Get<CheckBox>(option, "chkbShowFavImg").Checked = false;
            Get<CheckBox>(option, "chkbShowAlarm").Checked = false;
            // Yes saves the three unticked options to the config.
            Press(option, "btnYes");
            // What mnuOption_Click does once the dialog closes.
            Call(main, "LoadConfig", false);
            Call(main, "ReFreshData");
            // With both image options off, neither the schedule's day nor the anniversary's day
            // has an image. The alarm label reads 闹钟：关闭 and the timer stops.
            Assert.Equal(Color.Empty, Icon(ThisMonth(3)));
            Assert.Equal(Color.Empty, Icon(ThisMonth(6)));
            Assert.Equal("闹钟：关闭", Get<ToolStripStatusLabel>(main, "tsslAlarm").Text);
            Assert.False(Get<Timer>(main, "timer").Enabled);
        }

        [Fact]
        public void OptionsCancelSavesNothing()
        {
            FrmOption option = new FrmOption();
            option.Show();
            Get<CheckBox>(option, "chkbShowAlarm").Checked = false;
            Press(option, "btnCancel");
            // ShowAlarm stays at the copied config's "True", as Cancel writes nothing.
            Assert.Equal("True", Config("UserInfo/Config/ShowAlarm"));
        }

        /// <summary>
        /// Shows that month and double-clicks its first column just above the status bar, where
        /// a six-week month has its sixth row.
        /// </summary>
        private string DoubleClickSixthRow(int year, int month)
        {
            MonthCalendar calendar = Get<MonthCalendar>(main, "monthCalendar");
            ShowMonth(main, year, month);
            StatusStrip status = Get<StatusStrip>(main, "statusStrip");
            // The status bar's top edge is converted to the calendar's coordinates and moved up 5
            // pixels. Together with x = 5 this hits the first column of the bottom row.
            int y = calendar.PointToClient(status.Parent.PointToScreen(status.Location)).Y - 5;
            string title = null;
            // Whatever modal form opens is caught, and its title text is read before the form is
            // closed.
            Modal<Form>(delegate { Call(calendar, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, y, 0)); },
                delegate(Form dialog) { title = Get<TextBox>(dialog, "txtTitle").Text; dialog.Close(); });
            return title;
        }

        [Fact]
        public void DoubleClickOpensTheDaysAnniversaryOrElseItsSchedule()
        {
            AddFavorite("生日", new DateTime(2027, 1, 31));
            AddSchedule("出差", "公差", new DateTime(2026, 8, 30), null);
            // Each date lies where DoubleClickSixthRow clicks. The anniversary day must open the
            // anniversary dialog, and the schedule day the schedule dialog.
            Assert.Equal("生日", DoubleClickSixthRow(2027, 1));
            Assert.Equal("出差", DoubleClickSixthRow(2026, 8));
        }

        [Fact]
        public void AnniversaryManagerListsAllAndModifiesTheChosenOne()
        {
            AddFavorite("生日", ThisMonth(6));
            AddFavorite("结婚纪念日", ThisMonth(9));
            Modal<FrmFavMgr>(delegate { Click(main, "tbtnFavMgr"); }, delegate(FrmFavMgr mgr)
            {
                DataGridView grid = Get<DataGridView>(mgr, "dgvFav");
                Assert.Equal(2, grid.Rows.Count);
                // Row 1 is 生日, added first. Modify must open it, and Save must refresh the grid
                // with the new title while row 0 stays unchanged.
                grid.Rows[1].Selected = true;
                Modal<FrmFavDetail>(delegate { Press(mgr, "btnModify"); }, delegate(FrmFavDetail detail)
                {
                    Assert.Equal("生日", Get<TextBox>(detail, "txtTitle").Text);
                    Get<TextBox>(detail, "txtTitle").Text = "妈妈生日";
                    Press(detail, "btnSave");
                });
                Assert.Equal("妈妈生日", grid.Rows[1].Cells["标题"].Value);
                Assert.Equal("结婚纪念日", grid.Rows[0].Cells["标题"].Value);
                mgr.Close();
            });
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            // The label is 当前版本： followed by Common.Version.
            Assert.Equal("当前版本：" + Common.Version, Get<Label>(new FrmAbout(), "lblVersion").Text);
        }
    }
}
