namespace GarsaLin.Forms
{
    partial class FrmGenerator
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
            this.kryptonNavigator1 = new System.Windows.Forms.TabControl();
            this.tabGenerator = new System.Windows.Forms.TabPage();
            this.txtFlag = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblFlag = new System.Windows.Forms.Label();
            this.txtFallHeight = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtCurveNum = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtBranchLength = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblBranchLength = new System.Windows.Forms.Label();
            this.lblCurveNum = new System.Windows.Forms.Label();
            this.lbl_txtBranchLength = new System.Windows.Forms.Label();
            this.lblOdusDuwnUp = new System.Windows.Forms.Label();
            this.lblFallHeightUnit = new System.Windows.Forms.Label();
            this.lblFallHeight = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtModel = new VALVAFEN.ControlEx.TextBoxEx();
            this.pageParameterslist = new System.Windows.Forms.TabPage();
            this.dgvParams = new System.Windows.Forms.DataGridView();
            this.colNameCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kryptonNavigator1.SuspendLayout();
            this.tabGenerator.SuspendLayout();
            this.pageParameterslist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(622, 478);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(517, 478);
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Controls.Add(this.tabGenerator);
            this.kryptonNavigator1.Controls.Add(this.pageParameterslist);
            this.kryptonNavigator1.Location = new System.Drawing.Point(16, 41);
            this.kryptonNavigator1.Margin = new System.Windows.Forms.Padding(4);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(705, 416);
            this.kryptonNavigator1.TabIndex = 37;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // tabGenerator
            // 
            this.tabGenerator.BackColor = System.Drawing.Color.Transparent;
            this.tabGenerator.Controls.Add(this.txtFlag);
            this.tabGenerator.Controls.Add(this.lblFlag);
            this.tabGenerator.Controls.Add(this.txtFallHeight);
            this.tabGenerator.Controls.Add(this.txtCurveNum);
            this.tabGenerator.Controls.Add(this.txtBranchLength);
            this.tabGenerator.Controls.Add(this.lblBranchLength);
            this.tabGenerator.Controls.Add(this.lblCurveNum);
            this.tabGenerator.Controls.Add(this.lbl_txtBranchLength);
            this.tabGenerator.Controls.Add(this.lblOdusDuwnUp);
            this.tabGenerator.Controls.Add(this.lblFallHeightUnit);
            this.tabGenerator.Controls.Add(this.lblFallHeight);
            this.tabGenerator.Controls.Add(this.btnRemove);
            this.tabGenerator.Controls.Add(this.btnAdd);
            this.tabGenerator.Controls.Add(this.lblModel);
            this.tabGenerator.Controls.Add(this.txtModel);
            this.tabGenerator.Location = new System.Drawing.Point(4, 25);
            this.tabGenerator.Margin = new System.Windows.Forms.Padding(4);
            this.tabGenerator.MinimumSize = new System.Drawing.Size(67, 62);
            this.tabGenerator.Name = "tabGenerator";
            this.tabGenerator.Size = new System.Drawing.Size(697, 387);
            this.tabGenerator.TabIndex = 0;
            this.tabGenerator.Text = "编辑发生器";
            // 
            // txtFlag
            // 
            this.txtFlag.BackColor = System.Drawing.SystemColors.Window;
            this.txtFlag.Location = new System.Drawing.Point(239, 15);
            this.txtFlag.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtFlag.MaxLength = 0;
            this.txtFlag.Name = "txtFlag";
            this.txtFlag.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtFlag.Size = new System.Drawing.Size(309, 25);
            this.txtFlag.TabIndex = 46;
            this.txtFlag.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // lblFlag
            // 
            this.lblFlag.Location = new System.Drawing.Point(4, 17);
            this.lblFlag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFlag.Name = "lblFlag";
            this.lblFlag.Size = new System.Drawing.Size(234, 22);
            this.lblFlag.TabIndex = 45;
            this.lblFlag.Text = "标识:";
            this.lblFlag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFallHeight
            // 
            this.txtFallHeight.Location = new System.Drawing.Point(239, 146);
            this.txtFallHeight.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtFallHeight.MaxLength = 0;
            this.txtFallHeight.Name = "txtFallHeight";
            this.txtFallHeight.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtFallHeight.Size = new System.Drawing.Size(109, 25);
            this.txtFallHeight.TabIndex = 42;
            this.txtFallHeight.Text = "0";
            this.txtFallHeight.Type = VALVAFEN.ControlEx.AllowType.Number;
            // 
            // txtCurveNum
            // 
            this.txtCurveNum.Location = new System.Drawing.Point(239, 115);
            this.txtCurveNum.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtCurveNum.MaxLength = 0;
            this.txtCurveNum.Name = "txtCurveNum";
            this.txtCurveNum.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtCurveNum.Size = new System.Drawing.Size(109, 25);
            this.txtCurveNum.TabIndex = 43;
            this.txtCurveNum.Text = "2";
            this.txtCurveNum.Type = VALVAFEN.ControlEx.AllowType.Integer;
            // 
            // txtBranchLength
            // 
            this.txtBranchLength.Location = new System.Drawing.Point(239, 84);
            this.txtBranchLength.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.txtBranchLength.MaxLength = 0;
            this.txtBranchLength.Name = "txtBranchLength";
            this.txtBranchLength.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtBranchLength.Size = new System.Drawing.Size(76, 25);
            this.txtBranchLength.TabIndex = 44;
            this.txtBranchLength.Text = "5";
            this.txtBranchLength.Type = VALVAFEN.ControlEx.AllowType.PositiveNumber;
            // 
            // lblBranchLength
            // 
            this.lblBranchLength.Location = new System.Drawing.Point(4, 82);
            this.lblBranchLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBranchLength.Name = "lblBranchLength";
            this.lblBranchLength.Size = new System.Drawing.Size(234, 22);
            this.lblBranchLength.TabIndex = 36;
            this.lblBranchLength.Text = "管道长度:";
            this.lblBranchLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurveNum
            // 
            this.lblCurveNum.Location = new System.Drawing.Point(4, 115);
            this.lblCurveNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurveNum.Name = "lblCurveNum";
            this.lblCurveNum.Size = new System.Drawing.Size(234, 22);
            this.lblCurveNum.TabIndex = 37;
            this.lblCurveNum.Text = "弯头数:";
            this.lblCurveNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_txtBranchLength
            // 
            this.lbl_txtBranchLength.Location = new System.Drawing.Point(322, 84);
            this.lbl_txtBranchLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_txtBranchLength.Name = "lbl_txtBranchLength";
            this.lbl_txtBranchLength.Size = new System.Drawing.Size(91, 22);
            this.lbl_txtBranchLength.TabIndex = 38;
            this.lbl_txtBranchLength.Text = "m";
            // 
            // lblOdusDuwnUp
            // 
            this.lblOdusDuwnUp.Location = new System.Drawing.Point(71, 183);
            this.lblOdusDuwnUp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOdusDuwnUp.Name = "lblOdusDuwnUp";
            this.lblOdusDuwnUp.Size = new System.Drawing.Size(477, 22);
            this.lblOdusDuwnUp.TabIndex = 39;
            this.lblOdusDuwnUp.Text = "(-:外机安装在下。 +:外机安装在上)";
            // 
            // lblFallHeightUnit
            // 
            this.lblFallHeightUnit.Location = new System.Drawing.Point(355, 147);
            this.lblFallHeightUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFallHeightUnit.Name = "lblFallHeightUnit";
            this.lblFallHeightUnit.Size = new System.Drawing.Size(95, 22);
            this.lblFallHeightUnit.TabIndex = 40;
            this.lblFallHeightUnit.Text = "m";
            // 
            // lblFallHeight
            // 
            this.lblFallHeight.Location = new System.Drawing.Point(4, 148);
            this.lblFallHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFallHeight.Name = "lblFallHeight";
            this.lblFallHeight.Size = new System.Drawing.Size(234, 22);
            this.lblFallHeight.TabIndex = 41;
            this.lblFallHeight.Text = "相对于外机落差:";
            this.lblFallHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(825, 146);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(27, 31);
            this.btnRemove.TabIndex = 34;
            this.btnRemove.Text = ">";
            this.btnRemove.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(827, 38);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(27, 31);
            this.btnAdd.TabIndex = 34;
            this.btnAdd.Text = "<";
            this.btnAdd.Visible = false;
            // 
            // lblModel
            // 
            this.lblModel.Location = new System.Drawing.Point(4, 48);
            this.lblModel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(234, 22);
            this.lblModel.TabIndex = 11;
            this.lblModel.Text = "推荐型号:";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtModel
            // 
            this.txtModel.BackColor = System.Drawing.SystemColors.Control;
            this.txtModel.Location = new System.Drawing.Point(239, 48);
            this.txtModel.Margin = new System.Windows.Forms.Padding(4);
            this.txtModel.MaxLength = 8;
            this.txtModel.Name = "txtModel";
            this.txtModel.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtModel.ReadOnly = true;
            this.txtModel.Size = new System.Drawing.Size(308, 25);
            this.txtModel.TabIndex = 0;
            this.txtModel.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // pageParameterslist
            // 
            this.pageParameterslist.Controls.Add(this.dgvParams);
            this.pageParameterslist.Location = new System.Drawing.Point(4, 25);
            this.pageParameterslist.Margin = new System.Windows.Forms.Padding(4);
            this.pageParameterslist.MinimumSize = new System.Drawing.Size(67, 62);
            this.pageParameterslist.Name = "pageParameterslist";
            this.pageParameterslist.Size = new System.Drawing.Size(697, 387);
            this.pageParameterslist.TabIndex = 1;
            this.pageParameterslist.Text = "参数表";
            // 
            // dgvParams
            // 
            this.dgvParams.AllowUserToAddRows = false;
            this.dgvParams.AllowUserToDeleteRows = false;
            this.dgvParams.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.dgvParams.BackgroundColor = System.Drawing.Color.White;
            this.dgvParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNameCN,
            this.ColValue});
            this.dgvParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParams.Location = new System.Drawing.Point(0, 0);
            this.dgvParams.Margin = new System.Windows.Forms.Padding(4);
            this.dgvParams.Name = "dgvParams";
            this.dgvParams.ReadOnly = true;
            this.dgvParams.RowTemplate.Height = 23;
            this.dgvParams.Size = new System.Drawing.Size(697, 387);
            this.dgvParams.TabIndex = 0;
            // 
            // colNameCN
            // 
            this.colNameCN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colNameCN.DataPropertyName = "Name";
            this.colNameCN.HeaderText = "参数名";
            this.colNameCN.MinimumWidth = 50;
            this.colNameCN.Name = "colNameCN";
            this.colNameCN.ReadOnly = true;
            this.colNameCN.Width = 81;
            // 
            // ColValue
            // 
            this.ColValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColValue.DataPropertyName = "Value";
            this.ColValue.HeaderText = "参数值";
            this.ColValue.MinimumWidth = 50;
            this.ColValue.Name = "ColValue";
            this.ColValue.ReadOnly = true;
            this.ColValue.Width = 81;
            // 
            // FrmGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 554);
            this.Controls.Add(this.kryptonNavigator1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmGenerator";
            this.Text = "FrmGenerator";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.kryptonNavigator1, 0);
            this.kryptonNavigator1.ResumeLayout(false);
            this.tabGenerator.ResumeLayout(false);
            this.tabGenerator.PerformLayout();
            this.pageParameterslist.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).EndInit();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.TabControl kryptonNavigator1;
        protected System.Windows.Forms.TabPage tabGenerator;
        protected VALVAFEN.ControlEx.TextBoxEx txtFallHeight;
        protected VALVAFEN.ControlEx.TextBoxEx txtCurveNum;
        protected VALVAFEN.ControlEx.TextBoxEx txtBranchLength;
        private System.Windows.Forms.Label lblBranchLength;
        private System.Windows.Forms.Label lblCurveNum;
        protected System.Windows.Forms.Label lbl_txtBranchLength;
        private System.Windows.Forms.Label lblOdusDuwnUp;
        protected System.Windows.Forms.Label lblFallHeightUnit;
        private System.Windows.Forms.Label lblFallHeight;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblModel;
        protected VALVAFEN.ControlEx.TextBoxEx txtModel;
        private System.Windows.Forms.TabPage pageParameterslist;
        protected System.Windows.Forms.DataGridView dgvParams;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameCN;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
        protected VALVAFEN.ControlEx.TextBoxEx txtFlag;
        private System.Windows.Forms.Label lblFlag;
    }
}
