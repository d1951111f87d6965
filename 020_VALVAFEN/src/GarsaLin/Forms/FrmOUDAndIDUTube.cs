/*
 * Maintains two product tables in one dialog: the outdoor unit pipe table and the indoor unit
 * branch pipe table, each in its own grid on its own tab page. Loading and every refresh go
 * through Bind, which fills both grids from their helpers using FrmTableUpkeep's shared BindGrid.
 * Delete acts only on the visible page. OK collects the pending changes from both grids'
 * DataTables, saves them with FrmTableUpkeep.SaveChanges and then reloads both grids.
 */
using System;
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
                // Load failures are logged with their stack trace and also shown to the user.
                Logger.WriteSystemlog("FrmOUDAndIDUTube_Load  " + ex.Message + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 增、删、修改操作后刷新两个列表
        /// </summary>
        void Bind()
        {
            FrmTableUpkeep.BindGrid(dgvOdusTubeTie, OdusTubeTieHelper.GetOdusTubeTie());
            FrmTableUpkeep.BindGrid(dgvIdusBranchTubeTie, IdusBranchTubeTieHelper.GetIdusBranchTubeTie());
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
                // DeleteChecked returns true once the user confirms a non-empty selection, even if
                // a deletion failed, so the grid reloads whenever deletions were attempted. On
                // false nothing was deleted, so no reload is needed.
                if (IsOdusPage ? FrmTableUpkeep.DeleteChecked(dgvOdusTubeTie, OdusTubeTieHelper.Delete)
                    : FrmTableUpkeep.DeleteChecked(dgvIdusBranchTubeTie, IdusBranchTubeTieHelper.Delete))
                {
                    Bind();
                }
            }
            catch (Exception ex)
            {
                // Unlike Load and OK, delete errors are only logged and not shown.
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
                // Each change table is null when its grid has no DataTable or none of its rows was
                // added, edited or deleted.
                DataTable odusChanged = GetChanges(dgvOdusTubeTie);
                DataTable idusChanged = GetChanges(dgvIdusBranchTubeTie);
                // With nothing to save the dialog closes as OK. Otherwise it stays open after
                // saving.
                if (odusChanged == null && idusChanged == null)
                {
                    this.DialogResult = DialogResult.OK;
                    return;
                }

                bool isSucced = false;
                if (odusChanged != null)
                {
                    isSucced = FrmTableUpkeep.SaveChanges(odusChanged, row => OdusTubeTieHelper.Add((db5DataSet.OdusTubeTieRow)row),
                        OdusTubeTieHelper.Update, OdusTubeTieHelper.Delete);
                }
                if (idusChanged != null)
                {
                    // When both grids have changes, this result replaces the outdoor one, so the
                    // message below reports the last row saved to the indoor table.
                    isSucced = FrmTableUpkeep.SaveChanges(idusChanged, row => IdusBranchTubeTieHelper.Add((db5DataSet.IdusBranchTubeTieRow)row),
                        IdusBranchTubeTieHelper.Update, IdusBranchTubeTieHelper.Delete);
                }

                if (isSucced)
                {
                    MessageBox.Show(Localization.GetShonMsg("5003"));
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("5004"));
                }

                // Rebinding loads both grids again from their helpers, so they show the stored
                // rows after the save.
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
            // Example: a grid with one edited row yields a one-row table whose row state is
            // Modified, and an untouched grid yields null.
            return dt == null ? null : dt.GetChanges();
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
