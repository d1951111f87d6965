/*
 * Holds fixed worksheet cell positions for an Excel report, grouped by region, with row numbers
 * and column numbers kept in separate fields that are combined to address a cell. Every value is a
 * public static int rather than a const, so any code in the assembly can reassign it at run time
 * and every later reader sees the new number. Within a table the column fields mostly run
 * consecutively from 1.
 */
namespace GarsaLin.Common
{
    /// <summary>
    /// Has no access modifier, so the class is internal and reachable only inside its own assembly.
    /// </summary>
    class ExcelReportvalue
    {
        /// <summary>
        /// All members are static, so an instance created here carries no state of its own.
        /// </summary>
        public ExcelReportvalue() { }

        #region[恒速机封面]
        /// <summary>
        /// The cover rows 19 to 25 are consecutive, and disclaimerRow at 27 leaves row 26 empty
        /// between the last of them and the disclaimer.
        /// </summary>
        public static int projectNameRow = 19;//项目名称
        public static int addressRow = 20;//地址
        public static int designerRow = 21;//设计师
        public static int numberRow = 22;//联系电话
        public static int designTimeRow = 23;//设计日期
        public static int FromRow = 24;//表格来源
        public static int RemarkRow = 25;//备注

        /// <summary>
        /// These column numbers are kept apart from the cover row fields, so rows and columns can
        /// be moved independently.
        /// </summary>
        public static int CoverCol = 6;
        public static int CoverTitleCol = 4;
        public static int disclaimerRow = 27;//免责声明
        #endregion

        #region[机组设计书]
        //机器设计书-Unit
        public static int iProposalRowStart = 8;//开始行号
        /// <summary>
        /// The block start rows here step by four: branchstartRow 14, modelcovertstartRow 18,
        /// contralstatrtRow 22 and ControllerstartRow 26. A block needing more than four rows would
        /// therefore reach the next block's start.
        /// </summary>
        public static int modelcovertstartRow = 18;//主机开始行号

        public static int branchstartRow = 14;//分歧管开始行号
        
        public static int contralstatrtRow = 22;//机器靠墙安装距离开始行号

        public static int ControllerstartRow = 26;//控制配件开始行号

        public static int numsCol = 1;

        public static int modelCol = 2;

        public static int RemarkCol = 3;

        /// <summary>
        /// IndoorUnit (10) sits one row above the cooling rows 11 and 12, and Outdoorunit (17) sits
        /// one row above the heating rows 18 and 19.
        /// </summary>
        public static int IndoorUnit = 10;

        public static int Outdoorunit = 17;

        public static int Cool_IndoorRow = 11;

        public static int Cool_OutdoorRow = 12;

        public static int Heat_IndoorRow = 18;

        public static int Heat_OutdoorRow = 19;

        /// <summary>
        /// These three columns are evenly spaced, three apart (2, 5, 8).
        /// </summary>
        public static int DBCol = 2;

        public static int WBCol = 5;

        public static int RTCol = 8;

        public static int VoltageRow = 23;

        public static int FrequencyRow = 24;

        public static int PowerCol = 4;

        public static int RefrigerantRow = 28;
        public static int RefrigerantCol = 4;
        #endregion

        #region[室外机规格配置表]
        //////////////室外机规格配置表-Spec
        public static int unitoutputRow = 10;//室内外机组合标题行号
        public static int ODUCol = 1;
        public static int IDUCol = 3;
        public static int RatioCol = 5;

        /// <summary>
        /// The title row 15, unit row 16 and table start 17 are consecutive, and the indoor title
        /// at 23 leaves rows 17 to 22, six rows, for this table.
        /// </summary>
        public static int OdusUnitTitleRow = 15;//室外机标题行号
        public static int OdusUnitTitCol = 2;
        public static int odusunit = 16;//室外机行号
        public static int odusRow = 17;//室外机表格开始行
        public static int odusmodelCol = 1;
        public static int CoolingCapacityCol = 2;
        public static int HeatingCapacityCol = 3;
        public static int CoolingPowerCol = 4;
        public static int HeatingPowerCol = 5;


        /// <summary>
        /// The indoor block repeats the title, unit and start pattern at 23, 24 and 25, and the
        /// next unit row at 32 leaves rows 25 to 31, seven rows.
        /// </summary>
        public static int IdusUnitTitleRow = 23;
        public static int IdusUnitTitleCol = 2;

        public static int idusunitRow = 24;//室内机行号
        public static int idusStartRow = 25;//室内机开始行
        public static int idusmodelCol = 1;
        public static int idusCoolingCapacityCol = 2;
        public static int idusHeatingCapacityCol = 3;
        public static int AllocatedLoadCol = 4;
        public static int DescriptionCol = 5;


        /// <summary>
        /// The start row directly follows the unit row, and AHUKitUnitRow at 39 leaves rows 33 to
        /// 38, six rows, for this block.
        /// </summary>
        public static int NewWindUnitRow = 32;//新风行号
        public static int NewWindStartRow = 33;
        public static int NewWindDescCol = 4;


        /// <summary>
        /// AHUKitModelStartRow (46) is two rows below AHUKitModelUnitRow (44), unlike the other
        /// unit and start pairs, which are one apart. AHUKitWinUnitCol and AHUKitAllocatedLoadCol
        /// both equal 4.
        /// </summary>
        public static int AHUKitUnitRow = 39;//送新风机行号
        public static int AHUKitModelUnitRow = 44;//送风充高平行号
        public static int AHUKitWinUnitCol = 4;
        public static int AHUKitCoolCapCol = 2;
        public static int AHUKitHeatCapCol = 3;
        public static int AHUKitAllocatedLoadCol = 4;
        public static int AHUKitStartRow = 40;//送新风机开始行


        public static int AHUKitModelStartRow = 46;//送风充高平开始行
        /// <summary>
        /// Model columns run from 2 through 7 without a gap.
        /// </summary>
        public static int AHUKitModelVolMinCol = 2;
        public static int AHUKitModelVolMaxCol = 3;
        public static int AHUKitModelWinMinCol = 4;
        public static int AHUKitModelWinMaxCol = 5;
        public static int AHUKitModelCapCol = 6;
        public static int AHUKitModelCapChoiceCol = 7;
        #endregion

        #region[配管表]
        ////////配管表-piping
        public static int iStartPipingRow = 7;
        public static int LocationCol = 1;
        public static int LiquidCol = 2;
        /// <summary>
        /// gas_HighpressCol (4) is declared before gas_LowpressCol (3) but lies to its right.
        /// TotalLength and ElbowsNums hold column numbers despite their names.
        /// </summary>
        public static int gas_HighpressCol = 4;
        public static int gas_LowpressCol = 3;
        public static int BypassCol = 5;
        public static int TotalLength = 6;
        public static int ElbowsNums = 7;
        #endregion

        #region[管限制长度]
        //////////管限制长度-pipelength
        public static int LimitedLengthCol = 6;
        public static int ActualLengthCol = 7;
        /// <summary>
        /// pipeRemarkRow (23) lies two rows above pipestartRow (25).
        /// </summary>
        public static int pipestartRow = 25;
        public static int pipeRemarkRow = 23;

        public static int pipeRemark = 1;
        #endregion

        #region[分配配管表]
        //////////分配配管表-pipingBranch
        public static int pipediaCol = 1;
        public static int totalLenthCol = 2;
        public static int NumbersCol = 3;
        public static int StartBranchRow = 30;
        #endregion

        #region[机配管]
        /////机配管表-unitpiping
        public static int branchDiaCol = 1;
        /// <summary>
        /// Columns 1, 2, 4 and 5 are assigned here, and column 3 has no field in this group.
        /// </summary>
        public static int branchNumbersCol = 2;
        public static int ThicknessCol = 4;
        public static int PipingType = 5;
        #endregion

        #region[规格说明表]
        /////规格说明表-SPEC
        public static int SPECRefrigerantRow = 6;
        public static int SPECRefrigerantCol = 1;
        public static int RefrigerantWeightCol = 2;

        /// <summary>
        /// The three spec blocks start five rows apart: 11, 16 and 21.
        /// </summary>
        public static int SPECodusConfigRow = 11;
        public static int SPECIDCol = 1;
        public static int SPECModelCol = 2;
        public static int SPECBreakCol = 3;
        public static int SPECWireCol = 4;

        public static int SPECodusstartRow = 16;
        public static int SPECidusElectstartrow = 21;

        public static int SPECPhaseCol = 5;
        #endregion
    }
}
