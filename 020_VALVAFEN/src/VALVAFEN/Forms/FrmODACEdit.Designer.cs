namespace VALVAFEN.Forms
{
    partial class FrmODACEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dgvParams = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbColName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.AttributeZH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEnglish = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbColTrans = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsMetric = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SplitString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmb_Type = new System.Windows.Forms.ComboBox();
            this.lbliodusType = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.rbtMetric = new System.Windows.Forms.RadioButton();
            this.rbtImperialUnit = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(657, 527);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(552, 527);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // dgvParams
            // 
            this.dgvParams.AllowUserToOrderColumns = true;
            this.dgvParams.AllowUserToResizeRows = false;
            this.dgvParams.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvParams.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvParams.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.cmbColName,
            this.AttributeZH,
            this.ColEnglish,
            this.cmbColTrans,
            this.Type,
            this.IsMetric,
            this.SplitString,
            this.colSort});
            this.dgvParams.FileName = null;
            this.dgvParams.KeyFieldName = "ID";
            this.dgvParams.Language = "lang-zh";
            this.dgvParams.Location = new System.Drawing.Point(15, 110);
            this.dgvParams.Name = "dgvParams";
            this.dgvParams.PagerSize = 0;
            this.dgvParams.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvParams.RowTemplate.Height = 23;
            this.dgvParams.ShowCheckBox = true;
            this.dgvParams.ShowRowPost = true;
            this.dgvParams.Size = new System.Drawing.Size(919, 407);
            this.dgvParams.TabIndex = 0;
            this.dgvParams.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvParams_DataError);
            this.dgvParams.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvParams_EditingControlShowing);
            // 
            // ID
            // 
            this.ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ID.DataPropertyName = "ID";
            this.ID.Frozen = true;
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            this.ID.Width = 159;
            // 
            // cmbColName
            // 
            this.cmbColName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbColName.DataPropertyName = "AttributeName";
            this.cmbColName.Frozen = true;
            this.cmbColName.HeaderText = "参数名";
            this.cmbColName.Name = "cmbColName";
            this.cmbColName.Width = 160;
            // 
            // AttributeZH
            // 
            this.AttributeZH.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AttributeZH.DataPropertyName = "AttributeZH";
            this.AttributeZH.Frozen = true;
            this.AttributeZH.HeaderText = "中文名";
            this.AttributeZH.Name = "AttributeZH";
            this.AttributeZH.Width = 159;
            // 
            // ColEnglish
            // 
            this.ColEnglish.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColEnglish.DataPropertyName = "AttributeEN";
            this.ColEnglish.Frozen = true;
            this.ColEnglish.HeaderText = "English";
            this.ColEnglish.Name = "ColEnglish";
            this.ColEnglish.Width = 150;
            // 
            // cmbColTrans
            // 
            this.cmbColTrans.DataPropertyName = "TransType";
            this.cmbColTrans.HeaderText = "单位类型";
            this.cmbColTrans.Name = "cmbColTrans";
            this.cmbColTrans.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbColTrans.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "类型";
            this.Type.Name = "Type";
            this.Type.Visible = false;
            // 
            // IsMetric
            // 
            this.IsMetric.DataPropertyName = "IsMetric";
            this.IsMetric.HeaderText = "IsMetric";
            this.IsMetric.Name = "IsMetric";
            this.IsMetric.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsMetric.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.IsMetric.Visible = false;
            // 
            // SplitString
            // 
            this.SplitString.DataPropertyName = "SplitString";
            this.SplitString.HeaderText = "分隔符(如有多个用空格隔开)";
            this.SplitString.Name = "SplitString";
            // 
            // colSort
            // 
            this.colSort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSort.DataPropertyName = "SortNumber";
            this.colSort.HeaderText = "排序";
            this.colSort.Name = "colSort";
            // 
            // cmb_Type
            // 
            this.cmb_Type.DropDownWidth = 121;
            this.cmb_Type.Location = new System.Drawing.Point(110, 43);
            this.cmb_Type.Name = "cmb_Type";
            this.cmb_Type.Size = new System.Drawing.Size(121, 20);
            this.cmb_Type.TabIndex = 42;
            this.cmb_Type.SelectedIndexChanged += new System.EventHandler(this.cmb_Type_SelectedIndexChanged);
            // 
            // lbliodusType
            // 
            this.lbliodusType.Location = new System.Drawing.Point(13, 42);
            this.lbliodusType.Name = "lbliodusType";
            this.lbliodusType.Size = new System.Drawing.Size(85, 20);
            this.lbliodusType.TabIndex = 43;
            this.lbliodusType.Text = "内外机类型：";
            this.lbliodusType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(447, 527);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 44;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.krybntDelete_Click);
            // 
            // rbtMetric
            // 
            this.rbtMetric.AutoSize = true;
            this.rbtMetric.Checked = true;
            this.rbtMetric.Location = new System.Drawing.Point(27, 11);
            this.rbtMetric.Name = "rbtMetric";
            this.rbtMetric.Size = new System.Drawing.Size(47, 16);
            this.rbtMetric.TabIndex = 45;
            this.rbtMetric.TabStop = true;
            this.rbtMetric.Text = "公制";
            this.rbtMetric.UseVisualStyleBackColor = true;
            this.rbtMetric.CheckedChanged += new System.EventHandler(this.rbtMetric_CheckedChanged);
            // 
            // rbtImperialUnit
            // 
            this.rbtImperialUnit.AutoSize = true;
            this.rbtImperialUnit.Location = new System.Drawing.Point(115, 11);
            this.rbtImperialUnit.Name = "rbtImperialUnit";
            this.rbtImperialUnit.Size = new System.Drawing.Size(47, 16);
            this.rbtImperialUnit.TabIndex = 46;
            this.rbtImperialUnit.Text = "英制";
            this.rbtImperialUnit.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtImperialUnit);
            this.groupBox1.Controls.Add(this.rbtMetric);
            this.groupBox1.Location = new System.Drawing.Point(16, 71);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(215, 33);
            this.groupBox1.TabIndex = 47;
            this.groupBox1.TabStop = false;
            // 
            // FrmODACEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(946, 578);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lbliodusType);
            this.Controls.Add(this.cmb_Type);
            this.Controls.Add(this.dgvParams);
            this.Name = "FrmODACEdit";
            this.ShowIcon = false;
            this.Text = "参数表设置";
            this.Controls.SetChildIndex(this.dgvParams, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.cmb_Type, 0);
            this.Controls.SetChildIndex(this.lbliodusType, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private VALVAFEN.ControlEx.DataGridViewEx dgvParams;
        private System.Windows.Forms.ComboBox cmb_Type;
        private System.Windows.Forms.Label lbliodusType;
        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.RadioButton rbtMetric;
        private System.Windows.Forms.RadioButton rbtImperialUnit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AttributeZH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEnglish;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbColTrans;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsMetric;
        private System.Windows.Forms.DataGridViewTextBoxColumn SplitString;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSort;
    }
}
