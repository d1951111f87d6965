/*
 * Imports pipe-length and fall-height correction coefficients from an .xls sheet into a cooling or
 * heating table, and shows the stored coefficients in a grid. On load, GetRowToCol runs on a
 * worker thread through a delegate's BeginInvoke, and UpdateDvg is then marshalled back to the UI
 * thread to fill the grid. On import, NPOIHelper.Import reads the sheet, GetData splits it into
 * one DataTable per capacity header block, and the capacities are compared with matching stored
 * rows so the user can confirm before other capacities are removed. ImportToDB then deletes and
 * reinserts each block. The Type and SeriesType fields come from the two combo boxes and are read
 * by every SQL builder, so they must be set before import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using GarsaLin.Common;
using VALVAFEN.UIUtil;
using System.Linq;
using AlteVan;


namespace VALVAFEN.Forms
{
    public partial class FrmEcelxImport : MyForm
    {
        // 冷脚标识  =0 制冷     =1 制热   -1 都不是
        private int Type = 0;
        //系列类型 =0 普通     =1 VALVAFENMini  =2 GMVslim  
        private int SeriesType = 0;
        /// <summary>
        /// While true, the first cooling fill of the grid reuses dtRowToCol, which was prepared in
        /// the background, instead of querying again. UpdateDvg clears it after that fill.
        /// </summary>
        private bool isfirst = true;
        private DataTable dtRowToCol = null;

        public FrmEcelxImport()
        {
            InitializeComponent();
            // Swallows grid data errors, so a cell value that does not fit its column shows no
            // default DataGridView error dialog.
            dvgparts.DataError += new DataGridViewDataErrorEventHandler((sender, e) =>
            {
                return;
            });
        }

        /// <summary>
        /// 浏览按钮 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Multiselect is on, but only FileName, the first selected file, is put into the path
            // box.
            OpenFileDialog oper_open = new OpenFileDialog();
            oper_open.Multiselect = true;//支持多选文件
            oper_open.Title = "请选择文件";
            oper_open.Filter = "所有文件(*xls)|*.xls";
            if (oper_open.ShowDialog() == DialogResult.OK)
            {
                txt_path.Text = oper_open.FileName;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // The path box is read-only, so it is empty until a file has been chosen through the
            // browse button.
            if (txt_path.Text == "")
            {
                MessageBox.Show(Localization.GetShonMsg("1033"));
                return;
            }
            DataTable newDt = new DataTable();
            List<DataTable> dts = new List<DataTable>();
            try
            {
                string filePath = txt_path.Text.ToString();
                string strImportCapacityALL;
                List<string> lstCapacityToImport = new List<string>();
                List<string> lstCapacityToDelete = new List<string>();
                // Each DataTable returned by GetData holds one header block, and
                // strImportCapacityALL concatenates the converted capacities of all headers.
                newDt = NPOIHelper.Import(filePath);
                dts = GetData(newDt, out strImportCapacityALL);
                if (dts.Count == 0)
                {
                    MessageBox.Show(Localization.GetShonMsg("1095"));
                    return;
                }

                // Builds a WHERE fragment that matches any stored row sharing at least one
                // imported capacity, and outputs the list of imported capacity tokens.
                string strWhereCriteria = GetCapacityCriteria(strImportCapacityALL, out lstCapacityToImport);
                DataTable dt = new DataTable();
                if (Type == 0)
                {
                    dt = CoolingFallHeightCoefficienHelper.GetToDeleteData(SeriesType, strWhereCriteria);
                }
                else
                {
                    dt = HeatingFallHeightCoefficienHelper.GetToDeleteData(SeriesType, strWhereCriteria);
                }

                foreach (DataRow dr in dt.Rows)
                {
                    // Stored capacities are pipe-delimited lists, so a row holding "|8|10|"
                    // contributes the tokens "8" and "10"; the empty pieces at both ends are
                    // dropped.
                    string CapacityInDt = dr["Capacity"].ToString().Trim();
                    string[] arrCapacity = CapacityInDt.Split('|');
                    foreach (string strTypeCapacity in arrCapacity)
                    {
                        if (strTypeCapacity != "")
                        {
                            lstCapacityToDelete.Add(strTypeCapacity);
                        }
                    }
                }

                // Stored capacities that share a row with an imported one but are absent from the
                // file. For example, a stored "|8|10|" with only 8 in the sheet yields "10", and
                // that row would still be deleted.
                List<string> lstCapacityNopExist = lstCapacityToDelete.Except(lstCapacityToImport).ToList();

                if (lstCapacityNopExist.Count > 0)
                {
                    string msgCapacity = string.Join(",", lstCapacityNopExist.ToArray());
                    string IsContinue = string.Format(Localization.GetShonMsg("1101"), msgCapacity);
                    DialogResult IsContinueImport = MessageBox.Show(IsContinue, "", MessageBoxButtons.YesNo);

                    if (IsContinueImport == DialogResult.No)
                        return;
                }
                

                // The progress bar is hidden again whether ImportToDB reports success or not.
                progressBar_Import.Visible = true;
                if (ImportToDB(dts, Type))
                {
                    progressBar_Import.Visible = false;
                    MessageBox.Show(Localization.GetShonMsg("1034"));
                }
                else
                    progressBar_Import.Visible = false;

            }
            catch (Exception)
            {
                // Any exception during reading, parsing, comparing or importing ends here with the
                // same localized message, and nothing is logged.
                MessageBox.Show(Localization.GetShonMsg("1095"));
            }

        }

        /// <summary>
        /// Runs on a worker thread from FrmEcelxImport_Load, so it only stores its result in
        /// dtRowToCol and leaves the grid untouched. It always reads the cooling data.
        /// </summary>
        public void GetRowToCol(int seristype)
        {
            DataTable dataSource = CoolingFallHeightCoefficienHelper.GetDataByType(seristype);
            dtRowToCol = VALVAFEN.Common.Utiltity.TransRowToCol(dataSource, "Capacity,FallHeight", "PipeLength", "Coefficien", "", "PipeLength", null);
        }

        /// <summary>
        /// 将修正系数信息填充到dvgparts
        /// </summary>
        /// <param name="type">0 制冷 其它：制热</param>
        private void InitData(int type, int seristype)
        {
            dvgparts.Columns.Clear();
            dvgparts.AutoGenerateColumns = true;
            DataTable tb = null;
            if (type == 0)
            {
                if (!isfirst)
                {
                    tb = CoolingFallHeightCoefficienHelper.GetDataByType(seristype);
                }
                else
                {
                    // In this branch tb stays null, so the early return below also skips the
                    // alternating row colors for this first fill.
                    dvgparts.DataSource = dtRowToCol;
                }
            }
            else
            {
                tb = HeatingFallHeightCoefficienHelper.GetDataByType(seristype);
            }
            if (tb == null)
            {
                return;
            }
            // Pivots the flat rows through Utiltity.TransRowToCol, keyed on Capacity and
            // FallHeight, with PipeLength supplying the new columns and Coefficien the cell
            // values.
            DataTable newdt = VALVAFEN.Common.Utiltity.TransRowToCol(tb, "Capacity,FallHeight", "PipeLength", "Coefficien", "", "PipeLength", null);
            dvgparts.DataSource = newdt;
            for (int i = 0; i < dvgparts.Rows.Count; i++)
            {
                if (i % 2 == 0)
                {
                    dvgparts.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
                else
                {
                    dvgparts.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// 从Execl表格中找到Capacity、FallHeight、PipeLength、Coefficien信息
        /// </summary>
        /// <param name="dt">拼装完成的Datatable</param>
        /// <param name="strCapacityALL">Datatable中所有Capacity字符拼接</param>
        /// <returns>结果集合</returns>
        private List<DataTable> GetData(DataTable dt, out string strCapacityALL)
        {
            // Column 0 of each sheet row decides how it is used: "Begin" or empty ends a block, a
            // cell containing "kW" starts one, and other rows are data only while a block is open.
            string initStr = dt.Columns[0].ColumnName;
            strCapacityALL = "";
            string strCapacity = "";
            List<DataTable> results = new List<DataTable>();
            DataTable insertDt = new DataTable();
            insertDt.Columns.Add(new DataColumn("Capacity"));
            insertDt.Columns.Add(new DataColumn("FallHeight"));
            insertDt.Columns.Add(new DataColumn("PipeLength"));
            insertDt.Columns.Add(new DataColumn("Coefficien"));
            bool isExist = false;

            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    string rowInfo = dt.Rows[i][0].ToString();
                    if (rowInfo == "Begin" || rowInfo == "")
                    {
                        isExist = false;
                        continue;
                    }
                    else if (rowInfo.Contains("kW"))
                    {
                        // A header row closes the previous block by copying it into results, when
                        // it has rows, and then clears insertDt. This way each table holds the
                        // rows of exactly one header.
                        isExist = true;
                        if (!rowInfo.EndsWith("|"))
                        {
                            // Wraps the header in pipes, so "8kW|10kW" becomes "|8kW|10kW|" before
                            // ConvertCapacity.
                            rowInfo = rowInfo + "|";
                        }
                        if (!rowInfo.StartsWith("|"))
                        {
                            rowInfo = "|" + rowInfo;
                        }
                        strCapacity = ConvertCapacity(rowInfo);
                        strCapacityALL = strCapacityALL + strCapacity;
                        DataTable tempDt = insertDt.Copy();
                        if (tempDt.Rows.Count > 0)
                            results.Add(tempDt);
                        insertDt.Clear();
                        continue;
                    }
                    else if (isExist)
                    {
                        // Each data cell becomes one row. A row with 5 in column 0 under the
                        // column headers "10" and "20" gives (5,10,first value) and (5,20,second
                        // value).
                        for (int j = 1; j < dt.Columns.Count; j++)
                        {
                            DataRow dr = insertDt.NewRow();
                            dr["FallHeight"] = dt.Rows[i][0];
                            dr["PipeLength"] = dt.Columns[j].ColumnName;
                            dr["Coefficien"] = dt.Rows[i][j];
                            // All capacities of the header are stored. For "|8|10|" the
                            // value is "|8|10|".
                            dr["Capacity"] = strCapacity;
                            // Column order Capacity, FallHeight, PipeLength, Coefficien is relied
                            // on by ImportToDB, which reads the fields by index 0 to 3.
                            insertDt.Rows.Add(dr.ItemArray);
                        }
                    }
                }
                // The last block has no following header to flush it, so it is added here.
                if (insertDt.Rows.Count > 0)
                {
                    results.Add(insertDt);
                }
            }
            catch (Exception e)
            {
                // A parse error is shown and logged, and the blocks collected so far are still
                // returned.
                MessageBox.Show(Localization.GetShonMsg("1095"));
                Logger.WriteSystemlog("frmEcelImport-GetData 方法有异常：" + e.Message + Environment.NewLine + e.StackTrace);
            }


            return results;
        }

        /// <summary>
        /// 将Execl中解析出来的Capacity转换成存储格式，例如:a|1|2|3|4|b|1|2|3|4|
        /// </summary>
        /// <param name="strCapacity"></param>
        /// <returns></returns>
        private string ConvertCapacity(string strCapacity)
        {
            // Removes "kW" from each non-empty token and passes it through Utiltity.ConvertInt, so
            // "|8kW|10kW|" becomes "|8|10|" when the numbers are whole.
            string strType = "";
            string[] pipeTypes = strCapacity.Split('|');
            foreach (string type in pipeTypes)
            {
                if (type == "")
                    continue;
                strType = strType + (strType == "" ? "" : "|") + (Utiltity.ConvertInt(type.Replace("kW", "")).ToString());   //去掉kw
            }
            return "|" + strType + "|";
        }

        /// <summary>
        /// 按照DataTable集合导入到数据库
        /// </summary>
        /// <param name="Listdt"></param>
        /// <param name="type">0 制冷 其它：制热</param>
        /// <returns></returns>
        private bool ImportToDB(List<DataTable> Listdt, int type)
        {
            bool isSuccess = true;
            List<string> myUpdate = new List<string>();
            int count = 0;
            // btnImport_Click already returns on an empty list. If the list is empty here, the
            // loop is skipped and true is returned.
            if (Listdt.Count == 0)
            {
                MessageBox.Show("Excel中无数据！");
            }
            // Value is set to dtIndex after each block, so after the last block the bar stops at
            // Count - 1.
            progressBar_Import.Maximum = Listdt.Count;
            txtInfo.Text = "";
            for (int dtIndex = 0; dtIndex < Listdt.Count; dtIndex++)
            {
                DataTable r_dt = Listdt[dtIndex];
                // An empty block stops the whole import at once and skips all later blocks, though
                // GetData only adds tables that have rows.
                if (r_dt.Rows.Count == 0)
                {
                    return false;
                }
                // Row 0, column 0 is the block's capacity string, e.g. "|8|10|". Every row in a
                // block carries the same value.
                string TypeCapacity = r_dt.Rows[0][0].ToString().Trim();
                string delSql = GetDeleteSQLNew(type, TypeCapacity);
                int DelCount = AccessHelper.DeleteFromDB5(delSql);
                // A result of -1 is treated as a failed delete. That block is logged and no
                // inserts are attempted for it.
                if (DelCount == -1)
                {
                    txtInfo.Text = txtInfo.Text + string.Format("冷量{0}清理数据失败！\r\n", TypeCapacity);
                }
                else
                {
                    txtInfo.Text = txtInfo.Text + string.Format("清理冷量为{0}的数据共{1}个  ", TypeCapacity, DelCount);
                    count = 0;
                    for (int i = 0; i <= r_dt.Rows.Count - 1; i++)
                    {
                        string Capacity = r_dt.Rows[i][0].ToString();
                        int FallHeight = Utiltity.ConvertInt(r_dt.Rows[i][1].ToString());
                        int PipeLength = Utiltity.ConvertInt(r_dt.Rows[i][2].ToString());
                        double Coefficien = Utiltity.ConvertDouble(r_dt.Rows[i][3].ToString());

                        string myInsert = GetInsertSQLStr(Capacity, FallHeight, PipeLength, Coefficien, type, SeriesType);
                        myUpdate.Add(myInsert); //加入批处理 

                        // Statements are sent in batches of 500, plus one final batch at the
                        // block's last row. Only a successful batch is counted and removed from
                        // myUpdate.
                        if ((myUpdate.Count == 500 || i == r_dt.Rows.Count - 1))//执行批处理 
                        {
                            // isSuccess is overwritten by each batch, so the return value reflects
                            // the last batch that ran.
                            isSuccess = AccessHelper.insertToDB5ByBatch(myUpdate);
                            if (isSuccess)
                            {
                                int k = myUpdate.Count;
                                count += myUpdate.Count;
                                for (int j = 0; j < k; j++)
                                {
                                    myUpdate.RemoveAt(0);
                                }
                            }
                        }
                    }
                    //进度条
                    progressBar_Import.Value = dtIndex;
                    txtInfo.Text = txtInfo.Text + string.Format("第{0}个冷量{1}正常插入,共插入{2}个\r\n", dtIndex + 1, TypeCapacity, count);
                    // Lets the form repaint the progress bar and log text between blocks, because
                    // the loop runs on the UI thread.
                    Application.DoEvents();
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// 拼装表格数据导入的插入语句
        /// </summary>
        /// <param name="Capacity"></param>
        /// <param name="FallHeight"></param>
        /// <param name="PipeLength"></param>
        /// <param name="Coefficien"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private string GetInsertSQLStr(string Capacity, int FallHeight, int PipeLength, double Coefficien, int type, int seriestype)
        {
            // Type 0 selects the cooling table; any other value selects the heating one.
            string sTableName = "";
            if (type == 0)
            {
                sTableName = "CoolingFallHeightCoefficien";
            }
            else
            {
                sTableName = "HeatingFallHeightCoefficien";
            }
            // Every value is written as a double-quoted literal, and the series type goes into the
            // Type column. Coefficien is formatted with the current culture by string
            // concatenation.
            string strInsert = "INSERT INTO " + sTableName +
                "( Capacity, FallHeight, PipeLength, Coefficien, Type " +
                ") VALUES (\"" + Capacity + "\",\"" + FallHeight.ToString() + "\",\"" + PipeLength.ToString() +
                "\",\"" + Coefficien + "\",\"" + seriestype + "\")";
            return strInsert;
        }

        /// <summary>
        /// For "|8|10|" with SeriesType 0, this produces a delete on rows of Type 0 whose Capacity
        /// contains "|8|" or "|10|", or equals "8" or "10". It reads the SeriesType field, not a
        /// parameter.
        /// </summary>
        private string GetDeleteSQLNew(int type, string strTypeCapacity)
        {
            string sTableName = "";
            if (type == 0)
            {
                sTableName = "CoolingFallHeightCoefficien";
            }
            else
            {
                sTableName = "HeatingFallHeightCoefficien";
            }
            string whereCondition = "";
            List<string> lstTypeCapacity = strTypeCapacity.Split('|').ToList();
            foreach (var strCapacity in lstTypeCapacity)
            {
                if (strCapacity != "")
                {
                    whereCondition = whereCondition + (whereCondition == "" ? "" : " or ")+" Capacity like '%|" + strCapacity + "|%' or Capacity = '" + strCapacity + "' ";
                }
                
            }

            string strDelete = "delete from " + sTableName + " where Type =" + SeriesType + " and (" + whereCondition + ")";
            return strDelete;
        }


        private void FrmEcelxImport_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so Type and
            // SeriesType are derived here directly.
            cmb_coolheat.SelectedIndex = 0;
            cmbSeries.SelectedIndex = 0;
            Type = cmb_coolheat.SelectedIndex == 0 ? 0 : 1;
            SeriesType = cmbSeries.SelectedIndex == 0 ? 0 : (cmbSeries.SelectedIndex == 1 ? 1 : 2);
            lbltip.Text = Localization.GetShonMsg("23000");
            lbltip.Visible = true;
            GetRowToColHadle myGetRowToColHadle = new GetRowToColHadle(GetRowToCol);
            // The completion callback runs on the worker thread, so dvgparts.BeginInvoke moves
            // UpdateDvg onto the UI thread. Exceptions there, for example when the form has
            // already closed, are swallowed.
            IAsyncResult res = myGetRowToColHadle.BeginInvoke(SeriesType, (t) =>
            {
                try
                {
                    dvgparts.BeginInvoke(new EventHandler(UpdateDvg));
                }
                catch (Exception)
                { }
            }, null);

        }


        private delegate void GetRowToColHadle(int SeriesType);

        /// <summary>
        /// Must run after GetRowToCol has finished, because the first cooling fill reads
        /// dtRowToCol. After filling, it scrolls to the last row and selects it.
        /// </summary>
        public void UpdateDvg(object o, EventArgs e)
        {
            InitData(Type, SeriesType);
            if (dvgparts != null && dvgparts.Rows.Count > 0)
            {
                dvgparts.FirstDisplayedScrollingRowIndex = dvgparts.Rows.Count - 1;
                dvgparts.Rows[dvgparts.Rows.Count - 1].Selected = true;
                dvgparts.CurrentCell = dvgparts[0, dvgparts.Rows.Count - 1];
            }
            lbltip.Visible = false;
            isfirst = false;
        }


        /// <summary>
        /// Shared by both combo boxes. It maps cool/heat to Type 0 or 1 and the series index to 0,
        /// 1 or 2, then reloads the grid from the database.
        /// </summary>
        private void cmb_coolheat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbSeries.SelectedIndex == -1)
            {
                return;
            }
            if (cmb_coolheat.SelectedIndex == 0)
            {
                Type = 0;
            }
            else
            {
                Type = 1;
            }

            if (cmbSeries.SelectedIndex == 0)
            {
                SeriesType = 0;
            }
            else if (cmbSeries.SelectedIndex == 1)
            {
                SeriesType = 1;
            }
            else
            {
                SeriesType = 2;
            }
            InitData(Type, SeriesType);
        }

        /// <summary>
        /// 从拼接的字符串获取解析字符串 冷量或热量得到导入数据库的冷量或热量要删除的冷量或热量
        /// </summary>
        /// <param name="strImportCapacityALL"></param>
        /// <param name="lstCapacityToImport"></param>
        /// <returns></returns>
        private string GetCapacityCriteria(string strImportCapacityALL, out List<string> lstCapacityToImport)
        {
            string strWhereCriteria = "";
            // Splits the concatenated headers, so "|8|10||12|" gives 8, 10 and 12, and joins one
            // like/equals pair per token with "or".
            lstCapacityToImport = strImportCapacityALL.Split('|').ToList().Where((p) => p != "").ToList();
            foreach (string strCapacity in lstCapacityToImport)
            {
                if (strCapacity == "")
                    continue;
                strWhereCriteria = strWhereCriteria + (strWhereCriteria == "" ? "" : " or ") + "Capacity like '%|" + strCapacity + "|%' or Capacity = '" + strCapacity + "'";
            }
            return strWhereCriteria;
        }

    }
}
