/*
 * Shows a dialog of four checkboxes loaded from the config: a global AutoStart attribute on
 * UserInfo/Gadget and one AutoStart node per gadget. Confirming writes all four back as "True" or
 * "False", saves the file, then asks the owning tray form to open any checked gadget that isn't
 * already running.
 */
using System.Windows.Forms;

namespace DesktopCalendar
{
    public partial class FrmOption : Form
    {
        /// <summary>
        /// Tray form whose gadget fields and Show methods btnYes_Click uses.
        /// </summary>
        private FrmGadgetTray parent;
        private XmlAccess Access = new XmlAccess(Common.ConfigPath);

        #region 构造函数
        public FrmOption(FrmGadgetTray p)
        {
            InitializeComponent();

            parent = p;
        }
        #endregion

        #region Forms事件
        private void FrmOption_Load(object sender, System.EventArgs e)
        {
            string AutoStart = Access.GetAttribute("UserInfo/Gadget", "AutoStart");
            string clockAutoStart = Access.GetNode("UserInfo/Gadget/Clock/AutoStart");
            string calenderAutoStart = Access.GetNode("UserInfo/Gadget/Calender/AutoStart");
            string weatherAutoStart = Access.GetNode("UserInfo/Gadget/Weather/AutoStart");

            // Anything other than the exact string "True", including an empty value, leaves a box
            // unchecked.
            chkbAutoStart.Checked = AutoStart == "True";
            chkbClock.Checked = clockAutoStart == "True";
            chkbCalender.Checked = calenderAutoStart == "True";
            chkbWeather.Checked = weatherAutoStart == "True";
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnYes_Click(object sender, System.EventArgs e)
        {
            // bool.ToString gives "True" or "False", matching the comparison used on load and in
            // the tray's Show methods.
            Access.UpdateAttribute("UserInfo/Gadget", "AutoStart", chkbAutoStart.Checked.ToString());
            Access.UpdateNode("UserInfo/Gadget/Clock/AutoStart", chkbClock.Checked.ToString());
            Access.UpdateNode("UserInfo/Gadget/Calender/AutoStart", chkbCalender.Checked.ToString());
            Access.UpdateNode("UserInfo/Gadget/Weather/AutoStart", chkbWeather.Checked.ToString());
            Access.SaveXml();

            // Passing true opens the gadget whatever AutoStart says; unchecking a box does not
            // close a gadget that is already running.
            if (chkbClock.Checked && (parent.clock == null || !parent.clock.Created))
            {
                parent.ShowClock(true);
            }

            if (chkbCalender.Checked && (parent.calender == null || !parent.calender.Created))
            {
                parent.ShowCalender(true);
            }

            if (chkbWeather.Checked && (parent.weather == null || !parent.weather.Created))
            {
                parent.ShowWeather(true);
            }

            this.Close();
        }
        #endregion
    }
}
