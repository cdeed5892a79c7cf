/*
 * Shows a dialog that inserts a new Schedule row, or updates an existing one when an Id is given.
 * The edit constructor reads that row into the controls. btnSave_Click checks the title, picks
 * insert or update, binds every value as a parameter on the shared SqlHelper command and runs it.
 * The refresh delegate is called and the dialog closed only when the statement succeeds, so the
 * caller reloads before the dialog goes away.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DesktopCalendar
{
    /// <summary>
    /// 日程详细信息：添加或修改一条日程，保存后通过委托刷新调用者
    /// </summary>
    public class FrmEventDetail : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private TextBox txtTitle;
        private Label lblType;
        private ComboBox cmbType;
        private Label lblShowDate;
        private DateTimePicker dtpShowDate;
        private CheckBox chkbAlarm;
        private DateTimePicker dtpAlarmTime;
        private Label lblContent;
        private TextBox txtContent;
        private CheckBox chkbShow;
        private Button btnSave;
        private Button btnCancel;
        private SQLiteHelper SqlHelper = new SQLiteHelper(Common.DataBase, Common.DataPwd);
        private RefreshDataDgt refresh;
        /// <summary>
        /// Null in add mode; btnSave_Click tests it to choose between insert and update.
        /// </summary>
        private string id;

        /// <summary>
        /// 添加日程
        /// </summary>
        public FrmEventDetail(RefreshDataDgt refresh)
        {
            InitializeComponent();
            this.refresh = refresh;
            cmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// 修改日程
        /// </summary>
        public FrmEventDetail(string id, RefreshDataDgt refresh)
        {
            InitializeComponent();
            this.refresh = refresh;
            this.id = id;
            this.Text = "小小桌面日历 - 修改日程";
            // The Id must match a row, because dt.Rows[0] below throws IndexOutOfRangeException
            // when the result is empty.
            SqlHelper.Command.Parameters.AddWithValue("@Id", id);
            DataTable dt = SqlHelper.GetDataTable("select Title, Type, ShowDate, AlarmTime, Content, Show from Schedule where Id=@Id");
            SqlHelper.Command.Parameters.Clear();
            SqlHelper.Close();
            DataRow dr = dt.Rows[0];
            txtTitle.Text = dr["Title"].ToString();
            cmbType.SelectedItem = dr["Type"].ToString();
            // A stored type that is not one of the four list items leaves the index at -1, so it
            // falls back to index 3, the last item.
            if (cmbType.SelectedIndex < 0)
            {
                cmbType.SelectedIndex = 3;
            }
            dtpShowDate.Value = DateTime.Parse(dr["ShowDate"].ToString());
            // An empty AlarmTime means no alarm, which is what btnSave_Click writes when the box
            // is unchecked. Setting Checked to true fires chkbAlarm_CheckedChanged, which enables
            // the time picker; leaving it false keeps the picker disabled as the designer set it.
            chkbAlarm.Checked = dr["AlarmTime"].ToString() != "";
            if (chkbAlarm.Checked)
            {
                dtpAlarmTime.Value = DateTime.Parse(dr["AlarmTime"].ToString());
            }
            txtContent.Text = dr["Content"].ToString();
            chkbShow.Checked = dr["Show"].ToString() == "True";
        }

        private void chkbAlarm_CheckedChanged(object sender, EventArgs e)
        {
            dtpAlarmTime.Enabled = chkbAlarm.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtTitle.Text.Trim() == "")
            {
                MessageBox.Show("日程标题不能为空!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string sql;
            if (id == null)
            {
                // Finished is set to 0 only on insert; the update leaves it out, so editing keeps
                // a schedule's completion state. CreateDate uses a year-first format with
                // milliseconds, which FrmEventMgr sorts by.
                sql = "insert into Schedule (Title, Content, Type, ShowDate, AlarmTime, Finished, Show, CreateDate) values (@Title, @Content, @Type, @ShowDate, @AlarmTime, 0, @Show, @CreateDate)";
                SqlHelper.Command.Parameters.AddWithValue("@CreateDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
            else
            {
                sql = "update Schedule set Title=@Title, Content=@Content, Type=@Type, ShowDate=@ShowDate, AlarmTime=@AlarmTime, Show=@Show where Id=@Id";
                SqlHelper.Command.Parameters.AddWithValue("@Id", id);
            }
            SqlHelper.Command.Parameters.AddWithValue("@Title", txtTitle.Text.Trim());
            SqlHelper.Command.Parameters.AddWithValue("@Content", txtContent.Text);
            SqlHelper.Command.Parameters.AddWithValue("@Type", cmbType.Text);
            // Only the date part is stored, in year-month-day form, which DateTime.Parse reads
            // back in the edit constructor.
            SqlHelper.Command.Parameters.AddWithValue("@ShowDate", dtpShowDate.Value.ToString("yyyy-MM-dd"));
            // The alarm is kept in the form FrmMain.timer_Tick compares it with.
            SqlHelper.Command.Parameters.AddWithValue("@AlarmTime", chkbAlarm.Checked ? dtpAlarmTime.Value.ToShortTimeString() : "");
            SqlHelper.Command.Parameters.AddWithValue("@Show", chkbShow.Checked);
            try
            {
                SqlHelper.ExecuteNonQuery(sql);
            }
            catch
            {
                MessageBox.Show("数据库操作失败!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The return skips refresh and Close, so the dialog stays open with the user's
                // input. The finally block still clears the parameters and closes the connection.
                return;
            }
            finally
            {
                SqlHelper.Command.Parameters.Clear();
                SqlHelper.Close();
            }
            refresh();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblShowDate = new System.Windows.Forms.Label();
            this.dtpShowDate = new System.Windows.Forms.DateTimePicker();
            this.chkbAlarm = new System.Windows.Forms.CheckBox();
            this.dtpAlarmTime = new System.Windows.Forms.DateTimePicker();
            this.lblContent = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.chkbShow = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "标题：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(60, 12);
            this.txtTitle.MaxLength = 50;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(240, 21);
            this.txtTitle.TabIndex = 0;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 45);
            this.lblType.Name = "lblType";
            this.lblType.Text = "类型：";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] {
            "公差",
            "个人",
            "约会",
            "其他"});
            this.cmbType.Location = new System.Drawing.Point(60, 42);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(80, 20);
            this.cmbType.TabIndex = 1;
            // 
            // lblShowDate
            // 
            this.lblShowDate.AutoSize = true;
            this.lblShowDate.Location = new System.Drawing.Point(150, 45);
            this.lblShowDate.Name = "lblShowDate";
            this.lblShowDate.Text = "日期：";
            // 
            // dtpShowDate
            // 
            this.dtpShowDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpShowDate.Location = new System.Drawing.Point(195, 42);
            this.dtpShowDate.Name = "dtpShowDate";
            this.dtpShowDate.Size = new System.Drawing.Size(105, 21);
            this.dtpShowDate.TabIndex = 2;
            // 
            // chkbAlarm
            // 
            this.chkbAlarm.AutoSize = true;
            this.chkbAlarm.Location = new System.Drawing.Point(14, 75);
            this.chkbAlarm.Name = "chkbAlarm";
            this.chkbAlarm.TabIndex = 3;
            this.chkbAlarm.Text = "闹钟：";
            this.chkbAlarm.CheckedChanged += new System.EventHandler(this.chkbAlarm_CheckedChanged);
            // 
            // dtpAlarmTime
            // 
            this.dtpAlarmTime.Enabled = false;
            this.dtpAlarmTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpAlarmTime.Location = new System.Drawing.Point(80, 72);
            this.dtpAlarmTime.Name = "dtpAlarmTime";
            this.dtpAlarmTime.ShowUpDown = true;
            this.dtpAlarmTime.Size = new System.Drawing.Size(90, 21);
            this.dtpAlarmTime.TabIndex = 4;
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new System.Drawing.Point(12, 105);
            this.lblContent.Name = "lblContent";
            this.lblContent.Text = "内容：";
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(60, 102);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(240, 100);
            this.txtContent.TabIndex = 5;
            // 
            // chkbShow
            // 
            this.chkbShow.AutoSize = true;
            this.chkbShow.Checked = true;
            this.chkbShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbShow.Location = new System.Drawing.Point(60, 212);
            this.chkbShow.Name = "chkbShow";
            this.chkbShow.TabIndex = 6;
            this.chkbShow.Text = "在日程列表中显示";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(160, 240);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(66, 22);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(234, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 22);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmEventDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 274);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblShowDate);
            this.Controls.Add(this.dtpShowDate);
            this.Controls.Add(this.chkbAlarm);
            this.Controls.Add(this.dtpAlarmTime);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.chkbShow);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEventDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "小小桌面日历 - 添加日程";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
