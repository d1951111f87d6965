namespace GarsaLin.Forms
{
    partial class FrmBuilding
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvBuiding = new VALVAFEN.ControlEx.DataGridViewEx();
            this.kbOK = new System.Windows.Forms.Button();
            this.kbCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuildingType_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuildingType_En = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Display_Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuildingType_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuiding)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBuiding
            // 
            this.dgvBuiding.AllowUserToOrderColumns = true;
            this.dgvBuiding.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvBuiding.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvBuiding.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBuiding.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.BuildingType_Ch,
            this.BuildingType_En,
            this.Display_Order,
            this.BuildingType_ID,
            this.Remark});
            this.dgvBuiding.FileName = null;
            this.dgvBuiding.KeyFieldName = "ID";
            this.dgvBuiding.Language = "lang-zh";
            this.dgvBuiding.Location = new System.Drawing.Point(12, 46);
            this.dgvBuiding.Name = "dgvBuiding";
            this.dgvBuiding.PagerSize = 0;
            this.dgvBuiding.ShowCheckBox = true;
            this.dgvBuiding.ShowRowPost = true;
            this.dgvBuiding.Size = new System.Drawing.Size(591, 324);
            this.dgvBuiding.TabIndex = 9;
            this.dgvBuiding.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvBuiding_EditingControlShowing);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(399, 376);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 39);
            this.kbOK.TabIndex = 14;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(504, 376);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 39);
            this.kbCancel.TabIndex = 13;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(294, 376);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 15;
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
            // BuildingType_Ch
            // 
            this.BuildingType_Ch.DataPropertyName = "BuildingType_Ch";
            this.BuildingType_Ch.HeaderText = "建筑类型（中文）";
            this.BuildingType_Ch.Name = "BuildingType_Ch";
            this.BuildingType_Ch.Width = 160;
            // 
            // BuildingType_En
            // 
            this.BuildingType_En.DataPropertyName = "BuildingType_En";
            this.BuildingType_En.HeaderText = "建筑类型（英文）";
            this.BuildingType_En.Name = "BuildingType_En";
            this.BuildingType_En.Width = 130;
            // 
            // Display_Order
            // 
            this.Display_Order.DataPropertyName = "Display_Order";
            this.Display_Order.HeaderText = "排序";
            this.Display_Order.Name = "Display_Order";
            this.Display_Order.Visible = false;
            // 
            // BuildingType_ID
            // 
            this.BuildingType_ID.DataPropertyName = "BuildingType_ID";
            this.BuildingType_ID.HeaderText = "建筑类型ID";
            this.BuildingType_ID.Name = "BuildingType_ID";
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.Width = 150;
            // 
            // FrmBuilding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 443);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.dgvBuiding);
            this.Name = "FrmBuilding";
            this.Text = "FrmBuilding";
            this.Load += new System.EventHandler(this.FrmBuilding_Load);
            this.Controls.SetChildIndex(this.dgvBuiding, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuiding)).EndInit();
            this.ResumeLayout(false);

        }

        private VALVAFEN.ControlEx.DataGridViewEx dgvBuiding;
        public System.Windows.Forms.Button kbOK;
        protected System.Windows.Forms.Button kbCancel;
        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuildingType_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuildingType_En;
        private System.Windows.Forms.DataGridViewTextBoxColumn Display_Order;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuildingType_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
    }
}
