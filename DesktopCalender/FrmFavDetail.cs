/*
 * Adds or edits one Favorite row in a dialog; a null id means add. When an id is given, the
 * constructor loads the title, date and content into the controls. btnSave_Click checks the title,
 * binds the values as parameters on the shared SqlHelper command and runs an insert or update. It
 * calls the refresh delegate and closes only when the statement succeeds.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DesktopCalendar
{
    /// <summary>
    /// 纪念日详细信息：id为null时添加，否则显示并修改该纪念日
    /// </summary>
    public class FrmFavDetail : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private TextBox txtTitle;
        private Label lblExcDate;
        private DateTimePicker dtpExcDate;
        private Label lblContent;
        private TextBox txtContent;
        private Button btnSave;
        private Button btnCancel;
        private SQLiteHelper SqlHelper = new SQLiteHelper(Common.DataBase, Common.DataPwd);
        private RefreshDataDgt refresh;
        private string id;

        public FrmFavDetail(RefreshDataDgt refresh, string id)
        {
            InitializeComponent();
            this.refresh = refresh;
            this.id = id;
            // Add mode keeps the designer's empty fields and its window title.
            if (id == null)
            {
                return;
            }
            this.Text = "小小桌面日历 - 纪念日";
            SqlHelper.Command.Parameters.AddWithValue("@Id", id);
            DataTable dt = SqlHelper.GetDataTable("select Title, ExcDate, Content from Favorite where Id=@Id");
            SqlHelper.Command.Parameters.Clear();
            SqlHelper.Close();
            // The id must match a row; Rows[0] throws IndexOutOfRangeException when the result is
            // empty.
            DataRow dr = dt.Rows[0];
            txtTitle.Text = dr["Title"].ToString();
            dtpExcDate.Value = DateTime.Parse(dr["ExcDate"].ToString());
            txtContent.Text = dr["Content"].ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The title is trimmed both for this check and when saved; content is stored as typed.
            if (txtTitle.Text.Trim() == "")
            {
                MessageBox.Show("纪念日标题不能为空!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string sql;
            if (id == null)
            {
                sql = "insert into Favorite (Title, Content, ExcDate, CreateDate) values (@Title, @Content, @ExcDate, @CreateDate)";
                // CreateDate uses a year-first format with milliseconds, so sorting it as a string
                // in FrmFavMgr follows creation order.
                SqlHelper.Command.Parameters.AddWithValue("@CreateDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
            else
            {
                sql = "update Favorite set Title=@Title, Content=@Content, ExcDate=@ExcDate where Id=@Id";
                SqlHelper.Command.Parameters.AddWithValue("@Id", id);
            }
            SqlHelper.Command.Parameters.AddWithValue("@Title", txtTitle.Text.Trim());
            SqlHelper.Command.Parameters.AddWithValue("@Content", txtContent.Text);
            // Only year-month-day is stored; the constructor parses it back with DateTime.Parse.
            SqlHelper.Command.Parameters.AddWithValue("@ExcDate", dtpExcDate.Value.ToString("yyyy-MM-dd"));
            try
            {
                SqlHelper.ExecuteNonQuery(sql);
            }
            catch
            {
                MessageBox.Show("数据库操作失败!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the dialog stays open with its input. The finally block still clears
                // the parameters and closes the connection before the return takes effect.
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
            this.lblExcDate = new System.Windows.Forms.Label();
            this.dtpExcDate = new System.Windows.Forms.DateTimePicker();
            this.lblContent = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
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
            // lblExcDate
            // 
            this.lblExcDate.AutoSize = true;
            this.lblExcDate.Location = new System.Drawing.Point(12, 45);
            this.lblExcDate.Name = "lblExcDate";
            this.lblExcDate.Text = "日期：";
            // 
            // dtpExcDate
            // 
            this.dtpExcDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExcDate.Location = new System.Drawing.Point(60, 42);
            this.dtpExcDate.Name = "dtpExcDate";
            this.dtpExcDate.Size = new System.Drawing.Size(105, 21);
            this.dtpExcDate.TabIndex = 1;
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new System.Drawing.Point(12, 75);
            this.lblContent.Name = "lblContent";
            this.lblContent.Text = "内容：";
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(60, 72);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(240, 100);
            this.txtContent.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(160, 184);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(66, 22);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(234, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 22);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmFavDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 218);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblExcDate);
            this.Controls.Add(this.dtpExcDate);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFavDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "小小桌面日历 - 添加纪念日";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
