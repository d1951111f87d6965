namespace GarsaLin.Forms
{
    partial class FrmError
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
            this.dgv = new VALVAFEN.ControlEx.DataGridViewEx();
            this.AutoNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FloorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(694, 371);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(582, 371);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToOrderColumns = true;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AutoNum,
            this.FloorName,
            this.Content});
            this.dgv.FileName = null;
            this.dgv.KeyFieldName = null;
            this.dgv.Language = "lang-zh";
            this.dgv.Location = new System.Drawing.Point(12, 42);
            this.dgv.Name = "dgv";
            this.dgv.PagerSize = 0;
            this.dgv.RowHeadersWidth = 21;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.ShowCheckBox = false;
            this.dgv.ShowRowPost = false;
            this.dgv.Size = new System.Drawing.Size(802, 322);
            this.dgv.TabIndex = 0;
            // 
            // AutoNum
            // 
            this.AutoNum.DataPropertyName = "ID";
            this.AutoNum.FillWeight = 25.81875F;
            this.AutoNum.HeaderText = "序号";
            this.AutoNum.Name = "AutoNum";
            this.AutoNum.ReadOnly = true;
            // 
            // FloorName
            // 
            this.FloorName.DataPropertyName = "FloorName";
            this.FloorName.FillWeight = 45.68528F;
            this.FloorName.HeaderText = "系统";
            this.FloorName.Name = "FloorName";
            // 
            // Content
            // 
            this.Content.DataPropertyName = "ErrorMsg";
            this.Content.FillWeight = 228.4959F;
            this.Content.HeaderText = "错误内容";
            this.Content.Name = "Content";
            this.Content.ReadOnly = true;
            // 
            // FrmError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 421);
            this.Controls.Add(this.dgv);
            this.Name = "FrmError";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmError";
            this.Load += new System.EventHandler(this.FrmError_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dgv, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        private VALVAFEN.ControlEx.DataGridViewEx dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn FloorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Content;
    }
}
