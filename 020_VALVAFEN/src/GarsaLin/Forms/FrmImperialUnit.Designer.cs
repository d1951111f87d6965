namespace GarsaLin.Forms
{
    partial class FrmImperialUnit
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
            this.dgvImperialUnit = new VALVAFEN.ControlEx.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImperialUnit)).BeginInit();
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
            this.lblFormText.Text = "英制单位";
            // 
            // dgvImperialUnit
            // 
            this.dgvImperialUnit.AllowUserToOrderColumns = true;
            this.dgvImperialUnit.AutoGenerateColumns = true;
            this.dgvImperialUnit.BackgroundColor = System.Drawing.Color.White;
            this.dgvImperialUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvImperialUnit.FileName = null;
            this.dgvImperialUnit.KeyFieldName = "ID";
            this.dgvImperialUnit.Language = "lang-zh";
            this.dgvImperialUnit.Location = new System.Drawing.Point(2, 46);
            this.dgvImperialUnit.Name = "dgvImperialUnit";
            this.dgvImperialUnit.PagerSize = 0;
            this.dgvImperialUnit.ShowCheckBox = true;
            this.dgvImperialUnit.ShowRowPost = true;
            this.dgvImperialUnit.Size = new System.Drawing.Size(844, 307);
            this.dgvImperialUnit.TabIndex = 11;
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
            // FrmImperialUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 414);
            this.Controls.Add(this.dgvImperialUnit);
            this.Controls.Add(this.btnDelete);
            this.Name = "FrmImperialUnit";
            this.Text = "英制单位";
            this.Load += new System.EventHandler(this.FrmImperialUnit_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.dgvImperialUnit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImperialUnit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private VALVAFEN.ControlEx.DataGridViewEx dgvImperialUnit;
        private System.Windows.Forms.Button btnDelete;
    }
}
