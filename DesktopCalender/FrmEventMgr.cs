/*
 * Lists every Schedule row in a read-only grid, newest created first. It opens FrmEventDetail
 * modally to add or edit a row, passing LoadData as the refresh delegate so the grid rebinds after
 * a save. Delete asks for confirmation, removes the selected row by Id and then reloads the grid.
 */
using System;
using System.Windows.Forms;

namespace DesktopCalendar
{
    /// <summary>
    /// 日程管理：列出全部日程（包括不显示的），可添加、修改、删除
    /// </summary>
    public class FrmEventMgr : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvEvent;
        private Button btnAdd;
        private Button btnModify;
        private Button btnDelete;
        private Button btnClose;
        private SQLiteHelper SqlHelper = new SQLiteHelper(Common.DataBase, Common.DataPwd);

        public FrmEventMgr()
        {
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {
            // Id keeps its own name while the other columns are renamed for display, so
            // Cells["Id"] and the DataBindingComplete handler can find it.
            dgvEvent.DataSource = SqlHelper.GetDataTable("select Id, Title as 标题, Type as 类型, ShowDate as 日期, AlarmTime as 闹钟, Finished as 完成, Show as 显示 from Schedule order by CreateDate desc");
            SqlHelper.Close();
        }

        /// <summary>
        /// The grid makes its columns again each time it binds, so Id is hidden after every binding.
        /// </summary>
        private void dgvEvent_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvEvent.Columns["Id"].Visible = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            new FrmEventDetail(new RefreshDataDgt(LoadData)).ShowDialog();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (dgvEvent.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要修改的日程!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The dialog is modal, so this method waits until it closes; the row's Id is passed as
            // a string to the edit constructor.
            new FrmEventDetail(dgvEvent.SelectedRows[0].Cells["Id"].Value.ToString(), new RefreshDataDgt(LoadData)).ShowDialog();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvEvent.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要删除的日程!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Answering No returns before any parameter is added to the shared command.
            if (MessageBox.Show("您确定要删除吗?", "小小桌面日历提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // The Id is bound as the cell's raw value, not converted to a string.
            SqlHelper.Command.Parameters.AddWithValue("@Id", dgvEvent.SelectedRows[0].Cells["Id"].Value);
            try
            {
                SqlHelper.ExecuteNonQuery("delete from Schedule where Id=@Id");
            }
            catch
            {
                MessageBox.Show("数据库操作失败!", "小小桌面日历提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SqlHelper.Command.Parameters.Clear();
            }
            // The grid is reloaded whether or not the delete succeeded.
            LoadData();
        }

        private void btnClose_Click(object sender, EventArgs e)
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

        /// <summary>
        /// The grid's CellDoubleClick is wired to btnModify_Click, so double-clicking a cell edits
        /// the selected row the same way the Modify button does.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvEvent = new System.Windows.Forms.DataGridView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEvent)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvEvent
            // 
            this.dgvEvent.AllowUserToAddRows = false;
            this.dgvEvent.AllowUserToDeleteRows = false;
            this.dgvEvent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEvent.Location = new System.Drawing.Point(10, 10);
            this.dgvEvent.MultiSelect = false;
            this.dgvEvent.Name = "dgvEvent";
            this.dgvEvent.ReadOnly = true;
            this.dgvEvent.RowHeadersVisible = false;
            this.dgvEvent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEvent.Size = new System.Drawing.Size(480, 260);
            this.dgvEvent.TabIndex = 0;
            this.dgvEvent.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvEvent_DataBindingComplete);
            this.dgvEvent.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.btnModify_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(190, 280);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(66, 22);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(264, 280);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(66, 22);
            this.btnModify.TabIndex = 2;
            this.btnModify.Text = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(338, 280);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(66, 22);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(424, 280);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(66, 22);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmEventMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 312);
            this.Controls.Add(this.dgvEvent);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEventMgr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "小小桌面日历 - 日程管理";
            ((System.ComponentModel.ISupportInitialize)(this.dgvEvent)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
