/*
 * Tests the weather features against fixed answers: the main window's status-bar label, the
 * forecast parser behind Spider.GetWeather, the City lookups, and the weather gadget with its
 * detail window. Settings are written with SetConfig before a form is created and read back with
 * Config after it closes. Controls and private fields are reached by name through Get, and menu
 * items and buttons are triggered through Click and Press.
 */
extern alias tray;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static DesktopCalendar.Tests.TestEnv;
using FrmGadgetTray = tray::DesktopCalendar.FrmGadgetTray;

namespace DesktopCalendar.Tests
{
    public class WeatherTests : TestEnv
    {
        /// <summary>
        /// Opens the main window with the weather on, as the program starts, and pumps its
        /// messages until the weather thread has left its last text; each change of the label
        /// must come on this, the window's, thread.
        /// </summary>
        private ToolStripStatusLabel WeatherLabel(FrmMain main)
        {
            ToolStripStatusLabel label = Get<ToolStripStatusLabel>(main, "tsslWeather");
            List<int> threads = new List<int>();
            // Subscribed before Show, so the first text the weather thread leaves is recorded too.
            label.TextChanged += delegate { threads.Add(Thread.CurrentThread.ManagedThreadId); };
            main.Show();
            // At most 200 rounds of 50 ms, about ten seconds, ending early once the text holds the
            // weather separator or the failure prefix.
            for (int i = 0; i < 200 && !label.Text.Contains(" | 天气：") && !label.Text.StartsWith("查询天气失败"); i++)
            {
                // Pumps this thread's message queue, so updates posted to the window get applied
                // while the test waits.
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // Keeps the thread check below from passing when the label never changed at all.
            Assert.NotEmpty(threads);
            Assert.All(threads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));
            return label;
        }

        [Fact]
        public void StatusBarShowsTheLocalCitysWeather()
        {
            // Written before FrmMain is created, so the window starts with the weather turned on.
            SetConfig("UserInfo/Config/ShowWeather", "True");
            // Disposed, so its one-second timer does not tick in later tests' dialogs.
            using (FrmMain main = new FrmMain())
            {
                ToolStripStatusLabel label = WeatherLabel(main);
                Assert.Equal("城市：广州 | 天气：多云", label.Text);
                Assert.Equal("广州：多云 | 25℃~16℃|北风 3-4级", label.ToolTipText);
                Assert.NotNull(label.Image);
            }
        }

        [Fact]
        public void StatusBarSaysSoWhenTheStandInIsDown()
        {
            SetConfig("UserInfo/Config/ShowWeather", "True");
            // Sends web requests through a proxy at local port 9, where the query is expected to
            // find nothing listening and so fail.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            using (FrmMain main = new FrmMain())
            {
                Assert.Equal("查询天气失败!请检查网络连接...", WeatherLabel(main).Text);
            }
        }

        [Fact]
        public void NightOnlyBlockComesFirst()
        {
            // Asks for three blocks; the first holds only night values, and its day text is a
            // single space.
            Weather[] weather = Spider.GetWeather("101010100", "北京", 3);
            Assert.Equal(" ", weather[0].WeatherInfoDay);
            Assert.Equal("小雪", weather[0].WeatherInfoNight);
            Assert.Equal("低温-6℃", weather[0].TemperatureNight);
            Assert.Equal("北风 小于3级", weather[0].WindNight);
            Assert.Equal("晴", weather[1].WeatherInfoDay);
            // The night block is one of the three asked for, and every entry is filled.
            Assert.Equal(3, weather.Length);
            Assert.Equal("多云", weather[2].WeatherInfoNight);
        }

        [Fact]
        public void UnknownCityFails()
        {
            // An unknown code gives an empty string rather than an exception.
            Assert.Equal("", City.GetUrlCity("000"));
            Assert.ThrowsAny<Exception>(() => Spider.GetWeather("101210401", "宁波", 5));
        }

        [Fact]
        public void CityListsReadTheResources()
        {
            Assert.Equal("44/01", City.GetUrlCity("101280101"));
            Assert.Equal("浙江", City.GetProvinceByProvinceCode("33"));
            // The cities come back as objects in resource order, and only their Name values are
            // compared.
            Assert.Equal(new string[] { "杭州", "宁波" }, Array.ConvertAll(City.GetCityByProvinceCode("33"), c => c.Name));
        }

        [Fact]
        public void GadgetShowsTheSavedCityAndSavesItOnClose()
        {
            SetConfig("UserInfo/Gadget/Clock/AutoStart", "False");
            SetConfig("UserInfo/Gadget/Calender/AutoStart", "False");
            SetConfig("UserInfo/Gadget/Weather/City", "杭州");
            SetConfig("UserInfo/Gadget/Weather/CityCode", "101210101");
            // The saved alpha of 204 must appear unchanged on the gadget's Alpha property.
            SetConfig("UserInfo/Gadget/Weather/Alpha", "204");
            FrmGadgetTray gadgetTray = new FrmGadgetTray();
            gadgetTray.Show();
            FrmWeather weather = Get<FrmWeather>(gadgetTray, "weather");
            Assert.Equal("杭州", Get<string>(weather, "city"));
            Assert.Equal(204, weather.Alpha);
            // Moved by hand so that closing saves 50 as the LX value.
            weather.Location = new System.Drawing.Point(50, 60);
            Click(weather, "mnuAlpha50");
            Click(weather, "mnuClose");
            // After the 50 item, the saved alpha is 127, about half of the 255 maximum.
            Assert.Equal("127", Config("UserInfo/Gadget/Weather/Alpha"));
            Assert.Equal("50", Config("UserInfo/Gadget/Weather/LX"));
            Assert.Equal("101210101", Config("UserInfo/Gadget/Weather/CityCode"));
        }

        [Fact]
        public void GadgetFindsTheLocalCity()
        {
            // No city is set in the configuration here, and the gadget still ends up with a city
            // and its code.
            FrmWeather weather = new FrmWeather(255);
            Assert.Equal("广州", Get<string>(weather, "city"));
            Assert.Equal("101280101", Get<string>(weather, "cityCode"));
        }

        [Fact]
        public void DetailsShowFiveDaysAndAnotherProvincesCity()
        {
            FrmWeather weather = new FrmWeather(255);
            Click(weather, "mnuDetail");
            Form detail = null;
            // Click does not return the window it opens, so the detail window is looked up by its
            // Name among the open forms.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "FrmWeatherDetail") detail = f;
            }
            DataGridView grid = Get<DataGridView>(detail, "dataGridView");
            // Ten rows for five days, two rows for each day.
            Assert.Equal(10, grid.Rows.Count);
            Assert.Equal("多云", grid.Rows[0].Cells[3].Value);
            Assert.Equal("小雨", grid.Rows[1].Cells[3].Value);
            ComboBox province = Get<ComboBox>(detail, "cmbProvince");
            // Choosing the third province refills the city box with that province's two cities.
            province.SelectedIndex = 2;
            ComboBox city = Get<ComboBox>(detail, "cmbCity");
            Assert.Equal(2, city.Items.Count);
            // Querying the other city fills the grid again with ten rows, and its first weather
            // text now differs.
            Press(detail, "btnQuery");
            Assert.Equal(10, grid.Rows.Count);
            Assert.Equal("阴", grid.Rows[0].Cells[3].Value);
        }
    }
}
