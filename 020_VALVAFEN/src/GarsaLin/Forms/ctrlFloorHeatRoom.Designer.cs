namespace GarsaLin.Forms
{
    partial class ctrlFloorHeatRoom
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblAreaUnit = new System.Windows.Forms.Label();
            this.lblDefaultCapacityUnit = new System.Windows.Forms.Label();
            this.lblRoomType = new System.Windows.Forms.Label();
            this.cmbRoomType = new System.Windows.Forms.ComboBox();
            this.txtCapacityDefault = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblAreaOrCount = new System.Windows.Forms.Label();
            this.txtAreaOrCount = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblCapacityDefault = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAreaUnit);
            this.groupBox1.Controls.Add(this.lblDefaultCapacityUnit);
            this.groupBox1.Controls.Add(this.lblRoomType);
            this.groupBox1.Controls.Add(this.cmbRoomType);
            this.groupBox1.Controls.Add(this.txtCapacityDefault);
            this.groupBox1.Controls.Add(this.lblAreaOrCount);
            this.groupBox1.Controls.Add(this.txtAreaOrCount);
            this.groupBox1.Controls.Add(this.lblCapacityDefault);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(675, 41);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblAreaUnit
            // 
            this.lblAreaUnit.AutoSize = true;
            this.lblAreaUnit.Location = new System.Drawing.Point(580, 17);
            this.lblAreaUnit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAreaUnit.Name = "lblAreaUnit";
            this.lblAreaUnit.Size = new System.Drawing.Size(17, 12);
            this.lblAreaUnit.TabIndex = 34;
            this.lblAreaUnit.Text = "m2";
            // 
            // lblDefaultCapacityUnit
            // 
            this.lblDefaultCapacityUnit.AutoSize = true;
            this.lblDefaultCapacityUnit.Location = new System.Drawing.Point(365, 16);
            this.lblDefaultCapacityUnit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDefaultCapacityUnit.Name = "lblDefaultCapacityUnit";
            this.lblDefaultCapacityUnit.Size = new System.Drawing.Size(29, 12);
            this.lblDefaultCapacityUnit.TabIndex = 34;
            this.lblDefaultCapacityUnit.Text = "w/m2";
            // 
            // lblRoomType
            // 
            this.lblRoomType.Location = new System.Drawing.Point(3, 13);
            this.lblRoomType.Name = "lblRoomType";
            this.lblRoomType.Size = new System.Drawing.Size(80, 18);
            this.lblRoomType.TabIndex = 24;
            this.lblRoomType.Text = "房间类型";
            this.lblRoomType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbRoomType
            // 
            this.cmbRoomType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoomType.DropDownWidth = 230;
            this.cmbRoomType.FormattingEnabled = true;
            this.cmbRoomType.Location = new System.Drawing.Point(88, 14);
            this.cmbRoomType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbRoomType.Name = "cmbRoomType";
            this.cmbRoomType.Size = new System.Drawing.Size(118, 20);
            this.cmbRoomType.TabIndex = 0;
            // 
            // txtCapacityDefault
            // 
            this.txtCapacityDefault.IntPlace = 0;
            this.txtCapacityDefault.Location = new System.Drawing.Point(304, 14);
            this.txtCapacityDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCapacityDefault.MaxLength = 0;
            this.txtCapacityDefault.Name = "txtCapacityDefault";
            this.txtCapacityDefault.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtCapacityDefault.Size = new System.Drawing.Size(56, 21);
            this.txtCapacityDefault.TabIndex = 1;
            this.txtCapacityDefault.Type = VALVAFEN.ControlEx.AllowType.Digit;
            // 
            // lblAreaOrCount
            // 
            this.lblAreaOrCount.Location = new System.Drawing.Point(396, 13);
            this.lblAreaOrCount.Name = "lblAreaOrCount";
            this.lblAreaOrCount.Size = new System.Drawing.Size(125, 18);
            this.lblAreaOrCount.TabIndex = 26;
            this.lblAreaOrCount.Text = "房间面积/个数";
            this.lblAreaOrCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAreaOrCount
            // 
            this.txtAreaOrCount.IntPlace = 0;
            this.txtAreaOrCount.Location = new System.Drawing.Point(525, 14);
            this.txtAreaOrCount.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtAreaOrCount.MaxLength = 0;
            this.txtAreaOrCount.Name = "txtAreaOrCount";
            this.txtAreaOrCount.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtAreaOrCount.Size = new System.Drawing.Size(50, 21);
            this.txtAreaOrCount.TabIndex = 2;
            this.txtAreaOrCount.Type = VALVAFEN.ControlEx.AllowType.Digit;
            // 
            // lblCapacityDefault
            // 
            this.lblCapacityDefault.Location = new System.Drawing.Point(170, 14);
            this.lblCapacityDefault.Name = "lblCapacityDefault";
            this.lblCapacityDefault.Size = new System.Drawing.Size(133, 18);
            this.lblCapacityDefault.TabIndex = 30;
            this.lblCapacityDefault.Text = "热负荷指标";
            this.lblCapacityDefault.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Location = new System.Drawing.Point(610, 15);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(28, 16);
            this.btnDelete.TabIndex = 33;
            this.btnDelete.Text = "-";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // ctrlFloorHeatRoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ctrlFloorHeatRoom";
            this.Size = new System.Drawing.Size(675, 41);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbRoomType;
        public VALVAFEN.ControlEx.TextBoxEx txtCapacityDefault;
        public VALVAFEN.ControlEx.TextBoxEx txtAreaOrCount;
        private System.Windows.Forms.Label lblDefaultCapacityUnit;
        private System.Windows.Forms.Label lblAreaUnit;
        public System.Windows.Forms.Button btnDelete;
        public System.Windows.Forms.Label lblRoomType;
        public System.Windows.Forms.Label lblAreaOrCount;
        public System.Windows.Forms.Label lblCapacityDefault;
    }
}
