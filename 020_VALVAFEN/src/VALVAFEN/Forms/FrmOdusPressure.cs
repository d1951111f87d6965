/*
 * Lets a user view, edit and delete pressure rows in a grid, with changes saved back through
 * OdusPressureHelper. When the form is first shown, BindData loads every row from the helper and
 * binds it to the grid. OK runs Save, which sends each pending deleted, modified or added row to
 * the matching helper call, then reloads the grid if Save reports success. The delete button skips
 * pending edits: it deletes the selected IDs through the helper straight away and then reloads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AlteVan.db5DataSetTableAdapters;
using AlteVan;
using VALVAFEN.UIUtil;
using VALVAFEN.Common;

namespace VALVAFEN.Forms
{
    public partial class FrmOdusPressure : MyForm
    {        
        private DataTable dt_tmp = new DataTable();

        /// <summary>
        /// Table currently bound to the grid; Save reads it back through the grid's DataSource
        /// rather than through this field.
        /// </summary>
        AlteVan.db5DataSet.OdusPressureDataTable dt_OdusSP;

        public FrmOdusPressure()
        {
            InitializeComponent();
            this.Shown += new EventHandler(FrmSeriesPressure_Shown);
            // With auto-generation off, only the designer columns appear, each linked to a table
            // column by its DataPropertyName.
            dgv_Show.AutoGenerateColumns = false;           
        }

        void FrmSeriesPressure_Shown(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            dt_OdusSP = AlteVan.OdusPressureHelper.AllData();
            // If the helper returns null, the grid keeps whatever source it had before.
            if (null != dt_OdusSP)
            {
                dgv_Show.DataSource = dt_OdusSP;
            }
        }
     
        private bool Save()
        {
            DataTable dt_Source = dgv_Show.DataSource as DataTable;
            // GetChanges returns null when nothing is pending; that null selects the close branch
            // below and makes Save return true.
            DataTable dt_ds = dt_Source.GetChanges();

            int _count = 0;
            try
            {
                if (null != dt_ds)
                {
                    foreach (DataRow DR in dt_ds.Rows)
                    {
                        // A deleted row's current values cannot be read and indexing them throws,
                        // so its ID comes from the Original version.
                        string _outdoorid = (DR.RowState == DataRowState.Deleted ? DR["ID", DataRowVersion.Original] : DR["ID"]).ToString().Trim();
                        if (DR.RowState == DataRowState.Deleted)
                        {
                            if (AlteVan.OdusPressureHelper.Delete(VALVAFEN.Common.Utiltity.ConvertInt(_outdoorid)))
                            {
                                _count++;
                            }
                            continue;
                        }
                        bool flag = false;
                        // Modified rows count only when update returns true; added rows are
                        // handled separately below.
                        if (DR.RowState == DataRowState.Modified)
                        {
                            flag = AlteVan.OdusPressureHelper.update(DR);                           
                        }
                        if (flag)
                        {
                            _count++;
                        }

                        if (DR.RowState == DataRowState.Added)
                        {
                            // New rows are sent with a fixed id of 0 instead of the grid's ID
                            // cell.
                            int id = 0;
                            string series = DR["Series"].ToString();
                            string odusModel = DR["OdusModel"].ToString();
                            string press = DR["Pressure_Optional"].ToString();
                            string description = (DR["Description"].ToString() != null ? DR["Description"].ToString() : string.Empty);
                            bool isRecommend = VALVAFEN.Common.Utiltity.ConvertBool(DR["IsRecommend"]);
                            if (AlteVan.OdusPressureHelper.AddData(id, series, odusModel, press, description, isRecommend))
                            {
                                _count++;
                            }
                        }
                    }
                    // The success message appears only if at least one row was saved.
                    if (_count > 0)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                    }
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.WriteSystemlog("frmOdusPressure-Save 方法有异常：" + ex.Message + System.Environment.NewLine + ex.StackTrace);
                return false;
            }

            // Save fails only when there were changes and none was saved. For example, if three
            // rows changed and one succeeded, _count is 1 and it returns true; with no changes it
            // returns true.
            if (dt_ds != null)
            {
                if (_count == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // On success the grid is reloaded from the helper; on failure the pending edits stay
            // in the grid so the user can try again.
            if (Save())
            {
                BindData();
            }
            else
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.Close();

        }
               
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1098"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool flag = false;
            if (result == DialogResult.OK)
            {
                try
                {
                    // Each selected value is converted to an int ID below before it is deleted.
                    var rowIndexs = this.dgv_Show.SelectedVales; //获取选中的行
                    if (rowIndexs.Count == 0) //判断是否选择了要删除的行
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1099"));
                        return;
                    }
                    foreach (var id in rowIndexs)
                    {
                        try
                        {
                            var _id = VALVAFEN.Common.Utiltity.ConvertInt(id);
                            // flag is overwritten on every pass, so it reflects only the last ID.
                            // If the first delete succeeds and the second fails, the failure
                            // message is shown.
                            if (AlteVan.OdusPressureHelper.Delete(_id))
                            {
                                flag = true;
                            }
                            else
                            {
                                flag = false;
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                    if (flag)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030"));
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));
                    }
                    // The reload runs whether or not the deletes succeeded, replacing the grid's
                    // source with freshly loaded data.
                    BindData();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }
    }
}
