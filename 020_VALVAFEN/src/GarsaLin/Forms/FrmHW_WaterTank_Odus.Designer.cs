namespace GarsaLin.Forms
{
    partial class FrmHW_WaterTank_Odus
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
            this.dgvWaterTankOdus = new VALVAFEN.ControlEx.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWaterTankOdus)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(747, 365);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(633, 365);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Text = "水箱与室外机搭配";
            // 
            // dgvWaterTankOdus
            // 
            this.dgvWaterTankOdus.AllowUserToOrderColumns = true;
            this.dgvWaterTankOdus.AutoGenerateColumns = true;
            this.dgvWaterTankOdus.BackgroundColor = System.Drawing.Color.White;
            this.dgvWaterTankOdus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWaterTankOdus.FileName = null;
            this.dgvWaterTankOdus.KeyFieldName = "ID";
            this.dgvWaterTankOdus.Language = "lang-zh";
            this.dgvWaterTankOdus.Location = new System.Drawing.Point(2, 46);
            this.dgvWaterTankOdus.Name = "dgvWaterTankOdus";
            this.dgvWaterTankOdus.PagerSize = 0;
            this.dgvWaterTankOdus.ShowCheckBox = true;
            this.dgvWaterTankOdus.ShowRowPost = true;
            this.dgvWaterTankOdus.Size = new System.Drawing.Size(844, 307);
            this.dgvWaterTankOdus.TabIndex = 11;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(517, 365);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmHW_WaterTank_Odus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 414);
            this.Controls.Add(this.dgvWaterTankOdus);
            this.Controls.Add(this.btnDelete);
            this.Name = "FrmHW_WaterTank_Odus";
            this.Text = "水箱与室外机搭配";
            this.Load += new System.EventHandler(this.FrmHW_WaterTank_Odus_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.dgvWaterTankOdus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWaterTankOdus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private VALVAFEN.ControlEx.DataGridViewEx dgvWaterTankOdus;
        private System.Windows.Forms.Button btnDelete;
    }
}
