namespace VALVAFEN.Forms
{
    partial class FrmUnitSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbTemperatureC = new System.Windows.Forms.GroupBox();
            this.rbtF = new System.Windows.Forms.RadioButton();
            this.rbtC = new System.Windows.Forms.RadioButton();
            this.gbLengthM = new System.Windows.Forms.GroupBox();
            this.rbtFT = new System.Windows.Forms.RadioButton();
            this.rbtM = new System.Windows.Forms.RadioButton();
            this.gbDimensions = new System.Windows.Forms.GroupBox();
            this.rbtinch = new System.Windows.Forms.RadioButton();
            this.rbtmm = new System.Windows.Forms.RadioButton();
            this.gbCapacity = new System.Windows.Forms.GroupBox();
            this.rbtKbtu = new System.Windows.Forms.RadioButton();
            this.rbtKW = new System.Windows.Forms.RadioButton();
            this.gbWeight = new System.Windows.Forms.GroupBox();
            this.rbtlbs = new System.Windows.Forms.RadioButton();
            this.rbtkg = new System.Windows.Forms.RadioButton();
            this.rbtMetric = new System.Windows.Forms.RadioButton();
            this.rbtImperialUnit = new System.Windows.Forms.RadioButton();
            this.gbpa = new System.Windows.Forms.GroupBox();
            this.rbtinwg = new System.Windows.Forms.RadioButton();
            this.rbtpa = new System.Windows.Forms.RadioButton();
            this.gbVolume = new System.Windows.Forms.GroupBox();
            this.rbtGal = new System.Windows.Forms.RadioButton();
            this.rbtL = new System.Windows.Forms.RadioButton();
            this.gbTemperatureC.SuspendLayout();
            this.gbLengthM.SuspendLayout();
            this.gbDimensions.SuspendLayout();
            this.gbCapacity.SuspendLayout();
            this.gbWeight.SuspendLayout();
            this.gbpa.SuspendLayout();
            this.gbVolume.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(359, 343);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            this.kbCancel.TabIndex = 16;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(239, 343);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.TabIndex = 15;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(33, 6);
            this.lblFormText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // gbTemperatureC
            // 
            this.gbTemperatureC.Controls.Add(this.rbtF);
            this.gbTemperatureC.Controls.Add(this.rbtC);
            this.gbTemperatureC.Location = new System.Drawing.Point(36, 85);
            this.gbTemperatureC.Name = "gbTemperatureC";
            this.gbTemperatureC.Size = new System.Drawing.Size(200, 50);
            this.gbTemperatureC.TabIndex = 1;
            this.gbTemperatureC.TabStop = false;
            this.gbTemperatureC.Text = "温度";
            // 
            // rbtF
            // 
            this.rbtF.AutoSize = true;
            this.rbtF.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtF.Location = new System.Drawing.Point(87, 20);
            this.rbtF.Name = "rbtF";
            this.rbtF.Size = new System.Drawing.Size(37, 18);
            this.rbtF.TabIndex = 2;
            this.rbtF.Text = "℉";
            this.rbtF.UseVisualStyleBackColor = true;
            this.rbtF.CheckedChanged += new System.EventHandler(this.rbtF_CheckedChanged);
            // 
            // rbtC
            // 
            this.rbtC.AutoSize = true;
            this.rbtC.Checked = true;
            this.rbtC.Location = new System.Drawing.Point(15, 20);
            this.rbtC.Name = "rbtC";
            this.rbtC.Size = new System.Drawing.Size(35, 16);
            this.rbtC.TabIndex = 1;
            this.rbtC.TabStop = true;
            this.rbtC.Text = "℃";
            this.rbtC.UseVisualStyleBackColor = true;
            // 
            // gbLengthM
            // 
            this.gbLengthM.Controls.Add(this.rbtFT);
            this.gbLengthM.Controls.Add(this.rbtM);
            this.gbLengthM.Location = new System.Drawing.Point(253, 85);
            this.gbLengthM.Name = "gbLengthM";
            this.gbLengthM.Size = new System.Drawing.Size(200, 50);
            this.gbLengthM.TabIndex = 9;
            this.gbLengthM.TabStop = false;
            this.gbLengthM.Text = "长度";
            // 
            // rbtFT
            // 
            this.rbtFT.AutoSize = true;
            this.rbtFT.Location = new System.Drawing.Point(90, 20);
            this.rbtFT.Name = "rbtFT";
            this.rbtFT.Size = new System.Drawing.Size(35, 16);
            this.rbtFT.TabIndex = 10;
            this.rbtFT.Text = "ft";
            this.rbtFT.UseVisualStyleBackColor = true;
            // 
            // rbtM
            // 
            this.rbtM.AutoSize = true;
            this.rbtM.Checked = true;
            this.rbtM.Location = new System.Drawing.Point(17, 20);
            this.rbtM.Name = "rbtM";
            this.rbtM.Size = new System.Drawing.Size(29, 16);
            this.rbtM.TabIndex = 9;
            this.rbtM.TabStop = true;
            this.rbtM.Text = "m";
            this.rbtM.UseVisualStyleBackColor = true;
            // 
            // gbDimensions
            // 
            this.gbDimensions.Controls.Add(this.rbtinch);
            this.gbDimensions.Controls.Add(this.rbtmm);
            this.gbDimensions.Location = new System.Drawing.Point(253, 145);
            this.gbDimensions.Name = "gbDimensions";
            this.gbDimensions.Size = new System.Drawing.Size(200, 46);
            this.gbDimensions.TabIndex = 11;
            this.gbDimensions.TabStop = false;
            this.gbDimensions.Text = "管径";
            // 
            // rbtinch
            // 
            this.rbtinch.AutoSize = true;
            this.rbtinch.Location = new System.Drawing.Point(90, 18);
            this.rbtinch.Name = "rbtinch";
            this.rbtinch.Size = new System.Drawing.Size(47, 16);
            this.rbtinch.TabIndex = 12;
            this.rbtinch.Text = "inch";
            this.rbtinch.UseVisualStyleBackColor = true;
            // 
            // rbtmm
            // 
            this.rbtmm.AutoSize = true;
            this.rbtmm.Checked = true;
            this.rbtmm.Location = new System.Drawing.Point(17, 18);
            this.rbtmm.Name = "rbtmm";
            this.rbtmm.Size = new System.Drawing.Size(35, 16);
            this.rbtmm.TabIndex = 11;
            this.rbtmm.TabStop = true;
            this.rbtmm.Text = "mm";
            this.rbtmm.UseVisualStyleBackColor = true;
            // 
            // gbCapacity
            // 
            this.gbCapacity.Controls.Add(this.rbtKbtu);
            this.gbCapacity.Controls.Add(this.rbtKW);
            this.gbCapacity.Location = new System.Drawing.Point(36, 145);
            this.gbCapacity.Name = "gbCapacity";
            this.gbCapacity.Size = new System.Drawing.Size(200, 46);
            this.gbCapacity.TabIndex = 3;
            this.gbCapacity.TabStop = false;
            this.gbCapacity.Text = "能力";
            // 
            // rbtKbtu
            // 
            this.rbtKbtu.AutoSize = true;
            this.rbtKbtu.Location = new System.Drawing.Point(87, 18);
            this.rbtKbtu.Name = "rbtKbtu";
            this.rbtKbtu.Size = new System.Drawing.Size(59, 16);
            this.rbtKbtu.TabIndex = 4;
            this.rbtKbtu.Text = "kBtu/h";
            this.rbtKbtu.UseVisualStyleBackColor = true;
            // 
            // rbtKW
            // 
            this.rbtKW.AutoSize = true;
            this.rbtKW.Checked = true;
            this.rbtKW.Location = new System.Drawing.Point(15, 18);
            this.rbtKW.Name = "rbtKW";
            this.rbtKW.Size = new System.Drawing.Size(35, 16);
            this.rbtKW.TabIndex = 3;
            this.rbtKW.TabStop = true;
            this.rbtKW.Text = "kW";
            this.rbtKW.UseVisualStyleBackColor = true;
            // 
            // gbWeight
            // 
            this.gbWeight.Controls.Add(this.rbtlbs);
            this.gbWeight.Controls.Add(this.rbtkg);
            this.gbWeight.Location = new System.Drawing.Point(36, 207);
            this.gbWeight.Name = "gbWeight";
            this.gbWeight.Size = new System.Drawing.Size(200, 44);
            this.gbWeight.TabIndex = 5;
            this.gbWeight.TabStop = false;
            this.gbWeight.Text = "重量";
            // 
            // rbtlbs
            // 
            this.rbtlbs.AutoSize = true;
            this.rbtlbs.Location = new System.Drawing.Point(87, 18);
            this.rbtlbs.Name = "rbtlbs";
            this.rbtlbs.Size = new System.Drawing.Size(47, 16);
            this.rbtlbs.TabIndex = 6;
            this.rbtlbs.Text = "Lbs.";
            this.rbtlbs.UseVisualStyleBackColor = true;
            // 
            // rbtkg
            // 
            this.rbtkg.AutoSize = true;
            this.rbtkg.Checked = true;
            this.rbtkg.Location = new System.Drawing.Point(15, 18);
            this.rbtkg.Name = "rbtkg";
            this.rbtkg.Size = new System.Drawing.Size(35, 16);
            this.rbtkg.TabIndex = 5;
            this.rbtkg.TabStop = true;
            this.rbtkg.Text = "kg";
            this.rbtkg.UseVisualStyleBackColor = true;
            // 
            // rbtMetric
            // 
            this.rbtMetric.AutoSize = true;
            this.rbtMetric.Checked = true;
            this.rbtMetric.Location = new System.Drawing.Point(51, 43);
            this.rbtMetric.Name = "rbtMetric";
            this.rbtMetric.Size = new System.Drawing.Size(47, 16);
            this.rbtMetric.TabIndex = 0;
            this.rbtMetric.TabStop = true;
            this.rbtMetric.Text = "公制";
            this.rbtMetric.UseVisualStyleBackColor = true;
            this.rbtMetric.CheckedChanged += new System.EventHandler(this.rbtMetric_CheckedChanged);
            // 
            // rbtImperialUnit
            // 
            this.rbtImperialUnit.AutoSize = true;
            this.rbtImperialUnit.Location = new System.Drawing.Point(189, 43);
            this.rbtImperialUnit.Name = "rbtImperialUnit";
            this.rbtImperialUnit.Size = new System.Drawing.Size(47, 16);
            this.rbtImperialUnit.TabIndex = 24;
            this.rbtImperialUnit.Text = "英制";
            this.rbtImperialUnit.UseVisualStyleBackColor = true;
            this.rbtImperialUnit.CheckedChanged += new System.EventHandler(this.rbtImperialUnit_CheckedChanged);
            // 
            // gbpa
            // 
            this.gbpa.Controls.Add(this.rbtinwg);
            this.gbpa.Controls.Add(this.rbtpa);
            this.gbpa.Location = new System.Drawing.Point(253, 207);
            this.gbpa.Name = "gbpa";
            this.gbpa.Size = new System.Drawing.Size(200, 44);
            this.gbpa.TabIndex = 13;
            this.gbpa.TabStop = false;
            this.gbpa.Text = "压强";
            // 
            // rbtinwg
            // 
            this.rbtinwg.AutoSize = true;
            this.rbtinwg.Location = new System.Drawing.Point(90, 18);
            this.rbtinwg.Name = "rbtinwg";
            this.rbtinwg.Size = new System.Drawing.Size(47, 16);
            this.rbtinwg.TabIndex = 14;
            this.rbtinwg.Text = "inWG";
            this.rbtinwg.UseVisualStyleBackColor = true;
            // 
            // rbtpa
            // 
            this.rbtpa.AutoSize = true;
            this.rbtpa.Checked = true;
            this.rbtpa.Location = new System.Drawing.Point(17, 20);
            this.rbtpa.Name = "rbtpa";
            this.rbtpa.Size = new System.Drawing.Size(35, 16);
            this.rbtpa.TabIndex = 13;
            this.rbtpa.TabStop = true;
            this.rbtpa.Text = "Pa";
            this.rbtpa.UseVisualStyleBackColor = true;
            // 
            // gbVolume
            // 
            this.gbVolume.Controls.Add(this.rbtGal);
            this.gbVolume.Controls.Add(this.rbtL);
            this.gbVolume.Location = new System.Drawing.Point(36, 257);
            this.gbVolume.Name = "gbVolume";
            this.gbVolume.Size = new System.Drawing.Size(200, 44);
            this.gbVolume.TabIndex = 7;
            this.gbVolume.TabStop = false;
            this.gbVolume.Text = "体积";
            // 
            // rbtGal
            // 
            this.rbtGal.AutoSize = true;
            this.rbtGal.Location = new System.Drawing.Point(87, 18);
            this.rbtGal.Name = "rbtGal";
            this.rbtGal.Size = new System.Drawing.Size(41, 16);
            this.rbtGal.TabIndex = 8;
            this.rbtGal.Text = "gal";
            this.rbtGal.UseVisualStyleBackColor = true;
            // 
            // rbtL
            // 
            this.rbtL.AutoSize = true;
            this.rbtL.Checked = true;
            this.rbtL.Location = new System.Drawing.Point(15, 18);
            this.rbtL.Name = "rbtL";
            this.rbtL.Size = new System.Drawing.Size(29, 16);
            this.rbtL.TabIndex = 7;
            this.rbtL.TabStop = true;
            this.rbtL.Text = "l";
            this.rbtL.UseVisualStyleBackColor = true;
            // 
            // FrmUnitSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 405);
            this.Controls.Add(this.gbVolume);
            this.Controls.Add(this.gbpa);
            this.Controls.Add(this.rbtImperialUnit);
            this.Controls.Add(this.rbtMetric);
            this.Controls.Add(this.gbWeight);
            this.Controls.Add(this.gbDimensions);
            this.Controls.Add(this.gbCapacity);
            this.Controls.Add(this.gbLengthM);
            this.Controls.Add(this.gbTemperatureC);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmUnitSetting";
            this.Text = "FrmExportOption";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.gbTemperatureC, 0);
            this.Controls.SetChildIndex(this.gbLengthM, 0);
            this.Controls.SetChildIndex(this.gbCapacity, 0);
            this.Controls.SetChildIndex(this.gbDimensions, 0);
            this.Controls.SetChildIndex(this.gbWeight, 0);
            this.Controls.SetChildIndex(this.rbtMetric, 0);
            this.Controls.SetChildIndex(this.rbtImperialUnit, 0);
            this.Controls.SetChildIndex(this.gbpa, 0);
            this.Controls.SetChildIndex(this.gbVolume, 0);
            this.gbTemperatureC.ResumeLayout(false);
            this.gbTemperatureC.PerformLayout();
            this.gbLengthM.ResumeLayout(false);
            this.gbLengthM.PerformLayout();
            this.gbDimensions.ResumeLayout(false);
            this.gbDimensions.PerformLayout();
            this.gbCapacity.ResumeLayout(false);
            this.gbCapacity.PerformLayout();
            this.gbWeight.ResumeLayout(false);
            this.gbWeight.PerformLayout();
            this.gbpa.ResumeLayout(false);
            this.gbpa.PerformLayout();
            this.gbVolume.ResumeLayout(false);
            this.gbVolume.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbTemperatureC;
        private System.Windows.Forms.RadioButton rbtF;
        private System.Windows.Forms.RadioButton rbtC;
        private System.Windows.Forms.GroupBox gbLengthM;
        private System.Windows.Forms.GroupBox gbDimensions;
        private System.Windows.Forms.GroupBox gbCapacity;
        private System.Windows.Forms.GroupBox gbWeight;
        private System.Windows.Forms.RadioButton rbtFT;
        private System.Windows.Forms.RadioButton rbtM;
        private System.Windows.Forms.RadioButton rbtKbtu;
        private System.Windows.Forms.RadioButton rbtKW;
        private System.Windows.Forms.RadioButton rbtinch;
        private System.Windows.Forms.RadioButton rbtmm;
        private System.Windows.Forms.RadioButton rbtlbs;
        private System.Windows.Forms.RadioButton rbtkg;
        private System.Windows.Forms.RadioButton rbtMetric;
        private System.Windows.Forms.RadioButton rbtImperialUnit;
        private System.Windows.Forms.GroupBox gbpa;
        private System.Windows.Forms.RadioButton rbtinwg;
        private System.Windows.Forms.RadioButton rbtpa;
        private System.Windows.Forms.GroupBox gbVolume;
        private System.Windows.Forms.RadioButton rbtGal;
        private System.Windows.Forms.RadioButton rbtL;
    }
}
