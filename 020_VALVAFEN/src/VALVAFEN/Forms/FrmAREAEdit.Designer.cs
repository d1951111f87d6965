namespace VALVAFEN.Forms
{
    partial class FrmAREAEdit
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
            this.lblArea = new System.Windows.Forms.Label();
            this.cmb_Area = new System.Windows.Forms.ComboBox();
            this.lblDefaultUnit = new System.Windows.Forms.Label();
            this.rbt_Unit = new System.Windows.Forms.RadioButton();
            this.rbt_Uint2 = new System.Windows.Forms.RadioButton();
            this.lblMasterSeries = new System.Windows.Forms.Label();
            this.tvOutdoor = new System.Windows.Forms.TreeView();
            this.lblpower = new System.Windows.Forms.Label();
            this.tvSeries = new System.Windows.Forms.TreeView();
            this.lblOdus = new System.Windows.Forms.Label();
            this.tvListFunType = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(325, 535);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(220, 535);
            this.kbOK.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "区域信息维护";
            // 
            // lblArea
            // 
            this.lblArea.BackColor = System.Drawing.Color.Transparent;
            this.lblArea.Location = new System.Drawing.Point(15, 41);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(89, 22);
            this.lblArea.TabIndex = 11;
            this.lblArea.Text = "区域名称：";
            this.lblArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb_Area
            // 
            this.cmb_Area.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Area.DropDownWidth = 175;
            this.cmb_Area.Location = new System.Drawing.Point(112, 40);
            this.cmb_Area.Name = "cmb_Area";
            this.cmb_Area.Size = new System.Drawing.Size(175, 21);
            this.cmb_Area.TabIndex = 12;
            this.cmb_Area.SelectedValueChanged += new System.EventHandler(this.cmb_Area_SelectedValueChanged);
            // 
            // lblDefaultUnit
            // 
            this.lblDefaultUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultUnit.Location = new System.Drawing.Point(15, 70);
            this.lblDefaultUnit.Name = "lblDefaultUnit";
            this.lblDefaultUnit.Size = new System.Drawing.Size(89, 22);
            this.lblDefaultUnit.TabIndex = 11;
            this.lblDefaultUnit.Text = "默认单位：";
            this.lblDefaultUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbt_Unit
            // 
            this.rbt_Unit.AutoSize = true;
            this.rbt_Unit.BackColor = System.Drawing.Color.Transparent;
            this.rbt_Unit.Checked = true;
            this.rbt_Unit.Location = new System.Drawing.Point(122, 75);
            this.rbt_Unit.Name = "rbt_Unit";
            this.rbt_Unit.Size = new System.Drawing.Size(49, 17);
            this.rbt_Unit.TabIndex = 13;
            this.rbt_Unit.TabStop = true;
            this.rbt_Unit.Text = "公制";
            this.rbt_Unit.UseVisualStyleBackColor = false;
            // 
            // rbt_Uint2
            // 
            this.rbt_Uint2.AutoSize = true;
            this.rbt_Uint2.BackColor = System.Drawing.Color.Transparent;
            this.rbt_Uint2.Location = new System.Drawing.Point(220, 75);
            this.rbt_Uint2.Name = "rbt_Uint2";
            this.rbt_Uint2.Size = new System.Drawing.Size(49, 17);
            this.rbt_Uint2.TabIndex = 13;
            this.rbt_Uint2.Text = "英制";
            this.rbt_Uint2.UseVisualStyleBackColor = false;
            // 
            // lblMasterSeries
            // 
            this.lblMasterSeries.BackColor = System.Drawing.Color.Transparent;
            this.lblMasterSeries.Location = new System.Drawing.Point(36, 221);
            this.lblMasterSeries.Name = "lblMasterSeries";
            this.lblMasterSeries.Size = new System.Drawing.Size(93, 22);
            this.lblMasterSeries.TabIndex = 11;
            this.lblMasterSeries.Text = "主  系  列：";
            this.lblMasterSeries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tvOutdoor
            // 
            this.tvOutdoor.CheckBoxes = true;
            this.tvOutdoor.ItemHeight = 21;
            this.tvOutdoor.Location = new System.Drawing.Point(31, 244);
            this.tvOutdoor.Name = "tvOutdoor";
            this.tvOutdoor.Scrollable = false;
            this.tvOutdoor.Size = new System.Drawing.Size(404, 163);
            this.tvOutdoor.TabIndex = 14;
            // 
            // lblpower
            // 
            this.lblpower.BackColor = System.Drawing.Color.Transparent;
            this.lblpower.Location = new System.Drawing.Point(36, 99);
            this.lblpower.Name = "lblpower";
            this.lblpower.Size = new System.Drawing.Size(93, 22);
            this.lblpower.TabIndex = 15;
            this.lblpower.Text = "供电电源：";
            this.lblpower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tvSeries
            // 
            this.tvSeries.CheckBoxes = true;
            this.tvSeries.ItemHeight = 21;
            this.tvSeries.Location = new System.Drawing.Point(31, 124);
            this.tvSeries.Name = "tvSeries";
            this.tvSeries.Scrollable = false;
            this.tvSeries.Size = new System.Drawing.Size(403, 94);
            this.tvSeries.TabIndex = 16;
            // 
            // lblOdus
            // 
            this.lblOdus.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOdus.Location = new System.Drawing.Point(29, 416);
            this.lblOdus.Name = "lblOdus";
            this.lblOdus.Size = new System.Drawing.Size(86, 20);
            this.lblOdus.TabIndex = 54;
            this.lblOdus.Text = "外机功能类型";
            this.lblOdus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tvListFunType
            // 
            this.tvListFunType.CheckBoxes = true;
            this.tvListFunType.ItemHeight = 21;
            this.tvListFunType.Location = new System.Drawing.Point(30, 439);
            this.tvListFunType.Name = "tvListFunType";
            this.tvListFunType.Scrollable = false;
            this.tvListFunType.Size = new System.Drawing.Size(404, 90);
            this.tvListFunType.TabIndex = 56;
            // 
            // FrmAREAEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 603);
            this.Controls.Add(this.tvListFunType);
            this.Controls.Add(this.lblOdus);
            this.Controls.Add(this.tvSeries);
            this.Controls.Add(this.lblpower);
            this.Controls.Add(this.tvOutdoor);
            this.Controls.Add(this.rbt_Uint2);
            this.Controls.Add(this.rbt_Unit);
            this.Controls.Add(this.cmb_Area);
            this.Controls.Add(this.lblMasterSeries);
            this.Controls.Add(this.lblDefaultUnit);
            this.Controls.Add(this.lblArea);
            this.Name = "FrmAREAEdit";
            this.Text = "FrmAREAEdit";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblArea, 0);
            this.Controls.SetChildIndex(this.lblDefaultUnit, 0);
            this.Controls.SetChildIndex(this.lblMasterSeries, 0);
            this.Controls.SetChildIndex(this.cmb_Area, 0);
            this.Controls.SetChildIndex(this.rbt_Unit, 0);
            this.Controls.SetChildIndex(this.rbt_Uint2, 0);
            this.Controls.SetChildIndex(this.tvOutdoor, 0);
            this.Controls.SetChildIndex(this.lblpower, 0);
            this.Controls.SetChildIndex(this.tvSeries, 0);
            this.Controls.SetChildIndex(this.lblOdus, 0);
            this.Controls.SetChildIndex(this.tvListFunType, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.ComboBox cmb_Area;
        private System.Windows.Forms.Label lblDefaultUnit;
        private System.Windows.Forms.RadioButton rbt_Unit;
        private System.Windows.Forms.RadioButton rbt_Uint2;
        private System.Windows.Forms.Label lblMasterSeries;
        private System.Windows.Forms.TreeView tvOutdoor;
        private System.Windows.Forms.Label lblpower;
        private System.Windows.Forms.TreeView tvSeries;
        private System.Windows.Forms.Label lblOdus;
        private System.Windows.Forms.TreeView tvListFunType;
    }
}
