namespace GarsaLin.Forms
{
    partial class FrmCentralControl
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
            this.dgvHotWater = new VALVAFEN.ControlEx.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ControlModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFHCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ControlNameEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxIdusCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxFloorCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemarkCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemarkEN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHotWater)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(747, 365);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(633, 365);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormText.Size = new System.Drawing.Size(78, 17);
            this.lblFormText.Text = "集中控制器";
            // 
            // dgvHotWater
            // 
            this.dgvHotWater.AllowUserToOrderColumns = true;
            this.dgvHotWater.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvHotWater.BackgroundColor = System.Drawing.Color.White;
            this.dgvHotWater.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHotWater.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.AreaId,
            this.ControlModel,
            this.ColFHCapacity,
            this.ControlNameEN,
            this.MaxIdusCount,
            this.MaxFloorCount,
            this.RemarkCN,
            this.RemarkEN,
            this.ColPicName,
            this.Description1,
            this.Description2,
            this.Description3,
            this.Description4,
            this.Description5});
            this.dgvHotWater.FileName = null;
            this.dgvHotWater.KeyFieldName = "ID";
            this.dgvHotWater.Language = "lang-zh";
            this.dgvHotWater.Location = new System.Drawing.Point(2, 46);
            this.dgvHotWater.Name = "dgvHotWater";
            this.dgvHotWater.PagerSize = 0;
            this.dgvHotWater.ShowCheckBox = true;
            this.dgvHotWater.ShowRowPost = true;
            this.dgvHotWater.Size = new System.Drawing.Size(844, 307);
            this.dgvHotWater.TabIndex = 11;
            this.dgvHotWater.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvHotWater_EditingControlShowing);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(517, 365);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // AreaId
            // 
            this.AreaId.DataPropertyName = "AreaId";
            this.AreaId.HeaderText = "销售";
            this.AreaId.Name = "AreaId";
            this.AreaId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AreaId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ControlModel
            // 
            this.ControlModel.DataPropertyName = "ControlModel";
            this.ControlModel.HeaderText = "控制器型号";
            this.ControlModel.Name = "ControlModel";
            this.ControlModel.Width = 150;
            // 
            // ColFHCapacity
            // 
            this.ColFHCapacity.DataPropertyName = "ControlNameCN";
            this.ColFHCapacity.HeaderText = "控制器名称(中文)";
            this.ColFHCapacity.Name = "ColFHCapacity";
            this.ColFHCapacity.Width = 160;
            // 
            // ControlNameEN
            // 
            this.ControlNameEN.DataPropertyName = "ControlNameEN";
            this.ControlNameEN.HeaderText = "控制器名称(英文)";
            this.ControlNameEN.Name = "ControlNameEN";
            this.ControlNameEN.Width = 160;
            // 
            // MaxIdusCount
            // 
            this.MaxIdusCount.DataPropertyName = "MaxIdusCount";
            this.MaxIdusCount.HeaderText = "最大内机数";
            this.MaxIdusCount.Name = "MaxIdusCount";
            // 
            // MaxFloorCount
            // 
            this.MaxFloorCount.DataPropertyName = "MaxFloorCount";
            this.MaxFloorCount.HeaderText = "最大系统数";
            this.MaxFloorCount.Name = "MaxFloorCount";
            // 
            // RemarkCN
            // 
            this.RemarkCN.DataPropertyName = "RemarkCN";
            this.RemarkCN.HeaderText = "备注(基本功能)中文";
            this.RemarkCN.Name = "RemarkCN";
            // 
            // RemarkEN
            // 
            this.RemarkEN.DataPropertyName = "RemarkEN";
            this.RemarkEN.HeaderText = "备注(基本功能)英文";
            this.RemarkEN.Name = "RemarkEN";
            // 
            // ColPicName
            // 
            this.ColPicName.DataPropertyName = "PicName";
            this.ColPicName.HeaderText = "图片";
            this.ColPicName.Name = "ColPicName";
            // 
            // Description1
            // 
            this.Description1.DataPropertyName = "Description1";
            this.Description1.HeaderText = "描述说明1";
            this.Description1.Name = "Description1";
            // 
            // Description2
            // 
            this.Description2.DataPropertyName = "Description2";
            this.Description2.HeaderText = "描述说明2";
            this.Description2.Name = "Description2";
            // 
            // Description3
            // 
            this.Description3.DataPropertyName = "Description3";
            this.Description3.HeaderText = "描述说明3";
            this.Description3.Name = "Description3";
            // 
            // Description4
            // 
            this.Description4.DataPropertyName = "Description4";
            this.Description4.HeaderText = "描述说明4";
            this.Description4.Name = "Description4";
            // 
            // Description5
            // 
            this.Description5.DataPropertyName = "Description5";
            this.Description5.HeaderText = "描述说明5";
            this.Description5.Name = "Description5";
            // 
            // FrmCentralControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 414);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvHotWater);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmCentralControl";
            this.Load += new System.EventHandler(this.FrmCentralControl_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dgvHotWater, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHotWater)).EndInit();
            this.ResumeLayout(false);
        }

        private VALVAFEN.ControlEx.DataGridViewEx dgvHotWater;
        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn AreaId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ControlModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFHCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ControlNameEN;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxIdusCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxFloorCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemarkCN;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemarkEN;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPicName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description5;
    }
}
