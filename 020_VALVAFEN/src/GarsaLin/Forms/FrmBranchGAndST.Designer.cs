namespace GarsaLin.Forms
{
    partial class FrmBranchGAndST
    {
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
            this.txtFlag = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblFlag = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtModel = new VALVAFEN.ControlEx.TextBoxEx();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(274, 106);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(2);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(145, 106);
            this.kbOK.Margin = new System.Windows.Forms.Padding(2);
            this.kbOK.TabIndex = 3;
            this.kbOK.Click += new System.EventHandler(this.KbOK_Click);
            // 
            // txtFlag
            // 
            this.txtFlag.BackColor = System.Drawing.SystemColors.Window;
            this.txtFlag.IntPlace = 4;
            this.txtFlag.Location = new System.Drawing.Point(142, 63);
            this.txtFlag.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFlag.MaxLength = 0;
            this.txtFlag.Name = "txtFlag";
            this.txtFlag.Place = VALVAFEN.ControlEx.Places.After;
            this.txtFlag.Size = new System.Drawing.Size(233, 21);
            this.txtFlag.TabIndex = 46;
            this.txtFlag.Type = VALVAFEN.ControlEx.AllowType.LetterNumber;
            // 
            // lblFlag
            // 
            this.lblFlag.Location = new System.Drawing.Point(35, 65);
            this.lblFlag.Name = "lblFlag";
            this.lblFlag.Size = new System.Drawing.Size(106, 18);
            this.lblFlag.TabIndex = 45;
            this.lblFlag.Text = "标识:";
            this.lblFlag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblModel
            // 
            this.lblModel.Location = new System.Drawing.Point(38, 30);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(106, 18);
            this.lblModel.TabIndex = 11;
            this.lblModel.Text = "推荐型号:";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModel.Visible = false;
            // 
            // txtModel
            // 
            this.txtModel.BackColor = System.Drawing.SystemColors.Control;
            this.txtModel.IntPlace = 4;
            this.txtModel.Location = new System.Drawing.Point(145, 30);
            this.txtModel.MaxLength = 8;
            this.txtModel.Name = "txtModel";
            this.txtModel.Place = VALVAFEN.ControlEx.Places.After;
            this.txtModel.ReadOnly = true;
            this.txtModel.Size = new System.Drawing.Size(232, 21);
            this.txtModel.TabIndex = 0;
            this.txtModel.Type = VALVAFEN.ControlEx.AllowType.LetterNumber;
            this.txtModel.Visible = false;
            // 
            // FrmBranchGAndST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 166);
            this.Controls.Add(this.txtFlag);
            this.Controls.Add(this.lblFlag);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.txtModel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmBranchGAndST";
            this.Text = "FrmGenerator";
            this.Controls.SetChildIndex(this.txtModel, 0);
            this.Controls.SetChildIndex(this.lblModel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblFlag, 0);
            this.Controls.SetChildIndex(this.txtFlag, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        private VALVAFEN.ControlEx.TextBoxEx txtModel;
        private VALVAFEN.ControlEx.TextBoxEx txtFlag;
        private System.Windows.Forms.Label lblFlag;
        private System.Windows.Forms.Label lblModel;
    }
}
