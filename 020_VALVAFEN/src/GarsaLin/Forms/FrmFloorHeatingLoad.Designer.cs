namespace GarsaLin.Forms
{
    partial class FrmFloorHeatingLoad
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
            this.dgvFloorHeatLoad = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoomId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BuildingTypeID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Capacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CapacityMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CapacityMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFloorHeatLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "地板采暖负荷";
            // 
            // dgvFloorHeatLoad
            // 
            this.dgvFloorHeatLoad.AllowUserToOrderColumns = true;
            this.dgvFloorHeatLoad.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvFloorHeatLoad.BackgroundColor = System.Drawing.Color.White;
            this.dgvFloorHeatLoad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFloorHeatLoad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.RoomId,
            this.BuildingTypeID,
            this.Capacity,
            this.CapacityMin,
            this.CapacityMax,
            this.Description,
            this.Type});
            this.dgvFloorHeatLoad.FileName = null;
            this.dgvFloorHeatLoad.KeyFieldName = "ID";
            this.dgvFloorHeatLoad.Language = "lang-zh";
            this.dgvFloorHeatLoad.Location = new System.Drawing.Point(12, 52);
            this.dgvFloorHeatLoad.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvFloorHeatLoad.Name = "dgvFloorHeatLoad";
            this.dgvFloorHeatLoad.PagerSize = 0;
            this.dgvFloorHeatLoad.ShowCheckBox = true;
            this.dgvFloorHeatLoad.ShowRowPost = true;
            this.dgvFloorHeatLoad.Size = new System.Drawing.Size(721, 322);
            this.dgvFloorHeatLoad.TabIndex = 11;
            this.dgvFloorHeatLoad.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvFloorHeatLoad_CellValidating);
            this.dgvFloorHeatLoad.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvFloorHeatLoad_EditingControlShowing);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // RoomId
            // 
            this.RoomId.DataPropertyName = "RoomID";
            this.RoomId.HeaderText = "房间类型";
            this.RoomId.Name = "RoomId";
            this.RoomId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RoomId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // BuildingTypeID
            // 
            this.BuildingTypeID.DataPropertyName = "BuildingTypeID";
            this.BuildingTypeID.HeaderText = "建筑类型";
            this.BuildingTypeID.Name = "BuildingTypeID";
            this.BuildingTypeID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BuildingTypeID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Capacity
            // 
            this.Capacity.DataPropertyName = "Capacity";
            this.Capacity.HeaderText = "热负荷指标(默认值)W/m2 ";
            this.Capacity.Name = "Capacity";
            // 
            // CapacityMin
            // 
            this.CapacityMin.DataPropertyName = "CapacityMin";
            this.CapacityMin.HeaderText = "热负荷指标最小值";
            this.CapacityMin.Name = "CapacityMin";
            // 
            // CapacityMax
            // 
            this.CapacityMax.DataPropertyName = "CapacityMax";
            this.CapacityMax.HeaderText = "热负荷指标最大值";
            this.CapacityMax.Name = "CapacityMax";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "描述";
            this.Description.Name = "Description";
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(227, 392);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 38);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmFloorHeatingLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 443);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvFloorHeatLoad);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmFloorHeatingLoad";
            this.Text = "FrmFloorHeatingLoad";
            this.Load += new System.EventHandler(this.FrmFloorHeatingLoad_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dgvFloorHeatLoad, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFloorHeatLoad)).EndInit();
            this.ResumeLayout(false);
        }

        private VALVAFEN.ControlEx.DataGridViewEx dgvFloorHeatLoad;
        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn RoomId;
        private System.Windows.Forms.DataGridViewComboBoxColumn BuildingTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Capacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn CapacityMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn CapacityMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
    }
}
