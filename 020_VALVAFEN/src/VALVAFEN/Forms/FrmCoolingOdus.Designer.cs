using System;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.ControlEx;

namespace VALVAFEN.Forms
{
    public class FrmOdus : VALVAFEN.UIUtil.BaseForm
    {
        public FrmOdus(string _Ids, string _SeriesName)
        {
            InitializeComponent();
            this.SeriesName = _SeriesName;
            this.Ids = _Ids;
        }
        private string _Ids;
        private string _Name;
        private string _SeriesName;

        public string Ids
        {
            get { return _Ids; }
            set { _Ids = value; }
        }


        public string Names
        {
            get { return _Name; }
            set { _Name = value; }
        }


        public string SeriesName
        {
            get { return _SeriesName; }
            set { _SeriesName = value; }
        }



        private DataGridViewEx dataGridViewEx1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_name;
        private System.ComponentModel.IContainer components = null;


        private void InitData()
        {
            var temp = AlteVan.ODUSHelper.GetodusByseries(SeriesName).FindAll(r => r.Freq == 50);
            dataGridViewEx1.DataSource = temp;

            string[] _p = Ids.Split(new string[] { ",", ";" }, StringSplitOptions.RemoveEmptyEntries);

            if (_p.Length > 0 && temp.Count > 0)
            {
                foreach (var dr in temp)
                {
                    if (_p.Where(e => e == dr["ID"].ToString()).Count() > 0)
                    {
                        dataGridViewEx1.CheckRow(dr["ID"].ToString(), true);
                    }
                }

            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewEx1.SelectedRowsEx.Count() <= 0)
                {
                    MessageBox.Show("请至少选择一个外机型号！");
                    return;
                }

                string _Id = string.Empty;
                string _Name = string.Empty;

                foreach (DataGridViewRow dr in dataGridViewEx1.SelectedRowsEx)
                {
                    if (_Id == string.Empty) 
                    {
                        _Id = dr.Cells["ColID"].Value.ToString();
                        _Name = dr.Cells["col_name"].Value.ToString();
                    }
                    else
                    {
                        _Id = _Id+";"+ dr.Cells["ColID"].Value.ToString();
                        _Name = _Name + ";" + dr.Cells["col_name"].Value.ToString();
                    }
                }

                this.Ids = _Id;
                this.Names = _Name;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch
            {

                throw;
            }
        }

        private void FrmSysCheckMessge_Load(object sender, EventArgs e)
        {
            InitData();
           
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
           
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewEx1 = new DataGridViewEx();
            this.kbOK = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "选择外机型号";
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToOrderColumns = true;
            this.dataGridViewEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.col_name});
            this.dataGridViewEx1.FileName = "ColID";
            this.dataGridViewEx1.KeyFieldName = "ColID";
            this.dataGridViewEx1.Language = "lang-zh";
            this.dataGridViewEx1.Location = new System.Drawing.Point(0, 54);
            this.dataGridViewEx1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.PagerSize = 0;
            this.dataGridViewEx1.RowTemplate.Height = 30;
            this.dataGridViewEx1.ShowCheckBox = true;
            this.dataGridViewEx1.ShowRowPost = true;
            this.dataGridViewEx1.Size = new System.Drawing.Size(558, 349);
            this.dataGridViewEx1.TabIndex = 9;
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(311, 408);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 39);
            this.kbOK.TabIndex = 21;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(441, 408);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 39);
            this.button1.TabIndex = 22;
            this.button1.Text = "取消";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ColName
            // 
            this.ColName.DataPropertyName = "Name_Chinese";
            this.ColName.HeaderText = "系列名";
            this.ColName.Name = "ColName";
            this.ColName.Visible = false;
            this.ColName.Width = 400;
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // col_name
            // 
            this.col_name.DataPropertyName = "Name";
            this.col_name.HeaderText = "外机型号";
            this.col_name.Name = "col_name";
            this.col_name.Width = 400;
            // 
            // FrmOdus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 468);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.dataGridViewEx1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmOdus";
            this.Load += new System.EventHandler(this.FrmSysCheckMessge_Load);
         
            this.Controls.SetChildIndex(this.dataGridViewEx1, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}


/// <summary>
/// 水箱选d
/// </summary>
namespace VALVAFEN.Forms
{
    public class FrmHW_WaterTank : VALVAFEN.UIUtil.BaseForm
    {
        public FrmHW_WaterTank(string _Ids, string _AreaClass)
        {
            InitializeComponent();
            this.Ids = _Ids;
            this.AreaClass = _AreaClass;
        }
        private string _Ids;
        private string _Name;
        private string _AreaClass;

        public string Ids
        {
            get { return _Ids; }
            set { _Ids = value; }
        }


        public string AreaClass
        {
            get { return _AreaClass; }
            set { _AreaClass = value; }
        }


        public string Names
        {
            get { return _Name; }
            set { _Name = value; }
        }



        private DataGridViewEx dataGridViewEx1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNe;
        private System.ComponentModel.IContainer components = null;


        private void InitData()
        {
            var temp = AlteVan.HW_WaterTankHelper.GetDataByClass(this.AreaClass);
            dataGridViewEx1.DataSource = temp;


            string[] _p = Ids.Split(new string[] { ",", ";" }, StringSplitOptions.RemoveEmptyEntries);

            if (_p.Length > 0 && temp.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in temp.Rows)
                {
                    if (_p.Where(e => e == dr["ID"].ToString()).Count() > 0)
                    {
                        dataGridViewEx1.CheckRow(dr["ID"].ToString(), true);
                    }
                }
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewEx1.SelectedRowsEx.Count() <= 0)
                {
                    MessageBox.Show("请至少选择一个水箱型号！");
                    return;
                }

                string _Id = string.Empty;
                string _Name = string.Empty;

                foreach (DataGridViewRow dr in dataGridViewEx1.SelectedRowsEx)
                {
                    if (_Id == string.Empty)
                    {
                        _Id = dr.Cells["ColID"].Value.ToString();
                        _Name = dr.Cells["colNe"].Value.ToString();
                    }
                    else
                    {
                        _Id = _Id + ";" + dr.Cells["ColID"].Value.ToString();
                        _Name = _Name + ";" + dr.Cells["colNe"].Value.ToString();
                    }
                }

                this.Ids = _Id;
                this.Names = _Name;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception)
            {

                throw;
            }
        }

        private void FrmSysCheckMessge_Load(object sender, EventArgs e)
        {
            InitData();

        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewEx1 = new DataGridViewEx();
            this.kbOK = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "选择水箱型号";
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToOrderColumns = true;
            this.dataGridViewEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.colNe});
            this.dataGridViewEx1.FileName = "ColID";
            this.dataGridViewEx1.KeyFieldName = "ColID";
            this.dataGridViewEx1.Language = "lang-zh";
            this.dataGridViewEx1.Location = new System.Drawing.Point(0, 54);
            this.dataGridViewEx1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.PagerSize = 0;
            this.dataGridViewEx1.RowTemplate.Height = 30;
            this.dataGridViewEx1.ShowCheckBox = true;
            this.dataGridViewEx1.ShowRowPost = true;
            this.dataGridViewEx1.Size = new System.Drawing.Size(558, 349);
            this.dataGridViewEx1.TabIndex = 9;
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(311, 408);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 39);
            this.kbOK.TabIndex = 21;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(441, 408);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 39);
            this.button1.TabIndex = 22;
            this.button1.Text = "取消";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ColName
            // 
            this.ColName.DataPropertyName = "Name_Chinese";
            this.ColName.HeaderText = "系列名";
            this.ColName.Name = "ColName";
            this.ColName.Visible = false;
            this.ColName.Width = 400;
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // colNe
            // 
            this.colNe.DataPropertyName = "Name";
            this.colNe.HeaderText = "水箱型号";
            this.colNe.Name = "colNe";
            this.colNe.Width = 400;
            // 
            // FrmHW_WaterTank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 468);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.dataGridViewEx1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmHW_WaterTank";
            this.Load += new System.EventHandler(this.FrmSysCheckMessge_Load);

            this.Controls.SetChildIndex(this.dataGridViewEx1, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
