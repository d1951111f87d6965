namespace VALVAFEN.Forms
{
    partial class FrmAddTemPGoup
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
            this.lbGroupName = new System.Windows.Forms.Label();
            this.lblControl = new System.Windows.Forms.Label();
            this.cbosolution = new System.Windows.Forms.ComboBox();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.lblControlPlan = new System.Windows.Forms.Label();
            this.lbSolutionModel = new System.Windows.Forms.Label();
            this.cbosolutionModel = new System.Windows.Forms.ComboBox();
            this.txt_Remark = new System.Windows.Forms.TextBox();
            this.lbreMark = new System.Windows.Forms.Label();
            this.pic_Controller = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Controller)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(344, 392);
            this.kbCancel.TabIndex = 5;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(214, 392);
            this.kbOK.TabIndex = 4;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "集中控制方案";
            // 
            // lbGroupName
            // 
            this.lbGroupName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbGroupName.Location = new System.Drawing.Point(4, 64);
            this.lbGroupName.Name = "lbGroupName";
            this.lbGroupName.Size = new System.Drawing.Size(127, 21);
            this.lbGroupName.TabIndex = 11;
            this.lbGroupName.Text = "分组名：";
            this.lbGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblControl
            // 
            this.lblControl.Location = new System.Drawing.Point(2, 106);
            this.lblControl.Name = "lblControl";
            this.lblControl.Size = new System.Drawing.Size(129, 21);
            this.lblControl.TabIndex = 12;
            this.lblControl.Text = "控制方案：";
            this.lblControl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbosolution
            // 
            this.cbosolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbosolution.DropDownWidth = 150;
            this.cbosolution.Location = new System.Drawing.Point(152, 107);
            this.cbosolution.Name = "cbosolution";
            this.cbosolution.Size = new System.Drawing.Size(259, 20);
            this.cbosolution.TabIndex = 2;
            this.cbosolution.SelectedIndexChanged += new System.EventHandler(this.cbosolution_SelectedIndexChanged);
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(152, 64);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(259, 21);
            this.txtGroupName.TabIndex = 1;
            // 
            // lblControlPlan
            // 
            this.lblControlPlan.AutoSize = true;
            this.lblControlPlan.Location = new System.Drawing.Point(0, 87);
            this.lblControlPlan.Name = "lblControlPlan";
            this.lblControlPlan.Size = new System.Drawing.Size(67, 13);
            this.lblControlPlan.TabIndex = 12;
            this.lblControlPlan.Text = "控制方案：";
            // 
            // lbSolutionModel
            // 
            this.lbSolutionModel.Location = new System.Drawing.Point(6, 153);
            this.lbSolutionModel.Name = "lbSolutionModel";
            this.lbSolutionModel.Size = new System.Drawing.Size(125, 21);
            this.lbSolutionModel.TabIndex = 35;
            this.lbSolutionModel.Text = "控制器型号：";
            this.lbSolutionModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbosolutionModel
            // 
            this.cbosolutionModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbosolutionModel.DropDownWidth = 150;
            this.cbosolutionModel.Location = new System.Drawing.Point(152, 154);
            this.cbosolutionModel.Name = "cbosolutionModel";
            this.cbosolutionModel.Size = new System.Drawing.Size(259, 20);
            this.cbosolutionModel.TabIndex = 3;
            this.cbosolutionModel.SelectedIndexChanged += new System.EventHandler(this.cbosolutionModel_SelectedIndexChanged);
            // 
            // txt_Remark
            // 
            this.txt_Remark.Location = new System.Drawing.Point(12, 225);
            this.txt_Remark.Multiline = true;
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.ReadOnly = true;
            this.txt_Remark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_Remark.Size = new System.Drawing.Size(632, 161);
            this.txt_Remark.TabIndex = 38;
            this.txt_Remark.TabStop = false;
            // 
            // lbreMark
            // 
            this.lbreMark.Location = new System.Drawing.Point(29, 204);
            this.lbreMark.Name = "lbreMark";
            this.lbreMark.Size = new System.Drawing.Size(142, 18);
            this.lbreMark.TabIndex = 39;
            this.lbreMark.Text = "功能描述：";
            this.lbreMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pic_Controller
            // 
            this.pic_Controller.Location = new System.Drawing.Point(437, 46);
            this.pic_Controller.Name = "pic_Controller";
            this.pic_Controller.Size = new System.Drawing.Size(207, 149);
            this.pic_Controller.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Controller.TabIndex = 40;
            this.pic_Controller.TabStop = false;
            this.pic_Controller.Click += new System.EventHandler(this.pic_Controller_Click);
            // 
            // FrmAddTemPGoup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 447);
            this.Controls.Add(this.pic_Controller);
            this.Controls.Add(this.lbreMark);
            this.Controls.Add(this.txt_Remark);
            this.Controls.Add(this.cbosolutionModel);
            this.Controls.Add(this.lbSolutionModel);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.cbosolution);
            this.Controls.Add(this.lblControl);
            this.Controls.Add(this.lbGroupName);
            this.Name = "FrmAddTemPGoup";
            this.Load += new System.EventHandler(this.FrmAddTemPGoup_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lbGroupName, 0);
            this.Controls.SetChildIndex(this.lblControl, 0);
            this.Controls.SetChildIndex(this.cbosolution, 0);
            this.Controls.SetChildIndex(this.txtGroupName, 0);
            this.Controls.SetChildIndex(this.lbSolutionModel, 0);
            this.Controls.SetChildIndex(this.cbosolutionModel, 0);
            this.Controls.SetChildIndex(this.txt_Remark, 0);
            this.Controls.SetChildIndex(this.lbreMark, 0);
            this.Controls.SetChildIndex(this.pic_Controller, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Controller)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbGroupName;
        private System.Windows.Forms.Label lblControl;
        private System.Windows.Forms.ComboBox cbosolution;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Label lblControlPlan;
        private System.Windows.Forms.Label lbSolutionModel;
        private System.Windows.Forms.ComboBox cbosolutionModel;
        private System.Windows.Forms.TextBox txt_Remark;
        private System.Windows.Forms.Label lbreMark;
        private System.Windows.Forms.PictureBox pic_Controller;
    }
}
