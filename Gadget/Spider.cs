/*
 * Fetches web pages as text. GetWeather builds a forecast address from WeatherURL and the
 * province/city path from City.GetUrlCity, downloads the page and passes the text to
 * Weather.ParseCityWeather. GetLocalCity reads a city name from an IP lookup page. Failures come
 * out as plain Exceptions carrying the inner message.
 */
using System;
using System.Text;
using System.Net;

namespace DesktopCalendar
{
    public class Spider
	{
		/// <summary>
		/// Base for forecast pages; GetWeather appends the province/city path and ".html".
		/// </summary>
		public static readonly string WeatherURL = @"http://www.weather.gov.cn/publish/forecast/";

        public static string GetPageText(string url)
        {
            WebClient client = new WebClient();

            try
            {
                byte[] data = client.DownloadData(url);
                // Decoded with the system's default ANSI code page, so the text depends on the
                // machine's locale.
                string result = Encoding.Default.GetString(data);

                return result;
            }
            catch (Exception e)
            {
                throw new Exception("打开天气页面失败\r\n" + e.Message);
            }
        }

        public static Weather[] GetWeather(string citycode, string city, int count)
        {
            string url = WeatherURL + City.GetUrlCity(citycode) + ".html";

            try
            {
                string text = GetPageText(url);
                Weather[] weather = Weather.ParseCityWeather(city, text, count);

                return weather;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public static string GetLocalCity()
        {
            WebClient client = new WebClient();

            try
            {
                byte[] data = client.DownloadData("http://www.ip138.com/ips.asp");
                string result = Encoding.GetEncoding("gb2312").GetString(data);

                // Skips exactly the nine-character marker, then keeps the text up to the next
                // "<br/>". The split removes brackets, full-width colons, spaces and the province,
                // city and district characters, and the fourth remaining token is returned as the
                // city.
                result = result.Substring(result.IndexOf("您的IP地址是：[") + 9);
                result = result.Substring(0, result.IndexOf("<br/>"));

                string[] s = result.Split(new char[] { ']', '：', '省', '市', '区', ' ' }, StringSplitOptions.RemoveEmptyEntries);

                return s[3];
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

	}
}
