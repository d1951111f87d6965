namespace GarsaLin.Forms
{
    partial class FrmWelcome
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWelcome));
            this.picBar = new System.Windows.Forms.PictureBox();
            this.picBackImg = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackImg)).BeginInit();
            this.SuspendLayout();
            // 
            // picBar
            // 
            this.picBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBar.Image = ((System.Drawing.Image)(resources.GetObject("picBar.Image")));
            this.picBar.Location = new System.Drawing.Point(1, 229);
            this.picBar.Name = "picBar";
            this.picBar.Size = new System.Drawing.Size(404, 14);
            this.picBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBar.TabIndex = 0;
            this.picBar.TabStop = false;
            // 
            // picBackImg
            // 
            this.picBackImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBackImg.Location = new System.Drawing.Point(0, 0);
            this.picBackImg.Name = "picBackImg";
            this.picBackImg.Size = new System.Drawing.Size(406, 248);
            this.picBackImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBackImg.TabIndex = 1;
            this.picBackImg.TabStop = false;
            // 
            // FrmWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 248);
            this.Controls.Add(this.picBar);
            this.Controls.Add(this.picBackImg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmWelcome";
            this.Text = "Welcome";
            this.Shown += new System.EventHandler(this.FrmWelcome_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackImg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picBar;
        private System.Windows.Forms.PictureBox picBackImg;
    }
}
