/*
 * Shows outdoor series as checkable grid rows and returns the user's choice through two
 * properties. The constructor stores the incoming ID list. On Load, InitData binds the series
 * table from AlteVan.OutdoorHelper.GetList and pre-checks the rows whose Outdoor_ID is in that
 * list. OK joins the IDs and Chinese names of the rows in SelectedRowsEx with ';' into
 * StrOutdoor_IDs and StrSeries, then sets DialogResult to OK. The caller should read both
 * properties only after an OK result.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    public partial class FrmOutdoor : VALVAFEN.UIUtil.BaseForm
    {
        public FrmOutdoor(string _Outdoor_IDs)
        {
            InitializeComponent();
            StrOutdoor_IDs = _Outdoor_IDs;
        }

        /// <summary>
        /// 模块ID
        /// </summary>
        private string _StrOutdoor_IDs;

        /// <summary>
        /// 系列
        /// </summary>
        public string StrOutdoor_IDs
        {
            get { return _StrOutdoor_IDs; }
            set { _StrOutdoor_IDs = value; }
        }

        /// <summary>
        /// 系列名称
        /// </summary>
        private string _StrSeries;

        /// <summary>
        /// 系列
        /// </summary>
        public string StrSeries
        {
            get { return _StrSeries; }
            set { _StrSeries = value; }
        }

        /// <summary>
        /// 初始化系列数据
        /// </summary>
        private void InitData()
        {
            DataTable dt = AlteVan.OutdoorHelper.GetList();
            dataGridViewEx1.DataSource = dt;
            // Both ',' and ';' are accepted and empty pieces are dropped, so "3,,5;" yields
            // ["3","5"]. A ';' list from an earlier OK can therefore be passed back in.
            string[] rooms = StrOutdoor_IDs.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

            if (rooms.Length > 0 && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // The match is an exact string comparison, so " 3" would not check the row
                    // with ID "3".
                    if (rooms.Where(e => e == dr["Outdoor_ID"].ToString()).Count() > 0)
                    {
                        // The Outdoor_ID value goes to CheckRow as the key, and the designer binds
                        // the ColID key column to Outdoor_ID.
                        dataGridViewEx1.CheckRow(dr["Outdoor_ID"].ToString(), true);
                    }
                }
            }
        }

        /// <summary>
        /// 确定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewEx1.SelectedRowsEx.Count() <= 0)
                {
                    MessageBox.Show("请至少选择一个系列！");
                    return;
                }
                string name = string.Empty;
                string ids = string.Empty;
                foreach (DataGridViewRow row in dataGridViewEx1.SelectedRowsEx)
                {
                    // The first row starts both strings and later rows append with ';'. For
                    // example, rows (3, A) and (5, B) give ids "3;5" and name "A;B".
                    if (name == string.Empty)
                    {
                        ids = row.Cells["ColID"].Value.ToString();
                        name = row.Cells["Name_Chinese"].Value.ToString();
                    }
                    else
                    {
                        ids = ids + ";" + row.Cells["ColID"].Value.ToString();
                        name = name + ";" + row.Cells["Name_Chinese"].Value.ToString();
                    }
                }
                StrOutdoor_IDs = ids;
                StrSeries = name;
                // Setting DialogResult closes the modal dialog, so the two properties must already
                // be assigned.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region 事件

        /// <summary>
        /// The designer wires Load to this handler, so the grid is filled before the dialog
        /// appears.
        /// </summary>
        private void FrmSysCheckMessge_Load(object sender, EventArgs e)
        {
            this.InitData();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Cancel leaves StrOutdoor_IDs and StrSeries unchanged.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
