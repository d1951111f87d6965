/*
 * Edits the parameter settings table for one machine type and one unit system (metric or
 * imperial), working on a filtered copy of the rows from AttibuteSetingHelper. Choosing a type in
 * cmb_Type loads a sample row for that type, whose table's column names fill the parameter-name
 * dropdown, and then reloads the grid. Toggling the metric radio rebuilds both the same way. OK
 * sends each pending added, modified or deleted grid row to the helper, while the Delete button
 * removes the selected IDs at once; each reloads the grid after a success. _iType and the four
 * sample-row fields are shared state, set by the type selection and read by the binding methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;
using AlteVan;

namespace VALVAFEN.Forms
{
    public partial class FrmODACEdit : MyForm
    {
        public FrmODACEdit()
        {
            InitializeComponent();
            BindTransCmb();
            bindTypeComBox();
        }

        #region 界面初始化显示
        // 绑定列表数据
        private void BindList()
        {
            // Loads the whole settings table and clones its schema, so that only rows for the
            // current type and unit system go into the grid.
            DataTable dt = AttibuteSetingHelper.GetData();
            DataTable dtnew = dt.Clone();
            bool isMetric = rbtMetric.Checked ? true : false;

            try
            {
                if (dt != null)
                {
                    // Filters and sorts by SortNumber. A bool formats as True or False, so with
                    // _iType 1 and metric checked the filter is "Type = 1 AND IsMetric = 'True'".
                    foreach (DataRow dr in dt.Select(String.Format("Type = {0} AND IsMetric = '{1}'", _iType, isMetric), "SortNumber"))
                    {
                        // ImportRow keeps each row's state, so rows that arrive unchanged are not
                        // counted as changes by kbOK_Click.
                        dtnew.ImportRow(dr);
                    }   
                }

                // Replacing the DataSource drops any grid edits that were not yet saved.
                dgvParams.DataSource = dtnew;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // 绑定下拉列表
        private void bindComBox(int type)
        {
            try
            {
                // Builds a one-column table of candidate parameter names from the columns of the
                // sample row stored for the type.
                DataTable dt = new DataTable();

                dt.Columns.Add(new DataColumn("colName"));
                DataColumnCollection dc = null;

                // Types 0 and 2 share the IDUS sample row, and types 4 and 5 share the generator
                // row. These fields must be set by cmb_Type_SelectedIndexChanged before this runs.
                if (type == 0 || type == 2)
                {
                    dc = _rowidusAttribute.Table.Columns;
                }
                else if (type == 1)
                {
                    dc = _rowodusAttribute.Table.Columns;
                }
                else if (type == 3)
                {
                    dc = _rowHW_WTankAttribute.Table.Columns;
                }
                else if (type == 4 || type == 5)
                {
                    dc = _rowHW_GtorAttribute.Table.Columns;
                }

                // For types 0 to 2, the names are split by unit system using the "_IM" suffix.
                // Metric keeps names without the suffix, imperial keeps only names with it, and
                // names shorter than three characters appear in both. For example, Power and
                // Power_IM give Power under metric and Power_IM under imperial, while a column
                // named ID shows in both.
                if (type != 3 && type != 4 && type != 5)
                {
                    foreach (DataColumn d in dc)
                    {
                        DataRow dr = dt.NewRow();
                        if (rbtMetric.Checked)
                        {
                            if (d.ColumnName.Length < 3)
                            {
                                dr["colName"] = d.ColumnName;
                                dt.Rows.Add(dr);
                            }
                            else
                            {
                                string sub = d.ColumnName.Substring(d.ColumnName.Length - 3);
                                if (sub == "_IM")
                                {
                                    continue;
                                }
                                else
                                {
                                    dr["colName"] = d.ColumnName;
                                    dt.Rows.Add(dr);
                                }
                            }
                        }
                        else
                        {
                            
                            if (d.ColumnName.Length < 3)
                            {
                                dr["colName"] = d.ColumnName;
                                dt.Rows.Add(dr);
                            }
                            else
                            {
                                string sub = d.ColumnName.Substring(d.ColumnName.Length - 3);
                                if (sub == "_IM")
                                {
                                    dr["colName"] = d.ColumnName;
                                    dt.Rows.Add(dr);
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Water tank and generator types list every column, whatever the unit system.
                    foreach (DataColumn d in dc)
                    {
                        DataRow dr = dt.NewRow();
                        dr["colName"] = d.ColumnName;
                        dt.Rows.Add(dr);
                    }
                }

                // Clearing the source first lets the member names be set before the new table is
                // bound.
                cmbColName.DataSource = null;
                cmbColName.ValueMember = "colName";
                cmbColName.DisplayMember = "colName";
                cmbColName.DataSource = dt;
            }
            catch (Exception ex)
            {
                // Errors are logged here and not rethrown.
                Logger.WriteSystemlog("frmODACEdit-bindComBox 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        //绑定单位类型下拉列表框
        private void BindTransCmb()
        {
            // Fills the unit-type column from the UnitCode enum. The blank row with Val 0 is
            // inserted first, so a TransType of 0 shows as an empty choice instead of a value
            // missing from the list.
            DataTable dt = Common.Utiltity.EnumToDataTable(typeof(GarsaLin.Common.UnitCode), "Key", "Val");
            DataRow dr = dt.NewRow();
            dr["Description"] = " ";
            dr["Val"] = 0;
            dt.Rows.InsertAt(dr, 0);
            cmbColTrans.DataSource = dt;
            cmbColTrans.ValueMember = "Val";
            cmbColTrans.DisplayMember = "Description";
        }

        //绑定机组类型下拉列表框
        private void bindTypeComBox()
        {
            // Lists the MachineType enum in cmb_Type. The selected Val becomes _iType.
            DataTable ct = Common.Utiltity.EnumToDataTable(typeof(Common.MachineType), "Key", "Val");
            cmb_Type.DataSource = null;
            cmb_Type.ValueMember = "Val";
            cmb_Type.DisplayMember = "Description";
            cmb_Type.DataSource = ct;
        }
        #endregion

        #region 列表新增，修改
        private void kbOK_Click(object sender, EventArgs e)
        {
            // GetChanges returns only added, modified and deleted rows, or null when nothing
            // changed; in that case the form just closes.
            DataTable dt = this.dgvParams.DataSource as DataTable;
            DataTable dtChange = dt.GetChanges();
            int rowNum = 0;
            try
            {
               
                if (dtChange != null)//只新增或修改行
                {
                    foreach (DataRow dr in dtChange.Rows)
                    {
                        // Deleted rows keep only their Original version, so reading the Default
                        // version of one would throw.
                        DataRowVersion ver = dr.RowState == System.Data.DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
                        string attriName = dr["AttributeName", ver].ToString(); //参数名
                        string attriZH = dr["AttributeZH", ver].ToString(); //参数中文名
                        string attriEN = dr["AttributeEN", ver].ToString();//参数English
                        int type = _iType; //机组类型
                        int sortNumber = Utiltity.ConvertInt(dr["SortNumber", ver].ToString()); //排序号数
                        int transType = Common.Utiltity.ConvertInt(dr["TransType", ver].ToString());//单位类型
                        string spliltString = dr["SplitString", ver].ToString();
                        bool isSucces = false;
                        // New rows take the currently selected type and unit system rather than
                        // any value in the row. Modified rows are passed whole, and deleted rows
                        // by ID.
                        if (dr.RowState == System.Data.DataRowState.Added)
                        {
                            //列新
                            isSucces = AttibuteSetingHelper.InsertName(attriName, attriZH, attriEN, type, rbtMetric.Checked, sortNumber, transType, spliltString);
                        }
                        else if (dr.RowState == System.Data.DataRowState.Modified)
                        {
                            //列修改
                            isSucces = AttibuteSetingHelper.updateName(dr);
                        }
                        else if (dr.RowState == System.Data.DataRowState.Deleted)
                        {
                            //列删除
                            int id = Common.Utiltity.ConvertInt(dr["ID", ver].ToString());
                            isSucces = AttibuteSetingHelper.deleteName(id);
                        }

                        // rowNum counts successes. Rows saved before an exception still count, so
                        // the grid is also reloaded after the failure message.
                        if (isSucces)
                        {
                            rowNum++;
                        }
                    }
                }
                else
                {
                    Close();
                }
            }
            catch
            {

                MessageBox.Show(Comm.Localization.GetShonMsg("1032"));//修改/新出失败
            }
            // Reloading replaces the grid table, so rows whose save failed lose their pending
            // edits.
            if (rowNum >0)
            {
                MessageBox.Show("保存成功！");
                BindList();
            }
            
        }

        #endregion

        #region

        //删除选中的参数记录
        private void krybntDelete_Click(object sender, EventArgs e)
        {
            DialogResult btnresult = MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1098"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (btnresult == DialogResult.OK)
            {
                try
                {
                    // Each selected value is converted to an int ID and deleted in the store at
                    // once, separately from the changes the OK button saves.
                    List<string> list = dgvParams.SelectedVales;
                    if (list.Count == 0)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1099"));
                        return;
                    }

                    bool isSucces = false;
                    foreach (var item in list)
                    {
                        int id = Common.Utiltity.ConvertInt(item);
                        var test = AlteVan.AttibuteSetingHelper.deleteName(id);
                        if (test)
                        {
                            isSucces = true;
                        }
                        else
                        {
                            isSucces = false;
                        }
                    }

                    if (isSucces)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030")); //删除记录成功
                        // This reload also discards any grid edits that were not saved.
                        BindList();
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));//删除记录失败
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion

        #region
        //机组类型选择事件
        private void cmb_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen type, then loads one sample row for it so bindComBox can read its
            // table's columns. Types outside 0 to 5 load nothing.
            _iType = Utiltity.ConvertInt(cmb_Type.SelectedValue.ToString());
            switch (_iType)
            {
                case 0:
                    _rowidusAttribute = IDUSHelper.GetFirstRow();
                    break;
                case 1:
                    _rowodusAttribute = ODUSHelper.GetFirstRow();
                    break;
                case 2:
                    _rowidusAttribute = IDUSHelper.GetFirstRow();
                    break;
                case 3:
                    _rowHW_WTankAttribute = HW_WaterTankHelper.GetFirstRow();
                    break;
                case 4:
                    _rowHW_GtorAttribute = HW_GeneratorHelper.GetFirstRow();
                    break;
                case 5:
                    _rowHW_GtorAttribute = HW_GeneratorHelper.GetFirstRow();
                    break;

                default:
                    break;
            }


            // The name list is bound before the rows, so that AttributeName values can match
            // dropdown entries.
            bindComBox(_iType);
            BindList();
            
        }

        #endregion

        #region 数据校验

        private void dgvParams_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //移除事件，以防止重复添加事件
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            //添加事件
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }

        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Column index 8 is colSort (SortNumber) in the designer's column order. Every other
            // column accepts any key, because this handler is attached to every editing control.
            // Char code 8 is backspace.
            int index = dgvParams.CurrentCell.ColumnIndex;
            //只允许输入数字和退格键
            if (index == 8)
            {
                if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// An empty handler stops the grid from showing its default error dialog, for example when
        /// a cell value is not among a combo column's items.
        /// </summary>
        private void dgvParams_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #endregion

        #region 公制英制切换事件
        /// <summary>
        /// 公英制切换其数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtMetric_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires when rbtMetric is checked or unchecked, so switching to
            // imperial also reaches here. Both the name list and the rows are rebuilt for the new
            // unit system.
            bindComBox(_iType);
            BindList();
        }
        #endregion

        #region  成员 setting
        //机组类型编号
        private int _iType = 0;

        /// <summary>
        /// Sample rows used only for their Table.Columns, one field per group of types, filled by
        /// cmb_Type_SelectedIndexChanged.
        /// </summary>
        private DataRow _rowodusAttribute = null;

        private DataRow _rowidusAttribute = null;

        private DataRow _rowHW_WTankAttribute = null;

        private DataRow _rowHW_GtorAttribute = null;
        #endregion


    }
}
