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
    /// 室外机可接热水水箱最大台数表维护: the grid shows every row of the table; OK saves the rows added, edited and
    /// deleted in it, the delete button removes the checked rows at once.
    /// </summary>
    public partial class FrmHW_WaterTankMaxQty : VALVAFEN.UIUtil.MyForm
    {
        public FrmHW_WaterTankMaxQty()
        {
            InitializeComponent();
            //出错的时候的界面处理
            this.dgvWaterTankMaxQty.DataError += (sender, e) =>
            {
            };
        }

        private void FrmHW_WaterTankMaxQty_Load(object sender, EventArgs e)
        {
            try
            {
                Bind();
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("FrmHW_WaterTankMaxQty_Load  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 增、删、修改操作后刷新列表
        /// </summary>
        void Bind()
        {
            DataTable dt = HW_WaterTankMaxQtyHelper.GetAll();
            if (dt != null)
            {
                dgvWaterTankMaxQty.DataSource = dt;
                // The columns come from the table itself; its key stays hidden.
                if (dgvWaterTankMaxQty.Columns.Contains("ID"))
                {
                    dgvWaterTankMaxQty.Columns["ID"].Visible = false;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> list = dgvWaterTankMaxQty.SelectedVales;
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
                    isSucced = HW_WaterTankMaxQtyHelper.Delete(Utiltity.ConvertInt(str));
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
                Logger.WriteSystemlog("FrmHW_WaterTankMaxQty-btnDelete_Click  " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 保存表格中新增、修改、删除的行，并刷新列表
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = dgvWaterTankMaxQty.DataSource as DataTable;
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
                        isSucced = HW_WaterTankMaxQtyHelper.Add((db5DataSet.HW_WaterTankMaxQtyRow)row);
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        isSucced = HW_WaterTankMaxQtyHelper.Update(row);
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // Deleted rows give their values only in the Original version.
                        int id = Utiltity.ConvertInt(row["ID", DataRowVersion.Original].ToString());
                        isSucced = HW_WaterTankMaxQtyHelper.Delete(id);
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
                Logger.WriteSystemlog("FrmHW_WaterTankMaxQty-kbOK_Click  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(Localization.GetShonMsg("1032") + Environment.NewLine + ex.Message);
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
