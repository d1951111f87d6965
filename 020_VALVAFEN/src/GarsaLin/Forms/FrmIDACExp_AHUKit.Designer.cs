namespace GarsaLin.Forms
{
    partial class FrmIDACExp_AHUKit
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvIDU = new System.Windows.Forms.DataGridView();
            this.ClmModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmCoolRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmHeatRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmKitModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmCoolCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIDU)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(557, 380);
            this.kbCancel.TabIndex = 2;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(443, 380);
            this.kbOK.TabIndex = 1;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIDU.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIDU.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIDU.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmModel,
            this.ClmCapacity,
            this.ClmCoolRange,
            this.ClmHeatRange,
            this.ClmKitModel,
            this.ClmCoolCap});
            this.dgvIDU.Location = new System.Drawing.Point(12, 29);
            this.dgvIDU.MultiSelect = false;
            this.dgvIDU.Name = "dgvIDU";
            this.dgvIDU.ReadOnly = true;
            this.dgvIDU.RowHeadersVisible = false;
            this.dgvIDU.RowTemplate.Height = 23;
            this.dgvIDU.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIDU.Size = new System.Drawing.Size(640, 345);
            this.dgvIDU.TabIndex = 0;
            this.dgvIDU.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellDoubleClick);
            // 
            // ClmModel
            // 
            this.ClmModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClmModel.DataPropertyName = "NameCustomer";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ClmModel.DefaultCellStyle = dataGridViewCellStyle2;
            this.ClmModel.HeaderText = "型号";
            this.ClmModel.Name = "ClmModel";
            this.ClmModel.ReadOnly = true;
            // 
            // ClmCapacity
            // 
            this.ClmCapacity.DataPropertyName = "Capacity";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ClmCapacity.DefaultCellStyle = dataGridViewCellStyle3;
            this.ClmCapacity.HeaderText = "容量";
            this.ClmCapacity.Name = "ClmCapacity";
            this.ClmCapacity.ReadOnly = true;
            this.ClmCapacity.Width = 110;
            // 
            // ClmCoolRange
            // 
            this.ClmCoolRange.DataPropertyName = "CoolRange";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ClmCoolRange.DefaultCellStyle = dataGridViewCellStyle4;
            this.ClmCoolRange.HeaderText = "制冷范围";
            this.ClmCoolRange.Name = "ClmCoolRange";
            this.ClmCoolRange.ReadOnly = true;
            this.ClmCoolRange.Width = 140;
            // 
            // ClmHeatRange
            // 
            this.ClmHeatRange.DataPropertyName = "HeatRange";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ClmHeatRange.DefaultCellStyle = dataGridViewCellStyle5;
            this.ClmHeatRange.HeaderText = "制热范围";
            this.ClmHeatRange.Name = "ClmHeatRange";
            this.ClmHeatRange.ReadOnly = true;
            this.ClmHeatRange.Width = 140;
            // 
            // ClmKitModel
            // 
            this.ClmKitModel.DataPropertyName = "Model";
            this.ClmKitModel.HeaderText = "Model";
            this.ClmKitModel.Name = "ClmKitModel";
            this.ClmKitModel.ReadOnly = true;
            this.ClmKitModel.Visible = false;
            // 
            // ClmCoolCap
            // 
            this.ClmCoolCap.DataPropertyName = "CoolCap";
            this.ClmCoolCap.HeaderText = "CoolCap";
            this.ClmCoolCap.Name = "ClmCoolCap";
            this.ClmCoolCap.ReadOnly = true;
            this.ClmCoolCap.Visible = false;
            // 
            // FrmIDACExp_AHUKit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 429);
            this.Controls.Add(this.dgvIDU);
            this.Name = "FrmIDACExp_AHUKit";
            this.Text = "AHU-Kit";
            this.Load += new System.EventHandler(this.FrmIDACExp_AHUKit_Shown);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dgvIDU, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIDU)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
