namespace GarsaLin.Forms
{
    partial class FrmWaterType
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkAC = new System.Windows.Forms.CheckBox();
            this.chkWater = new System.Windows.Forms.CheckBox();
            this.chkFloor = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(169, 128);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(64, 128);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // chkAC
            // 
            this.chkAC.AutoSize = true;
            this.chkAC.Checked = true;
            this.chkAC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAC.Enabled = false;
            this.chkAC.Location = new System.Drawing.Point(13, 29);
            this.chkAC.Name = "chkAC";
            this.chkAC.Size = new System.Drawing.Size(48, 16);
            this.chkAC.TabIndex = 11;
            this.chkAC.Text = "空调";
            this.chkAC.UseVisualStyleBackColor = true;
            // 
            // chkWater
            // 
            this.chkWater.AutoSize = true;
            this.chkWater.Location = new System.Drawing.Point(98, 29);
            this.chkWater.Name = "chkWater";
            this.chkWater.Size = new System.Drawing.Size(48, 16);
            this.chkWater.TabIndex = 12;
            this.chkWater.Text = "热水";
            this.chkWater.UseVisualStyleBackColor = true;
            // 
            // chkFloor
            // 
            this.chkFloor.AutoSize = true;
            this.chkFloor.Location = new System.Drawing.Point(184, 29);
            this.chkFloor.Name = "chkFloor";
            this.chkFloor.Size = new System.Drawing.Size(48, 16);
            this.chkFloor.TabIndex = 13;
            this.chkFloor.Text = "地暖";
            this.chkFloor.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkAC);
            this.groupBox1.Controls.Add(this.chkFloor);
            this.groupBox1.Controls.Add(this.chkWater);
            this.groupBox1.Location = new System.Drawing.Point(31, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(273, 68);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "热水功能类型";
            // 
            // FrmWaterType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 191);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmWaterType";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FrmWaterType_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkAC;
        private System.Windows.Forms.CheckBox chkWater;
        private System.Windows.Forms.CheckBox chkFloor;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
