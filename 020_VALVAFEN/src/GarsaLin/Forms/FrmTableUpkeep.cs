using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 产品数据表维护（各表的对话框由此派生）: the grid shows every row of the table; OK saves the rows
    /// added, edited and deleted in it, the delete button removes the checked rows at once.
    /// </summary>
    public partial class FrmTableUpkeep : VALVAFEN.UIUtil.MyForm
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvTable;
        private Func<DataTable> getAll;
        private Func<DataRow, bool> add;
        private Func<DataRow, bool> update;
        private Func<int, bool> delete;

        protected FrmTableUpkeep()
        {
        }

        /// <summary>
        /// Lays out the form with the dialog's own grid and names its table: the rows come from
        /// getAll, and OK hands the added, edited and deleted rows to add, update and delete (by ID).
        /// </summary>
        protected void InitializeTable(VALVAFEN.ControlEx.DataGridViewEx grid, string title, Func<DataTable> getAll,
            Func<DataRow, bool> add, Func<DataRow, bool> update, Func<int, bool> delete)
        {
            this.dgvTable = grid;
            this.getAll = getAll;
            this.add = add;
            this.update = update;
            this.delete = delete;
            InitializeComponent();
            this.Name = GetType().Name;
            this.lblFormText.Text = this.Text = title;
            //出错的时候的界面处理
            this.dgvTable.DataError += (sender, e) =>
            {
            };
        }

        private void FrmTableUpkeep_Load(object sender, EventArgs e)
        {
            try
            {
                Bind();
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog(this.Name + "_Load  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 增、删、修改操作后刷新列表
        /// </summary>
        void Bind()
        {
            BindGrid(dgvTable, getAll());
        }

        internal static void BindGrid(VALVAFEN.ControlEx.DataGridViewEx dgv, DataTable dt)
        {
            if (dt != null)
            {
                dgv.DataSource = dt;
                // The columns come from the table itself; its key stays hidden.
                if (dgv.Columns.Contains("ID"))
                {
                    dgv.Columns["ID"].Visible = false;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (DeleteChecked(dgvTable, delete))
                {
                    Bind();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog(this.Name + "-btnDelete_Click  " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Deletes the grid's checked rows by their ID once the user confirms, and says whether the
        /// last deletion worked. False when nothing is checked or the user declines.
        /// </summary>
        internal static bool DeleteChecked(VALVAFEN.ControlEx.DataGridViewEx dgv, Func<int, bool> delete)
        {
            List<string> list = dgv.SelectedVales;
            if (list.Count == 0)
            {
                MessageBox.Show(Localization.GetShonMsg("1099"));
                return false;
            }
            DialogResult result = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"),
               MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (!(result == DialogResult.OK))
            {
                return false;
            }

            bool isSucced = false;
            foreach (string str in list)
            {
                isSucced = delete(Utiltity.ConvertInt(str));
            }
            if (isSucced)
            {
                MessageBox.Show(Localization.GetShonMsg("1030"));
            }
            else
            {
                MessageBox.Show(Localization.GetShonMsg("1031"));
            }
            return true;
        }

        /// <summary>
        /// 保存表格中新增、修改、删除的行，并刷新列表
        /// </summary>
        protected void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvTable.DataSource as DataTable;
                DataTable changedTbl = dt == null ? null : dt.GetChanges();
                if (changedTbl == null)
                {
                    this.DialogResult = DialogResult.OK;
                    return;
                }

                if (SaveChanges(changedTbl, add, update, delete))
                {
                    MessageBox.Show(Localization.GetShonMsg("5003"));
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("5004"));
                }

                Bind();
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog(this.Name + "-kbOK_Click  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(Localization.GetShonMsg("1032") + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Hands each added, edited and deleted row of the changes to add, update and delete (by
        /// ID), and says whether the last of them worked.
        /// </summary>
        internal static bool SaveChanges(DataTable changedTbl, Func<DataRow, bool> add, Func<DataRow, bool> update, Func<int, bool> delete)
        {
            bool isSucced = false;
            foreach (DataRow row in changedTbl.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    isSucced = add(row);
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    isSucced = update(row);
                }
                else if (row.RowState == DataRowState.Deleted)
                {
                    // Deleted rows give their values only in the Original version.
                    int id = Utiltity.ConvertInt(row["ID", DataRowVersion.Original].ToString());
                    isSucced = delete(id);
                }
            }
            return isSucced;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
