using System.Windows.Forms;
using VALVAFEN.UIUtil;
namespace VALVAFEN.Forms
{
    partial class FrmBurthenModify
    {        
        /// <summary>
        /// 设计器所需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBurthenModify));
            this.Burthenkdgv = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSysName = new System.Windows.Forms.Label();
            this.FlrNamekcb = new System.Windows.Forms.ComboBox();
            this.Modifykbtn = new System.Windows.Forms.Button();
            this.ModifykGpBx = new System.Windows.Forms.GroupBox();
            this.Heatktbx = new System.Windows.Forms.TextBox();
            this.Heatkbl = new System.Windows.Forms.Label();
            this.Coolktbx = new System.Windows.Forms.TextBox();
            this.Coolklb = new System.Windows.Forms.Label();
            this.kbtnReCalc = new System.Windows.Forms.Button();
            this.ModifykGpBx.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.Location = new System.Drawing.Point(460, 445);
            this.kbCancel.Text = "取消";
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.Location = new System.Drawing.Point(343, 445);
            this.kbOK.Text = "确定";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(39, 4);
            // 
            // Burthenkdgv
            // 
            this.Burthenkdgv.AllowUserToAddRows = false;
            this.Burthenkdgv.AllowUserToDeleteRows = false;
            this.Burthenkdgv.AllowUserToResizeColumns = false;
            this.Burthenkdgv.ColumnHeadersHeight = 33;
            this.Burthenkdgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.Burthenkdgv.Location = new System.Drawing.Point(20, 73);
            this.Burthenkdgv.Name = "Burthenkdgv";
            this.Burthenkdgv.RowHeadersWidth = 31;
            this.Burthenkdgv.RowTemplate.Height = 23;
            this.Burthenkdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Burthenkdgv.Size = new System.Drawing.Size(542, 233);
            this.Burthenkdgv.TabIndex = 11;
            this.Burthenkdgv.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Burthenkdgv_MouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "房间名称";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "房间面积(㎡)";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "制冷负荷(W)";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 110;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "制热负荷(W)";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 110;
            // 
            // lblSysName
            // 
            this.lblSysName.Location = new System.Drawing.Point(20, 41);
            this.lblSysName.Name = "lblSysName";
            this.lblSysName.Size = new System.Drawing.Size(60, 20);
            this.lblSysName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSysName.TabIndex = 12;
            this.lblSysName.Text = "选择系统";
            // 
            // FlrNamekcb
            // 
            this.FlrNamekcb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FlrNamekcb.DropDownWidth = 121;
            this.FlrNamekcb.Location = new System.Drawing.Point(87, 40);
            this.FlrNamekcb.Name = "FlrNamekcb";
            this.FlrNamekcb.Size = new System.Drawing.Size(121, 21);
            this.FlrNamekcb.TabIndex = 13;
            this.FlrNamekcb.DropDown += new System.EventHandler(this.SysNamekcb_DropDown);
            this.FlrNamekcb.SelectedIndexChanged += new System.EventHandler(this.SysNamekcb_SelectedIndexChanged);
            // 
            // Modifykbtn
            // 
            this.Modifykbtn.Location = new System.Drawing.Point(436, 15);
            this.Modifykbtn.Name = "Modifykbtn";
            this.Modifykbtn.Size = new System.Drawing.Size(79, 29);
            this.Modifykbtn.TabIndex = 14;
            this.Modifykbtn.Text = "修改";
            this.Modifykbtn.Click += new System.EventHandler(this.Modifykbtn_Click);
            // 
            // ModifykGpBx
            // 
            this.ModifykGpBx.Location = new System.Drawing.Point(22, 324);
            this.ModifykGpBx.Name = "ModifykGpBx";
            this.ModifykGpBx.Controls.Add(this.Heatktbx);
            this.ModifykGpBx.Controls.Add(this.Modifykbtn);
            this.ModifykGpBx.Controls.Add(this.Heatkbl);
            this.ModifykGpBx.Controls.Add(this.Coolktbx);
            this.ModifykGpBx.Controls.Add(this.Coolklb);
            this.ModifykGpBx.Size = new System.Drawing.Size(540, 87);
            this.ModifykGpBx.TabIndex = 15;
            this.ModifykGpBx.Text = "选中房间负荷";
            // 
            // Heatktbx
            // 
            this.Heatktbx.Location = new System.Drawing.Point(307, 17);
            this.Heatktbx.Name = "Heatktbx";
            this.Heatktbx.Size = new System.Drawing.Size(79, 20);
            this.Heatktbx.TabIndex = 3;
            this.Heatktbx.Leave += new System.EventHandler(this.Heatktbx_Leave);
            // 
            // Heatkbl
            // 
            this.Heatkbl.Location = new System.Drawing.Point(234, 18);
            this.Heatkbl.Name = "Heatkbl";
            this.Heatkbl.Size = new System.Drawing.Size(60, 20);
            this.Heatkbl.TabIndex = 2;
            this.Heatkbl.Text = "制热负荷";
            // 
            // Coolktbx
            // 
            this.Coolktbx.Location = new System.Drawing.Point(95, 17);
            this.Coolktbx.Name = "Coolktbx";
            this.Coolktbx.Size = new System.Drawing.Size(80, 20);
            this.Coolktbx.TabIndex = 1;
            this.Coolktbx.Leave += new System.EventHandler(this.Coolktbx_Leave);
            // 
            // Coolklb
            // 
            this.Coolklb.Location = new System.Drawing.Point(28, 18);
            this.Coolklb.Name = "Coolklb";
            this.Coolklb.Size = new System.Drawing.Size(60, 20);
            this.Coolklb.TabIndex = 0;
            this.Coolklb.Text = "制冷负荷";
            // 
            // kbtnReCalc
            // 
            this.kbtnReCalc.Location = new System.Drawing.Point(22, 434);
            this.kbtnReCalc.Name = "kbtnReCalc";
            this.kbtnReCalc.Size = new System.Drawing.Size(85, 29);
            this.kbtnReCalc.TabIndex = 16;
            this.kbtnReCalc.Text = "重新计算";
            this.kbtnReCalc.Click += new System.EventHandler(this.kbtnReCalc_Click);
            // 
            // FrmBurthenModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 503);
            this.Controls.Add(this.kbtnReCalc);
            this.Controls.Add(this.ModifykGpBx);
            this.Controls.Add(this.lblSysName);
            this.Controls.Add(this.Burthenkdgv);
            this.Controls.Add(this.FlrNamekcb);
            this.Name = "FrmBurthenModify";
            this.Text = "FrmBurthenModify";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.FlrNamekcb, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.Burthenkdgv, 0);
            this.Controls.SetChildIndex(this.lblSysName, 0);
            this.Controls.SetChildIndex(this.ModifykGpBx, 0);
            this.Controls.SetChildIndex(this.kbtnReCalc, 0);
            this.ModifykGpBx.ResumeLayout(false);
            this.ModifykGpBx.PerformLayout();
            this.ModifykGpBx.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView Burthenkdgv;
        private System.Windows.Forms.Label lblSysName;
        private System.Windows.Forms.ComboBox FlrNamekcb;
        private System.Windows.Forms.Button Modifykbtn;
        private System.Windows.Forms.GroupBox ModifykGpBx;
        private System.Windows.Forms.TextBox Heatktbx;
        private System.Windows.Forms.Label Heatkbl;
        private System.Windows.Forms.TextBox Coolktbx;
        private System.Windows.Forms.Label Coolklb;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private Button kbtnReCalc;
    }
}
