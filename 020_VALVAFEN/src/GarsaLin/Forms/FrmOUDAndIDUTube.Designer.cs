namespace GarsaLin.Forms
{
    partial class FrmOUDAndIDUTube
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabOdusTubeTie = new System.Windows.Forms.TabPage();
            this.tabIdusBranchTubeTie = new System.Windows.Forms.TabPage();
            this.dgvOdusTubeTie = new VALVAFEN.ControlEx.DataGridViewEx();
            this.dgvIdusBranchTubeTie = new VALVAFEN.ControlEx.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabOdusTubeTie.SuspendLayout();
            this.tabIdusBranchTubeTie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOdusTubeTie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdusBranchTubeTie)).BeginInit();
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
            this.lblFormText.Text = "室外机与室内机配管";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabOdusTubeTie);
            this.tabControl1.Controls.Add(this.tabIdusBranchTubeTie);
            this.tabControl1.Location = new System.Drawing.Point(2, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(844, 320);
            this.tabControl1.TabIndex = 11;
            // 
            // tabOdusTubeTie
            // 
            this.tabOdusTubeTie.Controls.Add(this.dgvOdusTubeTie);
            this.tabOdusTubeTie.Name = "tabOdusTubeTie";
            this.tabOdusTubeTie.Text = "室外机配管";
            this.tabOdusTubeTie.UseVisualStyleBackColor = true;
            // 
            // tabIdusBranchTubeTie
            // 
            this.tabIdusBranchTubeTie.Controls.Add(this.dgvIdusBranchTubeTie);
            this.tabIdusBranchTubeTie.Name = "tabIdusBranchTubeTie";
            this.tabIdusBranchTubeTie.Text = "室内机配管";
            this.tabIdusBranchTubeTie.UseVisualStyleBackColor = true;
            // 
            // dgvOdusTubeTie
            // 
            this.dgvOdusTubeTie.AllowUserToOrderColumns = true;
            this.dgvOdusTubeTie.AutoGenerateColumns = true;
            this.dgvOdusTubeTie.BackgroundColor = System.Drawing.Color.White;
            this.dgvOdusTubeTie.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOdusTubeTie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOdusTubeTie.FileName = null;
            this.dgvOdusTubeTie.KeyFieldName = "ID";
            this.dgvOdusTubeTie.Language = "lang-zh";
            this.dgvOdusTubeTie.Name = "dgvOdusTubeTie";
            this.dgvOdusTubeTie.PagerSize = 0;
            this.dgvOdusTubeTie.ShowCheckBox = true;
            this.dgvOdusTubeTie.ShowRowPost = true;
            this.dgvOdusTubeTie.TabIndex = 0;
            // 
            // dgvIdusBranchTubeTie
            // 
            this.dgvIdusBranchTubeTie.AllowUserToOrderColumns = true;
            this.dgvIdusBranchTubeTie.AutoGenerateColumns = true;
            this.dgvIdusBranchTubeTie.BackgroundColor = System.Drawing.Color.White;
            this.dgvIdusBranchTubeTie.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIdusBranchTubeTie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIdusBranchTubeTie.FileName = null;
            this.dgvIdusBranchTubeTie.KeyFieldName = "ID";
            this.dgvIdusBranchTubeTie.Language = "lang-zh";
            this.dgvIdusBranchTubeTie.Name = "dgvIdusBranchTubeTie";
            this.dgvIdusBranchTubeTie.PagerSize = 0;
            this.dgvIdusBranchTubeTie.ShowCheckBox = true;
            this.dgvIdusBranchTubeTie.ShowRowPost = true;
            this.dgvIdusBranchTubeTie.TabIndex = 0;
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
            // FrmOUDAndIDUTube
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 414);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnDelete);
            this.Name = "FrmOUDAndIDUTube";
            this.Text = "室外机与室内机配管";
            this.Load += new System.EventHandler(this.FrmOUDAndIDUTube_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabOdusTubeTie.ResumeLayout(false);
            this.tabIdusBranchTubeTie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOdusTubeTie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdusBranchTubeTie)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabOdusTubeTie;
        private System.Windows.Forms.TabPage tabIdusBranchTubeTie;
        private VALVAFEN.ControlEx.DataGridViewEx dgvOdusTubeTie;
        private VALVAFEN.ControlEx.DataGridViewEx dgvIdusBranchTubeTie;
        private System.Windows.Forms.Button btnDelete;
    }
}
