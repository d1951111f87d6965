/*
 * A read-only dialog that lists model changes from a DataTable. Its columns bind to FLOORNAME,
 * UNITNAME, MODELOLD and MODELNEW, and the type column binds to TYPECN or TYPEEN depending on the
 * language setting. OK closes the window.
 */
using VALVAFEN.ControlEx;
using System;
using System.Windows.Forms;

namespace GarsaLin.Forms
{
    public class FrmModelChanged : VALVAFEN.UIUtil.MyForm
    {
        private DataGridViewEx dataGridViewEx1;
        private DataGridViewTextBoxColumn colSystem;
        private DataGridViewTextBoxColumn colType;
        private DataGridViewTextBoxColumn colUnit;
        private DataGridViewTextBoxColumn colModel1;
        private DataGridViewTextBoxColumn colModel2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shows an empty grid, since no data source is assigned.
        /// </summary>
        public FrmModelChanged()
        {
            this.InitializeComponent();
        }

        public FrmModelChanged(System.Data.DataTable dt_Source)
        {
            this.InitializeComponent();

            // Only "lang-zh" selects the Chinese type column; every other language uses TYPEEN.
            // The binding is set before DataSource is assigned, and the table must contain the
            // chosen column.
            if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
            {
                colType.DataPropertyName = "TYPECN";
            }
            else
            {
                colType.DataPropertyName = "TYPEEN";
            }

            dataGridViewEx1.DataSource = dt_Source;           
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // Closes without setting a DialogResult.
            this.Close();
        }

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
            this.dataGridViewEx1 = new DataGridViewEx();
            this.colSystem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModel1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModel2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(538, 391);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(423, 391);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToAddRows = false;
            this.dataGridViewEx1.AllowUserToDeleteRows = false;
            this.dataGridViewEx1.AllowUserToOrderColumns = true;
            this.dataGridViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSystem,
            this.colType,
            this.colUnit,
            this.colModel1,
            this.colModel2});
            this.dataGridViewEx1.FileName = null;
            this.dataGridViewEx1.KeyFieldName = null;
            this.dataGridViewEx1.Language = "lang-zh";
            this.dataGridViewEx1.Location = new System.Drawing.Point(12, 45);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.PagerSize = 0;
            this.dataGridViewEx1.ReadOnly = true;
            this.dataGridViewEx1.RowTemplate.Height = 23;
            this.dataGridViewEx1.ShowCheckBox = false;
            this.dataGridViewEx1.ShowRowPost = true;
            this.dataGridViewEx1.Size = new System.Drawing.Size(626, 330);
            this.dataGridViewEx1.TabIndex = 11;
            this.dataGridViewEx1.TabStop = false;
            // 
            // colSystem
            // 
            this.colSystem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSystem.DataPropertyName = "FLOORNAME";
            this.colSystem.HeaderText = "系统";
            this.colSystem.Name = "colSystem";
            this.colSystem.ReadOnly = true;
            this.colSystem.Width = 54;
            // 
            // colType
            // 
            this.colType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colType.HeaderText = "类型";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.Width = 54;
            // 
            // colUnit
            // 
            this.colUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colUnit.DataPropertyName = "UNITNAME";
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.Width = 54;
            // 
            // colModel1
            // 
            this.colModel1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colModel1.DataPropertyName = "MODELOLD";
            this.colModel1.HeaderText = "校核前型号";
            this.colModel1.Name = "colModel1";
            this.colModel1.ReadOnly = true;
            this.colModel1.Width = 90;
            // 
            // colModel2
            // 
            this.colModel2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colModel2.DataPropertyName = "MODELNEW";
            this.colModel2.HeaderText = "校核后型号";
            this.colModel2.Name = "colModel2";
            this.colModel2.ReadOnly = true;
            this.colModel2.Width = 90;
            // 
            // FrmModelChanged
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 443);
            this.Controls.Add(this.dataGridViewEx1);
            this.Name = "FrmModelChanged";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmModelChanged";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dataGridViewEx1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
