namespace VALVAFEN.Forms
{
    partial class FrmHW_Import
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
            this.lblPath = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.lbSuccessCount = new System.Windows.Forms.Label();
            this.lblFail = new System.Windows.Forms.Label();
            this.lbFailCount = new System.Windows.Forms.Label();
            this.txtShow = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(447, 300);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(333, 300);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 48);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(59, 12);
            this.lblPath.TabIndex = 11;
            this.lblPath.Text = "Excel文件:";
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(80, 44);
            this.txt_path.Name = "txt_path";
            this.txt_path.ReadOnly = true;
            this.txt_path.Size = new System.Drawing.Size(300, 21);
            this.txt_path.TabIndex = 12;
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(390, 43);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 13;
            this.btnCheck.Text = "浏览";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(475, 43);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 14;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Location = new System.Drawing.Point(12, 80);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(35, 12);
            this.lblSuccess.TabIndex = 15;
            this.lblSuccess.Text = "成功:";
            // 
            // lbSuccessCount
            // 
            this.lbSuccessCount.AutoSize = true;
            this.lbSuccessCount.Location = new System.Drawing.Point(52, 80);
            this.lbSuccessCount.Name = "lbSuccessCount";
            this.lbSuccessCount.Size = new System.Drawing.Size(11, 12);
            this.lbSuccessCount.TabIndex = 16;
            this.lbSuccessCount.Text = "0";
            // 
            // lblFail
            // 
            this.lblFail.AutoSize = true;
            this.lblFail.Location = new System.Drawing.Point(120, 80);
            this.lblFail.Name = "lblFail";
            this.lblFail.Size = new System.Drawing.Size(35, 12);
            this.lblFail.TabIndex = 17;
            this.lblFail.Text = "失败:";
            // 
            // lbFailCount
            // 
            this.lbFailCount.AutoSize = true;
            this.lbFailCount.Location = new System.Drawing.Point(160, 80);
            this.lbFailCount.Name = "lbFailCount";
            this.lbFailCount.Size = new System.Drawing.Size(11, 12);
            this.lbFailCount.TabIndex = 18;
            this.lbFailCount.Text = "0";
            // 
            // txtShow
            // 
            this.txtShow.Location = new System.Drawing.Point(12, 100);
            this.txtShow.Multiline = true;
            this.txtShow.Name = "txtShow";
            this.txtShow.ReadOnly = true;
            this.txtShow.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtShow.Size = new System.Drawing.Size(538, 190);
            this.txtShow.TabIndex = 19;
            // 
            // FrmHW_Import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 350);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.lbSuccessCount);
            this.Controls.Add(this.lblFail);
            this.Controls.Add(this.lbFailCount);
            this.Controls.Add(this.txtShow);
            this.Name = "FrmHW_Import";
            this.Text = "FrmHW_Import";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPath;
        protected System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label lblSuccess;
        protected System.Windows.Forms.Label lbSuccessCount;
        private System.Windows.Forms.Label lblFail;
        protected System.Windows.Forms.Label lbFailCount;
        protected System.Windows.Forms.TextBox txtShow;
    }
}
