/*
 * Draws an analog clock from six bitmaps per style: SetStyle loads the set and sizes the form to
 * the dial, and Draw composes dial, hands, centre dot and overlay into a fresh background bitmap
 * that it passes to SetBits with the current alpha. A one-second timer calls Draw, so style or
 * alpha changes made from the context menu appear by the next tick at the latest. When the form
 * closes, its position, style and alpha are written to the configuration file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace DesktopCalendar
{
    public partial class FrmClock : FrmGadget
    {
        /// <summary>
        /// The member names are what SaveUserInfo stores through ToString, e.g. "Trad".
        /// </summary>
        public enum ClockStyle
        {
            Flower = 0,
            Modern = 1,
            System = 2,
            Trad = 3
        }

        /// <summary>
        /// SetStyle sets all six together; Draw reads all six and needs each to be non-null.
        /// </summary>
        private Image imgDial, imgHour, imgMinute, imgSecond, imgDot, imgHighlights;

        /// <summary>
        /// Opacity from 0 to 255, passed to SetBits on every redraw; the constructor replaces this
        /// default with its argument.
        /// </summary>
        private byte alpha = 0xff;
        private ClockStyle style = ClockStyle.System;

        
        /// <summary>
        /// Adds one extended-style bit to the window the form creates; WinForms reads this when the
        /// handle is made, so it applies from the first display.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00080000;
                return cp;
            }
        }

        /// <summary>
        /// Setting reloads the bitmaps and resizes the form but does not redraw; the timer's next
        /// Draw shows the new style.
        /// </summary>
        public ClockStyle Style
        {
            get
            {
                return this.style;
            }
            set
            {
                this.style = value;
                //切换主题
                this.SetStyle();
            }
        }

        /// <summary>
        /// Unlike the menu handlers, which assign the field only, setting this property redraws at
        /// once.
        /// </summary>
        public byte Alpha
        {
            get
            {
                return this.alpha;
            }
            set
            {
                this.alpha = value;
                this.Draw(this.alpha);
            }
        }


        /// <summary>
        /// SetStyle must run before placement because the dial size sets Width, which Left depends
        /// on; e.g. a virtual screen 1920 wide and a 200-pixel form give Left 1670. The initial
        /// Draw shows the clock before the first timer tick.
        /// </summary>
        public FrmClock(byte alpha)
        {
            this.InitializeComponent();
            this.alpha = alpha;
            this.SetStyle();

            Rectangle rc = System.Windows.Forms.SystemInformation.VirtualScreen;

            this.Left = rc.Width - this.Width - 50;
            this.Top = 40;
            Draw(alpha);
        }

        /// <summary>
        /// 设置时钟样式
        /// </summary>
        public void SetStyle()
        {
            // The dial sets the form size; the hands and the centre dot are drawn centred; the
            // highlights are an overlay drawn last at dial size. Every style must set all six.
            switch (this.style)
            {
                case ClockStyle.System:

                    this.imgDial = new Bitmap(Properties.Resources.system);
                    this.imgHour = new Bitmap(Properties.Resources.system_h);
                    this.imgMinute = new Bitmap(Properties.Resources.system_m);
                    this.imgSecond = new Bitmap(Properties.Resources.system_s);
                    this.imgDot = new Bitmap(Properties.Resources.system_dot);
                    this.imgHighlights = new Bitmap(Properties.Resources.system_highlights);
                    break;

                case ClockStyle.Trad:

                    this.imgDial = new Bitmap(Properties.Resources.trad);
                    this.imgHour = new Bitmap(Properties.Resources.trad_h);
                    this.imgMinute = new Bitmap(Properties.Resources.trad_m);
                    this.imgSecond = new Bitmap(Properties.Resources.trad_s);
                    this.imgDot = new Bitmap(Properties.Resources.trad_dot);
                    this.imgHighlights = new Bitmap(Properties.Resources.trad_highlights);
                    break;

                case ClockStyle.Modern:

                    this.imgDial = new Bitmap(Properties.Resources.modern);
                    this.imgHour = new Bitmap(Properties.Resources.modern_h);
                    this.imgMinute = new Bitmap(Properties.Resources.modern_m);
                    this.imgSecond = new Bitmap(Properties.Resources.modern_s);
                    this.imgDot = new Bitmap(Properties.Resources.modern_dot);
                    this.imgHighlights = new Bitmap(Properties.Resources.modern_highlights);
                    break;

                case ClockStyle.Flower:

                    this.imgDial = new Bitmap(Properties.Resources.flower);
                    this.imgHour = new Bitmap(Properties.Resources.flower_h);
                    this.imgMinute = new Bitmap(Properties.Resources.flower_m);
                    this.imgSecond = new Bitmap(Properties.Resources.flower_s);
                    this.imgDot = new Bitmap(Properties.Resources.flower_dot);
                    this.imgHighlights = new Bitmap(Properties.Resources.flower_highlights);
                    break;
            }

            // The form takes the dial bitmap's size, so switching to a style with a different dial
            // resizes the gadget.
            this.Size = new System.Drawing.Size(imgDial.Width, imgDial.Height);
        }

        /// <summary>
        /// Each hand is rotated about the form centre and the rotation is undone before the next
        /// hand, so each angle is measured from twelve o'clock.
        /// </summary>
        public void Draw(byte alpha)
        {
            int curHour, curMinute, curSecond;

            curHour = System.DateTime.Now.Hour;
            curMinute = System.DateTime.Now.Minute;
            curSecond = System.DateTime.Now.Second;

            // The new bitmap is assigned before the old one is disposed, so the form never holds a
            // disposed background.
            Image oldImage = this.BackgroundImage;
            this.BackgroundImage = new Bitmap(this.Width, this.Height);
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            Graphics g = Graphics.FromImage(this.BackgroundImage);

            g.DrawImage(imgDial, 0, 0, imgDial.Width, imgDial.Height);
            g.TranslateTransform(this.Width / 2f, this.Height / 2f);

            // 30° per hour plus 0.5° per minute; e.g. 15:30 gives 450° + 15° = 465°, drawn the
            // same as 105°, since curHour runs 0 to 23.
            g.RotateTransform((0.5f * 60f) * curHour + ((0.5f * 60f) * (curMinute / 60f)));
            g.DrawImage(imgHour, -imgHour.Width / 2, -imgHour.Height / 2, imgHour.Width, imgHour.Height);
            g.RotateTransform(-(0.5f * 60f) * curHour - (0.5f * 60f) * (curMinute / 60f));

            // 6° per minute plus 0.1° per second; e.g. 10 min 30 s gives 63°.
            g.RotateTransform(360f * ((curMinute / 60f) + (curSecond / 60f / 60)));
            g.DrawImage(imgMinute, -imgMinute.Width / 2, -imgMinute.Height / 2, imgMinute.Width, imgMinute.Height);
            g.RotateTransform(-360f * ((curMinute / 60f) + (curSecond / 60f / 60)));

            // 6° per second; e.g. 45 s gives 270°.
            g.RotateTransform(curSecond * 360 / 60f);
            g.DrawImage(imgSecond, -imgSecond.Width / 2, -imgSecond.Height / 2, imgSecond.Width, imgSecond.Height);
            g.RotateTransform(-curSecond * 360 / 60f);

            g.DrawImage(imgDot, -imgDot.Width / 2, -imgDot.Height / 2, imgDot.Width, imgDot.Height);

            // Returns to the top-left origin so the highlights overlay lines up with the dial
            // drawn at 0,0.
            g.TranslateTransform(-this.Width / 2f, -this.Height / 2f);
            g.DrawImage(imgHighlights, 0, 0, imgDial.Width, imgDial.Height);
            g.Dispose();

            this.SetBits(alpha);

            GC.Collect();
        }

        /// <summary>
        /// The designer enables this timer at a 1000 ms interval; each tick redraws with the
        /// field's current alpha.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            Draw(alpha);
        }

        #region 右键菜单

        /// <summary>
        /// 花朵式
        /// </summary>
        private void mnuStyleFlower_Click(object sender, EventArgs e)
        {
            Style = ClockStyle.Flower;
        }

        /// <summary>
        /// 现代式
        /// </summary>
        private void mnuStyleModern_Click(object sender, EventArgs e)
        {
            Style = ClockStyle.Modern;
        }

        /// <summary>
        /// 系统式
        /// </summary>
        private void mnuStyleSystem_Click(object sender, EventArgs e)
        {
            Style = ClockStyle.System;
        }

        /// <summary>
        /// 纯中式
        /// </summary>
        private void mnuStyleTrad_Click(object sender, EventArgs e)
        {
            this.Style = ClockStyle.Trad;
        }

        /* ======================透明度 菜单================================= */
        /// <summary>
        /// 50%
        /// </summary>
        private void mnuAlpha50_Click(object sender, EventArgs e)
        {
            // Assigns the field rather than Alpha, so the new opacity shows from the next tick;
            // 0x7f is 127 of 255, about 50%.
            this.alpha = 0x7f;
        }

        /// <summary>
        /// 60%
        /// </summary>
        private void mnuAlpha60_Click(object sender, EventArgs e)
        {
            // 0x99 is 153, 60% of 255; shown from the next tick.
            this.alpha = 0x99;
        }

        /// <summary>
        /// 80%
        /// </summary>
        private void mnuAlpha80_Click(object sender, EventArgs e)
        {
            // 0xcc is 204, 80% of 255; shown from the next tick.
            this.alpha = 0xcc;
        }

        /// <summary>
        /// 100%
        /// </summary>
        private void mnuAlpha100_Click(object sender, EventArgs e)
        {
            this.alpha = 0xff;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void mnuClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Stores LX and LY as the form's screen position, Style as the enum name and Alpha as a
        /// decimal byte, e.g. "204", under UserInfo/Gadget/Clock in the file at Common.ConfigPath,
        /// then saves the file.
        /// </summary>
        public void SaveUserInfo()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("LX", this.Left.ToString());
            dic.Add("LY", this.Top.ToString());
            dic.Add("Style", this.style.ToString());
            dic.Add("Alpha", this.alpha.ToString());

            XmlAccess xml = new XmlAccess(Common.ConfigPath);
            xml.UpdateNode("UserInfo/Gadget/Clock", dic);
            xml.SaveXml();
        }

        /// <summary>
        /// mnuClose closes the form, so the menu path also arrives here and saves the settings.
        /// </summary>
        private void FrmClock_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveUserInfo();
        }
    }
}
