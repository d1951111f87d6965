namespace VALVAFEN.Forms
{
    partial class FrmSaveProject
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblpath = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.isSaveCB = new System.Windows.Forms.CheckBox();
            this.btnView = new System.Windows.Forms.Button();
            this.lab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(260, 160);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            this.kbCancel.TabIndex = 4;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(156, 160);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.Size = new System.Drawing.Size(96, 39);
            this.kbOK.TabIndex = 3;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(27, 6);
            this.lblFormText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormText.Size = new System.Drawing.Size(64, 17);
            this.lblFormText.Text = "定时保存";
            // 
            // lblpath
            // 
            this.lblpath.Location = new System.Drawing.Point(7, 76);
            this.lblpath.Name = "lblpath";
            this.lblpath.Size = new System.Drawing.Size(143, 39);
            this.lblpath.TabIndex = 9;
            this.lblpath.Text = "保存路径";
            this.lblpath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(44, 120);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(105, 20);
            this.lblTime.TabIndex = 9;
            this.lblTime.Text = "时间间隔";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(156, 121);
            this.txtTime.MaxLength = 3;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(252, 21);
            this.txtTime.TabIndex = 2;
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(156, 83);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(253, 21);
            this.txtFilePath.TabIndex = 10;
            this.txtFilePath.TabStop = false;
            // 
            // isSaveCB
            // 
            this.isSaveCB.AutoSize = true;
            this.isSaveCB.Location = new System.Drawing.Point(14, 44);
            this.isSaveCB.Name = "isSaveCB";
            this.isSaveCB.Size = new System.Drawing.Size(120, 16);
            this.isSaveCB.TabIndex = 11;
            this.isSaveCB.Text = "是否定时保存工程";
            this.isSaveCB.UseVisualStyleBackColor = true;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(415, 83);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(97, 25);
            this.btnView.TabIndex = 13;
            this.btnView.Text = "选择路径";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lab
            // 
            this.lab.AutoSize = true;
            this.lab.Location = new System.Drawing.Point(415, 124);
            this.lab.Name = "lab";
            this.lab.Size = new System.Drawing.Size(23, 12);
            this.lab.TabIndex = 14;
            this.lab.Text = "min";
            // 
            // FrmSaveProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 229);
            this.Controls.Add(this.lab);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.isSaveCB);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblpath);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSaveProject";
            this.Text = "FrmBRANCH";
            this.Controls.SetChildIndex(this.lblpath, 0);
            this.Controls.SetChildIndex(this.lblTime, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.txtTime, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.isSaveCB, 0);
            this.Controls.SetChildIndex(this.btnView, 0);
            this.Controls.SetChildIndex(this.lab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblpath;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.CheckBox isSaveCB;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lab;
    }
}
