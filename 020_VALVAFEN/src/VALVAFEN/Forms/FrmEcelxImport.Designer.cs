namespace VALVAFEN.Forms
{
    partial class FrmEcelxImport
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
            this.lblpath = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.dvgparts = new System.Windows.Forms.DataGridView();
            this.dcColCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColFallHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColPipeLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColCoefficien = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmb_coolheat = new System.Windows.Forms.ComboBox();
            this.progressBar_Import = new System.Windows.Forms.ProgressBar();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lbseries = new System.Windows.Forms.Label();
            this.lbClass = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbltip = new System.Windows.Forms.Label();
            this.txtInfo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(694, 485);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(581, 485);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            // 
            // lblFormText
            // 
            this.lblFormText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFormText.Size = new System.Drawing.Size(162, 17);
            this.lblFormText.Text = "配管长落差修正系数导入";
            // 
            // lblpath
            // 
            this.lblpath.Location = new System.Drawing.Point(315, 42);
            this.lblpath.Name = "lblpath";
            this.lblpath.Size = new System.Drawing.Size(65, 20);
            this.lblpath.TabIndex = 11;
            this.lblpath.Text = "路径";
            this.lblpath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(385, 43);
            this.txt_path.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_path.Name = "txt_path";
            this.txt_path.ReadOnly = true;
            this.txt_path.Size = new System.Drawing.Size(190, 21);
            this.txt_path.TabIndex = 12;
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(581, 43);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 13;
            this.btnCheck.Text = "浏览";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(679, 44);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 14;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // dvgparts
            // 
            this.dvgparts.AllowUserToAddRows = false;
            this.dvgparts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dvgparts.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dvgparts.ColumnHeadersHeight = 25;
            this.dvgparts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcColCapacity,
            this.dcColFallHeight,
            this.dcColPipeLength,
            this.dcColCoefficien});
            this.dvgparts.Location = new System.Drawing.Point(12, 100);
            this.dvgparts.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dvgparts.Name = "dvgparts";
            this.dvgparts.RowHeadersWidth = 21;
            this.dvgparts.RowTemplate.Height = 23;
            this.dvgparts.Size = new System.Drawing.Size(776, 312);
            this.dvgparts.TabIndex = 16;
            // 
            // dcColCapacity
            // 
            this.dcColCapacity.DataPropertyName = "Capacity";
            this.dcColCapacity.HeaderText = "能力";
            this.dcColCapacity.Name = "dcColCapacity";
            this.dcColCapacity.Width = 200;
            // 
            // dcColFallHeight
            // 
            this.dcColFallHeight.DataPropertyName = "FallHeight";
            this.dcColFallHeight.HeaderText = "落差";
            this.dcColFallHeight.Name = "dcColFallHeight";
            this.dcColFallHeight.Width = 200;
            // 
            // dcColPipeLength
            // 
            this.dcColPipeLength.DataPropertyName = "PipeLength";
            this.dcColPipeLength.HeaderText = "配管长度";
            this.dcColPipeLength.Name = "dcColPipeLength";
            this.dcColPipeLength.Width = 200;
            // 
            // dcColCoefficien
            // 
            this.dcColCoefficien.DataPropertyName = "Coefficien";
            this.dcColCoefficien.HeaderText = "系数";
            this.dcColCoefficien.Name = "dcColCoefficien";
            this.dcColCoefficien.Width = 200;
            // 
            // cmb_coolheat
            // 
            this.cmb_coolheat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_coolheat.FormattingEnabled = true;
            this.cmb_coolheat.Items.AddRange(new object[] {
            "cool",
            "heat"});
            this.cmb_coolheat.Location = new System.Drawing.Point(63, 42);
            this.cmb_coolheat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmb_coolheat.Name = "cmb_coolheat";
            this.cmb_coolheat.Size = new System.Drawing.Size(71, 20);
            this.cmb_coolheat.TabIndex = 18;
            this.cmb_coolheat.SelectionChangeCommitted += new System.EventHandler(this.cmb_coolheat_SelectionChangeCommitted);
            // 
            // progressBar_Import
            // 
            this.progressBar_Import.Location = new System.Drawing.Point(12, 72);
            this.progressBar_Import.Name = "progressBar_Import";
            this.progressBar_Import.Size = new System.Drawing.Size(742, 23);
            this.progressBar_Import.TabIndex = 19;
            this.progressBar_Import.Visible = false;
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Items.AddRange(new object[] {
            "普通机型",
            "BELSARIXMini",
            "GVMslim"});
            this.cmbSeries.Location = new System.Drawing.Point(216, 43);
            this.cmbSeries.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(94, 20);
            this.cmbSeries.TabIndex = 21;
            this.cmbSeries.SelectionChangeCommitted += new System.EventHandler(this.cmb_coolheat_SelectionChangeCommitted);
            // 
            // lbseries
            // 
            this.lbseries.AutoSize = true;
            this.lbseries.Location = new System.Drawing.Point(146, 46);
            this.lbseries.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbseries.Name = "lbseries";
            this.lbseries.Size = new System.Drawing.Size(65, 12);
            this.lbseries.TabIndex = 22;
            this.lbseries.Text = "系列类型：";
            // 
            // lbClass
            // 
            this.lbClass.AutoSize = true;
            this.lbClass.Location = new System.Drawing.Point(17, 45);
            this.lbClass.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbClass.Name = "lbClass";
            this.lbClass.Size = new System.Drawing.Size(41, 12);
            this.lbClass.TabIndex = 24;
            this.lbClass.Text = "类型：";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Capacity";
            this.dataGridViewTextBoxColumn1.HeaderText = "能力";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "FallHeight";
            this.dataGridViewTextBoxColumn2.HeaderText = "落差";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "PipeLength";
            this.dataGridViewTextBoxColumn3.HeaderText = "配管长度";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Coefficien";
            this.dataGridViewTextBoxColumn4.HeaderText = "系数";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 200;
            // 
            // lbltip
            // 
            this.lbltip.BackColor = System.Drawing.SystemColors.Control;
            this.lbltip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbltip.Font = new System.Drawing.Font("宋体", 9F);
            this.lbltip.Location = new System.Drawing.Point(285, 224);
            this.lbltip.Name = "lbltip";
            this.lbltip.Size = new System.Drawing.Size(229, 23);
            this.lbltip.TabIndex = 25;
            this.lbltip.Text = "正在加载，请等待....";
            this.lbltip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtInfo
            // 
            this.txtInfo.Location = new System.Drawing.Point(12, 417);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfo.Size = new System.Drawing.Size(563, 107);
            this.txtInfo.TabIndex = 26;
            // 
            // FrmEcelxImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 537);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.lbltip);
            this.Controls.Add(this.lbClass);
            this.Controls.Add(this.lbseries);
            this.Controls.Add(this.cmbSeries);
            this.Controls.Add(this.progressBar_Import);
            this.Controls.Add(this.cmb_coolheat);
            this.Controls.Add(this.dvgparts);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.lblpath);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmEcelxImport";
            this.Text = "FrmEcelxImport";
            this.Load += new System.EventHandler(this.FrmEcelxImport_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblpath, 0);
            this.Controls.SetChildIndex(this.txt_path, 0);
            this.Controls.SetChildIndex(this.btnCheck, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.dvgparts, 0);
            this.Controls.SetChildIndex(this.cmb_coolheat, 0);
            this.Controls.SetChildIndex(this.progressBar_Import, 0);
            this.Controls.SetChildIndex(this.cmbSeries, 0);
            this.Controls.SetChildIndex(this.lbseries, 0);
            this.Controls.SetChildIndex(this.lbClass, 0);
            this.Controls.SetChildIndex(this.lbltip, 0);
            this.Controls.SetChildIndex(this.txtInfo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblpath;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.DataGridView dvgparts;
        private System.Windows.Forms.ComboBox cmb_coolheat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColFallHeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColPipeLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColCoefficien;
        private System.Windows.Forms.ProgressBar progressBar_Import;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label lbseries;
        private System.Windows.Forms.Label lbClass;
        private System.Windows.Forms.Label lbltip;
        private System.Windows.Forms.TextBox txtInfo;
    }
}
