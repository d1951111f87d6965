namespace GarsaLin.Forms
{
    partial class FrmAdjustType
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
            this.components = new System.ComponentModel.Container();
            this.gbChange = new System.Windows.Forms.GroupBox();
            this.rbtAdjustType2 = new System.Windows.Forms.RadioButton();
            this.rbtAdjustType1 = new System.Windows.Forms.RadioButton();
            this.gbchecking = new System.Windows.Forms.GroupBox();
            this.rbt_Auto = new System.Windows.Forms.RadioButton();
            this.rbt_Manual = new System.Windows.Forms.RadioButton();
            this.gbProjectModificationType = new System.Windows.Forms.GroupBox();
            this.rbModifyEconomy = new System.Windows.Forms.RadioButton();
            this.rbModifyComfort = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbChange.SuspendLayout();
            this.gbchecking.SuspendLayout();
            this.gbProjectModificationType.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(190, 303);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            this.kbCancel.TabIndex = 7;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(52, 303);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.TabIndex = 6;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormText.Size = new System.Drawing.Size(64, 17);
            this.lblFormText.Text = "校核方式";
            // 
            // gbChange
            // 
            this.gbChange.Controls.Add(this.rbtAdjustType2);
            this.gbChange.Controls.Add(this.rbtAdjustType1);
            this.gbChange.Location = new System.Drawing.Point(6, 53);
            this.gbChange.Name = "gbChange";
            this.gbChange.Size = new System.Drawing.Size(313, 108);
            this.gbChange.TabIndex = 2;
            this.gbChange.TabStop = false;
            this.gbChange.Text = "调整方式";
            // 
            // rbtAdjustType2
            // 
            this.rbtAdjustType2.AutoSize = true;
            this.rbtAdjustType2.Location = new System.Drawing.Point(11, 32);
            this.rbtAdjustType2.Name = "rbtAdjustType2";
            this.rbtAdjustType2.Size = new System.Drawing.Size(83, 16);
            this.rbtAdjustType2.TabIndex = 2;
            this.rbtAdjustType2.TabStop = true;
            this.rbtAdjustType2.Tag = "1";
            this.rbtAdjustType2.Text = "调整方式二";
            this.rbtAdjustType2.UseVisualStyleBackColor = true;
            this.rbtAdjustType2.CheckedChanged += new System.EventHandler(this.rbtAdjustType1_CheckedChanged);
            // 
            // rbtAdjustType1
            // 
            this.rbtAdjustType1.AutoSize = true;
            this.rbtAdjustType1.Location = new System.Drawing.Point(11, 70);
            this.rbtAdjustType1.Name = "rbtAdjustType1";
            this.rbtAdjustType1.Size = new System.Drawing.Size(83, 16);
            this.rbtAdjustType1.TabIndex = 3;
            this.rbtAdjustType1.TabStop = true;
            this.rbtAdjustType1.Tag = "0";
            this.rbtAdjustType1.Text = "调整方式一";
            this.rbtAdjustType1.UseVisualStyleBackColor = true;
            this.rbtAdjustType1.CheckedChanged += new System.EventHandler(this.rbtAdjustType1_CheckedChanged);
            // 
            // gbchecking
            // 
            this.gbchecking.Controls.Add(this.gbChange);
            this.gbchecking.Controls.Add(this.rbt_Auto);
            this.gbchecking.Controls.Add(this.rbt_Manual);
            this.gbchecking.Location = new System.Drawing.Point(10, 56);
            this.gbchecking.Name = "gbchecking";
            this.gbchecking.Size = new System.Drawing.Size(332, 180);
            this.gbchecking.TabIndex = 0;
            this.gbchecking.TabStop = false;
            this.gbchecking.Text = "校核方式";
            // 
            // rbt_Auto
            // 
            this.rbt_Auto.AutoSize = true;
            this.rbt_Auto.Checked = true;
            this.rbt_Auto.Location = new System.Drawing.Point(17, 20);
            this.rbt_Auto.Name = "rbt_Auto";
            this.rbt_Auto.Size = new System.Drawing.Size(47, 16);
            this.rbt_Auto.TabIndex = 0;
            this.rbt_Auto.TabStop = true;
            this.rbt_Auto.Text = "自动";
            this.rbt_Auto.UseVisualStyleBackColor = true;
            this.rbt_Auto.CheckedChanged += new System.EventHandler(this.rbt_Manual_CheckedChanged);
            // 
            // rbt_Manual
            // 
            this.rbt_Manual.AutoSize = true;
            this.rbt_Manual.Location = new System.Drawing.Point(190, 21);
            this.rbt_Manual.Name = "rbt_Manual";
            this.rbt_Manual.Size = new System.Drawing.Size(47, 16);
            this.rbt_Manual.TabIndex = 1;
            this.rbt_Manual.Text = "手动";
            this.rbt_Manual.UseVisualStyleBackColor = true;
            this.rbt_Manual.CheckedChanged += new System.EventHandler(this.rbt_Manual_CheckedChanged);
            // 
            // gbProjectModificationType
            // 
            this.gbProjectModificationType.Controls.Add(this.rbModifyEconomy);
            this.gbProjectModificationType.Controls.Add(this.rbModifyComfort);
            this.gbProjectModificationType.Location = new System.Drawing.Point(9, 241);
            this.gbProjectModificationType.Margin = new System.Windows.Forms.Padding(2);
            this.gbProjectModificationType.Name = "gbProjectModificationType";
            this.gbProjectModificationType.Padding = new System.Windows.Forms.Padding(2);
            this.gbProjectModificationType.Size = new System.Drawing.Size(332, 45);
            this.gbProjectModificationType.TabIndex = 4;
            this.gbProjectModificationType.TabStop = false;
            this.gbProjectModificationType.Text = "校核目标";
            // 
            // rbModifyEconomy
            // 
            this.rbModifyEconomy.AutoSize = true;
            this.rbModifyEconomy.Location = new System.Drawing.Point(190, 18);
            this.rbModifyEconomy.Margin = new System.Windows.Forms.Padding(2);
            this.rbModifyEconomy.Name = "rbModifyEconomy";
            this.rbModifyEconomy.Size = new System.Drawing.Size(59, 16);
            this.rbModifyEconomy.TabIndex = 5;
            this.rbModifyEconomy.Text = "经济型";
            this.rbModifyEconomy.UseVisualStyleBackColor = true;
            // 
            // rbModifyComfort
            // 
            this.rbModifyComfort.AutoSize = true;
            this.rbModifyComfort.Checked = true;
            this.rbModifyComfort.Location = new System.Drawing.Point(17, 18);
            this.rbModifyComfort.Margin = new System.Windows.Forms.Padding(2);
            this.rbModifyComfort.Name = "rbModifyComfort";
            this.rbModifyComfort.Size = new System.Drawing.Size(59, 16);
            this.rbModifyComfort.TabIndex = 4;
            this.rbModifyComfort.TabStop = true;
            this.rbModifyComfort.Text = "舒适型";
            this.rbModifyComfort.UseVisualStyleBackColor = true;
            // 
            // FrmAdjustType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.kbCancel;
            this.ClientSize = new System.Drawing.Size(353, 397);
            this.Controls.Add(this.gbProjectModificationType);
            this.Controls.Add(this.gbchecking);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmAdjustType";
            this.Load += new System.EventHandler(this.FrmAdjustType_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.gbchecking, 0);
            this.Controls.SetChildIndex(this.gbProjectModificationType, 0);
            this.gbChange.ResumeLayout(false);
            this.gbChange.PerformLayout();
            this.gbchecking.ResumeLayout(false);
            this.gbchecking.PerformLayout();
            this.gbProjectModificationType.ResumeLayout(false);
            this.gbProjectModificationType.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbChange;
        private System.Windows.Forms.RadioButton rbtAdjustType2;
        private System.Windows.Forms.RadioButton rbtAdjustType1;
        private System.Windows.Forms.GroupBox gbchecking;
        private System.Windows.Forms.RadioButton rbt_Auto;
        private System.Windows.Forms.RadioButton rbt_Manual;
        private System.Windows.Forms.GroupBox gbProjectModificationType;
        private System.Windows.Forms.RadioButton rbModifyEconomy;
        private System.Windows.Forms.RadioButton rbModifyComfort;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
