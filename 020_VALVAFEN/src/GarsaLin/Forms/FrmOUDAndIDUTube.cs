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
    /// 室外机配管与室内机分歧配管表维护: one page for the outdoor unit pipe table, one for the
    /// indoor unit branch pipe table. OK saves the rows added, edited and deleted on both pages.
    /// </summary>
    public partial class FrmOUDAndIDUTube : VALVAFEN.UIUtil.MyForm
    {
        public FrmOUDAndIDUTube()
        {
            InitializeComponent();
            //出错的时候的界面处理
            this.dgvOdusTubeTie.DataError += (sender, e) =>
            {
            };
            this.dgvIdusBranchTubeTie.DataError += (sender, e) =>
            {
            };
        }

        private void FrmOUDAndIDUTube_Load(object sender, EventArgs e)
        {
            try
            {
                Bind();
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("FrmOUDAndIDUTube_Load  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 增、删、修改操作后刷新两个列表
        /// </summary>
        void Bind()
        {
            BindGrid(dgvOdusTubeTie, OdusTubeTieHelper.GetOdusTubeTie());
            BindGrid(dgvIdusBranchTubeTie, IdusBranchTubeTieHelper.GetIdusBranchTubeTie());
        }

        private void BindGrid(VALVAFEN.ControlEx.DataGridViewEx dgv, DataTable dt)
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

        /// <summary>
        /// The page shown decides which table the delete button works on.
        /// </summary>
        private bool IsOdusPage
        {
            get { return this.tabControl1.SelectedTab == this.tabOdusTubeTie; }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> list = IsOdusPage ? dgvOdusTubeTie.SelectedVales : dgvIdusBranchTubeTie.SelectedVales;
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
                    int id = Utiltity.ConvertInt(str);
                    isSucced = IsOdusPage ? OdusTubeTieHelper.Delete(id) : IdusBranchTubeTieHelper.Delete(id);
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
                Logger.WriteSystemlog("FrmOUDAndIDUTube-btnDelete_Click  " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 保存两个表格中新增、修改、删除的行，并刷新列表
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable odusChanged = GetChanges(dgvOdusTubeTie);
                DataTable idusChanged = GetChanges(dgvIdusBranchTubeTie);
                if (odusChanged == null && idusChanged == null)
                {
                    this.DialogResult = DialogResult.OK;
                    return;
                }

                bool isSucced = false;
                if (odusChanged != null)
                {
                    foreach (DataRow row in odusChanged.Rows)
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            isSucced = OdusTubeTieHelper.Add((db5DataSet.OdusTubeTieRow)row);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            isSucced = OdusTubeTieHelper.Update(row);
                        }
                        else if (row.RowState == DataRowState.Deleted)
                        {
                            isSucced = OdusTubeTieHelper.Delete(Utiltity.ConvertInt(row["ID", DataRowVersion.Original].ToString()));
                        }
                    }
                }
                if (idusChanged != null)
                {
                    foreach (DataRow row in idusChanged.Rows)
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            isSucced = IdusBranchTubeTieHelper.Add((db5DataSet.IdusBranchTubeTieRow)row);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            isSucced = IdusBranchTubeTieHelper.Update(row);
                        }
                        else if (row.RowState == DataRowState.Deleted)
                        {
                            isSucced = IdusBranchTubeTieHelper.Delete(Utiltity.ConvertInt(row["ID", DataRowVersion.Original].ToString()));
                        }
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
                Logger.WriteSystemlog("FrmOUDAndIDUTube-kbOK_Click  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(Localization.GetShonMsg("1032") + Environment.NewLine + ex.Message);
            }
        }

        private static DataTable GetChanges(DataGridView dgv)
        {
            DataTable dt = dgv.DataSource as DataTable;
            return dt == null ? null : dt.GetChanges();
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
