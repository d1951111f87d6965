using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AlteVan;
using VALVAFEN.Comm;
using VALVAFEN.Common;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 外机新风静压表维护: the grid shows every row of the table; OK saves the rows added, edited and
    /// deleted in it, the delete button removes the checked rows at once.
    /// </summary>
    public partial class FrmNewWindPressure : VALVAFEN.UIUtil.MyForm
    {
        public FrmNewWindPressure()
        {
            InitializeComponent();
            //出错的时候的界面处理
            this.dgvNewWindPressure.DataError += (sender, e) =>
            {
            };
        }

        private void FrmNewWindPressure_Load(object sender, EventArgs e)
        {
            try
            {
                Bind();
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("FrmNewWindPressure_Load  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 增、删、修改操作后刷新列表
        /// </summary>
        void Bind()
        {
            DataTable dt = NewWindPressureHelper.Get();
            if (dt != null)
            {
                dgvNewWindPressure.DataSource = dt;
                // The columns come from the table itself; its key stays hidden.
                if (dgvNewWindPressure.Columns.Contains("ID"))
                {
                    dgvNewWindPressure.Columns["ID"].Visible = false;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> list = dgvNewWindPressure.SelectedVales;
                if (list.Count == 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("1099"));
                    return;
                }
                DialogResult result = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"),
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (!(result == DialogResult.OK))
                {
                    return;
                }

                bool isSucced = false;
                foreach (string str in list)
                {
                    isSucced = NewWindPressureHelper.Delete(Utiltity.ConvertInt(str));
                }
                if (isSucced)
                {
                    MessageBox.Show(Localization.GetShonMsg("1030"));
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("1031"));
                }

                Bind();
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("FrmNewWindPressure-btnDelete_Click  " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 保存表格中新增、修改、删除的行，并刷新列表
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvNewWindPressure.DataSource as DataTable;
                DataTable changedTbl = dt == null ? null : dt.GetChanges();
                if (changedTbl == null)
                {
                    this.DialogResult = DialogResult.OK;
                    return;
                }

                bool isSucced = false;
                foreach (DataRow row in changedTbl.Rows)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        isSucced = NewWindPressureHelper.Add((db5DataSet.NewWindPressureRow)row);
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        isSucced = NewWindPressureHelper.Update(row);
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // Deleted rows give their values only in the Original version.
                        int id = Utiltity.ConvertInt(row["ID", DataRowVersion.Original].ToString());
                        isSucced = NewWindPressureHelper.Delete(id);
                    }
                }

                if (isSucced)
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
                Logger.WriteSystemlog("FrmNewWindPressure-kbOK_Click  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(Localization.GetShonMsg("1032") + Environment.NewLine + ex.Message);
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
