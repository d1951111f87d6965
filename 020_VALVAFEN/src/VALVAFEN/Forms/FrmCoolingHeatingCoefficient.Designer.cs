namespace VALVAFEN.Forms
{
    partial class FrmCoolingHeatingCoefficient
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
            this.dvgCoolheat = new System.Windows.Forms.DataGridView();
            this.ColIsCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lbType = new System.Windows.Forms.Label();
            this.cmb_CoolHeat = new System.Windows.Forms.ComboBox();
            this.lbpath = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.CheckAll = new System.Windows.Forms.CheckBox();
            this.btndelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dvgCoolheat)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(694, 427);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(589, 427);
            this.kbOK.Text = "保存";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "内机修正系数";
            // 
            // dvgCoolheat
            // 
            this.dvgCoolheat.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dvgCoolheat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgCoolheat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIsCheck});
            this.dvgCoolheat.Location = new System.Drawing.Point(12, 61);
            this.dvgCoolheat.Name = "dvgCoolheat";
            this.dvgCoolheat.RowTemplate.Height = 23;
            this.dvgCoolheat.Size = new System.Drawing.Size(783, 347);
            this.dvgCoolheat.TabIndex = 11;
            this.dvgCoolheat.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dvgCoolheat_EditingControlShowing);
            // 
            // ColIsCheck
            // 
            this.ColIsCheck.FillWeight = 60F;
            this.ColIsCheck.Frozen = true;
            this.ColIsCheck.HeaderText = "";
            this.ColIsCheck.Name = "ColIsCheck";
            this.ColIsCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.Location = new System.Drawing.Point(5, 37);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(43, 13);
            this.lbType.TabIndex = 12;
            this.lbType.Text = "类型：";
            // 
            // cmb_CoolHeat
            // 
            this.cmb_CoolHeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_CoolHeat.FormattingEnabled = true;
            this.cmb_CoolHeat.Location = new System.Drawing.Point(51, 33);
            this.cmb_CoolHeat.Name = "cmb_CoolHeat";
            this.cmb_CoolHeat.Size = new System.Drawing.Size(92, 21);
            this.cmb_CoolHeat.TabIndex = 13;
            this.cmb_CoolHeat.SelectedIndexChanged += new System.EventHandler(this.cmb_CoolHeat_SelectedIndexChanged);
            // 
            // lbpath
            // 
            this.lbpath.AutoSize = true;
            this.lbpath.Location = new System.Drawing.Point(168, 38);
            this.lbpath.Name = "lbpath";
            this.lbpath.Size = new System.Drawing.Size(43, 13);
            this.lbpath.TabIndex = 14;
            this.lbpath.Text = "路径：";
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(217, 35);
            this.txt_path.Name = "txt_path";
            this.txt_path.Size = new System.Drawing.Size(380, 20);
            this.txt_path.TabIndex = 15;
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(617, 31);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 25);
            this.btnCheck.TabIndex = 16;
            this.btnCheck.Text = "浏览";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(710, 32);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 25);
            this.btnImport.TabIndex = 17;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // CheckAll
            // 
            this.CheckAll.AutoSize = true;
            this.CheckAll.Location = new System.Drawing.Point(98, 65);
            this.CheckAll.Name = "CheckAll";
            this.CheckAll.Size = new System.Drawing.Size(15, 14);
            this.CheckAll.TabIndex = 18;
            this.CheckAll.UseVisualStyleBackColor = true;
            this.CheckAll.CheckedChanged += new System.EventHandler(this.CheckAll_CheckedChanged);
            // 
            // btndelete
            // 
            this.btndelete.BackColor = System.Drawing.Color.Transparent;
            this.btndelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btndelete.FlatAppearance.BorderSize = 0;
            this.btndelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndelete.ForeColor = System.Drawing.Color.White;
            this.btndelete.Location = new System.Drawing.Point(484, 427);
            this.btndelete.Name = "btndelete";
            this.btndelete.Size = new System.Drawing.Size(99, 42);
            this.btndelete.TabIndex = 21;
            this.btndelete.Text = "删除";
            this.btndelete.UseVisualStyleBackColor = false;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // FrmCoolingHeatingCoefficient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 479);
            this.Controls.Add(this.btndelete);
            this.Controls.Add(this.CheckAll);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.lbpath);
            this.Controls.Add(this.cmb_CoolHeat);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.dvgCoolheat);
            this.Name = "FrmCoolingHeatingCoefficient";
            this.Text = "FrmCoolingHeatingCoefficient";
            this.Shown += new System.EventHandler(this.FrmCoolingHeatingCoefficient_Shown);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dvgCoolheat, 0);
            this.Controls.SetChildIndex(this.lbType, 0);
            this.Controls.SetChildIndex(this.cmb_CoolHeat, 0);
            this.Controls.SetChildIndex(this.lbpath, 0);
            this.Controls.SetChildIndex(this.txt_path, 0);
            this.Controls.SetChildIndex(this.btnCheck, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.CheckAll, 0);
            this.Controls.SetChildIndex(this.btndelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgCoolheat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dvgCoolheat;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.ComboBox cmb_CoolHeat;
        private System.Windows.Forms.Label lbpath;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.CheckBox CheckAll;
        public System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColIsCheck;
    }
}
