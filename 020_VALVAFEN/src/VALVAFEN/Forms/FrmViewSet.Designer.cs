namespace VALVAFEN.Forms
{
    partial class FrmViewSet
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
            this.idusGB = new System.Windows.Forms.GroupBox();
            this.idusAllCB = new System.Windows.Forms.CheckBox();
            this.actualSHCB = new System.Windows.Forms.CheckBox();
            this.actualHeatCB = new System.Windows.Forms.CheckBox();
            this.HeatCapCB = new System.Windows.Forms.CheckBox();
            this.CoolCapCB = new System.Windows.Forms.CheckBox();
            this.actualCoolCB = new System.Windows.Forms.CheckBox();
            this.IDUModelCB = new System.Windows.Forms.CheckBox();
            this.IDUNameCB = new System.Windows.Forms.CheckBox();
            this.pipingGB = new System.Windows.Forms.GroupBox();
            this.pipingAllCB = new System.Windows.Forms.CheckBox();
            this.lengthCB = new System.Windows.Forms.CheckBox();
            this.elbowCB = new System.Windows.Forms.CheckBox();
            this.diameterCB = new System.Windows.Forms.CheckBox();
            this.pipingNameCB = new System.Windows.Forms.CheckBox();
            this.roomGB = new System.Windows.Forms.GroupBox();
            this.ckbOtherAllCheck = new System.Windows.Forms.CheckBox();
            this.ckb_PartsModel = new System.Windows.Forms.CheckBox();
            this.ckb_PartsMark = new System.Windows.Forms.CheckBox();
            this.roomNameCB = new System.Windows.Forms.CheckBox();
            this.allCheckBox = new System.Windows.Forms.CheckBox();
            this.idusGB.SuspendLayout();
            this.pipingGB.SuspendLayout();
            this.roomGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(452, 349);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            this.kbCancel.TabIndex = 4;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(324, 349);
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
            this.lblFormText.Text = "视图设置";
            // 
            // idusGB
            // 
            this.idusGB.Controls.Add(this.idusAllCB);
            this.idusGB.Controls.Add(this.actualSHCB);
            this.idusGB.Controls.Add(this.actualHeatCB);
            this.idusGB.Controls.Add(this.HeatCapCB);
            this.idusGB.Controls.Add(this.CoolCapCB);
            this.idusGB.Controls.Add(this.actualCoolCB);
            this.idusGB.Controls.Add(this.IDUModelCB);
            this.idusGB.Controls.Add(this.IDUNameCB);
            this.idusGB.Location = new System.Drawing.Point(12, 68);
            this.idusGB.Name = "idusGB";
            this.idusGB.Size = new System.Drawing.Size(541, 100);
            this.idusGB.TabIndex = 9;
            this.idusGB.TabStop = false;
            this.idusGB.Text = "内机";
            // 
            // idusAllCB
            // 
            this.idusAllCB.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.idusAllCB.Location = new System.Drawing.Point(440, 20);
            this.idusAllCB.Name = "idusAllCB";
            this.idusAllCB.Size = new System.Drawing.Size(89, 19);
            this.idusAllCB.TabIndex = 8;
            this.idusAllCB.Text = "Check all";
            this.idusAllCB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.idusAllCB.UseVisualStyleBackColor = true;
            this.idusAllCB.CheckedChanged += new System.EventHandler(this.idusAllCB_CheckedChanged);
            // 
            // actualSHCB
            // 
            this.actualSHCB.AutoSize = true;
            this.actualSHCB.Location = new System.Drawing.Point(373, 51);
            this.actualSHCB.Name = "actualSHCB";
            this.actualSHCB.Size = new System.Drawing.Size(48, 16);
            this.actualSHCB.TabIndex = 7;
            this.actualSHCB.Text = "显热";
            this.actualSHCB.UseVisualStyleBackColor = true;
            // 
            // actualHeatCB
            // 
            this.actualHeatCB.AutoSize = true;
            this.actualHeatCB.Location = new System.Drawing.Point(186, 73);
            this.actualHeatCB.Name = "actualHeatCB";
            this.actualHeatCB.Size = new System.Drawing.Size(96, 16);
            this.actualHeatCB.TabIndex = 6;
            this.actualHeatCB.Text = "实际制热能力";
            this.actualHeatCB.UseVisualStyleBackColor = true;
            // 
            // HeatCapCB
            // 
            this.HeatCapCB.AutoSize = true;
            this.HeatCapCB.Location = new System.Drawing.Point(13, 73);
            this.HeatCapCB.Name = "HeatCapCB";
            this.HeatCapCB.Size = new System.Drawing.Size(96, 16);
            this.HeatCapCB.TabIndex = 5;
            this.HeatCapCB.Text = "额定制热能力";
            this.HeatCapCB.UseVisualStyleBackColor = true;
            // 
            // CoolCapCB
            // 
            this.CoolCapCB.AutoSize = true;
            this.CoolCapCB.Location = new System.Drawing.Point(13, 51);
            this.CoolCapCB.Name = "CoolCapCB";
            this.CoolCapCB.Size = new System.Drawing.Size(96, 16);
            this.CoolCapCB.TabIndex = 4;
            this.CoolCapCB.Text = "额定制冷能力";
            this.CoolCapCB.UseVisualStyleBackColor = true;
            // 
            // actualCoolCB
            // 
            this.actualCoolCB.AutoSize = true;
            this.actualCoolCB.Location = new System.Drawing.Point(186, 51);
            this.actualCoolCB.Name = "actualCoolCB";
            this.actualCoolCB.Size = new System.Drawing.Size(96, 16);
            this.actualCoolCB.TabIndex = 3;
            this.actualCoolCB.Text = "实际制冷能力";
            this.actualCoolCB.UseVisualStyleBackColor = true;
            // 
            // IDUModelCB
            // 
            this.IDUModelCB.AutoSize = true;
            this.IDUModelCB.Location = new System.Drawing.Point(186, 29);
            this.IDUModelCB.Name = "IDUModelCB";
            this.IDUModelCB.Size = new System.Drawing.Size(72, 16);
            this.IDUModelCB.TabIndex = 2;
            this.IDUModelCB.Text = "内机型号";
            this.IDUModelCB.UseVisualStyleBackColor = true;
            // 
            // IDUNameCB
            // 
            this.IDUNameCB.AutoSize = true;
            this.IDUNameCB.Location = new System.Drawing.Point(13, 29);
            this.IDUNameCB.Name = "IDUNameCB";
            this.IDUNameCB.Size = new System.Drawing.Size(72, 16);
            this.IDUNameCB.TabIndex = 1;
            this.IDUNameCB.Text = "内机名称";
            this.IDUNameCB.UseVisualStyleBackColor = true;
            // 
            // pipingGB
            // 
            this.pipingGB.Controls.Add(this.pipingAllCB);
            this.pipingGB.Controls.Add(this.lengthCB);
            this.pipingGB.Controls.Add(this.elbowCB);
            this.pipingGB.Controls.Add(this.diameterCB);
            this.pipingGB.Controls.Add(this.pipingNameCB);
            this.pipingGB.Location = new System.Drawing.Point(13, 177);
            this.pipingGB.Name = "pipingGB";
            this.pipingGB.Size = new System.Drawing.Size(540, 61);
            this.pipingGB.TabIndex = 10;
            this.pipingGB.TabStop = false;
            this.pipingGB.Text = "配管";
            // 
            // pipingAllCB
            // 
            this.pipingAllCB.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pipingAllCB.Location = new System.Drawing.Point(439, 20);
            this.pipingAllCB.Name = "pipingAllCB";
            this.pipingAllCB.Size = new System.Drawing.Size(89, 19);
            this.pipingAllCB.TabIndex = 5;
            this.pipingAllCB.Text = "Check all";
            this.pipingAllCB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pipingAllCB.UseVisualStyleBackColor = true;
            this.pipingAllCB.CheckedChanged += new System.EventHandler(this.pipingAllCB_CheckedChanged);
            // 
            // lengthCB
            // 
            this.lengthCB.AutoSize = true;
            this.lengthCB.Location = new System.Drawing.Point(260, 35);
            this.lengthCB.Name = "lengthCB";
            this.lengthCB.Size = new System.Drawing.Size(48, 16);
            this.lengthCB.TabIndex = 4;
            this.lengthCB.Text = "管长";
            this.lengthCB.UseVisualStyleBackColor = true;
            // 
            // elbowCB
            // 
            this.elbowCB.AutoSize = true;
            this.elbowCB.Location = new System.Drawing.Point(372, 35);
            this.elbowCB.Name = "elbowCB";
            this.elbowCB.Size = new System.Drawing.Size(60, 16);
            this.elbowCB.TabIndex = 3;
            this.elbowCB.Text = "弯头数";
            this.elbowCB.UseVisualStyleBackColor = true;
            // 
            // diameterCB
            // 
            this.diameterCB.AutoSize = true;
            this.diameterCB.Location = new System.Drawing.Point(148, 35);
            this.diameterCB.Name = "diameterCB";
            this.diameterCB.Size = new System.Drawing.Size(48, 16);
            this.diameterCB.TabIndex = 2;
            this.diameterCB.Text = "管径";
            this.diameterCB.UseVisualStyleBackColor = true;
            // 
            // pipingNameCB
            // 
            this.pipingNameCB.AutoSize = true;
            this.pipingNameCB.Location = new System.Drawing.Point(12, 35);
            this.pipingNameCB.Name = "pipingNameCB";
            this.pipingNameCB.Size = new System.Drawing.Size(72, 16);
            this.pipingNameCB.TabIndex = 1;
            this.pipingNameCB.Text = "管路标识";
            this.pipingNameCB.UseVisualStyleBackColor = true;
            // 
            // roomGB
            // 
            this.roomGB.Controls.Add(this.ckbOtherAllCheck);
            this.roomGB.Controls.Add(this.ckb_PartsModel);
            this.roomGB.Controls.Add(this.ckb_PartsMark);
            this.roomGB.Controls.Add(this.roomNameCB);
            this.roomGB.Location = new System.Drawing.Point(13, 257);
            this.roomGB.Name = "roomGB";
            this.roomGB.Size = new System.Drawing.Size(540, 56);
            this.roomGB.TabIndex = 11;
            this.roomGB.TabStop = false;
            this.roomGB.Text = "其他";
            // 
            // ckbOtherAllCheck
            // 
            this.ckbOtherAllCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbOtherAllCheck.Location = new System.Drawing.Point(439, 20);
            this.ckbOtherAllCheck.Name = "ckbOtherAllCheck";
            this.ckbOtherAllCheck.Size = new System.Drawing.Size(89, 19);
            this.ckbOtherAllCheck.TabIndex = 6;
            this.ckbOtherAllCheck.Text = "Check all";
            this.ckbOtherAllCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbOtherAllCheck.UseVisualStyleBackColor = true;
            this.ckbOtherAllCheck.CheckedChanged += new System.EventHandler(this.ckbOtherAllCheck_CheckedChanged);
            // 
            // ckb_PartsModel
            // 
            this.ckb_PartsModel.AutoSize = true;
            this.ckb_PartsModel.Location = new System.Drawing.Point(260, 23);
            this.ckb_PartsModel.Name = "ckb_PartsModel";
            this.ckb_PartsModel.Size = new System.Drawing.Size(72, 16);
            this.ckb_PartsModel.TabIndex = 2;
            this.ckb_PartsModel.Text = "配件型号";
            this.ckb_PartsModel.UseVisualStyleBackColor = true;
            // 
            // ckb_PartsMark
            // 
            this.ckb_PartsMark.AutoSize = true;
            this.ckb_PartsMark.Location = new System.Drawing.Point(148, 21);
            this.ckb_PartsMark.Name = "ckb_PartsMark";
            this.ckb_PartsMark.Size = new System.Drawing.Size(72, 16);
            this.ckb_PartsMark.TabIndex = 1;
            this.ckb_PartsMark.Text = "配件标识";
            this.ckb_PartsMark.UseVisualStyleBackColor = true;
            // 
            // roomNameCB
            // 
            this.roomNameCB.AutoSize = true;
            this.roomNameCB.Location = new System.Drawing.Point(12, 25);
            this.roomNameCB.Name = "roomNameCB";
            this.roomNameCB.Size = new System.Drawing.Size(72, 16);
            this.roomNameCB.TabIndex = 0;
            this.roomNameCB.Text = "房间名称";
            this.roomNameCB.UseVisualStyleBackColor = true;
            // 
            // allCheckBox
            // 
            this.allCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.allCheckBox.Location = new System.Drawing.Point(452, 43);
            this.allCheckBox.Name = "allCheckBox";
            this.allCheckBox.Size = new System.Drawing.Size(89, 19);
            this.allCheckBox.TabIndex = 12;
            this.allCheckBox.Text = "Check all";
            this.allCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.allCheckBox.UseVisualStyleBackColor = true;
            this.allCheckBox.CheckedChanged += new System.EventHandler(this.allCheckBox_CheckedChanged);
            // 
            // FrmViewSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 409);
            this.Controls.Add(this.allCheckBox);
            this.Controls.Add(this.roomGB);
            this.Controls.Add(this.pipingGB);
            this.Controls.Add(this.idusGB);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmViewSet";
            this.Text = "FrmViewSet";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.idusGB, 0);
            this.Controls.SetChildIndex(this.pipingGB, 0);
            this.Controls.SetChildIndex(this.roomGB, 0);
            this.Controls.SetChildIndex(this.allCheckBox, 0);
            this.idusGB.ResumeLayout(false);
            this.idusGB.PerformLayout();
            this.pipingGB.ResumeLayout(false);
            this.pipingGB.PerformLayout();
            this.roomGB.ResumeLayout(false);
            this.roomGB.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox idusGB;
        private System.Windows.Forms.GroupBox pipingGB;
        private System.Windows.Forms.CheckBox idusAllCB;
        private System.Windows.Forms.CheckBox actualSHCB;
        private System.Windows.Forms.CheckBox actualHeatCB;
        private System.Windows.Forms.CheckBox HeatCapCB;
        private System.Windows.Forms.CheckBox CoolCapCB;
        private System.Windows.Forms.CheckBox actualCoolCB;
        private System.Windows.Forms.CheckBox IDUModelCB;
        private System.Windows.Forms.CheckBox IDUNameCB;
        private System.Windows.Forms.CheckBox pipingAllCB;
        private System.Windows.Forms.CheckBox lengthCB;
        private System.Windows.Forms.CheckBox elbowCB;
        private System.Windows.Forms.CheckBox diameterCB;
        private System.Windows.Forms.CheckBox pipingNameCB;
        private System.Windows.Forms.GroupBox roomGB;
        private System.Windows.Forms.CheckBox roomNameCB;
        private System.Windows.Forms.CheckBox allCheckBox;
        private System.Windows.Forms.CheckBox ckb_PartsModel;
        private System.Windows.Forms.CheckBox ckb_PartsMark;
        private System.Windows.Forms.CheckBox ckbOtherAllCheck;
    }
}
