namespace VALVAFEN.Forms
{
    partial class FrmRegister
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
            this.kryptonPanel = new System.Windows.Forms.Panel();
            this.btnUnReg = new System.Windows.Forms.Button();
            this.btnReg = new System.Windows.Forms.Button();
            this.txtRNum = new System.Windows.Forms.TextBox();
            this.txtMNum = new System.Windows.Forms.TextBox();
            this.lblRegCode = new System.Windows.Forms.Label();
            this.lblRequestCode = new System.Windows.Forms.Label();
            this.kryptonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Text = "";
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Text = "";
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.btnUnReg);
            this.kryptonPanel.Controls.Add(this.btnReg);
            this.kryptonPanel.Controls.Add(this.txtRNum);
            this.kryptonPanel.Controls.Add(this.txtMNum);
            this.kryptonPanel.Controls.Add(this.lblRegCode);
            this.kryptonPanel.Controls.Add(this.lblRequestCode);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 29);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(396, 149);
            this.kryptonPanel.TabIndex = 0;
            // 
            // btnUnReg
            // 
            this.btnUnReg.Location = new System.Drawing.Point(270, 103);
            this.btnUnReg.Name = "btnUnReg";
            this.btnUnReg.Size = new System.Drawing.Size(67, 33);
            this.btnUnReg.TabIndex = 5;
            this.btnUnReg.Text = "取消";
            this.btnUnReg.Click += new System.EventHandler(this.btnUnReg_Click);
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(169, 103);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(67, 33);
            this.btnReg.TabIndex = 4;
            this.btnReg.Text = "注册";
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // txtRNum
            // 
            this.txtRNum.Location = new System.Drawing.Point(99, 62);
            this.txtRNum.MaxLength = 25;
            this.txtRNum.Name = "txtRNum";
            this.txtRNum.Size = new System.Drawing.Size(238, 20);
            this.txtRNum.TabIndex = 3;
            // 
            // txtMNum
            // 
            this.txtMNum.BackColor = System.Drawing.Color.Gainsboro;
            this.txtMNum.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMNum.Location = new System.Drawing.Point(99, 20);
            this.txtMNum.MaxLength = 25;
            this.txtMNum.Name = "txtMNum";
            this.txtMNum.Size = new System.Drawing.Size(238, 20);
            this.txtMNum.TabIndex = 2;
            // 
            // lblRegCode
            // 
            this.lblRegCode.Location = new System.Drawing.Point(36, 62);
            this.lblRegCode.Name = "lblRegCode";
            this.lblRegCode.Size = new System.Drawing.Size(48, 22);
            this.lblRegCode.TabIndex = 1;
            this.lblRegCode.Text = "注册码";
            this.lblRegCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRequestCode
            // 
            this.lblRequestCode.Location = new System.Drawing.Point(36, 20);
            this.lblRequestCode.Name = "lblRequestCode";
            this.lblRequestCode.Size = new System.Drawing.Size(48, 22);
            this.lblRequestCode.TabIndex = 0;
            this.lblRequestCode.Text = "申请码";
            this.lblRequestCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 178);
            this.Controls.Add(this.kryptonPanel);
            this.Name = "FrmRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件注册";
            this.Load += new System.EventHandler(this.FrmRegister_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmRegister_KeyDown);
            this.Controls.SetChildIndex(this.kryptonPanel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel kryptonPanel;
        private System.Windows.Forms.Label lblRegCode;
        private System.Windows.Forms.Label lblRequestCode;
        private System.Windows.Forms.TextBox txtRNum;
        private System.Windows.Forms.TextBox txtMNum;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.Button btnUnReg;
    }
}
