/*
 * Edits two stored tables on two tabs. The first is calculation parameters, shown only for the
 * method picked in cmbCac. The second is a list of models, each with a restriction category. Load
 * fills both grids and the drop-downs, and the method drop-down writes its key into the Type
 * field, which every reload of the parameter grid uses as its row filter. The OK button saves the
 * pending DataTable changes of the current tab row by row through the helper classes and then
 * reloads that tab, while the delete button removes checked rows from the store at once.
 */
using VALVAFEN;
using VALVAFEN.ControlEx;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.UIUtil;
using AlteVan;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarsaLin.Properties;
using System.Collections.Generic;
using GarsaLin.Forms;

namespace GarsaLin.Forms
{
    public partial class FrmCalculateParameter : MyForm
    {
        /// <summary>
        /// Key of the selected calculation method, as text, inserted into the row filter of
        /// BindCalculateParameter; the value "1" only serves the first load, before the drop-down
        /// is bound.
        /// </summary>
        private string Type = "1";
        public FrmCalculateParameter()
        {
            InitializeComponent();
            // Only the designer's columns are shown; otherwise the bound tables would add a column
            // for each of their fields.
            dgvCalculateParameter.AutoGenerateColumns = false;
            // The empty handlers stop the grid's default error dialog when a cell value can't be
            // converted or isn't in a combo column's list, leaving the error unreported.
            dgvCalculateParameter.DataError += (sender, e) =>
            {
            };
            dgvHotWater.AutoGenerateColumns = false;
            dgvHotWater.DataError += (sender, e) =>
            {
            };
        }

        private void FrmCalculateParameter_Load(object sender, EventArgs e)
        {
            // Order matters: the grid first loads with Type "1", then binding cmbCac selects its
            // first method, whose change event copies that method's key into Type and reloads the
            // grid.
            BindCalculateParameter();
            BindType();
            BindCac();
            BindRefrigerantModelType();
            BindRefrigerantModel();
        }

        /// <summary>
        /// 加载冷媒型号限制表
        /// </summary>
        private void BindRefrigerantModel()
        {
            DataTable Table = RefrigerantModelHelper.GetData();
            // A null result leaves the grid with whatever table it had before.
            if (Table != null)
            {
                dgvHotWater.DataSource = Table;
            }
        }
        /// <summary>
        /// 加载限制类型
        /// </summary>
        private void BindRefrigerantModelType()
        {
            // The combo column's cells store the "Val" column and show the "Description" column of
            // the table the helper builds from the enum.
            DataTable Table = Utiltity.EnumToDataTable(typeof(RefrigerantModelType), "Key", "Val");
            RefrigerantModelType.DataSource = Table;
            RefrigerantModelType.ValueMember = "Val";
            RefrigerantModelType.DisplayMember = "Description";
        }
        private void BindCalculateParameter()
        {
            try
            {
                DataTable dt = CalculateParameterHelper.GetAll();
                // Clone copies only the schema, so newTable starts empty and receives just the
                // filtered rows.
                DataTable newTable = dt.Clone();
                if (dt != null)
                {
                    // With Type "2" the filter is "ParaType=2", keeping only rows whose ParaType
                    // equals 2.
                    DataRow[] dataRows = dt.Select(string.Format("ParaType={0}", Type));
                    foreach (DataRow row in dataRows)
                    {
                        // ImportRow copies values and RowState, so the edits made afterwards are
                        // what kbOK_Click finds through GetChanges.
                        newTable.ImportRow(row);
                    }
                    this.dgvCalculateParameter.DataSource = newTable;
                }
            }
            catch (Exception)
            {
            }
        }

        #region 下拉框绑定
        /// <summary>
        /// 类型
        /// </summary>
        private void BindType()
        {
            try
            {
                //清除DataSource ,否则SelectedValue会溢出
                ParaType.DataSource = null;
                // Members are set while the data source is null; cells then store Key and show the
                // Value text.
                ParaType.DisplayMember = "Value";
                ParaType.ValueMember = "Key";
                // The same table feeds cmbCac, so each parameter row can name any method listed
                // there.
                DataTable dt = GetStatus(typeof(CalculateParameter));
                if (dt != null)
                {
                    ParaType.DataSource = dt;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 计算方法
        /// </summary>
        private void BindCac()
        {
            try
            {
                cmbCac.DisplayMember = "Value";
                cmbCac.ValueMember = "Key";

                DataTable dt = GetStatus(typeof(CalculateParameter));
                if (dt != null)
                {
                    // Binding a non-empty list to the combo selects an entry and raises
                    // cmbCac_SelectedIndexChanged.
                    cmbCac.DataSource = dt;
                    cmbCac.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the visible tab is saved; edits on the other tab stay pending in its table
                // until that tab is shown and OK is pressed again.
                if (kryptonNavigator1.SelectedIndex == 0)
                {
                    DataTable eqpList = dgvCalculateParameter.DataSource as DataTable;
                    // GetChanges returns null when nothing was edited, which leads to closing the
                    // form instead of saving.
                    DataTable realChanges = eqpList.GetChanges();
                    if (realChanges != null)
                    {
                        // The success message is shown only when every changed row was saved.
                        bool bl = true;
                        foreach (DataRow dr in realChanges.Rows)
                        {
                            // Reading the Current version of a Deleted row throws, so every field
                            // of such a row is read from Original.
                            DataRowVersion ver = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                            string Value = dr["ParaValue", ver].ToString();
                            // New rows are always stored with "-" as the other value, whatever the
                            // hidden OtherParaValue column holds.
                            string OtherValue = "-";
                            string ParaRangeMin = dr["ParaRangeMin", ver].ToString();
                            string ParaRangeMax = dr["ParaRangeMax", ver].ToString();
                            string OtherMin = dr["OtherMin", ver].ToString();
                            string OtherMax = dr["OtherMax", ver].ToString();
                            string CalculateValue = dr["CalculateValue", ver].ToString();
                            string ParaType=dr["ParaType", ver].ToString();
                            //新增
                            if (dr.RowState == DataRowState.Added)
                            {
                                // Added rows are passed as separate strings, while modified rows
                                // are passed whole to Update.
                                bl &= CalculateParameterHelper.Add(Value, OtherValue, ParaRangeMin, ParaRangeMax, OtherMin, OtherMax, ParaType, CalculateValue);
                            }
                            //修改
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                bl &= CalculateParameterHelper.Update(dr);
                            }
                            //删除
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                // Deleted rows give their ID through the original row version.
                                int ID = Utiltity.ConvertInt(dr["ID", ver].ToString());
                                bl &= CalculateParameterHelper.Delete(ID);
                            }
                        }
                        //保存
                        if (bl)
                        {
                            // The form stays open after a save; it only closes when OK finds no
                            // changes.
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
                else if (kryptonNavigator1.SelectedIndex == 1)
                {
                    DataTable eqpList = dgvHotWater.DataSource as DataTable;
                    DataTable realChanges = eqpList.GetChanges();
                    // ProductTable is only a factory for typed rows handed to Add; the new rows
                    // are never added to it.
                    AlteVan.db5DataSet.RefrigerantModelDataTable ProductTable = new AlteVan.db5DataSet.RefrigerantModelDataTable();
                    if (realChanges != null)
                    {
                        bool bl = true;
                        foreach (DataRow dr in realChanges.Rows)
                        {
                            //新增
                            if (dr.RowState == DataRowState.Added)
                            {
                                AlteVan.db5DataSet.RefrigerantModelRow productRow = ProductTable.NewRefrigerantModelRow();
                                // The model text is trimmed and the category converted to int
                                // before insertion.
                                productRow.OdusModel =dr["OdusModel"].ToString().Trim();
                                productRow.Type = Utiltity.ConvertInt(dr["Type"]);
                                bl &= RefrigerantModelHelper.Add(productRow);
                            }
                            //修改
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                bl &= RefrigerantModelHelper.Update(dr);
                            }
                            //删除
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                int ID = Utiltity.ConvertInt(dr["ID", DataRowVersion.Original].ToString());
                                bl &= RefrigerantModelHelper.Delete(ID);
                            }
                        }
                        //保存
                        if (bl)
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
            }
            catch (Exception ex)
            {
                // Any exception shows a message, logs the trace and returns before the reload, so
                // the user's pending edits stay in the grid.
                MessageBox.Show(Localization.GetShonMsg("1032"));
                Logger.WriteSystemlog("frmCalculaterParameter-OK 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
                return;
            }
            // The grid of the page that was saved is reloaded, so no pending changes remain.
            if (kryptonNavigator1.SelectedIndex == 1)
            {
                BindRefrigerantModel();
            }
            else
            {
                BindCalculateParameter();
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // When the form is shown modally, setting DialogResult closes it and discards unsaved
            // edits.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Any answer other than OK ends the method without deleting.
                DialogResult dialogResult = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                bool bl = false;
                if (dialogResult == DialogResult.OK)
                {
                    
                    if (kryptonNavigator1.SelectedIndex == 0)
                    {
                        // Each string from SelectedVales is converted to an int and used as the
                        // row ID to delete.
                        List<string> listSelVale = dgvCalculateParameter.SelectedVales;
                        if (listSelVale.Count == 0)
                        {
                            MessageBox.Show(Localization.GetShonMsg("1099"));
                            return;
                        }
                        foreach (var val in listSelVale)
                        {
                            string ID = val;
                            int Rid = Utiltity.ConvertInt(ID);
                            // Each ID is deleted on its own, with no transaction, and only the
                            // result of the last deletion decides the message.
                            if (CalculateParameterHelper.Delete(Rid))
                            {
                                bl = true;
                            }
                            else
                            {
                                bl = false;
                            }
                        }
                        if (bl)
                        {
                            MessageBox.Show(Localization.GetShonMsg("1030"));
                        }
                        else
                        {
                            MessageBox.Show(Localization.GetShonMsg("1031"));
                        }
                        // Deletions go straight to the store; this reload replaces the grid's
                        // table, which also drops any unsaved edits on this tab.
                        BindCalculateParameter();
                    }
                    else if (kryptonNavigator1.SelectedIndex == 1)
                    {
                        List<string> listSelVale = dgvHotWater.SelectedVales;
                        if (listSelVale.Count == 0)
                        {
                            MessageBox.Show(Localization.GetShonMsg("1099"));
                            return;
                        }
                        if (dialogResult == DialogResult.OK)
                        {
                            foreach (var val in listSelVale)
                            {
                                string ID = val;
                                int Rid = Utiltity.ConvertInt(ID);
                                // As on the first tab, only the result of the last deletion
                                // decides which message is shown.
                                if (RefrigerantModelHelper.Delete(Rid))
                                {
                                    bl = true;
                                }
                                else
                                {
                                    bl = false;
                                }
                            }
                            if (bl)
                            {
                                MessageBox.Show(Localization.GetShonMsg("1030"));
                            }
                            else
                            {
                                MessageBox.Show(Localization.GetShonMsg("1031"));
                            }
                            // Reloading drops unsaved edits on this tab, as on the first tab.
                            BindRefrigerantModel();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取状态
        /// </summary>
        public static DataTable GetStatus(Type type)
        {
            // Builds a bindable table: Value holds a field's Description attribute text or,
            // lacking one, its name, and Key holds the field's integer value as text.
            DataTable dt = new DataTable();
            dt.Columns.Add("Value");
            dt.Columns.Add("Key", typeof(string));
            try
            {
                List<string[]> list = new List<string[]>();
                var fields = type.GetFields();
                // The loop starts at 1, so the first field returned by GetFields is never listed.
                for (int i = 1; i < fields.Length; i++)
                {
                    string[] strings = new string[3];
                    var f = fields[i];
                    // A field named A with value 3 and Description "X" gives a row with Value "X"
                    // and Key "3".
                    strings[1] = ((int)Enum.Parse(type, f.Name)).ToString();
                    strings[2] = f.Name;
                    object[] objArr = f.GetCustomAttributes(typeof(DescriptionAttribute), false);
                    if ((objArr == null) || (objArr.Length == 0))
                        strings[0] = f.Name;
                    else
                    {
                        DescriptionAttribute da = (DescriptionAttribute)objArr[0];
                        strings[0] = da.Description;
                    }
                    DataRow r = dt.NewRow();
                    r["Key"] = Utiltity.ConvertInt(strings[1]);
                    r["Value"] = strings[0];
                    dt.Rows.Add(r);
                }
            }
            catch (Exception)
            {
                // Any failure, such as a field name that Enum.Parse rejects, yields null, which
                // both callers check before binding.
                return null;
            }
            return dt;
        }

        private void cmbCac_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The -1 check skips the event while the list has no selection.
            if (cmbCac.SelectedIndex > -1)
            {
                // SelectedValue is the Key text, so Type becomes for example "2"; the reload
                // replaces the grid's table and drops unsaved edits made under the previous
                // method.
                this.Type = cmbCac.SelectedValue.ToString();
                BindCalculateParameter();
            }
        }
        private void dgvCalculateParameter_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control, so removing before adding keeps exactly one
            // handler attached however often editing starts.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Indexes follow the designer's column order: 6 and 7 are OtherMin and OtherMax, which
            // accept only digits, minus and backspace.
            if ((dgvCalculateParameter.CurrentCell.ColumnIndex == 6) || (dgvCalculateParameter.CurrentCell.ColumnIndex == 7))
            {
                if (e.KeyChar != '\b' && !Char.IsDigit(e.KeyChar) && e.KeyChar != '-')//注意顺序，&&的优先级高于||
                {
                    // Marking the key handled stops the typed character from reaching the cell.
                    e.Handled = true;
                }
            }
            else if ((dgvCalculateParameter.CurrentCell.ColumnIndex == 2)||(dgvCalculateParameter.CurrentCell.ColumnIndex==4) || (dgvCalculateParameter.CurrentCell.ColumnIndex == 5)|| (dgvCalculateParameter.CurrentCell.ColumnIndex == 8))
            {
                // Columns 2, 4, 5 and 8 (ParaValue, both range bounds and CalculateValue) also
                // accept '.' and ','; other columns, such as the ParaType combo at index 1, are
                // not filtered.
                if (e.KeyChar != '\b' && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',' && e.KeyChar != '-')//注意顺序，&&的优先级高于||
                {
                    e.Handled = true;
                }
            }
        }
    }
}
