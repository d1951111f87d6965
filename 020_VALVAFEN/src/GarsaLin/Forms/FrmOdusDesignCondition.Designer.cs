namespace GarsaLin.Forms
{
    partial class FrmOdusDesignCondition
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
            this.dgvOdusDesignCondition = new VALVAFEN.ControlEx.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOdusDesignCondition)).BeginInit();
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
            this.lblFormText.Text = "室外机设计工况";
            // 
            // dgvOdusDesignCondition
            // 
            this.dgvOdusDesignCondition.AllowUserToOrderColumns = true;
            this.dgvOdusDesignCondition.AutoGenerateColumns = true;
            this.dgvOdusDesignCondition.BackgroundColor = System.Drawing.Color.White;
            this.dgvOdusDesignCondition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOdusDesignCondition.FileName = null;
            this.dgvOdusDesignCondition.KeyFieldName = "ID";
            this.dgvOdusDesignCondition.Language = "lang-zh";
            this.dgvOdusDesignCondition.Location = new System.Drawing.Point(2, 46);
            this.dgvOdusDesignCondition.Name = "dgvOdusDesignCondition";
            this.dgvOdusDesignCondition.PagerSize = 0;
            this.dgvOdusDesignCondition.ShowCheckBox = true;
            this.dgvOdusDesignCondition.ShowRowPost = true;
            this.dgvOdusDesignCondition.Size = new System.Drawing.Size(844, 307);
            this.dgvOdusDesignCondition.TabIndex = 11;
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
            // FrmOdusDesignCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 414);
            this.Controls.Add(this.dgvOdusDesignCondition);
            this.Controls.Add(this.btnDelete);
            this.Name = "FrmOdusDesignCondition";
            this.Text = "室外机设计工况";
            this.Load += new System.EventHandler(this.FrmOdusDesignCondition_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.dgvOdusDesignCondition, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOdusDesignCondition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private VALVAFEN.ControlEx.DataGridViewEx dgvOdusDesignCondition;
        private System.Windows.Forms.Button btnDelete;
    }
}
