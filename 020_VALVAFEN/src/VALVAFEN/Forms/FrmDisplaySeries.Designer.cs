namespace VALVAFEN.Forms
{
    partial class FrmDisplaySeries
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
            this.dataGridViewEx1 = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSeries = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFunType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEnlable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmbType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(64, 17);
            this.lblFormText.Text = "系列分配";
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToAddRows = false;
            this.dataGridViewEx1.AllowUserToOrderColumns = true;
            this.dataGridViewEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.TypeId,
            this.ColSeries,
            this.ColArea,
            this.ColFunType,
            this.ColEnlable});
            this.dataGridViewEx1.FileName = null;
            this.dataGridViewEx1.KeyFieldName = null;
            this.dataGridViewEx1.Language = "lang-zh";
            this.dataGridViewEx1.Location = new System.Drawing.Point(21, 63);
            this.dataGridViewEx1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.PagerSize = 0;
            this.dataGridViewEx1.RowTemplate.Height = 30;
            this.dataGridViewEx1.ShowCheckBox = true;
            this.dataGridViewEx1.ShowRowPost = true;
            this.dataGridViewEx1.Size = new System.Drawing.Size(761, 378);
            this.dataGridViewEx1.TabIndex = 10;
            this.dataGridViewEx1.DoubleClick += new System.EventHandler(this.dataGridViewEx1_DoubleClick);
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // TypeId
            // 
            this.TypeId.DataPropertyName = "TypeId";
            this.TypeId.HeaderText = "TypeId";
            this.TypeId.Name = "TypeId";
            this.TypeId.Visible = false;
            // 
            // ColSeries
            // 
            this.ColSeries.DataPropertyName = "Series";
            this.ColSeries.HeaderText = "系列";
            this.ColSeries.Name = "ColSeries";
            this.ColSeries.ReadOnly = true;
            this.ColSeries.Width = 200;
            // 
            // ColArea
            // 
            this.ColArea.DataPropertyName = "Area";
            this.ColArea.HeaderText = "适用区域";
            this.ColArea.Name = "ColArea";
            this.ColArea.ReadOnly = true;
            this.ColArea.Width = 180;
            // 
            // ColFunType
            // 
            this.ColFunType.DataPropertyName = "FunType";
            this.ColFunType.HeaderText = "功能类型";
            this.ColFunType.Name = "ColFunType";
            this.ColFunType.ReadOnly = true;
            this.ColFunType.Width = 180;
            // 
            // ColEnlable
            // 
            this.ColEnlable.DataPropertyName = "IsEnabled";
            this.ColEnlable.HeaderText = "是否启用";
            this.ColEnlable.Name = "ColEnlable";
            this.ColEnlable.ReadOnly = true;
            this.ColEnlable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColEnlable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColEnlable.Width = 120;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "内机系列",
            "模式转换",
            "分歧管",
            "发生器",
            "转接器",
            "发生器分歧管",
            "水管三通"});
            this.cmbType.Location = new System.Drawing.Point(21, 35);
            this.cmbType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(153, 20);
            this.cmbType.TabIndex = 13;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            this.cmbType.SelectedValueChanged += new System.EventHandler(this.cmbType_SelectedValueChanged);
            // 
            // FrmDisplaySeries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 462);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.dataGridViewEx1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmDisplaySeries";
            this.Text = "FrmDisplaySeries";
            this.Load += new System.EventHandler(this.FrmDisplaySeries_Load);
            this.Controls.SetChildIndex(this.dataGridViewEx1, 0);
            this.Controls.SetChildIndex(this.cmbType, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);
        }

        private VALVAFEN.ControlEx.DataGridViewEx dataGridViewEx1;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSeries;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFunType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColEnlable;
    }
}
