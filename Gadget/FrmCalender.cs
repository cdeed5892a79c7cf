/*
 * Shows a desktop calendar widget for one date and redraws it whenever the date, skin or
 * transparency changes. Draw picks a skin bitmap and resizes the form to it. It then calls
 * InitDrawInfo, which rebuilds the texts from curDate through UpdateCurrentDateInfo and sets
 * fonts, brushes and rectangles for the skin. Draw paints everything onto a fresh BackgroundImage
 * and hands it to the base class's SetBits. The shared state is style, alpha, curDate and today:
 * menu handlers and the timer change these fields and then call Draw. Closing the form writes
 * position, style and alpha to the config XML.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Collections.Generic;

namespace DesktopCalendar
{
    /// <summary>
    /// Inherits the borderless, draggable form and the SetBits routine that puts BackgroundImage on
    /// screen as a layered window.
    /// </summary>
    public class FrmCalender : FrmGadget
    {
        /// <summary>
        /// Draw maps each member to the resource bitmap of the same name and falls back to OldPaper
        /// for any other value.
        /// </summary>
        public enum CldStyle { BlackBg, Brooch, CardSon, OldPaper };

        /// <summary>
        /// Owns the timer and the context menu, so disposing it in Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Enabled in InitializeComponent, so the day check starts with the form and needs no
        /// separate start call.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuStyle;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuToday;
        private System.Windows.Forms.ToolStripMenuItem mnuYestoday;
        private System.Windows.Forms.ToolStripMenuItem mnuTomorrow;
        private System.Windows.Forms.ToolStripMenuItem mnuPrevMonth;
        private System.Windows.Forms.ToolStripMenuItem mnuNextMonth;
        private System.Windows.Forms.ToolStripMenuItem mnuStyleBlackBg;
        private System.Windows.Forms.ToolStripMenuItem mnuStyleBrooch;
        private System.Windows.Forms.ToolStripMenuItem mnuStyleCardSon;
        private System.Windows.Forms.ToolStripMenuItem mnuStyleOldPaper;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuClose;
        private System.Windows.Forms.ToolStripMenuItem mnuAlpha;
        private System.Windows.Forms.ToolStripMenuItem mnuAlpha50;
        private System.Windows.Forms.ToolStripMenuItem mnuAlpha80;
        private System.Windows.Forms.ToolStripMenuItem mnuAlpha100;
        private System.Windows.Forms.ToolStripMenuItem mnuAlpha60;

        /// <summary>
        /// Disposes the designer container before the base form, then lets the base release the
        /// window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the context menu and wires each item to a handler below; apart from the close
        /// item, each handler changes one of style, alpha or curDate and redraws.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStyleBlackBg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStyleBrooch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStyleCardSon = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStyleOldPaper = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlpha = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlpha50 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlpha60 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlpha80 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlpha100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuToday = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuYestoday = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTomorrow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrevMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNextMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 60000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStyle,
            this.mnuAlpha,
            this.toolStripMenuItem1,
            this.mnuToday,
            this.mnuYestoday,
            this.mnuTomorrow,
            this.mnuPrevMonth,
            this.mnuNextMonth,
            this.toolStripMenuItem2,
            this.mnuClose});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(123, 192);
            // 
            // mnuStyle
            // 
            this.mnuStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStyleBlackBg,
            this.mnuStyleBrooch,
            this.mnuStyleCardSon,
            this.mnuStyleOldPaper});
            this.mnuStyle.Name = "mnuStyle";
            this.mnuStyle.Size = new System.Drawing.Size(122, 22);
            this.mnuStyle.Text = "皮肤";
            // 
            // mnuStyleBlackBg
            // 
            this.mnuStyleBlackBg.Name = "mnuStyleBlackBg";
            this.mnuStyleBlackBg.Size = new System.Drawing.Size(123, 22);
            this.mnuStyleBlackBg.Text = "BlackBg";
            this.mnuStyleBlackBg.Click += new System.EventHandler(this.mnuStyleBlackBg_Click);
            // 
            // mnuStyleBrooch
            // 
            this.mnuStyleBrooch.Name = "mnuStyleBrooch";
            this.mnuStyleBrooch.Size = new System.Drawing.Size(123, 22);
            this.mnuStyleBrooch.Text = "Brooch";
            this.mnuStyleBrooch.Click += new System.EventHandler(this.mnuStyleBrooch_Click);
            // 
            // mnuStyleCardSon
            // 
            this.mnuStyleCardSon.Name = "mnuStyleCardSon";
            this.mnuStyleCardSon.Size = new System.Drawing.Size(123, 22);
            this.mnuStyleCardSon.Text = "CardSon";
            this.mnuStyleCardSon.Click += new System.EventHandler(this.mnuStyleCardSon_Click);
            // 
            // mnuStyleOldPaper
            // 
            this.mnuStyleOldPaper.Name = "mnuStyleOldPaper";
            this.mnuStyleOldPaper.Size = new System.Drawing.Size(123, 22);
            this.mnuStyleOldPaper.Text = "OldPaper";
            this.mnuStyleOldPaper.Click += new System.EventHandler(this.mnuStyleOldPaper_Click);
            // 
            // mnuAlpha
            // 
            this.mnuAlpha.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAlpha50,
            this.mnuAlpha60,
            this.mnuAlpha80,
            this.mnuAlpha100});
            this.mnuAlpha.Name = "mnuAlpha";
            this.mnuAlpha.Size = new System.Drawing.Size(122, 22);
            this.mnuAlpha.Text = "透明度";
            // 
            // mnuAlpha50
            // 
            this.mnuAlpha50.Name = "mnuAlpha50";
            this.mnuAlpha50.Size = new System.Drawing.Size(102, 22);
            this.mnuAlpha50.Text = "50%";
            this.mnuAlpha50.Click += new System.EventHandler(this.mnuAlpha50_Click);
            // 
            // mnuAlpha60
            // 
            this.mnuAlpha60.Name = "mnuAlpha60";
            this.mnuAlpha60.Size = new System.Drawing.Size(102, 22);
            this.mnuAlpha60.Text = "60%";
            this.mnuAlpha60.Click += new System.EventHandler(this.mnuAlpha60_Click);
            // 
            // mnuAlpha80
            // 
            this.mnuAlpha80.Name = "mnuAlpha80";
            this.mnuAlpha80.Size = new System.Drawing.Size(102, 22);
            this.mnuAlpha80.Text = "80%";
            this.mnuAlpha80.Click += new System.EventHandler(this.mnuAlpha80_Click);
            // 
            // mnuAlpha100
            // 
            this.mnuAlpha100.Name = "mnuAlpha100";
            this.mnuAlpha100.Size = new System.Drawing.Size(102, 22);
            this.mnuAlpha100.Text = "100%";
            this.mnuAlpha100.Click += new System.EventHandler(this.mnuAlpha100_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(119, 6);
            // 
            // mnuToday
            // 
            this.mnuToday.Name = "mnuToday";
            this.mnuToday.Size = new System.Drawing.Size(122, 22);
            this.mnuToday.Text = "今天";
            this.mnuToday.Click += new System.EventHandler(this.mnuToday_Click);
            // 
            // mnuYestoday
            // 
            this.mnuYestoday.Name = "mnuYestoday";
            this.mnuYestoday.Size = new System.Drawing.Size(122, 22);
            this.mnuYestoday.Text = "昨天";
            this.mnuYestoday.Click += new System.EventHandler(this.mnuYestoday_Click);
            // 
            // mnuTomorrow
            // 
            this.mnuTomorrow.Name = "mnuTomorrow";
            this.mnuTomorrow.Size = new System.Drawing.Size(122, 22);
            this.mnuTomorrow.Text = "明天";
            this.mnuTomorrow.Click += new System.EventHandler(this.mnuTomorrow_Click);
            // 
            // mnuPrevMonth
            // 
            this.mnuPrevMonth.Name = "mnuPrevMonth";
            this.mnuPrevMonth.Size = new System.Drawing.Size(122, 22);
            this.mnuPrevMonth.Text = "上一个月";
            this.mnuPrevMonth.Click += new System.EventHandler(this.mnuPrevMonth_Click);
            // 
            // mnuNextMonth
            // 
            this.mnuNextMonth.Name = "mnuNextMonth";
            this.mnuNextMonth.Size = new System.Drawing.Size(122, 22);
            this.mnuNextMonth.Text = "下一个月";
            this.mnuNextMonth.Click += new System.EventHandler(this.mnuNextMonth_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(119, 6);
            // 
            // mnuClose
            // 
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Size = new System.Drawing.Size(122, 22);
            this.mnuClose.Text = "关闭";
            this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
            // 
            // FrmCalender
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(208, 225);
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Name = "FrmCalender";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCalender_FormClosing);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region 窗口样式
        protected override CreateParams CreateParams
        {
            get
            {
                // The layered bit is OR-ed into the base style, so every style the base form
                // already asked for is kept.
                CreateParams cp = base.CreateParams;
                // Without this style, the UpdateLayeredWindow call in SetBits has no effect.
                cp.ExStyle |= 0x80000; //WS_EX_LAYERED   即支持分层窗口
                return cp;
            }
        }

        /// <summary>
        /// Passed to SetBits on every Draw as the constant alpha for the whole window, where 255 is
        /// fully opaque.
        /// </summary>
        private byte alpha = 255;
        /// <summary>
        /// Holds the date being shown; menu navigation moves it, and the timer resets it only when
        /// the real day changes.
        /// </summary>
        private DateTime curDate = DateTime.Now.Date;//当期日期
        private DateTime today = DateTime.Today;//计时器上次所见的今天

        /// <summary>
        /// The constructor's first Draw uses this default, so the widget opens with the Brooch skin
        /// until Style is set.
        /// </summary>
        private CldStyle style = CldStyle.Brooch;
        /// <summary>
        /// Setting Style or Alpha through the property redraws at once; assigning the field
        /// directly does not.
        /// </summary>
        public CldStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                Draw(alpha);
            }
        }

        /// <summary>
        /// 透明度[0,255]
        /// </summary>
        public byte Alpha
        {
            get { return alpha; }
            set
            {
                alpha = value;
                Draw(alpha);
            }
        }
        #endregion

        #region 界面绘制

        /// <summary>
        /// 首次调用图片消除锯齿，其他内部绘制的文字抗锯齿
        /// </summary>
        /// <param name="alpha"></param>
        private void Draw(byte alpha)
        {
            // Builds the widget image in order: the skin bitmap first, then the four texts, then
            // SetBits with the given alpha.
            Bitmap bg = null;
            switch (style)
            {
                case CldStyle.BlackBg:
                    bg = Properties.Resources.BlackBg;
                    break;
                case CldStyle.Brooch:
                    bg = Properties.Resources.Brooch;
                    break;
                case CldStyle.CardSon:
                    bg = Properties.Resources.CardSon;
                    break;
                case CldStyle.OldPaper:
                    bg = Properties.Resources.OldPaper;
                    break;
                default:
                    bg = Properties.Resources.OldPaper;
                    break;
            }

            // The form takes the skin's size before InitDrawInfo runs, because every text
            // rectangle is computed from Width and Height.
            this.Size = new Size(bg.Width, bg.Height);
            // A new bitmap is created on every call, so text from the previous date never shows
            // under the new text.
            Image oldImage = this.BackgroundImage;
            // The new bitmap is assigned before the old one is disposed, so BackgroundImage never
            // refers to a disposed image.
            this.BackgroundImage = new Bitmap(this.Width, this.Height);
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            Graphics g = Graphics.FromImage(this.BackgroundImage);
            g.DrawImage(bg, 0, 0, bg.Width, bg.Height);
            // The skin is disposed once it has been copied; from here on only the form's size
            // carries its dimensions.
            bg.Dispose();

            // Must run after the Size change above, because every rectangle it builds reads the
            // new Width and Height.
            InitDrawInfo();
            StringFormat format = new StringFormat();//居中绘制
            format.Alignment = StringAlignment.Center;//水平
            format.LineAlignment = StringAlignment.Center;//垂直
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;//消除锯齿
            g.DrawString(strYearMonth, monthFont, monthBrush, monthRect, format);
            g.DrawString(strDayOfWeek, weekFont, weekBrush, weekRect, format);
            g.DrawString(strCnYearInfo, yearFont, yearBrush, yearRect, format);
            g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;//抗锯齿
            g.DrawString(strDay, dayFont, dayBrush, dayRect, format);
            g.Dispose();
          
            // This must come after all drawing, since SetBits copies BackgroundImage as it stands
            // at this point.
            SetBits(alpha);
            GC.Collect();
        }

        #region 字体和文本
      
        /// <summary>
        /// The arguments are x, y, width and height, not right and bottom, and text is centered
        /// vertically at y plus half the height, so changing the fourth value also moves the text.
        /// </summary>
        private Rectangle yearRect, monthRect, dayRect, weekRect; //年月日 周几的绘制矩形
        private string strYearMonth, strDay, strDayOfWeek, strCnYearInfo; //当前的年、月、日、周、干支、生肖
        private Font yearFont, monthFont, dayFont, weekFont; //各个文字的字体
        private SolidBrush yearBrush, monthBrush, dayBrush, weekBrush; //各个文字的颜色

        /// <summary>
        /// 初始化当前信息
        /// </summary>
        private void InitDrawInfo()
        {
            //获取当前的日期、和农历日期信息； 
            UpdateCurrentDateInfo();
            //根据当前的日期和样式初始化绘制信息：字体、颜色等； 
            switch (style)
            {
                // Each case is paired with one skin bitmap. Rows given as Height minus an offset,
                // such as Height - 62, move with that bitmap's height, and text is centered inside
                // each rectangle.
                case CldStyle.BlackBg:
                    yearBrush = new SolidBrush(Color.White);
                    yearFont = new Font("微软雅黑",7.5f);
                    // In Rectangle(x, y, width, height) the third value Width gives a horizontal
                    // center at Width / 2, the middle of the skin.
                    yearRect = new Rectangle(0, this.Height - 62, this.Width, this.Height - 52);

                    // Month, day and week share this one brush object, so changing its color
                    // changes all four texts in this skin.
                    monthBrush = yearBrush;
                    monthFont = new Font("微软雅黑", 9f);
                    monthRect = new Rectangle(0,15,this.Width,30);

                    dayBrush = yearBrush;
                    dayFont = new Font("微软雅黑", 46f);
                    dayRect = new Rectangle(0, 35, this.Width, this.Height - 72);

                    weekBrush = yearBrush;
                    // Weekday and month text share one Font instance, so they always render at the
                    // same 9-point size.
                    weekFont = monthFont;
                    weekRect = new Rectangle(0, this.Height - 72, this.Width, this.Height - 62);
                    break;
                case CldStyle.Brooch:
                    yearBrush = new SolidBrush(Color.Black);
                    yearFont = new Font("微软雅黑", 7.5f);
                    // A width of Width - 10 puts the horizontal center 5 pixels left of the skin's
                    // middle; the day and week rectangles use the same shift.
                    yearRect = new Rectangle(0 , this.Height - 77, this.Width - 10, this.Height - 67);

                    monthBrush = yearBrush;
                    monthFont = new Font("微软雅黑", 9f);
                    monthRect = new Rectangle(0, 15, this.Width, 30);

                    dayBrush = new SolidBrush(Color.Red);
                    dayFont = new Font("微软雅黑", 54f);
                    dayRect = new Rectangle(0, 32, this.Width - 10, this.Height - 72);

                    weekBrush = yearBrush;
                    weekFont = monthFont;
                    weekRect = new Rectangle(0, this.Height - 87, this.Width - 10, this.Height - 77);
                    break;
                case CldStyle.CardSon:
                    yearBrush = new SolidBrush(Color.Black);
                    yearFont = new Font("微软雅黑", 7.5f);
                    yearRect = new Rectangle(0, this.Height - 75, this.Width - 10, this.Height - 65);

                    monthBrush = yearBrush;
                    monthFont = new Font("微软雅黑", 9f);
                    monthRect = new Rectangle(0, 30, this.Width - 10, 45);

                    dayBrush = new SolidBrush(Color.DarkRed);
                    dayFont = new Font("微软雅黑", 44f);
                    dayRect = new Rectangle(0, 45, this.Width - 10, this.Height - 72);

                    weekBrush = yearBrush;
                    weekFont = monthFont;
                    weekRect = new Rectangle(0, this.Height - 85, this.Width - 10, this.Height - 75);
                    break;
                case CldStyle.OldPaper:
                    yearBrush = new SolidBrush(Color.Black);
                    yearFont = new Font("微软雅黑", 7.5f);
                    yearRect = new Rectangle(0, this.Height - 68, this.Width, this.Height - 58);

                    monthBrush = yearBrush;
                    monthFont = new Font("微软雅黑", 9f);
                    // Width - 24 moves the month's center 12 pixels left of the skin's middle,
                    // unlike the day text in this skin.
                    monthRect = new Rectangle(0, 12, this.Width - 24, 30);

                    dayBrush = new SolidBrush(Color.SeaGreen);
                    dayFont = new Font("微软雅黑", 46f);
                    dayRect = new Rectangle(0, 35, this.Width, this.Height - 78);

                    weekBrush = yearBrush;
                    weekFont = monthFont;
                    weekRect = new Rectangle(0, this.Height - 78, this.Width, this.Height - 68);
                    //去掉年和月之间的空格
                    strYearMonth = strYearMonth.Substring(0, strYearMonth.IndexOf(" ")) + strYearMonth.Substring(strYearMonth.IndexOf(" ")+2);
                    // The trim is safe only because UpdateCurrentDateInfo rebuilt strYearMonth at
                    // the top of this call; run on an already trimmed string, IndexOf would return
                    // -1 and Substring(0, -1) would throw.
                    break;
            }
         }

        /// <summary>
        /// 更新当前的日期，农历日期，干支，生肖等信息
        /// </summary>
        private void UpdateCurrentDateInfo()
        {
            // The OldPaper layout relies on the two spaces after 年. It removes the first space and
            // the character after it, so "2024年  5月" becomes "2024年5月".
            strYearMonth = curDate.Year.ToString()+"年  " + curDate.Month.ToString()+"月";
            // The day is not zero-padded, so the fifth of a month is drawn as "5".
            strDay = curDate.Day.ToString();
            strDayOfWeek = GetDayOfWeekString(curDate);//周几
            // The lunar line reads: sexagenary year, zodiac animal, 年, two spaces, lunar month, 月,
            // lunar day.
            Lunar lunar = new Lunar(curDate);
            strCnYearInfo = lunar.LunarYearSexagenary;
            strCnYearInfo += lunar.LunarYearAnimal + "年  ";
            strCnYearInfo += lunar.LunarMonthText + "月";
            strCnYearInfo += lunar.LunarDayText;
        }

        /// <summary>
        /// 获取指定日期是星期几，字符串格式
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private String GetDayOfWeekString(DateTime date)
        {
            string str;
            // DayOfWeek numbers Sunday as 0, so the final else covers Sunday. Every name ends with
            // a space.
            int week = (int)date.DayOfWeek;
            // The mapping reads the DayOfWeek enum, not a culture's day names, so the text does
            // not depend on system language; a Wednesday gives 3 and "星期三 ".
            if (week == 1)
            {
                str = "星期一 ";
            }
            else if (week == 2)
            {
                str = "星期二 ";
            }
            else if (week == 3)
            {
                str = "星期三 ";
            }
            else if (week == 4)
            {
                str = "星期四 ";
            }
            else if (week == 5)
            {
                str = "星期五 ";
            }
            else if (week == 6)
            {
                str = "星期六 ";
            }
            else
            {
                str = "星期日 ";
            }
            return str;
        }
        #endregion

        /// <summary>
        /// The timer fires every 60000 ms. Only a new day moves the shown date to today, so a date
        /// browsed from the menu stays until midnight.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            //当前日期改变时需重新绘制 
            if (today != DateTime.Today)
            {
                // today is updated first, so later ticks on the same day see no change and skip
                // the redraw.
                today = DateTime.Today;
                // DateTime.Today carries no time of day, so the shown date is reset to midnight of
                // the new day.
                curDate = DateTime.Today;
                UpdateCurrentDateInfo();
                Draw(alpha);
            }
        }
        #endregion

       
        #region 右键菜单事件处理
        /// <summary>
        /// alpha is stored before Draw, so the first SetBits already uses it. The widget then
        /// starts 30 pixels in from the virtual screen's width and 200 pixels from the top.
        /// </summary>
        public FrmCalender(byte alpha)
        {
            // The designer setup must come first, because it creates the timer and menu that the
            // form uses once shown.
            InitializeComponent();
            this.alpha = alpha;
            Draw(alpha);
            Rectangle screen = System.Windows.Forms.SystemInformation.VirtualScreen;
            // Left is computed after Draw has sized the form to the skin; a 1920-pixel virtual
            // screen and a 200-pixel skin give Left = 1690.
            this.Left = screen.Width - this.Width-30;
            this.Top = 200;
        }

        private void mnuStyleBlackBg_Click(object sender, EventArgs e)
        {
            // Assigning the property rather than the field triggers the redraw with the new skin.
            this.Style = CldStyle.BlackBg;
        }

        private void mnuStyleBrooch_Click(object sender, EventArgs e)
        {
            this.Style = CldStyle.Brooch;
        }

        private void mnuStyleCardSon_Click(object sender, EventArgs e)
        {
            this.Style= CldStyle.CardSon;
        }

        private void mnuStyleOldPaper_Click(object sender, EventArgs e)
        {
            this.Style=CldStyle.OldPaper;
        }
        private void mnuToday_Click(object sender, EventArgs e)
        {
            // DateTime.Now keeps the time of day; only its date is drawn.
            curDate = DateTime.Now;
            // The timer's today field is left alone, so the next tick still redraws only when the
            // real day changes.
            Draw(alpha);
        }

        private void mnuYestoday_Click(object sender, EventArgs e)
        {
            // AddDays crosses month and year boundaries, so stepping back from 1 January shows 31
            // December of the previous year.
            curDate = curDate.AddDays(-1);
            Draw(alpha);
        }

        private void mnuTomorrow_Click(object sender, EventArgs e)
        {
            // Each press moves one day from the shown date, not from today, so several presses add
            // up.
            curDate = curDate.AddDays(1);
            Draw(alpha);
        }

        private void mnuPrevMonth_Click(object sender, EventArgs e)
        {
            // AddMonths clamps to the last day of the target month. Going back one month from 31
            // March gives 28 or 29 February, and going forward again gives 28 or 29 March, not 31.
            curDate = curDate.AddMonths(-1);
            // The lunar line is recomputed from the new Gregorian date inside Draw.
            Draw(alpha);
        }

        private void mnuNextMonth_Click(object sender, EventArgs e)
        {
            curDate = curDate.AddMonths(1);
            Draw(alpha);
        }

        private void mnuClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so choosing this item also saves the settings.
            this.Close();
        }
        #endregion

        /// <summary>
        /// 127 is 50% of 255 rounded down; the 60% and 80% items use 153 and 204.
        /// </summary>
        private void mnuAlpha50_Click(object sender, EventArgs e)
        {
            this.Alpha=127;
        }

        private void mnuAlpha60_Click(object sender, EventArgs e)
        {
            // 60% of 255 is exactly 153.
            this.Alpha = 153;
        }

        private void mnuAlpha80_Click(object sender, EventArgs e)
        {
            // 80% of 255 is exactly 204.
            this.Alpha = 204;
        }

        private void mnuAlpha100_Click(object sender, EventArgs e)
        {
            // 255 restores full opacity, the same value as the field's default.
            this.Alpha = 255;
        }
        /// <summary>
        /// Style is stored by enum name and Alpha as a number from 0 to 255, so renaming a CldStyle
        /// member changes what is written. The position goes under the keys LX and LY.
        /// </summary>
        public void SaveUserInfo()
        {
            // Each key is added once; Dictionary.Add would throw if the same key were added twice.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Left and Top are screen pixel coordinates, so on multi-monitor layouts they can be
            // negative.
            dic.Add("LX",this.Left.ToString());
            dic.Add("LY",this.Top.ToString());
            // Enum ToString writes the member name, for example "Brooch", not its number.
            dic.Add("Style",style.ToString());
            dic.Add("Alpha", alpha.ToString());
            XmlAccess xml = new XmlAccess(Common.ConfigPath);
            xml.UpdateNode("UserInfo/Gadget/Calender", dic);
            xml.SaveXml();
        }

        /// <summary>
        /// This runs on every close, including the close menu item, so the settings are written
        /// each time the form closes.
        /// </summary>
        private void FrmCalender_FormClosing(object sender, FormClosingEventArgs e)
        {
            // e.Cancel is never set, so saving never stops the form from closing.
            SaveUserInfo();
        }

    }
}
