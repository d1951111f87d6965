namespace GarsaLin.Forms
{
    partial class FrmFrostingCoefficient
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
            this.btnDelete = new System.Windows.Forms.Button();
            this.dgvFrostingCoefficient = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcOdoor_DBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcCoefficient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrostingCoefficient)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(322, 324);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(217, 324);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(112, 324);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgvFrostingCoefficient
            // 
            this.dgvFrostingCoefficient.AllowUserToOrderColumns = true;
            this.dgvFrostingCoefficient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFrostingCoefficient.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvFrostingCoefficient.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.dcOdoor_DBT,
            this.dcCoefficient});
            this.dgvFrostingCoefficient.FileName = null;
            this.dgvFrostingCoefficient.KeyFieldName = "ID";
            this.dgvFrostingCoefficient.Language = "lang-zh";
            this.dgvFrostingCoefficient.Location = new System.Drawing.Point(12, 45);
            this.dgvFrostingCoefficient.Name = "dgvFrostingCoefficient";
            this.dgvFrostingCoefficient.PagerSize = 0;
            this.dgvFrostingCoefficient.ShowCheckBox = true;
            this.dgvFrostingCoefficient.ShowRowPost = true;
            this.dgvFrostingCoefficient.Size = new System.Drawing.Size(423, 268);
            this.dgvFrostingCoefficient.TabIndex = 15;
            this.dgvFrostingCoefficient.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvFrostingCoefficient_EditingControlShowing);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // dcOdoor_DBT
            // 
            this.dcOdoor_DBT.DataPropertyName = "Odoor_DBT";
            this.dcOdoor_DBT.HeaderText = "室外干球温度(℃)";
            this.dcOdoor_DBT.Name = "dcOdoor_DBT";
            this.dcOdoor_DBT.Width = 150;
            // 
            // dcCoefficient
            // 
            this.dcCoefficient.DataPropertyName = "Coefficient";
            this.dcCoefficient.HeaderText = "修正系数";
            this.dcCoefficient.Name = "dcCoefficient";
            this.dcCoefficient.Width = 170;
            // 
            // FrmFrostingCoefficient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 375);
            this.Controls.Add(this.dgvFrostingCoefficient);
            this.Controls.Add(this.btnDelete);
            this.Name = "FrmFrostingCoefficient";
            this.Text = "FrmFrostingCoefficient";
            this.Load += new System.EventHandler(this.FrmFrostingCoefficient_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.dgvFrostingCoefficient, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrostingCoefficient)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Button btnDelete;
        private VALVAFEN.ControlEx.DataGridViewEx dgvFrostingCoefficient;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcOdoor_DBT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcCoefficient;
    }
}
