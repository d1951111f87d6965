namespace GarsaLin.Forms
{
    partial class FrmBranchModel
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
            this.dgvBranchModel = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OdusModels = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoadMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoadMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BranchModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SplitCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kbCancel = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.lblAreaDis = new System.Windows.Forms.Label();
            this.cmbAreaDis = new System.Windows.Forms.ComboBox();
            this.cmbBranchType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBranchModel)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvBranchModel
            // 
            this.dgvBranchModel.AllowUserToOrderColumns = true;
            this.dgvBranchModel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvBranchModel.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvBranchModel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBranchModel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Type,
            this.OdusModels,
            this.LoadMin,
            this.LoadMax,
            this.BranchModel,
            this.SplitCount});
            this.dgvBranchModel.FileName = null;
            this.dgvBranchModel.KeyFieldName = "ID";
            this.dgvBranchModel.Language = "lang-zh";
            this.dgvBranchModel.Location = new System.Drawing.Point(13, 76);
            this.dgvBranchModel.Name = "dgvBranchModel";
            this.dgvBranchModel.PagerSize = 0;
            this.dgvBranchModel.ShowCheckBox = true;
            this.dgvBranchModel.ShowRowPost = true;
            this.dgvBranchModel.Size = new System.Drawing.Size(743, 316);
            this.dgvBranchModel.TabIndex = 9;
            this.dgvBranchModel.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvBranchModel_EditingControlShowing);       
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "分歧管类型";
            this.Type.Name = "Type";
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Type.Width = 160;
            // 
            // OdusModels
            // 
            this.OdusModels.DataPropertyName = "OdusModels";
            this.OdusModels.HeaderText = "外机型号(热水)";
            this.OdusModels.Name = "OdusModels";
            this.OdusModels.Width = 130;
            // 
            // LoadMin
            // 
            this.LoadMin.DataPropertyName = "LoadMin";
            this.LoadMin.HeaderText = "最小容量";
            this.LoadMin.Name = "LoadMin";
            // 
            // LoadMax
            // 
            this.LoadMax.DataPropertyName = "LoadMax";
            this.LoadMax.HeaderText = "最大容量";
            this.LoadMax.Name = "LoadMax";
            // 
            // BranchModel
            // 
            this.BranchModel.DataPropertyName = "BranchModel";
            this.BranchModel.HeaderText = "分歧管型号";
            this.BranchModel.Name = "BranchModel";
            // 
            // SplitCount
            // 
            this.SplitCount.DataPropertyName = "SplitCount";
            this.SplitCount.HeaderText = "分支数";
            this.SplitCount.Name = "SplitCount";
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(604, 395);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 39);
            this.kbCancel.TabIndex = 12;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(499, 395);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 39);
            this.kbOK.TabIndex = 11;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(394, 395);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cmbArea
            // 
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(47, 40);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(121, 20);
            this.cmbArea.TabIndex = 18;
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(12, 43);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(29, 12);
            this.lblArea.TabIndex = 19;
            this.lblArea.Text = "区域";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCopy);
            this.panel1.Controls.Add(this.lblAreaDis);
            this.panel1.Controls.Add(this.cmbAreaDis);
            this.panel1.Location = new System.Drawing.Point(477, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(316, 28);
            this.panel1.TabIndex = 20;
            this.panel1.Visible = false;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(46, 4);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 21);
            this.btnCopy.TabIndex = 21;
            this.btnCopy.Text = "复制";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // lblAreaDis
            // 
            this.lblAreaDis.AutoSize = true;
            this.lblAreaDis.Location = new System.Drawing.Point(176, 11);
            this.lblAreaDis.Name = "lblAreaDis";
            this.lblAreaDis.Size = new System.Drawing.Size(29, 12);
            this.lblAreaDis.TabIndex = 20;
            this.lblAreaDis.Text = "区域";
            // 
            // cmbAreaDis
            // 
            this.cmbAreaDis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAreaDis.FormattingEnabled = true;
            this.cmbAreaDis.Location = new System.Drawing.Point(223, 4);
            this.cmbAreaDis.Name = "cmbAreaDis";
            this.cmbAreaDis.Size = new System.Drawing.Size(121, 20);
            this.cmbAreaDis.TabIndex = 19;
            this.cmbAreaDis.SelectedIndexChanged += new System.EventHandler(this.cmbAreaDis_SelectedIndexChanged);
            // 
            // cmbBranchType
            // 
            this.cmbBranchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBranchType.FormattingEnabled = true;
            this.cmbBranchType.Location = new System.Drawing.Point(262, 40);
            this.cmbBranchType.Name = "cmbBranchType";
            this.cmbBranchType.Size = new System.Drawing.Size(209, 20);
            this.cmbBranchType.TabIndex = 21;
            this.cmbBranchType.SelectedIndexChanged += new System.EventHandler(this.cmbBranchType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(191, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "分歧管类型";
            // 
            // FrmBranchModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 445);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbBranchType);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.cmbArea);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.dgvBranchModel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmBranchModel";
            this.Text = "FrmBranchModel";
            this.Load += new System.EventHandler(this.FrmBranchModel_Load);
            this.Controls.SetChildIndex(this.dgvBranchModel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.cmbArea, 0);
            this.Controls.SetChildIndex(this.lblArea, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.cmbBranchType, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBranchModel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        private VALVAFEN.ControlEx.DataGridViewEx dgvBranchModel;
        protected System.Windows.Forms.Button kbCancel;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label lblAreaDis;
        private System.Windows.Forms.ComboBox cmbAreaDis;
        private System.Windows.Forms.ComboBox cmbBranchType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn OdusModels;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoadMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoadMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn BranchModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn SplitCount;
    }
}
