namespace VALVAFEN.Forms
{
    partial class FrmParameterTable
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParameterTable));
            this.dvgODUSModel = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ColModelTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.odus_FloorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.odus_FloorId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ODUName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.odus_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.odus_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExport = new System.Windows.Forms.Button();
            this.dvgIDUSModel = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ColModelTemps = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDUName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idus_FloorId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idus_FloorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIDUS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNum1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idus_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idus_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbodus = new System.Windows.Forms.Label();
            this.lbIdus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dvgODUSModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvgIDUSModel)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(266, 500);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(121, 500);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(50, 17);
            this.lblFormText.Text = "参数表";
            // 
            // dvgODUSModel
            // 
            this.dvgODUSModel.AllowUserToAddRows = false;
            this.dvgODUSModel.AllowUserToOrderColumns = true;
            this.dvgODUSModel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgODUSModel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dvgODUSModel.BackgroundColor = System.Drawing.Color.LightGray;
            this.dvgODUSModel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgODUSModel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColModelTemp,
            this.odus_FloorName,
            this.ColModel,
            this.ColNum,
            this.odus_FloorId,
            this.ODUName,
            this.odus_Type,
            this.odus_Unit});
            this.dvgODUSModel.FileName = "";
            this.dvgODUSModel.KeyFieldName = "ColModelTemp";
            this.dvgODUSModel.Language = "lang-zh";
            this.dvgODUSModel.Location = new System.Drawing.Point(15, 58);
            this.dvgODUSModel.Name = "dvgODUSModel";
            this.dvgODUSModel.PagerSize = 0;
            this.dvgODUSModel.RowTemplate.Height = 23;
            this.dvgODUSModel.ShowCheckBox = true;
            this.dvgODUSModel.ShowRowPost = true;
            this.dvgODUSModel.Size = new System.Drawing.Size(521, 87);
            this.dvgODUSModel.TabIndex = 1;
            // 
            // ColModelTemp
            // 
            this.ColModelTemp.DataPropertyName = "Model";
            this.ColModelTemp.HeaderText = "机型";
            this.ColModelTemp.Name = "ColModelTemp";
            this.ColModelTemp.Visible = false;
            // 
            // odus_FloorName
            // 
            this.odus_FloorName.DataPropertyName = "FloorName";
            this.odus_FloorName.HeaderText = "系统名称";
            this.odus_FloorName.Name = "odus_FloorName";
            // 
            // ColModel
            // 
            this.ColModel.DataPropertyName = "Model";
            this.ColModel.HeaderText = "型号";
            this.ColModel.Name = "ColModel";
            this.ColModel.ReadOnly = true;
            // 
            // ColNum
            // 
            this.ColNum.DataPropertyName = "Num";
            this.ColNum.HeaderText = "数量";
            this.ColNum.Name = "ColNum";
            this.ColNum.ReadOnly = true;
            // 
            // odus_FloorId
            // 
            this.odus_FloorId.DataPropertyName = "FloorId";
            this.odus_FloorId.HeaderText = "FloorId";
            this.odus_FloorId.Name = "odus_FloorId";
            this.odus_FloorId.Visible = false;
            // 
            // ODUName
            // 
            this.ODUName.DataPropertyName = "ODUName";
            this.ODUName.HeaderText = "Name";
            this.ODUName.Name = "ODUName";
            this.ODUName.Visible = false;
            // 
            // odus_Type
            // 
            this.odus_Type.DataPropertyName = "Type";
            this.odus_Type.HeaderText = "Type";
            this.odus_Type.Name = "odus_Type";
            this.odus_Type.Visible = false;
            // 
            // odus_Unit
            // 
            this.odus_Unit.DataPropertyName = "Unit";
            this.odus_Unit.HeaderText = "Unit";
            this.odus_Unit.Name = "odus_Unit";
            this.odus_Unit.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExport.BackgroundImage")));
            this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(404, 333);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(99, 39);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // dvgIDUSModel
            // 
            this.dvgIDUSModel.AllowUserToAddRows = false;
            this.dvgIDUSModel.AllowUserToOrderColumns = true;
            this.dvgIDUSModel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgIDUSModel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dvgIDUSModel.BackgroundColor = System.Drawing.Color.LightGray;
            this.dvgIDUSModel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgIDUSModel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColModelTemps,
            this.IDUName,
            this.idus_FloorId,
            this.idus_FloorName,
            this.colIDUS,
            this.ColNum1,
            this.idus_Type,
            this.idus_Unit});
            this.dvgIDUSModel.FileName = "";
            this.dvgIDUSModel.KeyFieldName = "ColModelTemps";
            this.dvgIDUSModel.Language = "lang-zh";
            this.dvgIDUSModel.Location = new System.Drawing.Point(15, 179);
            this.dvgIDUSModel.Name = "dvgIDUSModel";
            this.dvgIDUSModel.PagerSize = 0;
            this.dvgIDUSModel.RowTemplate.Height = 23;
            this.dvgIDUSModel.ShowCheckBox = true;
            this.dvgIDUSModel.ShowRowPost = true;
            this.dvgIDUSModel.Size = new System.Drawing.Size(521, 151);
            this.dvgIDUSModel.TabIndex = 2;
            // 
            // ColModelTemps
            // 
            this.ColModelTemps.DataPropertyName = "Model";
            this.ColModelTemps.HeaderText = "机型";
            this.ColModelTemps.Name = "ColModelTemps";
            this.ColModelTemps.Visible = false;
            // 
            // IDUName
            // 
            this.IDUName.DataPropertyName = "IDUName";
            this.IDUName.HeaderText = "Name";
            this.IDUName.Name = "IDUName";
            this.IDUName.Visible = false;
            // 
            // idus_FloorId
            // 
            this.idus_FloorId.DataPropertyName = "FloorId";
            this.idus_FloorId.HeaderText = "FloorId";
            this.idus_FloorId.Name = "idus_FloorId";
            this.idus_FloorId.Visible = false;
            // 
            // idus_FloorName
            // 
            this.idus_FloorName.DataPropertyName = "FloorName";
            this.idus_FloorName.HeaderText = "系统名称";
            this.idus_FloorName.Name = "idus_FloorName";
            // 
            // colIDUS
            // 
            this.colIDUS.DataPropertyName = "Model";
            this.colIDUS.HeaderText = "型号";
            this.colIDUS.Name = "colIDUS";
            this.colIDUS.ReadOnly = true;
            // 
            // ColNum1
            // 
            this.ColNum1.DataPropertyName = "Num";
            this.ColNum1.HeaderText = "数量";
            this.ColNum1.Name = "ColNum1";
            this.ColNum1.ReadOnly = true;
            // 
            // idus_Type
            // 
            this.idus_Type.DataPropertyName = "Type";
            this.idus_Type.HeaderText = "Type";
            this.idus_Type.Name = "idus_Type";
            this.idus_Type.Visible = false;
            // 
            // idus_Unit
            // 
            this.idus_Unit.DataPropertyName = "Unit";
            this.idus_Unit.HeaderText = "Unit";
            this.idus_Unit.Name = "idus_Unit";
            this.idus_Unit.Visible = false;
            // 
            // lbodus
            // 
            this.lbodus.AutoSize = true;
            this.lbodus.Location = new System.Drawing.Point(12, 43);
            this.lbodus.Name = "lbodus";
            this.lbodus.Size = new System.Drawing.Size(53, 12);
            this.lbodus.TabIndex = 24;
            this.lbodus.Text = "外机单元";
            // 
            // lbIdus
            // 
            this.lbIdus.AutoSize = true;
            this.lbIdus.Location = new System.Drawing.Point(12, 162);
            this.lbIdus.Name = "lbIdus";
            this.lbIdus.Size = new System.Drawing.Size(53, 12);
            this.lbIdus.TabIndex = 25;
            this.lbIdus.Text = "内机单元";
            // 
            // FrmParameterTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 379);
            this.Controls.Add(this.lbIdus);
            this.Controls.Add(this.lbodus);
            this.Controls.Add(this.dvgIDUSModel);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.dvgODUSModel);
            this.Name = "FrmParameterTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmParameterTable_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dvgODUSModel, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.dvgIDUSModel, 0);
            this.Controls.SetChildIndex(this.lbodus, 0);
            this.Controls.SetChildIndex(this.lbIdus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgODUSModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvgIDUSModel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VALVAFEN.ControlEx.DataGridViewEx dvgODUSModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModelTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn odus_FloorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn odus_FloorId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ODUName;
        private System.Windows.Forms.DataGridViewTextBoxColumn odus_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn odus_Unit;
        public System.Windows.Forms.Button btnExport;
        private VALVAFEN.ControlEx.DataGridViewEx dvgIDUSModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColModelTemps;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDUName;
        private System.Windows.Forms.DataGridViewTextBoxColumn idus_FloorId;
        private System.Windows.Forms.DataGridViewTextBoxColumn idus_FloorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIDUS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNum1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idus_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn idus_Unit;
        private System.Windows.Forms.Label lbodus;
        private System.Windows.Forms.Label lbIdus;
    }
}
