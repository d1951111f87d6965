/*
 * Dialog for picking odus models by their NameCustomer, which can be narrowed by series and by a
 * name fragment. The constructor takes the names already chosen as one comma-separated string, and
 * SelectRow checks the matching rows again each time the grid is refilled. On load the series list
 * gets a blank first entry and the grid shows all rows. Changing the series, pressing Enter in the
 * text box or clicking the filter button refills the grid. OK turns the checked row IDs into a
 * comma-separated name string in OdusModels, and when a series is chosen it also lists every name
 * in the grid in ALLModel4OneOdus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using GarsaLin.Common;
using AlteVan.db5DataSetTableAdapters;
using AlteVan;
using System.Linq;
using VALVAFEN.Common;

namespace VALVAFEN.Forms
{
    public partial class FrmSysCheckOdusmodels : BaseForm
    {
        private string odusModels;
        public FrmSysCheckOdusmodels(string oduss
        ) : base()
        {
            InitializeComponent();

            //按钮筛选
            this.btnFilter.Click += new EventHandler(BtnFilter_Click);
            //文本框输入筛选
            this.txtOdusModelCriteria.KeyDown += new KeyEventHandler(TxtOdusModelCriteria_KeyDown);

            this.Load += new EventHandler(FrmSysCheckOdusmodels_Load);
            // This string is never reassigned afterwards, while OdusModels holds the result
            // separately.
            this.odusModels = oduss;
        }
        #region Property
        private string selectedOdusModels;
        public string OdusModels
        {
            get { return selectedOdusModels; }
            set { selectedOdusModels = value; }
        }
        #endregion
        #region Field

        #endregion

        #region Combination
        private Label lbodusseries;//系列lable
        private ComboBox cmbOdusseries;//系列ComboBox
        #endregion

        #region load
        /// <summary>
        /// Stays null unless OK is pressed with a series selected.
        /// </summary>
        List<string> mALLModel4OneOdus=null;/// <summary>
        /// 所选系列的全部外机型号
        /// </summary>
        public List<string> ALLModel4OneOdus
        {
            get { return mALLModel4OneOdus; }
        }
        //系列绑定
        private void InitCmb()
        {
            //绑定外机系列
            DataTable dt = AlteVan.OutdoorHelper.GetList();
            // The blank row is the "no series" choice, and an empty SeriesName makes InitData and
            // FilterMethod use every row.
            DataRow row = dt.NewRow();
            row["Name_Chinese"] = string.Empty;
            row["SeriesName"] = string.Empty;
            dt.Rows.InsertAt(row, 0);
            cmbOdusseries.DataSource = dt;
            cmbOdusseries.DisplayMember = "Name_Chinese";
            cmbOdusseries.ValueMember = "SeriesName";
            // The handler is attached only after the data source is set, so the binding steps
            // above do not run it before Load calls InitData itself.
            this.cmbOdusseries.SelectedIndexChanged += new EventHandler(cmbOdusseries_SelectedIndexChanged);

        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="seriesName">系列名，不为空时缺省查找</param>
        private void InitData(string seriesName)
        {
            // An empty name loads all rows through GetOdusData, and in both branches the names
            // passed to the constructor are checked again.
            if (seriesName != string.Empty)
            {
                this.dataGridViewEx1.DataSource = AlteVan.ODUSHelper.GetodusByseries(seriesName);
                this.SelectRow();
            }
            else
            {
                List<db5DataSet.odusRow> lstDataSource = AlteVan.ODUSHelper.GetOdusData().ToList();
                this.dataGridViewEx1.DataSource = lstDataSource;
                this.SelectRow();
            }
        }
        /// <summary>
        /// 选择型号
        /// </summary>
        private void SelectRow()
        {
            // Matches are exact and case-sensitive on the whole name, so "A1,B2" checks rows named
            // A1 or B2 but not one named A10. Rows are checked by ID, which is the grid's key
            // field.
            string[] strModel = odusModels.Split(',');
            var lstDataSource = this.dataGridViewEx1.DataSource as List<db5DataSet.odusRow>;

             var checkItems = lstDataSource.Where(p => strModel.Contains(p.NameCustomer)).ToList();

             foreach (var value in checkItems)
             {
                 dataGridViewEx1.CheckRow(value.ID.ToString(), true);
             }

        }
        #endregion

        #region Action
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If no series is chosen and nothing is checked, OK is refused. If a series is
                // chosen, OK passes even with no checked rows and leaves OdusModels empty.
                DataRowView dataItem = this.cmbOdusseries.SelectedItem as DataRowView;
                string categoryName = dataItem["SeriesName"].ToString().Trim();//系列
                List<string> idInRoom = dataGridViewEx1.SelectedVales;
                if (idInRoom.Count == 0 && categoryName == "")
                {
                    MessageBox.Show("请至少选择一个外机！");
                    return;
                }
                string name= string.Empty;
                DataTable dtodus = ODUSHelper.GetData();

                // Each checked ID is looked up in the full table. If several rows share an ID, the
                // last row's name is used, and an ID with no row adds an empty entry. For example,
                // IDs 5 and 9 naming X and Y give "X,Y".
                foreach (var value in idInRoom)
                {
                    string name1 = string.Empty;
                    foreach (DataRow dr in dtodus.Rows)
                    {
                        if (dr["ID"].ToString() == value)
                        {
                            name1 = dr["NameCustomer"].ToString();
                        }
                    }
                    if (name == string.Empty)
                    {
                        name = name1;
                    }
                    else {
                        name = name + "," + name1;
                    }
                }

                // The list is built from the rows currently in the grid, so a name filter applied
                // together with the series also narrows it.
                if (categoryName != "")
                {
                    var lstDataSource = this.dataGridViewEx1.DataSource as List<db5DataSet.odusRow>;
                    mALLModel4OneOdus = new List<string>();
                    //可选外机型号
                    foreach (var value in lstDataSource)
                    {
                        string name2 = value.NameCustomer.Trim();
                        mALLModel4OneOdus.Add(name2);
                    }

                }

                this.OdusModels = name;
                // OdusModels and ALLModel4OneOdus are set before this line, so both are filled
                // once the dialog returns.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
                throw;
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void cmbOdusseries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the text makes the new series show in full rather than combined with an old
            // name fragment.
            txtOdusModelCriteria.Text = "";
            DataRowView dataItem = this.cmbOdusseries.SelectedItem as DataRowView;
            InitData(dataItem["SeriesName"].ToString());
        }
        private void FrmSysCheckOdusmodels_Load(object sender, EventArgs e)
        {
            try
            {
                InitCmb();
                InitData("");
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message.ToString());
            }
        }
        private void TxtOdusModelCriteria_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key runs the filter; any other key just edits the text.
                if (e.KeyCode != Keys.Return) return;
                FilterMethod();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void BtnFilter_Click(object sender, EventArgs e)
        {
            try
            {
                FilterMethod();
            }
            catch (Exception ex)
            {
                string strError = ex.Message.ToString().Trim();
                MessageBox.Show(ex.Message.ToString());
                // Unlike the Enter path, a failure here is also written to the log.
                Logger.Write("BtnFilter_Click()." + strError);
            }
        }
        /// <summary>
        /// 共同调用的过滤方法
        /// </summary>
        private void FilterMethod()
        {
            var drv = this.cmbOdusseries.SelectedItem as DataRowView;
            string strInput = this.txtOdusModelCriteria.Text.Trim();
            string strSeries = drv["SeriesName"].ToString().Trim();
            // When both criteria are blank, the grid falls back to the full list. Otherwise the
            // name filter is a substring test on the untrimmed NameCustomer, and the series must
            // match exactly. For example, input "12" with no series keeps every name containing
            // "12".
            if (strSeries == "" && strInput == "")
            {
                InitData("");
            }
            else
            {

                List<AlteVan.db5DataSet.odusRow> lstDataSource = AlteVan.ODUSHelper.GetOdusData().Where(e =>
                              (strInput == "" || e.NameCustomer.Contains(strInput)) &&
                              (strSeries == "" || e.SeriesName == strSeries)
                              ).ToList();

                this.dataGridViewEx1.DataSource = lstDataSource;
                SelectRow();
            }
        }
        #endregion
    }
}
