/*
 * A dialog for editing a system name. The constructor puts the given name into a text box that
 * holds at most 20 characters. OK stores the trimmed text in SystemName and sets DialogResult to
 * OK, and Cancel sets it to Cancel. SystemName stays null unless OK was clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VALVAFEN.Common;

namespace GarsaLin.Forms
{
    public class FrmRenameSystem : VALVAFEN.UIUtil.MyForm
    {
        private System.Windows.Forms.Label lblSystemname;
        private System.Windows.Forms.TextBox txtName;
        private System.ComponentModel.IContainer components = null;

        private string SysName = string.Empty;
        public string SystemName { get; set; }

        public FrmRenameSystem(string Name)
        {
            InitializeComponent();
            SysName = Name;
            this.txtName.Text = SysName;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // Whitespace is trimmed, but an empty name is still accepted and returned.
            SystemName = txtName.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Every key starts out blocked. It is let through when Utiltity.IsErrorFileName rejects
        /// the character as an error, or when it is backspace (8). The same event args then go to
        /// the form's own OnKeyPress.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (!Utiltity.IsErrorFileName(e.KeyChar.ToString()) || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            base.OnKeyPress(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblSystemname = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(217, 136);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(112, 136);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(78, 17);
            this.lblFormText.Text = "系统重命名";
            // 
            // lblSystemname
            // 
            this.lblSystemname.Location = new System.Drawing.Point(9, 74);
            this.lblSystemname.Name = "lblSystemname";
            this.lblSystemname.Size = new System.Drawing.Size(97, 18);
            this.lblSystemname.TabIndex = 11;
            this.lblSystemname.Text = "系统名称";
            this.lblSystemname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(112, 74);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(205, 21);
            this.txtName.TabIndex = 0;
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // FrmRenameSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 186);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblSystemname);
            this.Name = "FrmRenameSystem";
            this.Text = "FrmRenameSystem";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.lblSystemname, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
