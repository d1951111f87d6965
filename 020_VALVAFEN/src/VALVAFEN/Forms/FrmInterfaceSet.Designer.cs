namespace VALVAFEN.Forms
{
    partial class FrmInterfaceSet
    {
        /// <summary>
        /// 必需的设计器变量。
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
            this.kryptonPanel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pic_Loading = new System.Windows.Forms.PictureBox();
            this.btnImpotrt2 = new System.Windows.Forms.Button();
            this.txt_path2 = new System.Windows.Forms.TextBox();
            this.btnView2 = new System.Windows.Forms.Button();
            this.lblpath2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbllgoimage = new System.Windows.Forms.Label();
            this.picBox_Logon = new System.Windows.Forms.PictureBox();
            this.btnImpotrt = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.lblpath = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ApplicationLogo = new System.Windows.Forms.PictureBox();
            this.btnImpotrt1 = new System.Windows.Forms.Button();
            this.lblAppimage = new System.Windows.Forms.Label();
            this.btnView1 = new System.Windows.Forms.Button();
            this.lblpath1 = new System.Windows.Forms.Label();
            this.txt_path1 = new System.Windows.Forms.TextBox();
            this.btn_ReStart = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.kryptonPanel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Loading)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Logon)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.groupBox3);
            this.kryptonPanel1.Controls.Add(this.groupBox2);
            this.kryptonPanel1.Controls.Add(this.groupBox1);
            this.kryptonPanel1.Controls.Add(this.btn_ReStart);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 27);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(608, 584);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.pic_Loading);
            this.groupBox3.Controls.Add(this.btnImpotrt2);
            this.groupBox3.Controls.Add(this.txt_path2);
            this.groupBox3.Controls.Add(this.btnView2);
            this.groupBox3.Controls.Add(this.lblpath2);
            this.groupBox3.Location = new System.Drawing.Point(12, 383);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(568, 158);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "406×248,PNG";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(2, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "设置加载界面图片";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pic_Loading
            // 
            this.pic_Loading.Location = new System.Drawing.Point(129, 47);
            this.pic_Loading.Name = "pic_Loading";
            this.pic_Loading.Size = new System.Drawing.Size(211, 104);
            this.pic_Loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Loading.TabIndex = 11;
            this.pic_Loading.TabStop = false;
            // 
            // btnImpotrt2
            // 
            this.btnImpotrt2.Location = new System.Drawing.Point(457, 19);
            this.btnImpotrt2.Name = "btnImpotrt2";
            this.btnImpotrt2.Size = new System.Drawing.Size(75, 23);
            this.btnImpotrt2.TabIndex = 7;
            this.btnImpotrt2.Text = "导入";
            this.btnImpotrt2.UseVisualStyleBackColor = true;
            this.btnImpotrt2.Click += new System.EventHandler(this.btnImpotrt2_Click);
            // 
            // txt_path2
            // 
            this.txt_path2.BackColor = System.Drawing.SystemColors.Control;
            this.txt_path2.Location = new System.Drawing.Point(129, 20);
            this.txt_path2.Name = "txt_path2";
            this.txt_path2.Size = new System.Drawing.Size(211, 21);
            this.txt_path2.TabIndex = 8;
            // 
            // btnView2
            // 
            this.btnView2.Location = new System.Drawing.Point(369, 19);
            this.btnView2.Name = "btnView2";
            this.btnView2.Size = new System.Drawing.Size(75, 23);
            this.btnView2.TabIndex = 10;
            this.btnView2.Text = "浏览";
            this.btnView2.UseVisualStyleBackColor = true;
            this.btnView2.Click += new System.EventHandler(this.btnView2_Click);
            // 
            // lblpath2
            // 
            this.lblpath2.Location = new System.Drawing.Point(6, 20);
            this.lblpath2.Name = "lblpath2";
            this.lblpath2.Size = new System.Drawing.Size(101, 18);
            this.lblpath2.TabIndex = 9;
            this.lblpath2.Text = "路径";
            this.lblpath2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lbllgoimage);
            this.groupBox2.Controls.Add(this.picBox_Logon);
            this.groupBox2.Controls.Add(this.btnImpotrt);
            this.groupBox2.Controls.Add(this.btnView);
            this.groupBox2.Controls.Add(this.lblpath);
            this.groupBox2.Controls.Add(this.txt_path);
            this.groupBox2.Location = new System.Drawing.Point(12, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(568, 232);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 153);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "796×239,PNG";
            // 
            // lbllgoimage
            // 
            this.lbllgoimage.Location = new System.Drawing.Point(2, 123);
            this.lbllgoimage.Name = "lbllgoimage";
            this.lbllgoimage.Size = new System.Drawing.Size(125, 20);
            this.lbllgoimage.TabIndex = 2;
            this.lbllgoimage.Text = "设置登陆界面图片：";
            this.lbllgoimage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBox_Logon
            // 
            this.picBox_Logon.Location = new System.Drawing.Point(129, 45);
            this.picBox_Logon.Name = "picBox_Logon";
            this.picBox_Logon.Size = new System.Drawing.Size(403, 181);
            this.picBox_Logon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_Logon.TabIndex = 1;
            this.picBox_Logon.TabStop = false;
            // 
            // btnImpotrt
            // 
            this.btnImpotrt.Location = new System.Drawing.Point(457, 15);
            this.btnImpotrt.Name = "btnImpotrt";
            this.btnImpotrt.Size = new System.Drawing.Size(75, 23);
            this.btnImpotrt.TabIndex = 3;
            this.btnImpotrt.Text = "导入";
            this.btnImpotrt.UseVisualStyleBackColor = true;
            this.btnImpotrt.Click += new System.EventHandler(this.btnImpotrt_Click);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(369, 15);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 6;
            this.btnView.Text = "浏览";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblpath
            // 
            this.lblpath.Location = new System.Drawing.Point(6, 16);
            this.lblpath.Name = "lblpath";
            this.lblpath.Size = new System.Drawing.Size(101, 18);
            this.lblpath.TabIndex = 5;
            this.lblpath.Text = "路径";
            this.lblpath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_path
            // 
            this.txt_path.BackColor = System.Drawing.SystemColors.Control;
            this.txt_path.Location = new System.Drawing.Point(129, 16);
            this.txt_path.Name = "txt_path";
            this.txt_path.Size = new System.Drawing.Size(211, 21);
            this.txt_path.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ApplicationLogo);
            this.groupBox1.Controls.Add(this.btnImpotrt1);
            this.groupBox1.Controls.Add(this.lblAppimage);
            this.groupBox1.Controls.Add(this.btnView1);
            this.groupBox1.Controls.Add(this.lblpath1);
            this.groupBox1.Controls.Add(this.txt_path1);
            this.groupBox1.Location = new System.Drawing.Point(12, 243);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 122);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "48×48,ico";
            // 
            // ApplicationLogo
            // 
            this.ApplicationLogo.Location = new System.Drawing.Point(129, 45);
            this.ApplicationLogo.Name = "ApplicationLogo";
            this.ApplicationLogo.Size = new System.Drawing.Size(76, 64);
            this.ApplicationLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ApplicationLogo.TabIndex = 1;
            this.ApplicationLogo.TabStop = false;
            // 
            // btnImpotrt1
            // 
            this.btnImpotrt1.Location = new System.Drawing.Point(457, 18);
            this.btnImpotrt1.Name = "btnImpotrt1";
            this.btnImpotrt1.Size = new System.Drawing.Size(75, 23);
            this.btnImpotrt1.TabIndex = 10;
            this.btnImpotrt1.Text = "导入";
            this.btnImpotrt1.UseVisualStyleBackColor = true;
            this.btnImpotrt1.Click += new System.EventHandler(this.btnImpotrt1_Click);
            // 
            // lblAppimage
            // 
            this.lblAppimage.Location = new System.Drawing.Point(4, 66);
            this.lblAppimage.Name = "lblAppimage";
            this.lblAppimage.Size = new System.Drawing.Size(119, 20);
            this.lblAppimage.TabIndex = 2;
            this.lblAppimage.Text = "设置应用程序图标：";
            this.lblAppimage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnView1
            // 
            this.btnView1.Location = new System.Drawing.Point(369, 18);
            this.btnView1.Name = "btnView1";
            this.btnView1.Size = new System.Drawing.Size(75, 23);
            this.btnView1.TabIndex = 9;
            this.btnView1.Text = "浏览";
            this.btnView1.UseVisualStyleBackColor = true;
            this.btnView1.Click += new System.EventHandler(this.btnView1_Click);
            // 
            // lblpath1
            // 
            this.lblpath1.Location = new System.Drawing.Point(10, 17);
            this.lblpath1.Name = "lblpath1";
            this.lblpath1.Size = new System.Drawing.Size(97, 18);
            this.lblpath1.TabIndex = 7;
            this.lblpath1.Text = "路径";
            this.lblpath1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_path1
            // 
            this.txt_path1.BackColor = System.Drawing.SystemColors.Control;
            this.txt_path1.Location = new System.Drawing.Point(129, 18);
            this.txt_path1.Name = "txt_path1";
            this.txt_path1.Size = new System.Drawing.Size(211, 21);
            this.txt_path1.TabIndex = 8;
            // 
            // btn_ReStart
            // 
            this.btn_ReStart.Location = new System.Drawing.Point(485, 547);
            this.btn_ReStart.Name = "btn_ReStart";
            this.btn_ReStart.Size = new System.Drawing.Size(95, 25);
            this.btn_ReStart.TabIndex = 0;
            this.btn_ReStart.Text = "重启程序";
            this.btn_ReStart.Click += new System.EventHandler(this.btn_ReStart_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(168, 127);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(239, 77);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // FrmInterfaceSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 611);
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FrmInterfaceSet";
            this.Text = "FrmInterfaceSet";
            this.Controls.SetChildIndex(this.kryptonPanel1, 0);
            this.kryptonPanel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Loading)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Logon)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region 普通控件
        private System.Windows.Forms.Panel kryptonPanel1;
        private System.Windows.Forms.PictureBox ApplicationLogo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblAppimage;
        private System.Windows.Forms.Button btn_ReStart;
        private System.Windows.Forms.Label lbllgoimage;
        private System.Windows.Forms.PictureBox picBox_Logon;
        private System.Windows.Forms.Button btnImpotrt;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblpath;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Button btnView1;
        private System.Windows.Forms.TextBox txt_path1;
        private System.Windows.Forms.Label lblpath1;
        private System.Windows.Forms.Button btnImpotrt1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pic_Loading;
        private System.Windows.Forms.Button btnImpotrt2;
        private System.Windows.Forms.TextBox txt_path2;
        private System.Windows.Forms.Button btnView2;
        private System.Windows.Forms.Label lblpath2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;

        #endregion
    }
}
