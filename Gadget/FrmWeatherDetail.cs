/*
 * Shows a five-day forecast for a chosen city in a grid. The constructor fills the province list
 * from City.ReadProvince, puts only the passed-in city in the city list, and runs Query right
 * away. Picking a province refills the city list but fetches nothing. The button calls Query
 * again, which reads the selected city's code and name, calls Spider.GetWeather, and adds up to
 * two rows per Weather. ListItem carries each code and name pair in both combo boxes, and both
 * handlers cast SelectedItem to it, so only ListItem objects may be added.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DesktopCalendar
{
    class FrmWeatherDetail:Form
    {
        #region 变量定义

        private System.ComponentModel.IContainer components;
        private Label lblProvince;
        private ComboBox cmbProvince;
        private Label lblCity;
        private ComboBox cmbCity;
        private Button btnQuery;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewImageColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;

        #endregion

        #region 构造函数

        public FrmWeatherDetail(City city)
        {
            InitializeComponent();

            // 绑定省份信息
            Province[] pros = City.ReadProvince();
            foreach (Province p in pros)
            {
                // The province code becomes Value, which the province handler later passes to
                // City.GetCityByProvinceCode, and the name becomes Text, which the combo box
                // displays.
                ListItem listitem = new ListItem(p.ProvinceCode, p.Name);
                this.cmbProvince.Items.Add(listitem);
            }
            this.cmbProvince.DisplayMember = "Text";
            this.cmbProvince.ValueMember = "Value";

            // 绑定城市
            ListItem ci = new ListItem(city.Code, city.Name);
            // No province is selected yet, so the province handler has not run and the first Query
            // fetches this city.
            this.cmbCity.Items.Add(ci);

            this.cmbCity.DisplayMember = "Text";
            this.cmbCity.ValueMember = "Value";
            this.cmbCity.SelectedIndex = 0;

            Query();
        }

        #endregion

        #region 其他方法

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 控件事件

        private void cmbProvince_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListItem li = (ListItem)this.cmbProvince.SelectedItem;

            City[] cities = City.GetCityByProvinceCode(li.Value);

            // Clearing first means no cities from the earlier province remain; the new first city
            // is selected but not queried until the button is clicked.
            this.cmbCity.Items.Clear();

            foreach (City c in cities)
            {
                ListItem ci = new ListItem(c.Code, c.Name);
                this.cmbCity.Items.Add(ci);
            }
            this.cmbCity.DisplayMember = "Text";
            this.cmbCity.ValueMember = "Value";
            this.cmbCity.SelectedIndex = 0;
        }

        private void Query()
        {
            // Rows are cleared before any check, so an empty code or a failed fetch leaves the
            // grid empty. Each row's scaled image is released with it.
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                ((Image)row.Cells[2].Value).Dispose();
            }
            this.dataGridView.Rows.Clear();

            ListItem li = (ListItem)this.cmbCity.SelectedItem;
            string citycode = li.Value;
            string cityname = li.Text;

            // Returning here happens before the button is disabled, so it stays usable.
            if (citycode == "")
            {
                return;
            }

            this.btnQuery.Enabled = false;

            // 抓取天气信息
            try
            {
                // The last argument asks for five entries.
                Weather[] ws = Spider.GetWeather(citycode, cityname, 5);

                //循环写入DataGridView
                foreach (Weather w in ws)
                {
                    // The first null entry ends the loop, and any entries after it are skipped.
                    if (w == null)
                    {
                        break;
                    }

                    // 白天
                    if (w.TimeDay.Trim() != "")
                    {
                        // A half whose time is blank after trimming is skipped, so each Weather
                        // adds zero, one or two rows, day before night, both with the same date.
                        this.dataGridView.Rows.Add(w.Date,
                            w.TimeDay,
                            ZoomImage(w.WeatherInfoDayImage, 0.6),
                            w.WeatherInfoDay,
                            w.TemperatureDay,
                            w.WindDay);
                    }

                    // 夜间
                    if (w.TimeNight.Trim() != "")
                    {
                        this.dataGridView.Rows.Add(w.Date,
                                w.TimeNight,
                                ZoomImage(w.WeatherInfoNightImage, 0.6),
                                w.WeatherInfoNight,
                                w.TemperatureNight,
                                w.WindNight);
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception from the fetch or from adding rows lands here, and rows added
                // before it stay in the grid.
                MessageBox.Show("未找到城市[" + citycode + "]的天气信息\n" + e.Message);
            }
            // The button is enabled again after success or after a caught failure.
            this.btnQuery.Enabled = true;
        }

        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            Query();
        }

        /// <summary>
        /// 缩小图片
        /// </summary>
        private Bitmap ZoomImage(Bitmap img, double p)
        {
            // The size is truncated, so a 48 by 48 icon with p = 0.6 gives 28.8, which becomes 28
            // by 28.
            Bitmap nimg = new Bitmap((int)(img.Width * p), (int)(img.Height * p));

            Graphics g = Graphics.FromImage(nimg);
            g.ScaleTransform((float)p, (float)p);
            g.DrawImage(img, 0, 0, img.Width, img.Height);
            g.Dispose();

            return nimg;
        }

        #endregion

        #region 代码生成

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblProvince = new System.Windows.Forms.Label();
            this.cmbProvince = new System.Windows.Forms.ComboBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.cmbCity = new System.Windows.Forms.ComboBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProvince
            // 
            this.lblProvince.AutoSize = true;
            this.lblProvince.Location = new System.Drawing.Point(20, 18);
            this.lblProvince.Name = "lblProvince";
            this.lblProvince.Size = new System.Drawing.Size(29, 12);
            this.lblProvince.TabIndex = 0;
            this.lblProvince.Text = "省份";
            // 
            // cmbProvince
            // 
            this.cmbProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProvince.FormattingEnabled = true;
            this.cmbProvince.Location = new System.Drawing.Point(55, 14);
            this.cmbProvince.Name = "cmbProvince";
            this.cmbProvince.Size = new System.Drawing.Size(106, 20);
            this.cmbProvince.TabIndex = 1;
            this.cmbProvince.SelectedIndexChanged += new System.EventHandler(this.cmbProvince_SelectedIndexChanged);
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(175, 18);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(29, 12);
            this.lblCity.TabIndex = 2;
            this.lblCity.Text = "城市";
            // 
            // cmbCity
            // 
            this.cmbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCity.FormattingEnabled = true;
            this.cmbCity.Location = new System.Drawing.Point(210, 14);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Size = new System.Drawing.Size(106, 20);
            this.cmbCity.TabIndex = 3;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(330, 14);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(60, 20);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dataGridView.CausesValidation = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridView.Location = new System.Drawing.Point(12, 40);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 50;
            this.dataGridView.RowTemplate.Height = 30;
            this.dataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.ShowRowErrors = false;
            this.dataGridView.Size = new System.Drawing.Size(390, 282);
            this.dataGridView.TabIndex = 5;
            // 
            // Column1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.HeaderText = "日期";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column2.HeaderText = "时间";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 45;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "图像";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 50;
            // 
            // Column4
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column4.HeaderText = "天气";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 50;
            // 
            // Column5
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column5.HeaderText = "温度";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 72;
            // 
            // Column6
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column6.HeaderText = "风力";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 85;
            // 
            // FrmWeatherDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 326);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.cmbCity);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.cmbProvince);
            this.Controls.Add(this.lblProvince);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmWeatherDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "天气预报 - 详细信息";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

    }

    class ListItem
    {
        public string Value
        {
            get
            {
                return m_sValue;
            }
        }

        public string Text
        {
            get
            {
                return m_sText;
            }
        }

        #region 构造函数
        public ListItem(string value, string text)
        {
            m_sValue = value;
            m_sText = text;
        }
        #endregion

        #region 实现基类方法
        public override string ToString()
        {
            return m_sText;
        }

        /// <summary>
        /// Equality and the hash code use only Value, so two items with the same code but different
        /// names count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (GetType().Equals(obj.GetType()))
            {
                ListItem li = (ListItem)obj;
                return m_sValue.Equals(li.Value);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return m_sValue.GetHashCode();
        }
        #endregion

        #region 私有字段
        private string m_sValue = string.Empty;
        private string m_sText = string.Empty;
        #endregion
    }
}
