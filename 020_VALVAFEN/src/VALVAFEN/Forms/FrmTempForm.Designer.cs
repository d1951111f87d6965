namespace VALVAFEN.Forms
{
    partial class FrmTempForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbGroupInf = new System.Windows.Forms.Label();
            this.lblSystem = new System.Windows.Forms.Label();
            this.treeGroup = new System.Windows.Forms.TreeView();
            this.treeIdus = new System.Windows.Forms.TreeView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.cbosystem = new System.Windows.Forms.ComboBox();
            this.btnAddroup = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.toolTipControl = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(523, 385);
            this.kbCancel.Size = new System.Drawing.Size(99, 39);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(408, 385);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "集中控制方案";
            // 
            // lbGroupInf
            // 
            this.lbGroupInf.Location = new System.Drawing.Point(12, 34);
            this.lbGroupInf.Name = "lbGroupInf";
            this.lbGroupInf.Size = new System.Drawing.Size(244, 21);
            this.lbGroupInf.TabIndex = 4;
            this.lbGroupInf.Text = "分组信息:";
            this.lbGroupInf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSystem
            // 
            this.lblSystem.Location = new System.Drawing.Point(352, 34);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size(111, 21);
            this.lblSystem.TabIndex = 4;
            this.lblSystem.Text = "系统：";
            this.lblSystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // treeGroup
            // 
            this.treeGroup.CheckBoxes = true;
            this.treeGroup.Location = new System.Drawing.Point(17, 70);
            this.treeGroup.Name = "treeGroup";
            this.treeGroup.Size = new System.Drawing.Size(265, 302);
            this.treeGroup.TabIndex = 1;
            this.treeGroup.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeGroup_AfterCheck);
            this.treeGroup.DoubleClick += new System.EventHandler(this.treeGroup_DoubleClick);
            this.treeGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeGroup_MouseDown_1);
            // 
            // treeIdus
            // 
            this.treeIdus.CheckBoxes = true;
            this.treeIdus.Location = new System.Drawing.Point(352, 70);
            this.treeIdus.Name = "treeIdus";
            this.treeIdus.Size = new System.Drawing.Size(266, 302);
            this.treeIdus.TabIndex = 2;
            this.treeIdus.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeIdus_AfterCheck);
            this.treeIdus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeIdus_MouseDown_1);
            // 
            // btnAdd
            // 
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(300, 170);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(37, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "<<";
            this.btnAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(300, 209);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(37, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = ">>";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.butRemove_Click);
            // 
            // cbosystem
            // 
            this.cbosystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbosystem.DropDownWidth = 230;
            this.cbosystem.Location = new System.Drawing.Point(469, 35);
            this.cbosystem.Name = "cbosystem";
            this.cbosystem.Size = new System.Drawing.Size(149, 20);
            this.cbosystem.TabIndex = 0;
            this.cbosystem.SelectedIndexChanged += new System.EventHandler(this.cbosystem_SelectedIndexChanged);
            // 
            // btnAddroup
            // 
            this.btnAddroup.Location = new System.Drawing.Point(17, 392);
            this.btnAddroup.Name = "btnAddroup";
            this.btnAddroup.Size = new System.Drawing.Size(130, 25);
            this.btnAddroup.TabIndex = 5;
            this.btnAddroup.Text = "新增分组";
            this.btnAddroup.Click += new System.EventHandler(this.btnAddroup_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(152, 392);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(130, 25);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "删除分组";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmTempForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 444);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAddroup);
            this.Controls.Add(this.cbosystem);
            this.Controls.Add(this.treeIdus);
            this.Controls.Add(this.treeGroup);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblSystem);
            this.Controls.Add(this.lbGroupInf);
            this.Name = "FrmTempForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "集中控制方案（操作方便即可）";
            this.Load += new System.EventHandler(this.TempForm_Load);
            this.Controls.SetChildIndex(this.lbGroupInf, 0);
            this.Controls.SetChildIndex(this.lblSystem, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.treeGroup, 0);
            this.Controls.SetChildIndex(this.treeIdus, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.cbosystem, 0);
            this.Controls.SetChildIndex(this.btnAddroup, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbGroupInf;
        private System.Windows.Forms.Label lblSystem;
        private System.Windows.Forms.TreeView treeGroup;
        private System.Windows.Forms.TreeView treeIdus;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.ComboBox cbosystem;
        private System.Windows.Forms.Button btnAddroup;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ToolTip toolTipControl;
    }
}
