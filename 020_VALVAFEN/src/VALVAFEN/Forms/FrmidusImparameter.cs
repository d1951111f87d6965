/*
 * Edits a stored table of model names and picture names through a bound grid. The table is loaded
 * from IdusImportParameterHelper.GetData when the form is built, and again after a save, delete or
 * import that succeeds. Import reads an .xls file with NPOIHelper, clears the stored table and
 * inserts each Model/PicName row while a progress bar runs. Save sends the grid table's added and
 * modified rows to the helper. Delete removes the rows whose key values the grid reports as
 * selected.
 */
using System;
using System.Collections.Generic;
using AlteVan;
using VALVAFEN.Common;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using System.Data;
using GarsaLin.Common;

namespace VALVAFEN.Forms
{
    public partial class FrmidusImparameter : BaseForm
    {
        public FrmidusImparameter()
        {
            InitializeComponent();
            InitData();
        }

        private void bntFind_Click(object sender, EventArgs e)
        {
            OpenFileDialog opd = new OpenFileDialog();
            // Several files can be picked, but FileName holds only the first selected file, so
            // only that one is imported.
            opd.Multiselect = true;
            opd.Title = "请选择文件";
            opd.Filter = "所有文件(*xls)|*.xls";
            if (opd.ShowDialog() == DialogResult.OK)
            {
                this.txt_path.Text = opd.FileName;
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitData()
        {
            // Binding a DataTable lets kbOK_Click find edits with GetChanges. Reloading replaces
            // the table, which drops any edits not yet saved.
            DataTable data = IdusImportParameterHelper.GetData();
            this.dvgODUSParameter.DataSource = data;
        }

        /// <summary>
        /// Tries every row even after a failure and counts the results. Returns true only if all
        /// rows were inserted. Rows inserted before or after a failed one stay stored.
        /// </summary>
        private bool AddToDb(DataTable dt)
        {
            int Error = 0;
            int Success = 0;
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("Excel中找不到合适的数据！");
                return false;
            }
            else
            {
                //开启进度条
                this.progressBar_Import.Visible = true;
                this.lbPercent.Visible = true;
                this.progressBar_Import.Maximum = dt.Rows.Count;
                foreach (DataRow dr in dt.Rows)
                {
                    // A sheet without a Model or PicName column makes the DataRow indexer throw.
                    // bntImport_Click catches that and shows its format message.
                    var name = dr["Model"].ToString();
                    var picname = dr["PicName"].ToString();
                    
                    bool isInsert = IdusImportParameterHelper.AddToDB(name, picname);
                    if (!isInsert)
                    {
                        Error++;
                    }
                    else
                    {
                        Success++;
                    }
                    //循环一次加1
                    this.progressBar_Import.Value = Success;
                    // The bar and the label both count only successful rows. For example, 3
                    // successes out of 8 rows gives 3 / 8 * 100 = 37.5%.
                    this.lbPercent.Text = (Utiltity.ConvertDouble(Success.ToString()) / Utiltity.ConvertDouble(dt.Rows.Count.ToString()) * 100).ToString() + "%";
                    // Lets the bar and the label repaint while this loop runs on the UI thread.
                    Application.DoEvents();
                }
                //如果插入未成功返回False
                if (Error > 0)
                {
                    return false;
                }
                return true;
            }
        }

        private void bntImport_Click(object sender, EventArgs e)
        {
            string pathFile = txt_path.Text;
            // The table is cleared before the insert. Because of && short-circuiting, AddToDb runs
            // only if clearing returned true. On any false result the grid is reloaded from the table.
            try
            {
                //获取Excel中的数据
                DataTable d = NPOIHelper.Import(pathFile);
                // This check comes before Dataclear, so an empty sheet leaves the stored data as
                // it was.
                if (d == null || d.Rows.Count == 0)
                {
                    MessageBox.Show("Excel中找不到合适的数据！");
                    return;
                }
                //把数据插入到表中
                if (IdusImportParameterHelper.Dataclear() &&AddToDb(d))
                {
                    //如果插入成功关闭进度条
                    this.progressBar_Import.Visible = false;
                    this.lbPercent.Visible = false;
                    MessageBox.Show("导入成功！");
                    InitData();
                }
                else
                {
                    //如果插入失败关闭进度条
                    this.progressBar_Import.Visible = false;
                    this.lbPercent.Visible = false;
                    InitData();
                }
            }
            catch (Exception)
            {
                // Any exception from reading, clearing or inserting ends here, including a bad or
                // empty path, and shows this same message.
                MessageBox.Show("Excel格式不正确！");
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            DataTable tb = this.dvgODUSParameter.DataSource as DataTable;
            // GetChanges returns null when no row was added, modified or deleted. That case is
            // reported as saved without calling the helper.
            DataTable d = tb.GetChanges();
            int Error = 0;
            try
            {
                if (d != null)
                {
                    foreach (DataRow dr in d.Rows)
                    {
                        // The fields of a deleted row cannot be read through the current version,
                        // so these rows are skipped. Removal from storage goes through
                        // bntDelete_Click instead.
                        if (dr.RowState == DataRowState.Deleted) continue;
                        string name = dr["IdusName"].ToString();
                        string picname = dr["PictureName"].ToString();
                        int id = Utiltity.ConvertInt(dr["ID"].ToString());
                        bool isInsert = false;
                        if (dr.RowState == DataRowState.Added)
                        {
                            isInsert = IdusImportParameterHelper.AddToDB(name, picname);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            // Updata gets the whole DataRow, while AddToDB gets only the name and
                            // the picture name.
                            isInsert = IdusImportParameterHelper.Updata(dr);
                        }
                        if (!isInsert) Error++;
                    }
                    if (Error == 0)
                    {
                        MessageBox.Show("保存成功！");
                        // Reloading replaces the table, which clears the change state that
                        // GetChanges read.
                        InitData();
                    }
                    else
                    {
                        // With no reload, the edits stay in the grid and GetChanges will still
                        // return them.
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1032"));
                    }
                }
                else
                {
                    MessageBox.Show("保存成功！");
                }
               
            }
            catch
            {

                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1032"));
            }

        }

        private void bntDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer sets KeyFieldName to ColID, the column bound to ID, so each value
                // is parsed back to an integer ID.
                List<string> list = this.dvgODUSParameter.SelectedVales;
                if (list == null || list.Count == 0)
                {
                    MessageBox.Show("请至少选择一行进行删除！");
                }
                else
                {
                    int Error = 0;
                    // IDs are deleted one at a time and the loop goes on after a failure. When the
                    // failure message shows, some rows may already be gone, and the grid is not
                    // reloaded.
                    foreach (string item in list)
                    {
                        int ID = Utiltity.ConvertInt(item);
                        if (!IdusImportParameterHelper.deleteByID(ID))
                        {
                            Error++;

                        }
                    }
                    if (Error == 0)
                    {
                        MessageBox.Show("删除成功！");
                        InitData();
                    }
                    else
                    {
                        MessageBox.Show("删除失败！");
                    }
                }
            }
            catch (Exception)
            {
                // Rethrowing gives the same result as having no handler: the exception goes on to
                // the caller.
                throw;
            }
            
        }
    }
}
