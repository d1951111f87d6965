/*
 * Edits the floor heating load table in a grid and writes changes back through
 * AlteVan.FloorHearLoadHelper. On load the grid is filled from the helper's DataTable, and the two
 * combo box columns get their room and building type lists, with display text chosen by the
 * language setting. OK walks the table's pending changes and calls Add, Update or Delete for each
 * row by its state, then reloads. Delete removes the checked rows straight through the helper and
 * reloads as well. Key filtering and cell validation keep the capacity columns numeric while
 * editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GarsaLin.Forms
{
    public partial class FrmFloorHeatingLoad : VALVAFEN.UIUtil.MyForm
    {

        public FrmFloorHeatingLoad()
        {
            InitializeComponent();
            // Only the designer columns are shown; their DataPropertyName values tie them to the
            // table's fields instead of generated columns.
            dgvFloorHeatLoad.AutoGenerateColumns = false;
            // An empty handler stops the grid from showing its default error dialog, for example
            // when a value in a combo box column has no match in that column's list.
            dgvFloorHeatLoad.DataError += (sender, e) =>
                {
                };
        }

        private void Bind()
        {
            try
            {
                DataTable dataTable = AlteVan.FloorHearLoadHelper.GetTable();
                // A null table leaves the current DataSource in place, and any exception from the
                // helper is swallowed, so a failed load keeps the grid as it was.
                if (dataTable != null)
                {
                    // Reassigning the source replaces the whole table, which also drops every
                    // pending RowState flag from the old one.
                    dgvFloorHeatLoad.DataSource = dataTable;
                }

            }
            catch (Exception)
            {

            }
        }

        private void BindRoom()
        {
            // Any language other than "lang-en" falls back to the Chinese field for the display
            // text.
            string sMember = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en".ToString() ? "Type_English" : "Type_Chinese";
            List<AlteVan.db5DataSet.RoomRow> listRoom = new List<AlteVan.db5DataSet.RoomRow>();
            //存储
            listRoom = AlteVan.RoomHelper.GetRoomList(1);
            listRoom = VALVAFEN.Comm.Localization.RefreshInfo_Room(listRoom);
            RoomId.DisplayMember = sMember;
            // Values in the table's RoomID field are matched against each list item's RoomId to
            // pick the text shown in the cell.
            RoomId.ValueMember = "RoomId";
            // A null list leaves the column without a data source.
            if (listRoom != null)
            {
                RoomId.DataSource = listRoom;
            }
        }

        private void BindBuiding()
        {
            string sMember = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en".ToString() ? "BuildingType_En" : "BuildingType_Ch";
            BuildingTypeID.DisplayMember = sMember;
            BuildingTypeID.ValueMember = "BuildingType_ID";
            List<AlteVan.db5DataSet.BuildingTypeRow> listBuinding = AlteVan.BuildingTypeHelper.GetRoomList(1);

            if (listBuinding != null)
            {
                BuildingTypeID.DataSource = listBuinding;
            }
        }

        private void FrmFloorHeatingLoad_Load(object sender, EventArgs e)
        {
            Bind();
            BindRoom();
            BindBuiding();
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtnew;
                DataTable dt = dgvFloorHeatLoad.DataSource as DataTable;
                // GetChanges returns only added, modified and deleted rows, or null when nothing
                // changed. If the grid's source is not a DataTable, dt is null, this call throws
                // and the catch block reports it.
                dtnew = dt.GetChanges();
                if (dtnew != null)
                {
                    bool bOK = true;
                    //遍历新增的数据
                    foreach (DataRow dr in dtnew.Rows)
                    {
                        // A deleted row has no Current version, so reading its fields that way
                        // would throw; Original holds the values it had when loaded.
                        DataRowVersion version = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                        int RoomId = VALVAFEN.Common.Utiltity.ConvertInt(dr["RoomId", version].ToString());
                        int BuildingTypeID = VALVAFEN.Common.Utiltity.ConvertInt(dr["BuildingTypeId", version].ToString());
                        double Capacity = VALVAFEN.Common.Utiltity.ConvertDouble(dr["Capacity", version].ToString());
                        string Descript = dr["Description", version].ToString();
                        double CapacityMin = VALVAFEN.Common.Utiltity.ConvertDouble(dr["CapacityMin", version].ToString());
                        double CapacityMax = VALVAFEN.Common.Utiltity.ConvertDouble(dr["CapacityMax", version].ToString());
                        // Added rows are always stored with Type 1; the hidden Type column's value
                        // is not read.
                        int Type = 1;

                        // bOK is ANDed with every helper result, so one failed row makes the final
                        // message the failure one while the remaining rows are still sent.
                        if (dr.RowState == DataRowState.Added)
                        {
                            //新增操作
                            bOK &= AlteVan.FloorHearLoadHelper.Add(RoomId, BuildingTypeID, Capacity, Descript, Type, CapacityMin, CapacityMax);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            //编辑操作
                            bOK &= AlteVan.FloorHearLoadHelper.Update(dr);
                        }
                        else if (dr.RowState == DataRowState.Deleted)
                        {
                            // Deleting needs only the key, which is also read from the original
                            // values.
                            int ID = VALVAFEN.Common.Utiltity.ConvertInt(dr["ID", version].ToString());
                            bOK &= AlteVan.FloorHearLoadHelper.Delete(ID);
                        }
                    }

                    if (bOK)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));
                    }

                }
                else
                {
                    // Nothing pending means nothing to save, so OK simply closes.
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1032"));
                VALVAFEN.Common.Logger.WriteSystemlog("frmFloorHeatingLoad-OK 方法有异常："
                    + ex.Message + Environment.NewLine + ex.StackTrace);
                // Returning here skips the reload, so the user's unsaved edits stay in the grid
                // for another try.
                return;
            }
            // Runs after both the success and the failure message; the fresh table has no change
            // flags, so the next OK only sees new edits.
            Bind();


        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it; pending grid
            // edits are not saved.
            this.DialogResult = DialogResult.Cancel;
        }

        //删除
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Each entry is a string that is parsed into an int ID below.
                List<string> ids = dgvFloorHeatLoad.SelectedVales;
                if (ids.Count == 0)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1099"));
                    return;
                }

                DialogResult drY = MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1098"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                bool bOK = false;
                if (drY == DialogResult.OK)
                {
                    //删除选中的行的数据
                    foreach (string id in ids)
                    {
                        int ID = VALVAFEN.Common.Utiltity.ConvertInt(id);
                        // Rows are deleted in the database one by one, not through the DataTable,
                        // so the reload below is what removes them from the grid.
                        if (AlteVan.FloorHearLoadHelper.Delete(ID))
                        {
                            bOK = true;
                        }
                        else
                        {
                            bOK = false;
                        }
                    }

                    if (bOK)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030"));
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));
                    }
                    Bind();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dgvFloorHeatLoad_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing control across cells, so removing the handler before
            // adding it keeps it from being attached more than once and running several times per
            // key.
            e.Control.KeyPress -= TextBoxDec_KeyPress;
            //将TextBox的KeyPress事件与TextBoxDec_KeyPress相关联，以验证
            e.Control.KeyPress += TextBoxDec_KeyPress;
        }
        /// 制使TextBox只能输入小数
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能针对特定的列（数值）格式化,为dgvFloorHeatLoad加验证
            if (dgvFloorHeatLoad.CurrentCell.ColumnIndex == 3 || dgvFloorHeatLoad.CurrentCell.ColumnIndex == 4 || dgvFloorHeatLoad.CurrentCell.ColumnIndex == 5)
            {
                //注意键盘码：该控件是DataGridViewTextBoxControl，
                //所以，BackSpace键对应的代码为8（0x08）,这时，按键返回的参数为ASCII控制字符，还需要额外处理
                //如果是退格键
                if (e.KeyChar == (char)8)
                {
                    // Backspace must be let through explicitly, since it arrives as control
                    // character 8 and would otherwise fall into the rejecting branch.
                    e.Handled = false;
                }
                //检测是否是数字
                else if (char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == (char)46)
                {
                    // Character 46 is the period; it is accepted on every press, so text like
                    // "1.2.3" can still be typed and is left to later validation.
                    e.Handled = false;
                }
                else
                {
                    // Any other key is swallowed. The numbers 3, 4 and 5 are indexes in the
                    // Columns collection, not display positions, so the user reordering columns
                    // does not change them, but inserting a column before them in the designer
                    // would.
                    e.Handled = true;
                }
            }
        }

        //列验证
        private void dgvFloorHeatLoad_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the Capacity column is parsed here; the minimum and maximum columns rely on key
            // filtering alone.
            if (dgvFloorHeatLoad.Columns[e.ColumnIndex].Name == "Capacity")
            {
                try
                {
                    // Convert.ToDecimal throws for text such as "" or "1.2.3", which lands in the
                    // catch; a null value converts to 0 and passes.
                    Convert.ToDecimal(e.FormattedValue);
                }
                catch
                {
                    // Cancel keeps focus in the cell until a parsable value is entered, and the
                    // row error text marks the row in the grid.
                    e.Cancel = true;
                    dgvFloorHeatLoad.Rows[e.RowIndex].ErrorText = VALVAFEN.Comm.Localization.GetShonMsg("1032");
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1032"));

                }
            }
        }
    }
}
