namespace GarsaLin.UIUtil
{
    partial class MessageBoxExp
    {
        private System.Windows.Forms.Button btn_Yes;
        private System.Windows.Forms.Button btn_No;
        private System.Windows.Forms.TextBox txt_Message;
        private System.Windows.Forms.CheckBox chk_Ignore;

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

        private void InitializeComponent()
        {
            this.btn_Yes = new System.Windows.Forms.Button();
            this.btn_No = new System.Windows.Forms.Button();
            this.txt_Message = new System.Windows.Forms.TextBox();
            this.chk_Ignore = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btn_Yes
            // 
            this.btn_Yes.Location = new System.Drawing.Point(70, 142);
            this.btn_Yes.Name = "btn_Yes";
            this.btn_Yes.Size = new System.Drawing.Size(75, 23);
            this.btn_Yes.TabIndex = 9;
            this.btn_Yes.Text = "是";
            this.btn_Yes.UseVisualStyleBackColor = true;
            this.btn_Yes.Click += new System.EventHandler(this.btn_Yes_Click);
            // 
            // btn_No
            // 
            this.btn_No.Location = new System.Drawing.Point(338, 142);
            this.btn_No.Name = "btn_No";
            this.btn_No.Size = new System.Drawing.Size(75, 23);
            this.btn_No.TabIndex = 9;
            this.btn_No.Text = "否";
            this.btn_No.UseVisualStyleBackColor = true;
            this.btn_No.Click += new System.EventHandler(this.btn_No_Click);
            // 
            // txt_Message
            // 
            this.txt_Message.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Message.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Message.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Message.Location = new System.Drawing.Point(70, 47);
            this.txt_Message.Multiline = true;
            this.txt_Message.Name = "txt_Message";
            this.txt_Message.ReadOnly = true;
            this.txt_Message.Size = new System.Drawing.Size(343, 66);
            this.txt_Message.TabIndex = 11;
            this.txt_Message.Text = "测试字体测试字体测试字体测试字体测试字体测试字体测试字体测试字体测试字体测试字体测试字体测试字体";
            // 
            // chk_Ignore
            // 
            this.chk_Ignore.AutoSize = true;
            this.chk_Ignore.Location = new System.Drawing.Point(70, 120);
            this.chk_Ignore.Name = "chk_Ignore";
            this.chk_Ignore.Size = new System.Drawing.Size(96, 16);
            this.chk_Ignore.TabIndex = 12;
            this.chk_Ignore.Text = "不再弹窗提示";
            this.chk_Ignore.UseVisualStyleBackColor = true;
            // 
            // MessageBoxExp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 180);
            this.Controls.Add(this.chk_Ignore);
            this.Controls.Add(this.txt_Message);
            this.Controls.Add(this.btn_No);
            this.Controls.Add(this.btn_Yes);
            this.Name = "MessageBoxExp";
            this.Text = "MessageBoxExp";
            this.Controls.SetChildIndex(this.btn_Yes, 0);
            this.Controls.SetChildIndex(this.btn_No, 0);
            this.Controls.SetChildIndex(this.txt_Message, 0);
            this.Controls.SetChildIndex(this.chk_Ignore, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
