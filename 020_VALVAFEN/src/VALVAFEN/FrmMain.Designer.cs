namespace VALVAFEN
{
    partial class FrmMain
    {
        private System.Windows.Forms.StatusStrip statusStrip1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates every control that the FrmMain partial files name, lays them out and wires
        /// each handler to its control. panel1 sits directly on the form: the drop code takes
        /// panel1.Location as form coordinates, and the flow toolbar's arrows are placed on the
        /// form relative to kryptonPanel2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.kryptonPanel3 = new System.Windows.Forms.Panel();
            this.kblMsgTitle = new System.Windows.Forms.Label();
            this.kchbNotes = new System.Windows.Forms.CheckBox();
            this.kryptonPanel6 = new System.Windows.Forms.Panel();
            this.picBoxProject = new System.Windows.Forms.PictureBox();
            this.lblFormText = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.kryptonButton1 = new System.Windows.Forms.Button();
            this.kryptonButton2 = new System.Windows.Forms.Button();
            this.btnSmall = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.kryptonPanel1 = new System.Windows.Forms.Panel();
            this.picUndo = new System.Windows.Forms.PictureBox();
            this.picRedo = new System.Windows.Forms.PictureBox();
            this.picDelete = new System.Windows.Forms.PictureBox();
            this.picDownProject = new System.Windows.Forms.PictureBox();
            this.picCheckOk = new System.Windows.Forms.PictureBox();
            this.picCheckNo = new System.Windows.Forms.PictureBox();
            this.picViewSetting = new System.Windows.Forms.PictureBox();
            this.picAutobackup = new System.Windows.Forms.PictureBox();
            this.pic_Grid = new System.Windows.Forms.PictureBox();
            this.RoomkChkBox = new System.Windows.Forms.CheckBox();
            this.ACkChkBox = new System.Windows.Forms.CheckBox();
            this.ModelkChkBox = new System.Windows.Forms.CheckBox();
            this.MarkkChkBox = new System.Windows.Forms.CheckBox();
            this.ProjBookklb = new System.Windows.Forms.Label();
            this.PeolpeNumkbl = new System.Windows.Forms.Label();
            this.kryptonPanel2 = new System.Windows.Forms.Panel();
            this.toolStripFlow = new System.Windows.Forms.ToolStrip();
            this.btnopenError = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tabCustomerProject = new System.Windows.Forms.TabControl();
            this.tabProjectExplorer = new System.Windows.Forms.TabPage();
            this.tabToolbox = new System.Windows.Forms.TabPage();
            this.kcmFloorMenu = new System.Windows.Forms.ToolStrip();
            this.ktvProjectInfo = new System.Windows.Forms.TreeView();
            this.pnl_Button = new System.Windows.Forms.Panel();
            this.kcmTempletMenu = new System.Windows.Forms.ToolStrip();
            this.pnl_Room = new System.Windows.Forms.Panel();
            this.panelShowAll = new VALVAFEN.DoubleBufferPanel();
            this.listViewControl = new VALVAFEN.UIUtil.MyListView();
            this.listViewControl2 = new VALVAFEN.UIUtil.MyListView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnReduce = new System.Windows.Forms.Button();
            this.cmbScaling = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnScale = new System.Windows.Forms.Button();
            this.panelList = new VALVAFEN.DoubleBufferPanel();
            this.panel1 = new VALVAFEN.DoubleBufferPanel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.kcmFloor = new System.Windows.Forms.ContextMenu();
            this.kcmTemplet = new System.Windows.Forms.ContextMenu();
            this.cmRoomOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmIDACOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmODACOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmBranchOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmConLineOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmModeConvertUnit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmGeneratorOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmWaterTankOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmBranchGOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmUndoRedo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kcmDelTemplet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmFloor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiProjectManager = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProjectNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProjectOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProjectLastOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProjectEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProjectSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSys = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSysCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCentralControl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIdacControllerList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRecommendOdu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRecommendIdu = new System.Windows.Forms.ToolStripMenuItem();
            this.tstbSelectCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmCalculateParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmDesignCondition = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmOdusDesignCondition = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmSensibleheatofCool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCoolingHeatingCoefficient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmHeatingMatchCoefficient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrostingCoefficient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmFloorHeatingLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnReportExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpec = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFittingList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMateriakBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.ParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRegional = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRoomEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiquickY = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSeries = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmBuilding = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAttibuteSeting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiodusESP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEspH_L = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewWind = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmBranchModel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmOUDAndIDUTube = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmBreaker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPipeDrop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmOdusLimitCapacity = new System.Windows.Forms.ToolStripMenuItem();
            this.集中控制器维护ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmHotWater = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmHW_WaterTankImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmHW_GeneratorImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmHW_WaterTank_Odus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmHW_WaterBoxVol = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmHW_WaterPipe = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmHW_terTaxQty = new System.Windows.Forms.ToolStripMenuItem();
            this.frmPipingTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUnitSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMetricToIntch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmlangeuage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToolInterfaceSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.FormSetToolStriMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.detailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ACDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ACDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ODACDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ODACDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.branchDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.branchCopyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.branchDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.connectLineDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ModelDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyModeConverter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelModeConverter = new System.Windows.Forms.ToolStripMenuItem();
            this.generatorDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.generatorCopyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.generatorDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.WaterTankDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.WaterTankCopyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.WaterTankDeletemenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BranchGDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.BranchGCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.BranchGDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.branchPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.modeConvertPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.generatorPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.waterTankPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.branchGPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.savaTempletMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTempletMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.RenameTempletMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.sentTempletMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadTempletMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckTempleOkMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckTempleNoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.copySystem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmFloorNew = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmFloorEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmFloorCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmFloorDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmFloorSave = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmInfoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmTempletSave = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmTempletOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ilSelect = new System.Windows.Forms.ImageList(this.components);
            this.ilProject = new System.Windows.Forms.ImageList(this.components);
            this.iProjectInfo = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timerMsg = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.kryptonPanel3.SuspendLayout();
            this.kryptonPanel6.SuspendLayout();
            this.kryptonPanel1.SuspendLayout();
            this.kryptonPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabCustomerProject.SuspendLayout();
            this.tabProjectExplorer.SuspendLayout();
            this.tabToolbox.SuspendLayout();
            this.panelShowAll.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelList.SuspendLayout();
            this.cmRoomOp.SuspendLayout();
            this.cmIDACOp.SuspendLayout();
            this.cmODACOp.SuspendLayout();
            this.cmBranchOp.SuspendLayout();
            this.cmConLineOp.SuspendLayout();
            this.cmModeConvertUnit.SuspendLayout();
            this.cmGeneratorOp.SuspendLayout();
            this.cmWaterTankOp.SuspendLayout();
            this.cmBranchGOp.SuspendLayout();
            this.cmUndoRedo.SuspendLayout();
            this.kcmDelTemplet.SuspendLayout();
            this.cmFloor.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiProjectManager, this.tsmiSys, this.tstbSelectCalc, this.tsbtnReportExport, this.tsMateriakBtn, this.tsmiSystem, this.tsmiSetting, this.tsmiAbout });
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsmiProjectManager
            // 
            this.tsmiProjectManager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiProjectNew, this.tsmiProjectOpen, this.tsmiProjectLastOpen, this.tsmiProjectEdit, this.tsmiProjectSave, this.tsmiSave, this.tsmiClose, new System.Windows.Forms.ToolStripMenuItem("上传方案", null, this.UploadProjectFileToolStripMenuItem_Click, "UploadProjectFileToolStripMenuItem") });
            this.tsmiProjectManager.Name = "tsmiProjectManager";
            // 
            // tsmiSys
            // 
            this.tsmiSys.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiSysCheck, this.tsmiCentralControl, this.tsmiIdacControllerList, this.tsmiRecommendOdu });
            this.tsmiSys.Name = "tsmiSys";
            // 
            // tsmiRecommendOdu
            // 
            this.tsmiRecommendOdu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem1, this.tsmiRecommendIdu });
            this.tsmiRecommendOdu.Name = "tsmiRecommendOdu";
            // 
            // tstbSelectCalc
            // 
            this.tstbSelectCalc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiFrmCalculateParameter, this.tsmiFrmDesignCondition, this.tsmiFrmOdusDesignCondition, this.tsmiFrmSensibleheatofCool, this.toolStripMenuItem4, this.tsmiFrmFloorHeatingLoad });
            this.tstbSelectCalc.Name = "tstbSelectCalc";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiCoolingHeatingCoefficient, this.tsmiFrmHeatingMatchCoefficient, this.tsmiFrostingCoefficient });
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // tsbtnReportExport
            // 
            this.tsbtnReportExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiSpec, this.tsmiFittingList });
            this.tsbtnReportExport.Name = "tsbtnReportExport";
            // 
            // tsMateriakBtn
            // 
            this.tsMateriakBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ParameterToolStripMenuItem, this.toolStripMenuItem2 });
            this.tsMateriakBtn.Name = "tsMateriakBtn";
            // 
            // tsmiSystem
            // 
            this.tsmiSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiRegional, this.tsmiRoomEdit, this.tsmiquickY, this.tsmiSeries, this.tsmiFrmBuilding, this.tsmiAttibuteSeting, this.tsmiodusESP, this.tsmiEspH_L, this.tsmiNewWind, this.tsmiFrmBranchModel, this.tsmiFrmOUDAndIDUTube, this.tsmiFrmBreaker, this.tsmiPipeDrop, this.tsmiFrmOdusLimitCapacity, this.集中控制器维护ToolStripMenuItem, this.toolStripMenuItem3, this.frmPipingTestToolStripMenuItem });
            this.tsmiSystem.Name = "tsmiSystem";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiFrmHotWater, this.tsmiFrmHW_WaterTankImport, this.tsmiFrmHW_GeneratorImport, this.tsmiFrmHW_WaterTank_Odus, this.tsmiFrmHW_WaterBoxVol, this.tsmiFrmHW_WaterPipe, this.tsmiFrmHW_terTaxQty });
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // tsmiSetting
            // 
            this.tsmiSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiUnitSetting, this.tsMetricToIntch, this.tsmiFrmlangeuage, this.tsmiToolInterfaceSet, this.tsmiFrmOptions, this.FormSetToolStriMenuItem });
            this.tsmiSetting.Name = "tsmiSetting";
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiHelpDoc, this.tsmiHelpUpdate, this.tsmiHelpAbout });
            this.tsmiAbout.Name = "tsmiAbout";
            // 
            // cmRoomOp
            // 
            this.cmRoomOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.detailMenu, this.copyMenu, this.deleteMenu });
            this.cmRoomOp.Name = "cmRoomOp";
            // 
            // cmIDACOp
            // 
            this.cmIDACOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ACDetailMenu, this.ACDeleteMenu });
            this.cmIDACOp.Name = "cmIDACOp";
            // 
            // cmODACOp
            // 
            this.cmODACOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ODACDetailMenu, this.ODACDeleteMenu });
            this.cmODACOp.Name = "cmODACOp";
            // 
            // cmBranchOp
            // 
            this.cmBranchOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.branchDetailMenu, this.branchCopyMenu, this.branchDeleteMenu });
            this.cmBranchOp.Name = "cmBranchOp";
            // 
            // cmConLineOp
            // 
            this.cmConLineOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.connectLineDeleteMenu });
            this.cmConLineOp.Name = "cmConLineOp";
            // 
            // cmModeConvertUnit
            // 
            this.cmModeConvertUnit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ModelDetailMenu, this.tsmiCopyModeConverter, this.tsmiDelModeConverter });
            this.cmModeConvertUnit.Name = "cmModeConvertUnit";
            // 
            // cmGeneratorOp
            // 
            this.cmGeneratorOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.generatorDetailMenu, this.generatorCopyMenu, this.generatorDeleteMenu });
            this.cmGeneratorOp.Name = "cmGeneratorOp";
            // 
            // cmWaterTankOp
            // 
            this.cmWaterTankOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.WaterTankDetailMenu, this.WaterTankCopyMenu, this.WaterTankDeletemenu });
            this.cmWaterTankOp.Name = "cmWaterTankOp";
            // 
            // cmBranchGOp
            // 
            this.cmBranchGOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.BranchGDetail, this.BranchGCopy, this.BranchGDelete });
            this.cmBranchGOp.Name = "cmBranchGOp";
            // 
            // cmUndoRedo
            // 
            this.cmUndoRedo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiUndo, this.tsmiRedo, this.pasteMenu, this.branchPaste, this.modeConvertPaste, this.generatorPaste, this.waterTankPaste, this.branchGPaste, this.savaTempletMenu });
            this.cmUndoRedo.Name = "cmUndoRedo";
            // 
            // kcmDelTemplet
            // 
            this.kcmDelTemplet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.deleteTempletMenu, this.RenameTempletMenu, this.sentTempletMenu, this.LoadTempletMenu, this.CheckTempleOkMenu, this.CheckTempleNoMenu });
            this.kcmDelTemplet.Name = "kcmDelTemplet";
            // 
            // cmFloor
            // 
            this.cmFloor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.newSystem, this.renameSystem, this.copySystem, this.deleteSystem });
            this.cmFloor.Name = "cmFloor";
            // 
            // kcmFloorMenu
            // 
            this.kcmFloorMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.kcmFloorNew, this.kcmFloorEdit, this.kcmFloorCopy, this.kcmFloorDelete, this.kcmFloorSave, this.kcmInfoMenu });
            this.kcmFloorMenu.Name = "kcmFloorMenu";
            // 
            // kcmTempletMenu
            // 
            this.kcmTempletMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.kcmTempletSave, this.kcmTempletOpen });
            this.kcmTempletMenu.Name = "kcmTempletMenu";
            // 
            // tsmiProjectManager
            // 
            this.tsmiProjectManager.Name = "tsmiProjectManager";
            this.tsmiProjectManager.Text = "项目";
            this.tsmiProjectManager.ForeColor = System.Drawing.Color.White;
            // 
            // tsmiProjectNew
            // 
            this.tsmiProjectNew.Name = "tsmiProjectNew";
            this.tsmiProjectNew.Text = "新建项目";
            this.tsmiProjectNew.Click += new System.EventHandler(this.kcmProjectNew_Click);
            // 
            // tsmiProjectOpen
            // 
            this.tsmiProjectOpen.Name = "tsmiProjectOpen";
            this.tsmiProjectOpen.Text = "打开项目";
            this.tsmiProjectOpen.Click += new System.EventHandler(this.kcmProjectOpen_Click);
            // 
            // tsmiProjectLastOpen
            // 
            this.tsmiProjectLastOpen.Name = "tsmiProjectLastOpen";
            this.tsmiProjectLastOpen.Text = "最近打开";
            this.tsmiProjectLastOpen.Click += new System.EventHandler(this.kcmProjectOpenLast_Click);
            // 
            // tsmiProjectEdit
            // 
            this.tsmiProjectEdit.Name = "tsmiProjectEdit";
            this.tsmiProjectEdit.Text = "项目设置";
            this.tsmiProjectEdit.Click += new System.EventHandler(this.kcmProjectEdit_Click);
            // 
            // tsmiProjectSave
            // 
            this.tsmiProjectSave.Name = "tsmiProjectSave";
            this.tsmiProjectSave.Text = "保存项目";
            this.tsmiProjectSave.Click += new System.EventHandler(this.kcmProjectSave_Click);
            // 
            // tsmiSave
            // 
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.Text = "定时保存";
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsmiClose
            // 
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Text = "关闭项目";
            this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
            // 
            // tsmiSys
            // 
            this.tsmiSys.Name = "tsmiSys";
            this.tsmiSys.Text = "系统";
            this.tsmiSys.ForeColor = System.Drawing.Color.White;
            this.tsmiSys.Click += new System.EventHandler(this.tsmiSys_Click);
            // 
            // tsmiSysCheck
            // 
            this.tsmiSysCheck.Name = "tsmiSysCheck";
            this.tsmiSysCheck.Text = "系统检查";
            this.tsmiSysCheck.Click += new System.EventHandler(this.tsmiSysCheck_Click);
            // 
            // tsmiCentralControl
            // 
            this.tsmiCentralControl.Name = "tsmiCentralControl";
            this.tsmiCentralControl.Text = "集中控制器";
            this.tsmiCentralControl.Click += new System.EventHandler(this.tsmiCentralControl_Click);
            // 
            // tsmiIdacControllerList
            // 
            this.tsmiIdacControllerList.Name = "tsmiIdacControllerList";
            this.tsmiIdacControllerList.Text = "内机控制器";
            this.tsmiIdacControllerList.Click += new System.EventHandler(this.IdacControllerList);
            // 
            // tsmiRecommendOdu
            // 
            this.tsmiRecommendOdu.Name = "tsmiRecommendOdu";
            this.tsmiRecommendOdu.Text = "推荐";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "推荐外机";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // tsmiRecommendIdu
            // 
            this.tsmiRecommendIdu.Name = "tsmiRecommendIdu";
            this.tsmiRecommendIdu.Text = "推荐内机";
            this.tsmiRecommendIdu.Click += new System.EventHandler(this.tsmiRecommendIdu_Click);
            // 
            // tstbSelectCalc
            // 
            this.tstbSelectCalc.Name = "tstbSelectCalc";
            this.tstbSelectCalc.Text = "选型计算";
            this.tstbSelectCalc.ForeColor = System.Drawing.Color.White;
            // 
            // tsmiFrmCalculateParameter
            // 
            this.tsmiFrmCalculateParameter.Name = "tsmiFrmCalculateParameter";
            this.tsmiFrmCalculateParameter.Text = "计算参数";
            this.tsmiFrmCalculateParameter.Click += new System.EventHandler(this.tsmiFrmCalculateParameter_Click);
            // 
            // tsmiFrmDesignCondition
            // 
            this.tsmiFrmDesignCondition.Name = "tsmiFrmDesignCondition";
            this.tsmiFrmDesignCondition.Text = "室内设计条件";
            this.tsmiFrmDesignCondition.Click += new System.EventHandler(this.tsmiFrmDesignCondition_Click);
            // 
            // tsmiFrmOdusDesignCondition
            // 
            this.tsmiFrmOdusDesignCondition.Name = "tsmiFrmOdusDesignCondition";
            this.tsmiFrmOdusDesignCondition.Text = "室外设计条件";
            this.tsmiFrmOdusDesignCondition.Click += new System.EventHandler(this.tsmiFrmOdusDesignCondition_Click);
            // 
            // tsmiFrmSensibleheatofCool
            // 
            this.tsmiFrmSensibleheatofCool.Name = "tsmiFrmSensibleheatofCool";
            this.tsmiFrmSensibleheatofCool.Text = "显热比";
            this.tsmiFrmSensibleheatofCool.Click += new System.EventHandler(this.tsmiFrmSensibleheatofCool_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Text = "修正系数";
            // 
            // tsmiCoolingHeatingCoefficient
            // 
            this.tsmiCoolingHeatingCoefficient.Name = "tsmiCoolingHeatingCoefficient";
            this.tsmiCoolingHeatingCoefficient.Text = "内机修正系数";
            this.tsmiCoolingHeatingCoefficient.Click += new System.EventHandler(this.内机修正系数ToolStripMenuItem_Click);
            // 
            // tsmiFrmHeatingMatchCoefficient
            // 
            this.tsmiFrmHeatingMatchCoefficient.Name = "tsmiFrmHeatingMatchCoefficient";
            this.tsmiFrmHeatingMatchCoefficient.Text = "制热匹配系数";
            this.tsmiFrmHeatingMatchCoefficient.Click += new System.EventHandler(this.tsmiHeatingMatchCoefficient);
            // 
            // tsmiFrostingCoefficient
            // 
            this.tsmiFrostingCoefficient.Name = "tsmiFrostingCoefficient";
            this.tsmiFrostingCoefficient.Text = "结霜系数";
            this.tsmiFrostingCoefficient.Click += new System.EventHandler(this.tsmiFrostingCoefficient_Click);
            // 
            // tsmiFrmFloorHeatingLoad
            // 
            this.tsmiFrmFloorHeatingLoad.Name = "tsmiFrmFloorHeatingLoad";
            this.tsmiFrmFloorHeatingLoad.Text = "地暖负荷";
            this.tsmiFrmFloorHeatingLoad.Click += new System.EventHandler(this.tsmiFrmFloorHeatingLoad_Click);
            // 
            // tsbtnReportExport
            // 
            this.tsbtnReportExport.Name = "tsbtnReportExport";
            this.tsbtnReportExport.Text = "报表";
            this.tsbtnReportExport.ForeColor = System.Drawing.Color.White;
            // 
            // tsmiSpec
            // 
            this.tsmiSpec.Name = "tsmiSpec";
            this.tsmiSpec.Text = "规格书";
            this.tsmiSpec.Click += new System.EventHandler(this.tsmiSpec_Click);
            // 
            // tsmiFittingList
            // 
            this.tsmiFittingList.Name = "tsmiFittingList";
            this.tsmiFittingList.Text = "配件清单";
            this.tsmiFittingList.Click += new System.EventHandler(this.配件清单ToolStripMenuItem_Click);
            // 
            // tsMateriakBtn
            // 
            this.tsMateriakBtn.Name = "tsMateriakBtn";
            this.tsMateriakBtn.Text = "数据导入";
            this.tsMateriakBtn.ForeColor = System.Drawing.Color.White;
            // 
            // ParameterToolStripMenuItem
            // 
            this.ParameterToolStripMenuItem.Name = "ParameterToolStripMenuItem";
            this.ParameterToolStripMenuItem.Text = "参数导入";
            this.ParameterToolStripMenuItem.Click += new System.EventHandler(this.ParameterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "修正系数导入";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.修正系数ToolStripMenuItem_Click);
            // 
            // tsmiSystem
            // 
            this.tsmiSystem.Name = "tsmiSystem";
            this.tsmiSystem.Text = "维护";
            this.tsmiSystem.ForeColor = System.Drawing.Color.White;
            // 
            // tsmiRegional
            // 
            this.tsmiRegional.Name = "tsmiRegional";
            this.tsmiRegional.Text = "区域维护";
            this.tsmiRegional.Click += new System.EventHandler(this.区域维护ToolStripMenuItem_Click);
            // 
            // tsmiRoomEdit
            // 
            this.tsmiRoomEdit.Name = "tsmiRoomEdit";
            this.tsmiRoomEdit.Text = "房间维护";
            this.tsmiRoomEdit.Click += new System.EventHandler(this.btnRoomEdit_Click);
            // 
            // tsmiquickY
            // 
            this.tsmiquickY.Name = "tsmiquickY";
            this.tsmiquickY.Text = "快速连接竖线";
            this.tsmiquickY.Click += new System.EventHandler(this.快速连接竖线ToolStripMenuItem_Click);
            // 
            // tsmiSeries
            // 
            this.tsmiSeries.Name = "tsmiSeries";
            this.tsmiSeries.Text = "系列维护";
            this.tsmiSeries.Click += new System.EventHandler(this.tsmiSeries_Click);
            // 
            // tsmiFrmBuilding
            // 
            this.tsmiFrmBuilding.Name = "tsmiFrmBuilding";
            this.tsmiFrmBuilding.Text = "建筑类型";
            this.tsmiFrmBuilding.Click += new System.EventHandler(this.tsmiFrmBuilding_Click);
            // 
            // tsmiAttibuteSeting
            // 
            this.tsmiAttibuteSeting.Name = "tsmiAttibuteSeting";
            this.tsmiAttibuteSeting.Text = "外机属性设定";
            this.tsmiAttibuteSeting.Click += new System.EventHandler(this.AttibuteSetingToolStripMenuItem_Click);
            // 
            // tsmiodusESP
            // 
            this.tsmiodusESP.Name = "tsmiodusESP";
            this.tsmiodusESP.Text = "外机静压维护";
            this.tsmiodusESP.Click += new System.EventHandler(this.外机静压维护ToolStripMenuItem_Click);
            // 
            // tsmiEspH_L
            // 
            this.tsmiEspH_L.Name = "tsmiEspH_L";
            this.tsmiEspH_L.Text = "内机静压高低顺序维护";
            this.tsmiEspH_L.Click += new System.EventHandler(this.内机静压高低顺序维护ToolStripMenuItem_Click);
            // 
            // tsmiNewWind
            // 
            this.tsmiNewWind.Name = "tsmiNewWind";
            this.tsmiNewWind.Text = "新风静压";
            this.tsmiNewWind.Click += new System.EventHandler(this.tsmiNewWind_Click);
            // 
            // tsmiFrmBranchModel
            // 
            this.tsmiFrmBranchModel.Name = "tsmiFrmBranchModel";
            this.tsmiFrmBranchModel.Text = "分歧管型号";
            this.tsmiFrmBranchModel.Click += new System.EventHandler(this.tsmiFrmBranchModel_Click);
            // 
            // tsmiFrmOUDAndIDUTube
            // 
            this.tsmiFrmOUDAndIDUTube.Name = "tsmiFrmOUDAndIDUTube";
            this.tsmiFrmOUDAndIDUTube.Text = "内外机配管";
            this.tsmiFrmOUDAndIDUTube.Click += new System.EventHandler(this.tsmiFrmOUDAndIDUTube_Click);
            // 
            // tsmiFrmBreaker
            // 
            this.tsmiFrmBreaker.Name = "tsmiFrmBreaker";
            this.tsmiFrmBreaker.Text = "断路器";
            this.tsmiFrmBreaker.Click += new System.EventHandler(this.tsmiFrmBreaker_Click);
            // 
            // tsmiPipeDrop
            // 
            this.tsmiPipeDrop.Name = "tsmiPipeDrop";
            this.tsmiPipeDrop.Text = "配管高差";
            // 
            // tsmiFrmOdusLimitCapacity
            // 
            this.tsmiFrmOdusLimitCapacity.Name = "tsmiFrmOdusLimitCapacity";
            this.tsmiFrmOdusLimitCapacity.Text = "外机容量限制";
            this.tsmiFrmOdusLimitCapacity.Click += new System.EventHandler(this.tsmiFrmOdusLimitCapacity_Click);
            // 
            // 集中控制器维护ToolStripMenuItem
            // 
            this.集中控制器维护ToolStripMenuItem.Name = "集中控制器维护ToolStripMenuItem";
            this.集中控制器维护ToolStripMenuItem.Text = "集中控制器维护";
            this.集中控制器维护ToolStripMenuItem.Click += new System.EventHandler(this.集中控制器维护ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "生活热水";
            // 
            // tsmiFrmHotWater
            // 
            this.tsmiFrmHotWater.Name = "tsmiFrmHotWater";
            this.tsmiFrmHotWater.Text = "水容量";
            this.tsmiFrmHotWater.Click += new System.EventHandler(this.tsmiFrmHotWater_Click);
            // 
            // tsmiFrmHW_WaterTankImport
            // 
            this.tsmiFrmHW_WaterTankImport.Name = "tsmiFrmHW_WaterTankImport";
            this.tsmiFrmHW_WaterTankImport.Text = "水箱导入";
            this.tsmiFrmHW_WaterTankImport.Click += new System.EventHandler(this.tsmiFrmHW_WaterTankImport_Click);
            // 
            // tsmiFrmHW_GeneratorImport
            // 
            this.tsmiFrmHW_GeneratorImport.Name = "tsmiFrmHW_GeneratorImport";
            this.tsmiFrmHW_GeneratorImport.Text = "热水机导入";
            this.tsmiFrmHW_GeneratorImport.Click += new System.EventHandler(this.tsmiFrmHW_GeneratorImport_Click);
            // 
            // tsmiFrmHW_WaterTank_Odus
            // 
            this.tsmiFrmHW_WaterTank_Odus.Name = "tsmiFrmHW_WaterTank_Odus";
            this.tsmiFrmHW_WaterTank_Odus.Text = "水箱外机";
            this.tsmiFrmHW_WaterTank_Odus.Click += new System.EventHandler(this.tsmiFrmHW_WaterTank_Odus_Click);
            // 
            // tsmiFrmHW_WaterBoxVol
            // 
            this.tsmiFrmHW_WaterBoxVol.Name = "tsmiFrmHW_WaterBoxVol";
            this.tsmiFrmHW_WaterBoxVol.Text = "水箱容积";
            this.tsmiFrmHW_WaterBoxVol.Click += new System.EventHandler(this.tsmiFrmHW_WaterBoxVol_Click);
            // 
            // tsmiFrmHW_WaterPipe
            // 
            this.tsmiFrmHW_WaterPipe.Name = "tsmiFrmHW_WaterPipe";
            this.tsmiFrmHW_WaterPipe.Text = "水管";
            this.tsmiFrmHW_WaterPipe.Click += new System.EventHandler(this.tsmiFrmHW_WaterPipe_Click);
            // 
            // tsmiFrmHW_terTaxQty
            // 
            this.tsmiFrmHW_terTaxQty.Name = "tsmiFrmHW_terTaxQty";
            this.tsmiFrmHW_terTaxQty.Text = "水箱数量";
            this.tsmiFrmHW_terTaxQty.Click += new System.EventHandler(this.tsmiFrmHW_terTaxQty_Click);
            // 
            // frmPipingTestToolStripMenuItem
            // 
            this.frmPipingTestToolStripMenuItem.Name = "frmPipingTestToolStripMenuItem";
            this.frmPipingTestToolStripMenuItem.Text = "配管测试";
            this.frmPipingTestToolStripMenuItem.Click += new System.EventHandler(this.frmPipingTestToolStripMenuItem_Click);
            // 
            // tsmiSetting
            // 
            this.tsmiSetting.Name = "tsmiSetting";
            this.tsmiSetting.Text = "设置";
            this.tsmiSetting.ForeColor = System.Drawing.Color.White;
            this.tsmiSetting.Click += new System.EventHandler(this.tsmiSetting_Click);
            // 
            // tsmiUnitSetting
            // 
            this.tsmiUnitSetting.Name = "tsmiUnitSetting";
            this.tsmiUnitSetting.Text = "单位设置";
            this.tsmiUnitSetting.Click += new System.EventHandler(this.tsmiUnitSetting_Click);
            // 
            // tsMetricToIntch
            // 
            this.tsMetricToIntch.Name = "tsMetricToIntch";
            this.tsMetricToIntch.Text = "公英制";
            this.tsMetricToIntch.Click += new System.EventHandler(this.tsMetricToIntch_Click);
            // 
            // tsmiFrmlangeuage
            // 
            this.tsmiFrmlangeuage.Name = "tsmiFrmlangeuage";
            this.tsmiFrmlangeuage.Text = "语言";
            this.tsmiFrmlangeuage.Click += new System.EventHandler(this.tsmiFrmlangeuage_Click);
            // 
            // tsmiToolInterfaceSet
            // 
            this.tsmiToolInterfaceSet.Name = "tsmiToolInterfaceSet";
            this.tsmiToolInterfaceSet.Text = "界面设置";
            this.tsmiToolInterfaceSet.Click += new System.EventHandler(this.kcmToolInterfaceSet_Click);
            // 
            // tsmiFrmOptions
            // 
            this.tsmiFrmOptions.Name = "tsmiFrmOptions";
            this.tsmiFrmOptions.Text = "选项";
            this.tsmiFrmOptions.Click += new System.EventHandler(this.tsmiFrmOptions_Click);
            // 
            // FormSetToolStriMenuItem
            // 
            this.FormSetToolStriMenuItem.Name = "FormSetToolStriMenuItem";
            this.FormSetToolStriMenuItem.Text = "视图设置";
            this.FormSetToolStriMenuItem.Click += new System.EventHandler(this.FormSetToolStriMenuItem_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Text = "帮助";
            this.tsmiAbout.ForeColor = System.Drawing.Color.White;
            // 
            // tsmiHelpDoc
            // 
            this.tsmiHelpDoc.Name = "tsmiHelpDoc";
            this.tsmiHelpDoc.Text = "帮助文档";
            // 
            // tsmiHelpUpdate
            // 
            this.tsmiHelpUpdate.Name = "tsmiHelpUpdate";
            this.tsmiHelpUpdate.Text = "检查更新";
            this.tsmiHelpUpdate.Visible = false;
            // 
            // tsmiHelpAbout
            // 
            this.tsmiHelpAbout.Name = "tsmiHelpAbout";
            this.tsmiHelpAbout.Text = "关于";
            this.tsmiHelpAbout.Click += new System.EventHandler(this.tsmiHelpAbout_Click);
            // 
            // detailMenu
            // 
            this.detailMenu.Name = "detailMenu";
            this.detailMenu.Text = "房间详情";
            this.detailMenu.Click += new System.EventHandler(this.detailMenu_Click);
            // 
            // copyMenu
            // 
            this.copyMenu.Name = "copyMenu";
            this.copyMenu.Text = "复制";
            this.copyMenu.Click += new System.EventHandler(this.copyMenu_Click);
            // 
            // deleteMenu
            // 
            this.deleteMenu.Name = "deleteMenu";
            this.deleteMenu.Text = "删除";
            this.deleteMenu.Click += new System.EventHandler(this.deleteMenu_Click);
            // 
            // ACDetailMenu
            // 
            this.ACDetailMenu.Name = "ACDetailMenu";
            this.ACDetailMenu.Text = "详情";
            this.ACDetailMenu.Click += new System.EventHandler(this.ACDetailMenu_Click);
            // 
            // ACDeleteMenu
            // 
            this.ACDeleteMenu.Name = "ACDeleteMenu";
            this.ACDeleteMenu.Text = "删除";
            this.ACDeleteMenu.Click += new System.EventHandler(this.ACDeleteMenu_Click);
            // 
            // ODACDetailMenu
            // 
            this.ODACDetailMenu.Name = "ODACDetailMenu";
            this.ODACDetailMenu.Text = "详情";
            this.ODACDetailMenu.Click += new System.EventHandler(this.ODACDetailMenu_Click);
            // 
            // ODACDeleteMenu
            // 
            this.ODACDeleteMenu.Name = "ODACDeleteMenu";
            this.ODACDeleteMenu.Text = "删除";
            this.ODACDeleteMenu.Click += new System.EventHandler(this.ODACDeleteMenu_Click);
            // 
            // branchDetailMenu
            // 
            this.branchDetailMenu.Name = "branchDetailMenu";
            this.branchDetailMenu.Text = "详情";
            // 
            // branchCopyMenu
            // 
            this.branchCopyMenu.Name = "branchCopyMenu";
            this.branchCopyMenu.Text = "复制";
            // 
            // branchDeleteMenu
            // 
            this.branchDeleteMenu.Name = "branchDeleteMenu";
            this.branchDeleteMenu.Text = "删除";
            // 
            // connectLineDeleteMenu
            // 
            this.connectLineDeleteMenu.Name = "connectLineDeleteMenu";
            this.connectLineDeleteMenu.Text = "删除";
            this.connectLineDeleteMenu.Click += new System.EventHandler(this.connectLineDeleteMenu_Click);
            // 
            // ModelDetailMenu
            // 
            this.ModelDetailMenu.Name = "ModelDetailMenu";
            this.ModelDetailMenu.Text = "详情";
            this.ModelDetailMenu.Click += new System.EventHandler(this.ModelDetailMenu_Click);
            // 
            // tsmiCopyModeConverter
            // 
            this.tsmiCopyModeConverter.Name = "tsmiCopyModeConverter";
            this.tsmiCopyModeConverter.Text = "复制";
            this.tsmiCopyModeConverter.Click += new System.EventHandler(this.tsmiCopyModeConverter_Click);
            // 
            // tsmiDelModeConverter
            // 
            this.tsmiDelModeConverter.Name = "tsmiDelModeConverter";
            this.tsmiDelModeConverter.Text = "删除";
            this.tsmiDelModeConverter.Click += new System.EventHandler(this.deleteModeConverter);
            // 
            // generatorDetailMenu
            // 
            this.generatorDetailMenu.Name = "generatorDetailMenu";
            this.generatorDetailMenu.Text = "详情";
            // 
            // generatorCopyMenu
            // 
            this.generatorCopyMenu.Name = "generatorCopyMenu";
            this.generatorCopyMenu.Text = "复制";
            // 
            // generatorDeleteMenu
            // 
            this.generatorDeleteMenu.Name = "generatorDeleteMenu";
            this.generatorDeleteMenu.Text = "删除";
            // 
            // WaterTankDetailMenu
            // 
            this.WaterTankDetailMenu.Name = "WaterTankDetailMenu";
            this.WaterTankDetailMenu.Text = "详情";
            // 
            // WaterTankCopyMenu
            // 
            this.WaterTankCopyMenu.Name = "WaterTankCopyMenu";
            this.WaterTankCopyMenu.Text = "复制";
            // 
            // WaterTankDeletemenu
            // 
            this.WaterTankDeletemenu.Name = "WaterTankDeletemenu";
            this.WaterTankDeletemenu.Text = "删除";
            // 
            // BranchGDetail
            // 
            this.BranchGDetail.Name = "BranchGDetail";
            this.BranchGDetail.Text = "详情";
            // 
            // BranchGCopy
            // 
            this.BranchGCopy.Name = "BranchGCopy";
            this.BranchGCopy.Text = "复制";
            // 
            // BranchGDelete
            // 
            this.BranchGDelete.Name = "BranchGDelete";
            this.BranchGDelete.Text = "删除";
            // 
            // tsmiUndo
            // 
            this.tsmiUndo.Name = "tsmiUndo";
            this.tsmiUndo.Text = "撤销";
            this.tsmiUndo.Click += new System.EventHandler(this.picUndo_Click);
            // 
            // tsmiRedo
            // 
            this.tsmiRedo.Name = "tsmiRedo";
            this.tsmiRedo.Text = "重做";
            this.tsmiRedo.Click += new System.EventHandler(this.picRedo_Click);
            // 
            // pasteMenu
            // 
            this.pasteMenu.Name = "pasteMenu";
            this.pasteMenu.Text = "粘贴";
            this.pasteMenu.Click += new System.EventHandler(this.pasteMenu_Click);
            // 
            // branchPaste
            // 
            this.branchPaste.Name = "branchPaste";
            this.branchPaste.Text = "粘贴分歧管";
            this.branchPaste.Click += new System.EventHandler(this.branchPaste_Click);
            // 
            // modeConvertPaste
            // 
            this.modeConvertPaste.Name = "modeConvertPaste";
            this.modeConvertPaste.Text = "粘贴模式转换器";
            this.modeConvertPaste.Click += new System.EventHandler(this.modeConvertPaste_Click);
            // 
            // generatorPaste
            // 
            this.generatorPaste.Name = "generatorPaste";
            this.generatorPaste.Text = "粘贴热水机";
            this.generatorPaste.Click += new System.EventHandler(this.generatorPaste_Click);
            // 
            // waterTankPaste
            // 
            this.waterTankPaste.Name = "waterTankPaste";
            this.waterTankPaste.Text = "粘贴水箱";
            this.waterTankPaste.Click += new System.EventHandler(this.waterTankPaste_Click);
            // 
            // branchGPaste
            // 
            this.branchGPaste.Name = "branchGPaste";
            this.branchGPaste.Text = "粘贴外机分歧管";
            this.branchGPaste.Click += new System.EventHandler(this.branchGPaste_Click);
            // 
            // savaTempletMenu
            // 
            this.savaTempletMenu.Name = "savaTempletMenu";
            this.savaTempletMenu.Text = "保存为样板间";
            this.savaTempletMenu.Click += new System.EventHandler(this.savaTempletMenu_Click);
            // 
            // deleteTempletMenu
            // 
            this.deleteTempletMenu.Name = "deleteTempletMenu";
            this.deleteTempletMenu.Text = "删除样板间";
            this.deleteTempletMenu.Click += new System.EventHandler(this.deleteTempletMenu_Click);
            // 
            // RenameTempletMenu
            // 
            this.RenameTempletMenu.Name = "RenameTempletMenu";
            this.RenameTempletMenu.Text = "重命名";
            this.RenameTempletMenu.Click += new System.EventHandler(this.RenameTempletMenu_Click);
            // 
            // sentTempletMenu
            // 
            this.sentTempletMenu.Name = "sentTempletMenu";
            this.sentTempletMenu.Text = "上传";
            this.sentTempletMenu.Click += new System.EventHandler(this.sentTempletMenu_Click);
            // 
            // LoadTempletMenu
            // 
            this.LoadTempletMenu.Name = "LoadTempletMenu";
            this.LoadTempletMenu.Text = "下载";
            this.LoadTempletMenu.Click += new System.EventHandler(this.LoadTempletMenu_Click);
            // 
            // CheckTempleOkMenu
            // 
            this.CheckTempleOkMenu.Name = "CheckTempleOkMenu";
            this.CheckTempleOkMenu.Text = "审核通过";
            this.CheckTempleOkMenu.Click += new System.EventHandler(this.CheckTempleOkMenu_Click);
            // 
            // CheckTempleNoMenu
            // 
            this.CheckTempleNoMenu.Name = "CheckTempleNoMenu";
            this.CheckTempleNoMenu.Text = "审核不通过";
            this.CheckTempleNoMenu.Click += new System.EventHandler(this.CheckTempleNoMenu_Click);
            // 
            // newSystem
            // 
            this.newSystem.Name = "newSystem";
            this.newSystem.Text = "新建系统";
            this.newSystem.Click += new System.EventHandler(this.kcmFloorNew_Click);
            // 
            // renameSystem
            // 
            this.renameSystem.Name = "renameSystem";
            this.renameSystem.Text = "编辑系统";
            this.renameSystem.Click += new System.EventHandler(this.kcmFloorEdit_Click);
            // 
            // copySystem
            // 
            this.copySystem.Name = "copySystem";
            this.copySystem.Text = "复制系统";
            this.copySystem.Click += new System.EventHandler(this.kcmFloorCopy_Click);
            // 
            // deleteSystem
            // 
            this.deleteSystem.Name = "deleteSystem";
            this.deleteSystem.Text = "删除系统";
            this.deleteSystem.Click += new System.EventHandler(this.kcmFloorDelete_Click);
            // 
            // kcmFloorNew
            // 
            this.kcmFloorNew.Name = "kcmFloorNew";
            this.kcmFloorNew.Text = "新建";
            this.kcmFloorNew.Click += new System.EventHandler(this.kcmFloorNew_Click);
            // 
            // kcmFloorEdit
            // 
            this.kcmFloorEdit.Name = "kcmFloorEdit";
            this.kcmFloorEdit.Text = "编辑";
            this.kcmFloorEdit.Click += new System.EventHandler(this.kcmFloorEdit_Click);
            // 
            // kcmFloorCopy
            // 
            this.kcmFloorCopy.Name = "kcmFloorCopy";
            this.kcmFloorCopy.Text = "复制";
            this.kcmFloorCopy.Click += new System.EventHandler(this.kcmFloorCopy_Click);
            // 
            // kcmFloorDelete
            // 
            this.kcmFloorDelete.Name = "kcmFloorDelete";
            this.kcmFloorDelete.Text = "删除";
            this.kcmFloorDelete.Click += new System.EventHandler(this.kcmFloorDelete_Click);
            // 
            // kcmFloorSave
            // 
            this.kcmFloorSave.Name = "kcmFloorSave";
            this.kcmFloorSave.Text = "存为样板间";
            this.kcmFloorSave.Enabled = false;
            this.kcmFloorSave.Click += new System.EventHandler(this.savaTempletMenu_Click);
            // 
            // kcmInfoMenu
            // 
            this.kcmInfoMenu.Name = "kcmInfoMenu";
            this.kcmInfoMenu.Text = "项目信息";
            this.kcmInfoMenu.Click += new System.EventHandler(this.kcmProjectEdit_Click);
            // 
            // kcmTempletSave
            // 
            this.kcmTempletSave.Name = "kcmTempletSave";
            this.kcmTempletSave.Text = "保存样板间";
            this.kcmTempletSave.Click += new System.EventHandler(this.savaTempletMenu_Click);
            // 
            // kcmTempletOpen
            // 
            this.kcmTempletOpen.Name = "kcmTempletOpen";
            this.kcmTempletOpen.Text = "样板间";
            this.kcmTempletOpen.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1280, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.kryptonPanel3.Controls.Add(this.kchbNotes);
            this.kryptonPanel3.Controls.Add(this.kblMsgTitle);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new System.Drawing.Size(1280, 24);
            this.kryptonPanel3.TabIndex = 1;
            this.kryptonPanel3.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonPanel3_Paint);
            // 
            // kblMsgTitle
            // 
            this.kblMsgTitle.AutoSize = true;
            this.kblMsgTitle.Location = new System.Drawing.Point(300, 5);
            this.kblMsgTitle.Name = "kblMsgTitle";
            this.kblMsgTitle.Size = new System.Drawing.Size(0, 12);
            this.kblMsgTitle.TabIndex = 0;
            // 
            // kchbNotes
            // 
            this.kchbNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kchbNotes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.kchbNotes.Checked = true;
            this.kchbNotes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kchbNotes.Location = new System.Drawing.Point(1190, 3);
            this.kchbNotes.Name = "kchbNotes";
            this.kchbNotes.Size = new System.Drawing.Size(86, 18);
            this.kchbNotes.TabIndex = 1;
            this.kchbNotes.Text = "滚动通知";
            this.kchbNotes.CheckedChanged += new System.EventHandler(this.kchbNotes_CheckedChanged);
            // 
            // kryptonPanel6
            // 
            // Caption strip of a borderless window; the window keeps its system title bar, so the
            // strip stays hidden.
            this.kryptonPanel6.Controls.Add(this.btnClose);
            this.kryptonPanel6.Controls.Add(this.btnSmall);
            this.kryptonPanel6.Controls.Add(this.kryptonButton2);
            this.kryptonPanel6.Controls.Add(this.kryptonButton1);
            this.kryptonPanel6.Controls.Add(this.pictureBox13);
            this.kryptonPanel6.Controls.Add(this.pictureBox2);
            this.kryptonPanel6.Controls.Add(this.pictureBox1);
            this.kryptonPanel6.Controls.Add(this.lblFormText);
            this.kryptonPanel6.Controls.Add(this.picBoxProject);
            this.kryptonPanel6.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel6.Name = "kryptonPanel6";
            this.kryptonPanel6.Size = new System.Drawing.Size(1280, 30);
            this.kryptonPanel6.TabIndex = 20;
            this.kryptonPanel6.Visible = false;
            this.picBoxProject.Location = new System.Drawing.Point(4, 3);
            this.picBoxProject.Name = "picBoxProject";
            this.picBoxProject.Size = new System.Drawing.Size(24, 24);
            this.picBoxProject.TabStop = false;
            this.lblFormText.AutoSize = true;
            this.lblFormText.Location = new System.Drawing.Point(34, 8);
            this.lblFormText.Name = "lblFormText";
            this.lblFormText.Size = new System.Drawing.Size(77, 12);
            this.lblFormText.Text = "VRF Selector";
            this.pictureBox1.Location = new System.Drawing.Point(400, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabStop = false;
            this.pictureBox2.Location = new System.Drawing.Point(430, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabStop = false;
            this.pictureBox13.Location = new System.Drawing.Point(460, 3);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(24, 24);
            this.pictureBox13.TabStop = false;
            this.kryptonButton1.Location = new System.Drawing.Point(1100, 3);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(24, 24);
            this.kryptonButton2.Location = new System.Drawing.Point(1130, 3);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(24, 24);
            this.btnSmall.Location = new System.Drawing.Point(1220, 3);
            this.btnSmall.Name = "btnSmall";
            this.btnSmall.Size = new System.Drawing.Size(24, 24);
            this.btnSmall.Text = "_";
            this.btnClose.Location = new System.Drawing.Point(1250, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.Text = "X";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.PeolpeNumkbl);
            this.kryptonPanel1.Controls.Add(this.ProjBookklb);
            this.kryptonPanel1.Controls.Add(this.MarkkChkBox);
            this.kryptonPanel1.Controls.Add(this.ModelkChkBox);
            this.kryptonPanel1.Controls.Add(this.ACkChkBox);
            this.kryptonPanel1.Controls.Add(this.RoomkChkBox);
            this.kryptonPanel1.Controls.Add(this.pic_Grid);
            this.kryptonPanel1.Controls.Add(this.picAutobackup);
            this.kryptonPanel1.Controls.Add(this.picViewSetting);
            this.kryptonPanel1.Controls.Add(this.picCheckNo);
            this.kryptonPanel1.Controls.Add(this.picCheckOk);
            this.kryptonPanel1.Controls.Add(this.picDownProject);
            this.kryptonPanel1.Controls.Add(this.picDelete);
            this.kryptonPanel1.Controls.Add(this.picRedo);
            this.kryptonPanel1.Controls.Add(this.picUndo);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(1280, 36);
            this.kryptonPanel1.TabIndex = 2;
            // 
            // picUndo
            // 
            this.picUndo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picUndo.Location = new System.Drawing.Point(8, 4);
            this.picUndo.Name = "picUndo";
            this.picUndo.Size = new System.Drawing.Size(28, 28);
            this.picUndo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picUndo.TabStop = false;
            this.toolTip1.SetToolTip(this.picUndo, "撤销");
            this.picUndo.Click += new System.EventHandler(this.picUndo_Click);
            // 
            // picRedo
            // 
            this.picRedo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRedo.Location = new System.Drawing.Point(40, 4);
            this.picRedo.Name = "picRedo";
            this.picRedo.Size = new System.Drawing.Size(28, 28);
            this.picRedo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRedo.TabStop = false;
            this.toolTip1.SetToolTip(this.picRedo, "重做");
            this.picRedo.Click += new System.EventHandler(this.picRedo_Click);
            // 
            // picDelete
            // 
            this.picDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDelete.Location = new System.Drawing.Point(72, 4);
            this.picDelete.Name = "picDelete";
            this.picDelete.Size = new System.Drawing.Size(28, 28);
            this.picDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDelete.TabStop = false;
            this.toolTip1.SetToolTip(this.picDelete, "删除当前系统的空调");
            this.picDelete.Click += new System.EventHandler(this.picDelete_Click);
            // 
            // picDownProject
            // 
            this.picDownProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDownProject.Location = new System.Drawing.Point(104, 4);
            this.picDownProject.Name = "picDownProject";
            this.picDownProject.Size = new System.Drawing.Size(28, 28);
            this.picDownProject.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDownProject.TabStop = false;
            this.toolTip1.SetToolTip(this.picDownProject, "下载项目");
            this.picDownProject.Click += new System.EventHandler(this.picDownProject_Click);
            // 
            // picCheckOk
            // 
            this.picCheckOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCheckOk.Location = new System.Drawing.Point(136, 4);
            this.picCheckOk.Name = "picCheckOk";
            this.picCheckOk.Size = new System.Drawing.Size(28, 28);
            this.picCheckOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCheckOk.TabStop = false;
            this.toolTip1.SetToolTip(this.picCheckOk, "审核通过");
            this.picCheckOk.Click += new System.EventHandler(this.picCheckOk_Click);
            // 
            // picCheckNo
            // 
            this.picCheckNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCheckNo.Location = new System.Drawing.Point(168, 4);
            this.picCheckNo.Name = "picCheckNo";
            this.picCheckNo.Size = new System.Drawing.Size(28, 28);
            this.picCheckNo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCheckNo.TabStop = false;
            this.toolTip1.SetToolTip(this.picCheckNo, "审核不通过");
            this.picCheckNo.Click += new System.EventHandler(this.picCheckNo_Click);
            // 
            // picViewSetting
            // 
            this.picViewSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picViewSetting.Location = new System.Drawing.Point(200, 4);
            this.picViewSetting.Name = "picViewSetting";
            this.picViewSetting.Size = new System.Drawing.Size(28, 28);
            this.picViewSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picViewSetting.TabStop = false;
            this.toolTip1.SetToolTip(this.picViewSetting, "视图设置");
            this.picViewSetting.Click += new System.EventHandler(this.picViewSetting_Click);
            // 
            // picAutobackup
            // 
            this.picAutobackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAutobackup.Location = new System.Drawing.Point(232, 4);
            this.picAutobackup.Name = "picAutobackup";
            this.picAutobackup.Size = new System.Drawing.Size(28, 28);
            this.picAutobackup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAutobackup.TabStop = false;
            this.toolTip1.SetToolTip(this.picAutobackup, "自动备份");
            this.picAutobackup.Click += new System.EventHandler(this.picAutobackup_Click);
            // 
            // pic_Grid
            // 
            this.pic_Grid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_Grid.Location = new System.Drawing.Point(264, 4);
            this.pic_Grid.Name = "pic_Grid";
            this.pic_Grid.Size = new System.Drawing.Size(28, 28);
            this.pic_Grid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Grid.TabStop = false;
            this.toolTip1.SetToolTip(this.pic_Grid, "网格");
            this.pic_Grid.Click += new System.EventHandler(this.pic_Grid_Click);
            // 
            // RoomkChkBox
            // 
            this.RoomkChkBox.Checked = true;
            this.RoomkChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RoomkChkBox.Location = new System.Drawing.Point(310, 9);
            this.RoomkChkBox.Name = "RoomkChkBox";
            this.RoomkChkBox.Size = new System.Drawing.Size(64, 18);
            this.RoomkChkBox.TabIndex = 0;
            this.RoomkChkBox.Text = "墙体";
            // 
            // ACkChkBox
            // 
            this.ACkChkBox.Checked = true;
            this.ACkChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ACkChkBox.Location = new System.Drawing.Point(380, 9);
            this.ACkChkBox.Name = "ACkChkBox";
            this.ACkChkBox.Size = new System.Drawing.Size(64, 18);
            this.ACkChkBox.TabIndex = 1;
            this.ACkChkBox.Text = "连接管";
            // 
            // ModelkChkBox
            // 
            this.ModelkChkBox.Checked = true;
            this.ModelkChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ModelkChkBox.Location = new System.Drawing.Point(450, 9);
            this.ModelkChkBox.Name = "ModelkChkBox";
            this.ModelkChkBox.Size = new System.Drawing.Size(64, 18);
            this.ModelkChkBox.TabIndex = 2;
            this.ModelkChkBox.Text = "型号";
            // 
            // MarkkChkBox
            // 
            this.MarkkChkBox.Location = new System.Drawing.Point(520, 9);
            this.MarkkChkBox.Name = "MarkkChkBox";
            this.MarkkChkBox.Size = new System.Drawing.Size(64, 18);
            this.MarkkChkBox.TabIndex = 3;
            this.MarkkChkBox.Text = "标注";
            // 
            // ProjBookklb
            // 
            this.ProjBookklb.AutoSize = true;
            this.ProjBookklb.Location = new System.Drawing.Point(600, 12);
            this.ProjBookklb.Name = "ProjBookklb";
            this.ProjBookklb.Size = new System.Drawing.Size(0, 12);
            // 
            // PeolpeNumkbl
            // 
            this.PeolpeNumkbl.AutoSize = true;
            this.PeolpeNumkbl.Location = new System.Drawing.Point(760, 12);
            this.PeolpeNumkbl.Name = "PeolpeNumkbl";
            this.PeolpeNumkbl.Size = new System.Drawing.Size(0, 12);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.btnopenError);
            this.kryptonPanel2.Controls.Add(this.toolStripFlow);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(1280, 64);
            this.kryptonPanel2.TabIndex = 3;
            // 
            // toolStripFlow
            // 
            this.toolStripFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripFlow.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFlow.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.toolStripFlow.Name = "toolStripFlow";
            this.toolStripFlow.Size = new System.Drawing.Size(1280, 64);
            this.toolStripFlow.TabIndex = 0;
            this.toolStripFlow.Text = "toolStripFlow";
            this.toolStripFlow.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripFlow_ItemClicked);
            // 
            // btnopenError
            // 
            this.btnopenError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnopenError.Location = new System.Drawing.Point(1176, 14);
            this.btnopenError.Name = "btnopenError";
            this.btnopenError.Size = new System.Drawing.Size(96, 36);
            this.btnopenError.TabIndex = 1;
            this.btnopenError.Text = "错误列表";
            this.btnopenError.Click += new System.EventHandler(this.btnopenError_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripStatusLabel2 });
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1280, 22);
            this.statusStrip1.TabIndex = 10;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(40, 17);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(40, 17);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnScale);
            this.panel4.Controls.Add(this.btnAdd);
            this.panel4.Controls.Add(this.cmbScaling);
            this.panel4.Controls.Add(this.btnReduce);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1280, 28);
            this.panel4.TabIndex = 4;
            // 
            // btnReduce
            // 
            this.btnReduce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReduce.Location = new System.Drawing.Point(1040, 2);
            this.btnReduce.Name = "btnReduce";
            this.btnReduce.Size = new System.Drawing.Size(28, 24);
            this.btnReduce.TabIndex = 0;
            this.btnReduce.Text = "-";
            this.btnReduce.Click += new System.EventHandler(this.btnReduce_Click);
            // 
            // cmbScaling
            // 
            this.cmbScaling.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbScaling.DisplayMember = "Text";
            this.cmbScaling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScaling.Location = new System.Drawing.Point(1072, 3);
            this.cmbScaling.Name = "cmbScaling";
            this.cmbScaling.Size = new System.Drawing.Size(80, 20);
            this.cmbScaling.TabIndex = 1;
            this.cmbScaling.ValueMember = "Value";
            this.cmbScaling.SelectedIndexChanged += new System.EventHandler(this.cmbScaling_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(1156, 2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(28, 24);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "+";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnScale
            // 
            this.btnScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScale.Location = new System.Drawing.Point(1190, 2);
            this.btnScale.Name = "btnScale";
            this.btnScale.Size = new System.Drawing.Size(80, 24);
            this.btnScale.TabIndex = 3;
            this.btnScale.Text = "100%";
            this.btnScale.Click += new System.EventHandler(this.btnScale_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabCustomerProject);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(232, 601);
            this.panel3.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "项目浏览";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabCustomerProject
            // 
            this.tabCustomerProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tabCustomerProject.Controls.Add(this.tabProjectExplorer);
            this.tabCustomerProject.Controls.Add(this.tabToolbox);
            this.tabCustomerProject.ItemSize = new System.Drawing.Size(114, 24);
            this.tabCustomerProject.Location = new System.Drawing.Point(0, 26);
            this.tabCustomerProject.Name = "tabCustomerProject";
            this.tabCustomerProject.SelectedIndex = 0;
            this.tabCustomerProject.Size = new System.Drawing.Size(232, 575);
            this.tabCustomerProject.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCustomerProject.TabIndex = 1;
            this.tabCustomerProject.SelectedIndexChanged += new System.EventHandler(this.tabCustomerProject_SelectedIndexChanged);
            // 
            // tabProjectExplorer
            // 
            this.tabProjectExplorer.Controls.Add(this.pnl_Button);
            this.tabProjectExplorer.Controls.Add(this.ktvProjectInfo);
            this.tabProjectExplorer.Controls.Add(this.kcmFloorMenu);
            this.tabProjectExplorer.Name = "tabProjectExplorer";
            this.tabProjectExplorer.Size = new System.Drawing.Size(224, 543);
            this.tabProjectExplorer.TabIndex = 0;
            this.tabProjectExplorer.Text = "项目";
            // 
            // kcmFloorMenu
            // 
            this.kcmFloorMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.kcmFloorMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.kcmFloorMenu.Size = new System.Drawing.Size(224, 25);
            this.kcmFloorMenu.TabIndex = 0;
            // 
            // ktvProjectInfo
            // 
            this.ktvProjectInfo.ContextMenuStrip = this.cmFloor;
            this.ktvProjectInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.ktvProjectInfo.HideSelection = false;
            this.ktvProjectInfo.ImageIndex = 0;
            this.ktvProjectInfo.ImageList = this.iProjectInfo;
            this.ktvProjectInfo.Name = "ktvProjectInfo";
            this.ktvProjectInfo.SelectedImageIndex = 0;
            this.ktvProjectInfo.Size = new System.Drawing.Size(224, 180);
            this.ktvProjectInfo.StateImageList = this.ilProject;
            this.ktvProjectInfo.TabIndex = 1;
            this.ktvProjectInfo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ktvProjectInfo_AfterSelect);
            // 
            // pnl_Button
            // 
            this.pnl_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Button.Name = "pnl_Button";
            this.pnl_Button.Size = new System.Drawing.Size(224, 338);
            this.pnl_Button.TabIndex = 2;
            // 
            // tabToolbox
            // 
            this.tabToolbox.Controls.Add(this.pnl_Room);
            this.tabToolbox.Controls.Add(this.kcmTempletMenu);
            this.tabToolbox.Name = "tabToolbox";
            this.tabToolbox.Size = new System.Drawing.Size(224, 543);
            this.tabToolbox.TabIndex = 1;
            this.tabToolbox.Text = "工具箱";
            // 
            // kcmTempletMenu
            // 
            this.kcmTempletMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.kcmTempletMenu.Size = new System.Drawing.Size(224, 25);
            this.kcmTempletMenu.TabIndex = 0;
            // 
            // pnl_Room
            // 
            this.pnl_Room.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Room.Name = "pnl_Room";
            this.pnl_Room.Size = new System.Drawing.Size(224, 518);
            this.pnl_Room.TabIndex = 1;
            // 
            // panelShowAll
            // 
            // Nothing fills these lists; they are created for the code that enables them, and
            // stay hidden.
            this.panelShowAll.Controls.Add(this.listViewControl2);
            this.panelShowAll.Controls.Add(this.listViewControl);
            this.panelShowAll.Name = "panelShowAll";
            this.panelShowAll.Size = new System.Drawing.Size(160, 400);
            this.panelShowAll.TabIndex = 21;
            this.panelShowAll.Visible = false;
            this.listViewControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewControl.Name = "listViewControl";
            this.listViewControl.Size = new System.Drawing.Size(160, 200);
            this.listViewControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewControl2.Name = "listViewControl2";
            this.listViewControl2.Size = new System.Drawing.Size(160, 200);
            // 
            // panelList
            // 
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(160, 100);
            this.panelList.TabIndex = 22;
            this.panelList.Visible = false;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Maximum = 0;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(1048, 17);
            this.hScrollBar1.TabIndex = 6;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Maximum = 0;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 584);
            this.vScrollBar1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1031, 584);
            this.panel1.TabIndex = 8;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel1_DragDrop);
            this.panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel1_DragEnter);
            this.panel1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDoubleClick);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // ilSelect
            // 
            this.ilSelect.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilSelect.ImageSize = new System.Drawing.Size(50, 50);
            // 
            // iProjectInfo
            // 
            this.iProjectInfo.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.iProjectInfo.ImageSize = new System.Drawing.Size(16, 16);
            this.iProjectInfo.Images.Add("Project", new System.Drawing.Bitmap(16, 16));
            this.iProjectInfo.Images.Add("Floor", new System.Drawing.Bitmap(16, 16));
            // 
            // ilProject
            // 
            this.ilProject.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilProject.ImageSize = new System.Drawing.Size(16, 16);
            this.ilProject.Images.Add("Edit.gif", new System.Drawing.Bitmap(16, 16));
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 600000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.Mtimer_Tick);
            // 
            // timerMsg
            // 
            this.timerMsg.Interval = 120;
            this.timerMsg.Tick += new System.EventHandler(this.timerMsg_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.kryptonPanel2);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.kryptonPanel3);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panelShowAll);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.kryptonPanel6);
            this.KeyPreview = true;
            this.MainMenuStrip = this.toolStrip1;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VRF Selector";
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonPanel3.PerformLayout();
            this.kryptonPanel6.ResumeLayout(false);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabCustomerProject.ResumeLayout(false);
            this.tabProjectExplorer.ResumeLayout(false);
            this.tabProjectExplorer.PerformLayout();
            this.tabToolbox.ResumeLayout(false);
            this.tabToolbox.PerformLayout();
            this.panelShowAll.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            this.cmRoomOp.ResumeLayout(false);
            this.cmIDACOp.ResumeLayout(false);
            this.cmODACOp.ResumeLayout(false);
            this.cmBranchOp.ResumeLayout(false);
            this.cmConLineOp.ResumeLayout(false);
            this.cmModeConvertUnit.ResumeLayout(false);
            this.cmGeneratorOp.ResumeLayout(false);
            this.cmWaterTankOp.ResumeLayout(false);
            this.cmBranchGOp.ResumeLayout(false);
            this.cmUndoRedo.ResumeLayout(false);
            this.kcmDelTemplet.ResumeLayout(false);
            this.cmFloor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
