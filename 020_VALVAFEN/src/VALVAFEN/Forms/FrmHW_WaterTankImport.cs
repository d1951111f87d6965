using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using AlteVan;
using GarsaLin.Common;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.UIUtil;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 生活热水水箱参数导入: reads the sheet "数据" of an Excel file (first row the column names of the
    /// table) and adds each row to the HW_WaterTank table. A row with a value its column cannot hold
    /// is refused and listed with its line number; the other rows are added.
    /// </summary>
    public partial class FrmHW_WaterTankImport : MyForm
    {
        public FrmHW_WaterTankImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 浏览按钮 事件
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            OpenFileDialog oper_open = new OpenFileDialog();
            oper_open.Title = "请选择文件";
            oper_open.Filter = "所有文件(*xls)|*.xls";
            if (oper_open.ShowDialog() == DialogResult.OK)
            {
                txt_path.Text = oper_open.FileName;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (txt_path.Text == "")
            {
                MessageBox.Show(Localization.GetShonMsg("1033"));
                return;
            }
            try
            {
                DataTable dtExcel = NPOIHelper.Import(txt_path.Text);
                if (dtExcel.Rows.Count == 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("1095"));
                    return;
                }
                txtShow.Clear();
                int successCount = 0;
                int failCount = 0;
                db5DataSet.HW_WaterTankDataTable dt = HW_WaterTankHelper.GetAll();
                for (int i = 0; i < dtExcel.Rows.Count; i++)
                {
                    db5DataSet.HW_WaterTankRow row = dt.NewHW_WaterTankRow();
                    string error = FrmHW_GeneratorImport.FillRow(dtExcel.Rows[i], row);
                    if (error == null)
                    {
                        dt.AddHW_WaterTankRow(row);
                        if (HW_WaterTankHelper.Add(row))
                        {
                            successCount++;
                            continue;
                        }
                        error = Localization.GetShonMsg("5004");
                    }
                    failCount++;
                    // Line numbers as Excel shows them: the header is line 1.
                    txtShow.AppendText(string.Format("{0}: {1}\r\n", i + 2, error));
                }
                lbSuccessCount.Text = successCount.ToString();
                lbFailCount.Text = failCount.ToString();
                if (failCount == 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("5003"));
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("5004"));
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmHW_WaterTankImport,btnImport_Click()." + ex.ToString());
                MessageBox.Show(Localization.GetShonMsg("1032") + Environment.NewLine + ex.Message);
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
