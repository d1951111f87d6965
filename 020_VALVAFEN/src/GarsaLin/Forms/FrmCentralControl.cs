/*
 * Maintains the central controller table through an editable grid. On load, Bind fills the grid
 * from CentralControHelper.GetAll, and BindArea gives the area column a two-entry lookup. Users
 * edit rows in place, and OK sends each pending added, modified or deleted row to the helper
 * before reloading. The delete button instead removes the checked IDs through the helper at once,
 * after asking for confirmation. A key filter attached to each editing control limits the two
 * count columns to digits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using VALVAFEN.ModelView;

namespace GarsaLin.Forms
{
    public partial class FrmCentralControl : VALVAFEN.UIUtil.MyForm
    {

        public FrmCentralControl()
        {
            InitializeComponent();
            // 设置datagridview禁止自动生成列 
            this.dgvHotWater.AutoGenerateColumns = false;
            //出错的时候的界面处理
            this.dgvHotWater.DataError += (sender, e) =>
            {
            };
        }

        /// <summary>
        /// 增、删、修改操作后刷新型号列表
        /// </summary>
        void Bind()
        {
            DataTable dt = CentralControHelper.GetAll();
            if (dt != null)
            {
                dgvHotWater.DataSource = dt;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Each entry is parsed as an int ID below and passed straight to the helper, so
                // these deletes bypass the grid's DataTable.
                List<string> list = dgvHotWater.SelectedVales;
                if (list.Count == 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("1099"));
                    return;
                }
                DialogResult result = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"),
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                // Cancel, or closing the box, returns before any row is deleted.
                if (!(result == DialogResult.OK))
                {
                    return;
                }

                bool isSucced = false;
                int id;
                foreach (string str in list)
                {
                    id = Utiltity.ConvertInt(str);
                    if (CentralControHelper.Delete(id))
                    {
                        isSucced = true;
                    }
                    else
                    {
                        isSucced = false;
                        //操作失败
                    }
                }
                // Only the last ID decides which message is shown; earlier results are
                // overwritten.
                if (isSucced)
                {
                    MessageBox.Show(Localization.GetShonMsg("1030"));
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("1031"));
                }

                // Reloads so the removed rows disappear from the grid; errors here are only
                // logged, with no message to the user.
                Bind();
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("frmCentralControl-btnDelete_Click  " + ex.Message + Environment.NewLine +
                                      ex.StackTrace);
            }
        }



        /// <summary>
        /// 保存表格中新增、修改、删除的行，并刷新列表
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If Bind never set a DataSource because GetAll returned null, dt is null and
                // GetChanges throws; the catch below then shows message 1032.
                DataTable dt = dgvHotWater.DataSource as DataTable;
                // GetChanges returns null when no row was added, edited or deleted, so the form
                // just closes without calling the helper.
                DataTable changedTbl = dt.GetChanges();
                if (changedTbl == null)
                {
                    this.Close();
                    return;
                }

                bool isSucced = true;
                foreach (DataRow row in changedTbl.Rows)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        // This cast works only because the grid holds a typed db5DataSet table, so
                        // the copied rows from GetChanges keep their typed class; any other row
                        // type throws InvalidCastException into the catch.
                        db5DataSet.CentralControlRow ds = (db5DataSet.CentralControlRow)row;
                        // &= on bools always evaluates the right side, so every remaining row is
                        // still sent after a failure.
                        isSucced &= CentralControHelper.Add(ds);
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        isSucced &= CentralControHelper.Update(row);
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row has no current version and reading it throws, so the ID
                        // comes from the original version.
                        int id = Utiltity.ConvertInt(row["ID", DataRowVersion.Original].ToString());
                        isSucced &= CentralControHelper.Delete(id);
                    }
                }

                // isSucced is cleared by any failed row, so the message reflects every saved row.
                if (isSucced)
                {
                    MessageBox.Show(Localization.GetShonMsg("5003"));
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("5004"));
                }

                // changedTbl is a copy, so dt still holds the pending row states; reloading
                // replaces them, otherwise the next OK would send the same rows again.
                Bind();
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("frmCentralControl-kbOK_Click  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(Localization.GetShonMsg("1032") + Environment.NewLine + ex.Message);
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // With ShowDialog this closes the form, and pending grid edits are dropped unsaved.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// 数量列只允许输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvHotWater.CurrentCell == null)
                {
                    return;
                }
                string DataPropertyName = dgvHotWater.CurrentCell.OwningColumn.DataPropertyName;
                // The handler is attached to every editing control, so this check keeps the
                // restriction to the two count columns; for example, 'a' typed in MaxIdusCount is
                // swallowed, while '5' and backspace get through.
                if (DataPropertyName == "MaxIdusCount" ||
                    DataPropertyName == "MaxFloorCount"
                    )
                {
                    if (e.KeyChar != '\b' && !Char.IsDigit(e.KeyChar))//只允许数字输入
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("frmCentralControl-TextBoxDec_KeyPress  " + ex.Message + Environment.NewLine +
                                      ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvHotWater_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid can reuse one editing control for many cells, so removing first keeps a
            // single subscription and each key is checked once.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }

        private void FrmCentralControl_Load(object sender, EventArgs e)
        {
            try
            {
                // If Bind throws, BindArea is skipped and the area column has no lookup source.
                Bind();
                BindArea();
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("frmCentralControl-FrmCentralControl_Load  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }
        #region Bind Data
        //绑定销售区域
        private void BindArea()
        {
            // The grid stores the int value but shows the text, so a stored 1 appears as 外销; any
            // value outside 0 and 1 raises DataError, which the empty handler set in the
            // constructor ignores.
            this.AreaId.DisplayMember = "text";
            this.AreaId.ValueMember = "value";
            DataTable dtSource = new DataTable("area");
            //添加表列与行
            dtSource.Columns.Add("value", typeof(int));
            dtSource.Columns.Add("text", typeof(string));

            DataRow row = dtSource.NewRow();
            row["value"] = 0;
            row["text"] = "内销";
            dtSource.Rows.Add(row);

            row = dtSource.NewRow();
            row["value"] = 1;
            row["text"] = "外销";
            dtSource.Rows.Add(row);
            this.AreaId.DataSource = dtSource;
        }
        #endregion
    }
}
