/*
 * Fills Excel workbooks through NPOI with a floor's air-conditioning data. Maxvalue and
 * Maxvalue_HWaterGenerator look up check values for the model of the floor's first outdoor unit:
 * each builds a CheckType-to-value map on a fresh NPOIHelper and returns "-" when nothing matches.
 * GetBranchModel tallies branch models from the floor's unit lists into a Model/Count table.
 * OutputSPECToexcel and ExprotParameterTable write into template sheets. They grow them with
 * MyInsertRow, which copies a template row's styles, before SetCellValue writes text into rows and
 * cells it creates on demand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using System.Data;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using System.Linq;
using VALVAFEN;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;



namespace GarsaLin.Common
{
    public partial class NPOIHelper
    {

        public static string OutputSysImgFilePath = string.Empty;
        /// <summary>
        /// Two outdoor model names, held in a public static array whose elements any caller can
        /// replace.
        /// </summary>
        public static string[] odusModels_B = new string[] { "VALVAFEN-S224W/A-X", "VALVAFEN-S280W/A-X" };

        /// <summary>
        /// Builds the CheckType-to-value map for the model of the first outdoor unit in
        /// floor.ODACUnitList. The first row returned by SysCheckHelper.getDataByModel gives,
        /// through its Type, the ID passed to SysCheckItemHelper.GetListByCheckID, and each
        /// returned item adds its CheckValue as text. An empty model name or a null lookup result
        /// gives an empty map, which Maxvalue turns into "-".
        /// </summary>
        private Dictionary<int, string> GetAllSysCheckDic(Floor floor)
        {
            Dictionary<int, string> dicData = new Dictionary<int, string>();
            //机组系列
            int currOdusSeries = floor.OdusSeries;
            // ODACUnitList must hold at least one unit; with none, this index throws before the
            // empty-name check runs.
            string currModel = floor.ODACUnitList[0].Name;
            if (string.IsNullOrEmpty(currModel)) return dicData;

            int hours = -1;
            var hoursList = SysCheckHelper.getDataByModel(currModel);
            if (hoursList != null)
            {
                // Only the first row counts: its Type, read as an int, becomes the check ID, so a
                // Type of 7 leads to GetListByCheckID(7).
                hours = Utiltity.ConvertInt(hoursList[0].Type.ToString());
            }

            // hours stays -1 when getDataByModel returns null, which skips the item lookup.
            if (hours >= 0)
            {
                var dataList = SysCheckItemHelper.GetListByCheckID(hours);
                foreach (var item in dataList)
                {
                    // When two items share a CheckType, the first one listed keeps its value and
                    // later ones are dropped, which also keeps Add from throwing on a duplicate
                    // key.
                    if (dicData.Keys.Contains(item.CheckType)) continue;
                    dicData.Add(item.CheckType, item.CheckValue.ToString());

                }
            }

            return dicData;
        }

        /// <summary>
        /// Returns the check value for CheckType as text after unit conversion, or "-" when the map
        /// is empty or lacks that key. A new NPOIHelper is made because GetAllSysCheckDic is an
        /// instance method, and the map, with its database lookups, is rebuilt on every call.
        /// </summary>
        public static string Maxvalue(Floor floor, int CheckType, bool IstransUnit = true)
        {
            NPOIHelper helper = new NPOIHelper();
            Dictionary<int, string> dic = helper.GetAllSysCheckDic(floor);
            string Output_value = "-";
            if (dic.Keys.Count == 0)
            {
                Output_value = "-";
            }
            else
            {
                if (!dic.Keys.Contains(CheckType))
                {
                    Output_value = "-";
                }
                else
                {
                    // The stored text goes through ConvertDouble, then ToConstConvert with
                    // LengthUnit, then default double formatting; a stored "30" comes back as the
                    // converted form of 30.0, printed without fixed decimals.
                    Output_value = (Utiltity.ConvertDouble(dic[CheckType])).ToConstConvert(UnitCode.LengthUnit).ToString();
                }
            }
            return Output_value;

        }

        /// <summary>
        /// Same lookup and "-" fallback as Maxvalue, but the map comes from
        /// GetAllSysCckDic_HWaterGertor, which takes its check ID only from a lookup row of Type
        /// 13.
        /// </summary>
        public static string Maxvalue_HWaterGenerator(Floor floor, int CheckType,string title, bool IstransUnit = true)
        {
            NPOIHelper helper = new NPOIHelper();
            Dictionary<int, string> dic = helper.GetAllSysCckDic_HWaterGertor(floor,title);
            string Output_value = "-";
            if (dic.Keys.Count == 0)
            {
                Output_value = "-";
            }
            else
            {
                if (!dic.Keys.Contains(CheckType))
                {
                    Output_value = "-";
                }
                else
                {
                    Output_value = (Utiltity.ConvertDouble(dic[CheckType])).ToConstConvert(UnitCode.LengthUnit).ToString();
                }
            }
            return Output_value;
        }

        /// <summary>
        /// Differs from GetAllSysCheckDic only in which lookup row supplies the check ID: here it
        /// is the first row with Type 13, wherever it sits in the list.
        /// </summary>
        private Dictionary<int, string> GetAllSysCckDic_HWaterGertor(Floor floor, string _title)
        {
            Dictionary<int, string> dicData = new Dictionary<int, string>();
            //机组系列
            int currOdusSeries = floor.OdusSeries;
            string currModel = floor.ODACUnitList[0].Name;
            if (string.IsNullOrEmpty(currModel)) return dicData;

            int hours = -1;
            var hoursList = SysCheckHelper.getDataByModel(currModel);
            if (hoursList != null)
            {
                // FirstOrDefault() returns null when no row has Type 13, and the map then stays
                // empty.
                db5DataSet.SysCheckRow row = hoursList.FirstOrDefault(p =>p.Type==13 );
                // The row was chosen for having Type 13, so hours is 13 here and the items come
                // from GetListByCheckID(13).
                if (row !=null) hours = Utiltity.ConvertInt(row.Type.ToString());
            }

            if (hours >= 0)
            {
                var dataList = SysCheckItemHelper.GetListByCheckID(hours);
                foreach (var item in dataList)
                {
                    if (dicData.Keys.Contains(item.CheckType)) continue;
                    dicData.Add(item.CheckType, item.CheckValue.ToString());

                }
            }

            return dicData;
        }


        /// <summary>
        /// Counts branch models in a two-column table with one row per distinct model. It reads
        /// five sources in order: BranchUnitList, BranchTUnitList, BranchGUnitList, the branches of
        /// each outdoor unit in ViewODUSList, and one branch per union point of each mode-convert
        /// unit. For example, branches "A", "A" and one with an empty model give rows ("A", "2")
        /// and ("-", "1"), in first-seen order.
        /// </summary>
        public static DataTable GetBranchModel(Floor floor)
        {
            DataTable dt = new DataTable();
            // Columns added by name only are string columns, so Count holds text, and each
            // increment parses it with ConvertInt and writes it back as a string.
            dt.Columns.Add("Model");
            dt.Columns.Add("Count");

            //处理IDU
            foreach (BranchUnit item in floor.BranchUnitList)
            {
                var data = item;
                if (string.IsNullOrEmpty(data.Model))
                {
                    // A null or empty model goes to the "-" row, and a unit whose model is
                    // literally "-" lands in the same row.
                    DataRow[] drs = dt.Select("Model = '-'");
                    if (drs.Length > 0)
                    {
                        // Increment step: a Count of "2" becomes 3 and is stored as "3".
                        drs[0]["Count"] = (Utiltity.ConvertInt(drs[0]["Count"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        DataRow dr = dt.NewRow();
                        dr["Model"] = "-";
                        dr["Count"] = "1";
                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    // DataTable.Select compares strings without regard to case unless the table's
                    // CaseSensitive is set, so "ab" and "AB" are counted in one row under the
                    // spelling seen first.
                    DataRow[] drs = dt.Select(string.Format("Model = '{0}'", data.Model));
                    if (drs.Length > 0)
                    {
                        drs[0]["Count"] = (Utiltity.ConvertInt(drs[0]["Count"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        DataRow dr = dt.NewRow();
                        dr["Model"] = data.Model;
                        dr["Count"] = "1";
                        dt.Rows.Add(dr);
                    }

                }
            }

            //处理IDU T系列
            foreach (BranchUnit item in floor.BranchTUnitList)
            {
                var data = item;
                if (string.IsNullOrEmpty(data.Model))
                {
                    DataRow[] drs = dt.Select("Model = '-'");
                    if (drs.Length > 0)
                    {
                        drs[0]["Count"] = (Utiltity.ConvertInt(drs[0]["Count"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        DataRow dr = dt.NewRow();
                        dr["Model"] = "-";
                        dr["Count"] = "1";
                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    DataRow[] drs = dt.Select(string.Format("Model = '{0}'", data.Model));
                    if (drs.Length > 0)
                    {
                        drs[0]["Count"] = (Utiltity.ConvertInt(drs[0]["Count"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        DataRow dr = dt.NewRow();
                        dr["Model"] = data.Model;
                        dr["Count"] = "1";
                        dt.Rows.Add(dr);
                    }
                }
            }

            foreach (BranchGUnit item in floor.BranchGUnitList)
            {
                if (string.IsNullOrEmpty(item.Model))
                {
                    DataRow[] drs = dt.Select("Model = '-'");
                    if (drs.Length > 0)
                    {
                        drs[0]["Count"] = (Utiltity.ConvertInt(drs[0]["Count"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        DataRow dr = dt.NewRow();
                        dr["Model"] = "-";
                        dr["Count"] = "1";
                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    DataRow[] drs = dt.Select(string.Format("Model = '{0}'", item.Model));
                    if (drs.Length > 0)
                    {
                        drs[0]["Count"] = (Utiltity.ConvertInt(drs[0]["Count"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        DataRow dr = dt.NewRow();
                        dr["Model"] = item.Model;
                        dr["Count"] = "1";
                        dt.Rows.Add(dr);
                    }
                }
            }




            // Outdoor units with no branches add nothing.
            foreach (View_ODUS item in floor.ViewODUSList)
            {
                if (item.BranchsOfOdus.Count > 0)
                {
                    foreach (BranchUnit branch in item.BranchsOfOdus)
                    {

                        if (string.IsNullOrEmpty(branch.Model))
                        {
                            DataRow[] drs = dt.Select("Model = '-'");
                            if (drs.Length > 0)
                            {
                                drs[0]["Count"] = (Utiltity.ConvertInt(drs[0]["Count"].ToString()) + 1).ToString();
                            }
                            else
                            {
                                DataRow dr = dt.NewRow();
                                dr["Model"] = "-";
                                dr["Count"] = "1";
                                dt.Rows.Add(dr);
                            }
                        }
                        else
                        {
                            DataRow[] drs = dt.Select(string.Format("Model = '{0}'", branch.Model));
                            if (drs.Length > 0)
                            {
                                drs[0]["Count"] = (Utiltity.ConvertInt(drs[0]["Count"].ToString()) + 1).ToString();
                            }
                            else
                            {
                                DataRow dr = dt.NewRow();
                                dr["Model"] = branch.Model;
                                dr["Count"] = "1";
                                dt.Rows.Add(dr);
                            }
                        }
                    }
                }
            }

            //处理切换器
            foreach (ModeConvertUnit item in floor.ModeConvertUnitList)
            {
                foreach (ConnectPoint value in item.connectPointList)
                {
                    // Only union points count; each is one branch whose model is chosen from the
                    // indoor capacity that FloorCalculator.GetIDACKw finds behind it.
                    if (value.UnionPoint)
                    {
                        //拿到当前集合点后面接的IDU
                        double Kw = FloorCalculator.GetIDACKw(floor, true, value, true);
                        // Trim keeps padded text from forming a separate row. Unlike the loops
                        // above, an empty result is not mapped to "-" and is counted under an
                        // empty model.
                        string model = FloorCalculator.GetBranchModel(floor, Kw, BranchType.Model_Idus_Branch).Trim();
                        DataRow[] drs = dt.Select(string.Format("Model = '{0}'", model));
                        if (drs.Length > 0)
                        {
                            drs[0]["Count"] = (Utiltity.ConvertInt(drs[0]["Count"].ToString()) + 1).ToString();
                        }
                        else
                        {
                            DataRow dr = dt.NewRow();
                            dr["Model"] = model;
                            dr["Count"] = "1";
                            dt.Rows.Add(dr);
                        }
                    }
                }
            }

            return dt;
        }


        /// <summary>
        /// Fills the SPEC sheet for one floor in three parts: refrigerant type and calculated
        /// charge, then the outdoor unit's configuration and electrical rows, then one electrical
        /// row per indoor unit with a selected model. Only the first entry of ViewODUSList is read,
        /// so that list must not be empty. index counts rows inserted in the outdoor part, and the
        /// indoor header and rows are moved down by it so they stay below those rows.
        /// </summary>
        private static void OutputSPECToexcel(Floor currChooseFloor, VALVAFEN.Project.ProjectInfo project, ISheet sheetSPEC, bool IsCN)
        {
            //重设IDU型号用到的系数
            double Freq = Utiltity.ConvertDouble(currChooseFloor.Frequency);
            double dHeatPump = Utiltity.ConvertDouble(currChooseFloor.IsHeatPump);
            LocalUnits units = UnitConversion.GetUnitSymbol();
            #region ODU输出


            //SPEC-冷媒颜色类型
            View_ODUS odus = currChooseFloor.ViewODUSList[0];        //模块机的话，只有一个
            db5DataSet.odusRow selectODU = odus.GetSelectModelItem();
            SetCellValue(sheetSPEC, ExcelReportvalue.SPECRefrigerantRow, ExcelReportvalue.SPECRefrigerantCol, currChooseFloor.Refrigerant);
            double dRefQty = FloorCalculator.GetRefrigerantCalculate(currChooseFloor);
            // The charge is converted to the output weight unit and printed with two decimals plus
            // the unit symbol, so a converted 12.3 reads "12.30" followed by the symbol.
            SetCellValue(sheetSPEC, ExcelReportvalue.SPECRefrigerantRow, ExcelReportvalue.RefrigerantWeightCol, dRefQty.ToOutputUnit(UnitCode.WeighUnit_lbs).ToString("F2") + units.WeighUnitStr_lbs);
            // row is the first data row below the outdoor header at SPECodusstartRow.
            int row = ExcelReportvalue.SPECodusstartRow + 1;
            int index = 0;
            //SPEC-ODU（下边框加虚线，后边加一个三列表头，插进去一个三列电器表，默认为0） 
            if (selectODU != null)
            {
                #region 创建机组布线表
                string Modelname = string.Empty;
                Modelname = selectODU.NameCustomer;
                // Wire text is the converted cross-section, "*", and the conductor count; a
                // converted 2.5 with a count of 3 gives "2.5*3".
                string wirestr = selectODU.PLineDia.ToOutputUnit(UnitCode.LineArea).ToString() + "*" + selectODU.PLineCount.ToString();
                string breakvalue = selectODU.Breaker;
                // The header is two localized captions around the dimension unit symbol followed
                // by "²".
                SetCellValue(sheetSPEC, ExcelReportvalue.SPECodusConfigRow, ExcelReportvalue.SPECWireCol, VALVAFEN.Comm.Localization.GetShonMsg("40016") + "(" + units.DimensionUnitStr + "²)x " + VALVAFEN.Comm.Localization.GetShonMsg("40017"));

                SetCellValue(sheetSPEC, ExcelReportvalue.SPECodusConfigRow + 1, ExcelReportvalue.SPECIDCol, odus.strSystemDIYName);
                SetCellValue(sheetSPEC, ExcelReportvalue.SPECodusConfigRow + 1, ExcelReportvalue.SPECModelCol, Modelname);
                SetCellValue(sheetSPEC, ExcelReportvalue.SPECodusConfigRow + 1, ExcelReportvalue.SPECBreakCol, breakvalue);
                SetCellValue(sheetSPEC, ExcelReportvalue.SPECodusConfigRow + 1, ExcelReportvalue.SPECWireCol, wirestr);

                // Components lists the module's sub-units; "-" means there are none, and the unit
                // itself is written as one row.
                string strIDUSPEC = selectODU.Components;
                SetCellValue(sheetSPEC, ExcelReportvalue.SPECodusstartRow, ExcelReportvalue.SPECWireCol, VALVAFEN.Comm.Localization.GetShonMsg("40016") + "(" + units.DimensionUnitStr + "²)x " + VALVAFEN.Comm.Localization.GetShonMsg("40017"));
                #endregion
              
                #region 处理模块机子系统Spec信息
          
                if (strIDUSPEC != "-")
                {
                    #region 处理模块机子系统Spec信息
                    // Names may be separated by comma, semicolon or full-width comma, and empty
                    // pieces are dropped, so "A,B;;C" gives A, B and C.
                    string[] modelu = strIDUSPEC.Split(new char[] { ',', ';', '，' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in modelu)
                    {
                        // A name that GetODUSByNameU cannot resolve gets no row and moves neither
                        // row nor index.
                        db5DataSet.odusRow oduskey = CommMethod.GetODUSByNameU(item, dHeatPump, Freq);
                        if (oduskey != null)
                        {
                            // The first sub-unit fills the template's existing row, and each later
                            // one first inserts a row styled like the one above it and counts it
                            // in index. Three resolved sub-units insert two rows, so index ends at
                            // 2.
                            if (row > ExcelReportvalue.SPECodusstartRow + 1)
                            {
                                IRow SourceRow = sheetSPEC.GetRow(row - 1);
                                MyInsertRow(sheetSPEC, row, 1, SourceRow);
                                index++;
                            }
                            string wirestr1 = oduskey.PLineDia.ToOutputUnit(UnitCode.LineArea).ToString() + "*" + oduskey.PLineCount.ToString();
                            // Sub-unit rows put the model one column left of SPECModelCol, the
                            // column the configuration row uses.
                            SetCellValue(sheetSPEC, row, ExcelReportvalue.SPECModelCol - 1, oduskey.NameCustomer);
                            SetCellValue(sheetSPEC, row, ExcelReportvalue.SPECBreakCol, oduskey.Breaker);
                            SetCellValue(sheetSPEC, row, ExcelReportvalue.SPECWireCol, wirestr1);
                            row++;
                        }
                    }
                    #endregion                 
                }
                else
                {
                    // A unit without sub-units fills the existing row and inserts nothing, so
                    // index stays 0.
                    string wirestrOdu = selectODU.PLineDia.ToOutputUnit(UnitCode.LineArea).ToString() + "*" + selectODU.PLineCount.ToString();
                    SetCellValue(sheetSPEC, row, ExcelReportvalue.SPECModelCol - 1, selectODU.NameCustomer);
                    SetCellValue(sheetSPEC, row, ExcelReportvalue.SPECBreakCol, selectODU.Breaker);
                    SetCellValue(sheetSPEC, row, ExcelReportvalue.SPECWireCol, wirestrOdu);
                }
                #endregion
            }
            #endregion

            #region IDU的基础数据
            // The indoor header moves down by index to follow the rows inserted above.
            SetCellValue(sheetSPEC, ExcelReportvalue.SPECidusElectstartrow + index, ExcelReportvalue.SPECWireCol, VALVAFEN.Comm.Localization.GetShonMsg("40016") + "(" + units.DimensionUnitStr + "²)x " + VALVAFEN.Comm.Localization.GetShonMsg("40017"));
            int count = ExcelReportvalue.SPECidusElectstartrow + 1 + index;
            foreach (var room in currChooseFloor.AllRoomUnit)
            {
                foreach (var frmIdus in room.ListViewIDUS)
                {
                    // Indoor units with no selected model get no row and leave count unchanged.
                    if (frmIdus.SelectedModelItem!=null)
                    {
                        // The template has room for two indoor rows, and a styled row is inserted
                        // only from the third unit on. With index 0 and start row S, units go to
                        // S+1 and S+2 as they are, and the third, at S+3, gets an inserted row
                        // first.
                        if (count > ExcelReportvalue.SPECidusElectstartrow + 2 + index)
                        {
                            IRow SourceRow = sheetSPEC.GetRow(count - 1);
                            MyInsertRow(sheetSPEC, count, 1, SourceRow);
                        }
                        // The ID is written and count advances even when GetSelectModelItem
                        // returns null; the model, breaker, wire and phase cells then stay as the
                        // template left them.
                        SetCellValue(sheetSPEC, count, ExcelReportvalue.SPECIDCol, frmIdus.strSystemDIYName);
                        db5DataSet.idusRow item = frmIdus.GetSelectModelItem();
                        if (item != null)
                        {
                            string IDUModel = string.Empty;
                            IDUModel = item.NameCustomer;
                            string sparebreak = item.Breaker;
                            string wirestr = item.PLineDia.ToOutputUnit(UnitCode.LineArea).ToString() + "*" + item.PLineCount.ToString();
                            string phaseValue = item.Phases.ToString();
                            SetCellValue(sheetSPEC, count, ExcelReportvalue.SPECModelCol, IDUModel);
                            SetCellValue(sheetSPEC, count, ExcelReportvalue.SPECBreakCol, sparebreak);
                            SetCellValue(sheetSPEC, count, ExcelReportvalue.SPECWireCol, wirestr);
                            SetCellValue(sheetSPEC, count, ExcelReportvalue.SPECPhaseCol, phaseValue);

                        }
                        count++;
                    }
                 
                }
            }
            #endregion
        }
    

        /// <summary>
        /// Writes one IDU sheet and one ODU sheet per floor, cloned from the template sheets. The
        /// templates are then removed, the file is saved, and it is opened. Each floor's table list
        /// is read in groups of three: names and values, original-unit values, and non-metric
        /// values. The last two may be missing at the end of the list. An error in writing the file is
        /// logged and rethrown, so the caller can tell the user that the export failed.
        /// </summary>
        public static void ExprotParameterTable(List<Floor> Floorlist, Dictionary<Guid, List<DataTable>> dicOduslist, Dictionary<Guid, List<DataTable>> dicIduslist, string FileName, string FilePath)
        {

            //如果楼层和字典中数据都为0，则直接返回
            if (dicOduslist.Count == 0 && dicIduslist.Count == 0) return;

            //读取指定Excel模板内容
            string TempFilePath = AppDomain.CurrentDomain.BaseDirectory + "template\\" + "ParamsTable.xls";
            // The output is always FileName + "_Specifications.xls" inside FilePath.
            string prjPath = FilePath + "\\" + FileName + "_Specifications.xls";
            // An existing file is replaced only after the user answers Yes to the localized
            // prompt; any other answer returns without writing.
            if (File.Exists(prjPath))
            {
                ThreadManager.IsClose();
                if (System.Windows.Forms.DialogResult.Yes != System.Windows.Forms.MessageBox.Show(
                    string.Format(VALVAFEN.Comm.Localization.GetShonMsg("40027"), FileName + "_Specifications.xls"), "", System.Windows.Forms.MessageBoxButtons.YesNo))
                {
                    return;
                }
            }
            ThreadManager.OpenThread();
            try
            {
                using (FileStream fs = File.OpenRead(TempFilePath))
                {
                    // The workbook is built in memory from the template, and the result goes to a
                    // separate file, so the template itself is only read.
                    var workbook = new HSSFWorkbook(fs); //根据IO流新建XLS文件
                    string strImgUrl1 = System.Windows.Forms.Application.StartupPath + "\\images\\VRF.png";
                    //Logo2
                    string strImgUrl2 = System.Windows.Forms.Application.StartupPath + "\\images\\logo.jpg";
                    for (int i = 0; i < Floorlist.Count; i++)
                    {

                        //筛选制有某楼层为的数据
                        Guid FloorID = Floorlist[i].FloorId;
                        // Sheet names are limited to 31 characters and the suffix
                        // "_IDU_Specifications" has 19, so floor names are cut to 12:
                        // "GroundFloorEast" becomes "GroundFloorE". The ODU suffix has the same
                        // length, so one cut name serves both sheets.
                        string floorSheetName = Floorlist[i].FloorName.Length > 31 - "_IDU_Specifications".Length ? Floorlist[i].FloorName.Substring(0, 31 - "_IDU_Specifications".Length) : Floorlist[i].FloorName;
                        // newrow tracks the sheet row being written; template rows 5 and 6 serve
                        // as style sources for inserted rows.
                        int newrow = 5;
                        if (dicIduslist.Keys.Contains(FloorID))
                        {
                            //克隆IDU参数sheet
                            ISheet newSheet = workbook.CloneSheet(workbook.GetSheetIndex("IDUParams"));
                            // logo.jpg is drawn at its own size from its anchor's top-left cell,
                            // while VRF.png is stretched over columns 1 to 2 and rows 2 to 5.
                            SetLogo(workbook, newSheet, strImgUrl2, true, 0, 0, 1, 1, 1, 1, 2, 3);
                            SetLogo(workbook, newSheet, strImgUrl1, false, 0, 0, 1, 1, 1, 2, 2, 5);

                            int newindex = workbook.GetSheetIndex(newSheet);
                            // The floor name becomes part of the sheet name. Two floors whose
                            // shortened names match, or a name with characters Excel does not allow in sheet
                            // names, make this call throw and stop the whole export.
                            workbook.SetSheetName(newindex, floorSheetName + "_IDU_Specifications");
                            // Gets the same cloned sheet back by its new name.
                            ISheet sheet = workbook.GetSheet(floorSheetName + "_IDU_Specifications");
                            //筛选指定楼层的IDU参数列表NameCustomer
                            var IDUTableList = dicIduslist[FloorID];
                            // A floor with an empty IDU list still gets a cloned IDU sheet holding
                            // only the template rows; the ODU branch below creates no sheet in
                            // that case.
                            if (IDUTableList.Count > 0)
                            {

                                //IDU sheet
                                for (int q = 0; q < IDUTableList.Count; q += 3)
                                {

                                    DataTable nametable = IDUTableList[q];
                                    DataTable orignaltable = null;
                                    DataTable nonMetric_table = null;
                                    if (q + 1 < IDUTableList.Count)
                                    {
                                        orignaltable = IDUTableList[q + 1];
                                    }
                                    if (q + 2 < IDUTableList.Count)
                                    {
                                        nonMetric_table = IDUTableList[q + 2];
                                    }


                                    // The first group moves newrow from 5 to 6 and uses the
                                    // template's own rows. Once newrow is past 7, each new group
                                    // inserts a row styled like template row 5 one below the
                                    // current position and starts its parameters after that row,
                                    // two rows further down.
                                    if (newrow > 7)
                                    {
                                        IRow SourceRow = sheet.GetRow(5);
                                        MyInsertRow(sheet, newrow + 1, 1, SourceRow);
                                        newrow++;
                                        newrow++;
                                    }
                                    else
                                    {
                                        newrow++;
                                    }

                                    #region 设置主键 2016年9月21日
                                    // Keying the second and third tables on Name lets Rows.Find
                                    // look values up by parameter name. A missing Name column or
                                    // duplicate names make the assignment throw; the catch logs it
                                    // and skips the whole group.
                                    try
                                    {
                                        if (orignaltable != null)
                                            orignaltable.PrimaryKey = new DataColumn[] { orignaltable.Columns["Name"] };
                                        if (nonMetric_table != null)
                                            nonMetric_table.PrimaryKey = new DataColumn[] { nonMetric_table.Columns["Name"] };
                                    }
                                    catch (Exception x)
                                    {
                                        Logger.Write("输出Word格式参数表指定主键异常：" + x.Message);
                                        continue;
                                    }
                                    #endregion

                                    for (int j = 0; j < nametable.Rows.Count; j++)
                                    {
                                        var ParameterName = nametable.Rows[j]["Name"].ToString();
                                        // Rows with an empty name are skipped and take no sheet
                                        // row.
                                        if (ParameterName == string.Empty) continue;
                                        // Sheet rows 6 and 7 come from the template; from row 8
                                        // on, a row styled like template row 6 is inserted before
                                        // writing.
                                        if (newrow > 7)
                                        {
                                            IRow SourceRow = sheet.GetRow(6);
                                            MyInsertRow(sheet, newrow, 1, SourceRow);
                                        }
                                        // Columns 1 to 4 hold the name, the value, the
                                        // original-unit value and the non-metric value.
                                        SetCellValue(sheet, newrow, 1, ParameterName);
                                        SetCellValue(sheet, newrow, 2, nametable.Rows[j]["Value"].ToString());

                                        #region  2016年9月21日18:40:42输出之前修改

                                        if (orignaltable != null)
                                        {
                                            try
                                            {
                                                // The extra tables are matched by parameter name, so
                                                // their row order does not matter, and a name
                                                // missing from them leaves that column empty.
                                                DataRow EnglishRow = orignaltable.Rows.Find(ParameterName);
                                                if (EnglishRow != null)
                                                {
                                                    SetCellValue(sheet, newrow, 3, EnglishRow["Value"].ToString());
                                                }
                                            }
                                            catch (Exception)
                                            {

                                                continue;
                                            }
                                        }
                                        if (nonMetric_table != null)
                                        {
                                            try
                                            {
                                                DataRow EnglishRow2 = nonMetric_table.Rows.Find(ParameterName);
                                                if (EnglishRow2 != null)
                                                {
                                                    SetCellValue(sheet, newrow, 4, EnglishRow2["Value"].ToString());
                                                }
                                            }
                                            catch (Exception)
                                            {

                                                continue;
                                            }
                                        }

                                        #endregion

                                        newrow++;
                                    }
                                }
                            }

                        }


                        // Unlike the IDU sheet, an ODU sheet is cloned only when the floor's list
                        // has at least one table.
                        if (dicOduslist.Keys.Contains(FloorID))
                        {
                            //筛选指定楼层的ODU参数表
                            var ODUTableList = dicOduslist[FloorID];
                            // Each ODU sheet starts again from row 5, independent of the IDU
                            // sheet's rows.
                            newrow = 5;
                            if (ODUTableList.Count > 0)
                            {

                                ISheet newSheetODU = workbook.CloneSheet(workbook.GetSheetIndex("ODUParams"));
                                SetLogo(workbook, newSheetODU, strImgUrl2, true, 0, 0, 1, 1, 1, 1, 2, 3);
                                SetLogo(workbook, newSheetODU, strImgUrl1, false, 0, 0, 1, 1, 1, 2, 2, 5);

                                int newindexODU = workbook.GetSheetIndex(newSheetODU);
                                workbook.SetSheetName(newindexODU, floorSheetName + "_ODU_Specifications");

                                ISheet sheetODU = workbook.GetSheet(floorSheetName + "_ODU_Specifications");

                                for (int q = 0; q < ODUTableList.Count; q += 3)
                                {

                                    DataTable nametable = ODUTableList[q];
                                    DataTable orignaltable = null;
                                    DataTable nonMetric_table = null;
                                    if (q + 1 < ODUTableList.Count)
                                    {
                                        orignaltable = ODUTableList[q + 1];
                                    }
                                    if (q + 2 < ODUTableList.Count)
                                    {
                                        nonMetric_table = ODUTableList[q + 2];
                                    }

                                    if (newrow > 7)
                                    {
                                        IRow SourceRow = sheetODU.GetRow(5);
                                        MyInsertRow(sheetODU, newrow + 1, 1, SourceRow);
                                        newrow++;
                                        newrow++;
                                    }
                                    else
                                    {
                                        newrow++;
                                    }
                                    for (int j = 0; j < nametable.Rows.Count; j++)
                                    {
                                        var ParameterName = nametable.Rows[j]["Name"].ToString();
                                        if (ParameterName == string.Empty) continue;
                                        if (newrow > 7)
                                        {
                                            IRow SourceRow = sheetODU.GetRow(6);
                                            MyInsertRow(sheetODU, newrow, 1, SourceRow);
                                        }
                                        SetCellValue(sheetODU, newrow, 1, nametable.Rows[j]["Name"].ToString());
                                        SetCellValue(sheetODU, newrow, 2, nametable.Rows[j]["Value"].ToString());
                                        if (orignaltable != null)
                                        {
                                            // Here the extra tables are matched by row position j,
                                            // not by name. They must list the same parameters in
                                            // the same order, with at least as many rows as the
                                            // name table, or Rows[j] throws and the export stops
                                            // through the outer catch.
                                            SetCellValue(sheetODU, newrow, 3, orignaltable.Rows[j]["Value"].ToString());
                                        }
                                        if (nonMetric_table != null)
                                        {
                                            SetCellValue(sheetODU, newrow, 4, nonMetric_table.Rows[j]["Value"].ToString());

                                        }
                                        newrow++;
                                    }
                                }

                            }
                        }
                    }

                    //删除模板sheet
                    workbook.RemoveSheetAt(workbook.GetSheetIndex("IDUParams"));
                    workbook.RemoveSheetAt(workbook.GetSheetIndex("ODUParams"));


                    // File.Create overwrites any file at prjPath, which the prompt above allowed.
                    using (FileStream fss = File.Create(prjPath))
                    {
                        workbook.Write(fss);
                    }

                    // Opens the saved file with the application registered in the shell for .xls
                    // files. A viewer that cannot start is only logged: the file is written.
                    try
                    {
                        System.Diagnostics.Process.Start(prjPath);
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteSystemlog("NPOIHelper-ExprotParameterTable 方法有异常：" + ex.Message);
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("NPOIHelper-ExprotParameterTable 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Sets thin borders on the cell's style object itself, so other cells sharing that style
        /// get the borders too.
        /// </summary>
        private static void SetCellStyle(ICell cell)
        {
            //边框设定
            cell.CellStyle.BorderBottom = BorderStyle.Thin;
            cell.CellStyle.BorderLeft = BorderStyle.Thin;
            cell.CellStyle.BorderRight = BorderStyle.Thin;
            cell.CellStyle.BorderTop = BorderStyle.Thin;
        }

        /// <summary>
        /// Returns the existing cell or creates one as a string cell, so callers never get null.
        /// </summary>
        private static ICell GetCell(IRow row, int column)
        {
            ICell newCell = row.GetCell(column);
            if (newCell == null)
            {
                newCell = row.CreateCell(column, CellType.String);
            }

            return newCell;
        }


        /// <summary>
        ///设置单元格边框与字体
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="row">行数</param>
        /// <param name="column">列数</param>
        ///<param name="iStyle">样式</param>
        /// 
        /// <param name="font">字体</param>
        private static void SetCellBord(ISheet sheet, int row, int column, ICellStyle iStyle, IFont font)
        {
            IRow newRow = sheet.GetRow(row);
            if (newRow == null)
            {
                newRow = sheet.CreateRow(row);
            }
            ICell cell = GetCell(newRow, column);
            var style = iStyle;
            //边框
            style.BorderBottom = BorderStyle.Thin;
            style.BorderLeft = BorderStyle.Thin;
            style.BorderRight = BorderStyle.Thin;
            style.BorderTop = BorderStyle.Thin;

            var fontNew = font;
            fontNew.FontHeightInPoints = 9;
            fontNew.FontName = "Arial";
            style.SetFont(fontNew);
            cell.CellStyle = style;

        }

        /// <summary>
        /// 设置指行单元格的值
        /// </summary>
        /// <param name="sheet">WorkSheet</param>
        /// <param name="row">行数</param>
        /// <param name="column">列数</param>
        /// <param name="strValue">值</param>
        private static void SetCellValue(ISheet sheet, int row, int column, string strValue)
        {
            IRow newRow = sheet.GetRow(row);
            if (newRow == null)
            {
                newRow = sheet.CreateRow(row);
            }
            ICell cell = GetCell(newRow, column);
            cell.SetCellValue(strValue);

        }


        /// <summary>
        /// 插入行
        /// </summary>
        /// <param name="sheet">对应Excel中Sheet</param>
        /// <param name="insertRow">执行插入操作的行号</param>
        /// <param name="rowCount">插入行的数量</param>
        /// <param name="SourceRow">从此行复制样式</param>
        /// 
        /// 
        private static void MyInsertRow(ISheet sheet, int insertRow, int rowCount, IRow SourceRow)
        {
            //插入空白行,执行插入行操作
            sheet.ShiftRows(insertRow, sheet.LastRowNum, rowCount, true, false);

            //将内存中的前一行即被拷贝行的格式，复制到新添加的行中

            for (int i = insertRow; i < insertRow + rowCount - 1; i++)
            {
                IRow targetRow = null;
                ICell sourceCell = null;
                ICell targetCell = null;
                targetRow = sheet.CreateRow(i + 1);
                for (int j = SourceRow.FirstCellNum; j < SourceRow.LastCellNum; j++)
                {
                    sourceCell = SourceRow.GetCell(j);

                    if (sourceCell == null)
                    {
                        continue;
                    }

                    targetCell = targetRow.CreateCell(j);
                    targetCell.CellStyle = sourceCell.CellStyle;
                    targetCell.SetCellType(sourceCell.CellType);
                }
            }

            //将源行格式复制到插入位置的行
            IRow secondRow = sheet.GetRow(insertRow);
            ICell Source = null;
            ICell target = null;
            for (int k = SourceRow.FirstCellNum; k < SourceRow.LastCellNum; k++)
            {
                Source = SourceRow.GetCell(k);
                if (Source == null)
                {
                    continue;
                }

                target = secondRow.CreateCell(k);
                target.CellStyle = Source.CellStyle;
                target.SetCellType(Source.CellType);
            }

        }

        #region Linq

        /// <summary>
        /// Sorts by the named string column, either as numbers (text that ConvertDouble cannot
        /// parse keeps whatever value it returns) or as plain strings, and returns a new table (an
        /// empty one for an empty table; Mono has no AsDataView, so the rows are copied).
        /// </summary>
        public static DataTable LinqSortDataTable(DataTable tmpDt, string OrderByName, bool bString)
        {
            DataView dv = tmpDt.DefaultView;
            if (!bString)
            {
                // OrderBy is stable, so rows with equal keys keep their original order.
                var Dttemp = from x in tmpDt.AsEnumerable()
                             orderby Utiltity.ConvertDouble(x[OrderByName])
                             select x;
                // CopyToDataTable throws on an empty sequence, hence the Any check; Clone keeps
                // the columns but no rows.
                dv = Dttemp.Any() ? Dttemp.CopyToDataTable().DefaultView : tmpDt.Clone().DefaultView;

            }
            else
            {
                // Field<string> needs a string column; null values sort first, and string order
                // follows the current culture.
                var Dttemp = from x in tmpDt.AsEnumerable()
                             orderby x.Field<string>(OrderByName)
                             select x;
                dv = Dttemp.Any() ? Dttemp.CopyToDataTable().DefaultView : tmpDt.Clone().DefaultView;

            }
            // ToTable returns yet another copy, so the caller never shares rows with tmpDt.
            return dv.ToTable();
        }

        #endregion



        /// <summary>
        /// Reads the image file and adds it to the workbook on every call, so each sheet stores its
        /// own copy, and a missing file makes ReadAllBytes throw. The anchor runs from cell (icol1,
        /// irow1), offset by id1x and id1y, to cell (icol2, irow2), offset by id2x and id2y.
        /// </summary>
        private static void SetLogo(IWorkbook wk, ISheet sheet, string pic, bool bResize, int id1x, int id1y, int id2x, int id2y,
    int icol1, int irow1, int icol2, int irow2)
        {

            byte[] bytes = System.IO.File.ReadAllBytes(pic);
            int pictureIdx = wk.AddPicture(bytes, PictureType.JPEG);
            HSSFPatriarch patriarch = (HSSFPatriarch)sheet.CreateDrawingPatriarch();
            HSSFClientAnchor anchor = new HSSFClientAnchor(id1x, id1y, id2x, id2y, icol1, irow1, icol2, irow2);
            HSSFPicture pict = (HSSFPicture)patriarch.CreatePicture(anchor, pictureIdx);
            if (bResize)
            {
                // Resize gives the picture its native size and keeps only the anchor's top-left
                // corner.
                pict.Resize();
            }
        }

    }



}
