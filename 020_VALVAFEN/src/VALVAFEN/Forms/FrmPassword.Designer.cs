namespace VALVAFEN.Forms
{
    partial class FrmPassword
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
            this.Ensurektbx = new System.Windows.Forms.TextBox();
            this.kryptonLabel1 = new System.Windows.Forms.Label();
            this.kryptonTextBox2 = new System.Windows.Forms.TextBox();
            this.kryptonLabel2 = new System.Windows.Forms.Label();
            this.kryptonTextBox3 = new System.Windows.Forms.TextBox();
            this.kryptonLabel3 = new System.Windows.Forms.Label();
            this.kryptonTextBox4 = new System.Windows.Forms.TextBox();
            this.kryptonLabel4 = new System.Windows.Forms.Label();
            this.kryptonCheckBox1 = new System.Windows.Forms.CheckBox();
            this.kryptonLabel5 = new System.Windows.Forms.Label();
            this.signkbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(306, 250);
            this.kbCancel.TabIndex = 6;
            this.kbCancel.Text = "";
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(201, 250);
            this.kbOK.TabIndex = 5;
            this.kbOK.Text = "";
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(23, 2);
            // 
            // Ensurektbx
            // 
            this.Ensurektbx.Location = new System.Drawing.Point(165, 56);
            this.Ensurektbx.MaxLength = 20;
            this.Ensurektbx.Name = "Ensurektbx";
            this.Ensurektbx.PasswordChar = '*';
            this.Ensurektbx.Size = new System.Drawing.Size(117, 21);
            this.Ensurektbx.TabIndex = 0;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(75, 56);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel1.TabIndex = 13;
            this.kryptonLabel1.Text = "管理密码";
            // 
            // kryptonTextBox2
            // 
            this.kryptonTextBox2.Location = new System.Drawing.Point(165, 173);
            this.kryptonTextBox2.MaxLength = 20;
            this.kryptonTextBox2.Name = "kryptonTextBox2";
            this.kryptonTextBox2.PasswordChar = '*';
            this.kryptonTextBox2.Size = new System.Drawing.Size(117, 21);
            this.kryptonTextBox2.TabIndex = 3;
            this.kryptonTextBox2.Visible = false;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(87, 173);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(48, 20);
            this.kryptonLabel2.TabIndex = 15;
            this.kryptonLabel2.Text = "新密码";
            this.kryptonLabel2.Visible = false;
            // 
            // kryptonTextBox3
            // 
            this.kryptonTextBox3.Location = new System.Drawing.Point(165, 202);
            this.kryptonTextBox3.MaxLength = 20;
            this.kryptonTextBox3.Name = "kryptonTextBox3";
            this.kryptonTextBox3.PasswordChar = '*';
            this.kryptonTextBox3.Size = new System.Drawing.Size(117, 21);
            this.kryptonTextBox3.TabIndex = 4;
            this.kryptonTextBox3.Visible = false;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(75, 202);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel3.TabIndex = 17;
            this.kryptonLabel3.Text = "确认密码";
            this.kryptonLabel3.Visible = false;
            // 
            // kryptonTextBox4
            // 
            this.kryptonTextBox4.Location = new System.Drawing.Point(165, 144);
            this.kryptonTextBox4.MaxLength = 20;
            this.kryptonTextBox4.Name = "kryptonTextBox4";
            this.kryptonTextBox4.PasswordChar = '*';
            this.kryptonTextBox4.Size = new System.Drawing.Size(117, 21);
            this.kryptonTextBox4.TabIndex = 2;
            this.kryptonTextBox4.Visible = false;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(87, 144);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(48, 20);
            this.kryptonLabel4.TabIndex = 19;
            this.kryptonLabel4.Text = "旧密码";
            this.kryptonLabel4.Visible = false;
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.Location = new System.Drawing.Point(62, 118);
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Size = new System.Drawing.Size(73, 20);
            this.kryptonCheckBox1.TabIndex = 1;
            this.kryptonCheckBox1.Text = "修改密码";
            this.kryptonCheckBox1.Visible = false;
            this.kryptonCheckBox1.CheckedChanged += new System.EventHandler(this.kryptonCheckBox1_CheckedChanged);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(74, 89);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(182, 20);
            this.kryptonLabel5.TabIndex = 1;
            this.kryptonLabel5.Text = "(注:该密码与用户登录密码一致)";
            // 
            // signkbl
            // 
            this.signkbl.Location = new System.Drawing.Point(284, 59);
            this.signkbl.Name = "signkbl";
            this.signkbl.Size = new System.Drawing.Size(16, 20);
            this.signkbl.TabIndex = 20;
            this.signkbl.Text = "*";
            // 
            // FrmPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 301);
            this.Controls.Add(this.signkbl);
            this.Controls.Add(this.kryptonLabel5);
            this.Controls.Add(this.kryptonCheckBox1);
            this.Controls.Add(this.kryptonTextBox4);
            this.Controls.Add(this.kryptonLabel4);
            this.Controls.Add(this.kryptonTextBox3);
            this.Controls.Add(this.kryptonLabel3);
            this.Controls.Add(this.kryptonTextBox2);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.Ensurektbx);
            this.Controls.Add(this.kryptonLabel1);
            this.Name = "FrmPassword";
            this.Text = "FrmPassword";
            this.Controls.SetChildIndex(this.kryptonLabel1, 0);
            this.Controls.SetChildIndex(this.Ensurektbx, 0);
            this.Controls.SetChildIndex(this.kryptonLabel2, 0);
            this.Controls.SetChildIndex(this.kryptonTextBox2, 0);
            this.Controls.SetChildIndex(this.kryptonLabel3, 0);
            this.Controls.SetChildIndex(this.kryptonTextBox3, 0);
            this.Controls.SetChildIndex(this.kryptonLabel4, 0);
            this.Controls.SetChildIndex(this.kryptonTextBox4, 0);
            this.Controls.SetChildIndex(this.kryptonCheckBox1, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kryptonLabel5, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.signkbl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox Ensurektbx;
        private System.Windows.Forms.Label kryptonLabel1;
        private System.Windows.Forms.TextBox kryptonTextBox2;
        private System.Windows.Forms.Label kryptonLabel2;
        private System.Windows.Forms.TextBox kryptonTextBox3;
        private System.Windows.Forms.Label kryptonLabel3;
        private System.Windows.Forms.TextBox kryptonTextBox4;
        private System.Windows.Forms.Label kryptonLabel4;
        private System.Windows.Forms.CheckBox kryptonCheckBox1;
        private System.Windows.Forms.Label kryptonLabel5;
        private System.Windows.Forms.Label signkbl;
    }
}
