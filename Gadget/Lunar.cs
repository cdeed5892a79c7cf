/*
 * Converts a Gregorian date to Chinese lunar terms with ChineseLunisolarCalendar. The constructor
 * stores the lunar year, the day and the sexagenary number. It also renumbers the month so a leap
 * month shares its base month's number, and sets isLeap to mark it. The text properties map those
 * numbers through fixed character tables. The two festival methods look up month*100+day keys, and
 * LunarFete also uses the instance's leap flag and year.
 */
using System;
using System.Globalization;

namespace DesktopCalendar
{
    /// <summary>
    /// 农历：干支纪年、生肖、农历月日及节日
    /// </summary>
    public class Lunar
    {
        /// <summary>
        /// A single calendar is shared by all instances. ChineseLunisolarCalendar covers a limited
        /// range of dates, and its Get methods throw ArgumentOutOfRangeException outside that
        /// range.
        /// </summary>
        private static ChineseLunisolarCalendar calendar = new ChineseLunisolarCalendar();
        private static string[] stems = { "甲", "乙", "丙", "丁", "戊", "己", "庚", "辛", "壬", "癸" };
        private static string[] branches = { "子", "丑", "寅", "卯", "辰", "巳", "午", "未", "申", "酉", "戌", "亥" };
        private static string[] animals = { "鼠", "牛", "虎", "兔", "龙", "蛇", "马", "羊", "猴", "鸡", "狗", "猪" };
        private static string[] months = { "正", "二", "三", "四", "五", "六", "七", "八", "九", "十", "冬", "腊" };
        private static string[] digits = { "一", "二", "三", "四", "五", "六", "七", "八", "九", "十" };

        private int year;
        private int month;
        private int day;
        private bool isLeap;
        /// <summary>
        /// Sexagenary number from 1 to 60, turned into a stem and a branch only when a property
        /// asks for it.
        /// </summary>
        private int sexagenary;

        public Lunar() : this(DateTime.Today)
        {
        }

        public Lunar(DateTime date)
        {
            year = calendar.GetYear(date);
            day = calendar.GetDayOfMonth(date);
            sexagenary = calendar.GetSexagenaryYear(date);
            // The calendar counts a leap month as a month of its own: with a leap month at 7
            // (闰六月), months 7 to 13 are 闰六月 to 腊月.
            int m = calendar.GetMonth(date);
            int leap = calendar.GetLeapMonth(year);
            isLeap = leap > 0 && m == leap;
            month = (leap > 0 && m >= leap) ? m - 1 : m;
        }

        public string LunarYearSexagenary
        {
            // GetCelestialStem returns 1 to 10 and GetTerrestrialBranch returns 1 to 12, hence the
            // −1. Sexagenary 41 gives stem 1 and branch 5, which is 甲辰, and LunarYearAnimal then
            // gives 龙.
            get { return stems[calendar.GetCelestialStem(sexagenary) - 1] + branches[calendar.GetTerrestrialBranch(sexagenary) - 1]; }
        }

        public string LunarYearAnimal
        {
            get { return animals[calendar.GetTerrestrialBranch(sexagenary) - 1]; }
        }

        public string LunarMonthText
        {
            // month is already leap-adjusted to 1–12. A leap sixth month gives 闰六, and month 11
            // gives 冬.
            get { return (isLeap ? "闰" : "") + months[month - 1]; }
        }

        public string LunarDayText
        {
            get
            {
                // day runs from 1 to 30: 1 gives 初一, 10 gives 初十, 15 gives 十五, 20 gives 二十, 21
                // gives 廿一, 29 gives 廿九 and 30 gives 三十.
                if (day <= 10) return "初" + digits[day - 1];
                if (day < 20) return "十" + digits[day - 11];
                if (day == 20) return "二十";
                if (day < 30) return "廿" + digits[day - 21];
                return "三十";
            }
        }

        public int LunarMonth
        {
            get { return month; }
        }

        public int LunarDay
        {
            get { return day; }
        }

        /// <summary>
        /// 农历节日，无节日返回null；闰月没有节日，除夕是腊月的最后一天
        /// </summary>
        public string LunarFete(int month, int day)
        {
            // The month and day arguments hide the fields, but the leap flag here and the year
            // below come from the instance. Callers should therefore pass the lunar month and day
            // of the date this object was built for. Any day of a leap month gives null.
            if (isLeap) return null;
            // GetMonthsInYear is 13 in a leap year, so this always measures the real last month,
            // 腊月. If 腊月 has 29 days, 12/29 is 除夕; otherwise 12/30 is. This check runs before the
            // switch because neither day is a case there.
            if (month == 12 && day == calendar.GetDaysInMonth(year, calendar.GetMonthsInYear(year)))
            {
                return "除夕";
            }
            switch (month * 100 + day)
            {
                case 101: return "春节";
                case 115: return "元宵节";
                case 505: return "端午节";
                case 707: return "七夕";
                case 715: return "中元节";
                case 815: return "中秋节";
                case 909: return "重阳节";
                case 1208: return "腊八节";
                case 1223: return "小年";
            }
            return null;
        }

        /// <summary>
        /// 公历节日，无节日返回null
        /// </summary>
        public string Fete(int month, int day)
        {
            // The key month*100+day is unique because day is below 100; October 1, for example,
            // gives 1001. Only fixed-date holidays are listed, and the instance is not used.
            switch (month * 100 + day)
            {
                case 101: return "元旦";
                case 214: return "情人节";
                case 308: return "妇女节";
                case 312: return "植树节";
                case 401: return "愚人节";
                case 501: return "劳动节";
                case 504: return "青年节";
                case 601: return "儿童节";
                case 701: return "建党节";
                case 801: return "建军节";
                case 910: return "教师节";
                case 1001: return "国庆节";
                case 1225: return "圣诞节";
            }
            return null;
        }
    }
}
