/*
 * Turns the piping layout of each chosen floor into a CAD schematic and saves one .dwg file per
 * floor. The work runs in two passes that share this instance's coordinate fields. First, loadData
 * walks the equipment tree downstream of the first outdoor unit and, through the Draw and draw
 * helpers, records block positions, pipe segments, control-line segments and label points. Then
 * DrawDwg turns those records into inserted blocks, lines, text and a pipe table. Indoor units are
 * first recorded at the marker Y held in TopY and later snapped to the lowest requested Y,
 * ConvertidusY, so they share one row. InitData must run before each floor because every record is
 * cumulative and mostly keyed by point or unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteVan.db5DataSetTableAdapters;
using AlteVan;
using System.Windows.Forms;
using System.Drawing;
using VALVAFEN.Project;
using VALVAFEN.Room;
using System.Data;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using VALVAFEN.Common;
using GarsaLin.Common;
using BaseCAD;
using System.Xml.Linq;
using System.IO;

namespace VALVAFEN.Comm
{
    /// <summary>
    /// All exporting happens inside the constructor. The public Draw methods only add to the layout
    /// records; they insert nothing into the drawing by themselves, since only DrawDwg talks to the
    /// CAD wrapper for blocks.
    /// </summary>
    public class OutPutDWG
    {
        /// <summary>
        /// Folder of the block library drawings. Each DrawDwg section imports its blocks from a
        /// file here before inserting them, so every block name used later must exist in the file
        /// loaded just before it.
        /// </summary>
        static string path = Application.StartupPath + @"\dwg\CHS\";
        /// <summary>
        /// Marker Y for indoor units and for pipe ends that must land on the shared indoor row.
        /// GetTrueidus, GetTrueIdusPoint and GettrueContral replace any Y equal to it with
        /// ConvertidusY, so no real layout coordinate may equal this value. It is static, so
        /// InitData resets it for every floor.
        /// </summary>
        private static int TopY = 1000;
        /// <summary>
        /// Lowest Y requested by any DrawIdus call on the current floor, starting at 500; it
        /// becomes the Y of the indoor row. Example: DrawIdus calls with Y 340 and then 290 leave
        /// it at 290, and a call with Y 600 does not change it.
        /// </summary>
        private int ConvertidusY = 500;
        /// <summary>
        /// Running horizontal offset that keeps later units to the right of earlier ones. DrawIdus
        /// adds 135 per indoor unit, loadData and drawTranslator add another 80 after their direct
        /// indoor units, and a blank converter output adds 45. Branch, T-branch and converter
        /// positions add it to their X, so the order of draw calls decides the layout.
        /// </summary>
        private int addX = 0;
        /// <summary>
        /// Idus数量
        /// </summary>
        private int unitCount = 0;
        /// <summary>
        /// Project whose Remark fills the foot block and whose ProjectName and OwnerRoomNum fill
        /// the title block.
        /// </summary>
        private ProjectInfo currproject = null;
        /// <summary>
        /// Version-specific CAD wrapper chosen once by GetCAD. It serves every floor, with each
        /// floor getting its own new document from AddDocument.
        /// </summary>
        private BaseAutoCadHelper cad;
        /// <summary>
        /// ODU的坐标
        /// </summary>
        Dictionary<Point, string> oduspoint = new Dictionary<Point, string>();
        /// <summary>
        /// ODUBranch坐标
        /// </summary>
        Dictionary<Point, string> odusbranchpoint = new Dictionary<Point, string>();
        /// <summary>
        /// FQG-2坐标
        /// </summary>
        Dictionary<BranchUnit, Point> branchpoint = new Dictionary<BranchUnit, Point>();
        /// <summary>
        /// FQG-T坐标
        /// </summary>
        Dictionary<BranchUnit, Point> branchTpoint = new Dictionary<BranchUnit, Point>();
        /// <summary>
        /// translatorUnit坐标
        /// </summary>
        Dictionary<TranslatorUnit, Point> translatorPoint = new Dictionary<TranslatorUnit, Point>();
        /// <summary>
        /// GeneratorUnti坐标
        /// </summary>
        Dictionary<GeneratorUnti, Point> generatorPoint = new Dictionary<GeneratorUnti, Point>();
        /// <summary>
        /// Position of each BranchGUnit, filled by DrawBranchG and drawn with the BranchG block on
        /// the HeatPipe layer; adding the same unit twice makes Dictionary.Add throw.
        /// </summary>
        Dictionary<BranchGUnit, Point> branchGPoint = new Dictionary<BranchGUnit, Point>();
        /// <summary>
        /// ModelConvert坐标
        /// </summary>
        Dictionary<ModeConvertUnit, Point> modelConvertpoint = new Dictionary<ModeConvertUnit, Point>();
        /// <summary>
        /// IDUS坐标
        /// </summary>
        Dictionary<IDACUnit, Point> iduspoint = new Dictionary<IDACUnit, Point>();
        /// <summary>
        /// WaterTank坐标
        /// </summary>
        Dictionary<WaterTankUnit, Point> waterTankpoint = new Dictionary<WaterTankUnit, Point>();
        /// <summary>
        /// RadFloorHeaUnit坐标
        /// </summary>
        Dictionary<RadiantFloorHeatingUnit, Point> RadFloorHeaUnitpoint = new Dictionary<RadiantFloorHeatingUnit, Point>();
        /// <summary>
        /// Position of each WaterPipeLinkUnit, filled by DrawWaterPipeLink and drawn with the
        /// BranchRFHeating block.
        /// </summary>
        Dictionary<WaterPipeLinkUnit, Point> WaterPipeLinkpoint = new Dictionary<WaterPipeLinkUnit, Point>();

        /// <summary>
        /// 隐藏线坐标
        /// </summary>
        Dictionary<Point, Point> connectpoint = new Dictionary<Point, Point>();
        /// <summary>
        /// 如果有转换模块
        /// </summary>
        Dictionary<ModeConvertUnit, List<Point>> connectpointOfModBranch = new Dictionary<ModeConvertUnit, List<Point>>();
        /// <summary>
        /// 室内机控制线
        /// </summary>
        Dictionary<Point, Point> IdusContrlPoint = new Dictionary<Point, Point>();

        /// <summary>
        /// 如果没有转换模块
        /// </summary>
        Dictionary<Point, Point> odusconnectpoint = new Dictionary<Point, Point>();
        /// <summary>
        /// ODU连线用
        /// </summary>
        Dictionary<Point, Point> odusUpconnectpoint = new Dictionary<Point, Point>();
        /// <summary>
        /// 模块FQ坐标
        /// </summary>
        Dictionary<Point, ConnectPoint> modelFQ = new Dictionary<Point, ConnectPoint>();

        /// <summary>
        /// Pipe location labels keyed by where the text goes. GetpipingLocation fills it, so two
        /// labels aimed at the same point would make Dictionary.Add throw and send DrawDwg into no
        /// retry, since this happens during loadData.
        /// </summary>
        Dictionary<Point, string> dicpipings = new Dictionary<Point, string>();
        /// <summary>
        /// Pipe size labels, keyed by a point 7 units above the matching location label, as set by
        /// Getpipingdia.
        /// </summary>
        Dictionary<Point, string> dicpipingsDia = new Dictionary<Point, string>();
        List<Point> listiduselect = new List<Point>();
        /// <summary>
        /// Anchors 18 left of each indoor unit. They are joined 50 below the indoor row only when
        /// the floor has no mode converter.
        /// </summary>
        List<Point> listcontralpoint = new List<Point>();
        /// <summary>
        /// Insert reference for the indoor breaker block: 80 left of the leftmost indoor anchor, at
        /// the indoor row. GettrueContral sets it while DrawDwg draws the control line, and the
        /// foot, title and pipe table positions are derived from it afterwards.
        /// </summary>
        Point BreakerPoint_idu = new Point();
        /// <summary>
        /// Smallest X among the mode converter blocks; 0 means no converter. DrawDwg compares it
        /// with BreakerPoint_idu to choose the leftmost reference for the foot, title and table.
        /// </summary>
        Point BreakerPoint_Mod = new Point();
        /// <summary>
        /// Voltage and phase count shown on the breaker block, gathered in DrawDwg's indoor loop.
        /// -1 and empty text mean that no indoor unit has been processed yet.
        /// </summary>
        string idusvolt = string.Empty; double idusPhase = -1;
        /// <summary>
        /// Indoor supply frequency text for the breaker block, taken from the catalog row of the
        /// last indoor unit processed.
        /// </summary>
        string idusFrq = string.Empty;
        string iduBreaker = string.Empty;
        /// <summary>
        /// Largest wire count among the indoor units. A value of 3 selects the single-phase text on
        /// the breaker block, and any other value, including -1, selects the 3N~ text.
        /// </summary>
        double iduPLineCount = -1;
        /// <summary>
        /// 功能类型
        /// </summary>
        double funType = 0;
        /// <summary>
        /// Floor frequency. Together with funType it is passed to every outdoor and indoor catalog
        /// lookup, so it must be set before loadData runs.
        /// </summary>
        double frq = 0;
        /// <summary>
        /// Per converter, the start points of the control lines drawn from its outputs. It is
        /// filled alongside connectpointOfModBranch in DrawModeCovert.
        /// </summary>
        Dictionary<ModeConvertUnit, List<Point>> dicModelBranch = new Dictionary<ModeConvertUnit, List<Point>>();
        /// <summary>
        /// Id-to-Value pairs from CADReport.xml, read by GetValueFromConfig for models whose name
        /// does not end in (U).
        /// </summary>
        Dictionary<string, string> dicCADConfig = new Dictionary<string, string>();
        /// <summary>
        /// The same kind of pairs from CADReport_NA.xml, used for models whose trimmed name ends in
        /// (U).
        /// </summary>
        Dictionary<string, string> dicCADConfig_im = new Dictionary<string, string>();
        /// <summary>
        /// Exports each floor in turn: reset the state, open a new CAD document, lay out the units,
        /// draw them, then save as FileName_FloorName.dwg in FilePath. If the file already exists
        /// and the user does not answer Yes, the loop moves on before saving, so that drawing stays
        /// open, unsaved and unzoomed. A failed save only shows a message. Errors from loadData or
        /// DrawDwg are not caught here and stop the remaining floors.
        /// </summary>
        public OutPutDWG(ProjectInfo project, List<Floor> Choosefloor, string FileName, string FilePath)
        {
            // The field is static and shared by every instance, so it is recomputed from the
            // startup folder on each export.
            path = Application.StartupPath + @"\dwg\CHS\";
            currproject = project;
            cad = GetCAD();
            foreach (Floor f in Choosefloor)
            {
                // The frequency and heat-pump flag of this floor steer every catalog lookup in
                // loadData and DrawDwg, so they must be set before InitData and loadData run.
                frq = Utiltity.ConvertDouble(f.Frequency);
                funType = Utiltity.ConvertDouble(f.IsHeatPump);
                // The order matters. InitData clears the records and reloads the config,
                // AddDocument gives a blank drawing, loadData fills the records, and DrawDwg
                // renders them into that drawing.
                InitData(f);
                cad.AddDocument();
                loadData(f);
                DrawDwg(f, cad);
                // Example: FileName Plan and floor F1 give FilePath\Plan_F1.dwg, so each floor
                // gets its own file.
                string currentFile = FilePath + @"\" + FileName + "_" + f.FloorName + ".dwg";
                if (File.Exists(currentFile))
                {
                    ThreadManager.IsClose();
                    // Anything other than Yes skips the save, the visibility change and the zoom
                    // for this floor.
                    if (System.Windows.Forms.DialogResult.Yes != MessageBox.Show(string.Format(Localization.GetShonMsg("40027"), (FileName + "_" + f.FloorName + ".dwg")), "", MessageBoxButtons.YesNo))
                        continue;
                }
                try
                {
                    // Saving is the only guarded step. On failure the message is shown and the
                    // drawing is still made visible and zoomed.
                    cad.SaveAs(currentFile);
                }
                catch (Exception)
                {
                    MessageBox.Show(Localization.GetShonMsg("40030"));
                }
                cad.Visible = true;
                //变更CAD范围
                cad.ZoomAll();
            }
        }
        /// <summary>
        /// Puts every layout record back to empty and the layout cursors back to their start
        /// values, so one floor's points never mix with the next. A leftover key would make the
        /// next Add at the same point throw. It also refreshes the piping data for the floor and
        /// reloads both XML config maps, which loadData and DrawDwg read.
        /// </summary>
        void InitData(Floor floor)
        {
            TopY = 1000;
            ConvertidusY = 500;
            addX = 0;
            unitCount = 0;
            oduspoint = new Dictionary<Point, string>();
            odusbranchpoint = new Dictionary<Point, string>();
            branchpoint = new Dictionary<BranchUnit, Point>();
            branchTpoint = new Dictionary<BranchUnit, Point>();
            modelConvertpoint = new Dictionary<ModeConvertUnit, Point>();
            iduspoint = new Dictionary<IDACUnit, Point>();
            connectpoint = new Dictionary<Point, Point>();
            odusconnectpoint = new Dictionary<Point, Point>();
            modelFQ = new Dictionary<Point, ConnectPoint>();
            odusUpconnectpoint = new Dictionary<Point, Point>();
            dicpipings = new Dictionary<Point, string>();
            dicpipingsDia = new Dictionary<Point, string>();
            listiduselect = new List<Point>();
            listcontralpoint = new List<Point>();
            BreakerPoint_idu = new Point();
            BreakerPoint_Mod = new Point();
            RadFloorHeaUnitpoint = new Dictionary<RadiantFloorHeatingUnit, Point>();
            waterTankpoint = new Dictionary<WaterTankUnit, Point>();
            WaterPipeLinkpoint = new Dictionary<WaterPipeLinkUnit, Point>();
            branchGPoint = new Dictionary<BranchGUnit, Point>();
            translatorPoint = new Dictionary<TranslatorUnit, Point>();
            generatorPoint = new Dictionary<GeneratorUnti, Point>();
            dicModelBranch = new Dictionary<ModeConvertUnit, List<Point>>();
            connectpointOfModBranch = new Dictionary<ModeConvertUnit, List<Point>>();
            idusvolt = string.Empty;
            idusPhase = -1;
            idusFrq = string.Empty;
            iduPLineCount = -1;
            IdusContrlPoint = new Dictionary<Point, Point>();
            // Runs before loadData, which reads the piping data and the downstream objects through
            // the same helper class.
            GarsaLin.Common.PipingHelper.RefleshDataSource(floor);
            InitCADConfig();

        }

        /// <summary>
        /// Chooses the CAD wrapper from the configured version text and the OS bitness. Each known
        /// version has a 32-bit and a 64-bit class, except CAD2005, which has one. CAD2017 and
        /// CAD2018 use the CAD2016 classes. An unknown version text keeps the plain
        /// BaseAutoCadHelper created first.
        /// </summary>
        private BaseAutoCadHelper GetCAD()
        {
            bool ok = Utiltity.Is64BitOperatingSystem();
            string strVersion = ReserveInfo.CADConfig.getCurrentCAD();

            BaseAutoCadHelper _cad = new BaseAutoCadHelper();
            if (strVersion == "CAD2010")
            {
                if (!ok) _cad = new VALVAFEN.CAD2010_32.AutoCadHelper(); else _cad = new VALVAFEN.CAD2010.AutoCadHelper();
            }
            else if (strVersion == "CAD2014")
            {
                if (!ok) _cad = new VALVAFEN.CAD2014_32.AutoCadHelper(); else _cad = new VALVAFEN.CAD2014.AutoCadHelper();
            }
            else if (strVersion == "CAD2012")
            {
                if (!ok) _cad = new VALVAFEN.CAD2012_32.AutoCadHelper(); else _cad = new VALVAFEN.CAD2012.AutoCadHelper();
            }
            else if (strVersion == "CAD2008")
            {
                if (!ok) _cad = new VALVAFEN.CAD2008_32.AutoCadHelper(); else _cad = new VALVAFEN.CAD2008.AutoCadHelper();
            }
            else if (strVersion == "CAD2005")
            {
                _cad = new VALVAFEN.CAD2005.AutoCadHelper();
            }
            else if (strVersion == "CAD2013")
            {
                if (!ok) _cad = new VALVAFEN.CAD2013_32.AutoCadHelper(); else _cad = new VALVAFEN.CAD2013.AutoCadHelper();
            }
            else if (strVersion == "CAD2015")
            {
                if (!ok) _cad = new VALVAFEN.CAD2015_32.AutoCadHelper(); else _cad = new VALVAFEN.CAD2015.AutoCadHelper();
            }
            else if (strVersion == "CAD2016")
            {
                if (!ok) _cad = new VALVAFEN.CAD2016_32.AutoCadHelper(); else _cad = new VALVAFEN.CAD2016.AutoCadHelper();
            }
            else if (strVersion == "CAD2017")
            {
                if (!ok) _cad = new VALVAFEN.CAD2016_32.AutoCadHelper(); else _cad = new VALVAFEN.CAD2016.AutoCadHelper();
            }
            else if (strVersion == "CAD2018")
            {
                if (!ok) _cad = new VALVAFEN.CAD2016_32.AutoCadHelper(); else _cad = new VALVAFEN.CAD2016.AutoCadHelper();
            }

            // Logs which wrapper was chosen and whether the system is 64-bit.
            Logger.Write("启动CAD版本：" + _cad + "是否64位：" + ok.ToString());
            return _cad;
        }
        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="cad"></param>
        private void DrawDwg(Floor floor, BaseAutoCadHelper cad, int times = 5)
        {
            try
            {
                cad.LoadLine();
                // Each block library file is imported only when there is at least one record to
                // insert from it.
                if (oduspoint.Count > 0)
                    cad.GetBlocksFromDwg(path + @"ODU.dwg", 3);
                foreach (KeyValuePair<Point, string> item in oduspoint)
                {
                    KeyValuePair<Point, string> p = item;
                    // Catalog row found by customer name, heat-pump flag and frequency; every
                    // outdoor block attribute below comes from it.
                    db5DataSet.odusRow ods = CommMethod.GetODUSByNameU(p.Value, funType, frq);
                    Point temp = p.Key;
                    // Attribute map for the ODAC block, created fresh per unit, so each
                    // ContainsKey guard below is false on its first test.
                    Dictionary<string, string> dic_attOdus = new Dictionary<string, string>();

                    if (!dic_attOdus.ContainsKey("MODEL"))
                    {
                        dic_attOdus.Add("MODEL", ods.NameCustomer);
                    }

                    if (!dic_attOdus.ContainsKey("XJ"))
                    {
                        // Wire size text: the cross-section converted to the current area unit,
                        // then the unit symbol and ². A converted value of 0 is shown as -
                        // followed by the symbol.
                        string sUnit = UnitConversion.GetUnitSymbol(UnitCode.LineArea) + "²";
                        string strXJ = ObjectExtensions.ToOutputUnit(ods.PLineDia, UnitCode.LineArea, false).ToString();
                        if (strXJ == "0")
                            strXJ = "-";
                        dic_attOdus.Add("XJ", strXJ + sUnit);
                    }
                    if (!dic_attOdus.ContainsKey("XS"))
                    {
                        dic_attOdus.Add("XS", ods.PLineCount.ToString());
                    }
                    // JLDINFO is set to ~ here. The later JLDINFO guard finds the key already
                    // present, so the attribute stays ~.
                    if (!dic_attOdus.ContainsKey("JLDINFO"))
                    {
                        dic_attOdus.Add("JLDINFO", "~");
                    }
                    if (!dic_attOdus.ContainsKey("LN"))
                    {
                        // Line label from config key 1100 for single-phase units and key 1101
                        // otherwise. The table used depends on whether the model name ends in (U).
                        string ln = string.Empty;
                        if (ods.Phases == 1)
                        {
                            ln = GetValueFromConfig(ods.Name, "1100");
                        }
                        else
                        {
                            ln = GetValueFromConfig(ods.Name, "1101");
                        }
                        dic_attOdus.Add("LN", ln);
                    }
                    if (!dic_attOdus.ContainsKey("CAP"))
                    {
                        // The breaker rating is shown only when config key 1105 reads Visual;
                        // otherwise CAP is blank.
                        if (GetValueFromConfig(ods.Name, "1105") == "Visual")
                        {
                            dic_attOdus.Add("CAP", ods.Breaker.ToString());
                        }
                        else
                        {
                            dic_attOdus.Add("CAP", "");
                        }
                    }
                    if (!dic_attOdus.ContainsKey("ODUNO"))
                    {
                        dic_attOdus.Add("ODUNO", "");
                    }
                    if (!dic_attOdus.ContainsKey("CTRLADD"))
                    {
                        dic_attOdus.Add("CTRLADD", "");
                    }
                    if (!dic_attOdus.ContainsKey("CN_IDU"))
                    {
                        dic_attOdus.Add("CN_IDU", "");
                    }
                    if (!dic_attOdus.ContainsKey("CN_Module"))
                    {
                        dic_attOdus.Add("CN_Module", "D1D2");
                    }
                    if (!dic_attOdus.ContainsKey("JLDINFO"))
                    {
                        dic_attOdus.Add("JLDINFO", "");
                    }
                    // Power text by wire count: 3 wires give V~, 4 give V 3~, and 5 give V 3N~,
                    // each followed by the frequency in Hz. Example: voltage 380, frequency 50 and
                    // 5 wires give 380V 3N~,50Hz. Any other count leaves POWERINFO unset.
                    if (!dic_attOdus.ContainsKey("POWERINFO"))
                    {
                        if (ods.PLineCount == 3)
                        {
                            dic_attOdus.Add("POWERINFO", ods.Volt + "V~,"+ods.Freq+"Hz");
                        }
                        else if (ods.PLineCount == 4)
                        {
                            dic_attOdus.Add("POWERINFO", ods.Volt + "V 3~," + ods.Freq + "Hz");
                        }
                        else if (ods.PLineCount == 5)
                        {
                            dic_attOdus.Add("POWERINFO", ods.Volt + "V 3N~," + ods.Freq + "Hz");
                        }
                    }
                    // Outdoor blocks go in at scale 1, while most other blocks use 2; colour index
                    // 0 is then set on the inserted block.
                    object h = cad.InsertBlock(Layer.VALUE, temp.X, temp.Y, "ODAC", dic_attOdus, 1, 1, 1, 0);
                    cad.SetEntityColor(h, 0);
                }

                if (modelConvertpoint.Count > 0)
                    cad.GetBlocksFromDwg(path + @"ModuleConvert_8.dwg", 3);
                // One-based position of the next converter, used to link each converter to the one
                // after it. With n converters there are n-1 links.
                int convertIndex = 1;

                foreach (KeyValuePair<ModeConvertUnit, Point> item in modelConvertpoint)
                {
                    Dictionary<string, string> dic_attModel = new Dictionary<string, string>();
                    Point temp = item.Value;
                    // Converter catalog row for this model at the floor frequency.
                    db5DataSet.ModeConverterModelRow modec = ModeConverterHelper.GetModeByFrequecy(item.Key.Model, Utiltity.ConvertInt(floor.Frequency));
                    if (!dic_attModel.ContainsKey("XJ"))
                    {
                        string sUnit = UnitConversion.GetUnitSymbol(UnitCode.LineArea) + "²";
                        // The catalog wire size is converted to the input unit and back to the
                        // output unit, then the area symbol and ² are appended.
                        dic_attModel.Add("XJ", ObjectExtensions.ToOutputUnit(ObjectExtensions.ToInputUnit4(modec.PLineDia, UnitCode.LineArea), UnitCode.LineArea, false).ToString() + sUnit);
                    }
                    if (!dic_attModel.ContainsKey("XS"))
                    {
                        dic_attModel.Add("XS", modec.PLineCount.ToString());
                    }
                    if (!dic_attModel.ContainsKey("LN"))
                    {
                        string ln = string.Empty;
                        ln = GetValueFromConfig(modec.Model, "1200");
                        dic_attModel.Add("LN", ln);
                    }
                    if (!dic_attModel.ContainsKey("BREAKER"))
                    {
                        if (GetValueFromConfig(modec.Model, "1205") == "Visual")
                        {
                            dic_attModel.Add("BREAKER", modec.Breaker.ToString());
                        }
                        else
                        {
                            dic_attModel.Add("BREAKER", "");
                        }
                    }
                    if (!dic_attModel.ContainsKey("~"))
                    {
                        dic_attModel.Add("~", "~");//图块要求的属性，没有实际意义
                    }
                    if (!dic_attModel.ContainsKey("DIANYA"))
                    {
                        // Supply text: the catalog voltage, ~, the frequency and Hz.
                        dic_attModel.Add("DIANYA", modec.Voltage + "~," + modec.Frequency + "Hz");
                    }
                    object h = cad.InsertBlock(Layer.VALUE, temp.X, temp.Y, "ModelConVert", dic_attModel, 1, 1, 1, 0);
                    cad.SetEntityColor(h, 1);
                    // Model name text at height 6, placed 8 right of and 10 below the block's
                    // insert point.
                    cad.AddText(Layer.VALUE, temp.X + 8, temp.Y - 10, 6, item.Key.Model);
                    // Converters are linked in the dictionary's enumeration order, and
                    // Skip(convertIndex) picks the next one. With three converters, the first
                    // links to the second and the second to the third; the last draws no link.
                    if (convertIndex < modelConvertpoint.Count())
                    {
                        Point nextP = modelConvertpoint.Skip(convertIndex).Take(1).First().Value;
                        ConnectModelConvert(item.Value, nextP);
                        convertIndex++;
                    }
                    // Tracks the smallest converter X, treating 0 as not yet set.
                    if (BreakerPoint_Mod.X > temp.X || BreakerPoint_Mod.X == 0)
                    {
                        BreakerPoint_Mod.X = temp.X;
                    }
                }

                // Short stubs above each outdoor component and the line joining their tops, on the
                // CNT layer in colour 5.
                foreach (var pitem in odusUpconnectpoint)
                {
                    var p = pitem;
                    Point t1 = p.Key;
                    Point t2 = p.Value;
                    object l = cad.AddLine2(Layer.CNT, t1.X, t1.Y, t2.X, t2.Y);
                    cad.SetEntityColor(l, 5);
                }
                // Links between the outdoor components, drawn as hidden lines on the HeatPipe
                // layer.
                foreach (var pitem in odusconnectpoint)
                {
                    var p = pitem;
                    Point t1 = p.Key;
                    Point t2 = p.Value;
                    object l = cad.AddOneHidenLine(Layer.HeatPipe, t1.X, t1.Y, t2.X, t2.Y);
                    cad.SetEntityColor(l, 1);
                }
                // Rectangle framing all the outdoor units, as built by Getoudsconnect.
                Dictionary<Point, Point> ledgeconnect = Getoudsconnect(oduspoint);
                foreach (var pitem in ledgeconnect)
                {
                    var p = pitem;
                    Point t1 = p.Key;
                    Point t2 = p.Value;
                    object l = cad.AddLine2(Layer.VALUE, t1.X, t1.Y, t2.X, t2.Y);
                    cad.SetEntityColor(l, 2);
                }

                // Translator records use the Translator block, with UnitFlag as UNIQUEID and Model
                // as CHS.
                if (translatorPoint.Count > 0)
                    cad.GetBlocksFromDwg(path + @"Translator.dwg", 3);
                foreach (var pitem in translatorPoint)
                {
                    Dictionary<string, string> dic_attTranM = new Dictionary<string, string>();
                    if (!dic_attTranM.ContainsKey("UNIQUEID"))
                    {
                        dic_attTranM.Add("UNIQUEID", pitem.Key.UnitFlag);
                    }
                    if (!dic_attTranM.ContainsKey("CHS"))
                    {
                        dic_attTranM.Add("CHS", pitem.Key.Model);
                    }
                    var p = pitem;
                    Point temp = p.Value;
                    //将FQ插入到坐标点
                    object h = cad.InsertBlock(Layer.VALUE, temp.X, temp.Y, "Translator", dic_attTranM, 2, 2, 1, 0);
                }
                // One radiant uses the single Radiant block. Two or more share one Radiants block
                // at the first radiant's point: the first UnitFlag goes to UNIQUEID and the second
                // to SECUNIQUEID. The guard keeps any later radiant's flag out.
                if (RadFloorHeaUnitpoint.Count == 1)
                {
                    cad.GetBlocksFromDwg(path + @"Radiant.dwg", 3);
                    foreach (var pitem in RadFloorHeaUnitpoint)
                    {
                        var p = pitem;
                        Dictionary<string, string> dic_attClDrAi = new Dictionary<string, string>();
                        if (!dic_attClDrAi.ContainsKey("UNIQUEID"))
                        {
                            dic_attClDrAi.Add("UNIQUEID", p.Key.UnitFlag);
                        }
                        Point temp = p.Value;
                        //将FQ插入到坐标点
                        object h = cad.InsertBlock(Layer.VALUE, temp.X, temp.Y, "Radiant", dic_attClDrAi, 2, 2, 1, 0);
                    }
                }
                else if (RadFloorHeaUnitpoint.Count > 1)
                {
                    int nCount = 0;
                    cad.GetBlocksFromDwg(path + "Radiants.dwg", 3);
                    Dictionary<string, string> dic_attClDrAi = new Dictionary<string, string>();
                    Point temPoint = new Point();
                    foreach (var pitem in RadFloorHeaUnitpoint)
                    {
                        var p = pitem;
                        if (nCount == 0)
                        {
                            if (!dic_attClDrAi.ContainsKey("UNIQUEID"))
                            {
                                dic_attClDrAi.Add("UNIQUEID", p.Key.UnitFlag);
                            }
                            temPoint = p.Value;
                        }
                        else
                        {
                            if (!dic_attClDrAi.ContainsKey("SECUNIQUEID"))
                            {
                                dic_attClDrAi.Add("SECUNIQUEID", p.Key.UnitFlag);
                            }
                        }
                        nCount++;
                    }
                    //将FQ插入到坐标点
                    object h = cad.InsertBlock(Layer.VALUE, temPoint.X, temPoint.Y, "Radiants", dic_attClDrAi, 2, 2, 1, 0);
                }
                // Generators reuse the Translator block, with their Model as CHS. DrawGenerator
                // turns a null Model into empty text beforehand, so the attribute value is never
                // null.
                if (generatorPoint.Count > 0)
                    cad.GetBlocksFromDwg(path + @"Translator.dwg", 3);
                foreach (var pitem in generatorPoint)
                {
                    Dictionary<string, string> dic_attGeneM = new Dictionary<string, string>();
                    if (!dic_attGeneM.ContainsKey("UNIQUEID"))
                    {
                        dic_attGeneM.Add("UNIQUEID", pitem.Key.UnitFlag);
                    }
                    if (!dic_attGeneM.ContainsKey("CHS"))
                    {
                        dic_attGeneM.Add("CHS", pitem.Key.Model);
                    }
                    var p = pitem;
                    Point temp = p.Value;
                    //将FQ插入到坐标点
                    object h = cad.InsertBlock(Layer.VALUE, temp.X, temp.Y, "Translator", dic_attGeneM, 2, 2, 1, 0);
                }
                if (waterTankpoint.Count > 0)
                {
                    cad.GetBlocksFromDwg(path + @"WaterTank1.dwg", 3);
                }
                foreach (var pitem in waterTankpoint)
                {
                    Dictionary<string, string> dic_attWaterM = new Dictionary<string, string>();
                    // Water tanks show SystemNum, not UnitFlag, as UNIQUEID, and their Model as
                    // FQ.
                    if (!dic_attWaterM.ContainsKey("UNIQUEID"))
                    {
                        dic_attWaterM.Add("UNIQUEID", pitem.Key.SystemNum);
                    }
                    if (!dic_attWaterM.ContainsKey("FQ"))
                    {
                        dic_attWaterM.Add("FQ", pitem.Key.Model);
                    }
                    var p = pitem;
                    Point temp = p.Value;
                    //将FQ插入到坐标点
                    object h = cad.InsertBlock(Layer.VALUE, (temp.X), temp.Y, "WaterTank", dic_attWaterM, 2, 2, 1, 0);
                }

                // The BranchG, heating pipe link, branch, T-branch and outdoor branch blocks go on
                // the HeatPipe layer; the blocks before them go on VALUE.
                if (branchGPoint.Count > 0)
                    cad.GetBlocksFromDwg(path + @"BranchG.dwg", 3);
                foreach (var pitem in branchGPoint)
                {
                    Dictionary<string, string> dic_attRadiatorConnectBox = new Dictionary<string, string>();
                    if (!dic_attRadiatorConnectBox.ContainsKey("UNIQUEID"))
                    {
                        dic_attRadiatorConnectBox.Add("UNIQUEID", pitem.Key.UnitFlag);
                    }
                    if (!dic_attRadiatorConnectBox.ContainsKey("MODEL"))
                    {
                        dic_attRadiatorConnectBox.Add("MODEL", pitem.Key.Model);
                    }
                    var p = pitem;
                    Point temp = p.Value;
                    //将FQ插入到坐标点
                    object h = cad.InsertBlock(Layer.HeatPipe, temp.X, temp.Y, "BranchG", dic_attRadiatorConnectBox, 2, 2, 1, 0);
                }
                if (WaterPipeLinkpoint.Count > 0)
                    cad.GetBlocksFromDwg(path + @"BranchRFHeating.dwg", 3);

                foreach (var pitem in WaterPipeLinkpoint)
                {
                    Dictionary<string, string> dic_attloopLinkM = new Dictionary<string, string>();
                    if (!dic_attloopLinkM.ContainsKey("UNIQUEID"))
                    {
                        dic_attloopLinkM.Add("UNIQUEID", pitem.Key.UnitFlag);
                    }
                    var p = pitem;
                    Point temp = p.Value;
                    //将FQ插入到坐标点
                    object h = cad.InsertBlock(Layer.HeatPipe, temp.X, temp.Y, "BranchRFHeating", dic_attloopLinkM, 2, 2, 1, 0);
                }
                if (branchpoint.Count > 0)
                    cad.GetBlocksFromDwg(path + @"FQG-2.dwg", 3);
                foreach (var pitem in branchpoint)
                {
                    var p = pitem;
                    Dictionary<string, string> dic_attbranchM = new Dictionary<string, string>();
                    if (!dic_attbranchM.ContainsKey("ID"))
                    {
                        dic_attbranchM.Add("ID", p.Key.UnitFlag);
                    }
                    if (!dic_attbranchM.ContainsKey("FQ"))
                    {
                        dic_attbranchM.Add("FQ", p.Key.Model);
                    }
                    Point temp = p.Value;
                    //将FQ插入到坐标点
                    object h = cad.InsertBlock(Layer.HeatPipe, temp.X, temp.Y, "Branch", dic_attbranchM, 2, 2, 1, 0);
                }
                if (branchTpoint.Count > 0)
                    cad.GetBlocksFromDwg(path + @"FQG-T.dwg", 3);
                foreach (var pitem in branchTpoint)
                {
                    var p = pitem;
                    Dictionary<string, string> dic_attTBranchM = new Dictionary<string, string>();
                    if (!dic_attTBranchM.ContainsKey("ID"))
                    {
                        dic_attTBranchM.Add("ID", p.Key.UnitFlag);
                    }
                    if (!dic_attTBranchM.ContainsKey("FQ"))
                    {
                        dic_attTBranchM.Add("FQ", p.Key.Model);
                    }
                    Point temp = p.Value;
                    //将FQ插入到坐标点
                    object h = cad.InsertBlock(Layer.HeatPipe, temp.X, temp.Y, "BranchT", dic_attTBranchM, 2, 2, 1, 0);
                }
                // odusbranchpoint is keyed by point, with the branch model as its value, the
                // reverse of the unit-keyed records.
                if (odusbranchpoint.Count > 0)
                    cad.GetBlocksFromDwg(path + @"MSB.dwg", 3);
                foreach (var pitem in odusbranchpoint)
                {
                    var p = pitem;
                    Dictionary<string, string> dic_attOdusM = new Dictionary<string, string>();
                    if (!dic_attOdusM.ContainsKey("FQ"))
                    {
                        dic_attOdusM.Add("FQ", p.Value);
                    }
                    Point temp = p.Key;
                    //将FQ插入到坐标点
                    object h = cad.InsertBlock(Layer.HeatPipe, temp.X, temp.Y, "MSB", dic_attOdusM, 2, 2, 1, 0);
                }
                // Snaps every indoor unit still at the TopY marker to ConvertidusY, so all indoor
                // blocks share one row. This must happen before the indoor loop and before
                // GetContralconnet, which read these positions.
                iduspoint = GetTrueidus(iduspoint);
                // Several indoor units use IDU.dwg, unless the floor has converters, in which case
                // they use IDUF.dwg. A single indoor unit always uses IDUF.dwg.
                if (iduspoint.Count > 1)
                {
                    if (modelConvertpoint.Count > 0)
                    {
                        cad.GetBlocksFromDwg(path + @"IDUF.dwg", 3);
                    }
                    else
                    {
                        cad.GetBlocksFromDwg(path + @"IDU.dwg", 3);
                    }
                }
                else if (iduspoint.Count == 1)
                {
                    cad.GetBlocksFromDwg(path + @"IDUF.dwg", 3);
                }
                foreach (KeyValuePair<IDACUnit, Point> item in iduspoint)
                {
                    var idu = item;
                    // The indoor view whose selected catalog row supplies the block attributes is
                    // matched by UnitId.
                    var viewIdus = floor.AllViewIDUS.First(o => o.IN_Unit.UnitId == idu.Key.UnitId);
                    if (viewIdus == null) continue;
                    db5DataSet.idusRow ds = viewIdus.GetSelectModelItem();
                    // Keeps the largest wire count and phase count seen so far; these steer the
                    // breaker block text.
                    if (iduPLineCount < ds.PLineCount)
                    {
                        iduPLineCount = ds.PLineCount;
                        idusvolt = ds.Volt;
                    }
                    if (idusPhase < ds.Phases)
                    {
                        idusPhase = ds.Phases;
                        idusvolt = ds.Volt;
                    }
                    // Voltage and frequency for the breaker come from the catalog row for this
                    // unit's model at the floor frequency. They are overwritten unit by unit, so
                    // the last indoor unit enumerated decides them.
                    db5DataSet.idusRow ids = IDUSHelper.GetListByNameCumsumer(viewIdus.IN_Unit.Model, Convert.ToInt32(frq)).First();
                    idusvolt = ids["Volt"].ToString();
                    idusFrq = ids["Freq"].ToString();
                    Dictionary<string, string> dic_attIduss = new Dictionary<string, string>();
                    if (!dic_attIduss.ContainsKey("XJ"))
                    {
                        string sUnit = UnitConversion.GetUnitSymbol(UnitCode.LineArea) + "²";
                        dic_attIduss.Add("XJ", ObjectExtensions.ToOutputUnit(ds.PLineDia, UnitCode.LineArea, false).ToString() + sUnit);
                    }
                    if (!dic_attIduss.ContainsKey("XS"))
                    {
                        dic_attIduss.Add("XS", ds.PLineCount.ToString());
                    }
                    if (!dic_attIduss.ContainsKey("CTRLNO"))
                    {
                        dic_attIduss.Add("CTRLNO", "");
                    }
                    if (!dic_attIduss.ContainsKey("MODEL"))
                    {
                        dic_attIduss.Add("MODEL", ds.NameCustomer.ToString());
                    }
                    if (!dic_attIduss.ContainsKey("ROOMNO"))
                    {
                        // The room number attribute takes the unit's SystemNum.
                        dic_attIduss.Add("ROOMNO", idu.Key.SystemNum);
                    }
                    if (!dic_attIduss.ContainsKey("FUSECAP"))
                    {
                        // The fuse rating is shown only when config key 1005 reads Visual.
                        if (GetValueFromConfig(ds.Name, "1005") == "Visual")
                        {
                            dic_attIduss.Add("FUSECAP", ds.Breaker);
                        }
                        else
                        {
                            dic_attIduss.Add("FUSECAP", "");
                        }
                    }
                    if (!dic_attIduss.ContainsKey("LN"))
                    {
                        string ln = string.Empty;
                        // Line label from config key 1000 for single-phase units and key 1001
                        // otherwise.
                        if (ds.Phases == 1)
                        {
                            ln = GetValueFromConfig(ds.Name, "1000");
                        }
                        else
                        {
                            ln = GetValueFromConfig(ds.Name, "1001");
                        }
                        dic_attIduss.Add("LN", ln);
                    }

                    var temp = idu.Value;
                    //将图块插入到图纸上并获取实例对象
                    object h = cad.InsertBlock(Layer.VALUE, temp.X, temp.Y, "IDAC", dic_attIduss, 2, 2, 1, 0);
                    // Counts the indoor blocks inserted on this floor.
                    unitCount++;
                }
                // Pipe segments ending at the TopY marker are shortened to end at the indoor row,
                // and the others are kept as recorded. All are drawn as hidden lines in colour 1.
                connectpoint = GetTrueIdusPoint(connectpoint);
                foreach (var pitem in connectpoint)
                {
                    var p = pitem;
                    Point t1 = p.Key;
                    Point t2 = p.Value;
                    object l = cad.AddOneHidenLine(Layer.HeatPipe, t1.X, t1.Y, t2.X, t2.Y);
                    cad.SetEntityColor(l, 1);
                }
                //增加大小管线的显示
                foreach (var kv in dicpipings)
                {
                    var p = kv;
                    // Location labels use text height 6 in colour 1; the size labels below use
                    // height 5.
                    var l = cad.AddText(Layer.HeatPipe, p.Key.X, p.Key.Y, 6, p.Value);
                    cad.SetEntityColor(l, 1);
                }
                foreach (var kv in dicpipingsDia)
                {
                    var p = kv;
                    cad.AddText(Layer.HeatPipe, p.Key.X, p.Key.Y, 5, p.Value);
                }
                //换模块的情况下显示模块的个数
                foreach (var pitem in connectpointOfModBranch)
                {
                    var p = pitem;
                    // Numbers a converter's recorded port points from the count down, in the order
                    // they were added. Example: three points get 3D1D2, 2D1D2 and 1D1D2. A union
                    // output records two points, so it takes two numbers.
                    int modelcount = p.Value.Count;
                    foreach (var v in p.Value)
                    {
                        object a = cad.AddText(Layer.CNT, v.X - 4, v.Y + 4, 2, modelcount.ToString() + "D1D2");
                        cad.SetEntityColor(a, 5);
                        modelcount--;
                    }
                }

                #region 连接室内机线
                // GettrueContral snaps the anchors to the indoor row and, with flag true, appends
                // BreakerPoint_idu, so the chain ends at the breaker. Consecutive points are
                // joined 50 above the row in colour 7.
                listiduselect = GettrueContral(listiduselect, true);
                for (int i = 0; i < listiduselect.Count - 1; i++)
                {
                    object l = cad.AddLine2(Layer.UNIT, listiduselect[i].X, listiduselect[i].Y + 50, listiduselect[i + 1].X, listiduselect[i + 1].Y + 50);
                    cad.SetEntityColor(l, 7);
                }
                if (IdusContrlPoint.Count > 0)
                {
                    // Converter control lines are snapped to the indoor row in the same way as the
                    // pipes before they are drawn.
                    IdusContrlPoint = GetTrueIdusPoint(IdusContrlPoint);
                    foreach (var pitem in IdusContrlPoint)
                    {
                        var p = pitem;
                        Point t1 = p.Key;
                        Point t2 = p.Value;
                        object l = cad.AddLine2(Layer.CNT, t1.X, t1.Y, t2.X, t2.Y);
                        cad.SetEntityColor(l, 5);
                    }
                }
                #endregion
                #region 绘画模块
                // For each union merge point recorded by DrawModeCovert, the indoor capacity on
                // that connect point selects an FQ model, which is inserted as a ModelFQ block at
                // the merge point.
                foreach (var pitem in modelFQ)
                {
                    var p = pitem;
                    Point temp = p.Key;
                    ConnectPoint C = p.Value;
                    double fq = FloorCalculator.GetIDACKw(floor, true, p.Value, true);
                    string strFQ = FloorCalculator.GetBranchModel(floor, fq, BranchType.Model_Idus_Branch);
                    cad.GetBlocksFromDwg(path + @"MdFQ.dwg", 3);
                    Dictionary<string, string> dic_attModelFq = new Dictionary<string, string>();
                    if (!dic_attModelFq.ContainsKey("FQ"))
                    {
                        dic_attModelFq.Add("FQ", strFQ);
                    }
                    //将图块插入到图纸上并获取实例对象
                    object h = cad.InsertBlock(Layer.VALUE, temp.X, temp.Y, "ModelFQ", dic_attModelFq, 2, 2, 1, 0);
                }
                #endregion
                #region 绘画Breaker
                // Breaker block. Its wire count and supply text come from the indoor loop, so with
                // no indoor unit XS shows -1.
                Dictionary<string, string> dic_attFuse = new Dictionary<string, string>();
                if (!dic_attFuse.ContainsKey("BREAKER"))
                {
                    dic_attFuse.Add("BREAKER", string.Empty);
                }
                if (!dic_attFuse.ContainsKey("~"))
                {
                    dic_attFuse.Add("~", "~");//图块要求的属性，没有实际意义
                }
                if (!dic_attFuse.ContainsKey("XS"))
                {
                    dic_attFuse.Add("XS", iduPLineCount.ToString());
                }
                if (!dic_attFuse.ContainsKey("DIANYA"))
                {
                    // A wire count of 3 selects V~; any other count selects V 3N~.
                    if (iduPLineCount == 3)
                    {
                        dic_attFuse.Add("DIANYA", idusvolt + "V~," + idusFrq + "Hz");
                    }
                    else
                    {
                        dic_attFuse.Add("DIANYA", idusvolt + "V 3N~," + idusFrq + "Hz");
                    }
                }
                cad.GetBlocksFromDwg(path + @"FUSE.dwg", 3);
                // Placed 40 right of and 50 above BreakerPoint_idu, which GettrueContral set
                // earlier in this method.
                cad.InsertBlock(Layer.UNIT, BreakerPoint_idu.X + 40, BreakerPoint_idu.Y + 50, "Breaker", dic_attFuse, 2, 2, 1, 0);
                #endregion
                #region 绘画尾部信息框
                Dictionary<string, string> dic_attFoot = new Dictionary<string, string>();
                // The foot block carries today's date and the project remark.
                if (!dic_attFoot.ContainsKey("DATE"))
                {
                    dic_attFoot.Add("DATE", DateTime.Now.ToString(@"yyyy/MM/dd"));
                }
                if (!dic_attFoot.ContainsKey("REMARK"))
                {
                    dic_attFoot.Add("REMARK", currproject.Remark);
                }
                Point pfootpoint = new Point();
                // The foot sits 150 below the indoor row. It uses the breaker X when the breaker
                // is left of every converter or there is no converter, and otherwise 110 left of
                // the leftmost converter.
                if (BreakerPoint_idu.X < BreakerPoint_Mod.X || BreakerPoint_Mod.X == 0)
                {
                    pfootpoint = new Point(BreakerPoint_idu.X, BreakerPoint_idu.Y - 150);
                }
                else
                {
                    pfootpoint = new Point(BreakerPoint_Mod.X - 110, BreakerPoint_idu.Y - 150);
                }

                cad.GetBlocksFromDwg(path + @"foot.dwg", 3);
                cad.InsertBlock(Layer.VALUE, pfootpoint.X, pfootpoint.Y, "foot", dic_attFoot, 2, 2, 1, 0);
                #endregion
                #region 绘画PI
                // The lower indoor control chain is drawn only on floors without converters;
                // converter floors get their control lines from IdusContrlPoint instead.
                if (modelConvertpoint.Count == 0)
                {
                    listcontralpoint = GettrueContral(listcontralpoint, false);
                    for (int i = 0; i < listcontralpoint.Count - 1; i++)
                    {
                        object l = cad.AddLine2(Layer.CNT, listcontralpoint[i].X, listcontralpoint[i].Y - 50, listcontralpoint[i + 1].X, listcontralpoint[i + 1].Y - 50);
                        cad.SetEntityColor(l, 5);
                    }
                }
                // Control wiring from the indoor row back up to the outdoor units, as built by
                // GetContralconnet.
                Dictionary<Point, Point> contralo = GetContralconnet(iduspoint, oduspoint);
                foreach (var pitem in contralo)
                {
                    var p = pitem;
                    Point t1 = p.Key;
                    Point t2 = p.Value;
                    object l = cad.AddLine2(Layer.CNT, t1.X, t1.Y, t2.X, t2.Y);
                    cad.SetEntityColor(l, 5);
                }
                #endregion
                #region 绘画Die
                // The WR attributes are shared by every insertion: XS is 2 and XJ is blank.
                Dictionary<string, string> dic_attWr = new Dictionary<string, string>();
                foreach (KeyValuePair<IDACUnit, Point> item in iduspoint)
                {
                    var idu = item;
                    if (floor.AllViewIDUS.First(o => o.IN_Unit.UnitId == idu.Key.UnitId) == null) continue;
                    var pduitem = floor.AllViewIDUS.First(o => o.IN_Unit.UnitId == idu.Key.UnitId);
                    bool bCt = false;
                    #region 判断ID是否有CT
                    // A unit gets a WR block 74 below its insert point only when one of its
                    // controllers has ControllerType 2.
                    foreach (IdacController idc in pduitem.IdacControllerList)
                    {
                        if (idc.ControllerType == 2)
                        {
                            bCt = true;
                            break;
                        }
                    }
                    #endregion
                    if (!bCt) continue;
                    #region 有CT的话绘画Die
                    if (!dic_attWr.ContainsKey("XS"))
                    {
                        dic_attWr.Add("XS", "2");
                    }
                    if (!dic_attWr.ContainsKey("XJ"))
                    {
                        dic_attWr.Add("XJ", "");
                    }
                    cad.GetBlocksFromDwg(path + @"WR.dwg", 3);
                    cad.InsertBlock(Layer.CNT, idu.Value.X, idu.Value.Y - 74, "WR", dic_attWr, 2, 2, 1, 0);
                    #endregion
                }
                #endregion
                #region 导出明细
                //绘制明细表
                Dictionary<string, string> dic_attTitle = new Dictionary<string, string>();
                // Unit symbols used in the refrigerant attribute and the table headers.
                LocalUnits currSymbol = UnitConversion.GetUnitSymbol();
                if (!dic_attTitle.ContainsKey("PROJECTNAME"))
                {
                    dic_attTitle.Add("PROJECTNAME", currproject.ProjectName);
                }
                if (!dic_attTitle.ContainsKey("COMPANYNAME"))
                {
                    dic_attTitle.Add("COMPANYNAME", "");
                }
                if (!dic_attTitle.ContainsKey("CONTNO"))
                {
                    dic_attTitle.Add("CONTNO", currproject.OwnerRoomNum);
                }
                if (!dic_attTitle.ContainsKey("PAGE"))
                {
                    dic_attTitle.Add("PAGE", "");
                }
                if (!dic_attTitle.ContainsKey("DRAWINGNAME"))
                {
                    dic_attTitle.Add("DRAWINGNAME", floor.FloorName);
                }
                if (!dic_attTitle.ContainsKey("REFRIGERANTUNIT"))
                {
                    dic_attTitle.Add("REFRIGERANTUNIT", currSymbol.WeighUnitStr_lbs);
                }
                if (!dic_attTitle.ContainsKey("GZL"))
                {
                    // Refrigerant text: the refrigerant name in brackets, a space, then the
                    // calculated charge converted to the current weight unit.
                    string strGZL = "(" + floor.Refrigerant + ") " + ObjectExtensions.ToOutputUnit(FloorCalculator.GetRefrigerantCalculate(floor), UnitCode.WeighUnit_lbs, false).ToString();
                    dic_attTitle.Add("GZL", strGZL);
                }
                cad.GetBlocksFromDwg(path + @"title.dwg", 3);
                // The title block goes at Y 530, either 370 left of the breaker or 480 left of the
                // leftmost converter, chosen by the same test as the foot.
                if (BreakerPoint_idu.X < BreakerPoint_Mod.X || BreakerPoint_Mod.X == 0)
                {
                    cad.InsertBlock(Layer.VALUE, BreakerPoint_idu.X - 370, 530, "title1", dic_attTitle, 2, 2, 1, 0);
                }
                else
                {
                    cad.InsertBlock(Layer.VALUE, BreakerPoint_Mod.X - 480, 530, "title1", dic_attTitle, 2, 2, 1, 0);
                }
                // Table data: piping rows of TYPE 0, sorted by LOCATION in ascending order.
                DataTable dt_pi = PipingHelper.GetPipingSizeAndLength(floor);
                DataTable sortdt = NPOIHelper.LinqSortDataTable(dt_pi, "LOCATION", true);
                DataRow[] dr_cable = sortdt.Select("TYPE =0");
                // The table X is 110 further left than the title: 480 left of the breaker or 590
                // left of the leftmost converter.
                Point pinfpoint = new Point();
                if (BreakerPoint_idu.X < BreakerPoint_Mod.X || BreakerPoint_Mod.X == 0)
                {
                    pinfpoint.X = BreakerPoint_idu.X - 480;
                }
                else
                {
                    pinfpoint.X = BreakerPoint_Mod.X - 590;
                }
                // The table gets three rows more than the data, with two header rows filled here
                // and data written from row index 2.
                var h1 = cad.AddTable(Layer.VALUE, pinfpoint.X, 430, dr_cable.Count() + 3, 3, 16, 70, true);
                cad.TableSetColumnWidth(h1, 0, 160);
                cad.TableSetColumnWidth(h1, 1, 160);
                cad.SetEntityColor(h1, 5);
                // Header text comes from localized messages, and semicolons in this message become
                // line breaks.
                string sHL = Localization.GetShonMsg("40015").Replace(";", ";\r\n");
                string sGuanjing = Localization.GetShonMsg("40007");
                cad.TableCellsText(h1, 0, 0, 9, sGuanjing + "\r\n" + sHL);
                cad.TableCellsText(h1, 1, 0, 9, Localization.GetShonMsg("40008"));
                string sDN = string.Format("{0}/{1}/{2}({3})",
                    Localization.GetShonMsg("40010"),
                     Localization.GetShonMsg("40009"),
                     Localization.GetShonMsg("40011"),
                     currSymbol.DimensionUnitStr);
                cad.TableCellsText(h1, 1, 1, 9, sDN);
                cad.TableCellsText(h1, 1, 2, 9, Localization.GetShonMsg("40012") + "(" + currSymbol.LengthUnitStr + ")");
                int row = 2;
                foreach (DataRow dr in dr_cable)
                {
                    DataRow item = dr;
                    string position = item["LOCATION"].ToString();
                    cad.TableCellsText(h1, row, 0, 9, item["LOCATION"].ToString());
                    // Sizes lose the Φ sign, and lengths are converted to the output length unit
                    // and shown with two decimals.
                    cad.TableCellsText(h1, row, 1, 9, item["SIZE"].ToString().Replace("Φ", string.Empty));
                    cad.TableCellsText(h1, row, 2, 9
                        , ObjectExtensions.ToOutputUnit(item["TOTALLENGTH"], UnitCode.LengthUnit, false).ToString("F2"));
                    row++;
                }
                #endregion
            }
            catch (Exception e)
            {
                // Retries the whole drawing pass: wait two seconds, log the error, clear the CAD
                // selection and call again with times reduced by one. InitData and loadData are
                // not rerun, so the retry draws the same records into the same document. Once
                // times has reached 0, the error is logged and rethrown to the constructor.
                if (times > 0)
                {
                    System.Threading.Thread.Sleep(2000);
                    times--;
                    Logger.Write("导出CAD出错：" + e.ToString());
                    cad.ClearSelect();
                    DrawDwg(floor, cad, times);
                }
                if (times == 0)
                {
                    Logger.Write("导出CAD出错：" + e.ToString());
                    throw e;
                }
            }
        }
        /// <summary>
        /// 加载CAD配置文件
        /// </summary>
        void InitCADConfig()
        {
            // Reads both XML files from the xml folder under the application base directory and
            // flattens every grandchild of each root into an id-to-Value pair. A missing file, a
            // missing attribute or a repeated id is only logged, leaving the maps partly filled.
            // If the first file fails, the second is not read.
            dicCADConfig = new Dictionary<string, string>();
            dicCADConfig_im = new Dictionary<string, string>();
            try
            {
                string cadReport = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, "xml" + @"\CADReport.xml");
                string cadReport_im = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, "xml" + @"\CADReport_NA.xml");
                XDocument xdocument = XDocument.Load(cadReport);
                XDocument xdocument_im = XDocument.Load(cadReport_im);
                foreach (XElement e in xdocument.Root.Elements())
                {
                    XElement second = e;
                    foreach (XElement e2 in second.Elements())
                    {
                        XElement third = e2;
                        dicCADConfig.Add(third.Attribute("id").Value, third.Attribute("Value").Value);
                    }
                }
                foreach (XElement e in xdocument_im.Root.Elements())
                {
                    XElement second = e;
                    foreach (XElement e2 in second.Elements())
                    {
                        XElement third = e2;
                        dicCADConfig_im.Add(third.Attribute("id").Value, third.Attribute("Value").Value);
                    }
                }
            }
            catch (Exception e1)
            {
                Logger.Write("加载CAD配置文件异常：" + e1.Message);
            }
        }

        /// <summary>
        /// Picks the config map by model name: a trimmed name ending in (U) uses the
        /// CADReport_NA.xml values, and any other name uses CADReport.xml. The indexer throws
        /// KeyNotFoundException for an id that is not loaded, and inside DrawDwg that starts a
        /// retry.
        /// </summary>
        private string GetValueFromConfig(string model, string strID)
        {
            if (model.Trim().EndsWith("(U)"))
            {
                return dicCADConfig_im[strID];
            }
            else
            {
                return dicCADConfig[strID];
            }
        }

        /// <summary>
        /// 将转换模块连线变为如下图形状
        /// </summary>
        /// <param name="p">当前坐标</param>
        /// <param name="NextP">下一个坐标</param>
        private void ConnectModelConvert(Point p, Point NextP)
        {
            // Draws the CNT link from one converter to the next. A riser goes from 10 to 20 above
            // p. If the next converter is higher, the link goes up to 20 above it, across, and
            // down to 10 above it. Otherwise it runs across at p.Y + 20 and drops to 10 above the
            // next one. Example: p (100,200) and next (250,300) give (100,210), (100,220),
            // (100,320), (250,320), (250,310).
            Point p1 = new Point();
            Point p2 = new Point();
            Point p3 = new Point();
            Point p4 = new Point();
            Point p5 = new Point();
            Point p6 = new Point();
            p1.X = p.X;
            p1.Y = p.Y + 10;
            p2.X = p1.X;
            p2.Y = p1.Y + 10;
            object l = cad.AddLine2(Layer.CNT, p1.X, p1.Y, p2.X, p2.Y);
            cad.SetEntityColor(l, 5);
            if (p.Y < NextP.Y)
            {
                // p3 equals p2 here, so this segment has zero length.
                p3.X = p2.X;
                p3.Y = p2.Y;
                l = cad.AddLine2(Layer.CNT, p2.X, p2.Y, p3.X, p3.Y);
                cad.SetEntityColor(l, 5);
                p4.X = p3.X;
                p4.Y = NextP.Y + 20;
                l = cad.AddLine2(Layer.CNT, p3.X, p3.Y, p4.X, p4.Y);
                cad.SetEntityColor(l, 5);
                p5.X = NextP.X;
                p5.Y = p4.Y;
                l = cad.AddLine2(Layer.CNT, p4.X, p4.Y, p5.X, p5.Y);
                cad.SetEntityColor(l, 5);
                p6.X = p5.X;
                p6.Y = NextP.Y + 10;
                l = cad.AddLine2(Layer.CNT, p5.X, p5.Y, p6.X, p6.Y);
                cad.SetEntityColor(l, 5);
            }
            else
            {
                p3.X = NextP.X;
                p3.Y = p2.Y;
                l = cad.AddLine2(Layer.CNT, p2.X, p2.Y, p3.X, p3.Y);
                cad.SetEntityColor(l, 5);
                p4.X = NextP.X;
                p4.Y = NextP.Y + 10;
                l = cad.AddLine2(Layer.CNT, p3.X, p3.Y, p4.X, p4.Y);
                cad.SetEntityColor(l, 5);

            }
        }
        /// <summary>
        /// Builds the whole layout record for a floor. Outdoor units sit on a row at Y 500 from X
        /// 400; a unit with components gets one slot per component, 100 apart, plus links and
        /// branch markers. Every object downstream of the first outdoor unit is then placed below,
        /// recursing through the matching helper. Pipe segments are keyed by start point in
        /// connectpoint, so two segments starting at one point make Add throw.
        /// </summary>
        private void loadData(Floor floor)
        {
            try
            {
                //获取所有的设备
                List<string> Odus = new List<string>();
                int valuex = 400;//第一个点的位置
                int valuey = 500;
                int index = 0;//ODU子单元偏移位置
                int branchI = 0;//ODU子单元FQ偏移位置
                foreach (ODACUnit unit in floor.ODACUnitList)
                {
                    string cmdGuidTemp;
                    Point pipingp;
                    db5DataSet.odusRow od = CommMethod.GetODUSByName(unit.Name, funType, frq);
                    // A Components value of - marks a single outdoor unit: one block at the
                    // current slot, with pipe labels 5 right of and 60 below the row start. index
                    // is not advanced here.
                    if (od.Components == "-")
                    {
                        Odus.Add(unit.Name);
                        Point p = new Point();
                        p.X = valuex + index;
                        p.Y = valuey;
                        oduspoint.Add(p, od.Name);
                        // The outdoor pipe rows are found by this type-name text in the piping
                        // table's UNIT column, not by a unit id.
                        cmdGuidTemp = "VALVAFEN.ACSystem.ODACUnit";
                        pipingp = new Point();
                        pipingp.X = valuex + 5;
                        pipingp.Y = valuey - 60;
                        dicpipings = GetpipingLocation(dicpipings, floor, cmdGuidTemp, pipingp);
                        dicpipingsDia = Getpipingdia(dicpipingsDia, floor, cmdGuidTemp, pipingp);
                        continue;
                    }
                    // Components are split on ASCII or full-width commas and placed last first, so
                    // the final component lands in the leftmost slot. Example: A,B from X 400 puts
                    // B at 400 and A at 500.
                    string[] odccomm = od.Components.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                    // Counts taken before this unit's entries are added, used below to find this
                    // unit's first stub and first link.
                    int upStart = odusUpconnectpoint.Count;
                    int linkStart = odusconnectpoint.Count;
                    for (int i = odccomm.Length - 1; i >= 0; i--)
                    {
                        Odus.Add(odccomm[i]);
                        //设置偏移位置

                        Point p = new Point();
                        p.X = valuex + index;
                        p.Y = valuey;
                        oduspoint.Add(p, odccomm[i]);
                        Point p2 = new Point();
                        Point p3 = new Point();
                        // Each component gets a 5-long stub rising from 5 right of and 24 above
                        // its insert point, and a link from 88 left to 12 left of it, 15 below.
                        // For B at 400 and A at 500, the links run 312 to 388 and 412 to 488 at Y
                        // 485.
                        p2.X = p.X + 5;
                        p2.Y = p.Y + 24;
                        p3.X = p2.X;
                        p3.Y = p2.Y + 5;
                        odusUpconnectpoint.Add(p2, p3);
                        index += 100;
                        Point pp1 = new Point();
                        Point pp2 = new Point();
                        pp1.X = p.X - 88;
                        pp1.Y = p.Y - 15;
                        pp2.X = p.X - 12;
                        pp2.Y = pp1.Y;
                        odusconnectpoint.Add(pp1, pp2);
                    }
                    Point lP = new Point();
                    Point tP = new Point();
                    // Adds two 6-long pieces to the right of the last link and a 2-high turn
                    // upward. In the example these are (494,485)-(500,485) and
                    // (500,485)-(500,487).
                    lP.X = odusconnectpoint.Last().Value.X + 6;
                    lP.Y = odusconnectpoint.Last().Value.Y;
                    tP.X = lP.X + 6;
                    tP.Y = lP.Y;
                    odusconnectpoint.Add(lP, tP);
                    Point p4 = new Point();
                    p4.X = tP.X;
                    p4.Y = tP.Y  + 2;
                    odusconnectpoint.Add(tP, p4);

                    Point lUp = new Point();
                    Point lastUp = new Point();
                    // Joins the top of this unit's first stub to the top of its last stub; in the
                    // example, (405,529) to (505,529).
                    lUp = odusUpconnectpoint.Skip(upStart).First().Value;
                    lastUp = odusUpconnectpoint.Last().Value;
                    lUp.X = lUp.X;
                    odusUpconnectpoint.Add(lUp, lastUp);

                    // The branches of every outdoor view are placed, not only this unit's, in
                    // reverse list order. Each marker goes 12 left of 400 plus 100 per marker
                    // already placed, 10 below the row; branchI carries over between outdoor
                    // units.
                    foreach (View_ODUS viewod in floor.ViewODUSList)
                    {
                        for (int i = viewod.BranchsOfOdus.Count - 1; i >= 0; i--)
                        {
                            BranchUnit branch = viewod.BranchsOfOdus[i];
                            Point bp = new Point();
                            bp.X = valuex - 12 + branchI;
                            bp.Y = valuey - 10;
                            string bm = branch.Model;
                            odusbranchpoint.Add(bp, bm);
                            branchI += 100;
                        }
                    }

                    Point odusPoint = new Point();
                    Point newTemp = new Point();
                    // The main pipe starts 12 left of this unit's first link and runs 73 further
                    // left: (300,485) to (227,485) in the example. Its end is what
                    // connectpoint.Last() returns to the first downstream object.
                    odusPoint.X = odusconnectpoint.Skip(linkStart).First().Key.X - 12;
                    odusPoint.Y = odusconnectpoint.Skip(linkStart).First().Key.Y;
                    newTemp.X = odusPoint.X - 73;
                    newTemp.Y = odusPoint.Y;
                    connectpoint.Add(odusPoint, newTemp);
                    cmdGuidTemp = "VALVAFEN.ACSystem.ODACUnit";
                    pipingp = new Point();
                    // Outdoor pipe labels go 170 left of and 60 below the row start.
                    pipingp.X = valuex - 170;
                    pipingp.Y = valuey - 60;
                    dicpipings = GetpipingLocation(dicpipings, floor, cmdGuidTemp, pipingp);
                    dicpipingsDia = Getpipingdia(dicpipingsDia, floor, cmdGuidTemp, pipingp);
                }
                // Only objects downstream of the first outdoor unit are placed, and an empty
                // outdoor list makes this indexer throw.
                string findguid = floor.ODACUnitList[0].SystemNum;
                List<object> Guidlist = GarsaLin.Common.PipingHelper.GetDownStreamObjByID(findguid);
                foreach (object item in Guidlist)
                {
                    BranchUnit currbranch = new BranchUnit();
                    ModeConvertUnit currmodec = new ModeConvertUnit();
                    IDACUnit currIdus = new IDACUnit();
                    Point p1 = new Point();//绘制管路始端起始点，设置为第一个Y始终不变
                    Point p2 = new Point();//终点，Y依次递增
                    // Dispatch compares ToString() with full type names, so each case depends on
                    // these unit classes returning their type name from ToString.
                    if (item.ToString() == "VALVAFEN.ACSystem.BranchUnit")
                    {
                        var guidTemp = (item as BranchUnit).UnitId;
                        currbranch = item as BranchUnit;
                        // A branch listed in BranchTUnitList is drawn as a T branch; any other
                        // branch is drawn as an ordinary FQG branch.
                        if (floor.BranchTUnitList.Where(o => o.UnitId == guidTemp).ToList().Count > 0)//T型分支
                        {
                            #region 绘制FQT

                            // With one outdoor entry, the pipe starts just below the outdoor row
                            // at X 400. With several, it continues from the end of the last
                            // recorded segment and drops 75.
                            if (Odus.Count == 1)
                            {
                                p1.X = valuex;
                                p1.Y = valuey - 18;
                                p2.X = p1.X;
                                p2.Y = p1.Y - 60;
                                connectpoint.Add(p1, p2);
                                // The T-branch block goes 7 left of and 10 below the pipe end, and
                                // DrawBranchT then adds addX.
                                DrawBranchT(currbranch, p2.X - 7, p2.Y - 10, floor);
                            }
                            else
                            {
                                p1 = connectpoint.Last().Value;
                                p2.X = p1.X;
                                p2.Y = p1.Y - 75;
                                connectpoint.Add(p1, p2);
                                DrawBranchT(currbranch, p2.X, p2.Y - 13, floor);
                            }
                            #endregion
                        }
                        else
                        {
                            #region 绘制FQ
                            if (Odus.Count == 1)
                            {
                                p1.X = valuex;
                                p1.Y = valuey - 15;
                                p2.X = p1.X;
                                p2.Y = p1.Y - 50;
                                connectpoint.Add(p1, p2);
                                drawBranch(currbranch, p2.X, p2.Y - 10, floor);
                            }
                            else
                            {
                                p1 = connectpoint.Last().Value;
                                p2.X = p1.X;
                                p2.Y = p1.Y - 75;
                                connectpoint.Add(p1, p2);
                                drawBranch(currbranch, p2.X, p2.Y - 13, floor);
                            }
                            #endregion
                        }
                    }
                    else if (item.ToString() == "VALVAFEN.ACSystem.ModeConvertUnit")
                    {
                        #region 绘制换模块
                        if (Odus.Count == 1)
                        {
                            p1.X = valuex;
                            p1.Y = valuey - 18;
                            p2.X = p1.X;
                            p2.Y = p1.Y - 70;
                            connectpoint.Add(p1, p2);
                            currmodec = item as ModeConvertUnit;
                            // The converter is placed 15 left of and 10 below the pipe end, and
                            // DrawModeCovert adds addX to that X.
                            DrawModeCovert(currmodec, p2.X- 15, p2.Y - 10, floor);
                        }
                        else
                        {
                            p1 = connectpoint.Last().Value;
                            p2.X = p1.X;
                            p2.Y = p1.Y - 75;
                            connectpoint.Add(p1, p2);
                            currmodec = item as ModeConvertUnit;
                            DrawModeCovert(currmodec, p2.X, p2.Y - 10, floor);
                        }
                        #endregion
                    }
                    else if (item.ToString() == "VALVAFEN.ACSystem.TranslatorUnit")
                    {
                        #region 绘制translator
                        TranslatorUnit currTranslator = item as TranslatorUnit;
                        if (Odus.Count == 1)
                        {
                            p1.X = valuex;
                            p1.Y = valuey - 15;
                            p2.X = p1.X;
                            p2.Y = p1.Y - 75;   //两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p1, p2);

                            // The translator goes exactly at the pipe end; drawTranslator does not
                            // add addX.
                            drawTranslator(currTranslator, p2.X, p2.Y, floor);
                        }
                        else//同一个分支下多个设备，这时候需要用第二个点的Y来画管路
                        {
                            p1 = connectpoint.Last().Value;
                            p2.X = p1.X;
                            p2.Y = p1.Y - 75;//两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p1, p2);
                            drawTranslator(currTranslator, p2.X, p2.Y - 13, floor);
                        }
                        #endregion
                    }
                    else
                    {
                        #region 绘制Idus
                        // An indoor unit straight off the outdoor unit drops 90, or 75 when it
                        // continues from the last segment. addX then grows by 80 on top of the 135
                        // that DrawIdus adds.
                        if (Odus.Count == 1)
                        {
                            p1.X = valuex;
                            p1.Y = valuey - 10;
                            p2.X = valuex;
                            p2.Y = p1.Y - 90;   //两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p1, p2);
                            currIdus = item as IDACUnit;
                            DrawIdus(currIdus, p2.X, p2.Y, floor);
                            addX += 80;//如果分支之下多于一个Idus时，需要横向移位偏移
                        }
                        else//同一个分支下多个设备，这时候需要用第二个点的Y来画管路
                        {
                            p1 = connectpoint.Last().Value;
                            p2.X = p1.X;
                            p2.Y = p1.Y - 75;//两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p1, p2);
                            currIdus = item as IDACUnit;
                            DrawIdus(currIdus, p2.X, p2.Y, floor);
                            addX += 80;//如果分支之下多于一个Idus时，需要横向移位偏移
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                #region catch
                // Any layout failure leaves this method, and since the constructor does not catch
                // it, the remaining floors are not exported.
                throw ex;
                #endregion
            }
        }
        /// <summary>
        /// 绘制TranslatorUnit
        /// </summary>
        /// <param name="translator"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="currfloor"></param>
        private void drawTranslator(TranslatorUnit translator, int X, int Y, Floor currfloor)
        {
            #region 绘制translatorUnit
            // Places a translator at (X, Y) and its children. Branches get a pipe from 40 to 95
            // below and recurse through drawBranch 100 below. Water tanks go 120 to the right, 30
            // below. Anything else is placed as an indoor unit after a 95-long drop from 40 below.
            // branchI counts branches only, so the first branch drops straight and later ones jog
            // right to X + addX first.
            int branchI = 0;//用于第一个除外的y轴偏移量
            Point p1;
            p1 = new Point();
            p1.X = X;
            p1.Y = Y;
            translatorPoint.Add(translator, p1);
            // Its pipe labels are looked up by unit id and placed 5 right of and 5 above it.
            string findguid = translator.UnitId.ToString();
            Point pt = new Point();
            pt.X = p1.X + 5;
            pt.Y = p1.Y + 5;
            dicpipings = GetpipingLocation(dicpipings, currfloor, findguid, pt);
            dicpipingsDia = Getpipingdia(dicpipingsDia, currfloor, findguid, pt);
            List<object> branchlist = GarsaLin.Common.PipingHelper.GetDownStreamObjByID(findguid);
            foreach (object item in branchlist)
            {
                BranchUnit currbranch = new BranchUnit();
                WaterTankUnit currwaterTank = new WaterTankUnit();
                if (item.ToString() == "VALVAFEN.ACSystem.BranchUnit")
                {
                    #region 分支
                    currbranch = item as BranchUnit;

                    if (branchI == 0)
                    {
                        Point p11 = new Point();
                        Point p12 = new Point();
                        p11.X = p1.X;
                        p11.Y = Y - 40;
                        p12.X = p1.X;
                        p12.Y = Y - 95;//两个点之间Y方向的差值，可以灵活的进行改变
                        connectpoint.Add(p11, p12);
                    }
                    else
                    {
                        Point p11 = new Point();
                        Point p12 = new Point();
                        Point p13 = new Point();
                        p11.X = p1.X + 8;
                        p11.Y = Y - 40;

                        // addX has grown with every indoor unit drawn since, so later branches
                        // shift right past them.
                        p12.X = X + addX;
                        p12.Y = Y - 40;
                        p13.X = X + addX;
                        p13.Y = Y - 95;//两个点之间Y方向的差值，可以灵活的进行改变
                        connectpoint.Add(p11, p12);
                        connectpoint.Add(p12, p13);
                    }
                    branchI++;
                    drawBranch(currbranch, X, Y - 100, currfloor);
                    #endregion
                }
                else if (item.ToString() == "VALVAFEN.ACSystem.WaterTankUnit")
                {
                    #region 水箱
                    Point p11 = new Point();
                    Point p12 = new Point();
                    p11.X = p1.X + 9;
                    p11.Y = Y - 30;
                    p12.X = p11.X + 120;
                    p12.Y = p11.Y;
                    connectpoint.Add(p11, p12);
                    currwaterTank = item as WaterTankUnit;
                    // The parent name picks the label offset inside DrawWaterTank.
                    DrawWaterTank(currwaterTank, p12.X, p12.Y, currfloor, "TranslatorUnit");
                    #endregion
                }
                else
                {
                    #region Idus
                    Point p11 = new Point();
                    Point p12 = new Point();
                    IDACUnit currIdus1 = new IDACUnit();
                    p11.X = p1.X;
                    p11.Y = p1.Y - 40;
                    p12.X = p11.X;
                    p12.Y = p11.Y - 95;//两个点之间Y方向的差值，可以灵活的进行改变
                    connectpoint.Add(p11, p12);
                    currIdus1 = item as IDACUnit;
                    DrawIdus(currIdus1, p12.X, p12.Y, currfloor);
                    addX += 80;//如果分支之下多于一个Idus时，需要横向移位偏移
                    #endregion
                }
            }
            #endregion
        }
        /// <summary>
        /// 绘制水箱
        /// </summary>
        /// <param name="waterTank">水箱</param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="currfloor"></param>
        private void DrawWaterTank(WaterTankUnit waterTank, int X, int Y, Floor currfloor, string parentNode)
        {
            #region 绘制水箱
            // Records the tank and its pipe labels. Translator and generator parents put the
            // labels 115 left of and 15 below the tank; a pipe-link parent puts them 2 right at
            // the same Y. Any other parent text leaves the label point at (0,0).
            Point p1;
            p1 = new Point();
            p1.X = X;
            p1.Y = Y;
            waterTankpoint.Add(waterTank, p1);
            Point pt = new Point();
            if (parentNode == "TranslatorUnit")
            {
                pt.X = p1.X - 115;
                pt.Y = Y - 15;
            }
            else if (parentNode == "GeneratorUnti")
            {
                pt.X = p1.X - 115;
                pt.Y = Y - 15;
            }
            else if (parentNode == "WaterPipeLinkUnit")
            {
                pt.X = p1.X + 2;
                pt.Y = Y;
            }
            string findguid = waterTank.UnitId.ToString();
            dicpipings = GetpipingLocation(dicpipings, currfloor, findguid, pt);
            dicpipingsDia = Getpipingdia(dicpipingsDia, currfloor, findguid, pt);
            #endregion
        }

        /// <summary>
        /// 绘制radiant
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="currfloor"></param>
        public void Drawradiant(RadiantFloorHeatingUnit RaFloorHeatUnit, int X, int Y, Floor currfloor)
        {
            // Records a radiant floor heating unit at (X, Y), with labels 60 left of and 15 below
            // it. The number of these records later decides between the Radiant and Radiants
            // blocks.
            Point ptRad;
            ptRad = new Point();
            string findguid = RaFloorHeatUnit.UnitId.ToString();
            Point p1;
            p1 = new Point();
            p1.X = X;
            p1.Y = Y;
            RadFloorHeaUnitpoint.Add(RaFloorHeatUnit, p1);
            ptRad.X = p1.X - 60;
            ptRad.Y = Y - 15;
            dicpipings = GetpipingLocation(dicpipings, currfloor, findguid, ptRad);
            dicpipingsDia = Getpipingdia(dicpipingsDia, currfloor, findguid, ptRad);
        }
        /// <summary>
        /// 绘制水管
        /// </summary>
        /// <param name="WaterPipeLink">水管</param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="currfloor"></param>
        private void DrawWaterPipeLink(WaterPipeLinkUnit WaterPipeLink, int X, int Y, Floor currfloor)
        {
            #region 绘制WaterPipeLinkUnit
            // Records the pipe link with labels 130 left of and 15 below it, then places its
            // children. A water tank goes 20 below a point 17 right of and 10 below the link. A
            // radiant goes 130 right of a point 30 right of the link, with a 28-high riser when a
            // radiant was already placed. Other child types are ignored.
            Point p1;
            p1 = new Point();
            p1.X = X;
            p1.Y = Y;
            WaterPipeLinkpoint.Add(WaterPipeLink, p1);
            Point pt = new Point();
            string findguid = WaterPipeLink.UnitId.ToString();
            pt.X = p1.X - 130;
            pt.Y = Y - 15;                                
            dicpipings = GetpipingLocation(dicpipings, currfloor, findguid, pt);
            dicpipingsDia = Getpipingdia(dicpipingsDia, currfloor, findguid, pt);
            List<object> childUnitList = GarsaLin.Common.PipingHelper.GetDownStreamObjByID(findguid);
            foreach (object item in childUnitList)
            {
                // Switches on the full type-name text, like the other helpers.
                switch (item.ToString())
                {
                    case "VALVAFEN.ACSystem.WaterTankUnit":
                        WaterTankUnit waterTank = item as WaterTankUnit;
                        Point P_start = new Point();
                        Point P_end = new Point();
                        P_start.X = p1.X + 17;
                        P_start.Y = p1.Y - 10;
                        P_end.X = P_start.X;
                        P_end.Y = P_start.Y - 20;
                        connectpoint.Add(P_start, P_end);
                        DrawWaterTank(waterTank, P_end.X, P_end.Y, currfloor, "WaterPipeLinkUnit");
                        break;
                    case "VALVAFEN.ACSystem.RadiantFloorHeatingUnit":
                        RadiantFloorHeatingUnit RadiantFloor = item as RadiantFloorHeatingUnit;
                        P_start = new Point();
                        P_end = new Point();
                        P_start.X = p1.X + 30;
                        P_start.Y = p1.Y;
                        P_end.X = P_start.X + 130;
                        P_end.Y = P_start.Y;
                        connectpoint.Add(P_start, P_end);
                        if (RadFloorHeaUnitpoint.Count > 0)
                        {
                            Point p5 = new Point();
                            p5.X = P_end.X;
                            p5.Y = P_end.Y + 28;
                            connectpoint.Add(P_end, p5);
                        }
                        Drawradiant(RadiantFloor, P_end.X, P_end.Y, currfloor);//绘制内容和发生器横向偏移是130
                        break;
                    default:
                        break;
                }

            }
            #endregion
        }

        /// <summary>
        /// 绘制换模块
        /// </summary>
        /// <param name="modelcovert"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="currfloor"></param>
        private void DrawModeCovert(ModeConvertUnit modelcovert, int X, int Y, Floor currfloor)
        {
            #region 绘制换模块
            // Places a mode converter at (X + addX, Y) and spreads its outputs across ports from
            // 31 left to 81 right of it, 21 below. Branches recurse through drawBranch_Convert,
            // indoor units drop to the indoor row, and blank entries get a stub. Each output also
            // records control-line points and port points for DrawDwg. branchI counts outputs
            // already handled and selects the port.
            int branchI = 0;//用于第一个除外的y轴偏移量
            Point p1;
            p1 = new Point();
            p1.X = X + addX;
            p1.Y = Y;
            modelConvertpoint.Add(modelcovert, p1);
            string findguid = modelcovert.UnitId.ToString();
            Point pt = new Point();
            // Labels go 30 right of and 40 above the converter.
            pt.X = p1.X + 30;
            pt.Y = p1.Y + 40;
            dicpipings = GetpipingLocation(dicpipings, currfloor, findguid, pt);
            dicpipingsDia = Getpipingdia(dicpipingsDia, currfloor, findguid, pt);
            List<object> branchlist = GarsaLin.Common.PipingHelper.GetDownStreamObjByID(findguid);
            // newP1 and newP2 are the outermost ports, 112 apart in X.
            Point newP1 = new Point();
            //用于计算换模块下连接的坐标
            newP1.X = p1.X - 31;
            newP1.Y = p1.Y - 21;
            Point newP2 = new Point();
            newP2.X = p1.X + 81;
            newP2.Y = p1.Y - 20;
            List<object> asclist = branchlist;
            // With more than one split, unmatched connect points join the list, and outputs are
            // ordered by where they attach, highest tail Y first, so the port order follows the
            // converter's connection layout.
            if (modelcovert.SplitCount > 1)
            {
                if (modelcovert.connectPointList.Find(e => e.isMatch == false) != null)//如果存在未连接的管路，将其加入到排序列表中
                {
                    var conpList = modelcovert.connectPointList.Where(e => e.isMatch == false).ToList();
                    // AddRange adds to the list the piping helper returned, so Splitcount below
                    // also counts these extra points.
                    branchlist.AddRange(conpList);
                }

                // With no branches and no loose connect points, the indoor units are sorted
                // directly by the tail point of their first connect point.
                if (branchlist.Where(e => e is BranchUnit || e as ConnectPoint != null).Count() == 0)
                {
                    asclist = branchlist.OrderByDescending(e => (e as IDACUnit).connectPointList[0].tailUnit.tailPoint.Y).ToList();
                }
                else
                {
                    // Otherwise branches and loose connect points are wrapped as temporary
                    // IDACUnit objects that carry a sortable tail point.
                    var branchs = branchlist.Where(e => e.ToString() == "VALVAFEN.ACSystem.BranchUnit");
                    var tlist = new List<object>();

                    foreach (var item in branchlist)
                    {
                        var tempItem = item;
                        if (tempItem.ToString() == "VALVAFEN.ACSystem.BranchUnit")
                        {
                            // A branch is wrapped with its UnitId and connect points so it sorts
                            // alongside the indoor units; it is swapped back below.
                            var tt = new IDACUnit();
                            tt.UnitId = (tempItem as BranchUnit).UnitId;
                            tt.connectPointList = (tempItem as BranchUnit).connectPointList;
                            tlist.Add(tt);
                        }
                        else if (tempItem.ToString() == "VALVAFEN.ACSystem.IDACUnit")
                        {
                            tlist.Add(tempItem);
                        }
                        else
                        {
                            // A loose connect point becomes a wrapper whose first tail point is
                            // that connect point's head point.
                            var tt = new IDACUnit();
                            var cP = tempItem as ConnectPoint;

                            var connectPoints = new List<ConnectPoint>();
                            Point tailP = new Point();
                            tailP.X = cP.headPoint.X;
                            tailP.Y = cP.headPoint.Y;

                            CorrespondUnit tailUU = new CorrespondUnit();
                            tailUU.tailPoint = tailP;

                            ConnectPoint tailCP = new ConnectPoint();
                            tailCP.tailUnit = tailUU;

                            connectPoints.Add(tailCP);
                            tt.connectPointList = connectPoints;
                            tlist.Add(tt);
                        }
                    }
                    // Sorted with the highest tail Y first.
                    asclist = tlist.OrderByDescending(e => (e as IDACUnit).connectPointList[0].tailUnit.tailPoint.Y).ToList();

                    // Puts each original BranchUnit back in place of the wrapper with the same
                    // UnitId, so the drawing loop sees branches again.
                    foreach (BranchUnit t in branchs)
                    {
                        for (int i = 0; i < asclist.Count; i++)
                        {
                            if (asclist[i] as IDACUnit != null)
                            {
                                if ((asclist[i] as IDACUnit).UnitId == t.UnitId)
                                {
                                    asclist[i] = t;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Port spacing example: three outputs give 112 / 2 = 56, so the ports sit 31 left of,
            // 25 right of and 81 right of the converter. A single output also gets 56, which puts
            // its port in the middle, 25 right of it.
            int Splitcount = branchlist.Count;
            int splitdistance = Splitcount > 1 ? (newP2.X - newP1.X) / (Splitcount - 1) : (newP2.X - newP1.X) / 2;
            foreach (object item in asclist)
            {
                if (item.ToString() == "VALVAFEN.ACSystem.BranchUnit")
                {
                    #region 分支
                    BranchUnit newbranch = new BranchUnit();
                    // A sole branch output uses the middle port, drops straight to 100 below the
                    // converter Y, and its branch is drawn 25 right of X.
                    if (branchlist.Count == 1)
                    {
                        Point lp1 = new Point();
                        Point lp2 = new Point();
                        lp1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI : newP1.X + splitdistance;//分几个偏移几个
                        lp1.Y = newP1.Y;//Y保持不变
                        lp2.X = lp1.X;
                        lp2.Y = Y - 100;
                        connectpoint.Add(lp1, lp2);
                        newbranch = item as BranchUnit;
                        drawBranch_Convert(newbranch, X + 25, Y - 100, currfloor);
                        if (connectpointOfModBranch.ContainsKey(modelcovert))
                        {
                            var lp = connectpointOfModBranch[modelcovert];
                            lp.Add(lp1);
                            connectpointOfModBranch[modelcovert] = lp;
                        }
                        else
                        {
                            var lp = new List<Point>();
                            lp.Add(lp1);
                            connectpointOfModBranch.Add(modelcovert, lp);
                        }
                        // Control lines run 4 left of the pipe; this one ends 10 past the pipe
                        // end.
                        Point tlp1 = new Point(lp1.X - 4, lp1.Y);
                        Point tlp2 = new Point(lp2.X - 4, lp2.Y - 10);
                        IdusContrlPoint.Add(tlp1, tlp2);
                        if (dicModelBranch.Keys.Contains(modelcovert))
                        {
                            var lp = dicModelBranch[modelcovert];
                            lp.Add(tlp1);
                            dicModelBranch[modelcovert] = lp;
                        }
                        else
                        {
                            var lp = new List<Point>();
                            lp.Add(tlp1);
                            dicModelBranch.Add(modelcovert, lp);
                        }
                        branchI++;
                    }
                    else
                    {
                        // The first of several branch outputs uses the leftmost port and drops
                        // straight down.
                        if (branchI == 0)
                        {
                            Point lp1 = new Point();
                            Point lp2 = new Point();
                            lp1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI : newP1.X + splitdistance;//分几个偏移几个
                            lp1.Y = newP1.Y;//Y保持不变
                            lp2.X = lp1.X;
                            lp2.Y = Y - 100;
                            connectpoint.Add(lp1, lp2);
                            newbranch = item as BranchUnit;
                            // drawBranch_Convert adds addX to X - 31, which lines the branch up
                            // with this port as long as addX has not changed since the converter
                            // was placed.
                            drawBranch_Convert(newbranch, X - 31, Y - 100, currfloor);
                            if (connectpointOfModBranch.ContainsKey(modelcovert))
                            {
                                var lp = connectpointOfModBranch[modelcovert];
                                lp.Add(lp1);
                                connectpointOfModBranch[modelcovert] = lp;
                            }
                            else
                            {
                                var lp = new List<Point>();
                                lp.Add(lp1);
                                connectpointOfModBranch[modelcovert] = lp;
                            }
                            Point tlp1 = new Point(lp1.X - 4, lp1.Y);
                            Point tlp2 = new Point(lp2.X - 4, lp2.Y - 10);
                            if (dicModelBranch.Keys.Contains(modelcovert))
                            {
                                var lp = dicModelBranch[modelcovert];
                                lp.Add(tlp1);
                                dicModelBranch[modelcovert] = lp;
                            }
                            else
                            {
                                var lp = new List<Point>();
                                lp.Add(tlp1);
                                dicModelBranch.Add(modelcovert, lp);
                            }
                            IdusContrlPoint.Add(tlp1, tlp2);
                            branchI++;
                        }
                        else
                        {
                            // Later branch outputs drop to 80 below the port row, 11 higher per
                            // earlier output, run across to X - 35 + addX, then drop to 100 below
                            // Y. Example: Y 500 puts the ports at 479, and branchI 1 turns at 410.
                            Point lp1 = new Point();
                            Point lp2 = new Point();
                            Point lp3 = new Point();
                            Point lp5 = new Point();
                            lp1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI : newP1.X + splitdistance;//分几个偏移几个
                            lp1.Y = newP1.Y;//Y保持不变
                            lp2.X = lp1.X;
                            lp2.Y = newP1.Y - 80 + (11 * branchI);
                            connectpoint.Add(lp1, lp2);
                            lp3.X = X - 35 + addX;
                            lp3.Y = lp2.Y;
                            connectpoint.Add(lp2, lp3);
                            lp5.X = lp3.X;
                            lp5.Y = Y - 100;
                            connectpoint.Add(lp3, lp5);
                            newbranch = item as BranchUnit;
                            // drawBranch_Convert adds addX to X - 35, matching lp3.
                            drawBranch_Convert(newbranch, X - 35, Y - 100, currfloor);
                            if (connectpointOfModBranch.ContainsKey(modelcovert))
                            {
                                var lp = connectpointOfModBranch[modelcovert];
                                lp.Add(lp1);
                                connectpointOfModBranch[modelcovert] = lp;
                            }
                            else
                            {
                                var lp = new List<Point>();
                                lp.Add(lp1);
                                connectpointOfModBranch[modelcovert] = lp;
                            }
                            Point tlp1 = new Point(lp1.X - 4, lp1.Y);
                            Point tlp2 = new Point(lp2.X - 4, lp2.Y - 4);
                            if (dicModelBranch.Keys.Contains(modelcovert))
                            {
                                var lp = dicModelBranch[modelcovert];
                                lp.Add(tlp1);
                                dicModelBranch[modelcovert] = lp;
                            }
                            else
                            {
                                var lp = new List<Point>();
                                lp.Add(tlp1);
                                dicModelBranch[modelcovert] = lp;
                            }
                            IdusContrlPoint.Add(tlp1, tlp2);

                            //与内机的控制线也变成45度
                            var tlp3 = new Point(lp3.X - 4, lp3.Y - 4);
                            IdusContrlPoint.Add(tlp2, tlp3);
                            var tlp4 = new Point(lp5.X - 4, lp5.Y - 10);
                            IdusContrlPoint.Add(tlp3, tlp4);
                            branchI++;
                        }
                    }
                    #endregion
                }
                else
                {
                    // Anything that is not a branch is read as an indoor unit, including the
                    // wrappers made for loose connect points.
                    var tidus = item as IDACUnit;
                    if (!string.IsNullOrWhiteSpace(tidus.Model))//如果有机型
                    {
                        #region 室内机
                        // Finds the converter connect point that this unit attaches to, by
                        // matching its head point with the unit's first tail point.
                        var cp = modelcovert.connectPointList.Find(p => p.headPoint == tidus.connectPointList[0].tailUnit.tailPoint);
                        // A union point merges two ports. Two 8-long pipes start 8 left and 2
                        // right of the port X and meet at a merge point 20 below, where DrawDwg
                        // later inserts a ModelFQ block; the pipe then continues to the indoor
                        // row. Both start points are recorded, so the port number label covers
                        // two.
                        if (cp.UnionPoint)
                        {
                            if (branchI == 0)
                            {
                                if (branchlist.Count == 1)
                                {
                                    Point lp1 = new Point();//管路始端起始点
                                    Point lp1_1 = new Point();
                                    Point lp2 = new Point();
                                    Point lp3 = new Point();
                                    Point lp4 = new Point();
                                    Point lp5 = new Point();//管路终点
                                    lp1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI - 3 - 5 : newP1.X + splitdistance - 3 - 5;//分几个偏移几个
                                    lp1.Y = newP1.Y - 1;//Y保持不变
                                    lp1_1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI - 3 + 5 : newP1.X + splitdistance - 3 + 5;
                                    lp1_1.Y = newP1.Y - 1;
                                    lp2.X = lp1.X;
                                    lp2.Y = lp1.Y - 8;
                                    lp3.X = lp1_1.X;
                                    lp3.Y = lp1_1.Y - 8;
                                    connectpoint.Add(lp1, lp2);
                                    connectpoint.Add(lp1_1, lp3);
                                    lp4.X = (lp1.X + lp1_1.X) / 2;
                                    lp4.Y = lp1.Y - 20;
                                    modelFQ.Add(lp4, cp);
                                    lp5.X = lp4.X;
                                    // The first union output turns 72 below the ports (80 less 8),
                                    // and later ones turn 8 higher per earlier output.
                                    lp5.Y = lp1.Y - 80 + 8 * (branchI + 1);
                                    connectpoint.Add(lp4, lp5);
                                    Point lp6 = new Point();
                                    lp6.X = X - 35 + addX;
                                    lp6.Y = lp5.Y;
                                    connectpoint.Add(lp5, lp6);
                                    Point lp7 = new Point();
                                    lp7.X = lp6.X;
                                    // Ending at TopY marks the pipe for snapping to the indoor row
                                    // in DrawDwg.
                                    lp7.Y = TopY;
                                    connectpoint.Add(lp6, lp7);
                                    // DrawIdus gets Y - 150 only to update ConvertidusY and place
                                    // the labels; the unit itself is recorded at TopY.
                                    DrawIdus(tidus, lp7.X, Y - 150, currfloor);
                                    if (connectpointOfModBranch.ContainsKey(modelcovert))
                                    {
                                        var lp = connectpointOfModBranch[modelcovert];
                                        lp.Add(lp1);
                                        lp.Add(lp1_1);
                                        connectpointOfModBranch[modelcovert] = lp;
                                    }
                                    else
                                    {
                                        var lp = new List<Point>();
                                        lp.Add(lp1);
                                        lp.Add(lp1_1);
                                        connectpointOfModBranch[modelcovert] = lp;
                                    }
                                    Point tlp1 = new Point(lp4.X - 4, lp4.Y + 2);
                                    Point tlp2 = new Point(lp5.X - 4, lp5.Y - 4);
                                    if (dicModelBranch.Keys.Contains(modelcovert))
                                    {
                                        var lp = dicModelBranch[modelcovert];
                                        lp.Add(tlp1);
                                        dicModelBranch[modelcovert] = lp;
                                    }
                                    else
                                    {
                                        var lp = new List<Point>();
                                        lp.Add(tlp1);
                                        dicModelBranch.Add(modelcovert, lp);
                                    }
                                    IdusContrlPoint.Add(tlp1, tlp2);
                                    //与内机的控制线也变成45度
                                    var tlp3 = new Point(lp6.X - 4, lp6.Y - 4);
                                    IdusContrlPoint.Add(tlp2, tlp3);
                                    var tlp4 = new Point(lp7.X - 4, lp7.Y);
                                    IdusContrlPoint.Add(tlp3, tlp4);
                                }
                                else
                                {
                                    // The first of several union outputs drops straight from its
                                    // merge point to the indoor row, with no jog.
                                    Point lp1 = new Point();//管路始端起始点
                                    Point lp1_1 = new Point();
                                    Point lp2 = new Point();
                                    Point lp3 = new Point();
                                    Point lp4 = new Point();
                                    Point lp5 = new Point();//管路终点
                                    lp1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI - 3 - 5 : newP1.X + splitdistance - 3 - 5;//分几个偏移几个
                                    lp1.Y = newP1.Y - 1;//Y保持不变
                                    lp1_1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI - 3 + 5 : newP1.X + splitdistance - 3 + 5;
                                    lp1_1.Y = newP1.Y - 1;
                                    lp2.X = lp1.X;
                                    lp2.Y = lp1.Y - 8;
                                    lp3.X = lp1_1.X;
                                    lp3.Y = lp1_1.Y - 8;
                                    connectpoint.Add(lp1, lp2);
                                    connectpoint.Add(lp1_1, lp3);
                                    lp4.X = (lp1.X + lp1_1.X) / 2;
                                    lp4.Y = lp1.Y - 20;
                                    modelFQ.Add(lp4, cp);
                                    lp5.X = lp4.X;
                                    lp5.Y = TopY;
                                    connectpoint.Add(lp4, lp5);
                                    DrawIdus(tidus, lp5.X, Y - 150, currfloor);
                                    if (connectpointOfModBranch.ContainsKey(modelcovert))
                                    {
                                        var lp = connectpointOfModBranch[modelcovert];
                                        lp.Add(lp1);
                                        lp.Add(lp1_1);
                                        connectpointOfModBranch[modelcovert] = lp;
                                    }
                                    else
                                    {
                                        var lp = new List<Point>();
                                        lp.Add(lp1);
                                        lp.Add(lp1_1);
                                        connectpointOfModBranch[modelcovert] = lp;
                                    }
                                    Point tlp1 = new Point(lp4.X - 4, lp4.Y + 2);
                                    Point tlp2 = new Point(lp5.X - 4, lp5.Y);
                                    if (dicModelBranch.Keys.Contains(modelcovert))
                                    {
                                        var lp = dicModelBranch[modelcovert];
                                        lp.Add(tlp1);
                                        dicModelBranch[modelcovert] = lp;
                                    }
                                    else
                                    {
                                        var lp = new List<Point>();
                                        lp.Add(tlp1);
                                        dicModelBranch.Add(modelcovert, lp);
                                    }
                                    IdusContrlPoint.Add(tlp1, tlp2);
                                }
                            }
                            else
                            {
                                // Later union outputs turn at lp1.Y - 80 + 8 * (branchI + 1), so
                                // branchI 1 turns 64 below the ports, then run across to X - 35 +
                                // addX and down to the row.
                                Point lp1 = new Point();//管路始端起始点
                                Point lp1_1 = new Point();
                                Point lp2 = new Point();
                                Point lp3 = new Point();
                                Point lp4 = new Point();
                                Point lp5 = new Point();
                                lp1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI - 3 - 5 : newP1.X + splitdistance - 3 - 5;//分几个偏移几个
                                lp1.Y = newP1.Y - 1;//Y保持不变
                                lp1_1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI - 3 + 5 : newP1.X + splitdistance - 3 + 5;
                                lp1_1.Y = newP1.Y - 1;
                                lp2.X = lp1.X;
                                lp2.Y = lp1.Y - 8;
                                lp3.X = lp1_1.X;
                                lp3.Y = lp1_1.Y - 8;
                                connectpoint.Add(lp1, lp2);
                                connectpoint.Add(lp1_1, lp3);
                                lp4.X = (lp1.X + lp1_1.X) / 2;
                                lp4.Y = lp1.Y - 20;
                                modelFQ.Add(lp4, cp);
                                lp5.X = lp4.X;
                                lp5.Y = lp1.Y - 80 + 8 * (branchI + 1);
                                connectpoint.Add(lp4, lp5);
                                Point lp6 = new Point();
                                lp6.X = X - 35 + addX;
                                lp6.Y = lp5.Y;
                                connectpoint.Add(lp5, lp6);
                                Point lp7 = new Point();
                                lp7.X = lp6.X;
                                lp7.Y = TopY;//管路终点
                                connectpoint.Add(lp6, lp7);
                                if (connectpointOfModBranch.ContainsKey(modelcovert))
                                {
                                    var lp = connectpointOfModBranch[modelcovert];
                                    lp.Add(lp1);
                                    lp.Add(lp1_1);
                                    connectpointOfModBranch[modelcovert] = lp;
                                }
                                else
                                {
                                    var lp = new List<Point>();
                                    lp.Add(lp1);
                                    lp.Add(lp1_1);
                                    connectpointOfModBranch[modelcovert] = lp;
                                }
                                DrawIdus(tidus, lp7.X, Y - 150, currfloor);
                                Point tlp1 = new Point(lp4.X - 4, lp4.Y + 2);
                                Point tlp2 = new Point(lp5.X - 4, lp5.Y - 4);
                                if (dicModelBranch.Keys.Contains(modelcovert))
                                {
                                    var lp = dicModelBranch[modelcovert];
                                    lp.Add(tlp1);
                                    dicModelBranch[modelcovert] = lp;
                                }
                                else
                                {
                                    var lp = new List<Point>();
                                    lp.Add(tlp1);
                                    dicModelBranch.Add(modelcovert, lp);
                                }
                                IdusContrlPoint.Add(tlp1, tlp2);
                                //与内机的控制线也变成45度
                                var tlp3 = new Point(lp6.X - 4, lp6.Y - 4);
                                IdusContrlPoint.Add(tlp2, tlp3);
                                var tlp4 = new Point(lp7.X - 4, lp7.Y);
                                IdusContrlPoint.Add(tlp3, tlp4);
                            }
                            branchI++;
                        }
                        else
                        {
                            // A plain first output drops straight from its port to the indoor row;
                            // both sub-cases draw the same shape.
                            if (branchI == 0)
                            {
                                if (branchlist.Count == 1)
                                {
                                    Point lp1 = new Point();//管路始端起始点
                                    Point lp2 = new Point();
                                    lp1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI : newP1.X + splitdistance;//分几个偏移几个
                                    lp1.Y = newP1.Y;//Y保持不变
                                    lp2.X = lp1.X;
                                    lp2.Y = TopY;//管路终点
                                    connectpoint.Add(lp1, lp2);
                                    if (connectpointOfModBranch.ContainsKey(modelcovert))
                                    {
                                        var lp = connectpointOfModBranch[modelcovert];
                                        lp.Add(lp1);
                                        connectpointOfModBranch[modelcovert] = lp;
                                    }
                                    else
                                    {
                                        var lp = new List<Point>();
                                        lp.Add(lp1);
                                        connectpointOfModBranch[modelcovert] = lp;
                                    }
                                    Point tlp1 = new Point(lp1.X - 4, lp1.Y);
                                    Point tlp2 = new Point(lp2.X - 4, lp2.Y);
                                    if (dicModelBranch.Keys.Contains(modelcovert))
                                    {
                                        var lp = dicModelBranch[modelcovert];
                                        lp.Add(tlp1);
                                        dicModelBranch[modelcovert] = lp;
                                    }
                                    else
                                    {
                                        var lp = new List<Point>();
                                        lp.Add(tlp1);
                                        dicModelBranch.Add(modelcovert, lp);
                                    }
                                    IdusContrlPoint.Add(tlp1, tlp2);
                                    DrawIdus(tidus, lp2.X, Y - 150, currfloor);
                                }
                                else
                                {
                                    Point lp1 = new Point();//管路始端起始点
                                    Point lp2 = new Point();
                                    lp1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI : newP1.X + splitdistance;//分几个偏移几个
                                    lp1.Y = newP1.Y;//Y保持不变
                                    lp2.X = lp1.X;
                                    lp2.Y = TopY;//管路终点
                                    connectpoint.Add(lp1, lp2);
                                    if (connectpointOfModBranch.ContainsKey(modelcovert))
                                    {
                                        var lp = connectpointOfModBranch[modelcovert];
                                        lp.Add(lp1);
                                        connectpointOfModBranch[modelcovert] = lp;
                                    }
                                    else
                                    {
                                        var lp = new List<Point>();
                                        lp.Add(lp1);
                                        connectpointOfModBranch[modelcovert] = lp;
                                    }
                                    Point tlp1 = new Point(lp1.X - 4, lp1.Y);
                                    Point tlp2 = new Point(lp2.X - 4, lp2.Y);
                                    if (dicModelBranch.Keys.Contains(modelcovert))
                                    {
                                        var lp = dicModelBranch[modelcovert];
                                        lp.Add(tlp1);
                                        dicModelBranch[modelcovert] = lp;
                                    }
                                    else
                                    {
                                        var lp = new List<Point>();
                                        lp.Add(tlp1);
                                        dicModelBranch.Add(modelcovert, lp);
                                    }
                                    IdusContrlPoint.Add(tlp1, tlp2);
                                    DrawIdus(tidus, lp2.X, Y - 150, currfloor);
                                }

                            }
                            else
                            {
                                // Later plain outputs turn at lp1.Y - 70 + 8 * branchI, run across
                                // to X - 35 + addX, then drop to the row. Example: branchI 2 turns
                                // 54 below the ports.
                                Point lp1 = new Point();//管路始端起始点
                                Point lp2 = new Point();
                                Point lp3 = new Point();
                                Point lp4 = new Point();//管路终点
                                lp1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI : newP1.X + splitdistance;//分几个偏移几个
                                lp1.Y = newP1.Y;//Y保持不变
                                lp2.X = lp1.X;
                                lp2.Y = lp1.Y - 70 + (8 * branchI);
                                connectpoint.Add(lp1, lp2);
                                lp3.X = X - 35 + addX;
                                lp3.Y = lp2.Y;
                                connectpoint.Add(lp2, lp3);
                                lp4.X = lp3.X;
                                lp4.Y = TopY;
                                connectpoint.Add(lp3, lp4);
                                if (connectpointOfModBranch.ContainsKey(modelcovert))
                                {
                                    var lp = connectpointOfModBranch[modelcovert];
                                    lp.Add(lp1);
                                    connectpointOfModBranch[modelcovert] = lp;
                                }
                                else
                                {
                                    var lp = new List<Point>();
                                    lp.Add(lp1);
                                    connectpointOfModBranch[modelcovert] = lp;
                                }
                                Point tlp1 = new Point(lp1.X - 4, lp1.Y);
                                Point tlp2 = new Point(lp2.X - 4, lp2.Y - 4);
                                if (dicModelBranch.Keys.Contains(modelcovert))
                                {
                                    var lp = dicModelBranch[modelcovert];
                                    lp.Add(tlp1);
                                    dicModelBranch[modelcovert] = lp;
                                }
                                else
                                {
                                    var lp = new List<Point>();
                                    lp.Add(tlp1);
                                    dicModelBranch[modelcovert] = lp;
                                }
                                IdusContrlPoint.Add(tlp1, tlp2);
                                //与内机的控制线也变成45度
                                Point lp11 = new Point(lp3.X - 4, lp3.Y - 4);
                                IdusContrlPoint.Add(tlp2, lp11);
                                Point lp13 = new Point(lp4.X - 4, lp4.Y);
                                IdusContrlPoint.Add(lp11, lp13);
                                DrawIdus(tidus, lp4.X, Y - 150, currfloor);
                            }
                            branchI++;
                        }

                        #endregion
                    }
                    else
                    {
                        #region 没有室内机
                        // A blank-model output gets only a 10-long stub below its port, and addX
                        // grows by 45.
                        Point lp1 = new Point();//管路始端起始点
                        Point lp2 = new Point();
                        lp1.X = Splitcount > 1 ? newP1.X + splitdistance * branchI : newP1.X + splitdistance;//分几个偏移几个
                        lp1.Y = newP1.Y;//Y保持不变
                        lp2.X = lp1.X;
                        lp2.Y = lp1.Y - 10;
                        addX += 45;
                        connectpoint.Add(lp1, lp2);
                        branchI++;
                        if (connectpointOfModBranch.ContainsKey(modelcovert))
                        {
                            var lp = connectpointOfModBranch[modelcovert];
                            lp.Add(lp1);
                            connectpointOfModBranch[modelcovert] = lp;
                        }
                        else
                        {
                            var lp = new List<Point>();
                            lp.Add(lp1);
                            connectpointOfModBranch[modelcovert] = lp;
                        }
                        #endregion
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 绘制室内机
        /// </summary>
        /// <param name="idus"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        private void DrawIdus(IDACUnit idus, int X, int Y, Floor currfloor)
        {
            #region 绘制室内机
            // Records an indoor unit at (X, TopY) rather than at Y; Y only lowers ConvertidusY and
            // positions the labels. Both branches of the test store the same point. Each call adds
            // two control anchors and moves addX 135 to the right. Adding the same unit twice
            // makes Dictionary.Add throw.
            Point p1;
            p1 = new Point();
            if (Y < ConvertidusY)
            {
                ConvertidusY = Y;
                p1.X = X;
                p1.Y = TopY;
                iduspoint.Add(idus, p1);//记录坐标用于统一横向画隐藏线
            }
            else
            {
                p1.X = X;
                p1.Y = TopY;
                iduspoint.Add(idus, p1);//记录坐标用于统一横向画隐藏线
            }
            addX += 135;
            Point listp1;
            listp1 = new Point();
            listp1.X = p1.X - 20;
            listp1.Y = TopY;
            listiduselect.Add(listp1);//记录连接室内机控制线的坐标
            Point listp2;
            listp2 = new Point();
            listp2.X = p1.X - 18;
            listp2.Y = TopY;
            listcontralpoint.Add(listp2);//记录室内机侧端开关用于连线的坐标
            Point pt = new Point();
            string findguid = idus.UnitId.ToString();
            // Labels go 5 right of the unit and 30 above Y.
            pt.X = p1.X + 5;
            pt.Y = Y + 30;
            dicpipings = GetpipingLocation(dicpipings, currfloor, findguid, pt);
            dicpipingsDia = Getpipingdia(dicpipingsDia, currfloor, findguid, pt);
            #endregion
        }

        /// <summary>
        /// 波纹管绘制
        /// </summary>
        /// <param name="branch"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="floor"></param>
        private void DrawBranchT(BranchUnit branch, int X, int Y, Floor floor)
        {
            #region 绘制T型FQG
            int branchF = 0;//用于第一个IDUS连线这时候设置Y偏移最高位置
            int branchI = 0;//已绘制的室内机个数
            // Places a T branch at (X + addX, Y) with ports 28 apart, 30 below it. The first
            // indoor output drops from the left port to the row. Later outputs drop 50 below the
            // ports, 6 less per earlier output, jog across to X + addX, and go down to the row.
            // Outputs without a model get a 10-long stub and still use up a port.
            Point p1;
            p1 = new Point();
            p1.X = X + addX;
            p1.Y = Y;
            branchTpoint.Add(branch, p1);

            string findguid = branch.UnitId.ToString();
            Point pt = new Point();
            pt.X = p1.X + 10;
            pt.Y = p1.Y + 30;
            dicpipings = GetpipingLocation(dicpipings, floor, findguid, pt);
            dicpipingsDia = Getpipingdia(dicpipingsDia, floor, findguid, pt);
            List<object> branchlist = GarsaLin.Common.PipingHelper.GetDownStreamObjByID(findguid);
            Point newP1 = new Point();
            //用于计算下可用的两个室内机控制线的坐标
            newP1.X = p1.X - 3;
            newP1.Y = p1.Y - 30;
            Point newP2 = new Point();
            newP2.X = p1.X + 25;
            newP2.Y = p1.Y - 30;
            List<object> asclist = branchlist;
            if (branch.connectPointList.Find(e => e.isMatch == false) != null)//如果存在未连接的管路且分支下的设备为一个（与支模块下的逻辑相同）
            {
                var conpList = branch.connectPointList.Where(e => e.isMatch == false).ToList();
                // AddRange adds the unmatched points to the list the helper returned, so
                // Splitcount counts them.
                branchlist.AddRange(conpList);
                var tlist = new List<object>();
                foreach (var item in branchlist)
                {
                    var tempItem = item;
                    if (tempItem.ToString() == "VALVAFEN.ACSystem.IDACUnit")
                    {
                        tlist.Add(tempItem);
                    }
                    else
                    {
                        // Any item that is not an indoor unit is taken as a ConnectPoint and
                        // wrapped with its head point as the tail.
                        var tt = new IDACUnit();
                        var cP = tempItem as ConnectPoint;

                        var connectPoints = new List<ConnectPoint>();
                        Point tailP = new Point();
                        tailP.X = cP.headPoint.X;
                        tailP.Y = cP.headPoint.Y;

                        CorrespondUnit tailUU = new CorrespondUnit();
                        tailUU.tailPoint = tailP;

                        ConnectPoint tailCP = new ConnectPoint();
                        tailCP.tailUnit = tailUU;

                        connectPoints.Add(tailCP);
                        tt.connectPointList = connectPoints;
                        tlist.Add(tt);
                    }
                }
                asclist = tlist.OrderByDescending(e => (e as IDACUnit).connectPointList[0].tailUnit.tailPoint.Y).ToList();
            }
            int Splitcount = branchlist.Count;
            // Spacing example: two outputs are 28 apart and three are 14 apart. A single output
            // gets 0, so it stays at the left port.
            int splitdistance = Splitcount > 1 ? (newP2.X - newP1.X) / (Splitcount - 1) : 0;
            foreach (object item in asclist)
            {
                var tidus = item as IDACUnit;
                // Only objects whose type name is IDACUnit are drawn; the wrappers pass because
                // they are IDACUnit instances.
                if (item.ToString() == "VALVAFEN.ACSystem.IDACUnit")
                {
                    Point lp1 = new Point();//管路始端起始点
                    Point lp1_1 = new Point();
                    Point lp2 = new Point();
                    Point lp3 = new Point();
                    if (!string.IsNullOrWhiteSpace(tidus.Model))//如果有机型
                    {
                        if (branchF == 0)
                        {
                            lp1.X = newP1.X;//分几个偏移几个
                            lp1.Y = newP1.Y;//Y保持不变
                            lp1_1.X = lp1.X;
                            lp1_1.Y = TopY;//管路终点
                            connectpoint.Add(lp1, lp1_1);
                            DrawIdus(tidus, lp1_1.X, Y - 150, floor);
                            branchF++;
                            branchI++;
                        }
                        else
                        {
                            // lp2 sits 44 below the ports for the second output and 38 below for
                            // the third.
                            lp1.X = newP1.X + splitdistance * branchF;
                            lp1.Y = newP1.Y;//Y保持不变
                            lp2.X = lp1.X;
                            lp2.Y = lp1.Y - 50 + (6 * branchF);
                            lp3.X = X + addX;
                            lp3.Y = lp2.Y;
                            Point lp4 = new Point();
                            lp4.X = lp3.X;
                            lp4.Y = TopY;
                            connectpoint.Add(lp1, lp2);
                            connectpoint.Add(lp2, lp3);
                            connectpoint.Add(lp3, lp4);

                            // The unit's X, newP1.X + 135 * branchI + 3, equals p1.X + 135 *
                            // branchI. That matches X + addX when each earlier output caused one
                            // DrawIdus call. Example: p1.X 600 with one unit before gives 735.
                            DrawIdus(tidus, newP1.X + 135 * branchI + 3, Y - 150, floor);
                            branchF++;
                            branchI++;
                        }
                    }
                    else
                    {
                        lp1.X = newP1.X + splitdistance * branchF;//分几个偏移几个
                        lp1.Y = newP1.Y;//Y保持不变
                        lp2.X = lp1.X;
                        lp2.Y = lp1.Y - 10;
                        connectpoint.Add(lp1, lp2);
                        branchF++;
                    }
                }
            }
            #endregion
        }

        private void DrawBranchT_Convert(BranchUnit branch, int X, int Y, Floor floor)
        {
            #region 绘制T型FQG
            int branchF = 0;//用于第一个IDUS连线这时候设置Y偏移最高位置
            int branchI = 0;//用于第一个除外的y轴偏移量
            Point p1;
            p1 = new Point();
            p1.X = X + addX;
            p1.Y = Y;
            branchTpoint.Add(branch, p1);
            string findguid = branch.UnitId.ToString();
            Point pt = new Point();
            pt.X = p1.X;
            pt.Y = p1.Y + 30;
            dicpipings = GetpipingLocation(dicpipings, floor, findguid, pt);
            dicpipingsDia = Getpipingdia(dicpipingsDia, floor, findguid, pt);
            List<object> branchlist = GarsaLin.Common.PipingHelper.GetDownStreamObjByID(findguid);
            Point newP1 = new Point();
            //用于计算下可用的两个室内机控制线的坐标
            newP1.X = p1.X - 3;
            newP1.Y = p1.Y - 30;
            Point newP2 = new Point();
            newP2.X = p1.X + 25;
            newP2.Y = p1.Y - 30;
            List<object> asclist = branchlist;
            if (branch.connectPointList.Find(e => e.isMatch == false) != null)//如果存在未连接的管路且分支下的设备为一个（与支模块下的逻辑相同）
            {
                var conpList = branch.connectPointList.Where(e => e.isMatch == false).ToList();
                branchlist.AddRange(conpList);
                var tlist = new List<object>();
                foreach (var item in branchlist)
                {
                    var tempItem = item;
                    if (tempItem.ToString() == "VALVAFEN.ACSystem.IDACUnit")
                    {
                        tlist.Add(tempItem);
                    }
                    else
                    {
                        var tt = new IDACUnit();
                        var cP = tempItem as ConnectPoint;

                        var connectPoints = new List<ConnectPoint>();
                        Point tailP = new Point();
                        tailP.X = cP.headPoint.X;
                        tailP.Y = cP.headPoint.Y;

                        CorrespondUnit tailUU = new CorrespondUnit();
                        tailUU.tailPoint = tailP;

                        ConnectPoint tailCP = new ConnectPoint();
                        tailCP.tailUnit = tailUU;

                        connectPoints.Add(tailCP);
                        tt.connectPointList = connectPoints;

                        tlist.Add(tt);
                    }
                }
                asclist = tlist.OrderByDescending(e => (e as IDACUnit).connectPointList[0].tailUnit.tailPoint.Y).ToList();
            }
            int Splitcount = branchlist.Count;
            int splitdistance = Splitcount > 1 ? (newP2.X - newP1.X) / (Splitcount - 1) : 0;
            foreach (object item in asclist)
            {
                var tidus = item as IDACUnit;
                if (item.ToString() == "VALVAFEN.ACSystem.IDACUnit")
                {
                    Point lp1 = new Point();//管路始端起始点
                    Point lp1_1 = new Point();
                    Point lp2 = new Point();
                    Point lp3 = new Point();
                    if (!string.IsNullOrWhiteSpace(tidus.Model))//如果有机型
                    {
                        if (branchF == 0)
                        {
                            lp1.X = newP1.X;//分几个偏移几个
                            lp1.Y = newP1.Y;//Y保持不变
                            lp1_1.X = lp1.X;
                            lp1_1.Y = TopY;//管路终点
                            connectpoint.Add(lp1, lp1_1);
                            Point tlp11 = new Point(lp1.X - 4, lp1.Y);
                            Point tlp12 = new Point(lp1_1.X - 4, lp1_1.Y);
                            IdusContrlPoint.Add(tlp11, tlp12);
                            DrawIdus(tidus, lp1_1.X, Y - 150, floor);
                            branchF++;
                            branchI++;
                        }
                        else
                        {
                            lp1.X = newP1.X + splitdistance * branchF;
                            lp1.Y = newP1.Y;//Y保持不变
                            lp2.X = lp1.X;
                            lp2.Y = lp1.Y - 50 + (6 * branchF);
                            lp3.X = X + addX;
                            lp3.Y = lp2.Y;
                            Point lp4 = new Point();
                            lp4.X = lp3.X;
                            lp4.Y = TopY;
                            connectpoint.Add(lp1, lp2);
                            connectpoint.Add(lp2, lp3);
                            connectpoint.Add(lp3, lp4);
                            {
                                Point lp11 = new Point(lp1.X - 4, lp1.Y);
                                Point lp12 = new Point(lp2.X - 4, lp2.Y - 4);
                                IdusContrlPoint.Add(lp11, lp12);
                                Point lp13 = new Point(lp3.X - 4, lp3.Y - 4);
                                IdusContrlPoint.Add(lp12, lp13);
                                Point lp14 = new Point(lp4.X - 4, lp4.Y);
                                IdusContrlPoint.Add(lp13, lp14);
                            }
                            DrawIdus(tidus, lp4.X, Y - 150, floor);
                            branchF++;
                            branchI++;
                        }
                    }
                    else
                    {
                        lp1.X = newP1.X + splitdistance * branchF;//分几个偏移几个
                        lp1.Y = newP1.Y;//Y保持不变
                        lp2.X = lp1.X;
                        lp2.Y = lp1.Y - 10;
                        connectpoint.Add(lp1, lp2);
                        branchF++;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 绘制FQG
        /// </summary>
        /// <param name="branch"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="floor"></param>
        private void drawBranch(BranchUnit branch, int X, int Y, Floor floor)
        {
            #region 绘制FQG
            int branchI = 0;//用于第一个除外的y轴偏移量
            // Places an FQG branch at (X + addX, Y) and its children below it. Branch and
            // converter children get a pipe from 40 to 95 (or 92) below: straight for the first
            // child and jogging right to X + addX for later ones, then recursing 100 lower.
            // Generators and BranchG units go to the right and are piped back up to the first
            // outdoor unit. Anything else is an indoor unit piped to the row.
            Point p1;
            p1 = new Point();
            p1.X = X + addX;
            p1.Y = Y;
            branchpoint.Add(branch, p1);
            string findguid = branch.UnitId.ToString();
            Point pt = new Point();
            pt.X = p1.X + 5;
            pt.Y = p1.Y + 5;
            dicpipings = GetpipingLocation(dicpipings, floor, findguid, pt);
            dicpipingsDia = Getpipingdia(dicpipingsDia, floor, findguid, pt);
            List<object> branchlist = GarsaLin.Common.PipingHelper.GetDownStreamObjByID(findguid);
            foreach (object item in branchlist)
            {
                BranchUnit currbranch = new BranchUnit();
                ModeConvertUnit currmodec = new ModeConvertUnit();
                IDACUnit currIdus = new IDACUnit();

                // Type-name dispatch, as in loadData.
                if (item.ToString() == "VALVAFEN.ACSystem.BranchUnit")
                {
                    currbranch = item as BranchUnit;
                    var guidTemp = currbranch.UnitId;
                    if (floor.BranchTUnitList.Where(o => o.UnitId == guidTemp).ToList().Count > 0)//T型分支
                    {
                        #region 绘制FQT
                        if (branchI == 0)
                        {
                            Point p11 = new Point();
                            Point p12 = new Point();
                            p11.X = p1.X;
                            p11.Y = Y - 40;
                            p12.X = p1.X;
                            p12.Y = Y - 95;//两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p11, p12);
                        }
                        else
                        {
                            Point p11 = new Point();
                            Point p12 = new Point();
                            Point p13 = new Point();
                            p11.X = p1.X + 8;
                            p11.Y = Y - 40;

                            p12.X = X + addX;
                            p12.Y = Y - 40;
                            p13.X = X + addX;
                            p13.Y = Y - 95;//两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p11, p12);
                            connectpoint.Add(p12, p13);
                        }
                        branchI++;
                        // T branches are drawn 7 left of X, and DrawBranchT adds addX.
                        DrawBranchT(currbranch, X - 7, Y - 100, floor);
                        #endregion
                    }
                    else
                    {
                        #region 绘制FQ
                        if (branchI == 0)
                        {

                            Point p11 = new Point();
                            Point p12 = new Point();
                            p11.X = p1.X;
                            p11.Y = Y - 40;
                            p12.X = p1.X;
                            p12.Y = Y - 95;//两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p11, p12);
                        }
                        else
                        {
                            Point p11 = new Point();
                            Point p12 = new Point();
                            Point p13 = new Point();
                            p11.X = p1.X + 8;
                            p11.Y = Y - 40;

                            p12.X = X + addX;
                            p12.Y = Y - 40;
                            p13.X = X + addX;
                            p13.Y = Y - 95;//两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p11, p12);
                            connectpoint.Add(p12, p13);
                        }
                        branchI++;
                        drawBranch(currbranch, X, Y - 100, floor);
                        #endregion
                    }
                }
                else if (item.ToString() == "VALVAFEN.ACSystem.ModeConvertUnit")
                {
                    #region 绘制换模块
                    if (branchI == 0)
                    {
                        Point p11 = new Point();
                        Point p12 = new Point();
                        p11.X = p1.X;
                        p11.Y = Y - 40;
                        p12.X = p1.X;
                        p12.Y = Y - 92;//两个点之间Y方向的差值，可以灵活的进行改变
                        connectpoint.Add(p11, p12);
                    }
                    else
                    {
                        Point p11 = new Point();
                        Point p12 = new Point();
                        Point p13 = new Point();
                        p11.X = p1.X + 8;
                        p11.Y = Y - 40;

                        p12.X = X + addX;
                        p12.Y = p11.Y;

                        p13.X = p12.X;
                        p13.Y = Y - 92;//两个点之间Y方向的差值，可以灵活的进行改变
                        connectpoint.Add(p11, p12);
                        connectpoint.Add(p12, p13);
                    }
                    currmodec = item as ModeConvertUnit;
                    // Converters go 25 left of X, and DrawModeCovert adds addX.
                    DrawModeCovert(currmodec, X - 25, Y - 100, floor);
                    branchI++;
                    #endregion
                }
                else if (item.ToString() == "VALVAFEN.ACSystem.GeneratorUnti")
                {
                    #region 绘制发生器
                    // A generator gets a pipe from 8 right of the branch to 150 right of it, 40
                    // below, and is drawn 10 below the branch point.
                    GeneratorUnti currgenera = item as GeneratorUnti;
                    Point p11 = new Point();
                    Point p12 = new Point();
                    p11.X = p1.X + 8;
                    p11.Y = p1.Y - 40;

                    p12.X = p1.X + 150;
                    p12.Y = p11.Y;

                    connectpoint.Add(p11, p12);
                    DrawGenerator(currgenera, p12.X, p12.Y + 30, floor);//绘制内容和发生器横向偏移是150

                    //将发生器的信息连接入到ODU中进去
                    Point ptODU = oduspoint.First().Key;//ODU中的坐标信息

                    // Return pipe: from 30 above the pipe end, vertically to 25 below the first
                    // outdoor unit, across to 7 right of it, then to its Y. oduspoint.First()
                    // throws if there are no outdoor records.
                    Point GeneraLink1 = new Point();
                    GeneraLink1.X = p12.X;
                    GeneraLink1.Y = p12.Y + 30;

                    Point GeneraLink2 = new Point();
                    GeneraLink2.X = GeneraLink1.X;
                    GeneraLink2.Y = ptODU.Y - 25;
                    connectpoint.Add(GeneraLink1, GeneraLink2);//发生器中心点的下降横线坐标连线

                    Point GeneraLink3 = new Point();
                    GeneraLink3.X = ptODU.X + 7;
                    GeneraLink3.Y = GeneraLink2.Y;
                    connectpoint.Add(GeneraLink2, GeneraLink3);//发生器到ODU右边的横线

                    Point GeneraLink4 = new Point();
                    GeneraLink4.X = GeneraLink3.X;
                    GeneraLink4.Y = ptODU.Y;
                    connectpoint.Add(GeneraLink3, GeneraLink4);//发生器到ODU右下方的横线

                    Point cpipings = new Point();
                    cpipings.X = GeneraLink1.X + 5;
                    cpipings.Y = GeneraLink1.Y + 40;
                    string cmdGuidTemp = currgenera.UnitId.ToString();
                    // entrance_second selects the piping row with that LINKTO, so the return pipe
                    // gets its own label.
                    dicpipings = GetpipingLocation(dicpipings, floor, cmdGuidTemp, cpipings, "entrance_second");
                    dicpipingsDia = Getpipingdia(dicpipingsDia, floor, cmdGuidTemp, cpipings, "entrance_second");
                    #endregion
                }
                else if (item.ToString() == "VALVAFEN.ACSystem.BranchGUnit")
                {
                    #region 绘制散热器
                    // A BranchG goes 140 right of the branch, 40 below, with a return pipe to the
                    // first outdoor unit like a generator's, starting 5 right of and 6 below the
                    // BranchG point. Its label sits 70 left of and 15 below the return pipe's
                    // turn.
                    BranchGUnit currbranchG = item as BranchGUnit;
                    Point p11 = new Point();
                    Point p12 = new Point();
                    p11.X = p1.X + 8;
                    p11.Y = p1.Y - 40;

                    p12.X = p1.X + 140;
                    p12.Y = p11.Y;

                    connectpoint.Add(p11, p12);
                    DrawBranchG(currbranchG, p12.X, p12.Y, floor);

                    //将BranchG的信息连接入到ODU中进去
                    Point ptODU = oduspoint.First().Key;//ODU中的坐标信息

                    Point BranchLink1 = new Point();
                    BranchLink1.X = p12.X + 5;
                    BranchLink1.Y = p12.Y - 6;

                    Point BranchLink2 = new Point();
                    BranchLink2.X = BranchLink1.X;
                    BranchLink2.Y = ptODU.Y - 25;
                    connectpoint.Add(BranchLink1, BranchLink2);

                    Point BranchLink3 = new Point();
                    BranchLink3.X = ptODU.X + 7;
                    BranchLink3.Y = BranchLink2.Y;
                    connectpoint.Add(BranchLink2, BranchLink3);

                    Point BranchLink4 = new Point();
                    BranchLink4.X = BranchLink3.X;
                    BranchLink4.Y = ptODU.Y;
                    connectpoint.Add(BranchLink3, BranchLink4);

                    Point cpipings = new Point();
                    cpipings.X = BranchLink2.X - 70;
                    cpipings.Y = BranchLink2.Y - 15;
                    string cmdGuidTemp = currbranchG.UnitId.ToString();
                    dicpipings = GetpipingLocation(dicpipings, floor, cmdGuidTemp, cpipings, "entrance_second");
                    dicpipingsDia = Getpipingdia(dicpipingsDia, floor, cmdGuidTemp, cpipings, "entrance_second");
                    #endregion
                }
                else
                {
                    #region 绘制室内机
                    Point p11 = new Point();
                    Point p12 = new Point();
                    Point p13 = new Point();
                    // The first indoor child drops straight from 30 below to the row; DrawIdus
                    // gets Y - 100 for ConvertidusY and the labels.
                    if (branchI == 0)
                    {
                        p11.X = p1.X;
                        p11.Y = Y - 30;
                        p12.X = p11.X;
                        p12.Y = TopY;//管路终点
                        connectpoint.Add(p11, p12);
                        currIdus = item as IDACUnit;
                        DrawIdus(currIdus, p12.X, Y - 100, floor);
                    }
                    else
                    {
                        // Later indoor children drop 10 from a point 8 right of the branch, run
                        // across to X + addX (already past the earlier units), and go down to the
                        // row.
                        p11.X = p1.X + 8;
                        p11.Y = Y - 30;

                        p12.X = p11.X;
                        p12.Y = p11.Y - 10;

                        p13.X = X + addX;
                        p13.Y = p12.Y;

                        Point p14 = new Point();
                        p14.X = p13.X;
                        p14.Y = TopY;//管路终点

                        connectpoint.Add(p11, p12);
                        connectpoint.Add(p12, p13);
                        connectpoint.Add(p13, p14);
                        currIdus = item as IDACUnit;
                        DrawIdus(currIdus, p14.X, Y - 100, floor);
                    }
                    branchI++;
                    #endregion
                }
            }
            #endregion
        }

        /// <summary>
        /// 绘制带温控
        /// </summary>
        /// <param name="branch"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="floor"></param>
        private void drawBranch_Convert(BranchUnit branch, int X, int Y, Floor floor)
        {
            #region 绘制FQG
            int branchI = 0;//用于第一个除外的y轴偏移量
            Point p1;
            p1 = new Point();
            p1.X = X + addX;
            p1.Y = Y;
            branchpoint.Add(branch, p1);
            string findguid = branch.UnitId.ToString();
            Point pt = new Point();
            pt.X = p1.X + 5;
            pt.Y = p1.Y + 5;
            dicpipings = GetpipingLocation(dicpipings, floor, findguid, pt);
            dicpipingsDia = Getpipingdia(dicpipingsDia, floor, findguid, pt);
            List<object> branchlist = GarsaLin.Common.PipingHelper.GetDownStreamObjByID(findguid);
            foreach (object item in branchlist)
            {
                BranchUnit currbranch = new BranchUnit();
                ModeConvertUnit currmodec = new ModeConvertUnit();
                IDACUnit currIdus = new IDACUnit();
                if (item.ToString() == "VALVAFEN.ACSystem.BranchUnit")
                {
                    currbranch = item as BranchUnit;
                    var guidTemp = currbranch.UnitId;
                    if (floor.BranchTUnitList.Where(o => o.UnitId == guidTemp).ToList().Count > 0)//T型分支
                    {
                        #region 绘制FQT
                        if (branchI == 0)
                        {
                            Point p11 = new Point();
                            Point p12 = new Point();
                            p11.X = p1.X;
                            p11.Y = Y - 40;
                            p12.X = p1.X;
                            p12.Y = Y - 95;//两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p11, p12);
                            Point tlp1 = new Point(p11.X - 4, p11.Y);
                            Point tlp2 = new Point(p12.X - 4, p12.Y);
                            IdusContrlPoint.Add(tlp1, tlp2);
                        }
                        else
                        {
                            Point p11 = new Point();
                            Point p12 = new Point();
                            Point p13 = new Point();
                            p11.X = p1.X + 8;
                            p11.Y = Y - 40;

                            p12.X = X + addX;
                            p12.Y = Y - 40;
                            p13.X = X + addX;
                            p13.Y = Y - 95;//两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p11, p12);
                            connectpoint.Add(p12, p13);
                            Point tlp1 = new Point(p11.X - 4, p11.Y);
                            Point tlp2 = new Point(p12.X - 4, p12.Y - 4);
                            IdusContrlPoint.Add(tlp1, tlp2);
                            Point tlp3 = new Point(p13.X - 4, p12.Y);
                            IdusContrlPoint.Add(tlp2, tlp3);
                        }
                        branchI++;
                        DrawBranchT_Convert(currbranch, X - 7, Y - 100, floor);
                        #endregion
                    }
                    else
                    {
                        #region 绘制FQ
                        if (branchI == 0)
                        {

                            Point p11 = new Point();
                            Point p12 = new Point();
                            p11.X = p1.X;
                            p11.Y = Y - 40;
                            p12.X = p1.X;
                            p12.Y = Y - 95;//两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p11, p12);
                            Point tlp1 = new Point(p11.X - 4, p11.Y + 10);
                            Point tlp2 = new Point(p12.X - 4, p12.Y - 14);
                            IdusContrlPoint.Add(tlp1, tlp2);
                        }
                        else
                        {
                            Point p11 = new Point();
                            Point p12 = new Point();
                            Point p13 = new Point();
                            p11.X = p1.X + 8;
                            p11.Y = Y - 40;

                            p12.X = X + addX;
                            p12.Y = Y - 40;
                            p13.X = X + addX;
                            p13.Y = Y - 95;//两个点之间Y方向的差值，可以灵活的进行改变
                            connectpoint.Add(p11, p12);
                            connectpoint.Add(p12, p13);
                            Point tlp1 = new Point(p11.X - 4, p11.Y);
                            Point tlp2 = new Point(p12.X - 4, p12.Y - 4);
                            IdusContrlPoint.Add(tlp1, tlp2);
                            Point tlp3 = new Point(p13.X - 4, p12.Y - 10);
                            IdusContrlPoint.Add(tlp2, tlp3);
                        }
                        branchI++;
                        drawBranch_Convert(currbranch, X, Y - 100, floor);
                        #endregion
                    }
                }
                else if (item.ToString() == "VALVAFEN.ACSystem.ModeConvertUnit")
                {
                    #region 绘制换模块
                    if (branchI == 0)
                    {
                        Point p11 = new Point();
                        Point p12 = new Point();
                        p11.X = p1.X;
                        p11.Y = Y - 40;
                        p12.X = p1.X;
                        p12.Y = Y - 92;//两个点之间Y方向的差值，可以灵活的进行改变
                        connectpoint.Add(p11, p12);
                        Point tlp1 = new Point(p11.X - 4, p11.Y + 10);
                        Point tlp2 = new Point(p12.X - 4, p12.Y);
                        IdusContrlPoint.Add(tlp1, tlp2);
                    }
                    else
                    {
                        Point p11 = new Point();
                        Point p12 = new Point();
                        Point p13 = new Point();
                        p11.X = p1.X + 8;
                        p11.Y = Y - 40;

                        p12.X = X + addX;
                        p12.Y = p11.Y;

                        p13.X = p12.X;
                        p13.Y = Y - 92;//两个点之间Y方向的差值，可以灵活的进行改变
                        connectpoint.Add(p11, p12);
                        connectpoint.Add(p12, p13);
                        Point tlp1 = new Point(p11.X - 4, p11.Y + 10);
                        Point tlp2 = new Point(p12.X - 4, p12.Y - 4);
                        IdusContrlPoint.Add(tlp1, tlp2);
                        Point tlp3 = new Point(p13.X - 4, p12.Y);
                        IdusContrlPoint.Add(tlp2, tlp3);
                    }
                    currmodec = item as ModeConvertUnit;
                    DrawModeCovert(currmodec, X - 25, Y - 100, floor);
                    branchI++;
                    #endregion
                }
                else
                {
                    #region 绘制室内机
                    Point p11 = new Point();
                    Point p12 = new Point();
                    Point p13 = new Point();
                    if (branchI == 0)
                    {
                        p11.X = p1.X;
                        p11.Y = Y - 30;
                        p12.X = p11.X;
                        p12.Y = TopY;//管路终点
                        connectpoint.Add(p11, p12);
                        // Only reached through DrawModeCovert, which has already added its
                        // converter to modelConvertpoint, or through this method's own recursion,
                        // so this test holds on every path in this class.
                        if (modelConvertpoint.Count > 0)
                        {
                            //如果遇到直接连接的，需要将空控制线校准如下图
                            Point tlp1 = new Point(p11.X - 4, p11.Y);
                            Point tlp2 = new Point(p12.X - 4, p12.Y);
                            IdusContrlPoint.Add(tlp1, tlp2);
                        }
                        currIdus = item as IDACUnit;
                        DrawIdus(currIdus, p12.X, Y - 100, floor);
                    }
                    else
                    {
                        p11.X = p1.X + 8;
                        p11.Y = Y - 30;
                        p12.X = p11.X;
                        p12.Y = p11.Y - 10;
                        p13.X = X + addX;
                        p13.Y = p12.Y;
                        Point p14 = new Point();
                        p14.X = p13.X;
                        p14.Y = TopY;//管路终点
                        connectpoint.Add(p11, p12);
                        connectpoint.Add(p12, p13);
                        connectpoint.Add(p13, p14);
                        if (modelConvertpoint.Count > 0)
                        {
                            Point tlp1 = new Point(p11.X - 4, p11.Y);
                            Point tlp2 = new Point(p12.X - 4, p12.Y - 4);
                            IdusContrlPoint.Add(tlp1, tlp2);

                            Point tlp3 = new Point(p13.X - 4, p13.Y - 4);
                            IdusContrlPoint.Add(tlp2, tlp3);
                            Point tlp4 = new Point(p14.X - 4, p14.Y);
                            IdusContrlPoint.Add(tlp3, tlp4);
                        }
                        currIdus = item as IDACUnit;
                        DrawIdus(currIdus, p14.X, Y - 100, floor);
                    }
                    branchI++;
                    #endregion
                }
            }
            #endregion
        }
        /// <summary>
        /// 绘制BranchG
        /// </summary>
        /// <param name="branchG"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="currfloor"></param>
        public void DrawBranchG(BranchGUnit branchG, int X, int Y, Floor currfloor)
        {
            #region 绘制FQG
            int branchI = 1;//用于第一个除外的y轴偏移量
            // Records a BranchG at (X, Y) with labels 100 left of and 15 below it, then places the
            // generators downstream. The first generator's pipe rises 100 from 12 right of and 9
            // below the BranchG, then runs 130 right. Later ones run 130 right from 10 right of
            // and 18 below it. Each generator is drawn 30 above the pipe end, and other child
            // types are skipped.
            Point p1;
            p1 = new Point();
            p1.X = X;
            p1.Y = Y;
            branchGPoint.Add(branchG, p1);
            string findguid = branchG.UnitId.ToString();
            Point pt = new Point();
            pt.X = p1.X - 100;
            pt.Y = p1.Y - 15;
            dicpipings = GetpipingLocation(dicpipings, currfloor, findguid, pt);
            dicpipingsDia = Getpipingdia(dicpipingsDia, currfloor, findguid, pt);
            List<object> branchlist = GarsaLin.Common.PipingHelper.GetDownStreamObjByID(findguid);
            foreach (object item in branchlist)
            {
                if (item.ToString() == "VALVAFEN.ACSystem.GeneratorUnti")
                {
                    GeneratorUnti currgenera = item as GeneratorUnti;
                    Point p11 = new Point();
                    Point p12 = new Point();
                    if (branchI == 1)
                    {
                        Point t11 = new Point();
                        p11.X = p1.X + 12;
                        p11.Y = p1.Y - 9;
                        p12.X = p11.X;
                        p12.Y = p11.Y + 100;
                        connectpoint.Add(p11, p12);
                        t11.X = p12.X + 130;
                        t11.Y = p12.Y;
                        connectpoint.Add(p12, t11);
                        DrawGenerator(currgenera, t11.X, t11.Y + 30, currfloor);
                    }
                    else
                    {
                        p11.X = p1.X + 10;
                        p11.Y = p1.Y - 18;
                        p12.X = p11.X + 130;
                        p12.Y = p11.Y;

                        connectpoint.Add(p11, p12);
                        DrawGenerator(currgenera, p12.X, p12.Y + 30, currfloor);
                    }
                    branchI++;
                }
            }
            #endregion
        }
        /// <summary>
        /// Records a generator at (X, Y) with labels 100 left of and 45 below it, then places its
        /// children 30 below: water tanks and pipe links 130 to the right, and radiants 100 to the
        /// right. A null Model becomes empty text, because DrawDwg writes Model into the CHS
        /// attribute.
        /// </summary>
        public void DrawGenerator(GeneratorUnti generator, int X, int Y, Floor currfloor)
        {
            Point p1;
            p1 = new Point();
            p1.X = X;
            p1.Y = Y;
            if (generator.Model == null)
            {
                generator.Model = "";
            }
            generatorPoint.Add(generator, p1);
            string findguid = generator.UnitId.ToString();
            Point pt = new Point();
            pt.X = p1.X - 100;
            pt.Y = p1.Y - 45;

            dicpipings = GetpipingLocation(dicpipings, currfloor, findguid, pt);
            dicpipingsDia = Getpipingdia(dicpipingsDia, currfloor, findguid, pt);

            List<object> branchlist = GarsaLin.Common.PipingHelper.GetDownStreamObjByID(findguid);
            foreach (object item in branchlist)
            {
                if (item.ToString() == "VALVAFEN.ACSystem.WaterTankUnit")
                {
                    WaterTankUnit currwaterTank = item as WaterTankUnit;
                    Point p11 = new Point();
                    Point p12 = new Point();
                    p11.X = p1.X + 9;
                    p11.Y = Y - 30;
                    p12.X = p11.X + 130;
                    p12.Y = p11.Y;
                    connectpoint.Add(p11, p12);
                    DrawWaterTank(currwaterTank, p12.X, p12.Y, currfloor, "GeneratorUnti");
                }
                else if (item.ToString() == "VALVAFEN.ACSystem.RadiantFloorHeatingUnit")
                {
                    RadiantFloorHeatingUnit currRadiant = item as RadiantFloorHeatingUnit;

                    Point p11 = new Point();
                    Point p12 = new Point();
                    p11.X = p1.X + 9;
                    p11.Y = Y - 30;
                    p12.X = p11.X + 100;

                    //如果Radiant已绘制的话，必须统一管路的长度
                    if (RadFloorHeaUnitpoint.Count > 0)
                    {
                        // Example: a radiant already at X 900 makes this pipe end at 900 whatever
                        // the generator's X is, and a 28-high riser is added at that end.
                        p12.X = RadFloorHeaUnitpoint.FirstOrDefault().Value.X;
                    }

                    p12.Y = p11.Y;
                    connectpoint.Add(p11, p12);


                    //如果Radiant已绘制的话，必须统一管路的长度
                    if (RadFloorHeaUnitpoint.Count > 0)
                    {
                        Point p15 = new Point();
                        p15.X = p12.X;
                        p15.Y = p12.Y + 28;
                        connectpoint.Add(p12, p15);
                    }

                    Drawradiant(currRadiant, p12.X, p12.Y, currfloor);
                }
                else if (item.ToString() == "VALVAFEN.ACSystem.WaterPipeLinkUnit")
                {
                    WaterPipeLinkUnit currwaterlink = item as WaterPipeLinkUnit;
                    Point p11 = new Point();
                    Point p12 = new Point();
                    p11.X = p1.X + 9;
                    p11.Y = Y - 30;
                    p12.X = p11.X + 130;
                    p12.Y = p11.Y;
                    connectpoint.Add(p11, p12);
                    DrawWaterPipeLink(currwaterlink, p12.X, p12.Y, currfloor);
                }
            }
        }
        /// <summary>
        /// 获取IDUS的真实坐标点
        /// </summary>
        /// <param name="dicTemp"></param>
        /// <returns></returns>
        private Dictionary<Point, Point> GetTrueIdusPoint(Dictionary<Point, Point> dicTemp)
        {
            // Returns a copy in which each segment end at the TopY marker is moved to
            // ConvertidusY. Keys stay as they are, so start points never move. Example: an end at
            // (735, 1000) with ConvertidusY 290 becomes (735, 290).
            Dictionary<Point, Point> dic = new Dictionary<Point, Point>();
            foreach (KeyValuePair<Point, Point> item in dicTemp)
            {
                if (item.Value.Y == TopY)
                {
                    Point templ = new Point();
                    templ.X = item.Value.X;
                    templ.Y = ConvertidusY;
                    dic.Add(item.Key, templ);
                }
                else
                {
                    dic.Add(item.Key, item.Value);
                }
            }
            return dic;
        }
        /// <summary>
        /// 获取Idus真实的坐标点信息
        /// </summary>
        /// <param name="dictemp"></param>
        /// <returns></returns>
        private Dictionary<IDACUnit, Point> GetTrueidus(Dictionary<IDACUnit, Point> dictemp)
        {
            // Same snapping for indoor unit positions; positions whose Y is not TopY are kept
            // unchanged.
            Dictionary<IDACUnit, Point> dic = new Dictionary<IDACUnit, Point>();
            foreach (KeyValuePair<IDACUnit, Point> item in dictemp)
            {
                if (item.Value.Y == TopY)
                {
                    Point templ = new Point();
                    templ.X = item.Value.X;
                    templ.Y = ConvertidusY;
                    dic.Add(item.Key, templ);
                }
                else
                {
                    dic.Add(item.Key, item.Value);
                }
            }
            return dic;
        }
        /// <summary>
        /// 获取ConvertidusY角度的室内机使用的控制线
        /// </summary>
        /// <param name="listtemp"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private List<Point> GettrueContral(List<Point> listtemp, bool flag)
        {
            // Snaps the anchors to the indoor row and finds the smallest X below 1000, held in
            // maxX. With flag true, it sets BreakerPoint_idu 80 left of that X at ConvertidusY and
            // appends it, so the control chain ends at the breaker. Example: anchors at X 430, 565
            // and 700 put the breaker at (350, ConvertidusY). If no anchor is below 1000, maxX
            // stays 1000 and the breaker Y stays 0.
            List<Point> templist = new List<Point>();
            int maxX = 1000;
            Point maxP = new Point();
            int Yi = 0;
            foreach (Point item in listtemp)
            {
                if (item.Y == TopY)
                {
                    Point temp = new Point();
                    temp.X = item.X;
                    temp.Y = ConvertidusY;
                    templist.Add(temp);
                }
                else
                {
                    templist.Add(item);
                }
                if (item.X < maxX)
                {
                    maxX = item.X;
                    Yi = ConvertidusY;
                    maxP = item;
                }
            }
            if (flag)
            {
                BreakerPoint_idu.X = maxX - 80;
                BreakerPoint_idu.Y = Yi;
                templist.Add(BreakerPoint_idu);
            }
            return templist;
        }
        /// <summary>
        /// 获取控制线的坐标点用于连线
        /// </summary>
        /// <param name="dictemp"></param>
        /// <returns></returns>
        private Dictionary<Point, Point> GetContralconnet(Dictionary<IDACUnit, Point> dictemp, Dictionary<Point, string> dicodus)
        {
            // Builds the control wiring from the leftmost indoor unit up to the outdoor units.
            // maxX ends as the smallest indoor X, capped at 1000; minX ends as the smallest
            // outdoor X; minY is the Y of the last outdoor record, the same for all of them in
            // loadData. The wire reaches 29 above the outdoor row and ends in a short tick.
            // Example: outdoor units at X 400 and 500, Y 500, give (402,529) and (405,524).
            Dictionary<Point, Point> dicpoint = new Dictionary<Point, Point>();
            int maxX = 1000;
            int minX = 1000;
            int minY = 0;
            foreach (KeyValuePair<IDACUnit, Point> item in dictemp)
            {
                if (item.Value.X < maxX)
                {
                    maxX = item.Value.X;
                }
            }
            foreach (KeyValuePair<Point, string> item in dicodus)
            {
                if (item.Key.X < minX)
                {
                    minX = item.Key.X;
                }
                minY = item.Key.Y;
            }

            Point p1 = new Point();
            Point p2 = new Point();
            Point p3 = new Point();
            Point p4 = new Point();
            Point p5 = new Point();
            Point p6 = new Point();
            p1.X = maxX - 18;
            p1.Y = ConvertidusY - 24;
            p2.X = p1.X - 30;
            p2.Y = p1.Y - 20;
            p3.X = p2.X - 20;
            p3.Y = p2.Y;
            p4.X = p3.X;
            p4.Y = minY + 2 + 27;
            p6.X = minX + 2;
            p6.Y = minY + 2 + 27;
            p5.X = p6.X + 3;
            p5.Y = p6.Y - 5;
            // Without converters, the wire leaves 18 left of the first indoor unit and 24 below
            // the row, steps 30 left and 20 down, then 20 left, and rises at p3.X.
            if (modelConvertpoint.Count == 0)
            {
                dicpoint.Add(p1, p2);
                dicpoint.Add(p2, p3);
            }
            // With converters, the wire instead starts at the first converter's X, 10 above it,
            // and rises straight to the outdoor level.
            if (modelConvertpoint != null && modelConvertpoint.Count() > 0)
            {
                Point modulP = modelConvertpoint.First().Value;
                Point mp1 = new Point();
                mp1.X = modulP.X - 40 + 49;
                mp1.Y = modulP.Y + 4 - 16 + 32;

                Point mp2 = new Point();
                mp2.X = mp1.X - 15 + 6;
                mp2.Y = mp1.Y - 10;

                Point mp3 = new Point();
                mp3.X = mp2.X;
                mp3.Y = p4.Y;
                dicpoint.Add(mp2, mp3);//1，2连接线

                dicpoint.Add(mp3, p6);//2,3链接线
            }
            else
            {
                dicpoint.Add(p3, p4);
                dicpoint.Add(p4, p6);
            }
            dicpoint.Add(p6, p5);
            return dicpoint;
        }
        /// <summary>
        /// Adds a segment from the first converter's point to 40 left of and 4 above it, and
        /// returns that end. First() throws if there is no converter.
        /// </summary>
        private Point GetContralconnet_MConvert(Dictionary<Point, Point> dcMConvert, Point thirdPoint, Point secondP)
        {
            var t = modelConvertpoint.First().Value;
            Point p2 = new Point();
            p2.X = t.X - 40;
            p2.Y = t.Y + 4;
            dcMConvert.Add(t, p2);
            return p2;
        }
        /// <summary>
        /// 获取ODU的真实的坐标点用于连线
        /// </summary>
        /// <param name="odus"></param>
        /// <returns></returns>
        private Dictionary<Point, Point> Getoudsconnect(Dictionary<Point, string> odus)
        {
            // Frame around the outdoor row: from 30 left of the leftmost unit to 40 right of the
            // rightmost, and from 30 below to 70 above the row Y, which is taken from the last
            // record. Example: units at X 400 and 500, Y 500, give corners (370,570), (540,570),
            // (540,470) and (370,470).
            Dictionary<Point, Point> dicpoint = new Dictionary<Point, Point>();
            int minX = 1000;
            int maxX = 0;
            int minY = 0;
            foreach (KeyValuePair<Point, string> item in odus)
            {
                if (item.Key.X < minX)
                {
                    minX = item.Key.X;
                }
                if (item.Key.X > maxX)
                {
                    maxX = item.Key.X;
                }
                minY = item.Key.Y;
            }
            Point p1 = new Point();
            Point p2 = new Point();
            Point p3 = new Point();
            Point p4 = new Point();
            p1.X = minX - 30;
            p1.Y = minY + 70;
            p2.X = maxX + 40;
            p2.Y = minY + 70;
            p3.X = minX - 30;
            p3.Y = minY - 30;
            p4.X = maxX + 40;
            p4.Y = minY - 30;
            dicpoint.Add(p1, p2);
            dicpoint.Add(p2, p4);
            dicpoint.Add(p4, p3);
            dicpoint.Add(p3, p1);
            return dicpoint;
        }
        /// <summary>
        /// 获取配管的文本信息
        /// </summary>
        /// <param name="dicpiping"></param>
        /// <param name="currfloor"></param>
        /// <param name="guid"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        private Dictionary<Point, string> GetpipingLocation(Dictionary<Point, string> dicpiping, Floor currfloor, string guid, Point p, string LinkTo = "")
        {
            // Re-reads the floor's piping table on every call. It adds, at point p, the LOCATION
            // of the first row whose UNIT equals guid and, when LinkTo is given, whose trimmed
            // LINKTO equals it. With no match nothing is added. It returns the same dictionary it
            // was given.
            DataTable dt = GarsaLin.Common.PipingHelper.GetPipingSizeAndLength(currfloor);
            foreach (DataRow dr in dt.Rows)
            {
                // With LinkTo set, rows for the same unit but another LINKTO are passed over.
                if (!string.IsNullOrWhiteSpace(LinkTo) && dr["UNIT"].ToString() == guid && LinkTo == dr["LINKTO"].ToString().Trim())
                {
                    var temp = dr["LOCATION"].ToString();
                    dicpiping.Add(p, temp);
                    break;
                }
                else if (string.IsNullOrWhiteSpace(LinkTo) && dr["UNIT"].ToString() == guid)
                {
                    var temp = dr["LOCATION"].ToString();
                    dicpiping.Add(p, temp);
                    break;
                }
            }
            return dicpiping;
        }
        /// <summary>
        /// 获取管径大小的文本信息
        /// </summary>
        /// <param name="dicpipingdia"></param>
        /// <param name="currfloor"></param>
        /// <param name="guid"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        private Dictionary<Point, string> Getpipingdia(Dictionary<Point, string> dicpipingdia, Floor currfloor, string guid, Point p, string LinkTo = "")
        {
            // Same lookup as GetpipingLocation, but it adds SIZE without the Φ sign 7 units above
            // p, so the size text sits just above the location text.
            DataTable dt = GarsaLin.Common.PipingHelper.GetPipingSizeAndLength(currfloor);
            Point pt = new Point();
            pt.X = p.X;
            pt.Y = p.Y + 7;
            foreach (DataRow dr in dt.Rows)
            {
                if (!string.IsNullOrWhiteSpace(LinkTo) && dr["UNIT"].ToString() == guid && LinkTo == dr["LINKTO"].ToString().Trim())
                {
                    var temp = string.Empty;
                    temp = dr["SIZE"].ToString().Replace("Φ", string.Empty);
                    dicpipingdia.Add(pt, temp);
                    break;
                }
                else if (string.IsNullOrWhiteSpace(LinkTo) && dr["UNIT"].ToString() == guid)
                {
                    var temp = string.Empty;
                    temp = dr["SIZE"].ToString().Replace("Φ", string.Empty);
                    dicpipingdia.Add(pt, temp);
                    break;
                }
            }
            return dicpipingdia;
        }
        /// <summary>
        /// 获取配管的数据
        /// </summary>
        /// <param name="currfloor"></param>
        /// <returns></returns>
        private DataTable Getpipingdata(Floor currfloor)
        {
            // Copies every piping row into a three-column table: LOCATION as UNIT, SIZE without Φ,
            // and LENGTH as text.
            DataTable pipingdata = new DataTable();
            pipingdata.Columns.Add(new DataColumn("UNIT"));
            pipingdata.Columns.Add(new DataColumn("SIZE"));
            pipingdata.Columns.Add(new DataColumn("LENGTH"));
            DataTable dt = GarsaLin.Common.PipingHelper.GetPipingSizeAndLength(currfloor);
            foreach (DataRow dr in dt.Rows)
            {
                DataRow pRow = pipingdata.NewRow();
                pRow["UNIT"] = dr["LOCATION"].ToString();
                pRow["SIZE"] = dr["SIZE"].ToString().Replace("Φ", string.Empty);
                pRow["LENGTH"] = dr["LENGTH"].ToString();
                pipingdata.Rows.Add(pRow);
            }
            return pipingdata;
        }
    }
}
