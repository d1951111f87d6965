/*
 * Builds the main design window: a borderless form whose window-creation parameters gain one extra
 * style bit, plus the fields that hold the current project, floor, selected units, copy buffers,
 * undo managers and drawing state. The constructor first builds the designer controls and applies
 * colours. It then reads the IsOpenSys setting into LocalSetting and hides menu entries to match,
 * hooks panel1 mouse events and applies the starting scale. Next it sizes the tab strip, runs Init
 * and localizes the form, and, when ConfigHelperManager reports software update enabled, loads
 * messages and applies user permissions. A missing service endpoint shows a localized message and
 * is logged; any other exception is only logged, and in both cases the steps after the failing one
 * are skipped. The selection, copy and undo fields start null, false or empty, and the constructor
 * leaves them untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.ControlEx;
using VALVAFEN.Draw;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using VALVAFEN.UIUtil;
using AlteVan;
using IxdaRa;
using ReserveInfo;
using DranoRen;
using DranoRen.ServiceEntity;

using System.Collections;

using System.ServiceModel.Channels;
using System.ServiceModel;

namespace VALVAFEN
{
	public partial class FrmMain : Form, IUndoHandler
	{
        
    #region 无标题栏可自由改变大小

        /// <summary>
        /// Overridden so that every time WinForms creates the native window handle, the creation
        /// parameters carry an extra style bit on top of whatever the base form computes from its
        /// own properties.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so the styles derived from the form's properties
                // are kept and only one bit is added.
                CreateParams cp = base.CreateParams;
                // Bitwise OR sets this bit and leaves every other style bit as the base produced
                // it; applying it twice changes nothing.
                cp.Style |= 0x00020000;
                // The returned object is what the handle is created with, so the bit is present
                // each time the handle is created or re-created.
                return cp;
            }
        }
        /// <summary>
        /// Windows message number for the non-client hit test, kept beside the hit-test result
        /// codes declared just below.
        /// </summary>
        const int WM_NCHITTEST = 0x0084;
        /// <summary>
        /// Standard Win32 hit-test result codes (client area, size grip, caption, minimize button),
        /// declared with the same values Windows uses for them.
        /// </summary>
        const int HTCLIENT = 1;
        const int HTSIZE = 4;
        const int HTCAPTION = 2;
        /// <summary>
        /// Message number for a window being resized by dragging its edge.
        /// </summary>
        const int WM_SIZING = 0x214;
        const int HTMINBUTTON = 8;
        /// <summary>
        /// Holds a mouse position between events; it starts at (0,0) until something assigns it.
        /// </summary>
        Point pOldMouse;
        /// <summary>
        /// Width in pixels kept as a constant beside the hit-test codes, so every use of it shares
        /// one value.
        /// </summary>
        const int BorderWidth = 5;
        Point startFrameChoosePoint = new Point();    //框选时鼠标选择窗口的起始位置
        Point endFrameChoosePoint = new Point();  //框选时鼠标选择窗口的结束位置

        /// <summary>
        /// The start point is compared with later positions; equal points mean the mouse has not
        /// actually moved.
        /// </summary>
        Point startMove = new Point();   //鼠标进行移动的起始位置  判断鼠标是否移动了。。。
        #endregion
        private bool isWidthTickMark = false;   //是否是手动设置的刻度尺的宽度
        Point formPoint = new Point(); //窗体的位置


        /// <summary>
        /// Public so other classes can reach the undo manager the form is currently working with;
        /// it is null until assigned.
        /// </summary>
        public UndoManager m_undoManager;
        /// <summary>
        /// Starts null; the constructor does not set it.
        /// </summary>
        Project.ProjectInfo newProject = null;
        /// <summary>
        /// Filled in the constructor from DranoRen.ServiceFacade.UserBase.User, after Init and
        /// localization have run.
        /// </summary>
        MyUser myUser=null;
        /// <summary>
        /// Public pair: a flag and a path that start false and empty; the constructor does not
        /// change either.
        /// </summary>
        public bool isOpenGhs = false;
        public string ghsPath = string.Empty;
        /// <summary>
        /// Set to the form's size right after the mouse handlers are attached, so it records the
        /// size before scaling, tab sizing and Init run.
        /// </summary>
        Size sizeFrmBarbarism = new Size(0, 0);

        //当前项目的撤销管理器 按项目->楼层
        public Dictionary<int, Dictionary<int, UndoManager>> ProjectUndo = new Dictionary<int, Dictionary<int, UndoManager>>();
        //当前项目的楼层对应的管理器
        public Dictionary<int, UndoManager> dicUndoMan = new Dictionary<int, UndoManager>();
        #region GlobalProperty
        /// <summary>
        /// Drawing surfaces and list views kept as fields (not designer members) so the rest of the
        /// partial class can reach them; panel1 receives the wheel and click handlers wired in the
        /// constructor.
        /// </summary>
        private DoubleBufferPanel panelList;
        public DoubleBufferPanel panelShowAll;
        public MyListView listViewControl;
        public MyListView listViewControl2;
        public DoubleBufferPanel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private bool mbQuickLinkLineEnd = false;       //记录快速连接线时，是否连接到最后的对象上，若没有则不用弹出对话窗选择连接方式
        #region 复制空调
        /// <summary>
        /// Copy buffer for air-conditioning units; null means nothing is waiting to be pasted.
        /// </summary>
        private List<VALVAFEN.ACSystem.BaseUnit> mlstUnit2Copy = null;
        private Dictionary<string, string> dicCopyFloorACResoulation = null;    //记录复制单元对象所在层的系统方案是否在同项目下的所有层中不与复制单元对象的系统方案存在冲突
        private bool mbSingleCopy = false;                                      //单独复制一个对象，不是复制整个系统（防止左键双击复制到其他层，会把其他层对应系统里对象删除）
        #endregion
        #endregion
        #region 界面控件
        /// <summary>
        /// Designer container that owns components such as timers and image lists, so they can be
        /// disposed along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList ilSelect;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ContextMenuStrip cmRoomOp;
        private System.Windows.Forms.ToolStripMenuItem deleteMenu;
        private System.Windows.Forms.ToolStripMenuItem detailMenu;
        private System.Windows.Forms.ContextMenu kcmFloor;
        private System.Windows.Forms.ToolStrip kcmFloorMenu;
        private System.Windows.Forms.ToolStripMenuItem kcmFloorNew;
        private System.Windows.Forms.ToolStripMenuItem kcmFloorDelete;
        private System.Windows.Forms.ImageList ilProject;
        private System.Windows.Forms.ToolStripMenuItem kcmInfoMenu;
        private System.Windows.Forms.ContextMenu kcmTemplet;
        private System.Windows.Forms.ToolStrip kcmTempletMenu;
        private System.Windows.Forms.ToolStripMenuItem kcmTempletOpen;
        private System.Windows.Forms.ToolStripMenuItem kcmTempletSave;
        private System.Windows.Forms.Panel pnl_Button;
        private System.Windows.Forms.Panel kryptonPanel1;
        private System.Windows.Forms.CheckBox ModelkChkBox;
        private System.Windows.Forms.CheckBox MarkkChkBox;
        private System.Windows.Forms.ContextMenuStrip cmIDACOp;
        private System.Windows.Forms.ToolStripMenuItem ACDetailMenu;
        private System.Windows.Forms.ToolStripMenuItem ACDeleteMenu;
        private System.Windows.Forms.ContextMenuStrip cmODACOp;
        private System.Windows.Forms.ToolStripMenuItem ODACDetailMenu;
        private System.Windows.Forms.ToolStripMenuItem ODACDeleteMenu;
        private System.Windows.Forms.ContextMenuStrip kcmDelTemplet;
        private System.Windows.Forms.ToolStripMenuItem deleteTempletMenu;
        private System.Windows.Forms.Panel kryptonPanel3;
        private System.Windows.Forms.Button btnScale;
        private System.Windows.Forms.Button btnSmall;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel kryptonPanel6;
        private System.Windows.Forms.PictureBox picBoxProject;
        private System.Windows.Forms.ToolStripMenuItem kcmFloorEdit;
        private System.Windows.Forms.ContextMenuStrip cmBranchOp;
        private System.Windows.Forms.ToolStripMenuItem branchDetailMenu;
        private System.Windows.Forms.ToolStripMenuItem branchDeleteMenu;
        private System.Windows.Forms.ToolStripMenuItem kcmFloorCopy;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ContextMenuStrip cmConLineOp;
        private System.Windows.Forms.ToolStripMenuItem connectLineDeleteMenu;
        private System.Windows.Forms.CheckBox RoomkChkBox;
        private System.Windows.Forms.ToolStripMenuItem copyMenu;
        private System.Windows.Forms.Panel pnl_Room;
        private System.Windows.Forms.ToolStripMenuItem savaTempletMenu;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.ContextMenuStrip cmUndoRedo;
        public System.Windows.Forms.ToolStripMenuItem tsmiUndo;
        public System.Windows.Forms.ToolStripMenuItem tsmiRedo;
        private System.Windows.Forms.CheckBox ACkChkBox;
        private System.Windows.Forms.Panel kryptonPanel2;
        private System.Windows.Forms.PictureBox picUndo;
        private System.Windows.Forms.PictureBox picRedo;
        private System.Windows.Forms.PictureBox picDelete;
        private System.Windows.Forms.Label ProjBookklb;
        private System.Windows.Forms.Label PeolpeNumkbl;
        private System.Windows.Forms.ToolStripMenuItem sentTempletMenu;
        private System.Windows.Forms.ToolStripMenuItem RenameTempletMenu;
        private System.Windows.Forms.PictureBox picDownProject;
        private System.Windows.Forms.ToolStripMenuItem LoadTempletMenu;
        private System.Windows.Forms.PictureBox picCheckNo;
        private System.Windows.Forms.PictureBox picCheckOk;
        private System.Windows.Forms.ToolStripMenuItem CheckTempleOkMenu;
        private System.Windows.Forms.ToolStripMenuItem CheckTempleNoMenu;
        private System.Windows.Forms.Label kblMsgTitle;
        private System.Windows.Forms.Timer timerMsg;
        private System.Windows.Forms.CheckBox kchbNotes;
        private System.Windows.Forms.Button kryptonButton1;
        private System.Windows.Forms.TreeView ktvProjectInfo;
        private System.Windows.Forms.Button kryptonButton2;
        public System.Windows.Forms.ToolStripMenuItem kcmFloorSave;
        public System.Windows.Forms.Label lblFormText;
        private System.Windows.Forms.MenuStrip toolStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjectManager;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjectNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjectOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjectEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjectSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjectLastOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiCentralControl;
        private System.Windows.Forms.ToolStripMenuItem tsmiSystem;
        private System.Windows.Forms.ToolStripMenuItem tsmiRoomEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem tstbSelectCalc;
        private System.Windows.Forms.ToolStripMenuItem tsMateriakBtn;
        private System.Windows.Forms.ToolStripMenuItem tsbtnReportExport;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem tsmiClose;
        private System.Windows.Forms.ToolStripMenuItem tsmiAttibuteSeting;
        private System.Windows.Forms.ContextMenuStrip cmModeConvertUnit;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelModeConverter;
        private System.Windows.Forms.ToolStripMenuItem tsmiSpec;
        private System.Windows.Forms.ToolStripMenuItem tsmiFittingList;
        private System.Windows.Forms.ContextMenuStrip cmFloor;
        private System.Windows.Forms.ToolStripMenuItem newSystem;
        private System.Windows.Forms.ToolStripMenuItem deleteSystem;
        private System.Windows.Forms.ToolStripMenuItem copySystem;
        private System.Windows.Forms.ToolStripMenuItem tsmiIdacControllerList;
        private System.Windows.Forms.Button btnopenError;
        private System.Windows.Forms.ToolStripMenuItem ParameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiquickY;
        private System.Windows.Forms.ToolStripMenuItem branchCopyMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiRegional;
        private System.Windows.Forms.ToolStripMenuItem tsmiToolInterfaceSet;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnitSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyModeConverter;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmBreaker;
        private System.Windows.Forms.ToolStripMenuItem renameSystem;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmCalculateParameter;
        private System.Windows.Forms.ToolStripMenuItem tsMetricToIntch;
        private System.Windows.Forms.ToolStripMenuItem pasteMenu;
        private System.Windows.Forms.ToolStripMenuItem branchPaste;
        private System.Windows.Forms.ToolStripMenuItem modeConvertPaste;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmlangeuage;
        private System.Windows.Forms.ToolStripMenuItem tsmiSys;
        private System.Windows.Forms.ToolStripMenuItem tsmiSeries;
        private System.Windows.Forms.ToolStripMenuItem tsmiSysCheck;
        private System.Windows.Forms.ToolStripMenuItem ModelDetailMenu;
        private System.Windows.Forms.ContextMenuStrip cmGeneratorOp;
        private System.Windows.Forms.ToolStripMenuItem generatorDetailMenu;
        private System.Windows.Forms.ToolStripMenuItem generatorCopyMenu;
        private System.Windows.Forms.ToolStripMenuItem generatorDeleteMenu;
        private System.Windows.Forms.ContextMenuStrip cmWaterTankOp;
        private System.Windows.Forms.ToolStripMenuItem WaterTankDetailMenu;
        private System.Windows.Forms.ToolStripMenuItem WaterTankCopyMenu;
        private System.Windows.Forms.ToolStripMenuItem WaterTankDeletemenu;
        private System.Windows.Forms.ToolStripMenuItem generatorPaste;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmOdusDesignCondition;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiPipeDrop;
        private System.Windows.Forms.ToolStripMenuItem tsmiCoolingHeatingCoefficient;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmSensibleheatofCool;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmHeatingMatchCoefficient;
        private System.Windows.Forms.ToolStripMenuItem tsmiRecommendOdu;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewWind;
        private System.Windows.Forms.ToolStripMenuItem tsmiRecommendIdu;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmBuilding;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmDesignCondition;
        private System.Windows.Forms.ToolStripMenuItem tsmiodusESP;
        private System.Windows.Forms.ToolStripMenuItem tsmiEspH_L;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmFloorHeatingLoad;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmBranchModel;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmOUDAndIDUTube;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrostingCoefficient;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmHW_WaterTankImport;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmHW_GeneratorImport;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmHW_WaterTank_Odus;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmHW_WaterBoxVol;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmHW_WaterPipe;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmHW_terTaxQty;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmHotWater;
        private System.Windows.Forms.Button btnReduce;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cmbScaling;
        private System.Windows.Forms.ToolStripMenuItem waterTankPaste;
        private System.Windows.Forms.ToolStripMenuItem branchGPaste;
        private System.Windows.Forms.ContextMenuStrip cmBranchGOp;
        private System.Windows.Forms.ToolStripMenuItem BranchGDetail;
        private System.Windows.Forms.ToolStripMenuItem BranchGCopy;
        private System.Windows.Forms.ToolStripMenuItem BranchGDelete;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStrip toolStripFlow;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmOdusLimitCapacity;
        /// <summary>
        /// Field with a Chinese identifier, which C# allows; it is referenced by this exact name.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 集中控制器维护ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private System.Windows.Forms.ToolStripMenuItem FormSetToolStriMenuItem;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.PictureBox picViewSetting;
        private System.Windows.Forms.PictureBox picAutobackup;
        private System.Windows.Forms.PictureBox pic_Grid;
        private System.Windows.Forms.ToolStripMenuItem frmPipingTestToolStripMenuItem;
        private System.Windows.Forms.TabControl tabCustomerProject;
        private System.Windows.Forms.TabPage tabProjectExplorer;
        private System.Windows.Forms.TabPage tabToolbox;
        private System.Windows.Forms.ImageList iProjectInfo;
        #endregion
        #region 工具栏按钮
        /*设备对象*/
        private ToolStripButton tsBtnFlow_IDAC = null;
        /// <summary>
        /// Flow-chart toolbar buttons start null and are not created in the constructor shown here,
        /// so code that uses them must run after they are assigned.
        /// </summary>
        private ToolStripButton tsBtnFlow_Branch = null;
        private ToolStripButton tsBtnFlow_BranchT = null;
        private ToolStripButton tsBtnFlow_Mode = null;
        private ToolStripButton tsBtnFlow_ODAC = null;
        private ToolStripButton tsBtnFlow_Water = null;
        private ToolStripButton tsBtnFlow_FloorHeat = null;
        private ToolStripButton tsBtnFlow_Generator = null;
        private ToolStripButton tsBtnFlow_Translator = null;
        private ToolStripButton tsBtnFlow_Cal = null;
        private ToolStripButton tsBtnFlow_Spec = null;
        private ToolStripButton tsBtnFlow_Report = null;
        private ToolStripButton tsBtnFlow_StaticArrow = null;


        /// <summary>
        /// Unlike the toolbar buttons above, this picture box is created with the field itself, so
        /// it is never null.
        /// </summary>
        private PictureBox picBtnFlow_DynArrow = new PictureBox();



        #endregion
        #region LocalMember
        /// <summary>
        /// Mode and busy flags start false.
        /// </summary>
        private bool isPlay = false;    //是否是演讲模式
        private bool tfBusy = false;    //是否正常运作
        private Room.Floor currChooseFloor = null;   //当前选中的楼层
        private Project.ProjectInfo currProject = null;  //当前选择的项目
		/// <summary>
		/// Starts null, so code reading it before a project is loaded must allow for no groups.
		/// </summary>
		private List<Resolution> acGroupList = null;  //当前项目对象分的组
        public ShowTypeEnum currShowType = ShowTypeEnum.AC;//主窗体显示的是房间图还是系统图
        private TextBoxEx tbTickMark = null;  //刻度尺的输入框
		/// <summary>
		/// Created with the field, so it exists before the constructor body runs.
		/// </summary>
		private HomeWork currWork = new HomeWork();//主页面的界面图片对象
        private int beforeACNum = 0;//记录每次保存项目的对象总个数,用于下载更新项目详细信息
        private bool isNeedUpdate = false;//是否需要下载最新项目详细信息
        /// <summary>
        /// Two separate lock objects; a section locking one does not exclude a section locking the
        /// other.
        /// </summary>
        private object _locker = new object();//锁变量，防止窗体刷新时与主界面相互影响
        private bool _tfNeedPaint = true;//记录是否重新绘制界面
        private bool tfPaintAll = false;//记录界面上是否有框选中的项目，如是有则在进行绘制时，与其他对象绘制方式不同
        /// <summary>
        /// Lock object with no comment of its own, distinct from _locker above.
        /// </summary>
        object thisLock = new object();
        private string oldMsg="";//记录最新的消息，与此对比，用于自动弹出消息
        #endregion
        #region 房间图
        private bool isRoomMove = false;//记录房间对象是否能移动
        private bool isRoomMoving = false;//记录房间对象是否正在移动
        private bool isRoomCanZoom = false;
        private bool isRoomZooming = false;
        private RoomUnit currChooseRoom = null;//记录当前选择的房间对象
        private RoomUnit currHoverRoom = null;//记录当前鼠标经过的房间对象
        #endregion

        #region 系统图
        /// <summary>
        /// Selection slots, one per kind of system-diagram unit, each null while nothing of that
        /// kind is chosen.
        /// </summary>
        private IDACUnit currChooseIDACUnit = null;
        private ODACUnit currChooseODACUnit = null;
        private BranchUnit currChooseBranchUnit = null;
        private BranchUnit currChooseBranchTUnit = null;
        private BranchGUnit currChooseBranchGUnit = null;
        private GeneratorUnti currChooseGeneratorUnti = null; //当前选择的制冷机单元
        private WaterTankUnit currChooseWaterTankUnit = null; //当前选择的储水单元
        private TranslatorUnit currChooseTranslatorUnit = null;
        private RadiantFloorHeatingUnit currChooseRadiantFloorHeatingUnit = null;
        private WaterPipeLinkUnit currChooseWaterPipeLinkUnit = null;
        private ConnectLine currConnectLine = null;
        private ModeConvertUnit currChooseModeConvertUnit = null;




        private int iCurrMoveType = 0;  //当前绘制类型0：移动已绘制的设备1：绘制新的房间 2绘制新的系统图3：绘制房间图与系统图的虚拟连接线
        private bool isMatching = false;//记录当前匹配方案的状态.
		private bool isLeftClick=true;
		//统计框范围内中央空调单元数量
		private bool isFrameChooseRect = false;	//框是否绘制完成标志
		private bool isFrameMove = false;       //框区域是否移动
        private bool KeepGoOn = true; //是否继续对接查询

		/// <summary>
		/// Starts null, as do the tick-mark and room fields beside it.
		/// </summary>
		private ConnectLine currChooseline=null;
		private DrawBase dbTickMark=null;  //记录当前刻度尺的对象
        private RoomUnit roomTickMark = null;//记录当前显示的是哪个楼层的房间图上有刻度尺
		private DrawBase currChooseDrawBase=null;
		private bool isNeedRoomForCopy = false;
        private RoomUnit currNeedCopyRoom = null;  //当前需要粘贴的房间对象
        private string currChooseTemplet = "";  //当前选择要导入的模板名称
        /// <summary>
        /// Starts as an empty placeholder node rather than null, so reading it needs no null check
        /// before a real node is chosen.
        /// </summary>
        private TreeNode SelectedNode = new TreeNode();
        private int uProjNum = 0;   //记录当前打开的项目是软件的第几个项目
        private bool formMove = false; //窗体是否移动
		private bool isShowAll=false;
		#endregion
        /// <summary>
        /// 回车滚动值
        /// </summary>
        int ScrollValue = 10;
        /// <summary>
        /// Starts at -1, a value outside the zero-based range used for indexes.
        /// </summary>
        int Copytype = -1;
		string strMsg=string.Empty;
        private bool isNeedBranchForCopy = false;
        private bool isNeedBranchTForCopy = false;
        private BranchUnit currNeedCopyBranch = null;
        private BranchUnit currNeedCopyBranchT = null;
        private bool isNeedModeConvertForCopy = false;
        private ModeConvertUnit currNeedCopyModeConvert = null;
        /// <summary>
        /// Fixed integer step of 3, set only by its initializer here.
        /// </summary>
        int iMoveCopyY = 3;

        private bool isNeedGeneratorForCopy = false;  //是否需要复制制冷机组
        private GeneratorUnti currNeedCopyGenerator = null;  //记录需要复制的制冷机组单元

        private bool isNeedWaterTankForCopy = false;  //是否需要储水单元
        private WaterTankUnit currNeedCopyWaterTank = null;  //记录需要复制的储水单元单元

        private bool isNeedRadiantFloorHeatingForCopy = false;

        private bool isNeedBranchGForCopy = false;
        private BranchGUnit currNeedCopyBrachG = null;  //记录需要复制的BrachG单元

        /// <summary>
        /// Single current copy source, held apart from the per-type copy flags and objects above.
        /// </summary>
        private VALVAFEN.ACSystem.BaseUnit mCurrCopyUnit = null;        //当前复制的对象
		/// <summary>
		/// Created empty with the field, so adding to it needs no null check.
		/// </summary>
		List<System.Guid> lstACGUID=new List<Guid>();//记录修改前单个对象的guid集
        /// <summary>
        /// Starts at 1.0F, which leaves sizes unchanged when multiplied.
        /// </summary>
        private float Scaling = 1.0F;//比例

        /// <summary>
        /// Untyped ArrayList and Hashtable collections; every read returns object and must be cast
        /// back to the stored type.
        /// </summary>
        private ArrayList nameArr = new ArrayList();
        private Hashtable lstViewHash = new Hashtable();
        /// <summary>
        /// Public group maps, kept in parallel sets for the system view and for the room view (the
        /// Room-suffixed fields).
        /// </summary>
        public Hashtable panelHash = new Hashtable();
        public Hashtable btnHash = new Hashtable();
        private Hashtable name_Index = new Hashtable();
        /// <summary>
        /// The current group names start as empty strings, not null.
        /// </summary>
        public string strCurrChooseACGroup = "";
        private ArrayList nameArrRoom = new ArrayList();
        public Hashtable btnHashRoom = new Hashtable();
        public Hashtable panelHashRoom = new Hashtable();
        private Hashtable name_IndexRoom = new Hashtable();
        public string strCurrChooseRoomGroup = "";
        /// <summary>
        /// Counter starting at zero.
        /// </summary>
        private int roomError = 0;

        /// <summary>
        /// Start and end points of a drag begun on a sub-unit connection line, both (0,0) until a
        /// drag sets them.
        /// </summary>
        Point mChildOdusStartPoint = new Point();//记录从子机连接线点击的坐标
        Point mChildOdusEndPoint = new Point();  //记录从子机连接线点击点，松开的坐标

        #region 初始化主页面右侧控件
		/// <summary>
		/// Order matters: designer controls must exist before colours, menu visibility, event
		/// wiring, scaling and Init touch them, and localization runs after Init so the controls it
		/// changes already exist.
		/// </summary>
		public FrmMain()
		{
            // A single try wraps the whole setup, so the first exception skips every later step
            // while the form is still created.
            try
            {
                // Creates every designer control; nothing below can run before this.
                InitializeComponent();
                #region  颜色
                //系统菜单
                changeColor();
                #endregion
                #region 判断是否开启系统相关功能  功能隐藏
                // Reading the configuration has its own try so that a failure there does not abort
                // the rest of the setup.
                try
                {
                    // May return null when the key is absent from the config file.
                    string IsOpenSys = System.Configuration.ConfigurationManager.AppSettings["IsOpenSys"];

                    // A missing, empty or whitespace value leaves LocalSetting.IsOpenSys as it was
                    // before this constructor ran.
                    if (!string.IsNullOrWhiteSpace(IsOpenSys))
                    {
                        // Only the exact string "0" turns the feature off; any other non-blank
                        // value, such as "1" or "no", turns it on.
                        LocalSetting.IsOpenSys = IsOpenSys == "0" ? false : true;
                    }
                }
                catch (Exception)
                {
                    // If reading the setting throws, the feature is forced on.
                    LocalSetting.IsOpenSys = true;
                }

                // toolStripFlow is passed by ref, so the called method may replace the tool strip
                // instance this field refers to.
                GarsaLin.Common.FlowChartCommon.Init(kryptonPanel2.Location, btnopenError, ref toolStripFlow);
                // When the feature is off, the system menu items are hidden one by one and then
                // three entries are shown again.
                if (!LocalSetting.IsOpenSys)
                {
                    // Each entry is cast to ToolStripDropDownItem as the loop reads it.
                    foreach (ToolStripDropDownItem item in tsmiSystem.DropDownItems)
                    {
                        item.Visible = false;
                    }
                    // These three are set visible again after the loop has hidden all items of the
                    // system menu.
                    tsmiRegional.Visible = true;
                    tsmiRoomEdit.Visible = true;
                    tsmiquickY.Visible = true;
                    // Checking and the system item stay hidden, along with generator paste and the
                    // system menu itself.
                    tsmiSys.Visible = false;
                    tsmiSysCheck.Visible = false;
                    generatorPaste.Visible = false;
                    tsmiSystem.Visible = false;
                }
                //打开项目
                tsmiProjectLastOpen.Visible = true;
                // The update menu is shown only when ConfigHelperManager reports software update
                // enabled; otherwise it keeps its designer visibility.
                if (ConfigHelperManager.GetSorftUpdate())
                {
                    tsmiHelpUpdate.Visible = true;
                }

                // Set visible here whatever IsOpenSys is, after having also been set on the
                // disabled path above.
                tsmiquickY.Visible = true;
                #endregion
                
                // Hooked in code rather than in the designer; if the constructor runs twice on one
                // form, each handler is attached twice.
                this.panel1.MouseWheel += new MouseEventHandler(Panel1_MouseWheel);
                this.panel1.MouseClick += new MouseEventHandler(panel1_MouseClick);
                sizeFrmBarbarism = this.Size;

                //默认为Scaling为1   BtnScaling_Click运行后，
                btnScale_Click(null, null);

                // Tab control width is the label width plus 4 pixels, and each tab header gets
                // half the label width; for a 200-pixel label that gives a 204-pixel control with
                // 100-pixel headers.
                tabCustomerProject.Size = new Size(label1.Size.Width + 4, tabCustomerProject.Size.Height);
                tabCustomerProject.ItemSize = new Size(label1.Size.Width / 2, tabCustomerProject.ItemSize.Height);

                // Runs after the scale and tab sizes are set, so its work sees those values.
                Init();
                // the menus, strips and panels take the language chosen at sign-in
                Localization.RefreshLanguage(this);
                #region 判断是否权限控制界面
                // Takes the signed-in user from the service facade; the permission step below runs
                // after this assignment.
                myUser = DranoRen.ServiceFacade.UserBase.User;

                // Message loading and permission checks both depend on the same update setting as
                // the update menu; when it is off, neither runs.
                if (ConfigHelperManager.GetSorftUpdate())
                {
                    // Messages are fetched before permissions are applied.
                    GetMsgContent();
                    SetUserPermission();
                }
				//集中控制限制
				if (!LocalSetting.IsOpenSys)
				{
					// Repeats the hiding of the system menus after Init, localization and
					// permission setup, so none of those steps can leave them visible while the
					// feature is off.
					tsmiSystem.Visible = false;
					tsmiSys.Visible = false;
				}
                //复制制冷机组
                generatorCopyMenu.Visible = false;
                //复制室外机连接线
                BranchGCopy.Visible = false;
                //复制储水单元
                WaterTankCopyMenu.Visible = false;
            
             
              
                #endregion

            }
            catch (EndpointNotFoundException ex)
            {

                // EndpointNotFoundException comes from WCF when the service address cannot be
                // reached; the user sees a localized message and the details go to the log.
                MessageBox.Show(Localization.GetShonMsg("23000"));
                Logger.Write("FrmMain获取服务器价格数据异常FrmMain()." + ex.ToString());
            }
            catch (Exception ex)
            {
                // Any other failure is only logged, and the form opens with whatever setup
                // finished before the exception.
                Logger.Write("FrmMain类中加载主窗体时,出现问题FrmMain()." + ex.ToString());
            }
           

		}
      

        #endregion

       /// <summary>
       /// Timer handler with an empty body; a tick routed here changes no state.
       /// </summary>
       private void Mtimer_Tick(object sender, EventArgs e)
       {

       }
	}
}
