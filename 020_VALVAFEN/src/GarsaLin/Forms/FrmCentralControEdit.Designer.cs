namespace GarsaLin.Forms
{
    partial class FrmCentralControEdit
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
            this.cobcontralModel = new System.Windows.Forms.ComboBox();
            this.lbcontrolModel = new System.Windows.Forms.Label();
            this.cmb_Telecontroller = new System.Windows.Forms.ComboBox();
            this.lbControl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            // 
            // cobcontralModel
            // 
            this.cobcontralModel.FormattingEnabled = true;
            this.cobcontralModel.Location = new System.Drawing.Point(255, 292);
            this.cobcontralModel.Name = "cobcontralModel";
            this.cobcontralModel.Size = new System.Drawing.Size(141, 20);
            this.cobcontralModel.TabIndex = 32;
            this.cobcontralModel.Visible = false;
            // 
            // lbcontrolModel
            // 
            this.lbcontrolModel.Location = new System.Drawing.Point(129, 292);
            this.lbcontrolModel.Name = "lbcontrolModel";
            this.lbcontrolModel.Size = new System.Drawing.Size(116, 19);
            this.lbcontrolModel.TabIndex = 31;
            this.lbcontrolModel.Text = "集中控制器:";
            this.lbcontrolModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbcontrolModel.Visible = false;
            // 
            // cmb_Telecontroller
            // 
            this.cmb_Telecontroller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller.DropDownWidth = 92;
            this.cmb_Telecontroller.Location = new System.Drawing.Point(170, 154);
            this.cmb_Telecontroller.Name = "cmb_Telecontroller";
            this.cmb_Telecontroller.Size = new System.Drawing.Size(141, 20);
            this.cmb_Telecontroller.TabIndex = 29;
            // 
            // lbControl
            // 
            this.lbControl.Location = new System.Drawing.Point(167, 132);
            this.lbControl.Name = "lbControl";
            this.lbControl.Size = new System.Drawing.Size(114, 19);
            this.lbControl.TabIndex = 27;
            this.lbControl.Text = "控制器";
            this.lbControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 33;
            this.label1.Text = "组名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(108, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 34;
            this.label2.Text = "label2";
            // 
            // FrmCentralControEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 443);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cobcontralModel);
            this.Controls.Add(this.lbcontrolModel);
            this.Controls.Add(this.cmb_Telecontroller);
            this.Controls.Add(this.lbControl);
            this.Name = "FrmCentralControEdit";
            this.Text = "FrmCentralControEdit";
            this.Load += new System.EventHandler(this.FrmCentralControEdit_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lbControl, 0);
            this.Controls.SetChildIndex(this.cmb_Telecontroller, 0);
            this.Controls.SetChildIndex(this.lbcontrolModel, 0);
            this.Controls.SetChildIndex(this.cobcontralModel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cobcontralModel;
        private System.Windows.Forms.Label lbcontrolModel;
        private System.Windows.Forms.ComboBox cmb_Telecontroller;
        private System.Windows.Forms.Label lbControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
