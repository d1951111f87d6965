using System;
using System.Windows.Forms;
using System.Drawing;
using VALVAFEN.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using AlteVan;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.UIUtil;
using GarsaLin.Common;

namespace GarsaLin.Forms
{
    partial class FrmFloorHeatingNew : MyForm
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
            this.lblSumCaption = new System.Windows.Forms.Label();
            this.txtSumCapacity = new VALVAFEN.ControlEx.TextBoxEx();
            this.btnAddCtrl = new System.Windows.Forms.Button();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblBuildType = new System.Windows.Forms.Label();
            this.cmbBuildType = new System.Windows.Forms.ComboBox();
            this.lblCapacityUnit = new System.Windows.Forms.Label();
            this.pnlFrom = new System.Windows.Forms.Panel();
            this.kryptonNavigator1 = new System.Windows.Forms.TabControl();
            this.tabEdit = new System.Windows.Forms.TabPage();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            this.pnlFrom.SuspendLayout();
            this.kryptonNavigator1.SuspendLayout();
            this.tabEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(621, 462);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(2);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(492, 462);
            this.kbOK.Margin = new System.Windows.Forms.Padding(2);
            // 
            // lblSumCaption
            // 
            this.lblSumCaption.Location = new System.Drawing.Point(10, 10);
            this.lblSumCaption.Name = "lblSumCaption";
            this.lblSumCaption.Size = new System.Drawing.Size(185, 18);
            this.lblSumCaption.TabIndex = 17;
            this.lblSumCaption.Text = "地暖总负荷";
            this.lblSumCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSumCapacity
            // 
            this.txtSumCapacity.Enabled = false;
            this.txtSumCapacity.IntPlace = 0;
            this.txtSumCapacity.Location = new System.Drawing.Point(201, 10);
            this.txtSumCapacity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSumCapacity.MaxLength = 0;
            this.txtSumCapacity.Name = "txtSumCapacity";
            this.txtSumCapacity.Place = VALVAFEN.ControlEx.Places.One;
            this.txtSumCapacity.Size = new System.Drawing.Size(104, 21);
            this.txtSumCapacity.TabIndex = 18;
            this.txtSumCapacity.Type = VALVAFEN.ControlEx.AllowType.Number;
            // 
            // btnAddCtrl
            // 
            this.btnAddCtrl.Location = new System.Drawing.Point(730, 10);
            this.btnAddCtrl.Name = "btnAddCtrl";
            this.btnAddCtrl.Size = new System.Drawing.Size(34, 20);
            this.btnAddCtrl.TabIndex = 21;
            this.btnAddCtrl.Text = "+";
            this.btnAddCtrl.UseVisualStyleBackColor = true;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnAddCtrl);
            this.pnlTop.Controls.Add(this.lblBuildType);
            this.pnlTop.Controls.Add(this.cmbBuildType);
            this.pnlTop.Controls.Add(this.lblCapacityUnit);
            this.pnlTop.Controls.Add(this.lblSumCaption);
            this.pnlTop.Controls.Add(this.txtSumCapacity);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(2);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(796, 33);
            this.pnlTop.TabIndex = 1;
            // 
            // lblBuildType
            // 
            this.lblBuildType.Location = new System.Drawing.Point(332, 11);
            this.lblBuildType.Name = "lblBuildType";
            this.lblBuildType.Size = new System.Drawing.Size(175, 18);
            this.lblBuildType.TabIndex = 26;
            this.lblBuildType.Text = "建筑类型";
            this.lblBuildType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBuildType.Visible = false;
            // 
            // cmbBuildType
            // 
            this.cmbBuildType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuildType.DropDownWidth = 230;
            this.cmbBuildType.FormattingEnabled = true;
            this.cmbBuildType.Location = new System.Drawing.Point(461, 10);
            this.cmbBuildType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbBuildType.Name = "cmbBuildType";
            this.cmbBuildType.Size = new System.Drawing.Size(174, 20);
            this.cmbBuildType.TabIndex = 27;
            this.cmbBuildType.Visible = false;
            // 
            // lblCapacityUnit
            // 
            this.lblCapacityUnit.AutoSize = true;
            this.lblCapacityUnit.Location = new System.Drawing.Point(310, 12);
            this.lblCapacityUnit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCapacityUnit.Name = "lblCapacityUnit";
            this.lblCapacityUnit.Size = new System.Drawing.Size(17, 12);
            this.lblCapacityUnit.TabIndex = 22;
            this.lblCapacityUnit.Text = "kw";
            // 
            // pnlFrom
            // 
            this.pnlFrom.Controls.Add(this.kryptonNavigator1);
            this.pnlFrom.Controls.Add(this.pnlTop);
            this.pnlFrom.Location = new System.Drawing.Point(0, 27);
            this.pnlFrom.Margin = new System.Windows.Forms.Padding(2);
            this.pnlFrom.Name = "pnlFrom";
            this.pnlFrom.Size = new System.Drawing.Size(796, 429);
            this.pnlFrom.TabIndex = 24;
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Controls.Add(this.tabEdit);
            this.kryptonNavigator1.Location = new System.Drawing.Point(10, 34);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(785, 393);
            this.kryptonNavigator1.TabIndex = 37;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // tabEdit
            // 
            this.tabEdit.BackColor = System.Drawing.Color.Transparent;
            this.tabEdit.Controls.Add(this.pnlDetail);
            this.tabEdit.Location = new System.Drawing.Point(4, 22);
            this.tabEdit.MinimumSize = new System.Drawing.Size(50, 50);
            this.tabEdit.Name = "tabEdit";
            this.tabEdit.Size = new System.Drawing.Size(777, 367);
            this.tabEdit.TabIndex = 0;
            this.tabEdit.Text = "编辑地暖";
            // 
            // pnlDetail
            // 
            this.pnlDetail.AutoScroll = true;
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDetail.Location = new System.Drawing.Point(0, 0);
            this.pnlDetail.Margin = new System.Windows.Forms.Padding(2);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(777, 367);
            this.pnlDetail.TabIndex = 3;
            // 
            // FrmFloorHeatingNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 509);
            this.Controls.Add(this.pnlFrom);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmFloorHeatingNew";
            this.Text = "FrmFloorHeating";
            this.Controls.SetChildIndex(this.pnlFrom, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlFrom.ResumeLayout(false);
            this.kryptonNavigator1.ResumeLayout(false);
            this.tabEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Label lblSumCaption;
        private VALVAFEN.ControlEx.TextBoxEx txtSumCapacity;
        private Button btnAddCtrl;
        private Panel pnlTop;
        private Panel pnlFrom;
        private Label lblCapacityUnit;
        private Label lblBuildType;
        private ComboBox cmbBuildType;
        private TabControl kryptonNavigator1;
        private TabPage tabEdit;
        private Panel pnlDetail;
    }
}
