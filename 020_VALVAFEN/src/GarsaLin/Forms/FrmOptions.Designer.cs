namespace GarsaLin.Forms
{
    partial class FrmOptions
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
            this.chkUndoData = new System.Windows.Forms.CheckBox();
            this.lblShowCool = new System.Windows.Forms.Label();
            this.cmbShowCool = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(226, 130);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(112, 130);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Text = "选项";
            // 
            // chkUndoData
            // 
            this.chkUndoData.AutoSize = true;
            this.chkUndoData.Location = new System.Drawing.Point(24, 48);
            this.chkUndoData.Name = "chkUndoData";
            this.chkUndoData.Size = new System.Drawing.Size(96, 16);
            this.chkUndoData.TabIndex = 11;
            this.chkUndoData.Text = "保存撤销数据";
            this.chkUndoData.UseVisualStyleBackColor = true;
            // 
            // lblShowCool
            // 
            this.lblShowCool.AutoSize = true;
            this.lblShowCool.Location = new System.Drawing.Point(22, 88);
            this.lblShowCool.Name = "lblShowCool";
            this.lblShowCool.Size = new System.Drawing.Size(77, 12);
            this.lblShowCool.TabIndex = 12;
            this.lblShowCool.Text = "负荷修正校验";
            // 
            // cmbShowCool
            // 
            this.cmbShowCool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShowCool.Items.AddRange(new object[] {
            "制冷",
            "制热",
            "冷暖"});
            this.cmbShowCool.Location = new System.Drawing.Point(112, 84);
            this.cmbShowCool.Name = "cmbShowCool";
            this.cmbShowCool.Size = new System.Drawing.Size(150, 20);
            this.cmbShowCool.TabIndex = 13;
            // 
            // FrmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 180);
            this.Controls.Add(this.chkUndoData);
            this.Controls.Add(this.lblShowCool);
            this.Controls.Add(this.cmbShowCool);
            this.Name = "FrmOptions";
            this.Text = "选项";
            this.Load += new System.EventHandler(this.FrmOptions_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.chkUndoData, 0);
            this.Controls.SetChildIndex(this.lblShowCool, 0);
            this.Controls.SetChildIndex(this.cmbShowCool, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkUndoData;
        private System.Windows.Forms.Label lblShowCool;
        private System.Windows.Forms.ComboBox cmbShowCool;
    }
}
