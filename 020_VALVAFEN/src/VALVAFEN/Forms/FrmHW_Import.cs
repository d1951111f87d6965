using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using GarsaLin.Common;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.UIUtil;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// 生活热水参数导入（机组、水箱的导入由此派生）: reads the sheet "数据" of an Excel file (first row
    /// the column names of the table) and adds each row to the table. A row with a value its column
    /// cannot hold is refused and listed with its line number; the other rows are added.
    /// </summary>
    public partial class FrmHW_Import : MyForm
    {
        private Func<DataTable> getAll;
        private Func<DataRow, bool> add;

        /// <summary>
        /// title names the dialog; getAll gives the table whose rows are made, add saves one.
        /// </summary>
        protected FrmHW_Import(string title, Func<DataTable> getAll, Func<DataRow, bool> add)
        {
            InitializeComponent();
            this.Name = GetType().Name;
            this.lblFormText.Text = this.Text = title;
            this.getAll = getAll;
            this.add = add;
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

        protected void btnImport_Click(object sender, EventArgs e)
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
                DataTable dt = getAll();
                for (int i = 0; i < dtExcel.Rows.Count; i++)
                {
                    DataRow row = dt.NewRow();
                    string error = FillRow(dtExcel.Rows[i], row);
                    if (error == null)
                    {
                        dt.Rows.Add(row);
                        if (add(row))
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
                Logger.Write(this.Name + ",btnImport_Click()." + ex.ToString());
                MessageBox.Show(Localization.GetShonMsg("1032") + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Copies the cells of an Excel row into the table row, by column name; columns the sheet
        /// lacks and empty cells stay unset, the key is the table's own. Returns null when every
        /// value fits its column, else what was refused.
        /// </summary>
        private static string FillRow(DataRow excelRow, DataRow row)
        {
            int matched = 0;
            foreach (DataColumn col in row.Table.Columns)
            {
                if (col.AutoIncrement || col.ColumnName == "ID" || !excelRow.Table.Columns.Contains(col.ColumnName))
                {
                    continue;
                }
                matched++;
                string val = excelRow[col.ColumnName].ToString().Trim();
                if (val == "")
                {
                    if (!col.AllowDBNull)
                    {
                        return col.ColumnName + " = \"\"";
                    }
                    continue;
                }
                try
                {
                    row[col] = Convert.ChangeType(val, col.DataType, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return col.ColumnName + " = \"" + val + "\"";
                }
            }
            if (matched == 0)
            {
                return Localization.GetShonMsg("1095");
            }
            return null;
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
