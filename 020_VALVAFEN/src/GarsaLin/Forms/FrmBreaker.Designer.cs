namespace GarsaLin.Forms
{
    partial class FrmBreaker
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
            this.kbCancel = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dgvBreaker = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdusCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConductingSectional = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroundSectional = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblArea = new System.Windows.Forms.Label();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.cmbAreaDis = new System.Windows.Forms.ComboBox();
            this.lblAreaDis = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBreaker)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(642, 379);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 39);
            this.kbCancel.TabIndex = 12;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(527, 379);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 39);
            this.kbOK.TabIndex = 11;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(405, 379);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgvBreaker
            // 
            this.dgvBreaker.AllowUserToOrderColumns = true;
            this.dgvBreaker.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvBreaker.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvBreaker.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBreaker.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.IdusCapacity,
            this.MinCapacity,
            this.MaxCapacity,
            this.ConductingSectional,
            this.GroundSectional,
            this.Type});
            this.dgvBreaker.FileName = null;
            this.dgvBreaker.KeyFieldName = "ID";
            this.dgvBreaker.Language = "lang-zh";
            this.dgvBreaker.Location = new System.Drawing.Point(12, 78);
            this.dgvBreaker.Name = "dgvBreaker";
            this.dgvBreaker.PagerSize = 0;
            this.dgvBreaker.ShowCheckBox = true;
            this.dgvBreaker.ShowRowPost = true;
            this.dgvBreaker.Size = new System.Drawing.Size(724, 295);
            this.dgvBreaker.TabIndex = 14;
            this.dgvBreaker.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvBreaker_EditingControlShowing);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // IdusCapacity
            // 
            this.IdusCapacity.DataPropertyName = "IdusCapacity";
            this.IdusCapacity.HeaderText = "室内机合计容量";
            this.IdusCapacity.Name = "IdusCapacity";
            // 
            // MinCapacity
            // 
            this.MinCapacity.DataPropertyName = "MinCapacity";
            this.MinCapacity.HeaderText = "断路器最小容量(A)";
            this.MinCapacity.Name = "MinCapacity";
            // 
            // MaxCapacity
            // 
            this.MaxCapacity.DataPropertyName = "MaxCapacity";
            this.MaxCapacity.HeaderText = "断路器最大容量(A)";
            this.MaxCapacity.Name = "MaxCapacity";
            // 
            // ConductingSectional
            // 
            this.ConductingSectional.DataPropertyName = "ConductingSectional";
            this.ConductingSectional.HeaderText = "电源线最小截面积(mm2)";
            this.ConductingSectional.Name = "ConductingSectional";
            this.ConductingSectional.Width = 165;
            // 
            // GroundSectional
            // 
            this.GroundSectional.DataPropertyName = "GroundSectional";
            this.GroundSectional.HeaderText = "接地线最小截面积(mm2)";
            this.GroundSectional.Name = "GroundSectional";
            this.GroundSectional.Width = 155;
            // 
            // Type
            // 
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "断路器规格";
            this.Type.Name = "Type";
            this.Type.Visible = false;
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(43, 47);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(29, 12);
            this.lblArea.TabIndex = 15;
            this.lblArea.Text = "区域";
            // 
            // cmbArea
            // 
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(78, 44);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(121, 20);
            this.cmbArea.TabIndex = 16;
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCopy);
            this.panel1.Controls.Add(this.cmbAreaDis);
            this.panel1.Controls.Add(this.lblAreaDis);
            this.panel1.Location = new System.Drawing.Point(205, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(306, 42);
            this.panel1.TabIndex = 18;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(15, 9);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 22);
            this.btnCopy.TabIndex = 18;
            this.btnCopy.Text = "复制";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // cmbAreaDis
            // 
            this.cmbAreaDis.FormattingEnabled = true;
            this.cmbAreaDis.Location = new System.Drawing.Point(133, 10);
            this.cmbAreaDis.Name = "cmbAreaDis";
            this.cmbAreaDis.Size = new System.Drawing.Size(121, 20);
            this.cmbAreaDis.TabIndex = 17;
            this.cmbAreaDis.SelectedIndexChanged += new System.EventHandler(this.cmbAreaDis_SelectedIndexChanged);
            // 
            // lblAreaDis
            // 
            this.lblAreaDis.AutoSize = true;
            this.lblAreaDis.Location = new System.Drawing.Point(96, 14);
            this.lblAreaDis.Name = "lblAreaDis";
            this.lblAreaDis.Size = new System.Drawing.Size(29, 12);
            this.lblAreaDis.TabIndex = 16;
            this.lblAreaDis.Text = "区域";
            // 
            // FrmBreaker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 443);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbArea);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.dgvBreaker);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Name = "FrmBreaker";
            this.Text = "FrmBreaker";
            this.Load += new System.EventHandler(this.FrmBreaker_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.dgvBreaker, 0);
            this.Controls.SetChildIndex(this.lblArea, 0);
            this.Controls.SetChildIndex(this.cmbArea, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBreaker)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Button kbCancel;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button btnDelete;
        private VALVAFEN.ControlEx.DataGridViewEx dgvBreaker;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Label lblAreaDis;
        private System.Windows.Forms.ComboBox cmbAreaDis;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdusCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConductingSectional;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroundSectional;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
    }
}
