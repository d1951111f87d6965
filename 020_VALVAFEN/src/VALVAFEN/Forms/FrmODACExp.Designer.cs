namespace VALVAFEN.Forms
{
    partial class FrmODACexp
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

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvODU = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvODU)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(156, 391);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(36, 391);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(36, 17);
            this.lblFormText.Text = "型号";
            // 
            // dgvODU
            // 
            this.dgvODU.AllowUserToAddRows = false;
            this.dgvODU.AllowUserToDeleteRows = false;
            this.dgvODU.AllowUserToResizeRows = false;
            this.dgvODU.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvODU.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvODU.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvODU.ColumnHeadersVisible = false;
            this.dgvODU.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dgvODU.Location = new System.Drawing.Point(2, 35);
            this.dgvODU.Name = "dgvODU";
            this.dgvODU.ReadOnly = true;
            this.dgvODU.RowHeadersVisible = false;
            this.dgvODU.RowTemplate.Height = 23;
            this.dgvODU.Size = new System.Drawing.Size(251, 350);
            this.dgvODU.TabIndex = 12;
            this.dgvODU.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "NameCustomer";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "型号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // FrmODACexp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(258, 445);
            this.Controls.Add(this.dgvODU);
            this.Name = "FrmODACexp";
            this.Text = "FrmODACexp";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dgvODU, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvODU)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvODU;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    }
}
