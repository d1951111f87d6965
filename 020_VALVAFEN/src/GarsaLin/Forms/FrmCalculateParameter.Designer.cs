namespace GarsaLin.Forms
{
    partial class FrmCalculateParameter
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnDelete = new System.Windows.Forms.Button();
            this.kryptonNavigator1 = new System.Windows.Forms.TabControl();
            this.pageParameters = new System.Windows.Forms.TabPage();
            this.dgvCalculateParameter = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ParaValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherParaValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaRangeMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaRangeMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalculateValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCac = new System.Windows.Forms.Label();
            this.cmbCac = new System.Windows.Forms.ComboBox();
            this.pageParameterslist = new System.Windows.Forms.TabPage();
            this.dgvHotWater = new VALVAFEN.ControlEx.DataGridViewEx();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefrigerantModelType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OdusModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kryptonNavigator1.SuspendLayout();
            this.pageParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalculateParameter)).BeginInit();
            this.pageParameterslist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHotWater)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(559, 468);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(442, 468);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(324, 468);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Controls.Add(this.pageParameters);
            this.kryptonNavigator1.Controls.Add(this.pageParameterslist);
            this.kryptonNavigator1.Location = new System.Drawing.Point(12, 33);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(914, 429);
            this.kryptonNavigator1.TabIndex = 36;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageParameters
            // 
            this.pageParameters.Controls.Add(this.dgvCalculateParameter);
            this.pageParameters.Controls.Add(this.lblCac);
            this.pageParameters.Controls.Add(this.cmbCac);
            this.pageParameters.Location = new System.Drawing.Point(4, 22);
            this.pageParameters.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageParameters.Name = "pageParameters";
            this.pageParameters.Size = new System.Drawing.Size(906, 403);
            this.pageParameters.TabIndex = 0;
            this.pageParameters.Text = "冷媒追加量计算";
            // 
            // dgvCalculateParameter
            // 
            this.dgvCalculateParameter.AllowUserToOrderColumns = true;
            this.dgvCalculateParameter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvCalculateParameter.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvCalculateParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCalculateParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.ParaType,
            this.ParaValue,
            this.OtherParaValue,
            this.ParaRangeMin,
            this.ParaRangeMax,
            this.OtherMin,
            this.OtherMax,
            this.CalculateValue});
            this.dgvCalculateParameter.FileName = null;
            this.dgvCalculateParameter.KeyFieldName = "ID";
            this.dgvCalculateParameter.Language = "lang-zh";
            this.dgvCalculateParameter.Location = new System.Drawing.Point(3, 39);
            this.dgvCalculateParameter.Name = "dgvCalculateParameter";
            this.dgvCalculateParameter.PagerSize = 0;
            this.dgvCalculateParameter.ShowCheckBox = true;
            this.dgvCalculateParameter.ShowRowPost = true;
            this.dgvCalculateParameter.Size = new System.Drawing.Size(900, 361);
            this.dgvCalculateParameter.TabIndex = 11;
            this.dgvCalculateParameter.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvCalculateParameter_EditingControlShowing);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // ParaType
            // 
            this.ParaType.DataPropertyName = "ParaType";
            this.ParaType.HeaderText = "类型";
            this.ParaType.Name = "ParaType";
            this.ParaType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ParaType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ParaType.Width = 200;
            // 
            // ParaValue
            // 
            this.ParaValue.DataPropertyName = "ParaValue";
            this.ParaValue.HeaderText = "外机容量范围";
            this.ParaValue.Name = "ParaValue";
            // 
            // OtherParaValue
            // 
            this.OtherParaValue.DataPropertyName = "OtherParaValue";
            this.OtherParaValue.HeaderText = "OtherParaValue";
            this.OtherParaValue.Name = "OtherParaValue";
            this.OtherParaValue.Visible = false;
            // 
            // ParaRangeMin
            // 
            this.ParaRangeMin.DataPropertyName = "ParaRangeMin";
            this.ParaRangeMin.HeaderText = "内外机配置率最小值%";
            this.ParaRangeMin.Name = "ParaRangeMin";
            // 
            // ParaRangeMax
            // 
            this.ParaRangeMax.DataPropertyName = "ParaRangeMax";
            this.ParaRangeMax.HeaderText = "内外机配置率最大值%";
            this.ParaRangeMax.Name = "ParaRangeMax";
            // 
            // OtherMin
            // 
            this.OtherMin.DataPropertyName = "OtherMin";
            this.OtherMin.HeaderText = "内机最小数量";
            this.OtherMin.Name = "OtherMin";
            // 
            // OtherMax
            // 
            this.OtherMax.DataPropertyName = "OtherMax";
            this.OtherMax.HeaderText = "内机最大数量";
            this.OtherMax.Name = "OtherMax";
            // 
            // CalculateValue
            // 
            this.CalculateValue.DataPropertyName = "CalculateValue";
            this.CalculateValue.HeaderText = "值";
            this.CalculateValue.Name = "CalculateValue";
            // 
            // lblCac
            // 
            this.lblCac.AutoSize = true;
            this.lblCac.Location = new System.Drawing.Point(12, 13);
            this.lblCac.Name = "lblCac";
            this.lblCac.Size = new System.Drawing.Size(53, 12);
            this.lblCac.TabIndex = 20;
            this.lblCac.Text = "计算方法";
            // 
            // cmbCac
            // 
            this.cmbCac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCac.FormattingEnabled = true;
            this.cmbCac.Location = new System.Drawing.Point(78, 10);
            this.cmbCac.Name = "cmbCac";
            this.cmbCac.Size = new System.Drawing.Size(213, 20);
            this.cmbCac.TabIndex = 21;
            this.cmbCac.SelectedIndexChanged += new System.EventHandler(this.cmbCac_SelectedIndexChanged);
            // 
            // pageParameterslist
            // 
            this.pageParameterslist.Controls.Add(this.dgvHotWater);
            this.pageParameterslist.Location = new System.Drawing.Point(4, 22);
            this.pageParameterslist.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageParameterslist.Name = "pageParameterslist";
            this.pageParameterslist.Size = new System.Drawing.Size(906, 403);
            this.pageParameterslist.TabIndex = 1;
            this.pageParameterslist.Text = "冷煤追加量特殊处理限制型号";
            // 
            // dgvHotWater
            // 
            this.dgvHotWater.AllowUserToOrderColumns = true;
            this.dgvHotWater.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvHotWater.BackgroundColor = System.Drawing.Color.White;
            this.dgvHotWater.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHotWater.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.RefrigerantModelType,
            this.OdusModel});
            this.dgvHotWater.FileName = null;
            this.dgvHotWater.KeyFieldName = "ID";
            this.dgvHotWater.Language = "lang-zh";
            this.dgvHotWater.Location = new System.Drawing.Point(3, 3);
            this.dgvHotWater.Name = "dgvHotWater";
            this.dgvHotWater.PagerSize = 0;
            this.dgvHotWater.ShowCheckBox = true;
            this.dgvHotWater.ShowRowPost = true;
            this.dgvHotWater.Size = new System.Drawing.Size(900, 397);
            this.dgvHotWater.TabIndex = 12;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ID";
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // RefrigerantModelType
            // 
            this.RefrigerantModelType.DataPropertyName = "Type";
            this.RefrigerantModelType.HeaderText = "类别";
            this.RefrigerantModelType.Name = "RefrigerantModelType";
            // 
            // OdusModel
            // 
            this.OdusModel.DataPropertyName = "OdusModel";
            this.OdusModel.HeaderText = "型号 ";
            this.OdusModel.Name = "OdusModel";
            this.OdusModel.Width = 600;
            // 
            // FrmCalculateParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 532);
            this.Controls.Add(this.kryptonNavigator1);
            this.Controls.Add(this.btnDelete);
            this.Name = "FrmCalculateParameter";
            this.Text = "FrmCalculateParameter";
            this.Load += new System.EventHandler(this.FrmCalculateParameter_Load);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.kryptonNavigator1, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.kryptonNavigator1.ResumeLayout(false);
            this.pageParameters.ResumeLayout(false);
            this.pageParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalculateParameter)).EndInit();
            this.pageParameterslist.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHotWater)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TabControl kryptonNavigator1;
        private System.Windows.Forms.TabPage pageParameters;
        private System.Windows.Forms.TabPage pageParameterslist;
        private VALVAFEN.ControlEx.DataGridViewEx dgvCalculateParameter;
        private System.Windows.Forms.Label lblCac;
        private System.Windows.Forms.ComboBox cmbCac;
        private VALVAFEN.ControlEx.DataGridViewEx dgvHotWater;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn RefrigerantModelType;
        private System.Windows.Forms.DataGridViewTextBoxColumn OdusModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn ParaType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherParaValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaRangeMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaRangeMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalculateValue;
    }
}
