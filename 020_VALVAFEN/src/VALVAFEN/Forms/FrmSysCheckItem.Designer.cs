namespace VALVAFEN.Forms
{
    partial class FrmSysCheckItem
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbtitle = new System.Windows.Forms.Label();
            this.lbOutdoorIds = new System.Windows.Forms.Label();
            this.lbOdusModels = new System.Windows.Forms.Label();
            this.lbOdusCoolCaps = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtOdusCoolCaps = new System.Windows.Forms.TextBox();
            this.txtType = new System.Windows.Forms.TextBox();
            this.dataGridViewEx1 = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSysCheckId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColCheckType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColCheckValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kbOK = new System.Windows.Forms.Button();
            this.bntCancel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.listOutdoorIds = new System.Windows.Forms.ListBox();
            this.listodusModels = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbtitle
            // 
            this.lbtitle.AutoSize = true;
            this.lbtitle.Location = new System.Drawing.Point(8, 37);
            this.lbtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(35, 12);
            this.lbtitle.TabIndex = 9;
            this.lbtitle.Text = "标题:";
            // 
            // lbOutdoorIds
            // 
            this.lbOutdoorIds.AutoSize = true;
            this.lbOutdoorIds.Location = new System.Drawing.Point(8, 191);
            this.lbOutdoorIds.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbOutdoorIds.Name = "lbOutdoorIds";
            this.lbOutdoorIds.Size = new System.Drawing.Size(71, 12);
            this.lbOutdoorIds.TabIndex = 10;
            this.lbOutdoorIds.Text = "外机系列号:";
            this.lbOutdoorIds.Visible = false;
            // 
            // lbOdusModels
            // 
            this.lbOdusModels.AutoSize = true;
            this.lbOdusModels.Location = new System.Drawing.Point(9, 71);
            this.lbOdusModels.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbOdusModels.Name = "lbOdusModels";
            this.lbOdusModels.Size = new System.Drawing.Size(59, 12);
            this.lbOdusModels.TabIndex = 11;
            this.lbOdusModels.Text = "外机型号:";
            // 
            // lbOdusCoolCaps
            // 
            this.lbOdusCoolCaps.AutoSize = true;
            this.lbOdusCoolCaps.Location = new System.Drawing.Point(414, 214);
            this.lbOdusCoolCaps.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbOdusCoolCaps.Name = "lbOdusCoolCaps";
            this.lbOdusCoolCaps.Size = new System.Drawing.Size(59, 12);
            this.lbOdusCoolCaps.TabIndex = 12;
            this.lbOdusCoolCaps.Text = "实用容量:";
            this.lbOdusCoolCaps.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 214);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "类型:";
            this.label5.Visible = false;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(83, 33);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(2);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(301, 21);
            this.txtTitle.TabIndex = 14;
            // 
            // txtOdusCoolCaps
            // 
            this.txtOdusCoolCaps.Location = new System.Drawing.Point(498, 210);
            this.txtOdusCoolCaps.Margin = new System.Windows.Forms.Padding(2);
            this.txtOdusCoolCaps.Name = "txtOdusCoolCaps";
            this.txtOdusCoolCaps.Size = new System.Drawing.Size(154, 21);
            this.txtOdusCoolCaps.TabIndex = 17;
            this.txtOdusCoolCaps.Visible = false;
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(83, 211);
            this.txtType.Margin = new System.Windows.Forms.Padding(2);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(301, 21);
            this.txtType.TabIndex = 18;
            this.txtType.Visible = false;
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToOrderColumns = true;
            this.dataGridViewEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.ColSysCheckId,
            this.ColCheckType,
            this.ColCheckValue,
            this.ColDescription});
            this.dataGridViewEx1.FileName = "ColID";
            this.dataGridViewEx1.KeyFieldName = "ColID";
            this.dataGridViewEx1.Language = "lang-zh";
            this.dataGridViewEx1.Location = new System.Drawing.Point(16, 240);
            this.dataGridViewEx1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.PagerSize = 0;
            this.dataGridViewEx1.RowTemplate.Height = 30;
            this.dataGridViewEx1.ShowCheckBox = true;
            this.dataGridViewEx1.ShowRowPost = true;
            this.dataGridViewEx1.Size = new System.Drawing.Size(636, 210);
            this.dataGridViewEx1.TabIndex = 19;
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // ColSysCheckId
            // 
            this.ColSysCheckId.DataPropertyName = "SysCheckId";
            this.ColSysCheckId.HeaderText = "检查表ID";
            this.ColSysCheckId.Name = "ColSysCheckId";
            this.ColSysCheckId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColSysCheckId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColSysCheckId.Visible = false;
            // 
            // ColCheckType
            // 
            this.ColCheckType.DataPropertyName = "CheckType";
            this.ColCheckType.HeaderText = "检查项";
            this.ColCheckType.Name = "ColCheckType";
            this.ColCheckType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCheckType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColCheckType.Width = 350;
            // 
            // ColCheckValue
            // 
            this.ColCheckValue.DataPropertyName = "CheckValue";
            this.ColCheckValue.HeaderText = "限制值";
            this.ColCheckValue.Name = "ColCheckValue";
            this.ColCheckValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColDescription
            // 
            this.ColDescription.DataPropertyName = "Description";
            this.ColDescription.HeaderText = "备注";
            this.ColDescription.Name = "ColDescription";
            this.ColDescription.Visible = false;
            this.ColDescription.Width = 350;
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(285, 470);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 39);
            this.kbOK.TabIndex = 20;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // bntCancel
            // 
            this.bntCancel.BackColor = System.Drawing.Color.Transparent;
            this.bntCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.bntCancel.FlatAppearance.BorderSize = 0;
            this.bntCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntCancel.ForeColor = System.Drawing.Color.White;
            this.bntCancel.Location = new System.Drawing.Point(423, 470);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(99, 39);
            this.bntCancel.TabIndex = 21;
            this.bntCancel.Text = "取消";
            this.bntCancel.UseVisualStyleBackColor = false;
            this.bntCancel.Click += new System.EventHandler(this.bntCancel_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(123, 470);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 39);
            this.button1.TabIndex = 22;
            this.button1.Text = "删除";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // listOutdoorIds
            // 
            this.listOutdoorIds.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listOutdoorIds.FormattingEnabled = true;
            this.listOutdoorIds.ItemHeight = 12;
            this.listOutdoorIds.Location = new System.Drawing.Point(85, 170);
            this.listOutdoorIds.Name = "listOutdoorIds";
            this.listOutdoorIds.Size = new System.Drawing.Size(300, 36);
            this.listOutdoorIds.TabIndex = 23;
            this.listOutdoorIds.Visible = false;
            this.listOutdoorIds.DoubleClick += new System.EventHandler(this.listOutdoorIds_DoubleClick);
            // 
            // listodusModels
            // 
            this.listodusModels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listodusModels.FormattingEnabled = true;
            this.listodusModels.ItemHeight = 12;
            this.listodusModels.Location = new System.Drawing.Point(84, 68);
            this.listodusModels.Name = "listodusModels";
            this.listodusModels.Size = new System.Drawing.Size(154, 158);
            this.listodusModels.TabIndex = 24;
            this.listodusModels.DoubleClick += new System.EventHandler(this.listodusModels_DoubleClick);
            // 
            // FrmSysCheckItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 523);
            this.Controls.Add(this.listodusModels);
            this.Controls.Add(this.listOutdoorIds);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.dataGridViewEx1);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.txtOdusCoolCaps);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbOdusCoolCaps);
            this.Controls.Add(this.lbOdusModels);
            this.Controls.Add(this.lbOutdoorIds);
            this.Controls.Add(this.lbtitle);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmSysCheckItem";
            this.Text = "FrmSysCheckItem";
            this.Controls.SetChildIndex(this.lbtitle, 0);
            this.Controls.SetChildIndex(this.lbOutdoorIds, 0);
            this.Controls.SetChildIndex(this.lbOdusModels, 0);
            this.Controls.SetChildIndex(this.lbOdusCoolCaps, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtTitle, 0);
            this.Controls.SetChildIndex(this.txtOdusCoolCaps, 0);
            this.Controls.SetChildIndex(this.txtType, 0);
            this.Controls.SetChildIndex(this.dataGridViewEx1, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.bntCancel, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.listOutdoorIds, 0);
            this.Controls.SetChildIndex(this.listodusModels, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lbtitle;
        private System.Windows.Forms.Label lbOutdoorIds;
        private System.Windows.Forms.Label lbOdusModels;
        private System.Windows.Forms.Label lbOdusCoolCaps;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtOdusCoolCaps;
        private System.Windows.Forms.TextBox txtType;
        private ControlEx.DataGridViewEx dataGridViewEx1;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button bntCancel;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColSysCheckId;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColCheckType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCheckValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDescription;
        private System.Windows.Forms.ListBox listOutdoorIds;
        private System.Windows.Forms.ListBox listodusModels;
    }
}
