namespace VALVAFEN.Forms
{
    partial class FrmPartsList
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
            this.lbSystem = new System.Windows.Forms.Label();
            this.cbsystem = new System.Windows.Forms.ComboBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.IdusID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colsystem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colidusmodel1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colidusmodel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SystemNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRemote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.collinecontrol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colcontrol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRomoteReciever = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YkCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XkCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(689, 435);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(584, 435);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(64, 17);
            this.lblFormText.Text = "配件清单";
            // 
            // dvgparts
            // 
            this.dvgparts.AllowUserToAddRows = false;
            this.dvgparts.AllowUserToOrderColumns = true;
            this.dvgparts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgparts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dvgparts.BackgroundColor = System.Drawing.Color.LightGray;
            this.dvgparts.ColumnHeadersHeight = 25;
            this.dvgparts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdusID,
            this.colsystem,
            this.Colidusmodel1,
            this.Colidusmodel,
            this.SystemNum,
            this.ColRemote,
            this.collinecontrol,
            this.Colcontrol,
            this.ColRomoteReciever,
            this.YkCount,
            this.XkCount});
            this.dvgparts.FileName = null;
            this.dvgparts.KeyFieldName = null;
            this.dvgparts.Language = "lang-zh";
            this.dvgparts.Location = new System.Drawing.Point(7, 62);
            this.dvgparts.Name = "dvgparts";
            this.dvgparts.PagerSize = 0;
            this.dvgparts.RowHeadersWidth = 21;
            this.dvgparts.RowTemplate.Height = 23;
            this.dvgparts.ShowCheckBox = false;
            this.dvgparts.ShowRowPost = true;
            this.dvgparts.Size = new System.Drawing.Size(856, 352);
            this.dvgparts.TabIndex = 0;
            this.dvgparts.DoubleClick += new System.EventHandler(this.dvgparts_DoubleClick);
            // 
            // lbSystem
            // 
            this.lbSystem.Location = new System.Drawing.Point(17, 39);
            this.lbSystem.Name = "lbSystem";
            this.lbSystem.Size = new System.Drawing.Size(48, 20);
            this.lbSystem.TabIndex = 33;
            this.lbSystem.Text = "系统:";
            // 
            // cbsystem
            // 
            this.cbsystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbsystem.DropDownWidth = 150;
            this.cbsystem.Location = new System.Drawing.Point(82, 36);
            this.cbsystem.Name = "cbsystem";
            this.cbsystem.Size = new System.Drawing.Size(155, 20);
            this.cbsystem.TabIndex = 34;
            this.cbsystem.SelectedIndexChanged += new System.EventHandler(this.cbsystem_SelectedIndexChanged);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(4, 618);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(70, 25);
            this.btnExport.TabIndex = 39;
            this.btnExport.Text = "导出";
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // IdusID
            // 
            this.IdusID.DataPropertyName = "IdusID";
            this.IdusID.HeaderText = "内机ID";
            this.IdusID.Name = "IdusID";
            this.IdusID.Visible = false;
            // 
            // colsystem
            // 
            this.colsystem.DataPropertyName = "System";
            this.colsystem.HeaderText = "系统标识";
            this.colsystem.Name = "colsystem";
            this.colsystem.ReadOnly = true;
            this.colsystem.ToolTipText = "dccolsystem";
            this.colsystem.Width = 150;
            // 
            // Colidusmodel1
            // 
            this.Colidusmodel1.DataPropertyName = "IdusName";
            this.Colidusmodel1.HeaderText = "内机型号(隐藏)";
            this.Colidusmodel1.Name = "Colidusmodel1";
            this.Colidusmodel1.ToolTipText = "dcColidusmodel";
            this.Colidusmodel1.Visible = false;
            // 
            // Colidusmodel
            // 
            this.Colidusmodel.DataPropertyName = "IdusNameCustomer";
            this.Colidusmodel.HeaderText = "内机型号";
            this.Colidusmodel.Name = "Colidusmodel";
            this.Colidusmodel.ReadOnly = true;
            this.Colidusmodel.ToolTipText = "dcColidusmodel";
            this.Colidusmodel.Width = 150;
            // 
            // SystemNum
            // 
            this.SystemNum.DataPropertyName = "SystemNum";
            this.SystemNum.HeaderText = "内机标识";
            this.SystemNum.Name = "SystemNum";
            this.SystemNum.ReadOnly = true;
            this.SystemNum.ToolTipText = "dccolidusID";
            this.SystemNum.Width = 150;
            // 
            // ColRemote
            // 
            this.ColRemote.DataPropertyName = "Remote";
            this.ColRemote.HeaderText = "遥控器";
            this.ColRemote.Name = "ColRemote";
            this.ColRemote.ReadOnly = true;
            this.ColRemote.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColRemote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColRemote.ToolTipText = "dcColRemote";
            this.ColRemote.Width = 150;
            // 
            // collinecontrol
            // 
            this.collinecontrol.DataPropertyName = "Linecontrol";
            this.collinecontrol.HeaderText = "线控器";
            this.collinecontrol.Name = "collinecontrol";
            this.collinecontrol.ReadOnly = true;
            this.collinecontrol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.collinecontrol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.collinecontrol.ToolTipText = "dccollinecontrol";
            this.collinecontrol.Width = 150;
            // 
            // Colcontrol
            // 
            this.Colcontrol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Colcontrol.DataPropertyName = "Control";
            this.Colcontrol.HeaderText = "集中控制方案";
            this.Colcontrol.Name = "Colcontrol";
            this.Colcontrol.ReadOnly = true;
            this.Colcontrol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Colcontrol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Colcontrol.ToolTipText = "dcColcontrol";
            // 
            // ColRomoteReciever
            // 
            this.ColRomoteReciever.DataPropertyName = "RomoteReciever";
            this.ColRomoteReciever.HeaderText = "遥控接收灯板";
            this.ColRomoteReciever.Name = "ColRomoteReciever";
            this.ColRomoteReciever.ReadOnly = true;
            this.ColRomoteReciever.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColRomoteReciever.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColRomoteReciever.ToolTipText = "dcColRomoteReciever";
            this.ColRomoteReciever.Visible = false;
            this.ColRomoteReciever.Width = 110;
            // 
            // YkCount
            // 
            this.YkCount.DataPropertyName = "YkCount";
            this.YkCount.HeaderText = "遥控器个数";
            this.YkCount.Name = "YkCount";
            this.YkCount.Visible = false;
            // 
            // XkCount
            // 
            this.XkCount.DataPropertyName = "XkCount";
            this.XkCount.HeaderText = "线控器个数";
            this.XkCount.Name = "XkCount";
            this.XkCount.Visible = false;
            // 
            // FrmPartsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 492);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.cbsystem);
            this.Controls.Add(this.lbSystem);
            this.Controls.Add(this.dvgparts);
            this.Name = "FrmPartsList";
            this.Text = "FrmPartsList";
            this.Load += new System.EventHandler(this.FrmPartsList_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dvgparts, 0);
            this.Controls.SetChildIndex(this.lbSystem, 0);
            this.Controls.SetChildIndex(this.cbsystem, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).EndInit();
            this.ResumeLayout(false);

        }

        private VALVAFEN.ControlEx.DataGridViewEx dvgparts;
        private System.Windows.Forms.Label lbSystem;
        private System.Windows.Forms.ComboBox cbsystem;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdusID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colsystem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colidusmodel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colidusmodel;
        private System.Windows.Forms.DataGridViewTextBoxColumn SystemNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRemote;
        private System.Windows.Forms.DataGridViewTextBoxColumn collinecontrol;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colcontrol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRomoteReciever;
        private System.Windows.Forms.DataGridViewTextBoxColumn YkCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn XkCount;
    }
}
