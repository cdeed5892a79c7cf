using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DesktopCalendar
{
    /// <summary>
    /// 便签：显示一条日程的标题、日期、闹钟和内容
    /// </summary>
    public class FrmNotepad : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label lblDate;
        private Label lblAlarm;
        private TextBox txtContent;

        public FrmNotepad(string id)
        {
            InitializeComponent();
            SQLiteHelper SqlHelper = new SQLiteHelper(Common.DataBase, Common.DataPwd);
            SqlHelper.Command.Parameters.AddWithValue("@Id", id);
            DataTable dt = SqlHelper.GetDataTable("select Title, ShowDate, AlarmTime, Content from Schedule where Id=@Id");
            SqlHelper.Command.Parameters.Clear();
            SqlHelper.Close();
            DataRow dr = dt.Rows[0];
            lblTitle.Text = dr["Title"].ToString();
            lblDate.Text += dr["ShowDate"].ToString();
            lblAlarm.Text += dr["AlarmTime"].ToString() == "" ? "无" : dr["AlarmTime"].ToString();
            txtContent.Text = dr["Content"].ToString();
        }

        /// <summary>
        /// 在屏幕坐标x, y处显示便签
        /// </summary>
        public FrmNotepad(string id, int x, int y) : this(id)
        {
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(x, y);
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
            this.lblDate = new System.Windows.Forms.Label();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(8, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 22);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(8, 32);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "日期：";
            // 
            // lblAlarm
            // 
            this.lblAlarm.AutoSize = true;
            this.lblAlarm.Location = new System.Drawing.Point(8, 52);
            this.lblAlarm.Name = "lblAlarm";
            this.lblAlarm.Text = "闹钟：";
            // 
            // txtContent
            // 
            this.txtContent.BackColor = System.Drawing.Color.LightYellow;
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContent.Location = new System.Drawing.Point(10, 74);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.txtContent.Size = new System.Drawing.Size(180, 90);
            // 
            // FrmNotepad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.ClientSize = new System.Drawing.Size(200, 172);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblAlarm);
            this.Controls.Add(this.txtContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmNotepad";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "便签";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
