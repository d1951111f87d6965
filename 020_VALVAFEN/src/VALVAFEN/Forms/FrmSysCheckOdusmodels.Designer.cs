namespace VALVAFEN.Forms
{
    partial class FrmSysCheckOdusmodels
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbodusseries = new System.Windows.Forms.Label();
            this.cmbOdusseries = new System.Windows.Forms.ComboBox();
            this.dataGridViewEx1 = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kbOK = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.txtOdusModelCriteria = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbodusseries
            // 
            this.lbodusseries.AutoSize = true;
            this.lbodusseries.Location = new System.Drawing.Point(29, 45);
            this.lbodusseries.Name = "lbodusseries";
            this.lbodusseries.Size = new System.Drawing.Size(65, 12);
            this.lbodusseries.TabIndex = 9;
            this.lbodusseries.Text = "外机系列：";
            // 
            // cmbOdusseries
            // 
            this.cmbOdusseries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOdusseries.FormattingEnabled = true;
            this.cmbOdusseries.Location = new System.Drawing.Point(91, 41);
            this.cmbOdusseries.Name = "cmbOdusseries";
            this.cmbOdusseries.Size = new System.Drawing.Size(285, 20);
            this.cmbOdusseries.TabIndex = 10;
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToOrderColumns = true;
            this.dataGridViewEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.ColName});
            this.dataGridViewEx1.FileName = "";
            this.dataGridViewEx1.KeyFieldName = "ID";
            this.dataGridViewEx1.Language = "lang-zh";
            this.dataGridViewEx1.Location = new System.Drawing.Point(31, 97);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.PagerSize = 0;
            this.dataGridViewEx1.RowTemplate.Height = 23;
            this.dataGridViewEx1.ShowCheckBox = true;
            this.dataGridViewEx1.ShowRowPost = true;
            this.dataGridViewEx1.Size = new System.Drawing.Size(345, 289);
            this.dataGridViewEx1.TabIndex = 11;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // ColName
            // 
            this.ColName.DataPropertyName = "NameCustomer";
            this.ColName.HeaderText = "外机型号";
            this.ColName.Name = "ColName";
            this.ColName.Width = 200;
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(163, 392);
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
            this.button1.Location = new System.Drawing.Point(277, 392);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 39);
            this.button1.TabIndex = 22;
            this.button1.Text = "取消";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(297, 69);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(79, 23);
            this.btnFilter.TabIndex = 23;
            this.btnFilter.Text = "过滤";
            // 
            // txtOdusModelCriteria
            // 
            this.txtOdusModelCriteria.Location = new System.Drawing.Point(91, 71);
            this.txtOdusModelCriteria.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtOdusModelCriteria.Name = "txtOdusModelCriteria";
            this.txtOdusModelCriteria.Size = new System.Drawing.Size(186, 21);
            this.txtOdusModelCriteria.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "外机型号：";
            // 
            // FrmSysCheckOdusmodels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 443);
            this.Controls.Add(this.txtOdusModelCriteria);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.dataGridViewEx1);
            this.Controls.Add(this.cmbOdusseries);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbodusseries);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmSysCheckOdusmodels";
            this.Text = "FrmSysCheckOdusmodels";
            this.Controls.SetChildIndex(this.lbodusseries, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbOdusseries, 0);
            this.Controls.SetChildIndex(this.dataGridViewEx1, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.btnFilter, 0);
            this.Controls.SetChildIndex(this.txtOdusModelCriteria, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VALVAFEN.ControlEx.DataGridViewEx dataGridViewEx1;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.TextBox txtOdusModelCriteria;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
    }
}
