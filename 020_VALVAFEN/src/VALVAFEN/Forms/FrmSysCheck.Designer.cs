namespace VALVAFEN.Forms
{
    partial class FrmSysCheck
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
            this.ColTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColOutdoorIds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColOdusModels = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColOdusCoolCaps = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(78, 17);
            this.lblFormText.Text = "系列检查项";
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToOrderColumns = true;
            this.dataGridViewEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.ColTitle,
            this.ColOutdoorIds,
            this.ColOdusModels,
            this.ColOdusCoolCaps,
            this.ColType});
            this.dataGridViewEx1.FileName = "ColID";
            this.dataGridViewEx1.KeyFieldName = "ColID";
            this.dataGridViewEx1.Language = "lang-zh";
            this.dataGridViewEx1.Location = new System.Drawing.Point(16, 47);
            this.dataGridViewEx1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.PagerSize = 0;
            this.dataGridViewEx1.RowTemplate.Height = 30;
            this.dataGridViewEx1.ShowCheckBox = true;
            this.dataGridViewEx1.ShowRowPost = true;
            this.dataGridViewEx1.Size = new System.Drawing.Size(754, 333);
            this.dataGridViewEx1.TabIndex = 9;
            this.dataGridViewEx1.DoubleClick += new System.EventHandler(this.dataGridViewEx1_DoubleClick);
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // ColTitle
            // 
            this.ColTitle.DataPropertyName = "Title";
            this.ColTitle.HeaderText = "标题";
            this.ColTitle.Name = "ColTitle";
            this.ColTitle.Width = 150;
            // 
            // ColOutdoorIds
            // 
            this.ColOutdoorIds.DataPropertyName = "OutdoorIds";
            this.ColOutdoorIds.HeaderText = "外机系列号";
            this.ColOutdoorIds.Name = "ColOutdoorIds";
            this.ColOutdoorIds.Visible = false;
            this.ColOutdoorIds.Width = 200;
            // 
            // ColOdusModels
            // 
            this.ColOdusModels.DataPropertyName = "OdusModels";
            this.ColOdusModels.HeaderText = "外机型号";
            this.ColOdusModels.Name = "ColOdusModels";
            this.ColOdusModels.Width = 530;
            // 
            // ColOdusCoolCaps
            // 
            this.ColOdusCoolCaps.DataPropertyName = "OdusCoolCaps";
            this.ColOdusCoolCaps.HeaderText = "容量范围";
            this.ColOdusCoolCaps.Name = "ColOdusCoolCaps";
            this.ColOdusCoolCaps.Visible = false;
            // 
            // ColType
            // 
            this.ColType.DataPropertyName = "Type";
            this.ColType.HeaderText = "类型";
            this.ColType.Name = "ColType";
            this.ColType.Visible = false;
            this.ColType.Width = 60;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(671, 395);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 39);
            this.button1.TabIndex = 11;
            this.button1.Text = "取消";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(551, 394);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmSysCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 443);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridViewEx1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmSysCheck";
            this.Text = "FrmSysCheck";
            this.Controls.SetChildIndex(this.dataGridViewEx1, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private VALVAFEN.ControlEx.DataGridViewEx dataGridViewEx1;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColOutdoorIds;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColOdusModels;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColOdusCoolCaps;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColType;
        public System.Windows.Forms.Button btnDelete;
    }
}
