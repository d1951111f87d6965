/*
 * Shows building-type records in an editable grid and writes the user's edits back through
 * BuildingTypeHelper. Load fills the grid from GetBuilding(0). OK reads the same DataTable back
 * from DataSource, saves the rows it reports as added or modified, and reloads. Delete removes the
 * records whose keys the grid returns, then reloads. Because each reload replaces the bound table,
 * that DataTable is the state both buttons read and refresh. While a cell is being edited, the
 * column at index 4 accepts only digits and backspace.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using AlteVan;
using VALVAFEN.ControlEx;
using VALVAFEN.Comm;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 添加建筑.
    /// <para>1、添加建筑</para>
    /// </summary>
    public partial class FrmBuilding : VALVAFEN.UIUtil.BaseForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBuilding()
        {
            InitializeComponent();
            // Only the designer's columns are shown, each filled from the table column named by
            // its DataPropertyName.
            dgvBuiding.AutoGenerateColumns = false;
            // An empty DataError handler stops the grid from showing its default error dialog when
            // a cell value cannot be parsed or formatted.
            dgvBuiding.DataError += delegate { };
        }
        /// <summary>
        /// 加载数据.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBuilding_Load(object sender, EventArgs e)
        {
            BindBuiding();
        }

        /// <summary>
        ///绑定建筑数据
        /// </summary>
        private void BindBuiding()
        {
            try
            {
                // If this throws or returns null, the grid keeps whatever table it was already
                // bound to.
                DataTable dt = BuildingTypeHelper.GetBuilding(0);
                if (dt != null)
                {
                    // kbOK_Click later reads this same table back through DataSource to find the
                    // edited rows.
                    dgvBuiding.DataSource = dt;
                }
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        ///  删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid's KeyFieldName is set to ID in the designer, and each returned key is
                // turned into an int for Delete.
                List<string> keyList = dgvBuiding.SelectedVales;
                if (keyList.Count == 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("1099"));
                    return;
                }

                // Only OK goes on to delete. Any other answer leaves the records untouched.
                DialogResult Messagebuton = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                bool result = false;
                if (Messagebuton == DialogResult.OK)
                {
                    int tem;
                    foreach (string key in keyList)
                    {
                        tem = VALVAFEN.Common.Utiltity.ConvertInt(key);
                        //删除数据库记录
                        if (BuildingTypeHelper.Delete(tem))
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    if (result) { MessageBox.Show(Localization.GetShonMsg("1030")); }
                    else { MessageBox.Show(Localization.GetShonMsg("1031")); }
                    // Replacing the table also drops any unsaved edits that were still in the
                    // grid.
                    BindBuiding();
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 确定.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvBuiding.DataSource as DataTable;
                // GetChanges returns null when no row is added, modified or deleted, which sends
                // control to the else branch that closes the form. If dt is null, the exception is
                // caught below and message 1032 is shown.
                DataTable dtChanges = dt.GetChanges();
                //有新增或者修改的
                if (dtChanges != null)
                {
                    // Each save's outcome is ANDed in, so one failure turns the result false while
                    // the remaining rows are still saved.
                    bool result = true;
                    foreach (DataRow row in dtChanges.Rows)
                    {
                        string BuildingType_Ch = row["BuildingType_Ch"].ToString();
                        string Remark = row["Remark"].ToString();
                        string BuildingType_En = row["BuildingType_En"].ToString();
                        int BuildingType_ID = VALVAFEN.Common.Utiltity.ConvertInt(row["BuildingType_ID"].ToString());
                        int Display_Order = VALVAFEN.Common.Utiltity.ConvertInt(row["BuildingType_ID"].ToString());
                        //数据库添加或者更新
                        if (row.RowState == DataRowState.Added)
                        {
                            result &= BuildingTypeHelper.AddBuildingType(BuildingType_Ch, Remark, BuildingType_En, BuildingType_ID, Display_Order, 0);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            // Modified rows go to Update as whole DataRows, while added rows are
                            // split into separate fields for AddBuildingType.
                            result &= BuildingTypeHelper.Update(row);
                        }
                    }
                    // The success message is shown only when every changed row was saved.
                    if (result)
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
                    // With nothing to save, the form closes without a message. After a save
                    // attempt it stays open.
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("1032"));
                VALVAFEN.Common.Logger.WriteSystemlog("frmBuilding-OK 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            // Because this sits after the try/catch, the grid is reloaded after a save, a failure
            // or an exception, so the next OK compares against freshly read data.
            BindBuiding();

        }

        /// <summary>
        ///取消.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown modally. The designer also gives this
            // button DialogResult.Cancel.
            DialogResult = DialogResult.Cancel;

        }
        private void dgvBuiding_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing controls between cells. Removing the handler before
            // adding it keeps it attached only once, so each key is checked a single time.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The handler stays on the editing control for every column, so the column is checked
            // here. In the designer's AddRange order, index 4 is BuildingType_ID.
            if (dgvBuiding.CurrentCell.ColumnIndex == 4)
            {
                // 0x08 is backspace. Every other non-digit key is marked handled and never reaches
                // the cell.
                if (!(e.KeyChar == 0x08 || Char.IsDigit(e.KeyChar)))
                {
                    e.Handled = true;
                }
            }
        }
    }
}
