namespace VALVAFEN.Forms
{
    partial class FrmParameterImport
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
            this.lbPath = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.bntImport = new System.Windows.Forms.Button();
            this.txt_seriaName = new System.Windows.Forms.TextBox();
            this.lbUnit = new System.Windows.Forms.Label();
            this.txt_unitName = new System.Windows.Forms.TextBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblSeries = new System.Windows.Forms.Label();
            this.Rad_Metric = new System.Windows.Forms.RadioButton();
            this.rad_Inch = new System.Windows.Forms.RadioButton();
            this.progressBar_Import = new System.Windows.Forms.ProgressBar();
            this.lbpercent = new System.Windows.Forms.Label();
            this.txtShow = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rad_idus = new System.Windows.Forms.RadioButton();
            this.rad_odus = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lbTotalFiles = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbSuccessCount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbFailCount = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtXML_info = new System.Windows.Forms.TextBox();
            this.btn_ImportXML = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtn_IDU_XML = new System.Windows.Forms.RadioButton();
            this.rbtn_ODU_XML = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtXMLPath = new System.Windows.Forms.TextBox();
            this.btn_SelectXMLFile = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbPath
            // 
            this.lbPath.Location = new System.Drawing.Point(6, 20);
            this.lbPath.Name = "lbPath";
            this.lbPath.Size = new System.Drawing.Size(78, 16);
            this.lbPath.TabIndex = 9;
            this.lbPath.Text = "Excel路径：";
            this.lbPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(90, 20);
            this.txt_path.Name = "txt_path";
            this.txt_path.ReadOnly = true;
            this.txt_path.Size = new System.Drawing.Size(636, 21);
            this.txt_path.TabIndex = 10;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(732, 17);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 11;
            this.btnFind.Text = "浏览";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // bntImport
            // 
            this.bntImport.Location = new System.Drawing.Point(520, 185);
            this.bntImport.Name = "bntImport";
            this.bntImport.Size = new System.Drawing.Size(75, 25);
            this.bntImport.TabIndex = 12;
            this.bntImport.Text = "导入";
            this.bntImport.UseVisualStyleBackColor = true;
            this.bntImport.Click += new System.EventHandler(this.bntImport_Click);
            // 
            // txt_seriaName
            // 
            this.txt_seriaName.Location = new System.Drawing.Point(90, 55);
            this.txt_seriaName.Name = "txt_seriaName";
            this.txt_seriaName.ReadOnly = true;
            this.txt_seriaName.Size = new System.Drawing.Size(636, 21);
            this.txt_seriaName.TabIndex = 20;
            // 
            // lbUnit
            // 
            this.lbUnit.Location = new System.Drawing.Point(10, 88);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(74, 16);
            this.lbUnit.TabIndex = 17;
            this.lbUnit.Text = "正在进行：";
            this.lbUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_unitName
            // 
            this.txt_unitName.Location = new System.Drawing.Point(90, 88);
            this.txt_unitName.Name = "txt_unitName";
            this.txt_unitName.ReadOnly = true;
            this.txt_unitName.Size = new System.Drawing.Size(636, 21);
            this.txt_unitName.TabIndex = 18;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(337, 186);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 19;
            this.btnEdit.Text = "配置图片";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblSeries
            // 
            this.lblSeries.Location = new System.Drawing.Point(10, 55);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(74, 16);
            this.lblSeries.TabIndex = 22;
            this.lblSeries.Text = "系列名：";
            this.lblSeries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Rad_Metric
            // 
            this.Rad_Metric.AutoSize = true;
            this.Rad_Metric.Checked = true;
            this.Rad_Metric.Location = new System.Drawing.Point(303, 143);
            this.Rad_Metric.Name = "Rad_Metric";
            this.Rad_Metric.Size = new System.Drawing.Size(47, 16);
            this.Rad_Metric.TabIndex = 23;
            this.Rad_Metric.TabStop = true;
            this.Rad_Metric.Text = "公制";
            this.Rad_Metric.UseVisualStyleBackColor = true;
            // 
            // rad_Inch
            // 
            this.rad_Inch.AutoSize = true;
            this.rad_Inch.Location = new System.Drawing.Point(382, 143);
            this.rad_Inch.Name = "rad_Inch";
            this.rad_Inch.Size = new System.Drawing.Size(47, 16);
            this.rad_Inch.TabIndex = 24;
            this.rad_Inch.Text = "英制";
            this.rad_Inch.UseVisualStyleBackColor = true;
            // 
            // progressBar_Import
            // 
            this.progressBar_Import.Location = new System.Drawing.Point(7, 29);
            this.progressBar_Import.Name = "progressBar_Import";
            this.progressBar_Import.Size = new System.Drawing.Size(777, 23);
            this.progressBar_Import.TabIndex = 25;
            // 
            // lbpercent
            // 
            this.lbpercent.Location = new System.Drawing.Point(788, 30);
            this.lbpercent.Name = "lbpercent";
            this.lbpercent.Size = new System.Drawing.Size(32, 22);
            this.lbpercent.TabIndex = 26;
            this.lbpercent.Text = "0%";
            this.lbpercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtShow
            // 
            this.txtShow.Location = new System.Drawing.Point(14, 222);
            this.txtShow.Multiline = true;
            this.txtShow.Name = "txtShow";
            this.txtShow.ReadOnly = true;
            this.txtShow.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtShow.Size = new System.Drawing.Size(793, 266);
            this.txtShow.TabIndex = 27;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rad_idus);
            this.groupBox1.Controls.Add(this.rad_odus);
            this.groupBox1.Location = new System.Drawing.Point(491, 131);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(135, 33);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // rad_idus
            // 
            this.rad_idus.AutoSize = true;
            this.rad_idus.Location = new System.Drawing.Point(72, 12);
            this.rad_idus.Name = "rad_idus";
            this.rad_idus.Size = new System.Drawing.Size(59, 16);
            this.rad_idus.TabIndex = 0;
            this.rad_idus.Text = "室内机";
            this.rad_idus.UseVisualStyleBackColor = true;
            // 
            // rad_odus
            // 
            this.rad_odus.AutoSize = true;
            this.rad_odus.Checked = true;
            this.rad_odus.Location = new System.Drawing.Point(7, 12);
            this.rad_odus.Name = "rad_odus";
            this.rad_odus.Size = new System.Drawing.Size(59, 16);
            this.rad_odus.TabIndex = 0;
            this.rad_odus.TabStop = true;
            this.rad_odus.Text = "室外机";
            this.rad_odus.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 496);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 31;
            this.label1.Text = "总数：";
            // 
            // lbTotalFiles
            // 
            this.lbTotalFiles.AutoSize = true;
            this.lbTotalFiles.Location = new System.Drawing.Point(52, 496);
            this.lbTotalFiles.Name = "lbTotalFiles";
            this.lbTotalFiles.Size = new System.Drawing.Size(11, 12);
            this.lbTotalFiles.TabIndex = 32;
            this.lbTotalFiles.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(700, 496);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "成功：";
            // 
            // lbSuccessCount
            // 
            this.lbSuccessCount.AutoSize = true;
            this.lbSuccessCount.Location = new System.Drawing.Point(738, 496);
            this.lbSuccessCount.Name = "lbSuccessCount";
            this.lbSuccessCount.Size = new System.Drawing.Size(11, 12);
            this.lbSuccessCount.TabIndex = 32;
            this.lbSuccessCount.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(759, 496);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 31;
            this.label4.Text = "失败：";
            // 
            // lbFailCount
            // 
            this.lbFailCount.AutoSize = true;
            this.lbFailCount.Location = new System.Drawing.Point(796, 496);
            this.lbFailCount.Name = "lbFailCount";
            this.lbFailCount.Size = new System.Drawing.Size(11, 12);
            this.lbFailCount.TabIndex = 32;
            this.lbFailCount.Text = "0";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(7, 55);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(817, 542);
            this.tabControl1.TabIndex = 33;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblSeries);
            this.tabPage1.Controls.Add(this.lbFailCount);
            this.tabPage1.Controls.Add(this.lbPath);
            this.tabPage1.Controls.Add(this.txt_path);
            this.tabPage1.Controls.Add(this.btnFind);
            this.tabPage1.Controls.Add(this.lbSuccessCount);
            this.tabPage1.Controls.Add(this.bntImport);
            this.tabPage1.Controls.Add(this.txt_seriaName);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.lbTotalFiles);
            this.tabPage1.Controls.Add(this.lbUnit);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.txt_unitName);
            this.tabPage1.Controls.Add(this.txtShow);
            this.tabPage1.Controls.Add(this.btnEdit);
            this.tabPage1.Controls.Add(this.Rad_Metric);
            this.tabPage1.Controls.Add(this.rad_Inch);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(809, 516);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "老方法";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtXML_info);
            this.tabPage2.Controls.Add(this.btn_ImportXML);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.txtXMLPath);
            this.tabPage2.Controls.Add(this.btn_SelectXMLFile);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(818, 516);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "新方法";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtXML_info
            // 
            this.txtXML_info.Location = new System.Drawing.Point(6, 36);
            this.txtXML_info.Multiline = true;
            this.txtXML_info.Name = "txtXML_info";
            this.txtXML_info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtXML_info.Size = new System.Drawing.Size(801, 474);
            this.txtXML_info.TabIndex = 32;
            // 
            // btn_ImportXML
            // 
            this.btn_ImportXML.Location = new System.Drawing.Point(732, 5);
            this.btn_ImportXML.Name = "btn_ImportXML";
            this.btn_ImportXML.Size = new System.Drawing.Size(75, 23);
            this.btn_ImportXML.TabIndex = 31;
            this.btn_ImportXML.Text = "导入";
            this.btn_ImportXML.UseVisualStyleBackColor = true;
            this.btn_ImportXML.Click += new System.EventHandler(this.btn_ImportXML_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtn_IDU_XML);
            this.groupBox2.Controls.Add(this.rbtn_ODU_XML);
            this.groupBox2.Location = new System.Drawing.Point(13, -3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(129, 33);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            // 
            // rbtn_IDU_XML
            // 
            this.rbtn_IDU_XML.AutoSize = true;
            this.rbtn_IDU_XML.Location = new System.Drawing.Point(69, 11);
            this.rbtn_IDU_XML.Name = "rbtn_IDU_XML";
            this.rbtn_IDU_XML.Size = new System.Drawing.Size(59, 16);
            this.rbtn_IDU_XML.TabIndex = 0;
            this.rbtn_IDU_XML.Text = "室内机";
            this.rbtn_IDU_XML.UseVisualStyleBackColor = true;
            // 
            // rbtn_ODU_XML
            // 
            this.rbtn_ODU_XML.AutoSize = true;
            this.rbtn_ODU_XML.Checked = true;
            this.rbtn_ODU_XML.Location = new System.Drawing.Point(7, 11);
            this.rbtn_ODU_XML.Name = "rbtn_ODU_XML";
            this.rbtn_ODU_XML.Size = new System.Drawing.Size(59, 16);
            this.rbtn_ODU_XML.TabIndex = 0;
            this.rbtn_ODU_XML.TabStop = true;
            this.rbtn_ODU_XML.Text = "室外机";
            this.rbtn_ODU_XML.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(148, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 16);
            this.label3.TabIndex = 12;
            this.label3.Text = "Xml 路径";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXMLPath
            // 
            this.txtXMLPath.Location = new System.Drawing.Point(214, 7);
            this.txtXMLPath.Name = "txtXMLPath";
            this.txtXMLPath.ReadOnly = true;
            this.txtXMLPath.Size = new System.Drawing.Size(431, 21);
            this.txtXMLPath.TabIndex = 13;
            // 
            // btn_SelectXMLFile
            // 
            this.btn_SelectXMLFile.Location = new System.Drawing.Point(651, 5);
            this.btn_SelectXMLFile.Name = "btn_SelectXMLFile";
            this.btn_SelectXMLFile.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectXMLFile.TabIndex = 14;
            this.btn_SelectXMLFile.Text = "浏览";
            this.btn_SelectXMLFile.UseVisualStyleBackColor = true;
            this.btn_SelectXMLFile.Click += new System.EventHandler(this.btn_SelectXMLFile_Click);
            // 
            // FrmParameterImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 599);
            this.Controls.Add(this.progressBar_Import);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lbpercent);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmParameterImport";
            this.Text = "FrmParameterImport";
            this.Controls.SetChildIndex(this.lbpercent, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.progressBar_Import, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbPath;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button bntImport;
        private System.Windows.Forms.TextBox txt_seriaName;
        private System.Windows.Forms.Label lbUnit;
        private System.Windows.Forms.TextBox txt_unitName;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.RadioButton Rad_Metric;
        private System.Windows.Forms.RadioButton rad_Inch;
        private System.Windows.Forms.ProgressBar progressBar_Import;
        private System.Windows.Forms.Label lbpercent;
        private System.Windows.Forms.TextBox txtShow;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rad_idus;
        private System.Windows.Forms.RadioButton rad_odus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbTotalFiles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbSuccessCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbFailCount;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtXML_info;
        private System.Windows.Forms.Button btn_ImportXML;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtn_IDU_XML;
        private System.Windows.Forms.RadioButton rbtn_ODU_XML;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtXMLPath;
        private System.Windows.Forms.Button btn_SelectXMLFile;
    }
}
