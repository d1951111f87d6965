/*
 * Edits the breaker table for one area in a grid and can copy one area's rows into another area.
 * On load the two area combo boxes are filled from AreaHelper and the grid is filled through
 * BindBreaker with the rows of IdusCapacityHelper.GetAll() whose Area_ID equals areaId. Changing
 * the first combo box resets areaId and refills the grid. OK sends the grid's pending row changes
 * to IdusCapacityHelper and reloads. Delete and Copy call the helper directly and do not go
 * through the grid's DataTable.
 */
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace GarsaLin.Forms
{
    /// <summary>
    /// 空调器回路选择方式--断路器规格
    /// </summary>
    public partial class FrmBreaker : VALVAFEN.UIUtil.BaseForm
    {
        /// <summary>
        /// Area whose rows the grid shows and that rows added through OK are saved under; it stays
        /// 1 until the first combo box changes it.
        /// </summary>
        private int areaId = 1;
        /// <summary>
        /// Target area for btnCopy_Click, set only by the second combo box.
        /// </summary>
        private int areaIdDis = 1;

        public FrmBreaker()
        {
            InitializeComponent();
            // With auto-generation off, only the designer's columns appear; each one is bound to a
            // column by DataPropertyName.
            dgvBreaker.AutoGenerateColumns = false;
            // The empty handler stops DataGridView from showing its default error dialog when a
            // cell value cannot be converted.
            dgvBreaker.DataError += (sender, e) =>
            {
            };
        }

        private void FrmBreaker_Load(object sender, EventArgs e)
        {
            // Selecting index 0 in BindArea raises cmbArea_SelectedIndexChanged, which already
            // loads the grid once, so the BindBreaker call below loads it a second time with the
            // same areaId.
            BindArea();
            BindAreaDis();
            BindBreaker();
        }

        /// <summary>
        /// 绑定区域
        /// </summary>
        private void BindArea()
        {
            string strdata = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en".ToString() ? "Area_English" : "Area_Chinese";
            // DisplayMember and ValueMember are set before DataSource, so when binding raises
            // SelectedIndexChanged, SelectedValue already returns Area_ID rather than the row
            // object.
            cmbArea.DisplayMember = strdata;
            cmbArea.ValueMember = "Area_ID";

            List<db5DataSet.areaRow> list = AreaHelper.GetAreaList();
            // When GetAreaList returns null, no DataSource is set, the combo box stays empty and
            // areaId keeps its default of 1.
            if (list != null)
                cmbArea.DataSource = list;
            if (cmbArea.Items.Count > 0)
                cmbArea.SelectedIndex = 0;
        }


        /// <summary>
        /// 绑定区域-复制
        /// </summary>
        private void BindAreaDis()
        {
            string strdata = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en".ToString() ? "Area_English" : "Area_Chinese";
            // Does the same as BindArea but for the copy target, so the two lists can be chosen
            // separately.
            cmbAreaDis.DisplayMember = strdata;
            cmbAreaDis.ValueMember = "Area_ID";

            List<db5DataSet.areaRow> list = AreaHelper.GetAreaList();
            if (list != null)
                cmbAreaDis.DataSource = list;
            if (cmbAreaDis.Items.Count > 0)
                cmbAreaDis.SelectedIndex = 0;
        }

        /// <summary>
        /// 绑定断路器规格至列表
        /// </summary>
        private void BindBreaker()
        {
            string strdata = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en".ToString() ? "Area_English" : "Area_Chinese";
            var result = IdusCapacityHelper.GetAll();
            // DataTable.Clone copies only the schema, so temp starts with no rows and ends up
            // holding just the rows for the current area.
            var temp = result != null ? result.Clone() : null;
            if (result != null)
            {
                // With areaId 3 the filter is "Area_ID=3". ImportRow keeps each row's state, so
                // the copies keep the state they had in the loaded table.
                foreach (var row in result.Select(string.Format("Area_ID={0}", areaId)))
                {
                    temp.ImportRow(row);
                }
                // Setting a new DataSource drops any edits still pending in the old table.
                dgvBreaker.DataSource = temp;
            }
        }

        /// <summary>
        /// 区域SelectedIndexChanged事件
        /// </summary>
        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbArea.SelectedIndex > -1)
            {
                // ConvertInt turns the bound Area_ID value into an int before the grid is reloaded
                // for that area.
                areaId = VALVAFEN.Common.Utiltity.ConvertInt(cmbArea.SelectedValue);
                BindBreaker();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Each string is turned into an int ID below. An empty list shows message 1099 and
                // deletes nothing.
                List<string> idsList = dgvBreaker.SelectedVales;
                if (idsList.Count == 0)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1099"));
                    return;
                }

                // Rows are deleted only if the user answers OK to the confirmation.
                DialogResult rst = MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1098"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                bool blResult = false;
                if (rst == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (string item in idsList)
                    {
                        int id = VALVAFEN.Common.Utiltity.ConvertInt(item);
                        // Each ID is deleted in the database through the helper and not from the
                        // grid's DataTable, so BindBreaker must run afterwards to show the result.
                        if (IdusCapacityHelper.Delete(id))
                            blResult = true;
                        else
                            blResult = false;
                    }
                }
                if (blResult)
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030"));
                else
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));

                // Reloads the grid so deleted rows disappear.
                BindBreaker();
            }
            catch (System.Exception)
            {

            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt_gridview = dgvBreaker.DataSource as DataTable;
                // GetChanges returns null when no row was added, edited or deleted, and in that
                // case OK just closes the form.
                DataTable dtChanges = dt_gridview.GetChanges();

                if (dtChanges != null)
                {
                    bool result = true;

                    foreach (DataRow dr in dtChanges.Rows)
                    {
                        // A Deleted row has no Current version, so its values are read from
                        // Original; reading Default on such a row would throw.
                        DataRowVersion version = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
                        // New rows get the area now shown in the grid, not a value taken from the
                        // row.
                        var areaid = VALVAFEN.Common.Utiltity.ConvertInt(this.areaId);
                        var maxCapacity = VALVAFEN.Common.Utiltity.ConvertDouble(dr["MaxCapacity", version].ToString());
                        var idusCapacity = VALVAFEN.Common.Utiltity.ConvertDouble(dr["IdusCapacity", version].ToString());
                        var minCapacity = VALVAFEN.Common.Utiltity.ConvertDouble(dr["MinCapacity", version].ToString());
                        var conductingSectional = VALVAFEN.Common.Utiltity.ConvertDouble(dr["ConductingSectional", version].ToString());
                        var groundSectional = VALVAFEN.Common.Utiltity.ConvertDouble(dr["GroundSectional", version].ToString());
                        // Every row added here is saved as type 1.
                        var type = 1d;//1=断路器，2=漏电保护装置

                        if (dr.RowState == DataRowState.Added)
                        {
                            // Because of &=, one failed Add, Update or Delete makes the whole save
                            // report message 5004, even if other rows were saved.
                            result &= IdusCapacityHelper.Add(areaid, maxCapacity, idusCapacity, minCapacity, conductingSectional, groundSectional, type);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            // Modified rows are passed whole, so Update reads its own columns and
                            // ID from the row.
                            result &= IdusCapacityHelper.Update(dr);
                        }
                        else if (dr.RowState == DataRowState.Deleted)
                        {
                            var id = VALVAFEN.Common.Utiltity.ConvertInt(dr["ID", version].ToString());
                            result &= IdusCapacityHelper.Delete(id);
                        }
                    }

                    if (result)
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                    else
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));
                }
                else
                {
                    this.Close();
                }
            }
            catch (System.Exception ex)
            {
                // An exception shows message 1032 and writes the message and stack trace to the
                // system log. The grid is reloaded after this as well.
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1032"));
                VALVAFEN.Common.Logger.WriteSystemlog("frmBreaker-kbOk 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            // Runs after a save or a failure and rebuilds the grid from the database, which clears
            // the row states that GetChanges read.
            BindBreaker();
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        private void dgvBreaker_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // DataGridView reuses its editing controls, so the handler is removed before it is
            // added again; without this, one key press would reach the handler several times.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }

        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The filter covers only columns 1 through 6, so other columns accept any key.
            if (dgvBreaker.CurrentCell.ColumnIndex == 1 || dgvBreaker.CurrentCell.ColumnIndex == 2
                 || dgvBreaker.CurrentCell.ColumnIndex == 3 || dgvBreaker.CurrentCell.ColumnIndex == 4
                 || dgvBreaker.CurrentCell.ColumnIndex == 5 || dgvBreaker.CurrentCell.ColumnIndex == 6)
            {
                // Key 8 is backspace. Digits and '.' pass through, and every other key is dropped
                // by setting Handled.
                if (e.KeyChar != 8 && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // The confirmation text is built from message 1092 with the source and target area
            // names. Only Yes goes on to copy.
            if (DialogResult.Yes == MessageBox.Show(
                String.Format(VALVAFEN.Comm.Localization.GetShonMsg("1092"), cmbArea.Text.ToString(), cmbAreaDis.Text.ToString()),
                VALVAFEN.Comm.Localization.GetShonMsg("28002"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning))
            {
                var result = IdusCapacityHelper.GetAll();
                var temp = result != null ? result.Clone() : null;
                // temp gets the rows of the source area (areaId) and temp2 gets the rows of the
                // target area (areaIdDis), both from one GetAll result.
                var temp2 = result != null ? result.Clone() : null;
                if (result != null)
                {
                    foreach (var row in result.Select(string.Format("Area_ID={0}", areaId)))
                    {
                        temp.ImportRow(row);
                    }

                    //获取复制后分区的空列表
                    foreach (var row in result.Select(string.Format("Area_ID={0}", areaIdDis)))
                    {
                        temp2.ImportRow(row);
                    }
                }
                // If the source area has no rows, no message is shown at all.
                if (temp != null && temp.Rows.Count > 0)
                {
                    var result2 = false;
                    foreach (var dr in temp.Rows)
                    {
                        // Rows are added to the target only when it has no rows. Type is copied
                        // from the source row here, while OK always saves new rows as type 1.
                        if (temp2 == null || (temp2 != null && temp2.Rows.Count == 0))
                        {
                            var maxCapacity = VALVAFEN.Common.Utiltity.ConvertDouble(((DataRow)dr)["MaxCapacity"].ToString());
                            var idusCapacity = VALVAFEN.Common.Utiltity.ConvertDouble(((DataRow)dr)["IdusCapacity"].ToString());
                            var minCapacity = VALVAFEN.Common.Utiltity.ConvertDouble(((DataRow)dr)["MinCapacity"].ToString());
                            var conductingSectional = VALVAFEN.Common.Utiltity.ConvertDouble(((DataRow)dr)["ConductingSectional"].ToString());
                            var groundSectional = VALVAFEN.Common.Utiltity.ConvertDouble(((DataRow)dr)["GroundSectional"].ToString());
                            var type = VALVAFEN.Common.Utiltity.ConvertDouble(((DataRow)dr)["Type"].ToString());//1=断路器，2=漏电保护装置

                            // result2 keeps only the outcome of the last Add, and that outcome
                            // decides between message 5003 and 5004.
                            result2 = IdusCapacityHelper.Add(areaIdDis, maxCapacity, idusCapacity, minCapacity, conductingSectional, groundSectional, type);
                            continue;
                        }
                        foreach (var dr2 in temp2.Rows)
                        {
                            // When the target already has rows, the method returns with no message
                            // as soon as a target row has the same Type as the current source row.
                            if (((DataRow)dr)["Type"].ToString() == ((DataRow)dr2)["Type"].ToString())
                            {
                                return;
                            }
                        }
                    }
                    if (result2)
                        System.Windows.Forms.MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                    else
                        System.Windows.Forms.MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));

                }
            }
        }

        private void cmbAreaDis_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAreaDis.SelectedIndex > -1)
            {
                // Stores the chosen target area; unlike cmbArea, this does not reload the grid.
                this.areaIdDis = VALVAFEN.Common.Utiltity.ConvertInt(cmbAreaDis.SelectedValue);
            }
        } 
    }
}
