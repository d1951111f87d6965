namespace GarsaLin.Forms
{
    partial class FrmIdacControllerList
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
            this.dgvController = new VALVAFEN.ControlEx.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvController)).BeginInit();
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
            this.lblFormText.Text = "室内机控制器";
            // 
            // dgvController
            // 
            this.dgvController.AllowUserToOrderColumns = true;
            this.dgvController.AutoGenerateColumns = true;
            this.dgvController.BackgroundColor = System.Drawing.Color.White;
            this.dgvController.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvController.FileName = null;
            this.dgvController.KeyFieldName = "ID";
            this.dgvController.Language = "lang-zh";
            this.dgvController.Location = new System.Drawing.Point(2, 46);
            this.dgvController.Name = "dgvController";
            this.dgvController.PagerSize = 0;
            this.dgvController.ShowCheckBox = true;
            this.dgvController.ShowRowPost = true;
            this.dgvController.Size = new System.Drawing.Size(844, 307);
            this.dgvController.TabIndex = 11;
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
            // FrmIdacControllerList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 414);
            this.Controls.Add(this.dgvController);
            this.Controls.Add(this.btnDelete);
            this.Name = "FrmIdacControllerList";
            this.Text = "室内机控制器";
            this.Load += new System.EventHandler(this.FrmIdacControllerList_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.dgvController, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvController)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private VALVAFEN.ControlEx.DataGridViewEx dgvController;
        private System.Windows.Forms.Button btnDelete;
    }
}
