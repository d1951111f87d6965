namespace GarsaLin.Forms
{
    partial class FrmWaterTankSelect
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvIDU = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIDU)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(168, 412);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(59, 412);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(36, 17);
            this.lblFormText.Text = "型号";
            // 
            // dgvIDU
            // 
            this.dgvIDU.AllowUserToAddRows = false;
            this.dgvIDU.AllowUserToDeleteRows = false;
            this.dgvIDU.AllowUserToResizeRows = false;
            this.dgvIDU.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvIDU.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvIDU.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIDU.ColumnHeadersVisible = false;
            this.dgvIDU.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dgvIDU.Location = new System.Drawing.Point(12, 31);
            this.dgvIDU.Name = "dgvIDU";
            this.dgvIDU.ReadOnly = true;
            this.dgvIDU.RowHeadersVisible = false;
            this.dgvIDU.RowTemplate.Height = 23;
            this.dgvIDU.Size = new System.Drawing.Size(252, 374);
            this.dgvIDU.TabIndex = 11;
            this.dgvIDU.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellDoubleClick);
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
            // FrmWaterTankSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 465);
            this.Controls.Add(this.dgvIDU);
            this.Name = "FrmIDACExp";
            this.Text = "型号";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dgvIDU, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIDU)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvIDU;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    }
}
