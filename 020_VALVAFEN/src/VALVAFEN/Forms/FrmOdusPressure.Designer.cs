namespace VALVAFEN.Forms
{
    partial class FrmOdusPressure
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
            this.dgv_Show = new VALVAFEN.ControlEx.DataGridViewEx();
            this.dcColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColOutdoor_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColSeriousId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColPressure_max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColPress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColIsRecommend = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcColReMark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Show)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(634, 395);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(529, 395);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "外机静压维护";
            // 
            // dgv_Show
            // 
            this.dgv_Show.AllowUserToOrderColumns = true;
            this.dgv_Show.AllowUserToResizeRows = false;
            this.dgv_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Show.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgv_Show.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Show.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcColID,
            this.dcColOutdoor_ID,
            this.dcColSeriousId,
            this.dcColPressure_max,
            this.dcColPress,
            this.dcColIsRecommend,
            this.dcColReMark});
            this.dgv_Show.FileName = null;
            this.dgv_Show.KeyFieldName = "dcColID";
            this.dgv_Show.Language = "lang-zh";
            this.dgv_Show.Location = new System.Drawing.Point(12, 43);
            this.dgv_Show.Name = "dgv_Show";
            this.dgv_Show.PagerSize = 0;
            this.dgv_Show.RowHeadersVisible = false;
            this.dgv_Show.RowTemplate.Height = 23;
            this.dgv_Show.ShowCheckBox = true;
            this.dgv_Show.ShowRowPost = true;
            this.dgv_Show.Size = new System.Drawing.Size(716, 346);
            this.dgv_Show.TabIndex = 12;
            // 
            // dcColID
            // 
            this.dcColID.DataPropertyName = "ID";
            this.dcColID.HeaderText = "ID";
            this.dcColID.Name = "dcColID";
            this.dcColID.ReadOnly = true;
            this.dcColID.Visible = false;
            this.dcColID.Width = 60;
            // 
            // dcColOutdoor_ID
            // 
            this.dcColOutdoor_ID.DataPropertyName = "Outdoor_ID";
            this.dcColOutdoor_ID.HeaderText = "Outdoor_ID";
            this.dcColOutdoor_ID.Name = "dcColOutdoor_ID";
            this.dcColOutdoor_ID.ReadOnly = true;
            this.dcColOutdoor_ID.Visible = false;
            // 
            // dcColSeriousId
            // 
            this.dcColSeriousId.DataPropertyName = "Series";
            this.dcColSeriousId.HeaderText = "系列";
            this.dcColSeriousId.Name = "dcColSeriousId";
            this.dcColSeriousId.Width = 180;
            // 
            // dcColPressure_max
            // 
            this.dcColPressure_max.DataPropertyName = "OdusModel";
            this.dcColPressure_max.HeaderText = "外机型号";
            this.dcColPressure_max.Name = "dcColPressure_max";
            this.dcColPressure_max.Width = 120;
            // 
            // dcColPress
            // 
            this.dcColPress.DataPropertyName = "Pressure_Optional";
            this.dcColPress.HeaderText = "静压范围(Pa)";
            this.dcColPress.Name = "dcColPress";
            this.dcColPress.Width = 120;
            // 
            // dcColIsRecommend
            // 
            this.dcColIsRecommend.DataPropertyName = "IsRecommend";
            this.dcColIsRecommend.HeaderText = "是否优先推荐";
            this.dcColIsRecommend.Name = "dcColIsRecommend";
            this.dcColIsRecommend.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dcColIsRecommend.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dcColIsRecommend.Width = 110;
            // 
            // dcColReMark
            // 
            this.dcColReMark.DataPropertyName = "Description";
            this.dcColReMark.HeaderText = "备注";
            this.dcColReMark.Name = "dcColReMark";
            this.dcColReMark.Width = 130;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(424, 393);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmOdusPressure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 443);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgv_Show);
            this.Name = "FrmOdusPressure";
            this.Text = "Form1";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dgv_Show, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Show)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private VALVAFEN.ControlEx.DataGridViewEx dgv_Show;
        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColOutdoor_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColSeriousId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColPressure_max;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColPress;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcColIsRecommend;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcColReMark;


    }
}
