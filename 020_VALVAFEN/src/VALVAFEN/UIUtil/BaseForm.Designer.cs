namespace VALVAFEN.UIUtil
{
    partial class BaseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.kryptonPanel3 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblFormText = new System.Windows.Forms.Label();
            this.bExit = new System.Windows.Forms.Button();
            this.kryptonPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kryptonPanel3.BackgroundImage")));
            this.kryptonPanel3.Controls.Add(this.pictureBox1);
            this.kryptonPanel3.Controls.Add(this.lblFormText);
            this.kryptonPanel3.Controls.Add(this.bExit);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel3.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new System.Drawing.Size(553, 27);
            this.kryptonPanel3.TabIndex = 8;
            this.kryptonPanel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kryptonPanel3_MouseDown);
            this.kryptonPanel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.kryptonPanel3_MouseMove);
            this.kryptonPanel3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kryptonPanel3_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 70;
            this.pictureBox1.TabStop = false;
            // 
            // lblFormText
            // 
            this.lblFormText.AutoSize = true;
            this.lblFormText.BackColor = System.Drawing.Color.Transparent;
            this.lblFormText.Font = new System.Drawing.Font("Calibri", 10.5F);
            this.lblFormText.ForeColor = System.Drawing.Color.White;
            this.lblFormText.Location = new System.Drawing.Point(28, 4);
            this.lblFormText.Name = "lblFormText";
            this.lblFormText.Size = new System.Drawing.Size(79, 17);
            this.lblFormText.TabIndex = 69;
            this.lblFormText.Text = "VRF Selector";
            // 
            // bExit
            // 
            this.bExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bExit.BackColor = System.Drawing.Color.Transparent;
            this.bExit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bExit.BackgroundImage")));
            this.bExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bExit.FlatAppearance.BorderSize = 0;
            this.bExit.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.bExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExit.Location = new System.Drawing.Point(528, 3);
            this.bExit.Name = "bExit";
            this.bExit.Size = new System.Drawing.Size(20, 20);
            this.bExit.TabIndex = 10;
            this.bExit.UseVisualStyleBackColor = false;
            this.bExit.Click += new System.EventHandler(this.button4_Click);
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(553, 443);
            this.ControlBox = false;
            this.Controls.Add(this.kryptonPanel3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BaseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.BaseForm_Load);
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel kryptonPanel3;
        private System.Windows.Forms.Button bExit;
        public System.Windows.Forms.Label lblFormText;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
