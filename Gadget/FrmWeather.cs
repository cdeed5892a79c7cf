/*
 * Shows one city's current weather in a small layered desktop window. Either constructor first
 * sets city and cityCode, from an IP lookup or from saved values, and then Init builds the menu,
 * draws the picture and places the window. Draw downloads the forecast and paints the background,
 * icon and text onto a fresh BackgroundImage. It then hands that image to SetBits with the current
 * alpha. The transparency menu goes through the Alpha setter, so each change redraws. On closing,
 * the position, alpha and city are written to the config file under UserInfo/Gadget/Weather.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace DesktopCalendar
{
    /// <summary>
    /// 天气小工具：显示城市、天气图片、天气和温度
    /// </summary>
    public class FrmWeather : FrmGadget
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuDetail;
        private System.Windows.Forms.ToolStripMenuItem mnuAlpha;
        private System.Windows.Forms.ToolStripMenuItem mnuAlpha50;
        private System.Windows.Forms.ToolStripMenuItem mnuAlpha60;
        private System.Windows.Forms.ToolStripMenuItem mnuAlpha80;
        private System.Windows.Forms.ToolStripMenuItem mnuAlpha100;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuClose;

        /// <summary>
        /// Disposes the designer container, which owns the context menu created in
        /// InitializeComponent.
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
        /// Builds the right-click menu: 详细信息 opens the detail window, the 透明度 submenu sets 50, 60,
        /// 80 or 100 percent, and 关闭 closes. The 130×130 client size set here is replaced by the
        /// background bitmap's size once Draw runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlpha = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlpha50 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlpha60 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlpha80 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlpha100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDetail,
            this.mnuAlpha,
            this.toolStripMenuItem1,
            this.mnuClose});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(123, 76);
            // 
            // mnuDetail
            // 
            this.mnuDetail.Name = "mnuDetail";
            this.mnuDetail.Size = new System.Drawing.Size(122, 22);
            this.mnuDetail.Text = "详细信息";
            this.mnuDetail.Click += new System.EventHandler(this.mnuDetail_Click);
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
            // mnuClose
            // 
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Size = new System.Drawing.Size(122, 22);
            this.mnuClose.Text = "关闭";
            this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
            // 
            // FrmWeather
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(130, 130);
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Name = "FrmWeather";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWeather_FormClosing);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region 窗口样式
        /// <summary>
        /// WinForms reads this when the window handle is created, so the layered style is already
        /// in place before Draw hands its bitmap to SetBits.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80000; //WS_EX_LAYERED   即支持分层窗口
                return cp;
            }
        }

        /// <summary>
        /// Opacity from 0 to 255 passed to SetBits. It starts fully opaque and is overwritten from
        /// the constructor argument in Init.
        /// </summary>
        private byte alpha = 255;
        /// <summary>
        /// city and cityCode stay null when the local-city lookup fails. Both are passed as they
        /// are to Spider.GetWeather, to the detail window and to the saved settings.
        /// </summary>
        private string city;
        private string cityCode;

        /// <summary>
        /// 透明度[0,255]
        /// </summary>
        public byte Alpha
        {
            get { return alpha; }
            // Every change redraws the whole picture, which downloads and parses the weather page
            // again rather than re-blending the old bitmap.
            set
            {
                alpha = value;
                Draw(alpha);
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 查询本地城市后显示其天气
        /// </summary>
        public FrmWeather(byte alpha)
        {
            // A failure in either the IP lookup or the name lookup is swallowed, so the window
            // still opens.
            try
            {
                city = Spider.GetLocalCity();
                cityCode = City.GetCityByName(city).Code;
            }
            catch
            {
                // Without a city the picture says that the query failed.
            }
            Init(alpha);
        }

        /// <summary>
        /// 显示保存的城市的天气
        /// </summary>
        public FrmWeather(byte alpha, string city, string cityCode)
        {
            this.city = city;
            this.cityCode = cityCode;
            Init(alpha);
        }

        /// <summary>
        /// Must run after the city fields are set, because Draw queries the weather for them. Draw
        /// sets Size before the position is worked out, so Width here is the background's width.
        /// For a virtual screen 1920 wide and a background 130 wide, Left = 1920 − 130 − 30 = 1760.
        /// </summary>
        private void Init(byte alpha)
        {
            InitializeComponent();
            this.alpha = alpha;
            Draw(alpha);
            Rectangle screen = System.Windows.Forms.SystemInformation.VirtualScreen;
            this.Left = screen.Width - this.Width - 30;
            this.Top = 420;
        }
        #endregion

        #region 界面绘制
        /// <summary>
        /// 背景、天气图片、城市、天气和温度依次绘制后SetBits
        /// </summary>
        private void Draw(byte alpha)
        {
            // Properties.Resources builds a new bitmap each time it is read, so disposing bg below
            // does not affect later draws.
            Bitmap bg = Properties.Resources.BLACK;
            this.Size = new Size(bg.Width, bg.Height);
            // The new background is assigned before the old one is disposed, so the form never
            // holds a disposed image.
            Image oldImage = this.BackgroundImage;
            this.BackgroundImage = new Bitmap(this.Width, this.Height);
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            Graphics g = Graphics.FromImage(this.BackgroundImage);
            g.DrawImage(bg, 0, 0, bg.Width, bg.Height);
            bg.Dispose();
            g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            Font font = new Font("微软雅黑", 9f);
            Brush brush = new SolidBrush(Color.White);
            // An exception from the download, the parsing, a short forecast array or a short
            // temperature text ends here in the catch. The failure text is then drawn centred over
            // whatever was drawn so far.
            try
            {
                // As in the main window: a blank daytime text means tonight's forecast, whose
                // temperatures run from tonight to tomorrow's daytime.
                Weather[] ws = Spider.GetWeather(cityCode, city, 2);
                Bitmap image;
                string info, temperature;
                if (ws[0].WeatherInfoDay != " ")
                {
                    image = ws[0].WeatherInfoDayImage;
                    info = ws[0].WeatherInfoDay;
                    // Substring(2) drops the first two characters of each temperature text before
                    // joining them with ~. A text shorter than two characters throws and takes the
                    // catch below.
                    temperature = ws[0].TemperatureDay.Substring(2) + "~" + ws[0].TemperatureNight.Substring(2);
                }
                else
                {
                    image = ws[0].WeatherInfoNightImage;
                    info = ws[0].WeatherInfoNight;
                    // This night branch reads ws[1], so it relies on the second forecast that
                    // count 2 asks for.
                    temperature = ws[0].TemperatureNight.Substring(2) + "~" + ws[1].TemperatureDay.Substring(2);
                }
                // Draws a 48×48 icon centred horizontally at y 8, then three 22-pixel text rows at
                // y 58, 80 and 102, each centred across the full width. For a background 130 wide
                // the icon starts at x (130 − 48) / 2 = 41.
                g.DrawImage(image, (this.Width - 48) / 2, 8, 48, 48);
                g.DrawString(city, font, brush, new Rectangle(0, 58, this.Width, 22), format);
                g.DrawString(info, font, brush, new Rectangle(0, 80, this.Width, 22), format);
                g.DrawString(temperature, font, brush, new Rectangle(0, 102, this.Width, 22), format);
            }
            catch
            {
                g.DrawString("查询天气失败", font, brush, new Rectangle(0, 0, this.Width, this.Height), format);
            }
            g.Dispose();

            SetBits(alpha);
            GC.Collect();
        }
        #endregion

        #region 右键菜单事件处理
        /// <summary>
        /// Builds a City from the stored fields alone, with no lookup, so the detail window gets
        /// whatever Name and Code this gadget holds, null included.
        /// </summary>
        private void mnuDetail_Click(object sender, EventArgs e)
        {
            City c = new City();
            c.Code = cityCode;
            c.Name = city;
            new FrmWeatherDetail(c).Show();
        }

        /// <summary>
        /// Converts percent to a byte: 255 × 0.5 = 127.5, truncated to 127. The same calculation
        /// gives 153 for 60% and 204 for 80%.
        /// </summary>
        private void mnuAlpha50_Click(object sender, EventArgs e)
        {
            this.Alpha = 127;
        }

        private void mnuAlpha60_Click(object sender, EventArgs e)
        {
            this.Alpha = 153;
        }

        private void mnuAlpha80_Click(object sender, EventArgs e)
        {
            this.Alpha = 204;
        }

        private void mnuAlpha100_Click(object sender, EventArgs e)
        {
            this.Alpha = 255;
        }

        private void mnuClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 保存位置、透明度和城市
        /// </summary>
        public void SaveUserInfo()
        {
            // Each key must already exist as a child element of UserInfo/Gadget/Weather, because
            // XmlAccess.UpdateNode only sets existing nodes. The file is read afresh here, so
            // settings saved elsewhere since startup are kept.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("LX", this.Left.ToString());
            dic.Add("LY", this.Top.ToString());
            dic.Add("Alpha", alpha.ToString());
            dic.Add("City", city);
            dic.Add("CityCode", cityCode);
            XmlAccess xml = new XmlAccess(Common.ConfigPath);
            xml.UpdateNode("UserInfo/Gadget/Weather", dic);
            xml.SaveXml();
        }

        /// <summary>
        /// Runs on every close, including from the 关闭 menu item, so the position, transparency and
        /// city persist.
        /// </summary>
        private void FrmWeather_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveUserInfo();
        }
    }
}
