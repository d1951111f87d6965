/*
 * Edits a table of hot-water usage settings per building type in a grid and writes the edits back
 * through HotWaterHelper. On load the grid is bound to the table from HotWaterHelper.GetTable, and
 * the building-type combo column is filled from BuildingTypeHelper. While a cell is being edited,
 * key filtering and cell validation limit the numeric columns. OK sends each pending added,
 * modified or deleted row to HotWaterHelper. Delete removes the checked rows directly. A save or a
 * confirmed delete then reloads the grid from storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.ControlEx;
using VALVAFEN.UIUtil;
using AlteVan;

namespace GarsaLin.Forms
{
    public class FrmWaterContent : MyForm
    {
        private IContainer components = null;

        public FrmWaterContent()
        {
            this.InitializeComponent();
            // Only the designer columns are shown. Each takes its values from the table column
            // named in its DataPropertyName, so any extra table columns stay hidden.
            this.dgvHotWater.AutoGenerateColumns = false;
            // The empty handler suppresses the grid's default error dialog when a cell value
            // cannot be formatted or parsed, for example a BuildingTypeId with no match in the
            // combo list.
            this.dgvHotWater.DataError += new DataGridViewDataErrorEventHandler((object sender, DataGridViewDataErrorEventArgs e) =>
            {
            });
        }
        /// <summary>
        /// Replaces the grid source with a fresh table. When GetTable returns null, the previous
        /// source stays bound.
        /// </summary>
        private void Bind()
        {
            DataTable list = HotWaterHelper.GetTable();
            if (list != null)
            {
                this.dgvHotWater.DataSource = list;
            }
        }

        private void BindBuildingType()
        {
           // The combo shows BuildingType_Ch when the setting is "lang-zh" and BuildingType_En for
           // any other value. The stored value is BuildingType_ID in both cases, and it must match
           // the BuildingTypeId values in the grid table.
           string displayMember= LocalSetting.SettingPar.Language == "lang-zh".ToString() ? "BuildingType_Ch" : "BuildingType_En";
           this.BuildingTypeId.DisplayMember = displayMember;
           this.BuildingTypeId.ValueMember = "BuildingType_ID";
           List<db5DataSet.BuildingTypeRow> list = BuildingTypeHelper.GetRoomList(1); 
           if (list != null)
            {
                this.BuildingTypeId.DataSource = list;
            }
        
        }

        private void FrmHotWater_Load(object sender, EventArgs e)
        {
            this.Bind();
            this.BindBuildingType();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> values = dgvHotWater.SelectedVales;
                  if(values.Count==0)
                  {
                      MessageBox.Show(Localization.GetShonMsg("1099"));
                      return;
                  }
                DialogResult result = MessageBox.Show(Localization.GetShonMsg("1098"),
                    Localization.GetShonMsg("2000"),
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                bool isDeled = false;
                if (result == DialogResult.OK)
                {
                    int id = 0;
                    foreach (string key in values)
                    {
                        id = VALVAFEN.Common.Utiltity.ConvertInt(key);
                        if (AlteVan.HotWaterHelper.Delete(id))
                        {
                            isDeled = true;
                        }
                        else
                        {
                            isDeled = false;
                        }
                    }
                    if (isDeled)
                    {
                        MessageBox.Show(Localization.GetShonMsg("1030"));
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("1031"));
                    }
                    Bind();
                }
            }
            catch (Exception ex)
            { 
            }
        }

        /// <summary>
        /// Saves only the pending changes. GetChanges returns a copy holding the added, modified
        /// and deleted rows, or null when nothing changed, in which case the form closes. Any
        /// exception, including a null DataSource, shows message 1032 and returns before the
        /// reload. Otherwise Bind reloads from storage, which discards the edit states.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = this.dgvHotWater.DataSource as DataTable;
                DataTable dtChange= dt.GetChanges();
                if (dtChange != null)
                {
                    bool isSuc = true;
                    // isSuc stays true only if every row processed succeeds.
                    foreach (DataRow row in dtChange.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted)
                        {
                            // A deleted row has no current version, so its key must be read from
                            // the Original version; reading row["ID"] directly would throw.
                            int id = Utiltity.ConvertInt(row["ID", DataRowVersion.Original].ToString());
                            isSuc &= HotWaterHelper.Delete(id);
                            continue;
                        }
                        // These values are read for both added and modified rows, but only Add
                        // uses them; Update receives the whole row.
                        int building_type_id = VALVAFEN.Common.Utiltity.ConvertInt(row["BuildingTypeId"].ToString());
                        double water_content = VALVAFEN.Common.Utiltity.ConvertDouble(row["WaterContent"]);
                        int min_water = Utiltity.ConvertInt(row["MinWater"]);
                        int max_water = Utiltity.ConvertInt(row["MaxWater"]);
                        double max_usage_rate = Utiltity.ConvertDouble(row["MaxUsageRate"]);
                        if (row.RowState == DataRowState.Added)
                        {
                            isSuc &= HotWaterHelper.Add(building_type_id, water_content,min_water,max_water,max_usage_rate);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            isSuc &= HotWaterHelper.Update(row);
                        }
                    }
                    if (isSuc)
                    {
                        MessageBox.Show(Localization.GetShonMsg("5003")); 
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("5004"));
                    }
                }
                else
                {
                    this.Close();
                }
             
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("1032"));
                return;
            }
            this.Bind();
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Filters keys by column index. Columns 2 and 5 (WaterContent, MaxUsageRate) accept
        /// digits, '.' and backspace (char 8). Columns 3 and 4 (MinWater, MaxWater) accept digits
        /// and backspace only. ColumnIndex is the position in Columns, so reordering columns on
        /// screen does not shift these checks.
        /// </summary>
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region InputConstrain
            if (dgvHotWater.CurrentCell.ColumnIndex == 2 || dgvHotWater.CurrentCell.ColumnIndex == 5)
            {
                if ((e.KeyChar != 8) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            else if (dgvHotWater.CurrentCell.ColumnIndex == 3 || dgvHotWater.CurrentCell.ColumnIndex == 4)
            {
                if ((e.KeyChar != 8) && !char.IsDigit(e.KeyChar) )
                {
                    e.Handled = true;
                }
            }
            #endregion
        }

        private void dgvHotWater_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Editing controls are reused by the grid, so removing the handler before adding it
            // keeps exactly one handler attached across repeated edits.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }

        private void dgvHotWater_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // These are column names: HWTemperature and CWTemperature hold MinWater and MaxWater.
            // A value that Convert.ToDecimal rejects, such as "1.2.3" or an empty cell, cancels
            // the edit so focus stays in the cell, and sets the row's error text.
            if (dgvHotWater.Columns[e.ColumnIndex].Name == "WaterContent" || dgvHotWater.Columns[e.ColumnIndex].Name == "HWTemperature"
                || dgvHotWater.Columns[e.ColumnIndex].Name == "CWTemperature" || dgvHotWater.Columns[e.ColumnIndex].Name == "MaxUsageRate")
            {
                try
                {
                    Convert.ToDecimal(e.FormattedValue);
                }
                catch
                {
                    e.Cancel = true;
                    dgvHotWater.Rows[e.RowIndex].ErrorText = Localization.GetShonMsg("1032");
                    MessageBox.Show(Localization.GetShonMsg("1032"));
                }
            }
        }
        
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DataGridViewEx dgvHotWater;
        public Button btnDelete;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewComboBoxColumn BuildingTypeId;
        private DataGridViewTextBoxColumn WaterContent;
        private DataGridViewTextBoxColumn HWTemperature;
        private DataGridViewTextBoxColumn CWTemperature;
        private DataGridViewTextBoxColumn MaxUsageRate;

        /// <summary>
        /// kbOK, kbCancel and lblFormText are inherited from MyForm and only adjusted here. Each
        /// SetChildIndex(…, 0) moves a control to the front, so btnDelete, set last, ends up
        /// topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvHotWater = new VALVAFEN.ControlEx.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuildingTypeId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.WaterContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HWTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CWTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxUsageRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHotWater)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(568, 392);
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(454, 392);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(78, 17);
            this.lblFormText.Text = "热水用水量";
            // 
            // dgvHotWater
            // 
            this.dgvHotWater.AllowUserToOrderColumns = true;
            this.dgvHotWater.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvHotWater.BackgroundColor = System.Drawing.Color.White;
            this.dgvHotWater.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHotWater.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.BuildingTypeId,
            this.WaterContent,
            this.HWTemperature,
            this.CWTemperature,
            this.MaxUsageRate});
            this.dgvHotWater.FileName = null;
            this.dgvHotWater.KeyFieldName = "ID";
            this.dgvHotWater.Language = "lang-zh";
            this.dgvHotWater.Location = new System.Drawing.Point(12, 57);
            this.dgvHotWater.Name = "dgvHotWater";
            this.dgvHotWater.PagerSize = 0;
            this.dgvHotWater.ShowCheckBox = true;
            this.dgvHotWater.ShowRowPost = true;
            this.dgvHotWater.Size = new System.Drawing.Size(650, 319);
            this.dgvHotWater.TabIndex = 11;
            this.dgvHotWater.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvHotWater_EditingControlShowing);
            this.dgvHotWater.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvHotWater_CellValidating);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(338, 392);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 39);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // BuildingTypeId
            // 
            this.BuildingTypeId.DataPropertyName = "BuildingTypeId";
            this.BuildingTypeId.HeaderText = "建筑类型";
            this.BuildingTypeId.Name = "BuildingTypeId";
            this.BuildingTypeId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BuildingTypeId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // WaterContent
            // 
            this.WaterContent.DataPropertyName = "WaterContent";
            this.WaterContent.HeaderText = "用水量默认值";
            this.WaterContent.Name = "WaterContent";
            // 
            // HWTemperature
            // 
            this.HWTemperature.DataPropertyName = "MinWater";
            this.HWTemperature.HeaderText = "用水量最小值";
            this.HWTemperature.Name = "HWTemperature";
            // 
            // CWTemperature
            // 
            this.CWTemperature.DataPropertyName = "MaxWater";
            this.CWTemperature.HeaderText = "用水量最大值";
            this.CWTemperature.Name = "CWTemperature";
            // 
            // MaxUsageRate
            // 
            this.MaxUsageRate.DataPropertyName = "MaxUsageRate";
            this.MaxUsageRate.HeaderText = "使用率";
            this.MaxUsageRate.Name = "MaxUsageRate";
            // 
            // FrmWaterContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 443);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgvHotWater);
            this.Name = "FrmWaterContent";
            this.Text = "FrmHotWater";
            this.Load += new System.EventHandler(this.FrmHotWater_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.dgvHotWater, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHotWater)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
