/*
 * Holds one day's forecast in each Weather object and builds them by slicing a forecast page's
 * HTML. ParseCityWeather finds elements by attribute text through regex, which can also delete
 * each match from its string. A sequence of calls therefore consumes a block's elements in order,
 * and later patterns see only what is left. GetImage maps each description to a day or night
 * bitmap from the resources; the rest are URL, string and download helpers.
 */
using System;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Collections.Generic;


namespace DesktopCalendar
{
    /// <summary>
    /// 天气
    /// </summary>
    public class Weather
    {
        public Weather()
        {
        }
        public Weather(string city)
        {
            this.City = city;
        }

        /// <summary>
        /// 城市名
        /// </summary>
        public string City;

        /// <summary>
        /// 日期
        /// </summary>
        public string Date;

        /// <summary>
        /// 白天时间
        /// </summary>
        public string TimeDay;
        /// <summary>
        /// 晚上时间
        /// </summary>
        public string TimeNight;

        /// <summary>
        /// 天气图片
        /// </summary>
        public Bitmap WeatherInfoDayImage;
        /// <summary>
        /// 天气图片
        /// </summary>
        public Bitmap WeatherInfoNightImage;

        /// <summary>
        /// 天气信息
        /// </summary>
        public string WeatherInfoDay;
        public string WeatherInfoNight;

        /// <summary>
        /// 温度
        /// </summary>
        public string TemperatureDay;
        public string TemperatureNight;

        /// <summary>
        /// 风
        /// </summary>
        public string WindDay;
        public string WindNight;

        /// <summary>
        /// Reports the daytime fields only; night values are left out.
        /// </summary>
        public override string ToString()
        {
            string newLine = "\r\n";
            string info = "日期：" + this.Date + newLine;
            info += "天气：" + this.WeatherInfoDay + newLine;
            info += "温度：" + this.TemperatureDay + newLine;
            info += "风：" + this.WindDay + newLine;
            return info;
        }

        /// <summary>
        /// The city is the text after the first "&lt;div id=" up to the next space. The rest comes
        /// from the first cn table cell, with newlines and spaces stripped and &lt;br&gt; turned
        /// into commas; e.g. "d&lt;br&gt;w&lt;br&gt;t&lt;br&gt;f" gives Date d, WeatherInfoDay w,
        /// TemperatureDay t and WindDay f.
        /// </summary>
        public void ParseCountry(string weatherString)
        {
            this.City = GetStringBetween(weatherString, @"<div id=", @" ").Trim();

            weatherString = GetStringBetween(weatherString, "<td class=\"cn\">", @"</td>").Trim();
            weatherString = weatherString.Replace("\n", "");
            weatherString = weatherString.Replace(" ", "");
            weatherString = weatherString.Replace(@"<br>", ",");

            string[] split = weatherString.Split(',');

            this.Date = split[0].Trim();
            this.WeatherInfoDay = split[1].Trim();
            this.TemperatureDay = split[2].Trim();
            this.WindDay = split[3].Trim();
        }

        /// <summary>
        /// Returns at most count entries, and fewer when the page has fewer everyDay blocks. When
        /// an everyDayelse block exists it fills slot 0 with night values only: day texts become a
        /// single space and there is no day image. The daily blocks fill the remaining slots; e.g.
        /// count 7 with 7 blocks gives slot 0 from that block and slots 1 to 6 from blocks 0 to 5.
        /// </summary>
        public static Weather[] ParseCityWeather(string city, string cityWeatherPageText, int count)
        {
            //把"今明天气预报"的标签移除
            cityWeatherPageText = regex(ref cityWeatherPageText, "class=\"zdjbxxContent\" style=", true);

            Weather[] weather;
            int offset = 0;

            #region 7天气象数据
            // The page text here is only the inner content of the first zdjbxxContent element,
            // because the call above returns that content and the assignment overwrites the
            // ref-updated text. With no such element it is empty and week comes back empty. The
            // closing quote in this pattern keeps it from matching everyDayelse elements.
            string[] week = regexLoop(cityWeatherPageText, "class=\"everyDay\"");

            //明日详情
            string c = regex(ref cityWeatherPageText, "class=\"everyDayelse\"", false);
            // Clamping before the branch keeps the shifted loop below from indexing past week.
            count = count < week.Length ? count : week.Length;
            if (c != "")
            {
                weather = new Weather[count];
                weather[0] = new Weather();
                weather[0].City = city;
                weather[0].WeatherInfoDayImage = null;

                //WeatherInfoDay
                regex(ref c, "class=\"everyDayRightelse\" style=\"height:43px\"", true);
                // The 43px-high element was removed from c by the preceding call and its content
                // discarded; that removal is what lets the looser pattern below reach the night
                // description.
                weather[0].WeatherInfoDay = " ";

                //WeatherInfoNight
                weather[0].WeatherInfoNight = regex(ref c, "class=\"everyDayRightelse\" style=", true);
                weather[0].WeatherInfoNightImage = GetImage(weather[0].WeatherInfoNight, false);

                weather[0].TemperatureDay = " ";
                weather[0].TemperatureNight = regex(ref c, "class='everyDayLowelse'", true);

                weather[0].WindDay = " ";
                weather[0].WindNight = regex(ref c, "style=\"line-height:17px\"", true);
                if (weather[0].WindNight != " ")
                    weather[0].WindNight = weather[0].WindNight.Replace("<br/>", " ");

                weather[0].Date = regex(ref c, "class=\"everyDaytopelse\"", true);
                weather[0].TimeDay = " ";
                // This pattern matches only because the two everyDayRightelse elements above were
                // already removed from c, so these calls must stay in this order.
                weather[0].TimeNight = regex(ref c, "class=\"everyDayRightelse\"", true);

                // Shifts the daily entries one slot to make room for entry 0, which takes one of
                // the count entries.
                offset++;
                count = count - 1;
            }
            else
            {
                weather = new Weather[count];
            }
            #endregion

            #region 7天数据处理
            // Each call with replace true deletes its element from week[i], so order matters: the
            // plain everyDayLeft and everyDayRight patterns at the end reach the time elements
            // only after the 43px and style-bearing elements are gone.
            for (int i = 0; i < count; i++)
            {
                int n = offset + i;
                weather[n] = new Weather();
                weather[n].City = city;

                //白天大小
                regex(ref week[i], "class=\"everyDayLeft\" style=\"height:43px\"", true);
                // Both 43px-high blocks are deleted unread so the style= patterns below skip past
                // them.
                regex(ref week[i], "class=\"everyDayRight\" style=\"height:43px\"", true);

                //WeatherInfoDay
                weather[n].WeatherInfoDay = regex(ref week[i], "class='everyDayLeft' style=", true);
                // An empty string from a failed match falls through every check in GetImage and
                // gets the unknown-weather bitmap.
                weather[n].WeatherInfoDayImage = GetImage(weather[n].WeatherInfoDay, true);

                //WeatherInfoNight
                weather[n].WeatherInfoNight = regex(ref week[i], "class=\"everyDayRight\" style=", true);
                weather[n].WeatherInfoNightImage = GetImage(weather[n].WeatherInfoNight, false);

                weather[n].TemperatureDay = regex(ref week[i], "class='everyDayHigh'", true);
                weather[n].TemperatureNight = regex(ref week[i], "class='everyDayLow'", true);

                weather[n].WindDay = regex(ref week[i], "class=\"windDayLeft\"", true);
                if (weather[n].WindDay != "")
                    weather[n].WindDay = weather[n].WindDay.Replace("<br/>", " ");
                weather[n].WindNight = regex(ref week[i], "class=\"windDay\"", true);
                if (weather[n].WindNight != "")
                    weather[n].WindNight = weather[n].WindNight.Replace("<br/>", " ");


                weather[n].Date = regex(ref week[i], "class=\"everyDaytop\"", true);
                weather[n].TimeDay = regex(ref week[i], "class=\"everyDayLeft\"", true);
                weather[n].TimeNight = regex(ref week[i], "class=\"everyDayRight\"", true);
            }
            #endregion

            return weather;
        }

        #region 工具

        private static string GetSite(string url)
        {
            int end = url.IndexOf("/", 7);

            if (end > 0)
                return url.Substring(0, end);

            return url;
        }

        /// <summary>
        /// Returns the text after the last '/', e.g. "a/b/c.png" gives "c.png"; without a slash
        /// LastIndexOf is -1 and the whole string is returned.
        /// </summary>
        public static string GetFilenameFromUrl(string url)
        {
            return url.Substring(url.LastIndexOf("/") + 1, url.Length - url.LastIndexOf("/") - 1);
        }

        /// <summary>
        /// Finds the first element whose opening tag has whitespace followed by pat, and captures
        /// its inner text up to the closing tag of the same name. The Nested balancing group counts
        /// inner tags of that name, so the match ends at the correct closing tag. Returns "" when
        /// nothing matches. With replace, every occurrence of the whole matched text is removed
        /// from str, not only the first.
        /// </summary>
        private static string regex(ref string str, string pat, bool replace)
        {
            string pattern = @"<(?<div>[\w]+)[^>]*\s" + pat + @"[^>]*>(?<Need>((?<Nested><\k<div>[^>]*>)|</\k<div>>(?<-Nested>)|.*?)*)</\k<div>>";
            Regex r = new Regex(pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Match m = r.Match(str);
            string result = "";
            if (m.Success)
            {
                result = m.Groups["Need"].Value;
                if (replace && m.Groups[0].Value != "")
                    str = str.Replace(m.Groups[0].Value, "");
            }
            return result;
        }

        /// <summary>
        /// Uses the same element pattern without the Need capture and returns each non-overlapping
        /// whole match in document order; the input string is left unchanged.
        /// </summary>
        private static string[] regexLoop(string str, string pat)
        {
            string pattern = @"<(?<div>[\w]+)[^>]*\s" + pat + @"[^>]*>((?<Nested><\k<div>[^>]*>)|</\k<div>>(?<-Nested>)|.*?)*</\k<div>>";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match m = r.Match(str);
            List<string> elements = new List<string>();
            while (m.Success)
            {
                elements.Add(m.Groups[0].Value);
                m = m.NextMatch();
            }
            return elements.ToArray();
        }

        /// <summary>
        /// The end string is searched from just after the first start string, so
        /// "&lt;td&gt;x&lt;/td&gt;" with "&lt;td&gt;" and "&lt;/td&gt;" gives "x".
        /// </summary>
        private static string GetStringBetween(string sourceString, string startString, string endString)
        {
            int start = sourceString.IndexOf(startString) + startString.Length;
            int end = sourceString.IndexOf(endString, start);

            String result = sourceString.Substring(start, end - start);
            return result;
        }

        public static bool DownloadFile(string url, string filename)
        {
            return DownloadFile(url, filename, null, null, null);
        }

        /// <summary>
        /// Returns false on any exception and true otherwise, and disposes the client in every
        /// case. A proxy is set only when one is given, with local addresses bypassing it;
        /// credentials are attached only when a user name is given.
        /// </summary>
        public static bool DownloadFile(string url, string filename, string Proxy, string username, string password)
        {
            WebClient client = new WebClient();
            try
            {
                //设置代理服务器
                if (!string.IsNullOrEmpty(Proxy))
                {
                    WebProxy proxy = new WebProxy(Proxy, true);
                    if (!string.IsNullOrEmpty(username))
                    {
                        proxy.Address = new Uri(Proxy);
                        proxy.Credentials = new NetworkCredential(username, password);
                        client.UseDefaultCredentials = true;
                    }
                    client.Proxy = proxy;
                }

                client.DownloadFile(url, filename);
            }
            catch
            {
                return false;
            }
            finally
            {
                client.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Exact phrases are matched first; any other text falls back by the characters it
        /// contains, tested for thunder, then rain, then snow. A phrase with both thunder and rain
        /// therefore gets the storm bitmap rather than the rain one. Text matching none of these
        /// gets the unknown bitmap by day, or not_night at night.
        /// </summary>
        private static Bitmap GetImage(string weather, bool isDay)
        {
            if (isDay)
            {
                switch (weather)
                {
                    case "阴":
                        return Properties.Resources.overcast;
                    case "晴":
                        return Properties.Resources.sunny;
                    case "多云":
                        return Properties.Resources.cloudy4;
                    case "阵雨":
                    case "小雨":
                        return Properties.Resources.shower1;
                    case "中雨":
                        return Properties.Resources.shower2;
                    case "大雨":
                    case "暴雨":
                        return Properties.Resources.shower4;
                    case "雾":
                        return Properties.Resources.fog;
                    case "薄雾":
                        return Properties.Resources.mist;
                    case "冰雹":
                        return Properties.Resources.hail;
                    case "雨夹雪":
                        return Properties.Resources.sleet;
                    case "小雪":
                        return Properties.Resources.snow1;
                    case "中雪":
                        return Properties.Resources.snow3;
                    case "大雪":
                        return Properties.Resources.snow5;
                    case "暴雪":
                        return Properties.Resources.snow6;
                    case "阵雪":
                        return Properties.Resources.snow2;
                    case "雷雨":
                        return Properties.Resources.tstorm1;
                    default:
                        if (weather.IndexOf("雷") != -1)
                            return Properties.Resources.tstorm2;
                        break;
                }

                // A phrase holding both rain and snow that is not the exact sleet phrase takes the
                // rain bitmap, because rain is tested first.
                if (weather.IndexOf("雨") != -1)
                    return Properties.Resources.shower2;
                if (weather.IndexOf("雪") != -1)
                    return Properties.Resources.snow2;

                return Properties.Resources.dunno;
            }
            else
            {
                switch (weather)
                {
                    case "阴":
                        return Properties.Resources.overcast_night;
                    case "晴":
                        return Properties.Resources.sunny_night;
                    case "多云":
                        return Properties.Resources.cloudy4_night;
                    case "阵雨":
                    case "小雨":
                        return Properties.Resources.shower1_night;
                    case "中雨":
                        return Properties.Resources.shower2_night;
                    case "大雨":
                    case "暴雨":
                        return Properties.Resources.shower4_night;
                    case "雾":
                        return Properties.Resources.fog_night;
                    case "薄雾":
                        return Properties.Resources.mist_night;
                    case "冰雹":
                        return Properties.Resources.hail_night;
                    case "雨夹雪":
                        return Properties.Resources.sleet_night;
                    case "小雪":
                        return Properties.Resources.snow1_night;
                    case "阵雪":
                        return Properties.Resources.snow2_night;
                    case "中雪":
                        return Properties.Resources.snow3_night;
                    case "大雪":
                        return Properties.Resources.snow5_night;
                    case "暴雪":
                        return Properties.Resources.snow6_night;
                    case "雷雨":
                        return Properties.Resources.tstorm1_night;
                    default:
                        if (weather.IndexOf("雷") != -1)
                            return Properties.Resources.tstorm2_night;
                        break;
                }

                if (weather.IndexOf("雨") != -1)
                    return Properties.Resources.shower2_night;
                if (weather.IndexOf("雪") != -1)
                    return Properties.Resources.snow2_night;

                return Properties.Resources.not_night;
            }
        }

        #endregion

    }

}
