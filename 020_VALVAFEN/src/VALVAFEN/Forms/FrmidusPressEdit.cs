/*
 * Shows and saves the static-pressure order rows of indoor unit models for one region and one type
 * at a time. BindDgv joins the per-model item records with the main order records that match the
 * current radio button and combo box selection, and builds a DataTable for the grid. After the
 * user edits, saveData sends only the changed rows back: new rows go through add and edited rows
 * through Updata. Deletion runs separately through ReMove. Each save, delete or filter change
 * rebuilds the grid from the helpers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.ControlEx;
using VALVAFEN.UIUtil;
using AlteVan;

namespace VALVAFEN.Forms
{
    public partial class FrmidusPressEdit : MyForm
    {
        public FrmidusPressEdit()
        {
            InitializeComponent();
            // Any DataError handler stops the grid from showing its default error dialog, so bad
            // cell values are silently ignored.
            dvgparts.DataError += new DataGridViewDataErrorEventHandler(delegate { });
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindDgv()
        {
            try
            {
                // The first radio button gives region 1 and the second gives region 2; add and
                // saveData use the same mapping.
                int region = rbtArea1.Checked ? 1 : 2;
                int type = VALVAFEN.Common.Utiltity.ConvertInt(cmbType.SelectedValue);
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("ID"));
                dt.Columns.Add(new DataColumn("IdusPressureId"));
                dt.Columns.Add(new DataColumn("DisPlay"));
                dt.Columns.Add(new DataColumn("SubSerial"));
                dt.Columns.Add(new DataColumn("Model"));
                dt.Columns.Add(new DataColumn("DefaultPressure"));
                dt.Columns.Add(new DataColumn("Pressure_Optional"));
                dt.Columns.Add(new DataColumn("CapacityMin"));
                dt.Columns.Add(new DataColumn("CapacityMax"));
                dt.Columns.Add(new DataColumn("Desctiption"));
                bool iscn = true;
                if (LocalSetting.SettingPar.Language != "lang-zh")
                {
                    iscn = false;
                }
                // Only main records for this region and type are fetched. Items whose
                // IdusPressureId matches none of them are skipped in the loop below, which is how
                // the filter reaches the item rows.
                var iduspressure = IdusPressureHelper.GetIdusPressureDataTable(region, type).ToList();
                if (iduspressure.Count > 0)
                {
                    var itemData = (IdusPressureHelper.GetIdusPressureItem()).ToList();
                    var indoorserial = IndoorSerialManager.GetIndoorSerial().ToList();

                    foreach (var item in itemData)
                    {
                        var idr = iduspressure.Find(p => p.ID == item.IdusPressureId);
                        if (idr == null)
                        {
                            continue;
                        }
                        // Each grid row mixes both sources: the order value (DisPlay) and the
                        // series come from the main record, and the model, pressure and capacity
                        // fields come from the item.
                        DataRow r = dt.NewRow();
                        r["ID"] = item.ID;
                        r["IdusPressureId"] = item.IdusPressureId;
                        r["DisPlay"] = idr.DisPlay;
                        string i = "";
                        if (iscn)
                        {
                            var IDTemp = idr.IndoorSerialId;
                            // The series name comes from the same language as the combo column's
                            // DisplayMember in BindingComBox, so the cell text matches an entry in
                            // the drop-down. If no series has this id, Find returns null, the
                            // property access throws, and the catch below logs and rethrows.
                            i = indoorserial.Find(p => p.ID == IDTemp).SubSerial;
                        }
                        else
                        {
                            i = indoorserial.Find(p => p.ID == idr.IndoorSerialId).SubSerialEN;
                        }
                        r["SubSerial"] = i;
                        r["Model"] = item.Model;
                        r["DefaultPressure"] = item.DefaultPressure;
                        r["Pressure_Optional"] = item.Pressure_Optional;
                        r["CapacityMin"] = item.CapacityMin;
                        r["CapacityMax"] = item.CapacityMax;
                        // The remarks column always starts empty here, whatever the stored item
                        // holds.
                        r["Desctiption"] = string.Empty;


                        dt.Rows.Add(r);
                    }

                }
                // Clearing DataSource first makes the grid rebind even when the previous source
                // was a table of the same shape.
                dvgparts.DataSource = null;
                dvgparts.DataSource = dt;
                // Marks every loaded row as Unchanged, so dt.GetChanges in saveData later returns
                // only the rows the user added or edited.
                dt.AcceptChanges();
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("frmidusPressEdit-BindDgv 方法有异常：" + ex.Message + System.Environment.NewLine + ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Fills the series drop-down column with the indoor series list, showing the Chinese or
        /// English name depending on the language setting. It must run before BindDgv so cell
        /// values have matching items.
        /// </summary>
        private void BindingComBox()
        {
            var dt = AlteVan.IndoorSerialManager.GetIndoorSerial();
            if (dt != null)
            {
                Colserias.DataSource = null;
                if (LocalSetting.SettingPar.Language == "lang-zh")
                {
                    Colserias.DisplayMember = "SubSerial";
                }
                else
                {
                    Colserias.DisplayMember = "SubSerialEN";
                }
                Colserias.DataSource = dt;
            }
        }

        private void dvgparts_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="DisPlay"></param>
        /// <param name="Indoorid"></param>
        /// <param name="Model"></param>
        /// <param name="DefaultPressure"></param>
        /// <param name="Pressure_Optional"></param>
        /// <param name="CapacityMin"></param>
        /// <param name="CapacityMax"></param>
        /// <param name="Desctiption"></param>
        /// <param name="area">北美或亚洲区域  1-亚洲 2-北美</param>
        /// <param name="type">类型 1.商用热泵室内机 2.商用热回收室内机 3.COOL ONLY室内机</param>
        /// <returns></returns>
        private bool add(int DisPlay, int Indoorid, string Model, string DefaultPressure, string Pressure_Optional, int CapacityMin, int CapacityMax, string Desctiption, int area, int type)
        {
            // 根据idus 型号与静压高低顺序确认是否
            if (Indoorid == 0)
            {
                return false;
            }
            // The main record is keyed by order value, series, region and type. If none exists (id
            // 0), one is created with an empty description, and the new item is attached to the
            // found or created id.
            int id = IdusPressureHelper.GetIDbyindoorid(DisPlay, Indoorid, area, type);
            if (id == 0)
            {
                id = IdusPressureHelper.AddDataToMain(DisPlay, Indoorid, string.Empty, area, type);
                if (id == 0)
                {
                    return false;
                }
            }

            bool b = IdusPressureHelper.AddIdusPressureItem(id, Model, DefaultPressure, Pressure_Optional, CapacityMin, CapacityMax, Desctiption);

            return b;
        }

        private bool ReMove(int id)
        {
            var idf = IdusPressureHelper.GetIdusPressureItem().ToList();
            var isp = IdusPressureHelper.GetAllData().ToList();
            // Resolves the item's main record before deleting. An id with no item makes Find
            // return null and throws, which reaches the caller's catch.
            int iduspressid = idf.Find(p => p.ID == id).IdusPressureId;
            int iddf = isp.Find(p => p.ID == iduspressid).ID;

            if (IdusPressureHelper.deleteIdusPressureItem(id))
            {
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Returns true only when both the main record update (order and series) and the item
        /// update succeed. Both calls run before either result is checked, so the item update
        /// happens even if the main update failed.
        /// </summary>
        private bool Updata(int ID, int IdusPressureId, int DisPlay, int Indoorid, string Model, string DefaultPressure, string Pressure_Optional, int CapacityMin, int CapacityMax, string Desctiption)
        {
            if (Indoorid == 0)
            {
                return false;
            }
            try
            {

                bool b = IdusPressureHelper.updatePressure(DisPlay, Indoorid, IdusPressureId);
                bool c = IdusPressureHelper.updateIdusPressureItem(ID, IdusPressureId, Model, DefaultPressure, Pressure_Optional, CapacityMin, CapacityMax, Desctiption);

                if (b)
                {
                    if (c)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private int GetindoorID(string SubSerial)
        {
            try
            {
                var indoorser = IndoorSerialManager.GetIndoorSerial().ToList();
                // Matches either the Chinese or the English series name, so a cell value from
                // either language resolves to an id. When nothing matches, Find returns null, the
                // access throws, and the catch returns 0; add and Updata treat 0 as failure.
                int id = indoorser.Find(p => p.SubSerial == SubSerial || p.SubSerialEN == SubSerial).ID;
                return id;
            }
            catch (Exception)
            {
                return 0;

            }
        }

        private void BindType()
        {

            // The combo box value is the enum's "Val" column, which BindDgv and saveData convert
            // to the type number.
            DataTable dt = VALVAFEN.Common.Utiltity.EnumToDataTable(typeof(VALVAFEN.Common.NewWindType), "Key", "Val");
            cmbType.DataSource = null;
            cmbType.ValueMember = "Val";

            cmbType.DisplayMember = "Description";
            cmbType.DataSource = dt;
        }

        private bool saveData()
        {
            DataTable dt = dvgparts.DataSource as DataTable;
            // GetChanges returns null when no row was added or edited, and in that case the form
            // just closes.
            DataTable dt2 = dt.GetChanges();
            int count = 0;

            try
            {
                if (dt2 != null)
                {
                    foreach (DataRow dr in dt2.Rows)
                    {
                        int ID = VALVAFEN.Common.Utiltity.ConvertInt(dr["ID"].ToString());
                        string IdusPressureId = dr["IdusPressureId"].ToString();
                        int idpid = VALVAFEN.Common.Utiltity.ConvertInt(dr["IdusPressureId"].ToString());
                        int DisPlay = VALVAFEN.Common.Utiltity.ConvertInt(dr["DisPlay"].ToString());
                        string Model = dr["Model"].ToString();
                        int IndoorSerialNumber = GetindoorID(dr["SubSerial"].ToString());
                        string DefaultPressure = dr["DefaultPressure"].ToString();
                        string Pressure_Optional = dr["Pressure_Optional"].ToString();
                        int CapacityMin = VALVAFEN.Common.Utiltity.ConvertInt(dr["CapacityMin"]);
                        int CapacityMax = VALVAFEN.Common.Utiltity.ConvertInt(dr["CapacityMax"]);
                        string Desctiption = dr["Desctiption"].ToString();
                        // Type and region are taken from the controls at save time, so new rows
                        // are stored under whatever filter is currently selected.
                        int type = VALVAFEN.Common.Utiltity.ConvertInt(cmbType.SelectedValue);
                        int area = rbtArea1.Checked ? 1 : 2;
                        // Deleted rows are not handled here; removal only happens through
                        // btndelete_Click.
                        if (dr.RowState == DataRowState.Added)
                        {
                            if (!add(DisPlay, IndoorSerialNumber, Model, DefaultPressure, Pressure_Optional, CapacityMin, CapacityMax, Desctiption, area, type))
                            {

                                // Counts failed rows, so a single failure makes the final message
                                // report failure while the other rows stay saved.
                                count++;
                            }

                        }
                        if (dr.RowState == DataRowState.Modified)
                        {
                            if (!Updata(ID, idpid, DisPlay, IndoorSerialNumber, Model, DefaultPressure, Pressure_Optional, CapacityMin, CapacityMax, Desctiption))
                            {
                                count++;
                            }

                        }
                    }
                    if (count == 0)
                    {
                        MessageBox.Show("保存成功！");
                    }
                    else
                    {
                        MessageBox.Show("保存失败");
                    }
                }
                else
                {
                    Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Returns true on every path that does not throw.
            return true;

        }

        private void kbOK_Click(object sender, EventArgs e)
        {

            saveData();
            // Rebinding reloads from the helpers and calls AcceptChanges, so after this any
            // unsaved edits are discarded.
            BindDgv();

        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            try
            {

                // The selected values are key cells of the grid. The grid's KeyFieldName is ColID,
                // the item ID, which is what ReMove expects.
                var selectvalues = this.dvgparts.SelectedVales;

                if (selectvalues.Count == 0)
                {

                    MessageBox.Show(Localization.GetShonMsg("1099"));
                    return;
                }

                DialogResult result = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);


                bool isok = false;

                if (result == DialogResult.OK)
                {
                    // isok is overwritten on each pass, so the message shown reflects only the
                    // result for the last selected id.
                    foreach (string val in selectvalues)
                    {
                        int id = VALVAFEN.Common.Utiltity.ConvertInt(val);
                        if (ReMove(id))
                        {
                            isok = true;
                        }
                        else
                        {
                            isok = false;
                        }

                    }


                    if (isok)
                    {
                        MessageBox.Show(Localization.GetShonMsg("1030"));

                        BindDgv();
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("1031"));
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void FrmidusPressEdit_Load(object sender, EventArgs e)
        {
            BindType();
            BindingComBox();
            // BindType and BindingComBox run first so that cmbType.SelectedValue and the series
            // drop-down items exist before the grid is filled.
            BindDgv();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDgv();
        }

        private void rbtArea1_CheckedChanged(object sender, EventArgs e)
        {
            BindDgv();
        }

        private void dvgparts_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing controls, so removing the handler before adding it keeps
            // it attached once rather than once per edit.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }

        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Column indexes follow the grid's column collection order, not the on-screen order: 3
            // is the order column, and 5, 7 and 8 are default pressure, minimum capacity and
            // maximum capacity. Char 8 is backspace.
            if (dvgparts.CurrentCell.ColumnIndex == 3)//如果这列允许输入数字和负号和小数点以外的其他字符，则屏蔽之
            {

                if (e.KeyChar != (char)8 && !Char.IsDigit(e.KeyChar))
                    e.Handled = true;
            }
            else if (dvgparts.CurrentCell.ColumnIndex == 5 || dvgparts.CurrentCell.ColumnIndex == 7 || dvgparts.CurrentCell.ColumnIndex == 8)
            {
                // Only these three columns also accept '.' and '-'. The series combo column (2)
                // and the other text columns are not filtered.
                if (e.KeyChar != (char)8 && !Char.IsDigit(e.KeyChar) && e.KeyChar != ('.') && e.KeyChar != ('-'))//如果输入的不是退格建和数字和负号和小数点
                    e.Handled = true;//则该字符不显示在文本框中

            }
        }
    }
}
