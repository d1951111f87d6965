namespace VALVAFEN.Forms
{
    partial class FrmidusImparameter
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
            this.dvgODUSParameter = new VALVAFEN.ControlEx.DataGridViewEx();
            this.lbPath = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.bntFind = new System.Windows.Forms.Button();
            this.bntImport = new System.Windows.Forms.Button();
            this.kbOK = new System.Windows.Forms.Button();
            this.kbCancel = new System.Windows.Forms.Button();
            this.bntDelete = new System.Windows.Forms.Button();
            this.progressBar_Import = new System.Windows.Forms.ProgressBar();
            this.lbPercent = new System.Windows.Forms.Label();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPicName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dvgODUSParameter)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(106, 17);
            this.lblFormText.Text = "外机子模块配置";
            // 
            // dvgODUSParameter
            // 
            this.dvgODUSParameter.AllowUserToOrderColumns = true;
            this.dvgODUSParameter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dvgODUSParameter.BackgroundColor = System.Drawing.Color.White;
            this.dvgODUSParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dvgODUSParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.ColName,
            this.ColPicName});
            this.dvgODUSParameter.FileName = "";
            this.dvgODUSParameter.KeyFieldName = "ColID";
            this.dvgODUSParameter.Language = "lang-zh";
            this.dvgODUSParameter.Location = new System.Drawing.Point(7, 85);
            this.dvgODUSParameter.Name = "dvgODUSParameter";
            this.dvgODUSParameter.PagerSize = 0;
            this.dvgODUSParameter.RowTemplate.Height = 23;
            this.dvgODUSParameter.ShowCheckBox = true;
            this.dvgODUSParameter.ShowRowPost = true;
            this.dvgODUSParameter.Size = new System.Drawing.Size(542, 303);
            this.dvgODUSParameter.TabIndex = 9;
            // 
            // lbPath
            // 
            this.lbPath.AutoSize = true;
            this.lbPath.Location = new System.Drawing.Point(5, 36);
            this.lbPath.Name = "lbPath";
            this.lbPath.Size = new System.Drawing.Size(41, 12);
            this.lbPath.TabIndex = 10;
            this.lbPath.Text = "路径：";
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(43, 32);
            this.txt_path.Name = "txt_path";
            this.txt_path.Size = new System.Drawing.Size(330, 21);
            this.txt_path.TabIndex = 11;
            // 
            // bntFind
            // 
            this.bntFind.Location = new System.Drawing.Point(395, 32);
            this.bntFind.Name = "bntFind";
            this.bntFind.Size = new System.Drawing.Size(75, 23);
            this.bntFind.TabIndex = 12;
            this.bntFind.Text = "浏览";
            this.bntFind.UseVisualStyleBackColor = true;
            this.bntFind.Click += new System.EventHandler(this.bntFind_Click);
            // 
            // bntImport
            // 
            this.bntImport.Location = new System.Drawing.Point(476, 32);
            this.bntImport.Name = "bntImport";
            this.bntImport.Size = new System.Drawing.Size(75, 23);
            this.bntImport.TabIndex = 13;
            this.bntImport.Text = "导入";
            this.bntImport.UseVisualStyleBackColor = true;
            this.bntImport.Click += new System.EventHandler(this.bntImport_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(338, 428);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 39);
            this.kbOK.TabIndex = 14;
            this.kbOK.Text = "保存";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.kbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(457, 428);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 39);
            this.kbCancel.TabIndex = 15;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // bntDelete
            // 
            this.bntDelete.BackColor = System.Drawing.Color.Transparent;
            this.bntDelete.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.bntDelete.FlatAppearance.BorderSize = 0;
            this.bntDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntDelete.ForeColor = System.Drawing.Color.White;
            this.bntDelete.Location = new System.Drawing.Point(208, 428);
            this.bntDelete.Name = "bntDelete";
            this.bntDelete.Size = new System.Drawing.Size(99, 39);
            this.bntDelete.TabIndex = 16;
            this.bntDelete.Text = "删除";
            this.bntDelete.UseVisualStyleBackColor = false;
            this.bntDelete.Click += new System.EventHandler(this.bntDelete_Click);
            // 
            // progressBar_Import
            // 
            this.progressBar_Import.Location = new System.Drawing.Point(7, 59);
            this.progressBar_Import.Name = "progressBar_Import";
            this.progressBar_Import.Size = new System.Drawing.Size(477, 23);
            this.progressBar_Import.TabIndex = 17;
            this.progressBar_Import.Visible = false;
            // 
            // lbPercent
            // 
            this.lbPercent.AutoSize = true;
            this.lbPercent.Location = new System.Drawing.Point(490, 65);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(0, 12);
            this.lbPercent.TabIndex = 18;
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // ColName
            // 
            this.ColName.DataPropertyName = "IdusName";
            this.ColName.HeaderText = "内机型号";
            this.ColName.Name = "ColName";
            // 
            // ColPicName
            // 
            this.ColPicName.DataPropertyName = "PictureName";
            this.ColPicName.HeaderText = "图片名称";
            this.ColPicName.Name = "ColPicName";
            this.ColPicName.Width = 150;
            // 
            // FrmidusImparameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 479);
            this.Controls.Add(this.lbPercent);
            this.Controls.Add(this.progressBar_Import);
            this.Controls.Add(this.bntDelete);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.bntImport);
            this.Controls.Add(this.bntFind);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.lbPath);
            this.Controls.Add(this.dvgODUSParameter);
            this.Name = "FrmidusImparameter";
            this.Text = "FrmodusImparameter";
            this.Controls.SetChildIndex(this.dvgODUSParameter, 0);
            this.Controls.SetChildIndex(this.lbPath, 0);
            this.Controls.SetChildIndex(this.txt_path, 0);
            this.Controls.SetChildIndex(this.bntFind, 0);
            this.Controls.SetChildIndex(this.bntImport, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.bntDelete, 0);
            this.Controls.SetChildIndex(this.progressBar_Import, 0);
            this.Controls.SetChildIndex(this.lbPercent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgODUSParameter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private VALVAFEN.ControlEx.DataGridViewEx dvgODUSParameter;
        private System.Windows.Forms.Label lbPath;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Button bntFind;
        private System.Windows.Forms.Button bntImport;
        public System.Windows.Forms.Button kbOK;
        protected System.Windows.Forms.Button kbCancel;
        public System.Windows.Forms.Button bntDelete;
        private System.Windows.Forms.ProgressBar progressBar_Import;
        private System.Windows.Forms.Label lbPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPicName;
    }
}
