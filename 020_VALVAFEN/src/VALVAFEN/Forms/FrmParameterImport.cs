/*
 * Imports indoor and outdoor unit parameters into the idus/idus_im and odus/odus_im tables, either
 * from a folder of Excel workbooks or from one XML file. In the Excel path, bntImport_Click does
 * four things for each file: it takes the series, and for indoor units the area list, from the
 * file name; it reads every sheet with NPOIHelper; it reshapes each sheet through GetdtEXcel,
 * using a key-to-row map from a metric or inch config; and it hands the result to addidusToDb or
 * addodusToDb. In the XML path, ReadXml builds a table whose columns come from AddColumn, and the
 * same two add methods run once for the Metric section and once for the Imperial section. Both
 * paths end in GetSql, which turns one typed row into an INSERT statement run through
 * AccessHelper. The fields excelseries and AreaClass carry per-file state from the click handler
 * into the add methods, so in the Excel path they must be set before those methods run.
 */
#region Using Directives

using AlteVan;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Application = System.Windows.Forms.Application;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.UIUtil;

#endregion

namespace VALVAFEN.Forms
{
    public partial class FrmParameterImport : BaseForm
    {
        /// <summary>
        /// Set by bntImport_Click from rad_odus before any file is read. 1 imports outdoor units
        /// and 0 imports indoor units. When it is 0, each file name must also carry an area list in
        /// brackets.
        /// </summary>
        private int dotype = 0;
        private Boolean IsOK = false;
        /// <summary>
        /// Series taken from the current file name: the text before its first '-'. In the Excel
        /// path, addidusToDb and addodusToDb compare it, trimmed, with SeriesName in the first row
        /// and refuse the whole table if they differ.
        /// </summary>
        private string excelseries = "";
        /// <summary>
        /// Area list from the brackets in the file name. Every indoor row from that file is stored
        /// under it as Class, and in idus once for each of its areas as AreaID.
        /// </summary>
        private string AreaClass = "";//区域类型,用'/'分隔。
        public FrmParameterImport()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 提取Excel中需要的内容
        /// </summary>
        /// <param name="dt">Excel数据</param>
        /// <param name="dic">设置取值位置字典</param>
        /// <returns></returns>
        DataTable GetdtEXcel(DataTable dt, Dictionary<string, string> dic)
        {
            // The new table gets one column per dictionary key, in dictionary order. It holds only
            // strings and the ints set from GetFuncType.
            DataTable dtnew = new DataTable();
            foreach (KeyValuePair<string, string> kv in dic)
            {

                dtnew.Columns.Add(new DataColumn(kv.Key));
            }
            // Each sheet column from index 4 on is one unit, and becomes one output row; the first
            // four columns hold labels. A sheet with four or fewer columns gives a table with no
            // rows.
            for (int i = 4; i < dt.Columns.Count; i++)
            {
                DataRow dr = dtnew.NewRow();

                foreach (KeyValuePair<string, string> kv in dic)
                {

                    // A value that parses as an integer names a sheet row by the text in that
                    // row's column 0. Any other value is a default from the config, prefixed with
                    // '#', and is copied unchanged into every unit's row.
                    if (IsInt(kv.Value))
                    {

                        // Every sheet row is scanned and nothing breaks out of the loop. If
                        // several rows match the same key, the last one wins. If none matches, the
                        // cell stays DBNull, which later reads as an empty string.
                        foreach (DataRow row in dt.Rows)
                        {

                            string str = row[2].ToString();

                            // In inch mode the static pressure is found by label, not by row
                            // number: it comes from the row whose column 2 reads ESP and whose
                            // column 0 is empty. A '/' or empty cell becomes '-'. Because the test
                            // also checks the key, only Static Pressure can take this branch.
                            if (kv.Key == "Static Pressure" && rad_Inch.Checked && row[2].ToString() == "ESP" && string.IsNullOrEmpty(row[0].ToString()))
                            {
                                dr[kv.Key] = (row[i].ToString() == "/" || string.IsNullOrEmpty(row[i].ToString()) ? "-" : row[i].ToString());
                            }

                            else if (row[0].ToString() == kv.Value.ToString() && kv.Key == "Drain pipeDia" && rad_Inch.Checked)
                            {
                                if (string.IsNullOrEmpty(row[i].ToString()))
                                {
                                    dr[kv.Key] = "-";
                                }
                                else
                                {
                                    // Diameter marks and quote characters are trimmed from both
                                    // ends, then millimetres become inches by the factor 0.0394,
                                    // written with two decimals. For example, 'Φ32' gives 32 ×
                                    // 0.0394 = 1.2608, stored as 1.26. A bare '/' is stored as '-'
                                    // instead.
                                    string val = row[i].ToString().Trim(new char[] { 'Φ', '"', '\'', 'Ø', 'φ' });
                                    dr[kv.Key] = (val == "/" ? "-" : (Utiltity.ConvertDouble(val) * 0.0394).ToString("F2"));
                                }
                            }
                            else if (row[0].ToString() == kv.Value.ToString() && kv.Key == "Drain pipeThic" && rad_Inch.Checked)
                            {
                                if (string.IsNullOrEmpty(row[i].ToString()))
                                {
                                    dr[kv.Key] = "-";
                                }
                                else
                                {
                                    // Same trimming and 0.0394 factor as the drain diameter,
                                    // applied to the wall thickness: a cell of 2 gives 0.0788,
                                    // stored as 0.08. An empty cell becomes '-'.
                                    string val = row[i].ToString().Trim(new char[] { 'Φ', '"', '\'', 'Ø', 'φ' });
                                    dr[kv.Key] = (val == "/" ? "-" : (Utiltity.ConvertDouble(val) * 0.0394).ToString("F2"));
                                }
                            }

                            else if (row[0].ToString() == kv.Value.ToString())
                            {

                                // Any matched cell, whatever its key, is first tried as a
                                // function-type name, so 'Heat Pump' is stored as 1 and 'Cooling'
                                // as 0. A cell that names none of them is copied as text, with '/'
                                // changed to '-'.
                                if (GetFuncType(row[i].ToString()) >= 0)
                                {

                                    dr[kv.Key] = GetFuncType(row[i].ToString());

                                }
                                else
                                {

                                    dr[kv.Key] = (row[i].ToString() != "/" ? row[i].ToString() : "-");
                                }
                            }
                        }



                    }
                    else
                    {

                        // Takes the text between the first and second '#'. '#x' yields x, and
                        // '#a#b' yields only a. The config loaders add this '#' for segments
                        // flagged true.
                        dr[kv.Key] = kv.Value.Split('#')[1];
                    }

                }

                dtnew.Rows.Add(dr);

            }
            return dtnew;
        }

        /// <summary>
        /// Lets the user pick a folder, resets the counters and result box, and lists the bare
        /// names of the files directly in that folder; subfolders are not searched. bntImport_Click
        /// reads the folder again itself, so this list is only a preview.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog ofd = new FolderBrowserDialog();
            ofd.ShowNewFolderButton = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtShow.Clear();
                lbSuccessCount.Text = "0";
                lbFailCount.Text = "0";
                txt_path.Text = ofd.SelectedPath;
                // Returns full paths. Path.GetFileName gives the bare file name on every system.
                string[] strName = Directory.GetFiles(txt_path.Text); //获得指定路径下所有的文件名
                // num ends equal to strName.Length and is shown as the total in lbTotalFiles. The
                // success and fail labels were reset to 0 above.
                int num = 0;
                foreach (string s in strName)
                {
                    txtShow.Text = txtShow.Text + Path.GetFileName(s) + "\r\n";
                    num++;
                }

                lbTotalFiles.Text = num.ToString();
            }
        }
        /// <summary>
        /// 获取室内机参数字典
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetdicIDUSDate()
        {
            // Loads the indoor key map from the metric or inch config under the executable's Xml
            // folder, chosen by Rad_Metric each time it is called. Each segment gives KeyName as
            // the key. If its flag is exactly 'true', the value is '#' plus defvalue; otherwise it
            // is the parameter text, which GetdtEXcel matches against column 0.
            Dictionary<string, string> dic = new Dictionary<string, string>();

            string path = Application.StartupPath + "\\Xml\\IDUSParameter.xml";
            if (Rad_Metric.Checked)
            {
                path = Application.StartupPath + "\\Xml\\IDUSParameter.xml";
            }
            else
            {
                path = Application.StartupPath + "\\Xml\\IDUSParameter_Inch.xml";
            }
            XmlDocument xmlDocument = new XmlDocument();
            // Without a resolver, XmlDocument does not fetch external DTDs or entities referenced
            // by the config.
            xmlDocument.XmlResolver = null;

            xmlDocument.Load(path);
            XmlElement element = xmlDocument.DocumentElement;
            XmlNodeList xmlNodeList = element.GetElementsByTagName("segment");
            foreach (XmlNode node in xmlNodeList)
            {
                XmlElement el = (XmlElement)node;
                // Indexing [0] on an empty node list gives null, so a segment missing KeyName,
                // flag, defvalue or parameter throws when InnerText is read. A repeated KeyName
                // makes Dictionary.Add throw. Both exceptions reach the catch in bntImport_Click,
                // and the file counts as failed.
                string key = el.GetElementsByTagName("KeyName")[0].InnerText;
                string flag1 = el.GetElementsByTagName("flag")[0].InnerText;
                string value1 = "";
                if (flag1 == "true")
                {
                    value1 = "#" + el.GetElementsByTagName("defvalue")[0].InnerText;
                }
                else
                {
                    value1 = el.GetElementsByTagName("parameter")[0].InnerText;
                }
                dic.Add(key, value1);

            }
            return dic;

        }

        /// <summary>
        /// 获取室外机参数字典
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetdicODUSDate(string seriaName)
        {
            // Reads the same segment format as the indoor map, but from the outdoor metric or inch
            // config. seriaName is the series parsed from the file name, passed in so one key can
            // change by series.
            Dictionary<string, string> dic = new Dictionary<string, string>();

            string path;
            if (Rad_Metric.Checked)
            {
                path = Application.StartupPath + "\\Xml\\ODUSParameter.xml";
            }
            else
            {
                path = Application.StartupPath + "\\Xml\\ODUSParameter_Inch.xml";

            }
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;

            xmlDocument.Load(path);
            XmlElement element = xmlDocument.DocumentElement;
            XmlNodeList xmlNodeList = element.GetElementsByTagName("segment");
            foreach (XmlNode node in xmlNodeList)
            {
                XmlElement el = (XmlElement)node;
                string key = el.GetElementsByTagName("KeyName")[0].InnerText;
                string flag1 = el.GetElementsByTagName("flag")[0].InnerText;
                string value1 = "";
                if (flag1 == "true")
                {
                    value1 = "#" + el.GetElementsByTagName("defvalue")[0].InnerText;
                }
                else
                {
                    string str_parameter = "parameter";//正常
                    // If the series name contains HeatRecovery (case-sensitive), the GasPipeDia
                    // key reads its row number from parameter_hr instead of parameter. Every other
                    // key, and every other series, uses parameter.
                    if (seriaName.Contains("HeatRecovery") && key == "GasPipeDia")//如果是热回收
                    {
                        str_parameter = "parameter_hr";
                    }
                    value1 = el.GetElementsByTagName(str_parameter)[0].InnerText;
                }
                dic.Add(key, value1);

            }
            return dic;
        }

        /// <summary>
        /// Tells row references apart from defaults in the key map. '12' is a reference, while
        /// '#12' is not, because the '#' makes TryParse fail.
        /// </summary>
        private bool IsInt(string str)
        {
            int i;
            return int.TryParse(str, out i);
        }

        /// <summary>
        ///是否是正确的excel
        /// </summary>
        /// <param name="excelContent"></param>
        /// <param name="strTemp"></param>
        /// <returns></returns>
        private Boolean IsTrueExcel(string excelContent, string strTemp)
        {
            // Compares both strings after trimming their ends, with exact, case-sensitive
            // equality. 'ABC ' matches 'ABC', but 'abc' does not.
            if (excelContent.Trim() == strTemp.Trim())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 取得商品内容
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetComponentValue(string str)
        {
            // '-', '/' and the empty string all become '-'. Otherwise the '+'-separated parts are
            // trimmed and joined with commas, so 'A + B + C' becomes 'A,B,C'.
            if (str == "-" || str == "/" || str == string.Empty)
            {
                return "-";
            }
            string[] comStrArr = str.Split('+');

            string returnstr = "";
            for (int i = 0; i < comStrArr.Length; i++)
            {
                if (returnstr == "")
                {
                    returnstr = comStrArr[i].Trim() + ",";
                }
                else
                {
                    returnstr = returnstr + comStrArr[i].Trim() + ",";
                }
            }
            // Every part was appended with a trailing comma, so the last character is always a
            // comma and is cut off here.
            returnstr = returnstr.Remove(returnstr.Length - 1);
            return returnstr;
        }

        /// <summary>
        /// 根据名称取得对应的图片名称
        /// </summary>
        /// <param name="Name"></param>
        /// <returns>没有找到则返回"-"</returns>
        private String GetPicName(String Name)
        {

            string PicNo = string.Empty;

            // Hands the name to OdusImportParameterHelper. By the summary, '-' means no picture
            // was found, and both outdoor branches of addodusToDb stop the whole table when they
            // see it.
            PicNo = OdusImportParameterHelper.GetPicName(Name);

            return PicNo;
        }

        /// <summary>
        /// 取得功能类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int GetFuncType(string str)
        {
            // Trimming first lets ' Cooling ' still map to 0. The matches are case-sensitive.
            // Codes: Cooling 0, Heat Pump 1, Heat Recovery 3, WaterHeater or VRF Water Heater 4.
            // No text gives 2, and anything else gives -1, which GetdtEXcel reads as not a
            // function type.
            str = str.Trim();
            if (str == "Heat Pump")
            {
                return 1;
            }
            else if (str == "Cooling")
            {
                return 0;
            }
            else if (str == "Heat Recovery")
            {
                return 3;
            }
            else if (str == "WaterHeater" || str == "VRF Water Heater")
            {
                return 4;
            }

            return -1;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: 5'0 becomes
        /// 5''0. DBNull converts to an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Builds one INSERT from every column of the row's typed table except ID, whose value is
        /// not supplied. Every value is quoted, numbers included. A value whose text form is empty,
        /// DBNull included, is written as 'N/A', so unset fields still appear in the statement.
        /// </summary>
        private string GetSql(DataRow _idusRow, string TableName)
        {
            DataTable _idusTable = _idusRow.Table;

            StringBuilder _values_cnt = new StringBuilder();

            StringBuilder _columnsName_cnt = new StringBuilder();

            foreach (DataColumn _dc in _idusTable.Columns)
            {
                // An exception while handling one column is swallowed, and the loop goes on with
                // the next column.
                try
                {
                    string name = _dc.ColumnName;
                    if (name == "ID")
                    {
                        continue;
                    }
                    Type type = _dc.DataType;

                    // The three branches differ only in how a non-empty value is written. Strings
                    // and the fallback branch for other types go through SqlText; float, double
                    // and decimal values do not.
                    if (type == typeof(string))
                    {
                        // Testing whether any value has been appended yet picks '[name]' for the
                        // first column and ',[name]' for the rest. Values always get a leading
                        // comma, which the Trim below removes.
                        if (_values_cnt.ToString() == string.Empty)
                        {
                            _columnsName_cnt.Append("[" + name + "]");

                            if (string.IsNullOrEmpty(_idusRow[name].ToString()))
                            {
                                _values_cnt.Append(",'N/A'");
                            }
                            else
                            {
                                _values_cnt.Append(",'" + SqlText(_idusRow[name]) + "'");
                            }

                        }
                        else
                        {
                            _columnsName_cnt.Append(",[" + name + "]");

                            if (string.IsNullOrEmpty(_idusRow[name].ToString()))
                            {
                                _values_cnt.Append(",'N/A'");
                            }
                            else
                            {
                                _values_cnt.Append(",'" + SqlText(_idusRow[name]) + "'");
                            }
                        }
                    }
                    else if (type == typeof(float) || type == typeof(double) || type == typeof(decimal))
                    {
                        if (_values_cnt.ToString() == string.Empty)
                        {
                            _columnsName_cnt.Append("[" + name + "]");

                            if (string.IsNullOrEmpty(_idusRow[name].ToString()))
                            {
                                _values_cnt.Append(",'N/A'");
                            }
                            else
                            {
                                // For float, double and decimal values, a comma becomes a dot, so
                                // a value printed as 1,5 under a comma-decimal culture is written
                                // as 1.5.
                                _values_cnt.Append(",'" + _idusRow[name].ToString().Replace(',', '.') + "'");
                            }

                        }
                        else
                        {
                            _columnsName_cnt.Append(",[" + name + "]");

                            if (string.IsNullOrEmpty(_idusRow[name].ToString()))
                            {
                                _values_cnt.Append(",'N/A'");
                            }
                            else
                            {
                                _values_cnt.Append(",'" + _idusRow[name].ToString().Replace(',', '.') + "'");
                            }
                        }
                    }
                    else
                    {
                        if (_values_cnt.ToString() == string.Empty)
                        {
                            _columnsName_cnt.Append("[" + name + "]");

                            if (string.IsNullOrEmpty(_idusRow[name].ToString()))
                            {
                                _values_cnt.Append(",'N/A'");
                            }
                            else
                            {
                                _values_cnt.Append(",'" + SqlText(_idusRow[name]) + "'");
                            }
                        }
                        else
                        {
                            _columnsName_cnt.Append(",[" + name + "]");

                            if (string.IsNullOrEmpty(_idusRow[name].ToString()))
                            {
                                _values_cnt.Append(",'N/A'");
                            }
                            else
                            {
                                _values_cnt.Append(",'" + SqlText(_idusRow[name]) + "'");
                            }
                        }
                    }
                }
                catch
                { }
            }

            // Example: columns Name and Volt, with values x and empty, build ",'x','N/A'".
            // Trimming commas from the ends gives 'x','N/A'. The last value always ends in a
            // quote, so only the leading comma is removed.
            string values = _values_cnt.ToString().Trim(new char[] { ',' });

            // The column list is joined in directly. The values string is the second argument to
            // FormatWith, which matches the {1} placeholder inside the parentheses.
            string sql = "insert into " + TableName + " (" + _columnsName_cnt.ToString() + ")" + "values " + "({1})".FormatWith(_columnsName_cnt, values);
            return sql;
        }



        /// <summary>
        /// Writes each indoor row to idus (metric) or idus_im (inch). It returns true only when no
        /// insert failed. bNewMethod marks the XML path, where Class and SeriesName come from the
        /// data. Otherwise they come from AreaClass and the series box, and the first row must
        /// match excelseries. A null table returns false at once.
        /// </summary>
        private bool addidusToDb(DataTable dt, bool bMetric, bool bNewMethod = false)
        {
            if (dt == null)
            {
                return false;
            }
            int errorCount = 0;
            bool bSuccess = false;
            int importnum = 0;
            string tableName = bMetric ? "idus" : "idus_im";
            if (!bNewMethod)
            {
                // Only the first row is checked. An empty table makes Rows[0] throw, and in the
                // Excel path bntImport_Click catches this and counts the sheet's file as failed.
                if (IsTrueExcel(dt.Rows[0]["SeriesName"].ToString(), excelseries) == false)
                {
                    MessageBox.Show("Excel中系列和所选系列不一致！");
                    progressBar_Import.Visible = false;
                    lbpercent.Visible = false;
                    return false;
                }
            }

            progressBar_Import.Visible = true;
            lbpercent.Visible = true;
            // Maximum is the row count, but Value below follows only successful inserts. The bar
            // therefore reaches the end only when every row is written.
            progressBar_Import.Maximum = dt.Rows.Count;

            // The typed table only supplies rows with the idus schema. Rows are never added to it,
            // and GetSql reads the column list through each row's Table.
            db5DataSet.idusDataTable idusdt = new db5DataSet.idusDataTable();
            foreach (DataRow dr in dt.Rows)
            {
                db5DataSet.idusRow idusNewrow = idusdt.NewidusRow();

                if (bNewMethod)
                {
                    idusNewrow.Class = dr["Class"].ToString().Trim();
                    idusNewrow.SeriesName = dr["SeriesName"].ToString().Trim();
                }
                else
                {
                    // AreaClass is parsed once per file name, so every row from one file shares
                    // the same Class and area list.
                    idusNewrow.Class = AreaClass.Trim();
                    idusNewrow.SeriesName = txt_seriaName.Text.Trim();
                }

                //对数据进行简单处理，去除空格
                idusNewrow.Refrigerant = dr["Refrigerant"].ToString().Trim();
                string str_Name = dr["Name"].ToString().Trim();
                idusNewrow.Name = str_Name;
                idusNewrow.NameCN = "-";
                idusNewrow.NameCustomer = str_Name;
                // In the Excel path, FuncType already holds the numeric code GetdtEXcel produced.
                // In the XML path the value is read as a number through ConvertDouble.
                idusNewrow.FuncType = Utiltity.ConvertDouble(dr["FuncType"].ToString());
                idusNewrow.Comment = dr["Comment"].ToString().Trim();
                idusNewrow.PDF_Name = "N/A";

                idusNewrow.CoolCap = Utiltity.ConvertDouble(dr["CoolCap"].ToString());

                idusNewrow.HeatCap = Utiltity.ConvertDouble(dr["HeatCap"].ToString());

                idusNewrow.AiHeatPower = Utiltity.ConvertDouble(dr["AiHeatPower"].ToString());

                idusNewrow.AiHeat_Curr = Utiltity.ConvertDouble(dr["AiHeat_Curr"].ToString());
                idusNewrow.Fan_Power = dr["Fan_Power"].ToString().Trim();
                idusNewrow.Fan_Curr = Utiltity.ConvertDouble(dr["Fan_Curr"].ToString()).ToString();
                idusNewrow.WindVol = dr["WindVol"].ToString().Trim();
                idusNewrow.WindVol_M = dr["WindVol_M"].ToString().Trim();
                idusNewrow.WindVol_L = dr["WindVol_L"].ToString().Trim();

                idusNewrow.StaSurPres = Utiltity.ConvertDouble(dr["StaSurPres"].ToString());
                idusNewrow.AdjSurPres = Utiltity.ConvertDouble(dr["AdjSurPres"].ToString());
                // The pipe unit fields are not read from the data. They follow the target table:
                // mm for metric, inch otherwise.
                idusNewrow.GPipe_Unit = bMetric ? "mm" : "inch";

                idusNewrow.HighPressure = Utiltity.ConvertDouble(dr["HighPressure"].ToString());

                idusNewrow.GasPipeDia = dr["GasPipeDia"].ToString().Trim();

                idusNewrow.LiPipeDia = dr["LiPipeDia"].ToString().Trim();
                idusNewrow.DPipe_Unit = bMetric ? "mm" : "inch";

                //新添加的字段
                idusNewrow.DrPipeThickness = Utiltity.ConvertDouble(dr["Drain pipeThic"].ToString());
                idusNewrow.DrPipeODia = dr["Drain pipeDia"].ToString().Trim();

                idusNewrow.Length = dr["Length"].ToString().Trim();
                idusNewrow.Width = dr["Width"].ToString().Trim();
                idusNewrow.Height = dr["Height"].ToString().Trim();
                idusNewrow.Weight = dr["Weight"].ToString().Trim();
                idusNewrow.Volt = dr["Volt"].ToString().Trim();
                idusNewrow.Freq = Utiltity.ConvertDouble(dr["Freq"].ToString());
                idusNewrow.Phases = Utiltity.ConvertDouble(dr["Phases"].ToString());
                idusNewrow.PLineDia = Utiltity.ConvertDouble(dr["PLineDia"].ToString());
                idusNewrow.PLineCount = Utiltity.ConvertDouble(dr["PLineCount"].ToString());
                idusNewrow.Breaker = dr["Breaker"].ToString().Trim();
                idusNewrow.Noise = Utiltity.ConvertDouble(dr["Noise"].ToString());
                idusNewrow.Static_Pressure = dr["Static Pressure"].ToString().Trim();

                idusNewrow.ConMethod = dr["ConMethod"].ToString().Trim();
                idusNewrow._Anti_electric_shock_protect_type = dr["Anti-electric shock protect type"].ToString().Trim();
                idusNewrow.Drain_pipeDia = (dr["Drain pipeDia"].ToString().Trim());
                idusNewrow.Drain_pipeThic = Utiltity.ConvertDouble(dr["Drain pipeThic"].ToString());

                idusNewrow.PacDim_W = (dr["PacDim_W"].ToString().Trim());
                idusNewrow.PacDim_D = (dr["PacDim_D"].ToString().Trim());
                idusNewrow.PacDim_H = (dr["PacDim_H"].ToString().Trim());

                idusNewrow.AddRefrigerant = Utiltity.ConvertDouble(dr["AddRefrigerant"].ToString());
                idusNewrow.MCA = dr["MCA"].ToString();
                idusNewrow.MOP = dr["MOP"].ToString();

                // For AHUKIT rows the helper also gets CoolCap; other series pass an empty string
                // or 0 in its place. The metric helper takes typed values and the inch helper
                // takes strings. When a helper returns false, the row is listed with the
                // delete-failure message and skipped, counting as neither success nor error.
                if (idusNewrow.SeriesName == "AHUKIT")
                {
                    if (!bMetric)
                    {
                        if (!idus_imHelper.UpdataIdus(idusNewrow.Name, idusNewrow.SeriesName, idusNewrow.FuncType.ToString(), idusNewrow.Class, idusNewrow.Freq.ToString(), idusNewrow.CoolCap.ToString()))
                        {
                            this.txtXML_info.Text = string.Format("删除失败：{0}\r\n", idusNewrow["Name"].ToString()) + this.txtXML_info.Text;
                            continue;
                        }
                    }
                    else
                    {
                        if (!IDUSHelper.UpdataIdus(idusNewrow.Name, idusNewrow.SeriesName, idusNewrow.FuncType, idusNewrow.Class, idusNewrow.Freq, idusNewrow.CoolCap))
                        {
                            this.txtXML_info.Text = string.Format("删除失败：{0}\r\n", idusNewrow["Name"].ToString()) + this.txtXML_info.Text;
                            continue;
                        }
                    }

                    
                }
                else
                {
                    if (!bMetric)
                    {
                        if (!idus_imHelper.UpdataIdus(idusNewrow.Name, idusNewrow.SeriesName, idusNewrow.FuncType.ToString(), idusNewrow.Class, idusNewrow.Freq.ToString(), ""))
                        {
                            this.txtXML_info.Text = string.Format("删除失败：{0}\r\n", idusNewrow["Name"].ToString()) + this.txtXML_info.Text;
                            continue;
                        }
                    }
                    else
                    {
                        if (!IDUSHelper.UpdataIdus(idusNewrow.Name, idusNewrow.SeriesName, idusNewrow.FuncType, idusNewrow.Class, idusNewrow.Freq, 0))
                        {
                            this.txtXML_info.Text = string.Format("删除失败：{0}\r\n", idusNewrow["Name"].ToString()) + this.txtXML_info.Text;
                            continue;
                        }
                    }
                    
                }

                // Reset for each row, so a previous row's result cannot count for this one.
                bSuccess = false;
                try
                {
                    // idus holds the unit once for each area of its Class list ("1;2"), under the
                    // AreaID that the selection reads; idus_im holds it once, its AreaID unset.
                    foreach (string area in bMetric ? idusNewrow.Class.Split(';') : new string[] { null })
                    {
                        if (area != null)
                        {
                            idusNewrow.AreaID = Utiltity.ConvertInt(area);
                        }
                        // More than 0 affected rows counts as success. An exception is logged and
                        // ends the loop over areas for this row.
                        bSuccess = AccessHelper.ExecuteSQL(GetSql(idusNewrow, tableName)) > 0;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("导入内机异常：" + ex.Message);
                }
                if (!bSuccess)
                {
                    // Messages go before the existing text, so the newest result is at the top of
                    // txtXML_info.
                    this.txtXML_info.Text = string.Format("导入失败：{0}\r\n", idusNewrow["Name"].ToString()) + this.txtXML_info.Text;
                    errorCount++;

                }
                else
                {
                    this.txtXML_info.Text = string.Format("导入成功：{0}\r\n", idusNewrow["Name"].ToString()) + this.txtXML_info.Text;
                    importnum++;
                }

                progressBar_Import.Value = importnum;
                // Percentage of rows inserted so far: 3 of 4 rows gives 3 / 4 × 100 = 75, shown as
                // 75%.
                lbpercent.Text = (Utiltity.ConvertDouble(importnum.ToString()) / Utiltity.ConvertDouble(dt.Rows.Count.ToString()) * 100.00).ToString("F0") + "%";

                // DoEvents lets the bar and label repaint while this loop runs on the UI thread.
                // It also lets other queued UI events run in the middle of the import.
                Application.DoEvents();
            }

            if (errorCount > 0)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Writes outdoor rows to odus (metric) or odus_im (inch), one database row for each
        /// frequency a source row lists. It returns true only if no insert failed and no row threw.
        /// An empty frequency or a missing picture stops the whole table with a message and returns
        /// false. The series check, and where SeriesName, Pic_Name and FuncType come from, follow
        /// bNewMethod.
        /// </summary>
        private bool addodusToDb(DataTable dt, bool bMetric, bool bNewMethod = false)
        {
            if (dt == null)
            {
                return false;
            }
            int errorCount = 0;
            bool bSuccess = false;
            int importnum = 0;
            string tableName = bMetric ? "odus" : "odus_im";
            if (!bNewMethod)
            {
                if (IsTrueExcel(dt.Rows[0]["SeriesName"].ToString(), excelseries) == false)
                {
                    MessageBox.Show("Excel中系列和所选系列不一致！");
                    return false;
                }
            }


            // Value is set to 0 before Maximum. Maximum counts source rows, because importnum
            // below goes up once per source row, however many frequencies it lists.
            progressBar_Import.Value = 0;
            progressBar_Import.Visible = true;
            lbpercent.Visible = true;
            progressBar_Import.Maximum = dt.Rows.Count;

            // Only the table for the chosen system is used. odus rows hold numbers as doubles,
            // while odus_im rows hold them as strings built by DTConvertNumberString.
            db5DataSet.odusDataTable odusdt = new db5DataSet.odusDataTable();
            db5DataSet.odus_imDataTable odus_imdt = new db5DataSet.odus_imDataTable();

            foreach (DataRow dr in dt.Rows)
            {
                // An exception in one unit is logged and counted in errorCount, and the loop goes
                // on. That unit is not counted in progress.
                try
                {
                    //获取频率字符串
                    string str_Freq = dr["Freq"].ToString();
                    // A blank frequency returns false from inside the loop. Rows after it are not
                    // imported, while rows before it stay in the database.
                    if (string.IsNullOrWhiteSpace(str_Freq))
                    {
                        MessageBox.Show(dr["Name"].ToString() + "的频率为空,请检查参数表");
                        return false;
                    }
                    // One cell may list several frequencies. '50/60Hz' splits into '50' and
                    // '60Hz', and each becomes its own row, with Freq 50 and 60 once HZ is removed
                    // after upper-casing. Empty pieces are dropped, so '50//60' also gives two
                    // rows.
                    string[] arr_freq = str_Freq.Split(new[] { '/', '-', ';' }, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < arr_freq.Length; i++)
                    {
                        if (!bMetric)
                        {
                            db5DataSet.odus_imRow odusNewrow1 = odus_imdt.Newodus_imRow();
                            if (bNewMethod)
                            {
                                odusNewrow1.SeriesName = dr["SeriesName"].ToString().Trim();
                                odusNewrow1.Pic_Name = dr["Pic_Name"].ToString().Trim();
                                // In the XML path FuncType is text mapped by GetFuncType, so an
                                // unknown name is stored as -1. In the Excel path it already holds
                                // the code from GetdtEXcel.
                                odusNewrow1.FuncType = GetFuncType(dr["FuncType"].ToString().Trim()).ToString();
                            }
                            else
                            {
                                odusNewrow1.SeriesName = txt_seriaName.Text.Trim();
                                odusNewrow1.Pic_Name = GetPicName(dr["Name"].ToString().Trim()).Trim();
                                odusNewrow1.FuncType = dr["FuncType"].ToString().Trim();
                            }
                            odusNewrow1.Name = dr["Name"].ToString().Trim();

                            odusNewrow1.NameCN = "-";
                            odusNewrow1.NameCustomer = dr["Name"].ToString().Trim();

                            // Components go through GetComponentValue, so 'A + B' is stored as
                            // 'A,B', and '/' or an empty cell as '-'.
                            odusNewrow1.Components = GetComponentValue(dr["Components"].ToString()).Trim();

                            /*如果找不到相关Pic_Name，请检查配置文件，并且停止导入！*/
                            if (odusNewrow1.Pic_Name == "-")
                            {
                                MessageBox.Show("找不到" + odusNewrow1.NameCustomer + "相关外机图片，请检查配置文件！");
                                return false;
                            }

                            odusNewrow1.PDF_Name = "N/A";


                            odusNewrow1.Con_Boards = Utiltity.DTConvertNumberString(dr["Con_Boards"].ToString());

                            odusNewrow1.MaxIDUs = (dr["MaxIDUs"].ToString());
                            //容量

                            odusNewrow1.CoolCap = Utiltity.DTConvertNumberString(dr["CoolCap"].ToString());
                            odusNewrow1.HeatCap = Utiltity.DTConvertNumberString(dr["HeatCap"].ToString());

                            odusNewrow1.LtHtCap = dr["LtHtCap"].ToString();

                            odusNewrow1.Length = Utiltity.DTConvertNumberString(dr["Length"].ToString().Trim());

                            odusNewrow1.Refrigerant = dr["Refrigerant"].ToString().Trim();
                            odusNewrow1.RefVol = Utiltity.DTConvertNumberString(dr["RefVol"].ToString());

                            odusNewrow1.Width = Utiltity.DTConvertNumberString(dr["Width"].ToString().Trim());
                            odusNewrow1.Height = Utiltity.DTConvertNumberString(dr["Height"].ToString().Trim());
                            odusNewrow1.GasPipeDia = Utiltity.DTConvertNumberString(dr["GasPipeDia"].ToString());
                            odusNewrow1.GPipe_Unit = bMetric ? "mm" : "inch";
                            odusNewrow1.HPGasPipeDia = Utiltity.DTConvertNumberString(dr["HPGasPipeDia"].ToString().Trim());
                            odusNewrow1.LiPipeDia = Utiltity.DTConvertNumberString(dr["LiPipeDia"].ToString());
                            odusNewrow1.CtrlMode = dr["CtrlMode"].ToString();

                            odusNewrow1.Weight = Utiltity.DTConvertNumberString(dr["Weight"].ToString());
                            //额定功率
                            odusNewrow1.RatedCoPower = Utiltity.DTConvertNumberString(dr["RatedCoPower"].ToString().Trim());
                            odusNewrow1.RatedHtPower = Utiltity.DTConvertNumberString(dr["RatedHtPower"].ToString().Trim());
                            odusNewrow1.LtHtRatedPow = dr["LtHtRatedPow"].ToString().Trim();

                            odusNewrow1.Climate = dr["Climate"].ToString().Trim();
                            odusNewrow1.Volt = dr["Volt"].ToString().Trim();
                            // Only this piece of the split frequency differs from one database row
                            // to the next; every other field repeats for each frequency.
                            odusNewrow1.Freq = arr_freq[i].ToUpper().Replace("HZ", "").Trim();

                            odusNewrow1.Phases = dr["Phases"].ToString();
                            odusNewrow1.LtHtRatedCurr = dr["LtHtRatedCurr"].ToString();
                            odusNewrow1.RatedCoCurr = Utiltity.DTConvertNumberString(dr["RatedCoCurr"].ToString());
                            odusNewrow1.RatedHtCurr = Utiltity.DTConvertNumberString(dr["RatedHtCurr"].ToString());
                            odusNewrow1.PLineDia = Utiltity.DTConvertNumberString(dr["PLineDia"].ToString());
                            odusNewrow1.PLineCount = dr["PLineCount"].ToString();

                            odusNewrow1.Breaker = dr["Breaker"].ToString().Trim();
                            odusNewrow1.Noise = (dr["Noise"].ToString());
                            odusNewrow1.Compressor = dr["Compressor"].ToString().Trim();

                            odusNewrow1.Moisture_pro = dr["Moisture_pro"].ToString().Trim();
                            odusNewrow1.ConMethod = dr["ConMethod"].ToString().Trim();
                            odusNewrow1.DimInstall = dr["DimInstall"].ToString().Trim();

                            odusNewrow1.PacDim_W = Utiltity.DTConvertNumberString(dr["PacDim_W"].ToString().Trim());
                            odusNewrow1.PacDim_D = Utiltity.DTConvertNumberString(dr["PacDim_D"].ToString().Trim());
                            odusNewrow1.PacDim_H = Utiltity.DTConvertNumberString(dr["PacDim_H"].ToString().Trim());
                            odusNewrow1.ModulesBranchName = dr["ModulesBranchName"].ToString().Trim();
                            odusNewrow1.FitTFA = dr["FitTFA"].ToString();
                            odusNewrow1.MCA = dr["MCA"].ToString();
                            odusNewrow1.MOP = dr["MOP"].ToString();

                            // When the inch helper returns false, this frequency is skipped with
                            // the delete-failure message. The loop moves on to the next frequency,
                            // and the skip is not counted as an error.
                            if (!odus_imHelper.Updataodus(odusNewrow1.Name, odusNewrow1.SeriesName, odusNewrow1.FuncType.ToString(), odusNewrow1.Freq.ToString(), odusNewrow1.Volt))
                            {
                                this.txtXML_info.Text = string.Format("删除失败：{0}\r\n", odusNewrow1["Name"].ToString()) + this.txtXML_info.Text;
                                continue;
                            }

                            bSuccess = false;
                            try
                            {
                                // Success means more than 0 affected rows. An exception is logged
                                // and leaves bSuccess false, because it was reset just above.
                                bSuccess = AccessHelper.ExecuteSQL(GetSql(odusNewrow1, tableName)) > 0;
                            }
                            catch (Exception ex)
                            {
                                Logger.Write("导入外机异常：" + ex.Message);
                            }
                            if (!bSuccess)
                            {
                                this.txtXML_info.Text = string.Format("导入失败：{0}\r\n", odusNewrow1["Name"].ToString()) + this.txtXML_info.Text;
                                errorCount++;
                            }
                            else
                            {
                                this.txtXML_info.Text = string.Format("导入成功：{0}\r\n", odusNewrow1["Name"].ToString()) + this.txtXML_info.Text;

                            }
                        }
                        else
                        {
                            db5DataSet.odusRow odusNewrow = odusdt.NewodusRow();
                            if (bNewMethod)
                            {
                                odusNewrow.SeriesName = dr["SeriesName"].ToString().Trim();
                            }
                            else
                            {
                                odusNewrow.SeriesName = txt_seriaName.Text.Trim();
                            }

                            odusNewrow.Name = dr["Name"].ToString().Trim();

                            odusNewrow.NameCN = "-";
                            odusNewrow.NameCustomer = dr["Name"].ToString().Trim();

                            odusNewrow.Components = GetComponentValue(dr["Components"].ToString()).Trim();
                            //取得外机对应图片名称
                            if (bNewMethod)
                            {
                                odusNewrow.Pic_Name = dr["Pic_Name"].ToString().Trim();
                                // GetFuncType returns an int stored in the numeric FuncType
                                // column, so an unknown name becomes -1.
                                odusNewrow.FuncType = GetFuncType(dr["FuncType"].ToString().Trim());
                            }
                            else
                            {
                                odusNewrow.Pic_Name = GetPicName(odusNewrow.Name).Trim();
                                odusNewrow.FuncType = Utiltity.ConvertDouble(dr["FuncType"].ToString());
                            }

                            /*如果找不到相关Pic_Name，请检查配置文件，并且停止导入！*/
                            if (odusNewrow.Pic_Name == "-")
                            {
                                MessageBox.Show("找不到" + odusNewrow.NameCustomer + "相关外机图片，请检查配置文件！");
                                return false;
                            }

                            odusNewrow.Con_Boards = Utiltity.ConvertDouble(dr["Con_Boards"].ToString());

                            odusNewrow.MaxIDUs = Utiltity.ConvertDouble(dr["MaxIDUs"].ToString());
                            //容量

                            odusNewrow.CoolCap = Utiltity.ConvertDouble(dr["CoolCap"].ToString());
                            odusNewrow.HeatCap = Utiltity.ConvertDouble(dr["HeatCap"].ToString());

                            odusNewrow.LtHtCap = Utiltity.ConvertDouble(dr["LtHtCap"].ToString());

                            odusNewrow.Length = dr["Length"].ToString().Trim();

                            odusNewrow.Refrigerant = dr["Refrigerant"].ToString().Trim();
                            odusNewrow.RefVol = Utiltity.ConvertDouble(dr["RefVol"].ToString());

                            odusNewrow.Width = dr["Width"].ToString().Trim();
                            odusNewrow.Height = dr["Height"].ToString().Trim();
                            odusNewrow.GasPipeDia = Utiltity.ConvertDouble(dr["GasPipeDia"].ToString());
                            odusNewrow.GPipe_Unit = bMetric ? "mm" : "inch";

                            odusNewrow.HPGasPipeDia = Utiltity.ConvertDouble(dr["HPGasPipeDia"].ToString());
                            odusNewrow.LiPipeDia = Utiltity.ConvertDouble(dr["LiPipeDia"].ToString());
                            odusNewrow.CtrlMode = Utiltity.ConvertDouble(dr["CtrlMode"].ToString());

                            odusNewrow.Weight = Utiltity.ConvertDouble(dr["Weight"].ToString());
                            //额定功率
                            odusNewrow.RatedCoPower = Utiltity.ConvertDouble(dr["RatedCoPower"].ToString());
                            odusNewrow.RatedHtPower = Utiltity.ConvertDouble(dr["RatedHtPower"].ToString());
                            odusNewrow.LtHtRatedPow = Utiltity.ConvertDouble(dr["LtHtRatedPow"].ToString());

                            odusNewrow.Climate = dr["Climate"].ToString().Trim();
                            odusNewrow.Volt = dr["Volt"].ToString().Trim();
                            // The same frequency piece as in the inch branch, converted to a
                            // number: '60Hz' is upper-cased, stripped of HZ and parsed as 60.
                            odusNewrow.Freq = Utiltity.ConvertDouble(arr_freq[i].ToUpper().Replace("HZ", "").Trim());

                            odusNewrow.Phases = Utiltity.ConvertDouble(dr["Phases"].ToString());
                            odusNewrow.LtHtRatedCurr = Utiltity.ConvertDouble(dr["LtHtRatedCurr"].ToString());
                            odusNewrow.RatedCoCurr = Utiltity.ConvertDouble(dr["RatedCoCurr"].ToString());
                            odusNewrow.RatedHtCurr = Utiltity.ConvertDouble(dr["RatedHtCurr"].ToString());
                            odusNewrow.PLineDia = Utiltity.ConvertDouble(dr["PLineDia"].ToString());
                            odusNewrow.PLineCount = Utiltity.ConvertDouble(dr["PLineCount"].ToString());

                            odusNewrow.Breaker = dr["Breaker"].ToString().Trim();
                            odusNewrow.Noise = Utiltity.ConvertDouble(dr["Noise"].ToString());
                            odusNewrow.Compressor = dr["Compressor"].ToString().Trim();

                            odusNewrow.Moisture_pro = dr["Moisture_pro"].ToString().Trim();
                            odusNewrow.ConMethod = dr["ConMethod"].ToString().Trim();
                            odusNewrow.DimInstall = dr["DimInstall"].ToString().Trim();

                            odusNewrow.PacDim_W = (dr["PacDim_W"].ToString().Trim());
                            odusNewrow.PacDim_D = (dr["PacDim_D"].ToString().Trim());
                            odusNewrow.PacDim_H = (dr["PacDim_H"].ToString().Trim());
                            odusNewrow.ModulesBranchName = dr["ModulesBranchName"].ToString().Trim();
                            odusNewrow.FitTFA = Utiltity.ConvertDouble(dr["FitTFA"].ToString());
                            odusNewrow.MCA = dr["MCA"].ToString();
                            odusNewrow.MOP = dr["MOP"].ToString();

                            // The metric helper takes typed values, unlike the string arguments
                            // used for odus_im above. A false return skips this frequency without
                            // counting an error.
                            if (!ODUSHelper.Updataodus(odusNewrow.Name, odusNewrow.SeriesName, odusNewrow.FuncType, odusNewrow.Freq, odusNewrow.Volt))
                            {
                                this.txtXML_info.Text = string.Format("删除失败：{0}\r\n", odusNewrow["Name"].ToString()) + this.txtXML_info.Text;
                                continue;
                            }

                            bSuccess = false;
                            try
                            {
                                bSuccess = AccessHelper.ExecuteSQL(GetSql(odusNewrow, tableName)) > 0;
                            }
                            catch (Exception ex)
                            {
                                Logger.Write("导入外机异常：" + ex.Message);
                            }
                            if (!bSuccess)
                            {
                                this.txtXML_info.Text = string.Format("导入失败：{0}\r\n", odusNewrow["Name"].ToString()) + this.txtXML_info.Text;
                                errorCount++;
                            }
                            else
                            {
                                this.txtXML_info.Text = string.Format("导入成功：{0}\r\n", odusNewrow["Name"].ToString()) + this.txtXML_info.Text;

                            }
                        }
                    }


                    // Counted once per source row after all its frequencies, whether or not they
                    // were inserted. The bar therefore measures rows handled, not rows written.
                    importnum++;
                    progressBar_Import.Value = importnum;
                    lbpercent.Text = (Utiltity.ConvertDouble(importnum.ToString()) / Utiltity.ConvertDouble(dt.Rows.Count.ToString()) * 100.00).ToString("F0") + "%";

                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    Logger.WriteSystemlog("addodusToDb 方法有异常：" + ex.Message + System.Environment.NewLine + ex.StackTrace);
                    errorCount++;
                }
            }

            if (errorCount > 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Imports every file directly in the chosen folder as indoor or outdoor units, per
        /// rad_odus, in the unit system per Rad_Metric. Counts are per sheet: each sheet that
        /// imports adds one success, and each that fails adds one failure. A file whose name lacks
        /// '-', or whose reading throws, adds one failure of its own.
        /// </summary>
        private void bntImport_Click(object sender, EventArgs e)
        {
            // An empty path means no folder was chosen. A message from Localization is shown and
            // nothing is imported.
            if (txt_path.Text == "")
            {
                MessageBox.Show(Localization.GetShonMsg("1033"));
                return;
            }

            // File names are read again here, so files added or removed since browsing are
            // included or left out.
            string[] strName = Directory.GetFiles(txt_path.Text); //获得指定路径下所有的文件名
            if (rad_odus.Checked)
            {
                dotype = 1;
            }
            else
            {
                dotype = 0;
            }
            this.txtShow.Text = "";
            lbSuccessCount.Text = "0";
            lbFailCount.Text = "0";

            int successCount = 0;
            int FailCount = 0;
            foreach (string s in strName)
            {
                string filename = Path.GetFileName(s);
                if (dotype == 0)
                {
                    // Indoor files must carry the area list in brackets. For 'S-Unit[1；2].xlsx',
                    // the text between '[' and ']' is '1；2', and the full-width semicolon is
                    // replaced to give '1;2'. A missing '[', a ']' that is not after it, or empty
                    // brackets stops the whole import, so later files are not read.
                    int p = filename.IndexOf('[');
                    int q = filename.IndexOf(']');
                    if (p == -1 || p == -1)
                    {
                        MessageBox.Show("无法从文件名获取区域信息，请将区域包含在'[]'中，多个区域请用';'分隔，区域使用数字表示");
                        return;
                    }
                    else
                    {
                        // Substring(p + 1, q - p - 1) takes the characters strictly between the
                        // brackets. With '[' at 5 and ']' at 8, it takes 2 characters starting at
                        // 6.
                        int len = q - p;
                        if (len > 0)
                        {
                            AreaClass = filename.Substring(p + 1, len - 1);
                            AreaClass = AreaClass.Trim();
                            AreaClass = AreaClass.Replace('；', ';');//替换分号
                            if (string.IsNullOrEmpty(AreaClass))
                            {
                                MessageBox.Show("无法从文件名获取区域信息，请将区域包含在'[]'中，多个区域请用';'分隔，区域使用数字表示");
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("无法从文件名获取区域信息，请将区域包含在'[]'中，多个区域请用';'分隔，区域使用数字表示");
                            return;
                        }

                    }


                }

                // Text before the first '-' is the series. A name with no '-' is counted as one
                // failure and the next file is imported.
                if (filename.IndexOf('-') == -1)
                {
                    FailCount += 1;
                    lbFailCount.Text = FailCount.ToString();
                    this.txtShow.Text = this.txtShow.Text + "失败" + FailCount.ToString() + "-" + filename + "\r\n";
                    continue;
                }
                // The series is everything before the first '-', so 'ABC-Unit[1].xlsx' gives ABC.
                // It is stored in excelseries for the first-row check, and in txt_seriaName, which
                // the Excel path writes as SeriesName and passes to GetdicODUSDate.
                string seriesName = filename.Remove(filename.IndexOf('-'));
                excelseries = seriesName;
                this.txt_seriaName.Text = seriesName;
                this.txt_unitName.Text = filename;

                // The dotype value set before the loop decides the branch for every file, so
                // indoor and outdoor files cannot be mixed in one run.
                int num = dotype;
                progressBar_Import.Visible = true;
                lbpercent.Visible = true;
                if (num == 1)
                {
                    string filePath = s;
                    try
                    {
                        // Each sheet of the workbook becomes its own table. Its success or failure
                        // is counted separately and listed with the sheet name.
                        DataSet odusDataSet = GarsaLin.Common.NPOIHelper.ImportExcel(filePath);

                        foreach (DataTable dt in odusDataSet.Tables)
                        {

                            // The key map is reloaded for every sheet, from the config that
                            // matches the current metric or inch choice and the series of this
                            // file.
                            Dictionary<string, string> dicODUS = GetdicODUSDate(txt_seriaName.Text);
                            DataTable newdt = GetdtEXcel(dt, dicODUS);
                            bool bMetric = Rad_Metric.Checked;
                            // The metric or inch choice is read again for each sheet and decides
                            // both the target table and the unit strings written.
                            bool bSuccess = addodusToDb(newdt, bMetric);

                            if (bSuccess)
                            {
                                successCount += 1;
                                lbSuccessCount.Text = successCount.ToString();
                                progressBar_Import.Visible = false;
                                lbpercent.Visible = false;


                                string str_success = "成功" + successCount.ToString() + "-" + filename + "-" + dt.TableName + "\r\n";
                                this.txtShow.Text = this.txtShow.Text + str_success;
                            }
                            else
                            {
                                FailCount += 1;
                                lbFailCount.Text = FailCount.ToString();

                                string str_fail = "失败" + FailCount.ToString() + "-" + filename + "-" + dt.TableName + "\r\n";
                                this.txtShow.Text = this.txtShow.Text + str_fail;
                            }
                        }


                    }
                    catch (Exception ex)
                    {
                        // An exception while reading the workbook, loading a config or importing a
                        // sheet counts as one failure for the whole file, shown with the exception
                        // message. Sheets already counted keep their counts.
                        FailCount += 1;
                        lbFailCount.Text = FailCount.ToString();
                        progressBar_Import.Visible = false;
                        lbpercent.Visible = false;
                        string str_error2 = "失败" + FailCount.ToString() + "-" + filename + "\r\n";
                        str_error2 = str_error2 + ex.Message + "\r\n";
                        this.txtShow.Text = this.txtShow.Text + str_error2;
                    }
                }
                else
                {
                    string filePath = s;//文件路径
                    try
                    {
                        DataSet idusDataSet = GarsaLin.Common.NPOIHelper.ImportExcel(filePath);

                        foreach (DataTable dt in idusDataSet.Tables)
                        {

                            // The indoor map has no series variant, so it depends only on the
                            // metric or inch choice.
                            Dictionary<string, string> dicIDUS = GetdicIDUSDate();
                            DataTable newdt = GetdtEXcel(dt, dicIDUS);

                            bool bMetric = Rad_Metric.Checked;
                            // A false result includes a series mismatch, which addidusToDb reports
                            // in a message box before returning.
                            bool bSuccess = addidusToDb(newdt, bMetric);
                            if (bSuccess)
                            {
                                successCount += 1;
                                lbSuccessCount.Text = successCount.ToString();
                                progressBar_Import.Visible = false;
                                lbpercent.Visible = false;

                                string str_success = "成功" + successCount.ToString() + "-" + filename + "-" + dt.TableName + "\r\n";
                                this.txtShow.Text = this.txtShow.Text + str_success;
                            }
                            else
                            {
                                FailCount += 1;
                                lbFailCount.Text = FailCount.ToString();

                                string str_fail = "失败" + FailCount.ToString() + "-" + filename + "-" + dt.TableName + "\r\n";
                                this.txtShow.Text = this.txtShow.Text + str_fail;
                            }


                        }


                    }
                    catch (Exception ex)
                    {
                        FailCount += 1;
                        lbFailCount.Text = FailCount.ToString();
                        progressBar_Import.Visible = false;
                        lbpercent.Visible = false;

                        string str_error = "失败" + FailCount.ToString() + "-" + filename + "\r\n";
                        str_error = str_error + "   " + ex.Message + "\r\n";
                        this.txtShow.Text = this.txtShow.Text + str_error;
                    }
                }


                // DoEvents between files keeps the counters and result box repainted during a long
                // import.
                Application.DoEvents();
            }

            // The closing line names the unit system chosen at the end of the run.
            if (Rad_Metric.Checked)
            {
                this.txtShow.Text = this.txtShow.Text + "公制单位导入完成！\r\n";

            }
            else
            {
                this.txtShow.Text = this.txtShow.Text + "英制单位导入完成！\r\n";
            }
        }

        /// <summary>
        /// Opens a modal dialog chosen by the indoor/outdoor radio on the Excel tab:
        /// FrmidusImparameter when rad_idus is checked, FrmodusImparameter otherwise.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (rad_idus.Checked)
            {
                FrmidusImparameter form = new FrmidusImparameter();
                form.ShowDialog();
            }
            else
            {
                FrmodusImparameter form = new FrmodusImparameter();
                form.ShowDialog();
            }
        }


        /// <summary>
        /// Only stores the chosen path; nothing is read until the import button is pressed.
        /// Cancelling the dialog keeps the previous path.
        /// </summary>
        private void btn_SelectXMLFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            d.Filter = "Xml文件|*.xml;";

            if (System.Windows.Forms.DialogResult.OK == d.ShowDialog())
            {
                this.txtXMLPath.Text = d.FileName;
            }
        }

        /// <summary>
        /// Reads one XML file twice: its Metric section goes into idus or odus, then its Imperial
        /// section into idus_im or odus_im. bNewMethod is true, so no series check runs and
        /// SeriesName, and Class for indoor units, come from the file. The add methods' return
        /// values are ignored; their per-row results appear in txtXML_info.
        /// </summary>
        private void btn_ImportXML_Click(object sender, EventArgs e)
        {
            string sPath = this.txtXMLPath.Text;

            this.txtXML_info.Clear();

            if (rbtn_IDU_XML.Checked)
            {
                this.txtXML_info.Text = "读取公制数据\r\n" + this.txtXML_info.Text;
                // If the file does not exist, ReadXml appends a message and returns null. Each add
                // method treats null as failure without touching the database, and this happens on
                // both passes.
                DataTable dt = ReadXml(sPath, true);
                addidusToDb(dt, true, true);

                this.txtXML_info.Text = "读取英制数据\r\n" + this.txtXML_info.Text;
                dt = new DataTable();
                dt = ReadXml(sPath, false);
                addidusToDb(dt, false, true);

                this.txtXML_info.Text = "导入结束\r\n" + this.txtXML_info.Text;
            }
            else
            {
                this.txtXML_info.Text = "读取公制数据\r\n" + this.txtXML_info.Text;
                DataTable dt = ReadXml(sPath, true);
                addodusToDb(dt, true, true);

                this.txtXML_info.Text = "读取英制数据\r\n" + this.txtXML_info.Text;
                dt = new DataTable();
                dt = ReadXml(sPath, false);
                addodusToDb(dt, false, true);

                this.txtXML_info.Text = "导入结束\r\n" + this.txtXML_info.Text;
            }
        }

        /// <summary>
        /// Expects root, then Metric or Imperial, then Unit elements, each with Item children that
        /// hold DBName and Value. Each Unit becomes one row. An Item whose DBName is not a column
        /// from AddColumn is dropped, and any column with no Item stays DBNull.
        /// </summary>
        private DataTable ReadXml(string XmlPath, bool bMetric)
        {
            DataTable dtnew = new DataTable();
            if (!File.Exists(XmlPath))
            {
                this.txtXML_info.Text += "Xml文件不存在\r\n";
                return null;
            }

            // Columns follow rbtn_IDU_XML, the same radio the click handler uses to pick the add
            // method. The table therefore has the names that method reads.
            dtnew = AddColumn(dtnew, this.rbtn_IDU_XML.Checked, bMetric);

            // If root, Metric or Imperial is missing, Element returns null and the next call on it
            // throws a NullReferenceException.
            System.Xml.Linq.XDocument root = System.Xml.Linq.XDocument.Load(XmlPath);
            System.Xml.Linq.XElement rootele = root.Element("root");
            if (bMetric)
            {
                System.Xml.Linq.XElement Metricele = rootele.Element("Metric");
                foreach (System.Xml.Linq.XElement uels in Metricele.Elements("Unit"))
                {
                    System.Xml.Linq.XElement uEle = uels;
                    DataRow newdr = dtnew.NewRow();

                    foreach (System.Xml.Linq.XElement itemEles in uEle.Elements("Item"))
                    {
                        System.Xml.Linq.XElement itemEle = itemEles;
                        // An Item missing DBName or Value also throws here. If two Items of one
                        // Unit share a DBName, the later value overwrites the earlier one.
                        string strColname = itemEle.Element("DBName").Value;
                        string strVal = itemEle.Element("Value").Value;
                        if (dtnew.Columns.Contains(strColname))
                        {
                            newdr[strColname] = strVal;
                        }
                    }
                    dtnew.Rows.Add(newdr);
                }
            }
            else
            {
                System.Xml.Linq.XElement Metricele = rootele.Element("Imperial");
                foreach (System.Xml.Linq.XElement uels in Metricele.Elements("Unit"))
                {
                    System.Xml.Linq.XElement uEle = uels;
                    DataRow newdr = dtnew.NewRow();

                    foreach (System.Xml.Linq.XElement itemEles in uEle.Elements("Item"))
                    {
                        System.Xml.Linq.XElement itemEle = itemEles;
                        string strColname = itemEle.Element("DBName").Value;
                        string strVal = itemEle.Element("Value").Value;
                        if (dtnew.Columns.Contains(strColname))
                        {
                            newdr[strColname] = strVal;
                        }
                    }
                    dtnew.Rows.Add(newdr);
                }
            }

            return dtnew;
        }
        /// <summary>
        /// Adds string columns whose names match exactly what addidusToDb or addodusToDb read with
        /// dr[...]. If a name is missing here, that read throws. Each metric list holds the same
        /// names as its imperial list, in a different order, which does not matter because columns
        /// are read by name.
        /// </summary>
        private DataTable AddColumn(DataTable dt, bool bIDU, bool bMetric)
        {
            if (bIDU)
            {
                if (bMetric)
                {
                    // The indoor names, including 'Drain pipeDia' and 'Static Pressure' with their
                    // spaces, must match the keys the Excel path gets from its config, since both
                    // paths share addidusToDb.
                    dt.Columns.Add("Class"); 
                    dt.Columns.Add("SeriesName");
                    dt.Columns.Add("Refrigerant");
                    dt.Columns.Add("Name");
                    dt.Columns.Add("CoolCap");
                    dt.Columns.Add("HeatCap");
                    dt.Columns.Add("FuncType");
                    dt.Columns.Add("Comment");
                    dt.Columns.Add("NameCN");
                    dt.Columns.Add("AiHeatPower");
                    dt.Columns.Add("NameCustomer");
                    dt.Columns.Add("PDF_Name");
                    dt.Columns.Add("AiHeat_Curr");
                    dt.Columns.Add("Fan_Power");
                    dt.Columns.Add("Fan_Curr");
                    dt.Columns.Add("WindVol");
                    dt.Columns.Add("WindVol_M");
                    dt.Columns.Add("WindVol_L");
                    dt.Columns.Add("StaSurPres");
                    dt.Columns.Add("AdjSurPres");
                    dt.Columns.Add("DPipe_Unit");
                    dt.Columns.Add("DrPipeThickness");
                    dt.Columns.Add("GasPipeDia");
                    dt.Columns.Add("GPipe_Unit");
                    dt.Columns.Add("DrPipeODia");
                    dt.Columns.Add("HighPressure");
                    dt.Columns.Add("LiPipeDia");
                    dt.Columns.Add("Height");
                    dt.Columns.Add("Length");
                    dt.Columns.Add("Width");

                    dt.Columns.Add("Weight");
                    dt.Columns.Add("Volt");
                    dt.Columns.Add("Freq");
                    dt.Columns.Add("Phases");
                    dt.Columns.Add("PLineDia");
                    dt.Columns.Add("PLineCount");
                    dt.Columns.Add("Anti-electric shock protect type");
                    dt.Columns.Add("Breaker");
                    dt.Columns.Add("ConMethod");
                    dt.Columns.Add("Drain pipeDia");
                    dt.Columns.Add("Drain pipeThic");
                    dt.Columns.Add("Noise");
                    dt.Columns.Add("Static Pressure");
                    dt.Columns.Add("PacDim_W");
                    dt.Columns.Add("PacDim_D");
                    dt.Columns.Add("PacDim_H");
                    dt.Columns.Add("AddRefrigerant");
                    dt.Columns.Add("MOP");
                    dt.Columns.Add("MCA");
                }
                else
                {
                    dt.Columns.Add("Class");
                    dt.Columns.Add("SeriesName");
                    dt.Columns.Add("Refrigerant");
                    dt.Columns.Add("Name");
                    dt.Columns.Add("CoolCap");
                    dt.Columns.Add("HeatCap");
                    dt.Columns.Add("FuncType");
                    dt.Columns.Add("Comment");
                    dt.Columns.Add("NameCN");
                    dt.Columns.Add("AiHeatPower");
                    dt.Columns.Add("NameCustomer");
                    dt.Columns.Add("PDF_Name");
                    dt.Columns.Add("AiHeat_Curr");
                    dt.Columns.Add("Fan_Power");
                    dt.Columns.Add("Fan_Curr");
                    dt.Columns.Add("WindVol");
                    dt.Columns.Add("WindVol_M");
                    dt.Columns.Add("WindVol_L");
                    dt.Columns.Add("AdjSurPres");
                    dt.Columns.Add("DPipe_Unit");
                    dt.Columns.Add("DrPipeThickness");
                    dt.Columns.Add("DrPipeODia");
                    dt.Columns.Add("GasPipeDia");
                    dt.Columns.Add("GPipe_Unit");
                    dt.Columns.Add("Height");
                    dt.Columns.Add("HighPressure");
                    dt.Columns.Add("LiPipeDia");
                    dt.Columns.Add("Length");
                    dt.Columns.Add("Width");

                    dt.Columns.Add("Weight");
                    dt.Columns.Add("Volt");
                    dt.Columns.Add("Freq");
                    dt.Columns.Add("Phases");
                    dt.Columns.Add("PLineDia");
                    dt.Columns.Add("PLineCount");
                    dt.Columns.Add("Anti-electric shock protect type");
                    dt.Columns.Add("Breaker");
                    dt.Columns.Add("ConMethod");
                    dt.Columns.Add("Drain pipeDia");
                    dt.Columns.Add("Drain pipeThic");
                    dt.Columns.Add("Noise");
                    dt.Columns.Add("Static Pressure");
                    dt.Columns.Add("StaSurPres");
                    dt.Columns.Add("PacDim_W");
                    dt.Columns.Add("PacDim_D");
                    dt.Columns.Add("PacDim_H");
                    dt.Columns.Add("AddRefrigerant");
                    dt.Columns.Add("MOP");
                    dt.Columns.Add("MCA");
                }
                
            }
            else
            {
                if (bMetric)
                {
                    // Outdoor columns include Pic_Name and Components. addodusToDb reads Pic_Name
                    // from the data only when bNewMethod is true, and in the Excel path looks it
                    // up by unit name instead.
                    dt.Columns.Add("SeriesName");
                    dt.Columns.Add("Name");
                    dt.Columns.Add("Components");
                    dt.Columns.Add("FuncType");
                    dt.Columns.Add("NameCN");
                    dt.Columns.Add("NameCustomer");
                    dt.Columns.Add("CoolCap");
                    dt.Columns.Add("HeatCap");
                    dt.Columns.Add("RatedCoPower");
                    dt.Columns.Add("RatedHtPower");
                    dt.Columns.Add("Pic_Name");
                    dt.Columns.Add("PDF_Name");
                    dt.Columns.Add("Con_Boards");
                    dt.Columns.Add("MaxIDUs");
                    dt.Columns.Add("LtHtCap");
                    dt.Columns.Add("Length");
                    dt.Columns.Add("Refrigerant");
                    dt.Columns.Add("Height");
                    dt.Columns.Add("CtrlMode");
                    dt.Columns.Add("GasPipeDia");
                    dt.Columns.Add("GPipe_Unit");
                    dt.Columns.Add("HPGasPipeDia");
                    dt.Columns.Add("LiPipeDia");
                    dt.Columns.Add("RefVol");
                    dt.Columns.Add("Width");
                    dt.Columns.Add("Weight");
                    dt.Columns.Add("LtHtRatedPow");
                    dt.Columns.Add("Climate");
                    dt.Columns.Add("Volt");
                    dt.Columns.Add("Freq");
                    dt.Columns.Add("Phases");
                    dt.Columns.Add("LtHtRatedCurr");
                    dt.Columns.Add("PLineDia");
                    dt.Columns.Add("PLineCount");
                    dt.Columns.Add("Breaker");
                    dt.Columns.Add("Noise");
                    dt.Columns.Add("Compressor");
                    dt.Columns.Add("Moisture_pro");
                    dt.Columns.Add("ConMethod");
                    dt.Columns.Add("RatedCoCurr");
                    dt.Columns.Add("RatedHtCurr");
                    dt.Columns.Add("DimInstall");
                    dt.Columns.Add("PacDim_W");
                    dt.Columns.Add("PacDim_D");
                    dt.Columns.Add("PacDim_H");
                    dt.Columns.Add("ModulesBranchName");
                    dt.Columns.Add("FitTFA");
                    dt.Columns.Add("MOP");
                    dt.Columns.Add("MCA");
                }
                else
                {
                    dt.Columns.Add("SeriesName");
                    dt.Columns.Add("FuncType");
                    dt.Columns.Add("Name");
                    dt.Columns.Add("Components");
                    dt.Columns.Add("CoolCap");
                    dt.Columns.Add("NameCN");
                    dt.Columns.Add("NameCustomer");
                    dt.Columns.Add("HeatCap");
                    dt.Columns.Add("Pic_Name");
                    dt.Columns.Add("RatedCoPower");
                    dt.Columns.Add("RatedHtPower");
                    dt.Columns.Add("PDF_Name");
                    dt.Columns.Add("Con_Boards");
                    dt.Columns.Add("MaxIDUs");
                    dt.Columns.Add("LtHtCap");
                    dt.Columns.Add("Height");
                    dt.Columns.Add("Length");
                    dt.Columns.Add("Refrigerant");
                    dt.Columns.Add("CtrlMode");
                    dt.Columns.Add("GasPipeDia");
                    dt.Columns.Add("GPipe_Unit");
                    dt.Columns.Add("HPGasPipeDia");
                    dt.Columns.Add("RefVol");
                    dt.Columns.Add("Width");
                    dt.Columns.Add("LiPipeDia");
                    dt.Columns.Add("Weight");
                    dt.Columns.Add("LtHtRatedPow");
                    dt.Columns.Add("Climate");
                    dt.Columns.Add("Volt");
                    dt.Columns.Add("Freq");
                    dt.Columns.Add("Phases");
                    dt.Columns.Add("LtHtRatedCurr");
                    dt.Columns.Add("PLineDia");
                    dt.Columns.Add("PLineCount");
                    dt.Columns.Add("Breaker");
                    dt.Columns.Add("Noise");
                    dt.Columns.Add("Compressor");
                    dt.Columns.Add("RatedCoCurr");
                    dt.Columns.Add("RatedHtCurr");
                    dt.Columns.Add("Moisture_pro");
                    dt.Columns.Add("ConMethod");
                    dt.Columns.Add("DimInstall");
                    dt.Columns.Add("PacDim_W");
                    dt.Columns.Add("PacDim_D");
                    dt.Columns.Add("PacDim_H");
                    dt.Columns.Add("ModulesBranchName");
                    dt.Columns.Add("FitTFA");
                    dt.Columns.Add("MOP");
                    dt.Columns.Add("MCA");
                }
                
            }
            // The table passed in is returned, now with the columns added to it.
            return dt;

        }
    }
}
