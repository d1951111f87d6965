namespace VALVAFEN.Forms
{
    partial class FrmBRANCH
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPipingLength = new System.Windows.Forms.Label();
            this.lbl_LengthUnit = new System.Windows.Forms.Label();
            this.lblBends = new System.Windows.Forms.Label();
            this.lblSubSystem = new System.Windows.Forms.Label();
            this.txt_SystemFlag = new System.Windows.Forms.TextBox();
            this.lblBranch = new System.Windows.Forms.Label();
            this.txt_BranchFlag = new System.Windows.Forms.TextBox();
            this.lblBranchType = new System.Windows.Forms.Label();
            this.txt_Model = new System.Windows.Forms.TextBox();
            this.txt_Length = new VALVAFEN.ControlEx.TextBoxEx();
            this.txt_Count = new VALVAFEN.ControlEx.TextBoxEx();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(237, 195);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            this.kbCancel.TabIndex = 4;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(133, 195);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.Size = new System.Drawing.Size(96, 39);
            this.kbOK.TabIndex = 3;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(27, 6);
            this.lblFormText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormText.Size = new System.Drawing.Size(78, 17);
            this.lblFormText.Text = "分歧管详情";
            // 
            // lblPipingLength
            // 
            this.lblPipingLength.Location = new System.Drawing.Point(6, 52);
            this.lblPipingLength.Name = "lblPipingLength";
            this.lblPipingLength.Size = new System.Drawing.Size(171, 20);
            this.lblPipingLength.TabIndex = 9;
            this.lblPipingLength.Text = "配管长度";
            this.lblPipingLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_LengthUnit
            // 
            this.lbl_LengthUnit.Location = new System.Drawing.Point(310, 56);
            this.lbl_LengthUnit.Name = "lbl_LengthUnit";
            this.lbl_LengthUnit.Size = new System.Drawing.Size(21, 20);
            this.lbl_LengthUnit.TabIndex = 9;
            this.lbl_LengthUnit.Text = "m";
            // 
            // lblBends
            // 
            this.lblBends.Location = new System.Drawing.Point(4, 78);
            this.lblBends.Name = "lblBends";
            this.lblBends.Size = new System.Drawing.Size(173, 20);
            this.lblBends.TabIndex = 9;
            this.lblBends.Text = "弯头数量";
            this.lblBends.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubSystem
            // 
            this.lblSubSystem.Location = new System.Drawing.Point(2, 104);
            this.lblSubSystem.Name = "lblSubSystem";
            this.lblSubSystem.Size = new System.Drawing.Size(175, 20);
            this.lblSubSystem.TabIndex = 9;
            this.lblSubSystem.Text = "子系统标识";
            this.lblSubSystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_SystemFlag
            // 
            this.txt_SystemFlag.Location = new System.Drawing.Point(197, 105);
            this.txt_SystemFlag.Name = "txt_SystemFlag";
            this.txt_SystemFlag.ReadOnly = true;
            this.txt_SystemFlag.Size = new System.Drawing.Size(179, 21);
            this.txt_SystemFlag.TabIndex = 10;
            this.txt_SystemFlag.TabStop = false;
            // 
            // lblBranch
            // 
            this.lblBranch.Location = new System.Drawing.Point(12, 130);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(165, 20);
            this.lblBranch.TabIndex = 9;
            this.lblBranch.Text = "分歧管标识";
            this.lblBranch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_BranchFlag
            // 
            this.txt_BranchFlag.Location = new System.Drawing.Point(197, 131);
            this.txt_BranchFlag.Name = "txt_BranchFlag";
            this.txt_BranchFlag.Size = new System.Drawing.Size(179, 21);
            this.txt_BranchFlag.TabIndex = 2;
            // 
            // lblBranchType
            // 
            this.lblBranchType.Location = new System.Drawing.Point(6, 155);
            this.lblBranchType.Name = "lblBranchType";
            this.lblBranchType.Size = new System.Drawing.Size(171, 20);
            this.lblBranchType.TabIndex = 9;
            this.lblBranchType.Text = "分歧管型号";
            this.lblBranchType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_Model
            // 
            this.txt_Model.Location = new System.Drawing.Point(197, 156);
            this.txt_Model.Name = "txt_Model";
            this.txt_Model.ReadOnly = true;
            this.txt_Model.Size = new System.Drawing.Size(179, 21);
            this.txt_Model.TabIndex = 10;
            this.txt_Model.TabStop = false;
            // 
            // txt_Length
            // 
            this.txt_Length.IntPlace = 4;
            this.txt_Length.Location = new System.Drawing.Point(196, 53);
            this.txt_Length.Name = "txt_Length";
            this.txt_Length.Place = VALVAFEN.ControlEx.Places.P2;
            this.txt_Length.Size = new System.Drawing.Size(90, 21);
            this.txt_Length.TabIndex = 0;
            this.txt_Length.Type = VALVAFEN.ControlEx.AllowType.Decmail;
            // 
            // txt_Count
            // 
            this.txt_Count.IntPlace = 4;
            this.txt_Count.Location = new System.Drawing.Point(197, 79);
            this.txt_Count.Name = "txt_Count";
            this.txt_Count.Place = VALVAFEN.ControlEx.Places.P2;
            this.txt_Count.Size = new System.Drawing.Size(89, 21);
            this.txt_Count.TabIndex = 1;
            this.txt_Count.Type = VALVAFEN.ControlEx.AllowType.Int;
            // 
            // FrmBRANCH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 247);
            this.Controls.Add(this.txt_Count);
            this.Controls.Add(this.txt_Length);
            this.Controls.Add(this.txt_Model);
            this.Controls.Add(this.txt_BranchFlag);
            this.Controls.Add(this.txt_SystemFlag);
            this.Controls.Add(this.lblBranchType);
            this.Controls.Add(this.lblBranch);
            this.Controls.Add(this.lblSubSystem);
            this.Controls.Add(this.lblBends);
            this.Controls.Add(this.lbl_LengthUnit);
            this.Controls.Add(this.lblPipingLength);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBRANCH";
            this.Text = "FrmBRANCH";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblPipingLength, 0);
            this.Controls.SetChildIndex(this.lbl_LengthUnit, 0);
            this.Controls.SetChildIndex(this.lblBends, 0);
            this.Controls.SetChildIndex(this.lblSubSystem, 0);
            this.Controls.SetChildIndex(this.lblBranch, 0);
            this.Controls.SetChildIndex(this.lblBranchType, 0);
            this.Controls.SetChildIndex(this.txt_SystemFlag, 0);
            this.Controls.SetChildIndex(this.txt_BranchFlag, 0);
            this.Controls.SetChildIndex(this.txt_Model, 0);
            this.Controls.SetChildIndex(this.txt_Length, 0);
            this.Controls.SetChildIndex(this.txt_Count, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPipingLength;
        private System.Windows.Forms.Label lbl_LengthUnit;
        private System.Windows.Forms.Label lblBends;
        private System.Windows.Forms.Label lblSubSystem;
        private System.Windows.Forms.TextBox txt_SystemFlag;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.TextBox txt_BranchFlag;
        private System.Windows.Forms.Label lblBranchType;
        private System.Windows.Forms.TextBox txt_Model;
        private ControlEx.TextBoxEx txt_Length;
        private ControlEx.TextBoxEx txt_Count;
    }
}
