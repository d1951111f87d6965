namespace VALVAFEN.Forms
{
    partial class FrmGroupIdus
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblControlPlan = new System.Windows.Forms.Label();
            this.txt_Remark = new System.Windows.Forms.TextBox();
            this.lbreMark = new System.Windows.Forms.Label();
            this.dgvcontrol = new VALVAFEN.ControlEx.DataGridViewEx();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ControlType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ControlModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbosolutionModel = new System.Windows.Forms.ComboBox();
            this.lbSolutionModel = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.cbosolution = new System.Windows.Forms.ComboBox();
            this.lblControl = new System.Windows.Forms.Label();
            this.lbGroupName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvcontrol)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(647, 401);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(528, 401);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(120, 17);
            this.lblFormText.Text = "内机集中控制方案";
            // 
            // lblControlPlan
            // 
            this.lblControlPlan.AutoSize = true;
            this.lblControlPlan.Location = new System.Drawing.Point(0, 87);
            this.lblControlPlan.Name = "lblControlPlan";
            this.lblControlPlan.Size = new System.Drawing.Size(67, 13);
            this.lblControlPlan.TabIndex = 12;
            this.lblControlPlan.Text = "控制方案：";
            // 
            // txt_Remark
            // 
            this.txt_Remark.Location = new System.Drawing.Point(12, 242);
            this.txt_Remark.Multiline = true;
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.ReadOnly = true;
            this.txt_Remark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_Remark.Size = new System.Drawing.Size(755, 145);
            this.txt_Remark.TabIndex = 38;
            // 
            // lbreMark
            // 
            this.lbreMark.Location = new System.Drawing.Point(12, 221);
            this.lbreMark.Name = "lbreMark";
            this.lbreMark.Size = new System.Drawing.Size(78, 18);
            this.lbreMark.TabIndex = 39;
            this.lbreMark.Text = "功能描述：";
            this.lbreMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvcontrol
            // 
            this.dgvcontrol.AllowUserToAddRows = false;
            this.dgvcontrol.AllowUserToOrderColumns = true;
            this.dgvcontrol.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvcontrol.BackgroundColor = System.Drawing.Color.White;
            this.dgvcontrol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvcontrol.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.GroupID,
            this.GroupName,
            this.ControlType,
            this.ControlModel});
            this.dgvcontrol.FileName = null;
            this.dgvcontrol.KeyFieldName = "ID";
            this.dgvcontrol.Language = "lang-zh";
            this.dgvcontrol.Location = new System.Drawing.Point(12, 53);
            this.dgvcontrol.Name = "dgvcontrol";
            this.dgvcontrol.PagerSize = 0;
            this.dgvcontrol.ReadOnly = true;
            this.dgvcontrol.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvcontrol.ShowCheckBox = false;
            this.dgvcontrol.ShowRowPost = true;
            this.dgvcontrol.Size = new System.Drawing.Size(465, 152);
            this.dgvcontrol.TabIndex = 40;
            this.dgvcontrol.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvcontrol_CellClick);
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Visible = false;
            // 
            // GroupID
            // 
            this.GroupID.DataPropertyName = "GroupID";
            this.GroupID.HeaderText = "GroupID";
            this.GroupID.Name = "GroupID";
            this.GroupID.ReadOnly = true;
            this.GroupID.Visible = false;
            // 
            // GroupName
            // 
            this.GroupName.DataPropertyName = "GroupName";
            this.GroupName.HeaderText = "分组名";
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            this.GroupName.Width = 120;
            // 
            // ControlType
            // 
            this.ControlType.DataPropertyName = "ControlType";
            this.ControlType.HeaderText = "控制方案";
            this.ControlType.Name = "ControlType";
            this.ControlType.ReadOnly = true;
            this.ControlType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ControlType.Width = 120;
            // 
            // ControlModel
            // 
            this.ControlModel.DataPropertyName = "ControlModel";
            this.ControlModel.HeaderText = "控制器型号";
            this.ControlModel.Name = "ControlModel";
            this.ControlModel.ReadOnly = true;
            this.ControlModel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ControlModel.Width = 180;
            // 
            // cbosolutionModel
            // 
            this.cbosolutionModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbosolutionModel.DropDownWidth = 150;
            this.cbosolutionModel.Location = new System.Drawing.Point(584, 153);
            this.cbosolutionModel.Name = "cbosolutionModel";
            this.cbosolutionModel.Size = new System.Drawing.Size(195, 20);
            this.cbosolutionModel.TabIndex = 46;
            this.cbosolutionModel.SelectedIndexChanged += new System.EventHandler(this.cbosolutionModel_SelectedIndexChanged);
            // 
            // lbSolutionModel
            // 
            this.lbSolutionModel.Location = new System.Drawing.Point(493, 151);
            this.lbSolutionModel.Name = "lbSolutionModel";
            this.lbSolutionModel.Size = new System.Drawing.Size(85, 24);
            this.lbSolutionModel.TabIndex = 45;
            this.lbSolutionModel.Text = "控制器型号：";
            this.lbSolutionModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(584, 64);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(195, 21);
            this.txtGroupName.TabIndex = 44;
            // 
            // cbosolution
            // 
            this.cbosolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbosolution.DropDownWidth = 150;
            this.cbosolution.Location = new System.Drawing.Point(584, 107);
            this.cbosolution.Name = "cbosolution";
            this.cbosolution.Size = new System.Drawing.Size(195, 20);
            this.cbosolution.TabIndex = 43;
            this.cbosolution.SelectedIndexChanged += new System.EventHandler(this.cbosolution_SelectedIndexChanged);
            // 
            // lblControl
            // 
            this.lblControl.Location = new System.Drawing.Point(495, 105);
            this.lblControl.Name = "lblControl";
            this.lblControl.Size = new System.Drawing.Size(83, 27);
            this.lblControl.TabIndex = 42;
            this.lblControl.Text = "控制方案：";
            this.lblControl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGroupName
            // 
            this.lbGroupName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbGroupName.Location = new System.Drawing.Point(494, 64);
            this.lbGroupName.Name = "lbGroupName";
            this.lbGroupName.Size = new System.Drawing.Size(86, 21);
            this.lbGroupName.TabIndex = 41;
            this.lbGroupName.Text = "分组名：";
            this.lbGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmGroupIdus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(791, 452);
            this.Controls.Add(this.cbosolutionModel);
            this.Controls.Add(this.lbSolutionModel);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.cbosolution);
            this.Controls.Add(this.lblControl);
            this.Controls.Add(this.lbGroupName);
            this.Controls.Add(this.dgvcontrol);
            this.Controls.Add(this.lbreMark);
            this.Controls.Add(this.txt_Remark);
            this.Name = "FrmGroupIdus";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.txt_Remark, 0);
            this.Controls.SetChildIndex(this.lbreMark, 0);
            this.Controls.SetChildIndex(this.dgvcontrol, 0);
            this.Controls.SetChildIndex(this.lbGroupName, 0);
            this.Controls.SetChildIndex(this.lblControl, 0);
            this.Controls.SetChildIndex(this.cbosolution, 0);
            this.Controls.SetChildIndex(this.txtGroupName, 0);
            this.Controls.SetChildIndex(this.lbSolutionModel, 0);
            this.Controls.SetChildIndex(this.cbosolutionModel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvcontrol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblControlPlan;
        private System.Windows.Forms.TextBox txt_Remark;
        private System.Windows.Forms.Label lbreMark;
        private ControlEx.DataGridViewEx dgvcontrol;
        private System.Windows.Forms.ComboBox cbosolutionModel;
        private System.Windows.Forms.Label lbSolutionModel;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.ComboBox cbosolution;
        private System.Windows.Forms.Label lblControl;
        private System.Windows.Forms.Label lbGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupID;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ControlType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ControlModel;
    }
}
