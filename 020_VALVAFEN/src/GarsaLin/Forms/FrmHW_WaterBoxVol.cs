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
    /// 生活热水水箱容积表维护: the grid shows every row of the table; OK saves the rows added, edited and
    /// deleted in it, the delete button removes the checked rows at once.
    /// </summary>
    public partial class FrmHW_WaterBoxVol : VALVAFEN.UIUtil.MyForm
    {
        public FrmHW_WaterBoxVol()
        {
            InitializeComponent();
            //出错的时候的界面处理
            this.dgvWaterBoxVol.DataError += (sender, e) =>
            {
            };
        }

        private void FrmHW_WaterBoxVol_Load(object sender, EventArgs e)
        {
            try
            {
                Bind();
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("FrmHW_WaterBoxVol_Load  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 增、删、修改操作后刷新列表
        /// </summary>
        void Bind()
        {
            DataTable dt = HW_WaterBoxVolHelper.GetAll();
            if (dt != null)
            {
                dgvWaterBoxVol.DataSource = dt;
                // The columns come from the table itself; its key stays hidden.
                if (dgvWaterBoxVol.Columns.Contains("ID"))
                {
                    dgvWaterBoxVol.Columns["ID"].Visible = false;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> list = dgvWaterBoxVol.SelectedVales;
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
                    isSucced = HW_WaterBoxVolHelper.Delete(Utiltity.ConvertInt(str));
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
                Logger.WriteSystemlog("FrmHW_WaterBoxVol-btnDelete_Click  " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 保存表格中新增、修改、删除的行，并刷新列表
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvWaterBoxVol.DataSource as DataTable;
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
                        isSucced = HW_WaterBoxVolHelper.Add((db5DataSet.HW_WaterBoxVolRow)row);
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        isSucced = HW_WaterBoxVolHelper.Update(row);
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // Deleted rows give their values only in the Original version.
                        int id = Utiltity.ConvertInt(row["ID", DataRowVersion.Original].ToString());
                        isSucced = HW_WaterBoxVolHelper.Delete(id);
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
                Logger.WriteSystemlog("FrmHW_WaterBoxVol-kbOK_Click  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(Localization.GetShonMsg("1032") + Environment.NewLine + ex.Message);
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
