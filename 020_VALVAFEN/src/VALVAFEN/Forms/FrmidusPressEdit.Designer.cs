namespace VALVAFEN.Forms
{
    partial class FrmidusPressEdit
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

        private void InitializeComponent()
        {
            this.dvgparts = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ColIdusPressureId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colserias = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CoSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColidusModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDft_Pressure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColOpt_PressureOpt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCap_Min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColColCap_Max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDesctiptionCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btndelete = new System.Windows.Forms.Button();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbtArea1 = new System.Windows.Forms.RadioButton();
            this.rbtArea2 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(684, 484);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(579, 484);
            this.kbOK.Text = "保存";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(120, 17);
            this.lblFormText.Text = "静压高低顺序维护";
            // 
            // dvgparts
            // 
            this.dvgparts.AllowUserToOrderColumns = true;
            this.dvgparts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgparts.BackgroundColor = System.Drawing.Color.White;
            this.dvgparts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgparts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIdusPressureId,
            this.ColID,
            this.Colserias,
            this.CoSort,
            this.ColidusModel,
            this.ColDft_Pressure,
            this.ColOpt_PressureOpt,
            this.ColCap_Min,
            this.ColColCap_Max,
            this.ColDesctiptionCN});
            this.dvgparts.FileName = null;
            this.dvgparts.KeyFieldName = "ColID";
            this.dvgparts.Language = "lang-zh";
            this.dvgparts.Location = new System.Drawing.Point(12, 61);
            this.dvgparts.Name = "dvgparts";
            this.dvgparts.PagerSize = 0;
            this.dvgparts.RowTemplate.Height = 23;
            this.dvgparts.ShowCheckBox = true;
            this.dvgparts.ShowRowPost = true;
            this.dvgparts.Size = new System.Drawing.Size(776, 406);
            this.dvgparts.TabIndex = 11;
            this.dvgparts.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dvgparts_DataError);
            this.dvgparts.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dvgparts_EditingControlShowing);
            // 
            // ColIdusPressureId
            // 
            this.ColIdusPressureId.DataPropertyName = "IdusPressureId";
            this.ColIdusPressureId.HeaderText = "内机静压ID";
            this.ColIdusPressureId.Name = "ColIdusPressureId";
            this.ColIdusPressureId.Visible = false;
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // Colserias
            // 
            this.Colserias.DataPropertyName = "SubSerial";
            this.Colserias.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Colserias.HeaderText = "系列";
            this.Colserias.Name = "Colserias";
            this.Colserias.Width = 140;
            // 
            // CoSort
            // 
            this.CoSort.DataPropertyName = "DisPlay";
            this.CoSort.HeaderText = "高低顺序";
            this.CoSort.Name = "CoSort";
            // 
            // ColidusModel
            // 
            this.ColidusModel.DataPropertyName = "Model";
            this.ColidusModel.HeaderText = "机型";
            this.ColidusModel.Name = "ColidusModel";
            this.ColidusModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColDft_Pressure
            // 
            this.ColDft_Pressure.DataPropertyName = "DefaultPressure";
            this.ColDft_Pressure.HeaderText = "默认静压(Pa)";
            this.ColDft_Pressure.Name = "ColDft_Pressure";
            this.ColDft_Pressure.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColDft_Pressure.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColOpt_PressureOpt
            // 
            this.ColOpt_PressureOpt.DataPropertyName = "Pressure_Optional";
            this.ColOpt_PressureOpt.HeaderText = "静压范围(Pa)";
            this.ColOpt_PressureOpt.Name = "ColOpt_PressureOpt";
            // 
            // ColCap_Min
            // 
            this.ColCap_Min.DataPropertyName = "CapacityMin";
            this.ColCap_Min.HeaderText = "最小能力值(kW)";
            this.ColCap_Min.Name = "ColCap_Min";
            // 
            // ColColCap_Max
            // 
            this.ColColCap_Max.DataPropertyName = "CapacityMax";
            this.ColColCap_Max.HeaderText = "最大能力值(kW)";
            this.ColColCap_Max.Name = "ColColCap_Max";
            // 
            // ColDesctiptionCN
            // 
            this.ColDesctiptionCN.DataPropertyName = "Desctiption";
            this.ColDesctiptionCN.HeaderText = "备注";
            this.ColDesctiptionCN.Name = "ColDesctiptionCN";
            this.ColDesctiptionCN.Width = 150;
            // 
            // btndelete
            // 
            this.btndelete.BackColor = System.Drawing.Color.Transparent;
            this.btndelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btndelete.FlatAppearance.BorderSize = 0;
            this.btndelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndelete.ForeColor = System.Drawing.Color.White;
            this.btndelete.Location = new System.Drawing.Point(474, 484);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(99, 39);
            this.btndelete.TabIndex = 12;
            this.btndelete.Text = "删除";
            this.btndelete.UseVisualStyleBackColor = false;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(70, 35);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(121, 20);
            this.cmbType.TabIndex = 14;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "类型";
            // 
            // rbtArea1
            // 
            this.rbtArea1.AutoSize = true;
            this.rbtArea1.Checked = true;
            this.rbtArea1.Location = new System.Drawing.Point(223, 39);
            this.rbtArea1.Name = "rbtArea1";
            this.rbtArea1.Size = new System.Drawing.Size(215, 16);
            this.rbtArea1.TabIndex = 16;
            this.rbtArea1.TabStop = true;
            this.rbtArea1.Text = "非北美（欧州,亚洲,拉美，非洲等）";
            this.rbtArea1.UseVisualStyleBackColor = true;
            this.rbtArea1.CheckedChanged += new System.EventHandler(this.rbtArea1_CheckedChanged);
            // 
            // rbtArea2
            // 
            this.rbtArea2.AutoSize = true;
            this.rbtArea2.Location = new System.Drawing.Point(456, 38);
            this.rbtArea2.Name = "rbtArea2";
            this.rbtArea2.Size = new System.Drawing.Size(47, 16);
            this.rbtArea2.TabIndex = 17;
            this.rbtArea2.Text = "北美";
            this.rbtArea2.UseVisualStyleBackColor = true;
            this.rbtArea2.Click += new System.EventHandler(this.rbtArea1_CheckedChanged);
            // 
            // FrmidusPressEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 523);
            this.Controls.Add(this.rbtArea2);
            this.Controls.Add(this.rbtArea1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.btndelete);
            this.Controls.Add(this.dvgparts);
            this.Name = "FrmidusPressEdit";
            this.Text = "FrmidusPressEdit";
            this.Load += new System.EventHandler(this.FrmidusPressEdit_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dvgparts, 0);
            this.Controls.SetChildIndex(this.btndelete, 0);
            this.Controls.SetChildIndex(this.cmbType, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.rbtArea1, 0);
            this.Controls.SetChildIndex(this.rbtArea2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private VALVAFEN.ControlEx.DataGridViewEx dvgparts;
        public System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbtArea1;
        private System.Windows.Forms.RadioButton rbtArea2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIdusPressureId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewComboBoxColumn Colserias;
        private System.Windows.Forms.DataGridViewTextBoxColumn CoSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColidusModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDft_Pressure;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColOpt_PressureOpt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCap_Min;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColColCap_Max;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDesctiptionCN;
    }
}
