namespace VALVAFEN.Forms
{
    partial class FrmDisplaySeriesEdit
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
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbSeries = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treeArea = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.treeFun = new System.Windows.Forms.TreeView();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.kbOK = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Location = new System.Drawing.Point(12, 53);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(80, 18);
            this.lbTitle.TabIndex = 9;
            this.lbTitle.Text = "内机系列";
            // 
            // lbSeries
            // 
            this.lbSeries.AutoSize = true;
            this.lbSeries.Location = new System.Drawing.Point(12, 95);
            this.lbSeries.Name = "lbSeries";
            this.lbSeries.Size = new System.Drawing.Size(62, 18);
            this.lbSeries.TabIndex = 10;
            this.lbSeries.Text = "新风机";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treeArea);
            this.groupBox1.Location = new System.Drawing.Point(15, 135);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(513, 194);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "适用地区";
            // 
            // treeArea
            // 
            this.treeArea.CheckBoxes = true;
            this.treeArea.ItemHeight = 21;
            this.treeArea.Location = new System.Drawing.Point(7, 28);
            this.treeArea.Margin = new System.Windows.Forms.Padding(4);
            this.treeArea.Name = "treeArea";
            this.treeArea.Size = new System.Drawing.Size(505, 159);
            this.treeArea.TabIndex = 17;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.treeFun);
            this.groupBox2.Location = new System.Drawing.Point(15, 364);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(513, 186);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "功能类型";
            // 
            // treeFun
            // 
            this.treeFun.CheckBoxes = true;
            this.treeFun.ItemHeight = 21;
            this.treeFun.Location = new System.Drawing.Point(7, 19);
            this.treeFun.Margin = new System.Windows.Forms.Padding(4);
            this.treeFun.Name = "treeFun";
            this.treeFun.Size = new System.Drawing.Size(505, 160);
            this.treeFun.TabIndex = 18;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(22, 568);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(106, 22);
            this.checkBox1.TabIndex = 13;
            this.checkBox1.Text = "是否启用";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(71, 615);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(148, 58);
            this.kbOK.TabIndex = 14;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(322, 615);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(148, 58);
            this.button1.TabIndex = 15;
            this.button1.Text = "取消";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmDisplaySeriesEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 696);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbSeries);
            this.Controls.Add(this.lbTitle);
            this.Name = "FrmDisplaySeriesEdit";
            this.Text = "FrmDisplaySeriesEdit";
            this.Shown += new System.EventHandler(this.FrmDisplaySeriesEdit_Shown);
            this.Controls.SetChildIndex(this.lbTitle, 0);
            this.Controls.SetChildIndex(this.lbSeries, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.checkBox1, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbSeries;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TreeView treeArea;
        private System.Windows.Forms.TreeView treeFun;
        private System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button button1;
    }
}
