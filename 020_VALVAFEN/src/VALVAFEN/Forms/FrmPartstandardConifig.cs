/*
 * Lays out a parts grid inside the inherited OK/Cancel form. The grid has five columns: parts
 * list, model, category, indoor-unit series and remark. Users cannot add rows to it. Nothing here
 * fills the grid or handles the buttons.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    public class FrmPartstandardConifig : VALVAFEN.UIUtil.MyForm
    {
        private DataGridView dvgparts;
        private DataGridViewTextBoxColumn dcColPartList;
        private DataGridViewTextBoxColumn dcColModelName;
        private DataGridViewTextBoxColumn dcColType;
        private DataGridViewTextBoxColumn dcColIdusSerialID;
        private DataGridViewTextBoxColumn dcColDescription;
        private IContainer components = null;

        public FrmPartstandardConifig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only the base
        /// disposal runs.
        /// </summary>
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
            this.dvgparts = new System.Windows.Forms.DataGridView();
            this.dcColPartList = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColIdusSerialID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(694, 435);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(589, 435);
            // 
            // dvgparts
            // 
            this.dvgparts.AllowUserToAddRows = false;
            this.dvgparts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dvgparts.ColumnHeadersHeight = 25;
            this.dvgparts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcColPartList,
            this.dcColModelName,
            this.dcColType,
            this.dcColIdusSerialID,
            this.dcColDescription});
            this.dvgparts.Location = new System.Drawing.Point(12, 43);
            this.dvgparts.Name = "dvgparts";
            this.dvgparts.RowHeadersWidth = 21;
            this.dvgparts.RowTemplate.Height = 23;
            this.dvgparts.Size = new System.Drawing.Size(776, 382);
            this.dvgparts.TabIndex = 13;
            // 
            // dcColPartList
            // 
            this.dcColPartList.HeaderText = "配件清单";
            this.dcColPartList.Name = "dcColPartList";
            // 
            // dcColModelName
            // 
            this.dcColModelName.HeaderText = "型号";
            this.dcColModelName.Name = "dcColModelName";
            // 
            // dcColType
            // 
            this.dcColType.HeaderText = "类别";
            this.dcColType.Name = "dcColType";
            // 
            // dcColIdusSerialID
            // 
            this.dcColIdusSerialID.HeaderText = "内机系列";
            this.dcColIdusSerialID.Name = "dcColIdusSerialID";
            this.dcColIdusSerialID.Width = 300;
            // 
            // dcColDescription
            // 
            this.dcColDescription.HeaderText = "备注";
            this.dcColDescription.Name = "dcColDescription";
            this.dcColDescription.Width = 250;
            // 
            // FrmPartstandardConifig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 496);
            this.Controls.Add(this.dvgparts);
            this.Name = "FrmPartstandardConifig";
            this.Text = "FrmPartstandardConifig";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dvgparts, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dvgparts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
