/*
 * stubs/Pabo.Calendar: stand-in for the third-party month calendar control that FrmMain uses
 * (not served by a package registry). It holds only the members FrmMain calls: it draws the
 * active month's grid with the weekday names, each day's number and its DateItem text, image
 * and back colour above an empty footer strip, rolls ActiveMonth past December or January
 * into the next or previous year, and raises DayDoubleClick with the clicked day's date as text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Pabo.Calendar
{
    public enum mcGradientMode { None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal, DiagonalLeft }
    public enum mcTextAlign { Left, Center, Right }
    public enum mcSelectionMode { None, One, MultiSimple, MultiExtended }

    public delegate void DayClickEventHandler(object sender, DayClickEventArgs e);

    public class DayClickEventArgs : EventArgs
    {
        private string date;

        public DayClickEventArgs(string date)
        {
            this.date = date;
        }

        /// <summary>The clicked day as the current culture's short date text.</summary>
        public string Date
        {
            get { return date; }
        }
    }

    /// <summary>A day's text, image and back colour.</summary>
    public class DateItem
    {
        public DateTime Date;
        public string Text = "";
        public Image Image;
        public Color BackColor1 = Color.Empty;
        public mcGradientMode GradientMode = mcGradientMode.None;
    }

    public class DateItemCollection : List<DateItem>
    {
        public int IndexOf(DateTime date)
        {
            return FindIndex(delegate(DateItem item) { return item.Date == date.Date; });
        }
    }

    /// <summary>The shown month; a month past 12 or below 1 moves into the next or previous year.</summary>
    public class ActiveMonth
    {
        private MonthCalendar owner;
        private int month = DateTime.Today.Month;
        private int year = DateTime.Today.Year;

        internal ActiveMonth(MonthCalendar owner)
        {
            this.owner = owner;
        }

        public int Month
        {
            get { return month; }
            set
            {
                int months = year * 12 + value - 1;
                year = months / 12;
                month = months % 12 + 1;
                owner.Invalidate();
            }
        }

        public int Year
        {
            get { return year; }
            set
            {
                year = value;
                owner.Invalidate();
            }
        }
    }

    public class HeaderProperties
    {
        public Font Font;
        public Color TextColor;
        public mcTextAlign Align;
    }

    public class MonthProperties
    {
        public Image BackgroundImage;
        public Font DateFont = new Font("Microsoft Sans Serif", 12F);
        public Font TextFont = new Font("Microsoft Sans Serif", 7F);
    }

    public class WeekdayProperties
    {
        public Color BackColor1 = SystemColors.Control;
        public Color BorderColor = SystemColors.ActiveCaption;
        public Font Font = new Font("Microsoft Sans Serif", 9F);
        public mcGradientMode GradientMode;
        public Color TextColor = SystemColors.ControlText;
    }

    public class MonthCalendar : Control
    {
        private const int WeekdayHeight = 30;
        // An empty strip at the bottom where the footer goes; FrmMain's status bar covers it.
        private const int FooterHeight = 30;
        private ActiveMonth activeMonth;
        private DateItemCollection dates = new DateItemCollection();

        /// <summary>
        /// These settings, along with ImageList, MinDate, MaxDate, SelectionMode,
        /// SelectTrailingDates, ShowHeader and ShowToday, are only stored. OnPaint and the click
        /// handler read none of them, so settings that shape the real control's header, footer,
        /// week numbers, selection and date range have no effect in this stub.
        /// </summary>
        public HeaderProperties Header = new HeaderProperties();
        public HeaderProperties Footer = new HeaderProperties();
        public MonthProperties Month = new MonthProperties();
        public WeekdayProperties Weekdays = new WeekdayProperties();
        public HeaderProperties Weeknumbers = new HeaderProperties();
        public Color BorderColor;
        public ButtonBorderStyle BorderStyle;
        public CultureInfo Culture = CultureInfo.CurrentCulture;
        public ImageList ImageList;
        public DateTime MaxDate;
        public DateTime MinDate;
        public mcSelectionMode SelectionMode;
        public bool SelectTrailingDates;
        public bool ShowHeader;
        public bool ShowToday;

        public event DayClickEventHandler DayDoubleClick;

        public MonthCalendar()
        {
            activeMonth = new ActiveMonth(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public ActiveMonth ActiveMonth
        {
            get { return activeMonth; }
        }

        public DateItemCollection Dates
        {
            get { return dates; }
        }

        public void AddDateInfo(DateItem item)
        {
            dates.Add(item);
            Invalidate();
        }

        private DateTime FirstCell()
        {
            DateTime first = new DateTime(activeMonth.Year, activeMonth.Month, 1);
            return first.AddDays(-(int)first.DayOfWeek);
        }

        private SizeF CellSize()
        {
            return new SizeF(Width / 7f, (Height - WeekdayHeight - FooterHeight) / 6f);
        }

        private static void Fill(Graphics g, RectangleF rect, Color color, mcGradientMode mode)
        {
            if (mode == mcGradientMode.None || mode == mcGradientMode.Horizontal)
            {
                using (Brush brush = new SolidBrush(color)) g.FillRectangle(brush, rect);
                return;
            }
            LinearGradientMode linear = mode == mcGradientMode.Vertical ? LinearGradientMode.Vertical : LinearGradientMode.ForwardDiagonal;
            using (Brush brush = new LinearGradientBrush(rect, color, Color.White, linear)) g.FillRectangle(brush, rect);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            SizeF cell = CellSize();
            StringFormat center = new StringFormat();
            center.Alignment = StringAlignment.Center;
            center.LineAlignment = StringAlignment.Center;

            string[] names = Culture.DateTimeFormat.ShortestDayNames;
            using (Brush weekText = new SolidBrush(Weekdays.TextColor))
            using (Pen border = new Pen(Weekdays.BorderColor))
            {
                for (int i = 0; i < 7; i++)
                {
                    RectangleF rect = new RectangleF(i * cell.Width, 0, cell.Width, WeekdayHeight);
                    Fill(g, rect, Weekdays.BackColor1, Weekdays.GradientMode);
                    g.DrawString(names[i], Weekdays.Font, weekText, rect, center);
                }

                DateTime day = FirstCell();
                for (int row = 0; row < 6; row++)
                {
                    for (int col = 0; col < 7; col++, day = day.AddDays(1))
                    {
                        RectangleF rect = new RectangleF(col * cell.Width, WeekdayHeight + row * cell.Height, cell.Width, cell.Height);
                        g.DrawRectangle(border, rect.X, rect.Y, rect.Width, rect.Height);
                        if (day.Month != activeMonth.Month)
                        {
                            continue;
                        }
                        int index = dates.IndexOf(day);
                        DateItem item = index >= 0 ? dates[index] : null;
                        if (item != null && item.BackColor1 != Color.Empty)
                        {
                            Fill(g, RectangleF.Inflate(rect, -1, -1), item.BackColor1, item.GradientMode);
                        }
                        RectangleF top = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height * 0.62f);
                        RectangleF bottom = new RectangleF(rect.X, top.Bottom, rect.Width, rect.Height - top.Height);
                        g.DrawString(day.Day.ToString(), Month.DateFont, SystemBrushes.ControlText, top, center);
                        if (item != null)
                        {
                            g.DrawString(item.Text, Month.TextFont, SystemBrushes.ControlText, bottom, center);
                            if (item.Image != null)
                            {
                                g.DrawImage(item.Image, rect.X + 2, rect.Y + 2, 16, 16);
                            }
                        }
                    }
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            SizeF cell = CellSize();
            if (e.Y < WeekdayHeight)
            {
                return;
            }
            int col = (int)(e.X / cell.Width);
            int row = (int)((e.Y - WeekdayHeight) / cell.Height);
            DateTime day = FirstCell().AddDays(row * 7 + col);
            if (day.Month == activeMonth.Month && DayDoubleClick != null)
            {
                DayDoubleClick(this, new DayClickEventArgs(day.ToShortDateString()));
            }
        }
    }
}
