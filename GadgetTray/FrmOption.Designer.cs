namespace DesktopCalendar{
    partial class FrmOption
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.CheckBox chkbWeather;
        private System.Windows.Forms.CheckBox chkbCalender;
        private System.Windows.Forms.CheckBox chkbClock;
        private System.Windows.Forms.CheckBox chkbAutoStart;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnCancel;

        #region Windows 窗体设计器生成的代码


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.chkbAutoStart = new System.Windows.Forms.CheckBox();
            this.chkbClock = new System.Windows.Forms.CheckBox();
            this.chkbCalender = new System.Windows.Forms.CheckBox();
            this.chkbWeather = new System.Windows.Forms.CheckBox();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.chkbWeather);
            this.groupBox.Controls.Add(this.chkbCalender);
            this.groupBox.Controls.Add(this.chkbClock);
            this.groupBox.Controls.Add(this.chkbAutoStart);
            this.groupBox.Location = new System.Drawing.Point(8, 10);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(169, 155);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "选项";
            // 
            // chkbAutoStart
            // 
            this.chkbAutoStart.AutoSize = true;
            this.chkbAutoStart.Location = new System.Drawing.Point(25, 30);
            this.chkbAutoStart.Name = "chkbAutoStart";
            this.chkbAutoStart.Size = new System.Drawing.Size(96, 16);
            this.chkbAutoStart.TabIndex = 0;
            this.chkbAutoStart.Text = "开机自动启动";
            this.chkbAutoStart.UseVisualStyleBackColor = true;
            // 
            // chkbClock
            // 
            this.chkbClock.AutoSize = true;
            this.chkbClock.Location = new System.Drawing.Point(25, 62);
            this.chkbClock.Name = "chkbClock";
            this.chkbClock.Size = new System.Drawing.Size(72, 16);
            this.chkbClock.TabIndex = 1;
            this.chkbClock.Text = "显示时钟";
            this.chkbClock.UseVisualStyleBackColor = true;
            // 
            // chkbCalender
            // 
            this.chkbCalender.AutoSize = true;
            this.chkbCalender.Location = new System.Drawing.Point(25, 94);
            this.chkbCalender.Name = "chkbCalender";
            this.chkbCalender.Size = new System.Drawing.Size(72, 16);
            this.chkbCalender.TabIndex = 2;
            this.chkbCalender.Text = "显示日历";
            this.chkbCalender.UseVisualStyleBackColor = true;
            // 
            // chkbWeather
            // 
            this.chkbWeather.AutoSize = true;
            this.chkbWeather.Location = new System.Drawing.Point(25, 125);
            this.chkbWeather.Name = "chkbWeather";
            this.chkbWeather.Size = new System.Drawing.Size(96, 16);
            this.chkbWeather.TabIndex = 3;
            this.chkbWeather.Text = "显示天气预报";
            this.chkbWeather.UseVisualStyleBackColor = true;
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(23, 175);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(57, 20);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "确定";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(99, 175);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(57, 20);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(183, 207);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "桌面日历 - 侧边栏";
            this.Load += new System.EventHandler(this.FrmOption_Load);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
