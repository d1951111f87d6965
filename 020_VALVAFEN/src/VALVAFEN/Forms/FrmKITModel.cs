/*
 * Lists unit models for the AREA setting in an editable grid and writes added, edited and deleted
 * rows back through KITModelHelper. InitData copies the helper's rows into a plain table and
 * accepts it, so later edits show up as row states. OK runs save, which validates each changed row
 * and rejects airflow ranges that overlap stored models. It then inserts or updates each row, and
 * the grid reloads only when every write succeeded. Delete removes the rows returned by
 * SelectedVales and then reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VALVAFEN.ControlEx;
using AlteVan;
using VALVAFEN.Common;
using VALVAFEN.UIUtil;

namespace VALVAFEN.Forms 
{
   public class FrmKITModel: BaseForm
    {
        private IContainer components = null;

        public FrmKITModel()
        {
            this.InitializeComponent();
            this.InitData();
        }

        /// <summary>
        /// Rebuilds the grid source on each call. Every value except IsComponent is copied as a
        /// string, so the numeric columns hold text that save converts back with Utiltity.
        /// </summary>
        private void InitData()
        {
            string AREA = VALVAFEN.Common.LocalSetting.SettingPar.AREA;
            // isComponent is true only when AREA equals "2"; both AREA and this flag are passed to
            // GetDataListByClass.
            bool isComponent = VALVAFEN.Common.LocalSetting.SettingPar.AREA == "2";
            List<AlteVan.db5DataSet.KITModelRow> lst = KITModelHelper.GetDataListByClass(AREA,isComponent);
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("ID"));
            dt.Columns.Add(new DataColumn("Model"));
            dt.Columns.Add(new DataColumn("CoolCap"));
            dt.Columns.Add(new DataColumn("HeatCap"));
            dt.Columns.Add(new DataColumn("Cap"));
            dt.Columns.Add(new DataColumn("WindVol_Max"));
            dt.Columns.Add(new DataColumn("WindVol_Min"));
            dt.Columns.Add(new DataColumn("IsComponent"));
            DataRow dr;
            foreach (DataRow rowModel in lst)
            {
                dr = dt.NewRow();
                dr["ID"] = rowModel["ID"].ToString();
                dr["Model"] = rowModel["Model"].ToString();
                dr["CoolCap"] = rowModel["CoolCap"].ToString();
                dr["HeatCap"] = rowModel["HeatCap"].ToString();
                dr["Cap"] = rowModel["Cap"].ToString();
                dr["WindVol_Max"] = rowModel["WindVol_Max"].ToString();
                dr["WindVol_Min"] = rowModel["WindVol_Min"].ToString();
                dr["IsComponent"] = rowModel["IsComponent"];
                dt.Rows.Add(dr);
            }
            this.dataGridViewEx1.DataSource = dt;
            // Accepting after binding marks every loaded row Unchanged, so GetChanges and the
            // RowState checks in save see only the user's later edits.
            dt.AcceptChanges();
        }

        /// <summary>
        /// Returns true only when something changed and every write succeeded. The first row that
        /// fails CheckData or the overlap check stops the loop and returns false; rows written and
        /// accepted before it stay saved. With no changes, the form closes and false is returned.
        /// </summary>
        private bool save()
        {
            DataTable dt = this.dataGridViewEx1.DataSource as DataTable;
            DataTable dtChange = dt.GetChanges();
            
            int iSaveFailCount = 0;
            if (dtChange != null)
            {
                // The loop walks the bound table, not the dtChange copy, so AcceptChanges clears
                // the state of the row the grid actually shows.
                foreach (DataRow row in dt.Rows)
                {
                    if (row.RowState == DataRowState.Unchanged)
                        continue;
                    if (!CheckData(row["Model"].ToString(), row["CoolCap"].ToString(), row["HeatCap"].ToString(), row["WindVol_Min"].ToString(), row["WindVol_Max"].ToString(), row["Cap"].ToString()))
                        return false;
                    int id = Utiltity.ConvertInt(row["ID"].ToString());
                    string Model = row["Model"].ToString();
                    double CoolCap = Utiltity.ConvertDouble(row["CoolCap"].ToString());
                    double HeatCap = Utiltity.ConvertDouble(row["HeatCap"].ToString());
                    int WindVol_Min = Utiltity.ConvertInt(row["WindVol_Min"].ToString());
                    int WindVol_Max = Utiltity.ConvertInt(row["WindVol_Max"].ToString());
                    string Cap = row["Cap"].ToString();
                    bool IsComponent = Utiltity.ConvertBool(row["IsComponent"]);
                    // Checks the minimum-to-maximum airflow range against the other stored
                    // models (not the row's own); an overlap stops the whole save.
                    if (KITModelHelper.IsExit(WindVol_Min, WindVol_Max, id))
                    {
                        MessageBox.Show("风量范围重叠！");
                        return false;
                    }

                    // After a successful insert, AcceptChanges makes the row Unchanged, so the
                    // Modified branch below does not also fire for it. A failed insert stays Added
                    // and is counted once.
                    if (row.RowState == DataRowState.Added)
                    {
                        if (!KITModelHelper.addToDb(Model, CoolCap, HeatCap, WindVol_Min, WindVol_Max, Cap, IsComponent))
                            iSaveFailCount++;  
                        else
                            row.AcceptChanges();
                    }

                    if (row.RowState == DataRowState.Modified)
                    {
                        // The doubles are converted to decimals by formatting and reparsing them;
                        // for example, 3.5 becomes "3.5" and then 3.5m.
                        if (!KITModelHelper.Updata(id, Model, decimal.Parse(CoolCap.ToString()), decimal.Parse(HeatCap.ToString()), WindVol_Min, WindVol_Max, Cap, IsComponent))
                            iSaveFailCount++;  
                        else
                            row.AcceptChanges();
                    }
                }

                if (iSaveFailCount == 0)
                {
                    MessageBox.Show("保存成功！");
                    return true;
                }
            }
            else
                this.Close();
            return false;
        }

        private void deleteData()
        {
            int iDeleteFailCount = 0;
            List<string> KeyValues = dataGridViewEx1.SelectedVales;

            // With nothing checked, no delete is attempted and the grid is not reloaded.
            if (KeyValues == null || KeyValues.Count == 0)
            {
                MessageBox.Show("请至少选择一行数据进行删除！");
                return;
            }

            foreach (string KeyValue in KeyValues)
            {
                if (!KITModelHelper.DeleteData(Utiltity.ConvertInt(KeyValue)))
                    iDeleteFailCount++;
            }

            // When any delete fails, a message appears and the grid is still reloaded.
            if (iDeleteFailCount == 0)
            {
                MessageBox.Show("删除成功！");
                InitData();
            }
            else
            {
                MessageBox.Show("部分数据删除失败！");
                InitData();
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order (model, cooling, heating, minimum airflow, maximum
        /// airflow) and shows a message only for the first failure. For example, an empty model
        /// with a non-numeric cooling value reports only the model.
        /// </summary>
        private bool CheckData(string models, string coolcap, string Heatcap, string win_min, string win_max,string cap)
        {
            if (models == string.Empty)
            {
                MessageBox.Show("型号不能为空！");
                return false;
            }
            else if ((coolcap == string.Empty) || !coolcap.IsNumber())
            {
                MessageBox.Show("制冷量不能为空且必须为数字");
                return false;

            }
            else if ((Heatcap == string.Empty) || !Heatcap.IsNumber())
            {
                MessageBox.Show("制热量不能为空且必须为数字");
                return false;

            }
            else if ((win_min == string.Empty) || !win_min.IsNumber())
            {
                MessageBox.Show("最小风量不能为空且必须为数字");
                return false;
            }
            else if ((win_max == string.Empty) || !win_max.IsNumber())
            {
                MessageBox.Show("最大风量不能为空且必须为数字");
                return false;
            }
            return true;
        }

        private void bntdelete_Click(object sender, EventArgs e)
        {
            deleteData();
        }

        /// <summary>
        /// Rows that were not written keep their Added or Modified state, so pressing OK again
        /// retries them.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            if (save())
                InitData();
        }

        private void bntcancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DataGridViewEx dataGridViewEx1;
        private DataGridViewTextBoxColumn ColID;
        private DataGridViewTextBoxColumn ColModel;
        private DataGridViewTextBoxColumn Colcoolcap;
        private DataGridViewTextBoxColumn Colheatcap;
        private DataGridViewTextBoxColumn ColWindVol_Min;
        private DataGridViewTextBoxColumn ColWindVol_Max;
        private DataGridViewTextBoxColumn Colcap;
        private DataGridViewCheckBoxColumn ColIsComponent;
        public Button kbOK;
        public Button bntcancel;
        public Button bntdelete;

        private void InitializeComponent()
        {
            this.dataGridViewEx1 = new VALVAFEN.ControlEx.DataGridViewEx();
            this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colcoolcap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colheatcap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColWindVol_Min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColWindVol_Max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colcap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColIsComponent = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.kbOK = new System.Windows.Forms.Button();
            this.bntcancel = new System.Windows.Forms.Button();
            this.bntdelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToOrderColumns = true;
            this.dataGridViewEx1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColID,
            this.ColModel,
            this.Colcoolcap,
            this.Colheatcap,
            this.ColWindVol_Min,
            this.ColWindVol_Max,
            this.Colcap,
            this.ColIsComponent});
            this.dataGridViewEx1.FileName = "";
            this.dataGridViewEx1.KeyFieldName = "ColID";
            this.dataGridViewEx1.Language = "lang-zh";
            this.dataGridViewEx1.Location = new System.Drawing.Point(3, 47);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.PagerSize = 0;
            this.dataGridViewEx1.RowTemplate.Height = 30;
            this.dataGridViewEx1.ShowCheckBox = true;
            this.dataGridViewEx1.ShowRowPost = true;
            this.dataGridViewEx1.Size = new System.Drawing.Size(1168, 535);
            this.dataGridViewEx1.TabIndex = 9;
            // 
            // ColID
            // 
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Name = "ColID";
            this.ColID.Visible = false;
            // 
            // ColModel
            // 
            this.ColModel.DataPropertyName = "Model";
            this.ColModel.HeaderText = "型号";
            this.ColModel.Name = "ColModel";
            this.ColModel.Width = 150;
            // 
            // Colcoolcap
            // 
            this.Colcoolcap.DataPropertyName = "CoolCap";
            this.Colcoolcap.HeaderText = "制冷量";
            this.Colcoolcap.Name = "Colcoolcap";
            this.Colcoolcap.Width = 150;
            // 
            // Colheatcap
            // 
            this.Colheatcap.DataPropertyName = "HeatCap";
            this.Colheatcap.HeaderText = "制热量";
            this.Colheatcap.Name = "Colheatcap";
            this.Colheatcap.Width = 150;
            // 
            // ColWindVol_Min
            // 
            this.ColWindVol_Min.DataPropertyName = "WindVol_Min";
            this.ColWindVol_Min.HeaderText = "最小风量";
            this.ColWindVol_Min.Name = "ColWindVol_Min";
            this.ColWindVol_Min.Width = 150;
            // 
            // ColWindVol_Max
            // 
            this.ColWindVol_Max.DataPropertyName = "WindVol_Max";
            this.ColWindVol_Max.HeaderText = "最大风量";
            this.ColWindVol_Max.Name = "ColWindVol_Max";
            this.ColWindVol_Max.Width = 150;
            // 
            // Colcap
            // 
            this.Colcap.DataPropertyName = "Cap";
            this.Colcap.HeaderText = "容量拨码";
            this.Colcap.Name = "Colcap";
            this.Colcap.Width = 150;
            // 
            // ColIsComponent
            // 
            this.ColIsComponent.DataPropertyName = "IsComponent";
            this.ColIsComponent.HeaderText = "是否组合";
            this.ColIsComponent.Name = "ColIsComponent";
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(724, 625);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(148, 58);
            this.kbOK.TabIndex = 21;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // bntcancel
            // 
            this.bntcancel.BackColor = System.Drawing.Color.Transparent;
            this.bntcancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.bntcancel.FlatAppearance.BorderSize = 0;
            this.bntcancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntcancel.ForeColor = System.Drawing.Color.White;
            this.bntcancel.Location = new System.Drawing.Point(950, 625);
            this.bntcancel.Margin = new System.Windows.Forms.Padding(4);
            this.bntcancel.Name = "bntcancel";
            this.bntcancel.Size = new System.Drawing.Size(148, 58);
            this.bntcancel.TabIndex = 22;
            this.bntcancel.Text = "取消";
            this.bntcancel.UseVisualStyleBackColor = false;
            this.bntcancel.Click += new System.EventHandler(this.bntcancel_Click);
            // 
            // bntdelete
            // 
            this.bntdelete.BackColor = System.Drawing.Color.Transparent;
            this.bntdelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.bntdelete.FlatAppearance.BorderSize = 0;
            this.bntdelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntdelete.ForeColor = System.Drawing.Color.White;
            this.bntdelete.Location = new System.Drawing.Point(496, 625);
            this.bntdelete.Margin = new System.Windows.Forms.Padding(4);
            this.bntdelete.Name = "bntdelete";
            this.bntdelete.Size = new System.Drawing.Size(148, 58);
            this.bntdelete.TabIndex = 23;
            this.bntdelete.Text = "删除";
            this.bntdelete.UseVisualStyleBackColor = false;
            this.bntdelete.Click += new System.EventHandler(this.bntdelete_Click);
            // 
            // FrmKITModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1198, 745);
            this.Controls.Add(this.bntdelete);
            this.Controls.Add(this.bntcancel);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.dataGridViewEx1);
            this.Name = "FrmKITModel";
            this.Text = "FrmKITModel";
            this.Controls.SetChildIndex(this.dataGridViewEx1, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.bntcancel, 0);
            this.Controls.SetChildIndex(this.bntdelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
