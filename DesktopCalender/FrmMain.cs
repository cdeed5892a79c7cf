/*
 * Runs the main window of a desktop calendar: a month grid showing lunar dates and festivals with
 * icons for favorites and schedules, a side list of recent schedules, a weather and alarm status
 * bar, and a row of system shortcuts. Settings come from an XML file and records from a SQLite
 * database, both opened in LoadConfig. LoadConfig must run before InitStyle and ReFreshData.
 * ReFreshData is the shared reload path: it rebuilds the month items and the side list, clears
 * AlarmId and restarts the alarm timer, and every edit handler and dialog callback goes through
 * it. The weather lookup runs on a background thread and posts its texts back through Invoke,
 * while the alarm runs on a one-second WinForms timer that searches for and then waits on a single
 * pending alarm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Pabo.Calendar;
using Skin;

using DesktopCalendar.Properties;

namespace DesktopCalendar
{
    /// <summary>
    /// 小小桌面日历主窗体
    /// 具体内容：显示、管理日历和日程
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// Holds the context menu and the alarm timer created in InitializeComponent, so Dispose
        /// releases them together with the form.
        /// </summary>
        private IContainer components;
        private Pabo.Calendar.MonthCalendar monthCalendar;
        private ToolStrip toolStrip;
        private MenuStrip menuStrip;
        private StatusStrip statusStrip;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem mnuSetting;
        private ToolStripMenuItem mnuHelp;
        private ToolStripButton tbtnNextMonth;
        private ToolStripButton tbtnPrevMonth;
        private ToolStripLabel tlblDateInfo;
        private DataGridView dgvEvent;
        /// <summary>
        /// Four grid columns in display order: hidden Id, status image, hidden finished flag and
        /// title. The handlers read the Id by index 0 and the flag by the column name "Finished",
        /// so renaming or reordering these columns in the designer changes what the menu handlers
        /// act on.
        /// </summary>
        private DataGridViewImageColumn Column;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Finished;
        private DataGridViewTextBoxColumn Column2;
        private ContextMenuStrip cmsEvent;
        private ToolStripMenuItem cmsView;
        private ToolStripMenuItem cmsFinish;
        private ToolStripMenuItem cmsUnFinish;
        private ToolStripMenuItem cmsModify;
        private ToolStripMenuItem cmsUnShow;
        private ToolStripMenuItem cmsDelete;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripStatusLabel tsslAlarm;
        private ToolStripStatusLabel tsslWeather;
        private ToolStripStatusLabel tsslAuthor;
        private ToolStripStatusLabel tsslVersion;
        private Label lblCalender;
        private PictureBox picComputer;
        private PictureBox picControl;
        private PictureBox picIE;
        private PictureBox picUpdate;
        private PictureBox picDefrag;
        private PictureBox picTask;
        /// <summary>
        /// Row 0 holds the common-year month lengths and row 1 the leap-year lengths. Index with
        /// month - 1.
        /// </summary>
        private static int[][] MonthDays = new int[][] {
            new int[12]
            {
                31, 28, 31, 30, 31, 30,
                31, 31, 30, 31, 30, 31
            },
            new int[12]
            {
                31, 29, 31, 30, 31, 30,
                31, 31, 30, 31, 30, 31
            }
        };
        /// <summary>
        /// Screen position recorded at the last mouse-down in the schedule list. The view handlers
        /// pass it to FrmNotepad so the note window opens near the click.
        /// </summary>
        private int eNoteX;
        private int eNoteY;

        private Splitter splitter;
        private Label lblToolBox;
        private ToolStripButton tbtnEventMgr;
        private PictureBox picAddNote;
        private ToolStripButton tbtnFavMgr;
        private ToolStripMenuItem mnuAbout;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuToolBar;
        private ToolStripMenuItem mnuStatusBar;
        private ToolStripMenuItem mnuOption;
        private ToolStripMenuItem mnuIndex;
        private ToolStripMenuItem mnuUpdate;
        /// <summary>
        /// Alarm timer with a 1000 ms interval set in the designer. LoadConfig and ReFreshData turn
        /// it on, and timer_Tick turns it off when no alarm is left for today.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private ToolStripMenuItem mnuFeedBack;
        private ToolStripMenuItem mnuTellMe;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem mnuBackupDataBase;
        /// <summary>
        /// Created in InitStyle with the style read from the config, so it is null while LoadConfig
        /// runs.
        /// </summary>
        private Skin.SkinEngine SkinEngine;
        private ToolStripMenuItem mnuStyle;
        private ToolStripMenuItem mnuEmerald;
        private ToolStripMenuItem mnuCalmness;
        /// <summary>
        /// Created anew on every LoadConfig call. It is shared by the month items, the list, the
        /// alarm lookups and the menu handlers.
        /// </summary>
        private SQLiteHelper SqlHelper;
        /// <summary>
        /// Display switches read from the config. If the config cannot be read, ShowWeather and
        /// ShowGadget stay false and the other three stay true.
        /// </summary>
        private bool ShowWeather;
        private bool ShowAlarm = true;
        private bool ShowEventImg = true;
        private bool ShowFavImg = true;
        private bool ShowGadget;
        /// <summary>
        /// Id of the alarm the timer is waiting on. Null means the next tick must search for one,
        /// and ReFreshData resets it to null after every edit.
        /// </summary>
        private string AlarmId;
        /// <summary>
        /// Time of day parsed from the schedule's AlarmTime text, so it carries today's date. For
        /// example, "9:05" becomes today at 09:05.
        /// </summary>
        private DateTime AlarmTime;
        private string AlarmTitle;

        /// <summary>
        /// Default skin name. It is kept when the config has no readable FormStyle, and
        /// FrmMain_FormClosing writes this field back to the config.
        /// </summary>
        private string style = "Emerald";
        public string Style
        {
            get
            {
                return style;
            }
            set
            {
                // Setting the property applies the skin at once. The choice reaches the config
                // file only when the form closes.
                style = value;
                SkinEngine.SetSkin(style);
            }
        }

        #region 构造函数及配置文件管理

        /// <summary>
        /// The order matters. LoadConfig sets the style and creates SqlHelper, InitStyle needs the
        /// style to build SkinEngine, and ReFreshData needs SqlHelper to query days and schedules.
        /// </summary>
        public FrmMain()
        {
            // Runs first because LoadConfig already writes to tsslWeather, tsslAlarm and the
            // timer, which are created here.
            InitializeComponent();
            LoadConfig(true);
            InitStyle();
            // This first reload fills the month created by InitStyle and the list. It also enables
            // the alarm timer when ShowAlarm is set.
            ReFreshData();
            LoadToolBoxImage();
        }

        /// <summary>
        /// 加载配置信息
        /// </summary>
        /// <param name="flag">为真则在读取配置文件失败后提示错误</param>
        private void LoadConfig(bool flag)
        {
            //若当前用户文件夹不存在，则创建之，并拷贝配置信息及日程数据
            string folder = Common.ConfigPath.Substring(0, Common.ConfigPath.LastIndexOf('\\'));
            // On first run the template files in the working folder are copied to the user folder.
            // If any step fails, both paths fall back to those working-folder files.
            try
            {
                // A missing user folder is created before the copies, because File.Copy does not
                // create folders.
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                if (!File.Exists(Common.ConfigPath))
                {
                    // The template files are copied only when the target does not exist yet, so
                    // existing user data is never overwritten here.
                    File.Copy("UserInfo.xml", Common.ConfigPath);
                }
                if (!File.Exists(Common.DataBase))
                {
                    File.Copy("UserData.db", Common.DataBase);
                }
                // A short pause of 100 ms after the copies, before the files are opened below.
                Thread.Sleep(100);
            }
            catch
            {
                // These bare names are relative, so they resolve against the process's current
                // working folder.
                Common.ConfigPath = "UserInfo.xml";
                Common.DataBase = "UserData.db";
            }
            //初始化数据库和配置文件管理对象
            SqlHelper = new SQLiteHelper(Common.DataBase, Common.DataPwd);
            XmlAccess xmlAccess = new XmlAccess(Common.ConfigPath);

            // Keys are parsed one by one. If one is missing or is not "True"/"False", the keys
            // read before it keep their new values and the rest keep their field defaults. For
            // example, a bad ShowGadget leaves ShowWeather and ShowAlarm from the file, but
            // ShowEventImg and ShowFavImg stay true.
            try
            {
                //加载配置文件
                Dictionary<string, string> node = xmlAccess.Visit("UserInfo/Config");
                // bool.Parse accepts "True" or "False" in any letter case, with surrounding
                // whitespace. Any other text, or a missing key, throws and lands in the catch
                // below.
                ShowWeather = bool.Parse(node["ShowWeather"]);
                ShowAlarm = bool.Parse(node["ShowAlarm"]);
                ShowGadget = bool.Parse(node["ShowGadget"]);
                ShowEventImg = bool.Parse(node["ShowEventImg"]);
                ShowFavImg = bool.Parse(node["ShowFavImg"]);
                // This writes the field, not the Style property. The property calls SkinEngine,
                // which does not exist until InitStyle runs.
                style = node["FormStyle"];
            }
            catch
            {
                // flag is false when the config is reloaded after the options dialog, so no
                // warning is shown there.
                if (flag)
                {
                    MessageBox.Show("配置文件读取错误，请检查文件是否损坏！\n系统将按照默认配置启动...", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Every call to LoadConfig starts a new weather query thread when ShowWeather is set,
            // including the call made after the options dialog.
            if (ShowWeather)
            {
                //若要显示天气则启动天气查询线程
                // The thread hands its status bar texts to this window's thread through Invoke,
                // which needs the window's handle even before the window is shown.
                if (!IsHandleCreated)
                {
                    CreateHandle();
                }
                // A new weather thread starts each time. A lookup that is still running is not
                // stopped and keeps writing to the same label.
                Thread t = new Thread(GetWeather);
                // Marked as a background thread, so a weather lookup still in progress does not
                // keep the process alive after the window closes.
                t.IsBackground = true;
                t.Start();
            }
            else
            {
                // Overwrites the designer text so the label reflects the loaded setting.
                tsslWeather.Text = "天气预报：关闭";
            }
            if (ShowAlarm)
            {
                timer.Enabled = true;
            }
            else
            {
                // Stopping the timer here also stops any pending alarm from firing, although
                // AlarmId is left as it is.
                timer.Enabled = false;
                tsslAlarm.Text = "闹钟：关闭";
            }
            if (ShowGadget)
            {
                //若要显示小工具，则启动小工具程序
                if (File.Exists("GadgetTray.exe"))
                {
                    // The program is started by a relative name, so it must sit in the current
                    // working folder. Each LoadConfig call with ShowGadget set starts another
                    // copy, including the reload after the options dialog.
                    System.Diagnostics.Process.Start("GadgetTray.exe");
                }
                else
                {
                    MessageBox.Show("GadgetTray.exe丢失，请重新安装本程序以修复!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void InitStyle()
        {
            SkinEngine = new SkinEngine(this, style);
            // The version is appended to the designer text, so this method must run only once per
            // form.
            tsslVersion.Text += Common.Version;
            // Right alignment puts the version and author links at the far end of the status bar,
            // after the weather and alarm labels.
            tsslAuthor.Alignment = ToolStripItemAlignment.Right;
            tsslVersion.Alignment = ToolStripItemAlignment.Right;
            // This overrides the month set in the designer, so the first LoadLunarDay fills the
            // current month.
            monthCalendar.ActiveMonth.Year = DateTime.Today.Year;
            monthCalendar.ActiveMonth.Month = DateTime.Today.Month;
            monthCalendar.Weekdays.BackColor1 = Color.FromArgb(52, 93, 136);
            // A Lunar built without a date supplies the toolbar label: the sexagenary year, the
            // zodiac animal, and the lunar month and day texts.
            Lunar lunar = new Lunar();
            tlblDateInfo.Text = lunar.LunarYearSexagenary + "年【" +
                lunar.LunarYearAnimal + "】 " + lunar.LunarMonthText +
                "月" + lunar.LunarDayText;
        }

        #endregion

        #region 日历操作函数

        /// <summary>
        /// 加载农历日程信息
        /// </summary>
        private void LoadLunarDay()
        {
            // Dates holds the items of the shown month only, so it is cleared before each reload.
            monthCalendar.Dates.Clear();
            int year = monthCalendar.ActiveMonth.Year;
            int month = monthCalendar.ActiveMonth.Month;
            // The number of items comes from GetMonthDays. For example, year 2024 and month 2
            // gives 29, so the loop creates 29 items.
            int day = GetMonthDays(year, month);
            for (int i = 1; i <= day; ++i)
            {
                DateItem dateInfo = new DateItem();
                dateInfo.Date = new DateTime(year, month, i);
                // Each day gets its own Lunar, because festivals and the lunar day text depend on
                // that exact date.
                Lunar lunar = new Lunar(dateInfo.Date);
                // A lunar festival wins over a solar one, and the lunar day text is used only when
                // neither exists.
                string fete = lunar.LunarFete(lunar.LunarMonth, lunar.LunarDay);
                if (fete == null)
                {
                    fete = lunar.Fete(month, i);
                }
                if (fete != null)
                {
                    // Festival names are capped at 5 characters so they fit in the day cell. A
                    // 7-character name keeps its first 5.
                    if (fete.Length > 5)
                    {
                        fete = fete.Substring(0, 5);
                    }
                    dateInfo.Text = fete;
                }
                else
                {
                    dateInfo.Text = lunar.LunarDayText;
                }
                // The string has no zero padding, as in "2024-3-5". It is parsed back to a date
                // and formatted as "2024-03-05" so it matches the dates stored in the tables.
                string str = year + "-" + month + "-" + i;
                // Only the newest record by CreateDate decides the icon. A favorite takes
                // precedence over schedules. When ShowFavImg is off, the day falls through to the
                // schedule check even if a favorite exists.
                string sql = "select Id from Favorite where ExcDate='" + DateTime.Parse(str).ToString("yyyy-MM-dd") + "' order by CreateDate desc limit 1";
                // A null result means there is no favorite on that day.
                object obj = SqlHelper.ExecuteScalar(sql);
                if (obj != null && ShowFavImg)
                {
                    dateInfo.Image = Resources.r_fav;
                }
                else
                {
                    sql = "select Type from Schedule where ShowDate='" + DateTime.Parse(str).ToString("yyyy-MM-dd") + "' order by CreateDate desc limit 1";
                    obj = SqlHelper.ExecuteScalar(sql);
                    if (obj != null && ShowEventImg)
                    {
                        // The schedule type is matched against the stored Chinese text. Any type
                        // not listed, including an empty one, gets the generic icon.
                        if (obj.ToString() == "公差")
                        {
                            dateInfo.Image = Resources.r_work;
                        }
                        else if (obj.ToString() == "个人")
                        {
                            dateInfo.Image = Resources.r_personal;
                        }
                        else if (obj.ToString() == "约会")
                        {
                            dateInfo.Image = Resources.r_date;
                        }
                        else
                        {
                            dateInfo.Image = Resources.r_other;
                        }
                    }
                }
                // Today gets its own background. This comparison works because both values are
                // dates at midnight.
                if (dateInfo.Date == DateTime.Today)
                {
                    dateInfo.BackColor1 = Color.FromArgb(157, 185, 230);
                    dateInfo.GradientMode = mcGradientMode.DiagonalLeft;
                }
                // Each day is added once. Dates was cleared at the top, so repeated reloads do not
                // pile up items.
                monthCalendar.AddDateInfo(dateInfo);
            }
        }

        /// <summary>
        /// 获取月日期数
        /// </summary>
        /// <param name="year">年,int类型</param>
        /// <param name="month">月,int类型</param>
        /// <returns>月日期数,int类型</returns>
        public int GetMonthDays(int year, int month)
        {
            // The two rows of MonthDays are shared by every call and are not copied, so the
            // returned array must not be written to.
            int[] day = null;
            // Gregorian leap rule: 2000 is leap (divisible by 400), 1900 is not (divisible by 100
            // but not 400), and 2024 is leap.
            if (year % 400 == 0 || (year % 4 == 0 && year % 100 != 0))
            {
                day = MonthDays[1];
            }
            else
            {
                day = MonthDays[0];
            }
            // month must be 1 to 12. Any other value throws IndexOutOfRangeException.
            return day[month - 1];
        }

        private void tbtnNextMonth_Click(object sender, EventArgs e)
        {
            // The day items are rebuilt after the month changes because they were made for the
            // previous month.
            ++monthCalendar.ActiveMonth.Month;
            LoadLunarDay();
        }

        private void tbtnPrevMonth_Click(object sender, EventArgs e)
        {
            --monthCalendar.ActiveMonth.Month;
            LoadLunarDay();
        }

        private void tbtnEventMgr_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the manager closes, so the refresh below sees its changes.
            new FrmEventMgr().ShowDialog();
            // The calendar icons and the list are reloaded after the dialog closes, because it may
            // have changed schedules.
            ReFreshData();
        }

        private void tbtnFavMgr_Click(object sender, EventArgs e)
        {
            new FrmFavMgr().ShowDialog();
            ReFreshData();
        }

        private void LoadSqlData()
        {
            // Only the six most recent visible schedules are listed. The Finished text is kept in
            // a hidden column because the context menu handlers read it to decide what they may
            // do.
            dgvEvent.Rows.Clear();
            // Filters on Show = 1, which is the flag cmsUnShow clears. A hidden schedule therefore
            // drops out of this list but still counts for the calendar icons and alarms.
            DataTable dt = SqlHelper.GetDataTable("select Id, Title, Finished from Schedule where Show = 1 order by CreateDate desc limit 6");
            Bitmap finishedImg;
            foreach (DataRow dr in dt.Rows)
            {
                // The flag is compared as text. Only the exact string "True" shows the finished
                // image, and anything else, including an empty value, shows the unfinished one.
                if (dr["Finished"].ToString() == "True")
                {
                    finishedImg = Resources.finished;
                }
                else
                {
                    finishedImg = Resources.unfinished;
                }
                // The column order must match the designer: hidden Id, status image, hidden
                // Finished, title. Other handlers read the Id from Cells[0].
                dgvEvent.Rows.Add(dr["Id"], finishedImg, dr["Finished"].ToString(), dr["Title"].ToString());
            }
            // The connection is closed after each load. Later calls on SqlHelper are expected to
            // reopen it.
            SqlHelper.Close();
        }

        #endregion

        #region 日程管理操作

        private void dgvEvent_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
            {
                // A right click selects the row under the mouse, so the context menu acts on that
                // row rather than the previously selected one.
                dgvEvent.Rows[e.RowIndex].Selected = true;
            }
            // e.X and e.Y are relative to the clicked cell. Adding the form's Left and Top gives
            // only an approximate screen position for placing the note window.
            eNoteX = e.X + Left;
            eNoteY = e.Y + Top;
        }

        private void dgvEvent_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Cells[0] is the hidden Id column filled by LoadSqlData.
            string id = dgvEvent.Rows[e.RowIndex].Cells[0].Value.ToString();
            // Opened without a modal dialog, so several notes can be open at once. The position
            // comes from the last CellMouseDown, which fires before the double click.
            new FrmNotepad(id, eNoteX, eNoteY).Show();
        }

        private void picAddNote_Click(object sender, EventArgs e)
        {
            // The detail form opens without a modal dialog and receives ReFreshData as a delegate.
            // The main form is not refreshed here when the form closes.
            new FrmEventDetail(new RefreshDataDgt(ReFreshData)).Show();
        }

        private void cmsView_Click(object sender, EventArgs e)
        {
            // Unlike the other menu handlers, an empty selection is ignored here without a
            // message.
            if (dgvEvent.SelectedRows.Count == 0)
            {
                return;
            }
            string id = dgvEvent.SelectedRows[0].Cells[0].Value.ToString();
            new FrmNotepad(id, eNoteX, eNoteY).Show();
        }

        private void cmsFinish_Click(object sender, EventArgs e)
        {
            if (dgvEvent.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要完成的日程!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An already finished schedule is left as it is, and no message is shown.
            if (dgvEvent.SelectedRows[0].Cells["Finished"].Value.ToString() == "True")
            {
                return;
            }
            // The Id comes from the hidden first cell and is placed straight into the statement
            // text.
            string sql = "update Schedule set Finished=1 where Id=" + dgvEvent.SelectedRows[0].Cells[0].Value.ToString();
            try
            {
                SqlHelper.ExecuteNonQuery(sql);
                // The reload refreshes the hidden Finished cell too, which cmsEvent_Opening and
                // these handlers read next time.
                ReFreshData();
            }
            catch
            {
                MessageBox.Show("数据库操作失败!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsModify_Click(object sender, EventArgs e)
        {
            if (dgvEvent.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要修改的日程!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // This handler does not call ReFreshData after the dialog. It only hands ReFreshData
            // to the dialog as a delegate.
            new FrmEventDetail(dgvEvent.SelectedRows[0].Cells[0].Value.ToString(), new RefreshDataDgt(ReFreshData)).ShowDialog();
        }

        private void cmsDelete_Click(object sender, EventArgs e)
        {
            // The confirmation is asked before the selection check. With no row selected, the user
            // confirms first and then sees the warning.
            if (MessageBox.Show("您确定要删除吗?", "小小桌面日历提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            if (dgvEvent.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要删除的日程!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string sql = "delete from Schedule where Id=" + dgvEvent.SelectedRows[0].Cells[0].Value.ToString();
            try
            {
                SqlHelper.ExecuteNonQuery(sql);
                MessageBox.Show("日程删除成功!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ReFreshData();
            }
            catch
            {
                MessageBox.Show("数据库操作失败!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsUnFinish_Click(object sender, EventArgs e)
        {
            if (dgvEvent.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要未完成的日程!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only a finished schedule can be reset, so any other value returns quietly.
            if (dgvEvent.SelectedRows[0].Cells["Finished"].Value.ToString() != "True")
            {
                return;
            }
            string sql = "update Schedule set Finished=0 where Id=" + dgvEvent.SelectedRows[0].Cells[0].Value.ToString();
            try
            {
                SqlHelper.ExecuteNonQuery(sql);
                ReFreshData();
            }
            catch
            {
                MessageBox.Show("数据库操作失败!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsUnShow_Click(object sender, EventArgs e)
        {
            if (dgvEvent.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要不显示的日程!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only Show is cleared. The record stays in the database and still affects the month
            // icons and today's alarms.
            string sql = "update Schedule set Show=0 where Id=" + dgvEvent.SelectedRows[0].Cells[0].Value.ToString();
            try
            {
                SqlHelper.ExecuteNonQuery(sql);
                ReFreshData();
            }
            catch
            {
                MessageBox.Show("数据库操作失败!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmsEvent_Opening(object sender, CancelEventArgs e)
        {
            // With no selection, both items keep the enabled state they had the last time the menu
            // opened.
            if (dgvEvent.SelectedRows.Count == 0)
            {
                return;
            }
            // The two items are enabled in opposite states from the hidden flag, so only the
            // change that makes sense for the row can be chosen.
            if (dgvEvent.SelectedRows[0].Cells["Finished"].Value.ToString() == "True")
            {
                this.cmsFinish.Enabled = false;
                this.cmsUnFinish.Enabled = true;
            }
            else
            {
                this.cmsFinish.Enabled = true;
                this.cmsUnFinish.Enabled = false;
            }
        }

        #endregion

        #region 天气预报系统

        /// <summary>
        /// 获取本地天气信息函数
        /// It runs on the weather thread, so the status bar is changed only through Invoke, on the
        /// window's own thread.
        /// </summary>
        private void GetWeather()
        {
            // Invoke waits until the window's thread has run the delegate, so each status text
            // appears in order before the lookup goes on.
            Invoke((MethodInvoker)delegate { tsslWeather.Text = "正在查询当前城市..."; });
            try
            {
                string localCity = Spider.GetLocalCity();
                if (localCity == null)
                {
                    Invoke((MethodInvoker)delegate { tsslWeather.Text = "查询当前城市信息失败！请检查网络连接..."; });
                    return;
                }
                // Shows the found city while the forecast is still being fetched.
                Invoke((MethodInvoker)delegate { tsslWeather.Text = "城市：" + localCity + " | " + "正在查询天气信息..."; });
                City tmpCity = City.GetCityByName(Spider.GetLocalCity());
                // Any failure in this chain, such as a city that is not found or a network error,
                // is handled by the catch below, which shows the failure text.
                Weather[] weatherList = Spider.GetWeather(tmpCity.Code, tmpCity.Name, 2);

                // An exception thrown inside this delegate, for example from Substring on a
                // temperature shorter than two characters, is rethrown by Invoke on this thread
                // and reaches the same catch.
                Invoke((MethodInvoker)delegate
                {
                    // When the daytime text is a single space, the night forecast is shown
                    // instead. Its temperature range runs from tonight to tomorrow's daytime,
                    // which is why two days are requested.
                    if (weatherList[0].WeatherInfoDay != " ")
                    {
                        tsslWeather.Text = "城市：" + localCity + " | " + "天气：" + weatherList[0].WeatherInfoDay;
                        tsslWeather.Image = weatherList[0].WeatherInfoDayImage;
                        string strWindInfo = "";
                        // The first two characters of each temperature string are dropped before
                        // the two values are joined with "~".
                        string temperature = weatherList[0].TemperatureDay.Substring(2) + "~" + weatherList[0].TemperatureNight.Substring(2);
                        // The wind part is added to the tooltip only when there is wind text.
                        if (weatherList[0].WindDay.Trim() != "")
                        {
                            strWindInfo = "|" + weatherList[0].WindDay;
                        }
                        tsslWeather.ToolTipText = localCity + "：" + weatherList[0].WeatherInfoDay + " | " + temperature + strWindInfo;
                    }
                    else
                    {
                        tsslWeather.Text = "城市：" + localCity + " | " + "天气：" + weatherList[0].WeatherInfoNight;
                        tsslWeather.Image = weatherList[0].WeatherInfoNightImage;
                        string strWindInfo = "";
                        // The night branch needs the second day, weatherList[1], for the upper end
                        // of the temperature range.
                        string temperature = weatherList[0].TemperatureNight.Substring(2) + "~" + weatherList[1].TemperatureDay.Substring(2);
                        if (weatherList[0].WindNight.Trim() != "")
                        {
                            strWindInfo = "|" + weatherList[0].WindNight;
                        }
                        tsslWeather.ToolTipText = localCity + "：" + weatherList[0].WeatherInfoNight + " | " + temperature + strWindInfo;
                    }
                });
            }
            catch
            {
                Invoke((MethodInvoker)delegate { tsslWeather.Text = "查询天气失败!请检查网络连接..."; });
            }
        }

        #endregion

        #region 版本管理系统

        private void tsslVersion_Click(object sender, EventArgs e)
        {
            // Both status bar links open the same address with the shell's default handler.
            System.Diagnostics.Process.Start("http://author.example");
        }

        private void tsslAuthor_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://author.example");
        }

        #endregion

        #region 工具箱

        private void LoadToolBoxImage()
        {
            // The plain images are set in code, not in the designer, and ToolBox_MouseLeave
            // restores these same resources.
            picComputer.Image = Resource.Properties.Resources.Computer;
            picControl.Image = Resource.Properties.Resources.Control;
            picDefrag.Image = Resource.Properties.Resources.Defrag;
            picIE.Image = Resource.Properties.Resources.IE;
            picTask.Image = Resource.Properties.Resources.Task;
            picUpdate.Image = Resource.Properties.Resources.Update;
            // Called only from the constructor, which keeps each handler attached once.
            InitToolBoxEvent();
        }

        /// <summary>
        /// The action is chosen by control Name, so renaming a PictureBox in the designer silently
        /// disables its shortcut.
        /// </summary>
        private void ToolBox_Click(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            // Each known name starts one program or address through the shell. Any other name does
            // nothing.
            switch (pic.Name)
            {
                case "picComputer":
                    System.Diagnostics.Process.Start("explorer.exe", "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}");
                    break;
                case "picControl":
                    System.Diagnostics.Process.Start("RunDLL32.exe", "shell32.dll,Control_RunDLL");
                    break;
                case "picDefrag":
                    System.Diagnostics.Process.Start("dfrgui.exe");
                    break;
                case "picIE":
                    System.Diagnostics.Process.Start("about:Tabs");
                    break;
                case "picTask":
                    System.Diagnostics.Process.Start("taskmgr.exe");
                    break;
                case "picUpdate":
                    System.Diagnostics.Process.Start("http://www.update.microsoft.com/");
                    break;
            }
        }

        /// <summary>
        /// Names prefixed with an underscore are the hover images, and MouseLeave restores the
        /// plain ones. A control not listed here gets its image cleared.
        /// </summary>
        private void ToolBox_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            Image img = null;
            switch (pic.Name)
            {
                case "picComputer":
                    img = Resource.Properties.Resources._Computer;
                    break;
                case "picControl":
                    img = Resource.Properties.Resources._Control;
                    break;
                case "picDefrag":
                    img = Resource.Properties.Resources._Defrag;
                    break;
                case "picIE":
                    img = Resource.Properties.Resources._IE;
                    break;
                case "picTask":
                    img = Resource.Properties.Resources._Task;
                    break;
                case "picUpdate":
                    img = Resource.Properties.Resources._Update;
                    break;
            }
            pic.Image = img;
        }

        private void ToolBox_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            Image img = null;
            // The same six names as in ToolBox_MouseEnter, mapped back to the plain images set by
            // LoadToolBoxImage.
            switch (pic.Name)
            {
                case "picComputer":
                    img = Resource.Properties.Resources.Computer;
                    break;
                case "picControl":
                    img = Resource.Properties.Resources.Control;
                    break;
                case "picDefrag":
                    img = Resource.Properties.Resources.Defrag;
                    break;
                case "picIE":
                    img = Resource.Properties.Resources.IE;
                    break;
                case "picTask":
                    img = Resource.Properties.Resources.Task;
                    break;
                case "picUpdate":
                    img = Resource.Properties.Resources.Update;
                    break;
            }
            pic.Image = img;
        }

        /// <summary>
        /// The handlers are attached here rather than in the designer. Calling this twice would run
        /// each shortcut twice per click.
        /// </summary>
        private void InitToolBoxEvent()
        {
            picComputer.MouseEnter += new EventHandler(ToolBox_MouseEnter);
            picControl.MouseEnter += new EventHandler(ToolBox_MouseEnter);
            picDefrag.MouseEnter += new EventHandler(ToolBox_MouseEnter);
            picIE.MouseEnter += new EventHandler(ToolBox_MouseEnter);
            picTask.MouseEnter += new EventHandler(ToolBox_MouseEnter);
            picUpdate.MouseEnter += new EventHandler(ToolBox_MouseEnter);

            picComputer.MouseLeave += new EventHandler(ToolBox_MouseLeave);
            picControl.MouseLeave += new EventHandler(ToolBox_MouseLeave);
            picDefrag.MouseLeave += new EventHandler(ToolBox_MouseLeave);
            picIE.MouseLeave += new EventHandler(ToolBox_MouseLeave);
            picTask.MouseLeave += new EventHandler(ToolBox_MouseLeave);
            picUpdate.MouseLeave += new EventHandler(ToolBox_MouseLeave);

            picComputer.Click += new EventHandler(ToolBox_Click);
            picControl.Click += new EventHandler(ToolBox_Click);
            picDefrag.Click += new EventHandler(ToolBox_Click);
            picIE.Click += new EventHandler(ToolBox_Click);
            picTask.Click += new EventHandler(ToolBox_Click);
            picUpdate.Click += new EventHandler(ToolBox_Click);
        }

        #endregion

        #region 菜单控制

        private void mnuStatusBar_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked when Click fires, so the status bar follows
            // the new check state.
            statusStrip.Visible = mnuStatusBar.Checked;
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            new FrmAbout().ShowDialog();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves the skin and ends the application.
            this.Close();
        }

        private void mnuToolBar_Click(object sender, EventArgs e)
        {
            toolStrip.Visible = mnuToolBar.Checked;
        }

        private void mnuOption_Click(object sender, EventArgs e)
        {
            // The options dialog is modal and writes its settings to the config file itself, so
            // LoadConfig below reads the new values.
            new FrmOption().ShowDialog();
            // The config is reread without a warning, then the data is refreshed so the changed
            // display options take effect.
            LoadConfig(false);
            ReFreshData();
        }

        private void mnuIndex_Click(object sender, EventArgs e)
        {
            // Each address or mail target comes from Common and is opened by the shell's default
            // handler.
            System.Diagnostics.Process.Start(Common.IndexUrl);
        }

        private void mnuUpdate_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Common.UpdateUrl);
        }

        private void mnuFeedBack_Click(object sender, EventArgs e)
        {
            new FrmFeedBack().ShowDialog();
        }

        private void mnuTellMe_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("mailto:" + Common.EmailAddress);
        }

        private void mnuBackupDataBase_Click(object sender, EventArgs e)
        {
            // Checks for the file that is actually in use, which may be the working-folder
            // fallback.
            if (!File.Exists(Common.DataBase))
            {
                MessageBox.Show("数据库文件已丢失!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SaveFileDialog saveDialog = new SaveFileDialog();
            // The dialog starts in the program folder. The ".db" filter only shapes the suggested
            // name, because the copy below always adds ".bak".
            saveDialog.InitialDirectory = Application.StartupPath;
            saveDialog.Filter = "小小桌面日历数据库文件|*.db";
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // ".bak" is appended to the chosen name, and an existing file is overwritten. For
                // example, choosing "my.db" writes "my.db.bak".
                File.Copy(Common.DataBase, saveDialog.FileName + ".bak", true);
                MessageBox.Show("数据库备份成功!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void mnuEmerald_Click(object sender, EventArgs e)
        {
            // Clicking a skin item applies it at once through the Style setter, and the choice is
            // saved only on closing.
            Style = "Emerald";
        }

        private void mnuCalmness_Click(object sender, EventArgs e)
        {
            Style = "Calmness";
        }

        #endregion

        #region 闹钟

        private void timer_Tick(object sender, EventArgs e)
        {
            // The tick works as a small state machine. While AlarmId is null it looks for the next
            // alarm; once an alarm is chosen it waits until AlarmTime passes.
            if (AlarmId == null)  //查询随后的闹钟
            {
                // Finds today's schedule whose alarm is the next one ahead. AlarmTime holds
                // ToShortTimeString text such as "9:05", which does not sort as text ("9:05" comes
                // after "10:00"), so each time is parsed and the earliest one still ahead is taken.
                string sql = "select Id, AlarmTime from Schedule where ShowDate='" + DateTime.Today.ToString("yyyy-MM-dd") + "' and AlarmTime<>''";
                object obj = null;
                // DateTime.MaxValue is a start value that any real time beats, so the first alarm
                // found that is still ahead becomes the candidate.
                DateTime next = DateTime.MaxValue;
                foreach (DataRow dr in SqlHelper.GetDataTable(sql).Rows)
                {
                    DateTime time = DateTime.Parse(dr["AlarmTime"].ToString());
                    // Only times strictly after now qualify. An alarm that is due this very second
                    // is skipped once the tick has passed it.
                    if (time > DateTime.Now && time < next)
                    {
                        next = time;
                        obj = dr["Id"];
                    }
                }
                // With no alarm left today the timer stops. ReFreshData turns it on again after
                // schedules are edited, so a newly added alarm is still found.
                if (obj == null)
                {
                    tsslAlarm.Text = "闹钟：空闲";
                    AlarmId = null;
                    timer.Enabled = false;
                    return;
                }
                AlarmId = obj.ToString();
                // The chosen row is read again by Id to get its title and alarm time. Column 0 is
                // the title and column 1 the time, in the order of this select.
                sql = "select Title, AlarmTime from Schedule where id=" + AlarmId;
                DataTable dt = SqlHelper.GetDataTable(sql);
                AlarmTime = DateTime.Parse(dt.Rows[0][1].ToString());
                AlarmTitle = dt.Rows[0][0].ToString();
                // The title is cut so the status bar stays short. For example, a 10-character
                // title becomes its first 8 characters followed by "...".
                if (AlarmTitle.Length > 8)
                {
                    AlarmTitle = AlarmTitle.Substring(0, 8) + "...";
                }
            }
            else
            {
                // Checked each second. A due alarm shows at most one second late, while the timer
                // runs.
                if (DateTime.Now >= AlarmTime)  //闹钟时间到，弹出提示信息
                {
                    string sql = "select Title, Content from Schedule where id=" + AlarmId;
                    // AlarmId is cleared before the modal box opens. Ticks that arrive while the
                    // box is open then look for the next alarm instead of showing this one again,
                    // because its time is no longer later than now.
                    AlarmId = null;
                    DataTable dt = SqlHelper.GetDataTable(sql);
                    DataRow dr = dt.Rows[0];
                    // The box is modal, but the timer keeps ticking while it is open, because
                    // WinForms timers are served by the box's message loop.
                    MessageBox.Show("时间到啦!~\n事件：" + dr["Title"] + "\n内容：" + dr["Content"], "小小桌面日历-日程提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Redrawn every tick while waiting, so the label keeps showing the pending
                    // alarm after other code changes it.
                    tsslAlarm.Text = "闹钟：" + AlarmTime.ToShortTimeString() + " | " + AlarmTitle;
                }
            }
        }

        private void tsslAlarm_Click(object sender, EventArgs e)
        {
            // Opens the pending alarm's schedule only while an alarm is chosen. In the idle state
            // AlarmId is null and a click does nothing.
            if (ShowAlarm && AlarmId != null)
            {
                new FrmNotepad(AlarmId).Show();
            }
        }

        /// <summary>
        /// The alarm timer is turned on again, and the next alarm looked up anew, so that
        /// schedules added, changed or deleted in a dialog or the list's menu get their alarms.
        /// </summary>
        private void ReFreshData()
        {
            // The month items are rebuilt first, then the list. Clearing AlarmId makes the next
            // tick search again, which is how edits reach the alarm.
            LoadLunarDay();
            LoadSqlData();
            AlarmId = null;
            if (ShowAlarm)
            {
                timer.Enabled = true;
            }
        }

        #endregion

        /// <summary>
        /// Only the skin choice is written back here. The other settings are saved by the options
        /// dialog.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit below raises this event again; Mono's Exit has no guard against
            // that, so the second call returns at once.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }
            // After the database is closed, only the skin is saved. Application.Exit then closes
            // every other open window, such as notes and detail forms, and ends the message loop.
            SqlHelper.Close();
            XmlAccess xmlAccess = new XmlAccess(Common.ConfigPath);
            xmlAccess.UpdateNode("UserInfo/Config/FormStyle", style);
            xmlAccess.SaveXml();
            Application.Exit();
        }

        private void monthCalendar_DayDoubleClick(object sender, DayClickEventArgs e)
        {
            // Only days with an icon open a dialog. The lookup uses the same precedence as
            // LoadLunarDay: the newest favorite first, then the newest schedule.
            int index = monthCalendar.Dates.IndexOf(DateTime.Parse(e.Date));
            if (index == -1)
            {
                return;
            }
            DateItem date = monthCalendar.Dates[index];
            if (date.Image == null)
            {
                return;
            }
            string sql = "select Id from Favorite where ExcDate='" + DateTime.Parse(e.Date).ToString("yyyy-MM-dd") + "' order by CreateDate desc limit 1";
            object obj = SqlHelper.ExecuteScalar(sql);
            if (obj != null)
            {
                // The favorite query here does not check ShowFavImg. So when favorite icons are
                // off, a day that shows a schedule icon but also has a favorite opens the favorite
                // dialog.
                new FrmFavDetail(new RefreshDataDgt(ReFreshData), obj.ToString()).ShowDialog();
            }
            else
            {
                sql = "select Id from Schedule where ShowDate='" + DateTime.Parse(e.Date).ToString("yyyy-MM-dd") + "' order by CreateDate desc limit 1";
                obj = SqlHelper.ExecuteScalar(sql);
                // Reaching this branch means the day shows an icon but no favorite exists, so a
                // schedule for that date was found when the icon was set.
                new FrmEventDetail(obj.ToString(), new RefreshDataDgt(ReFreshData)).ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container releases the timer and context menu it owns. The other
            // controls are released by base.Dispose as children of the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control, and attaches all handlers except the toolbox ones,
        /// which InitToolBoxEvent adds. The designer month and the labels' texts are placeholders
        /// that InitStyle and LoadConfig overwrite at startup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            this.menuStrip = new MenuStrip();
            this.mnuFile = new ToolStripMenuItem();
            this.mnuBackupDataBase = new ToolStripMenuItem();
            this.mnuExit = new ToolStripMenuItem();
            this.mnuView = new ToolStripMenuItem();
            this.mnuStatusBar = new ToolStripMenuItem();
            this.mnuToolBar = new ToolStripMenuItem();
            this.mnuSetting = new ToolStripMenuItem();
            this.mnuOption = new ToolStripMenuItem();
            this.mnuHelp = new ToolStripMenuItem();
            this.mnuFeedBack = new ToolStripMenuItem();
            this.mnuTellMe = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.mnuIndex = new ToolStripMenuItem();
            this.mnuUpdate = new ToolStripMenuItem();
            this.mnuAbout = new ToolStripMenuItem();
            this.monthCalendar = new Pabo.Calendar.MonthCalendar();
            this.splitter = new Splitter();
            this.toolStrip = new ToolStrip();
            this.tbtnNextMonth = new ToolStripButton();
            this.tbtnPrevMonth = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tbtnEventMgr = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tbtnFavMgr = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tlblDateInfo = new ToolStripLabel();
            this.dgvEvent = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column = new DataGridViewImageColumn();
            this.Finished = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.cmsEvent = new ContextMenuStrip(this.components);
            this.cmsView = new ToolStripMenuItem();
            this.cmsUnShow = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.cmsFinish = new ToolStripMenuItem();
            this.cmsUnFinish = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.cmsModify = new ToolStripMenuItem();
            this.cmsDelete = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.tsslWeather = new ToolStripStatusLabel();
            this.tsslAlarm = new ToolStripStatusLabel();
            this.tsslVersion = new ToolStripStatusLabel();
            this.tsslAuthor = new ToolStripStatusLabel();
            this.picAddNote = new PictureBox();
            this.lblCalender = new Label();
            this.picTask = new PictureBox();
            this.picDefrag = new PictureBox();
            this.picUpdate = new PictureBox();
            this.picIE = new PictureBox();
            this.picControl = new PictureBox();
            this.picComputer = new PictureBox();
            this.lblToolBox = new Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.mnuStyle = new ToolStripMenuItem();
            this.mnuCalmness = new ToolStripMenuItem();
            this.mnuEmerald = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((ISupportInitialize)(this.dgvEvent)).BeginInit();
            this.cmsEvent.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((ISupportInitialize)(this.picAddNote)).BeginInit();
            ((ISupportInitialize)(this.picTask)).BeginInit();
            ((ISupportInitialize)(this.picDefrag)).BeginInit();
            ((ISupportInitialize)(this.picUpdate)).BeginInit();
            ((ISupportInitialize)(this.picIE)).BeginInit();
            ((ISupportInitialize)(this.picControl)).BeginInit();
            ((ISupportInitialize)(this.picComputer)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuSetting,
            this.mnuHelp});
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new Size(529, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuBackupDataBase,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new Size(57, 20);
            this.mnuFile.Text = "文件(&F)";
            // 
            // mnuBackupDataBase
            // 
            this.mnuBackupDataBase.Name = "mnuBackupDataBase";
            this.mnuBackupDataBase.Size = new Size(134, 22);
            this.mnuBackupDataBase.Text = "备份数据库";
            this.mnuBackupDataBase.Click += new EventHandler(this.mnuBackupDataBase_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new Size(134, 22);
            this.mnuExit.Text = "退出";
            this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuStatusBar,
            this.mnuToolBar,
            this.mnuStyle});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new Size(58, 20);
            this.mnuView.Text = "界面(&V)";
            // 
            // mnuStatusBar
            // 
            this.mnuStatusBar.Checked = true;
            this.mnuStatusBar.CheckOnClick = true;
            this.mnuStatusBar.CheckState = CheckState.Checked;
            this.mnuStatusBar.Name = "mnuStatusBar";
            this.mnuStatusBar.Size = new Size(152, 22);
            this.mnuStatusBar.Text = "状态栏";
            this.mnuStatusBar.Click += new EventHandler(this.mnuStatusBar_Click);
            // 
            // mnuToolBar
            // 
            this.mnuToolBar.Checked = true;
            this.mnuToolBar.CheckOnClick = true;
            this.mnuToolBar.CheckState = CheckState.Checked;
            this.mnuToolBar.Name = "mnuToolBar";
            this.mnuToolBar.Size = new Size(152, 22);
            this.mnuToolBar.Text = "工具栏";
            this.mnuToolBar.Click += new EventHandler(this.mnuToolBar_Click);
            // 
            // mnuSetting
            // 
            this.mnuSetting.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuOption});
            this.mnuSetting.Name = "mnuSetting";
            this.mnuSetting.Size = new Size(57, 20);
            this.mnuSetting.Text = "设置(&S)";
            // 
            // mnuOption
            // 
            this.mnuOption.Name = "mnuOption";
            this.mnuOption.Size = new Size(98, 22);
            this.mnuOption.Text = "选项";
            this.mnuOption.Click += new EventHandler(this.mnuOption_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuFeedBack,
            this.mnuTellMe,
            this.toolStripMenuItem3,
            this.mnuIndex,
            this.mnuUpdate,
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new Size(60, 20);
            this.mnuHelp.Text = "帮助(&H)";
            // 
            // mnuFeedBack
            // 
            this.mnuFeedBack.Name = "mnuFeedBack";
            this.mnuFeedBack.Size = new Size(98, 22);
            this.mnuFeedBack.Text = "反馈";
            this.mnuFeedBack.Click += new EventHandler(this.mnuFeedBack_Click);
            // 
            // mnuTellMe
            // 
            this.mnuTellMe.Name = "mnuTellMe";
            this.mnuTellMe.Size = new Size(98, 22);
            this.mnuTellMe.Text = "联系";
            this.mnuTellMe.Click += new EventHandler(this.mnuTellMe_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(95, 6);
            // 
            // mnuIndex
            // 
            this.mnuIndex.Name = "mnuIndex";
            this.mnuIndex.Size = new Size(98, 22);
            this.mnuIndex.Text = "主页";
            this.mnuIndex.Click += new EventHandler(this.mnuIndex_Click);
            // 
            // mnuUpdate
            // 
            this.mnuUpdate.Name = "mnuUpdate";
            this.mnuUpdate.Size = new Size(98, 22);
            this.mnuUpdate.Text = "更新";
            this.mnuUpdate.Click += new EventHandler(this.mnuUpdate_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new Size(98, 22);
            this.mnuAbout.Text = "关于";
            this.mnuAbout.Click += new EventHandler(this.mnuAbout_Click);
            // 
            // monthCalendar
            // 
            this.monthCalendar.ActiveMonth.Month = 2;
            this.monthCalendar.ActiveMonth.Year = 2010;
            this.monthCalendar.BorderColor = Color.Transparent;
            this.monthCalendar.BorderStyle = ButtonBorderStyle.None;
            this.monthCalendar.Culture = new CultureInfo("zh-CN");
            this.monthCalendar.Footer.Align = mcTextAlign.Right;
            this.monthCalendar.Footer.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.monthCalendar.Header.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.monthCalendar.Header.TextColor = Color.White;
            this.monthCalendar.ImageList = null;
            this.monthCalendar.Location = new Point(108, 58);
            this.monthCalendar.MaxDate = new DateTime(2020, 2, 21, 19, 26, 22, 502);
            this.monthCalendar.MinDate = new DateTime(2000, 2, 21, 19, 26, 22, 502);
            this.monthCalendar.Month.BackgroundImage = null;
            this.monthCalendar.Month.DateFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.monthCalendar.Month.TextFont = new Font("宋体", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.SelectionMode = mcSelectionMode.One;
            this.monthCalendar.SelectTrailingDates = false;
            this.monthCalendar.ShowHeader = false;
            this.monthCalendar.ShowToday = false;
            this.monthCalendar.Size = new Size(415, 314);
            this.monthCalendar.TabIndex = 3;
            this.monthCalendar.Weekdays.BackColor1 = SystemColors.Control;
            this.monthCalendar.Weekdays.BorderColor = SystemColors.ActiveCaption;
            this.monthCalendar.Weekdays.Font = new Font("微软雅黑", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.monthCalendar.Weekdays.GradientMode = mcGradientMode.Vertical;
            this.monthCalendar.Weekdays.TextColor = SystemColors.InactiveCaptionText;
            this.monthCalendar.Weeknumbers.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.monthCalendar.DayDoubleClick += new DayClickEventHandler(this.monthCalendar_DayDoubleClick);
            // 
            // splitter
            // 
            this.splitter.BorderStyle = BorderStyle.FixedSingle;
            this.splitter.Cursor = Cursors.Default;
            this.splitter.Location = new Point(0, 24);
            this.splitter.Name = "splitter";
            this.splitter.Size = new Size(105, 326);
            this.splitter.TabIndex = 4;
            this.splitter.TabStop = false;
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new Size(24, 24);
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.tbtnNextMonth,
            this.tbtnPrevMonth,
            this.toolStripSeparator1,
            this.tbtnEventMgr,
            this.toolStripSeparator2,
            this.tbtnFavMgr,
            this.toolStripSeparator3,
            this.tlblDateInfo});
            this.toolStrip.Location = new Point(105, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(424, 31);
            this.toolStrip.TabIndex = 5;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tbtnNextMonth
            // 
            this.tbtnNextMonth.Image = Resources.Redo;
            this.tbtnNextMonth.ImageTransparentColor = Color.Magenta;
            this.tbtnNextMonth.Name = "tbtnNextMonth";
            this.tbtnNextMonth.Size = new Size(59, 28);
            this.tbtnNextMonth.Text = "下月";
            this.tbtnNextMonth.Click += new EventHandler(this.tbtnNextMonth_Click);
            // 
            // tbtnPrevMonth
            // 
            this.tbtnPrevMonth.Image = Resources.Undo;
            this.tbtnPrevMonth.ImageTransparentColor = Color.Magenta;
            this.tbtnPrevMonth.Name = "tbtnPrevMonth";
            this.tbtnPrevMonth.Size = new Size(59, 28);
            this.tbtnPrevMonth.Text = "上月";
            this.tbtnPrevMonth.Click += new EventHandler(this.tbtnPrevMonth_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 31);
            // 
            // tbtnEventMgr
            // 
            this.tbtnEventMgr.Image = Resources.Calendar;
            this.tbtnEventMgr.ImageTransparentColor = Color.Magenta;
            this.tbtnEventMgr.Name = "tbtnEventMgr";
            this.tbtnEventMgr.Size = new Size(59, 28);
            this.tbtnEventMgr.Text = "日程";
            this.tbtnEventMgr.Click += new EventHandler(this.tbtnEventMgr_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 31);
            // 
            // tbtnFavMgr
            // 
            this.tbtnFavMgr.Image = Resources.Favorite;
            this.tbtnFavMgr.ImageTransparentColor = Color.Magenta;
            this.tbtnFavMgr.Name = "tbtnFavMgr";
            this.tbtnFavMgr.Size = new Size(71, 28);
            this.tbtnFavMgr.Text = "纪念日";
            this.tbtnFavMgr.Click += new EventHandler(this.tbtnFavMgr_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 31);
            // 
            // tlblDateInfo
            // 
            this.tlblDateInfo.Name = "tlblDateInfo";
            this.tlblDateInfo.Size = new Size(43, 28);
            this.tlblDateInfo.Text = "2010年";
            // 
            // dgvEvent
            // 
            this.dgvEvent.AllowUserToAddRows = false;
            this.dgvEvent.BackgroundColor = SystemColors.Control;
            cellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellStyle1.BackColor = SystemColors.Control;
            cellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle1.ForeColor = SystemColors.WindowText;
            cellStyle1.SelectionBackColor = SystemColors.Highlight;
            cellStyle1.SelectionForeColor = SystemColors.HighlightText;
            cellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvEvent.ColumnHeadersDefaultCellStyle = cellStyle1;
            this.dgvEvent.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEvent.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column,
            this.Finished,
            this.Column2});
            this.dgvEvent.ContextMenuStrip = this.cmsEvent;
            this.dgvEvent.Location = new Point(2, 50);
            this.dgvEvent.MultiSelect = false;
            this.dgvEvent.Name = "dgvEvent";
            this.dgvEvent.ReadOnly = true;
            this.dgvEvent.RowHeadersVisible = false;
            this.dgvEvent.RowHeadersWidth = 10;
            this.dgvEvent.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvEvent.RowTemplate.Height = 23;
            this.dgvEvent.ScrollBars = ScrollBars.None;
            this.dgvEvent.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvEvent.Size = new Size(100, 140);
            this.dgvEvent.TabIndex = 22;
            this.dgvEvent.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvEvent_CellDoubleClick);
            this.dgvEvent.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvEvent_CellMouseDown);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Id";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column
            // 
            this.Column.HeaderText = "状";
            this.Column.Name = "Column";
            this.Column.ReadOnly = true;
            this.Column.Width = 20;
            // 
            // Finished
            // 
            this.Finished.HeaderText = "完成";
            this.Finished.Name = "Finished";
            this.Finished.ReadOnly = true;
            this.Finished.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "标题";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // cmsEvent
            // 
            this.cmsEvent.Items.AddRange(new ToolStripItem[] {
            this.cmsView,
            this.cmsUnShow,
            this.toolStripMenuItem1,
            this.cmsFinish,
            this.cmsUnFinish,
            this.toolStripMenuItem2,
            this.cmsModify,
            this.cmsDelete});
            this.cmsEvent.Name = "cmsEvent";
            this.cmsEvent.Size = new Size(111, 148);
            this.cmsEvent.Opening += new CancelEventHandler(this.cmsEvent_Opening);
            // 
            // cmsView
            // 
            this.cmsView.Name = "cmsView";
            this.cmsView.Size = new Size(110, 22);
            this.cmsView.Text = "查看";
            this.cmsView.Click += new EventHandler(this.cmsView_Click);
            // 
            // cmsUnShow
            // 
            this.cmsUnShow.Name = "cmsUnShow";
            this.cmsUnShow.Size = new Size(110, 22);
            this.cmsUnShow.Text = "不显示";
            this.cmsUnShow.Click += new EventHandler(this.cmsUnShow_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(107, 6);
            // 
            // cmsFinish
            // 
            this.cmsFinish.Name = "cmsFinish";
            this.cmsFinish.Size = new Size(110, 22);
            this.cmsFinish.Text = "完成";
            this.cmsFinish.Click += new EventHandler(this.cmsFinish_Click);
            // 
            // cmsUnFinish
            // 
            this.cmsUnFinish.Name = "cmsUnFinish";
            this.cmsUnFinish.Size = new Size(110, 22);
            this.cmsUnFinish.Text = "未完成";
            this.cmsUnFinish.Click += new EventHandler(this.cmsUnFinish_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(107, 6);
            // 
            // cmsModify
            // 
            this.cmsModify.Name = "cmsModify";
            this.cmsModify.Size = new Size(110, 22);
            this.cmsModify.Text = "修改";
            this.cmsModify.Click += new EventHandler(this.cmsModify_Click);
            // 
            // cmsDelete
            // 
            this.cmsDelete.Name = "cmsDelete";
            this.cmsDelete.Size = new Size(110, 22);
            this.cmsDelete.Text = "删除";
            this.cmsDelete.Click += new EventHandler(this.cmsDelete_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.tsslWeather,
            this.tsslAlarm,
            this.tsslVersion,
            this.tsslAuthor});
            this.statusStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip.Location = new Point(0, 350);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RightToLeft = RightToLeft.No;
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new Size(529, 22);
            this.statusStrip.TabIndex = 24;
            this.statusStrip.Text = "statusStrip";
            // 
            // tsslWeather
            // 
            this.tsslWeather.Name = "tsslWeather";
            this.tsslWeather.Size = new Size(91, 17);
            this.tsslWeather.Text = "显示天气：关闭";
            this.tsslWeather.TextImageRelation = TextImageRelation.TextBeforeImage;
            // 
            // tsslAlarm
            // 
            this.tsslAlarm.Margin = new Padding(10, 3, 0, 2);
            this.tsslAlarm.Name = "tsslAlarm";
            this.tsslAlarm.Size = new Size(91, 17);
            this.tsslAlarm.Text = "显示闹钟：关闭";
            this.tsslAlarm.Click += new EventHandler(this.tsslAlarm_Click);
            // 
            // tsslVersion
            // 
            this.tsslVersion.IsLink = true;
            this.tsslVersion.LinkBehavior = LinkBehavior.HoverUnderline;
            this.tsslVersion.Name = "tsslVersion";
            this.tsslVersion.Size = new Size(67, 17);
            this.tsslVersion.Text = "当前版本：";
            this.tsslVersion.VisitedLinkColor = Color.Blue;
            this.tsslVersion.Click += new EventHandler(this.tsslVersion_Click);
            // 
            // tsslAuthor
            // 
            this.tsslAuthor.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsslAuthor.IsLink = true;
            this.tsslAuthor.LinkBehavior = LinkBehavior.HoverUnderline;
            this.tsslAuthor.Name = "tsslAuthor";
            this.tsslAuthor.Size = new Size(91, 17);
            this.tsslAuthor.Text = "作者：晨风";
            this.tsslAuthor.TextDirection = ToolStripTextDirection.Horizontal;
            this.tsslAuthor.VisitedLinkColor = Color.Blue;
            this.tsslAuthor.Click += new EventHandler(this.tsslAuthor_Click);
            // 
            // picAddNote
            // 
            this.picAddNote.BackgroundImage = Resources.bg_add;
            this.picAddNote.BackgroundImageLayout = ImageLayout.Stretch;
            this.picAddNote.Cursor = Cursors.Hand;
            this.picAddNote.Image = Resources.add;
            this.picAddNote.ImageLocation = "";
            this.picAddNote.Location = new Point(86, 27);
            this.picAddNote.Name = "picAddNote";
            this.picAddNote.Size = new Size(16, 16);
            this.picAddNote.TabIndex = 23;
            this.picAddNote.TabStop = false;
            this.picAddNote.Click += new EventHandler(this.picAddNote_Click);
            // 
            // lblCalender
            // 
            this.lblCalender.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblCalender.Image = Resources.bg;
            this.lblCalender.Location = new Point(2, 24);
            this.lblCalender.Name = "lblCalender";
            this.lblCalender.Size = new Size(100, 24);
            this.lblCalender.TabIndex = 13;
            this.lblCalender.Text = "我的日历";
            this.lblCalender.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // picTask
            // 
            this.picTask.Cursor = Cursors.Hand;
            this.picTask.Location = new Point(57, 304);
            this.picTask.Name = "picTask";
            this.picTask.Size = new Size(32, 32);
            this.picTask.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picTask.TabIndex = 21;
            this.picTask.TabStop = false;
            // 
            // picDefrag
            // 
            this.picDefrag.Cursor = Cursors.Hand;
            this.picDefrag.Location = new Point(11, 304);
            this.picDefrag.Name = "picDefrag";
            this.picDefrag.Size = new Size(32, 32);
            this.picDefrag.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picDefrag.TabIndex = 20;
            this.picDefrag.TabStop = false;
            // 
            // picUpdate
            // 
            this.picUpdate.Cursor = Cursors.Hand;
            this.picUpdate.Location = new Point(57, 266);
            this.picUpdate.Name = "picUpdate";
            this.picUpdate.Size = new Size(32, 32);
            this.picUpdate.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picUpdate.TabIndex = 19;
            this.picUpdate.TabStop = false;
            // 
            // picIE
            // 
            this.picIE.Cursor = Cursors.Hand;
            this.picIE.Location = new Point(11, 266);
            this.picIE.Name = "picIE";
            this.picIE.Size = new Size(32, 32);
            this.picIE.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picIE.TabIndex = 18;
            this.picIE.TabStop = false;
            // 
            // picControl
            // 
            this.picControl.Cursor = Cursors.Hand;
            this.picControl.Location = new Point(57, 228);
            this.picControl.Name = "picControl";
            this.picControl.Size = new Size(32, 32);
            this.picControl.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picControl.TabIndex = 17;
            this.picControl.TabStop = false;
            // 
            // picComputer
            // 
            this.picComputer.Cursor = Cursors.Hand;
            this.picComputer.Location = new Point(11, 228);
            this.picComputer.Name = "picComputer";
            this.picComputer.Size = new Size(32, 32);
            this.picComputer.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picComputer.TabIndex = 16;
            this.picComputer.TabStop = false;
            // 
            // lblToolBox
            // 
            this.lblToolBox.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblToolBox.Image = Resources.bg;
            this.lblToolBox.Location = new Point(2, 195);
            this.lblToolBox.Name = "lblToolBox";
            this.lblToolBox.Size = new Size(100, 24);
            this.lblToolBox.TabIndex = 14;
            this.lblToolBox.Text = "小小工具箱";
            this.lblToolBox.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // mnuStyle
            // 
            this.mnuStyle.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuEmerald,
            this.mnuCalmness});
            this.mnuStyle.Name = "mnuStyle";
            this.mnuStyle.Size = new Size(152, 22);
            this.mnuStyle.Text = "皮肤";
            // 
            // mnuCalmness
            // 
            this.mnuCalmness.Name = "mnuCalmness";
            this.mnuCalmness.Size = new Size(152, 22);
            this.mnuCalmness.Text = "Calmness";
            this.mnuCalmness.Click += new EventHandler(this.mnuCalmness_Click);
            // 
            // mnuEmerald
            // 
            this.mnuEmerald.Name = "mnuEmerald";
            this.mnuEmerald.Size = new Size(152, 22);
            this.mnuEmerald.Text = "Emerald";
            this.mnuEmerald.Click += new EventHandler(this.mnuEmerald_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(529, 372);
            this.Controls.Add(this.picControl);
            this.Controls.Add(this.picTask);
            this.Controls.Add(this.picDefrag);
            this.Controls.Add(this.picUpdate);
            this.Controls.Add(this.picIE);
            this.Controls.Add(this.picComputer);
            this.Controls.Add(this.picAddNote);
            this.Controls.Add(this.dgvEvent);
            this.Controls.Add(this.lblCalender);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.lblToolBox);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.monthCalendar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "小小桌面日历";
            this.FormClosing += new FormClosingEventHandler(this.FrmMain_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((ISupportInitialize)(this.dgvEvent)).EndInit();
            this.cmsEvent.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((ISupportInitialize)(this.picAddNote)).EndInit();
            ((ISupportInitialize)(this.picTask)).EndInit();
            ((ISupportInitialize)(this.picDefrag)).EndInit();
            ((ISupportInitialize)(this.picUpdate)).EndInit();
            ((ISupportInitialize)(this.picIE)).EndInit();
            ((ISupportInitialize)(this.picControl)).EndInit();
            ((ISupportInitialize)(this.picComputer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
