namespace VALVAFEN.Forms
{
    partial class FrmXmlConfig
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewEx1 = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coldefault = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbunit = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radInch = new System.Windows.Forms.RadioButton();
            this.radMetre = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(523, 392);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(397, 392);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.Text = "保存";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToOrderColumns = true;
            this.dataGridViewEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.ColName,
            this.ColNumber,
            this.Coldefault,
            this.ColValue});
            this.dataGridViewEx1.FileName = "ColID";
            this.dataGridViewEx1.KeyFieldName = null;
            this.dataGridViewEx1.Language = "lang-zh";
            this.dataGridViewEx1.Location = new System.Drawing.Point(2, 81);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.PagerSize = 0;
            this.dataGridViewEx1.RowTemplate.Height = 23;
            this.dataGridViewEx1.ShowCheckBox = true;
            this.dataGridViewEx1.ShowRowPost = true;
            this.dataGridViewEx1.Size = new System.Drawing.Size(615, 305);
            this.dataGridViewEx1.TabIndex = 11;
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "colID";
            this.ColID.HeaderText = "ColID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // ColName
            // 
            this.ColName.DataPropertyName = "colName";
            this.ColName.HeaderText = "数据库列名";
            this.ColName.Name = "ColName";
            this.ColName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColNumber
            // 
            this.ColNumber.DataPropertyName = "parameter";
            this.ColNumber.HeaderText = "Excel行号";
            this.ColNumber.Name = "ColNumber";
            // 
            // Coldefault
            // 
            this.Coldefault.DataPropertyName = "flag";
            this.Coldefault.HeaderText = "是否特殊值";
            this.Coldefault.Name = "Coldefault";
            this.Coldefault.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Coldefault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColValue
            // 
            this.ColValue.DataPropertyName = "defvalue";
            this.ColValue.HeaderText = "特殊值";
            this.ColValue.Name = "ColValue";
            // 
            // lbunit
            // 
            this.lbunit.AutoSize = true;
            this.lbunit.Location = new System.Drawing.Point(12, 52);
            this.lbunit.Name = "lbunit";
            this.lbunit.Size = new System.Drawing.Size(41, 12);
            this.lbunit.TabIndex = 12;
            this.lbunit.Text = "机型：";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Items.AddRange(new object[] {
            "内机",
            "外机"});
            this.cmbUnit.Location = new System.Drawing.Point(50, 49);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(121, 20);
            this.cmbUnit.TabIndex = 13;
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radInch);
            this.panel2.Controls.Add(this.radMetre);
            this.panel2.Location = new System.Drawing.Point(202, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(294, 40);
            this.panel2.TabIndex = 15;
            // 
            // radInch
            // 
            this.radInch.AutoSize = true;
            this.radInch.Location = new System.Drawing.Point(117, 18);
            this.radInch.Name = "radInch";
            this.radInch.Size = new System.Drawing.Size(47, 16);
            this.radInch.TabIndex = 16;
            this.radInch.Text = "英制";
            this.radInch.UseVisualStyleBackColor = true;
            this.radInch.CheckedChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // radMetre
            // 
            this.radMetre.AutoSize = true;
            this.radMetre.Checked = true;
            this.radMetre.Location = new System.Drawing.Point(36, 18);
            this.radMetre.Name = "radMetre";
            this.radMetre.Size = new System.Drawing.Size(47, 16);
            this.radMetre.TabIndex = 0;
            this.radMetre.TabStop = true;
            this.radMetre.Text = "公制";
            this.radMetre.UseVisualStyleBackColor = true;
            this.radMetre.CheckedChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // FrmXmlConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 443);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.lbunit);
            this.Controls.Add(this.dataGridViewEx1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmXmlConfig";
            this.Text = "FrmXmlConfig";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dataGridViewEx1, 0);
            this.Controls.SetChildIndex(this.lbunit, 0);
            this.Controls.SetChildIndex(this.cmbUnit, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VALVAFEN.ControlEx.DataGridViewEx dataGridViewEx1;
        private System.Windows.Forms.Label lbunit;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radInch;
        private System.Windows.Forms.RadioButton radMetre;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNumber;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Coldefault;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
    }
}
