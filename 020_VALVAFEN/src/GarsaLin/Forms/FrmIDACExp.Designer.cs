namespace GarsaLin.Forms
{
    partial class FrmIDACExp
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvIDU = new System.Windows.Forms.DataGridView();
            this.ClmModelCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmCoolCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmHeatCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIDU)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(444, 380);
            this.kbCancel.TabIndex = 2;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(335, 380);
            this.kbOK.TabIndex = 1;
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
            this.ClmModelCustomer,
            this.ClmModel,
            this.ClmCoolCap,
            this.ClmHeatCap});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIDU.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIDU.Location = new System.Drawing.Point(12, 29);
            this.dgvIDU.Name = "dgvIDU";
            this.dgvIDU.ReadOnly = true;
            this.dgvIDU.RowHeadersVisible = false;
            this.dgvIDU.RowTemplate.Height = 23;
            this.dgvIDU.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIDU.Size = new System.Drawing.Size(526, 345);
            this.dgvIDU.TabIndex = 0;
            this.dgvIDU.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellDoubleClick);
            // 
            // ClmModelCustomer
            // 
            this.ClmModelCustomer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClmModelCustomer.DataPropertyName = "NameCustomer";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ClmModelCustomer.DefaultCellStyle = dataGridViewCellStyle3;
            this.ClmModelCustomer.HeaderText = "型号";
            this.ClmModelCustomer.Name = "ClmModelCustomer";
            this.ClmModelCustomer.ReadOnly = true;
            // 
            // ClmModel
            // 
            this.ClmModel.DataPropertyName = "Model";
            this.ClmModel.HeaderText = "Model";
            this.ClmModel.Name = "ClmModel";
            this.ClmModel.ReadOnly = true;
            this.ClmModel.Visible = false;
            // 
            // ClmCoolCap
            // 
            this.ClmCoolCap.DataPropertyName = "CoolCap";
            this.ClmCoolCap.HeaderText = "额定制冷";
            this.ClmCoolCap.Name = "ClmCoolCap";
            this.ClmCoolCap.ReadOnly = true;
            this.ClmCoolCap.Width = 170;
            // 
            // ClmHeatCap
            // 
            this.ClmHeatCap.DataPropertyName = "HeatCap";
            this.ClmHeatCap.HeaderText = "额定制热";
            this.ClmHeatCap.Name = "ClmHeatCap";
            this.ClmHeatCap.ReadOnly = true;
            this.ClmHeatCap.Width = 170;
            // 
            // FrmIDACExp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 429);
            this.Controls.Add(this.dgvIDU);
            this.Name = "FrmIDACExp";
            this.Text = "VRF Selector";
            this.Shown += new System.EventHandler(this.FrmIDACExp_Shown);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dgvIDU, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIDU)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvIDU;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmModelCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmCoolCap;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmHeatCap;
    }
}
