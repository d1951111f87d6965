using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    partial class FrmOutdoor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewEx1 = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Chinese = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kbOK = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToOrderColumns = true;
            this.dataGridViewEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.Name_Chinese});
            this.dataGridViewEx1.FileName = "ColID";
            this.dataGridViewEx1.KeyFieldName = "ColID";
            this.dataGridViewEx1.Language = "lang-zh";
            this.dataGridViewEx1.Location = new System.Drawing.Point(0, 54);
            this.dataGridViewEx1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.PagerSize = 0;
            this.dataGridViewEx1.RowTemplate.Height = 30;
            this.dataGridViewEx1.ShowCheckBox = true;
            this.dataGridViewEx1.ShowRowPost = true;
            this.dataGridViewEx1.Size = new System.Drawing.Size(558, 349);
            this.dataGridViewEx1.TabIndex = 9;
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "Outdoor_ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // Name_Chinese
            // 
            this.Name_Chinese.DataPropertyName = "Name_Chinese";
            this.Name_Chinese.HeaderText = "系列名";
            this.Name_Chinese.Name = "Name_Chinese";
            this.Name_Chinese.Width = 400;
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(232, 408);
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
            // FrmSysCheckMessge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 468);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.dataGridViewEx1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmSysCheckMessge";
            this.Load += new System.EventHandler(this.FrmSysCheckMessge_Load);
            this.Controls.SetChildIndex(this.dataGridViewEx1, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private VALVAFEN.ControlEx.DataGridViewEx dataGridViewEx1;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Chinese;
    }
}





namespace VALVAFEN.Forms
{
    public class FrmSysCheckMessge : VALVAFEN.UIUtil.BaseForm
    {
        public FrmSysCheckMessge(string seriesids)
        {
            InitializeComponent();
            outdoorsID = seriesids;
        }
        public string outdoorsID { get; set; }


        /// <summary>
        /// 初始化系列数据
        /// </summary>
        private void InitData()
        {
            DataTable dt = AlteVan.OutdoorHelper.GetList();
            dataGridViewEx1.DataSource = dt;
            string[] OutdoorIds = (outdoorsID ?? string.Empty).Split(',');

            if (OutdoorIds.Length > 0 && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (OutdoorIds.Where(e => e == dr["Outdoor_ID"].ToString()).Count() > 0)
                    {
                        dataGridViewEx1.CheckRow(dr["Outdoor_ID"].ToString(), true);
                    }
                }
            }
        }

        /// <summary>
        /// 确定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {

            try
            {
                List<string> vals = dataGridViewEx1.SelectedVales;
                if (vals.Count == 0)
                {
                    MessageBox.Show("请至少选择一个系列！");
                    return;
                }
                string ids = string.Empty;
                foreach (string id in vals)
                {
                    if (ids == string.Empty)
                    {
                        ids = id;
                    }
                    else
                    {
                        ids = ids + "," + id;
                    }
                }
                this.outdoorsID = ids;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
                throw;
            }

        }

        #region 事件

        private void FrmSysCheckMessge_Load(object sender, EventArgs e)
        {
            this.InitData();
        }

        private void button1_Click(object sender, EventArgs e)
        {

            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dataGridViewEx1 = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Chinese = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kbOK = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToOrderColumns = true;
            this.dataGridViewEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.Name_Chinese});
            this.dataGridViewEx1.FileName = "ColID";
            this.dataGridViewEx1.KeyFieldName = "ColID";
            this.dataGridViewEx1.Language = "lang-zh";
            this.dataGridViewEx1.Location = new System.Drawing.Point(0, 54);
            this.dataGridViewEx1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.PagerSize = 0;
            this.dataGridViewEx1.RowTemplate.Height = 30;
            this.dataGridViewEx1.ShowCheckBox = true;
            this.dataGridViewEx1.ShowRowPost = true;
            this.dataGridViewEx1.Size = new System.Drawing.Size(558, 349);
            this.dataGridViewEx1.TabIndex = 9;
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "Outdoor_ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // Name_Chinese
            // 
            this.Name_Chinese.DataPropertyName = "Name_Chinese";
            this.Name_Chinese.HeaderText = "系列名";
            this.Name_Chinese.Name = "Name_Chinese";
            this.Name_Chinese.Width = 400;
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(232, 408);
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
            // FrmSysCheckMessge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 468);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.dataGridViewEx1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmSysCheckMessge";
            this.Load += new System.EventHandler(this.FrmSysCheckMessge_Load);
            this.Controls.SetChildIndex(this.dataGridViewEx1, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private VALVAFEN.ControlEx.DataGridViewEx dataGridViewEx1;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Chinese;
    }
}
