/*
 * An about dialog that shows the program version read from ver.txt beside the executable and
 * offers a button that opens a version-history PDF. The PDF is chosen by the current interface
 * language. The mail and web link handlers start their targets through the shell. The close
 * buttons kbOK and kbCancel are not declared here, so they come from the base form;
 * InitializeComponent places them and wires them to the handlers below.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using System.Diagnostics;
using VALVAFEN.Common;
using VALVAFEN.Comm;

namespace VALVAFEN.Forms
{
    public class FrmAbout : MyForm
    {




        private Label lblInformation;
        private Label lblVesion;
        private Label lblTitle;
        private Label kryptonLabel5;
        private Label kryptonLabel6;
        private LinkLabel lblWebsite;
        private LinkLabel lblEmail;
        private Button btnVersion;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmAbout()
        {
            InitializeComponent();
            string versionPath = Application.StartupPath + "\\ver.txt";
             // The whole file text goes onto the label after a "V", so a file holding 2.3.1 shows
             // V2.3.1. A trailing newline in the file is kept. If the file is absent, ReadAllText
             // throws out of the constructor.
             string result = "V" + System.IO.File.ReadAllText(versionPath, Encoding.Default);
            lblVesion.Text = result;


        }

        private void lblEmail_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                Process.Start("mailto:support@vendor.example");
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Logger.WriteSystemlog("FrmAbout类lblEmail_LinkClicked()线程出现错误." + ex.ToString());
                // ResetAbort cancels the pending abort so the thread keeps running after logging.
                // Other exceptions are not caught here.
                System.Threading.Thread.ResetAbort();
            }
        }

        private void lblWebsite_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.vendor.example");
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Logger.WriteSystemlog("FrmAbout类lblWebsite_LinkClicked()线程出现错误." + ex.ToString());
                System.Threading.Thread.ResetAbort();
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void kBtnBefore_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName=string.Empty;

                // This maps the language code to a file name, so "lang-fr" gives Version_fr.pdf.
                // Any unlisted code falls to the English file.
                switch (Localization.Lang)
                {
                    case "lang-en":

                        fileName = "Version_en.pdf";

                        break;
                    case "lang-zh":

                        fileName = "Version_zh.pdf";

                        break;
                    case "lang-sp":

                        fileName = "Version_sp.pdf";

                        break;
                    case "lang-pu":

                        fileName = "Version_pu.pdf";

                        break;
                    case "lang-fr":

                        fileName = "Version_fr.pdf";

                        break;
                    default:

                        fileName = "Version_en.pdf";

                        break;
                }
                
                string file = Application.StartupPath + "\\doc\\" + fileName;
                string fileDefault = Application.StartupPath + "\\doc\\Version_en.pdf";
                // The localized file is tried first, then the English file. If neither exists,
                // nothing opens. Errors from Process.Start are swallowed by the empty catch.
                if (System.IO.File.Exists(file))
                {
                    Process.Start(file);
                }
                else
                {
                    if (System.IO.File.Exists(fileDefault))
                    {
                        Process.Start(fileDefault);
                    }
                }
           
            }
            catch
            { }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it.
            this.DialogResult = DialogResult.Cancel;
        }
        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// kbOK returns Cancel and is also the CancelButton, so Escape closes the dialog. Each
        /// SetChildIndex(…, 0) call moves its control to the front, so btnVersion ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblVesion = new System.Windows.Forms.Label();
            this.kryptonLabel5 = new System.Windows.Forms.Label();
            this.kryptonLabel6 = new System.Windows.Forms.Label();
            this.lblWebsite = new System.Windows.Forms.LinkLabel();
            this.lblEmail = new System.Windows.Forms.LinkLabel();
            this.lblInformation = new System.Windows.Forms.Label();
            this.btnVersion = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(323, 214);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(208, 214);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.TabIndex = 7;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Location = new System.Drawing.Point(28, 6);
            this.lblFormText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(26, 49);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(188, 22);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "商用选型软件";
            // 
            // lblVesion
            // 
            this.lblVesion.Location = new System.Drawing.Point(222, 49);
            this.lblVesion.Name = "lblVesion";
            this.lblVesion.Size = new System.Drawing.Size(160, 22);
            this.lblVesion.TabIndex = 1;
            this.lblVesion.Text = "V1.0.0";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(26, 99);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(148, 18);
            this.kryptonLabel5.TabIndex = 2;
            this.kryptonLabel5.Text = "Tel: ";
            this.kryptonLabel5.Visible = false;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(195, 99);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(150, 18);
            this.kryptonLabel6.TabIndex = 3;
            this.kryptonLabel6.Text = "Fax:";
            this.kryptonLabel6.Visible = false;
            // 
            // lblWebsite
            // 
            this.lblWebsite.Location = new System.Drawing.Point(70, 154);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(115, 18);
            this.lblWebsite.TabIndex = 4;
            this.lblWebsite.Visible = false;
            this.lblWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblWebsite_LinkClicked);
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(224, 154);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(193, 18);
            this.lblEmail.TabIndex = 5;
            this.lblEmail.Visible = false;
            this.lblEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEmail_LinkClicked);
            // 
            // lblInformation
            // 
            this.lblInformation.Location = new System.Drawing.Point(29, 180);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(388, 18);
            this.lblInformation.TabIndex = 6;
            this.lblInformation.Text = "版权所有 (C) 2017";
            this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnVersion
            // 
            this.btnVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVersion.Location = new System.Drawing.Point(31, 214);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(123, 31);
            this.btnVersion.TabIndex = 11;
            this.btnVersion.Text = "版本记录";
            this.btnVersion.Click += new System.EventHandler(this.kBtnBefore_Click);
            // 
            // FrmAbout
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.kbOK;
            this.ClientSize = new System.Drawing.Size(436, 265);
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.kryptonLabel5);
            this.Controls.Add(this.kryptonLabel6);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVesion);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.Controls.SetChildIndex(this.lblVesion, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.kryptonLabel6, 0);
            this.Controls.SetChildIndex(this.kryptonLabel5, 0);
            this.Controls.SetChildIndex(this.lblWebsite, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.lblEmail, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblInformation, 0);
            this.Controls.SetChildIndex(this.btnVersion, 0);
            this.ResumeLayout(false);


        }
        #endregion
    }
}
