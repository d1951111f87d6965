/*
 * Runs a three-page settings wizard that edits a project and one of its floors. Both constructors
 * set the mode flags, pick the starting page and hide the tab headers. btnDown_Click and
 * btnUp_Click change pageIndex and call setE, or setF for a new floor, to attach the matching
 * page. In edit mode a serialized copy of the project is edited, and InitData moves values between
 * that copy and the controls. The form fields pageIndex, the mode flags, funtype, project and
 * CurrFloor carry the state between page changes.
 */
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.ControlEx;
using VALVAFEN.Project;
using VALVAFEN.Room;
using GarsaLin.Common;
using GarsaLin.UIUtil;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    public partial class FrmProjectSetting : UIUtil.MyForm
    {
        /// <summary>
        /// Current wizard page, from 1 to 3. Only the page with this number is attached to
        /// tabControl1. A new floor starts at 2.
        /// </summary>
        private int pageIndex = 1;
        /// <summary>
        /// The constructors set the three mode flags together. Edit mode has IsEdit true. A new
        /// project has IsNewProject true. A new floor has IsNewFloor true with the other two false.
        /// </summary>
        private bool IsNewProject = true;
        private bool IsNewFloor = false;
        private int MaxRoom = 80;
        private bool tfEdit = false;
        public bool IsEdit
        {
            get
            {
                return tfEdit;
            }
            set
            {
                tfEdit = value;
            }
        }
        private ProjectInfo project;
        private FrmMain frmMain;
        /// <summary>
        /// Heat-source type copied from cmbFunType. Zero means it has not been read yet. The first
        /// forward click sets it, and later clicks keep that first value.
        /// </summary>
        private int funtype = 0;

        /// <summary>
        /// Snapshots taken before any editing. mFloorOld is the floor in the snapshot whose FloorId
        /// matches the floor currently open in the main view.
        /// </summary>
        ProjectInfo mProjectOld = null;
        Floor mFloorOld = null;

        private Floor _CurrFloor;
        public Floor CurrFloor 
        {
            get
            {
                return _CurrFloor;
            }
            set
            {
                _CurrFloor = value;
            }
        }
     
        #region 变量无意义赋值
        double dTmpInDBT_C = 0;
        double dTmpInWBT_C = 0;
        double dTmpRelativeHumidity_C = 0;
        double dTmpInDBT_H = 0;
        #endregion
        private AlteVan.db5DataSet.IdusRecommendDataTable dtIdusRecommend = null;
        public FrmProjectSetting(FrmMain frm, ProjectInfo _project, bool isNew = true)
        {
            try
            {
                InitializeComponent();
                if (isNew == false)
                {
                    IsEdit = true;
                    IsNewProject = false;
                }
                else
                {
                    IsEdit = false;
                    IsNewProject = true;
                }
                // The culture is set on the current thread, so it also applies to other forms
                // created on that thread afterwards.
                if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en")
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                }
                tabControl1.SizeMode = TabSizeMode.Fixed;//不显示tabpage
                tabControl1.ItemSize = new System.Drawing.Size(0, 1);//不显示tabpage
                // A page is shown by giving it tabControl1 as its Parent and hidden by setting its
                // Parent to null. Only tp1 stays attached at the start.
                tp1.Parent = tabControl1;
                tp2.Parent = null;
                tp3.Parent = null;
                frmMain = frm;
                if (IsEdit)
                {
                    //次处保存初始化的数据，用于点击取消后还原数据
                    if (_project != null)
                    {
                        mProjectOld = _project.Clone() as ProjectInfo;
                        foreach (Floor flr in mProjectOld.AllFloor)
                        {
                            Floor floor = flr;
                            if (floor.FloorId == VALVAFEN.ModelView.View_Common.CurrentFloor.FloorId)
                            {
                                mFloorOld = floor;
                                break;
                            }
                        }
                    }

                    // An XML round trip gives a separate ProjectInfo, so edits made in this form
                    // do not reach the caller's object until it is handed back.
                    string xml = SerializerHelper<ProjectInfo>.XmlSerialize(_project);
                    project = SerializerHelper<ProjectInfo>.XmlDeserializeStr(xml);
                    // This loop has no break, so if more than one floor matches, the last match
                    // becomes CurrFloor. If none matches, CurrFloor stays null.
                    foreach (Floor flr in project.AllFloor)
                    {
                        Floor floor = flr;
                        if (floor.FloorId == VALVAFEN.ModelView.View_Common.CurrentFloor.FloorId)
                        {
                            CurrFloor = floor;
                        }
                    }
                    txtProjectName.Text = project.ProjectName;
                    txtProjectName.Enabled = false;
                    txtOwnerRoomNum.Text = project.OwnerRoomNum;
                    txtOwnerAddr.Text = project.OwnerAddr;
                    this.cmbExp_Cus.Text = project.CustomInf.Name;
                    this.txt_C_Position.Text = project.CustomInf.Position;
                    this.txt_C_Company.Text = project.CustomInf.Company;
                    this.txt_C_Address.Text = project.CustomInf.Address;
                    this.txt_C_Tel.Text = project.CustomInf.Telephone;
                    this.txt_C_Fax.Text = project.CustomInf.Fax;
                    this.cmbExp_Designer.Text = project.ThePerson.Name;
                    this.txt_D_Position.Text = project.ThePerson.Position;
                    this.txt_D_Company.Text = project.ThePerson.Company;
                    this.txt_D_Address.Text = project.ThePerson.Address;
                    this.txt_D_Tel.Text = project.ThePerson.Telephone;
                    this.txt_D_Fax.Text = project.ThePerson.Fax;
                    this.txt_dec.Text = project.Remark;
                    txt_RoomNumber.ReadOnly = true;
                }
                else
                {
                    // A new project is edited in place, with no copy, and gets an empty Floor to
                    // hold the page 2 conditions.
                    project = _project;
                    CurrFloor = new Floor();
                }
                // AreaId is recomputed from the local AREA setting in every mode, which replaces
                // any value the project already had.
                project.AreaId = GetRClass(VALVAFEN.Common.Utiltity.ConvertInt(VALVAFEN.Common.LocalSetting.SettingPar.AREA));
                // The cool/heat radio handler also runs once when the form first appears, so its
                // effects apply before the user clicks anything.
                this.Shown += new EventHandler(rbtCool_CheckedChanged);
            }
            catch (Exception ex)
            {
                Logger.WriteSystemlog("frmProjectSetting-构造函数有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the floor name in the title bar on pages 2 and 3, and the plain title on page 1.
        /// If CurrFloor is null or has no name, the title is left unchanged.
        /// </summary>
        private void FrmProjectSetting_RefreshedTitle(int index)
        {
            if (CurrFloor == null)
                return;
            if (!string.IsNullOrEmpty(CurrFloor.FloorName))
            {
                if (index != 1)
                {
                    this.lblFormText.Text = "VRF Selector-" + CurrFloor.FloorName;
                }
                else
                { this.lblFormText.Text = "VRF Selector"; }
            }
        }

        /// <summary>
        /// 添加一层时点击设置触发的函数
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="_project"></param>
        /// <param name="_Floor"></param>
        public FrmProjectSetting(FrmMain frm, ProjectInfo _project, Floor _Floor)
        {
            //设置当前页码为2，即当前页为选择系统部分
            IsNewFloor = true;
            // This mode starts directly on page 2 and never shows page 1. _project must be
            // non-null, because AreaId is set on it without a check.
            IsEdit = false;
            IsNewProject = false;
            InitializeComponent();
            if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            tabControl1.SizeMode = TabSizeMode.Fixed;//不显示tabpage
            tabControl1.ItemSize = new System.Drawing.Size(0, 1);//不显示tabpage
            tp2.Parent = tabControl1;
            tp1.Parent = null;
            tp3.Parent = null;
            pageIndex = 2;
            frmMain = frm;
            project = _project;
            if (_project != null)
            {
                mProjectOld = _project.Clone() as ProjectInfo;
            }
            CurrFloor = _Floor;
            project.AreaId = GetRClass(VALVAFEN.Common.Utiltity.ConvertInt(VALVAFEN.Common.LocalSetting.SettingPar.AREA));
            this.Shown += new EventHandler(rbtCool_CheckedChanged);
        }

        /// <summary>
        /// Goes back one page with no bounds check. It relies on setE and setF disabling or hiding
        /// btnlast on the first page each mode can reach.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            pageIndex--;
            if (IsNewFloor)
            {
                setF();
            }
            else
            {
                setE();
            }
        }
        /// <summary>
        /// Checks that the dry-bulb reading is strictly higher than the wet-bulb reading for each
        /// mode that is selected. For example, 27 over 19 passes, but 19 over 19 fails.
        /// </summary>
        private bool CheckVolidTemp()
        {
            bool tf = true;

            if (rbtCool.Checked)
            {
                // Cooling checks only the indoor pair.
                if (txtInDBT_Cool.Value <= txtInWBT_Cool.Value)
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("6027"));
                    return false;
                }

            }
            else if (rbtHeat.Checked)
            {
                // Heating checks only the outdoor pair.
                if (txtOutDBT_Heat.Value <= txtOutWBT_Heat.Value)
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("6027"));
                    return false;
                }

            }
            else
            {
                // Combined cool and heat mode needs both pairs to pass. Any failure shows the same
                // message.
                if (txtInDBT_Cool.Value <= txtInWBT_Cool.Value || txtOutDBT_Heat.Value <= txtOutWBT_Heat.Value)
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("6027"));
                    return false;
                }
            }
            return tf;
        }
        private void btnDown_Click(object sender, EventArgs e)
        {

            // CheckData returns an empty string when the inputs are valid, or a message to show.
            // It runs on every page, and a message stops the page from advancing.
            string tfText = CheckData();
            // The enabled state of the name and type fields is set before validation, so it
            // changes even when the click does not advance.
            if (IsEdit)
            {
                txtProjectName.Enabled = false;
                cmbFunType.Enabled = false;
                this.grbWaterType.Enabled = false;
            }
            else if (IsNewFloor || IsNewProject)
            {
                txtProjectName.Enabled = true;
                cmbFunType.Enabled = true;
                this.cbMainSeries.Enabled = true;
                this.grbWaterType.Enabled = true;
            }
            if (tfText != string.Empty)
            {
                MessageBox.Show(tfText);

            }
            else if (pageIndex == 2)
            {
                // Leaving page 2 needs two more checks after CheckData. Either one failing keeps
                // the wizard on page 2.
                if (!CheckIsData())
                {
                    return;
                }
                if (!CheckVolidTemp())
                {
                    return;
                }
                pageIndex++;
                if (IsNewFloor)
                {
                    setF();

                }
                else
                {
                    setE();

                }
                if (IsEdit)
                {
                    txtProjectName.Enabled = false;
                    cmbFunType.Enabled = false;
                    InitData(project, CurrFloor);
                }

            }
            else
            {
                // This branch moves forward from page 1, since btnDown is disabled on page 3.
                pageIndex++;
                if (IsNewFloor)
                {
                    setF();
                }
                else
                {
                    setE();
                }
                // In edit mode the controls are filled from the copied project and CurrFloor. New
                // projects and new floors get default values from InitNewProject instead.
                if (IsEdit)
                {
                    cmbFunType.Enabled = false;
                    InitData(project, CurrFloor);
                }

                else if (IsNewFloor || IsNewProject)
                {
                    cmbFunType.Enabled = true;
                    InitNewProject();


                }

            }
            // funtype is read from cmbFunType only while it is still 0. For example, if it is
            // first read as 4, the building-type box stays disabled in edit mode even if the combo
            // is changed later.
            if (IsEdit)
            {
                this.funtype = this.funtype == 0 ? Utiltity.ConvertInt(cmbFunType.SelectedValue) : this.funtype;
                if (this.funtype == 4)
                {
                    this.kcb_BuildingType.Enabled = false;
                }

            }
            else if (IsNewFloor || IsNewProject)
            {
                this.funtype = this.funtype == 0 ? Utiltity.ConvertInt(cmbFunType.SelectedValue) : this.funtype;
                if (this.funtype == 4)
                {
                    this.kcb_BuildingType.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 初始化输入栏位资料
        /// </summary>
        /// <param name="currProject">项目</param>
        /// <param name="_Floor">楼层</param>
        private void InitData(ProjectInfo currProject, Floor _Floor)
        {
            try
            {
                currProject.ProjectName = txtProjectName.Text;
                currProject.OwnerAddr = this.txtOwnerAddr.Text;
                currProject.DateCreate = this.txtDateCreate.Value;
                currProject.OwnerRoomNum = this.txtOwnerRoomNum.Text;
                currProject.CustomInf.Name = this.cmbExp_Cus.Text;
                currProject.CustomInf.Position = this.txt_C_Position.Text;
                currProject.CustomInf.Company = this.txt_C_Company.Text;
                currProject.CustomInf.Address = this.txt_C_Address.Text;
                currProject.CustomInf.Telephone = this.txt_C_Tel.Text;
                currProject.CustomInf.Fax = this.txt_C_Fax.Text;
                currProject.Remark = this.txt_dec.Text;
                currProject.ThePerson.Name = this.cmbExp_Designer.Text;
                currProject.ThePerson.Position = this.txt_D_Position.Text;
                currProject.ThePerson.Company = this.txt_D_Company.Text;
                currProject.ThePerson.Address = this.txt_D_Address.Text;
                currProject.ThePerson.Fax = this.txt_D_Fax.Text;
                currProject.ThePerson.Telephone = this.txt_D_Tel.Text;
                //初始化 项目资讯、客户资讯、设计者资讯
                txtProjectName.Text = currProject.ProjectName.ToString();
                txtOwnerAddr.Text = currProject.OwnerAddr;
                txtDateCreate.Value = currProject.DateCreate;
                txtOwnerRoomNum.Text = currProject.OwnerRoomNum.ToString();
                cmbExp_Cus.Text = currProject.CustomInf.Name;
                txt_C_Position.Text = currProject.CustomInf.Position;
                txt_C_Company.Text = currProject.CustomInf.Company;
                txt_C_Address.Text = currProject.CustomInf.Address;
                txt_C_Tel.Text = currProject.CustomInf.Telephone;
                txt_C_Fax.Text = currProject.CustomInf.Fax;
                txt_dec.Text = currProject.Remark;
                cmbExp_Designer.Text = currProject.ThePerson.Name;
                string tf = currProject.Remark;
                txt_D_Position.Text = currProject.ThePerson.Position;
                txt_D_Company.Text = currProject.ThePerson.Company;
                txt_D_Address.Text = currProject.ThePerson.Address;
                txt_D_Fax.Text = currProject.ThePerson.Fax;
                txt_D_Tel.Text = currProject.ThePerson.Telephone;
                #region 初始化 冷暖气负荷计算条件
                /* 冷气 */
                //干球
                this.txtInDBT_Cool.Text = _Floor.InDBT_C.ToOutputUnit(GarsaLin.Common.UnitCode.TemperatureUnit).ToString();
                //湿球
                this.txtInWBT_Cool.Text = _Floor.InWBT_C.ToOutputUnit(GarsaLin.Common.UnitCode.TemperatureUnit).ToString();
                //干球
                this.txtOutDBT_Cool.Text = _Floor.OutDBT_C.ToOutputUnit(GarsaLin.Common.UnitCode.TemperatureUnit).ToString();
                //湿度
                this.txtInRelativeHumidity.Text = _Floor.RelativeHumidity_C.ToString();

                /* 暖气 */
                //室内温度
                this.txtInDBT_Heat.Text = _Floor.InDBT_H.ToOutputUnit(GarsaLin.Common.UnitCode.TemperatureUnit).ToString();
                //湿球
                this.txtOutWBT_Heat.Text = _Floor.OutWBT_H.ToOutputUnit(GarsaLin.Common.UnitCode.TemperatureUnit).ToString();
                //干球
                this.txtOutDBT_Heat.Text = _Floor.OutDBT_H.ToOutputUnit(GarsaLin.Common.UnitCode.TemperatureUnit).ToString();
                //湿度
                this.txtOutRelativeHumidity.Text = _Floor.RelativeHumidity_H.ToString();

                #endregion

                #region 初始化 安装条件
                /* 冷气负荷 */
                //设备容量率
                this.txt_AllocationRate.Text = (_Floor.AllocationRate * 100).ToString();
                //室内机台数
                this.txt_RoomNumber.Text = _Floor.RoomNumber.ToString();
                //室内性能要求
                if (project.CheckingMethod == 0)
                {
                    this.rbt_Manual.Checked = true;
                }
                else
                {
                    this.rbt_Manual.Checked = false;
                }
                //系统显示
                switch (_Floor.CoolCalType)
                {
                    case 0:
                        rbtTotalQuantity.Checked = true; break;
                    case 1:
                        rbtShowHeatQuantity.Checked = true; break;
                    default:
                        break;
                }
                //系统选定
                switch (_Floor.HeatingCool)
                {
                    case 0:
                        rbtCool.Checked = true;
                        break;
                    case 1:
                        rbtHeat.Checked = true;
                        break;
                    case 2:
                        rbt_CoolHeat.Checked = true;
                        break;
                    default:
                        break;
                }
                //专业设定
                rbtIsprofessional.Checked = _Floor.IsDrawProject;


                /* 暖气负荷 */
                cmbFunType.SelectedValue = _Floor.IsHeatPump;
                this.cbMainSeries.SelectedValue = Utiltity.ConvertInt(_Floor.MainSeries);
                this.kcb_BuildingType.SelectedValue = Utiltity.ConvertInt(_Floor.BuildingFunctionType);
                // The water-use group appears only for the heat-pump water type. WaterHeaterType 3
                // ticks all three boxes, 2 ticks AC and floor, and 1 ticks AC and water. Other
                // values, or a different type, leave the boxes and group as they were.
                if (_Floor.IsHeatPump == (int)FunType.HeatPumpWater)
                {
                    this.grbWaterType.Visible = true;
                    int type = _Floor.WaterHeaterType;
                    if (type == 3)
                    {
                        this.chkAC.Checked = true;
                        this.chkFloor.Checked = true;
                        this.chkWater.Checked = true;
                    }
                    else if (type == 2)
                    {
                        this.chkAC.Checked = true;
                        this.chkFloor.Checked = true;
                    }
                    else if (type == 1)
                    {
                        this.chkAC.Checked = true;
                        this.chkWater.Checked = true;

                    }
                }

                #endregion


            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Switches pages for a new or edited project, which can use pages 1 to 3. Back is allowed
        /// above page 1 and Next below page 3. Only page 3 shows OK and calls OutputInfo to fill
        /// the confirmation page.
        /// </summary>
        private void setE()
        {
            btnlast.Enabled = false;
            btnDown.Enabled = false;
            if (pageIndex > 1)
            {
                btnlast.Enabled = true;
            }
            if (pageIndex < 3)
            {
                btnDown.Enabled = true;
            }
            if (pageIndex == 1)
            {
                tp1.Parent = tabControl1;
                tp2.Parent = null;
                tp3.Parent = null;
                btnOk.Visible = false;
            }
            else if (pageIndex == 2)
            {
                tp2.Parent = tabControl1;
                tp1.Parent = null;
                tp3.Parent = null;
                btnOk.Visible = false;
                btnOk.Visible = false;
                //保存 客户资讯
                if (chk_SaveCustomer.Checked == true)
                {
                    // Every time page 2 is entered, including on the way back from page 3, a
                    // ticked save box stores the trimmed name and details through ComboBoxBase. A
                    // blank name is never saved.
                    if (!string.IsNullOrEmpty(this.cmbExp_Cus.Text.Trim()))
                    {
                        ComboBoxBase.Save(cmbExp_Cus.ComboBoxType, this.cmbExp_Cus.Text.Trim(), this.txt_C_Position.Text, this.txt_C_Company.Text, this.txt_C_Address.Text, this.txt_C_Tel.Text, this.txt_C_Fax.Text);
                    }
                }
                //保存 设计者资讯
                if (chk_SaveDesigner.Checked == true)
                {
                    if (!string.IsNullOrEmpty(this.cmbExp_Designer.Text.Trim()))
                    {
                        ComboBoxBase.Save(cmbExp_Designer.ComboBoxType, this.cmbExp_Designer.Text.Trim(), this.txt_D_Position.Text, this.txt_D_Company.Text, this.txt_D_Address.Text, this.txt_D_Tel.Text, this.txt_D_Fax.Text);
                    }
                }
            }
            else if (pageIndex == 3)
            {
                tp3.Parent = tabControl1;
                tp1.Parent = null;
                tp2.Parent = null;
                btnOk.Visible = true;
                OutputInfo();

            }
            // Mono leaves a page attached after the selected one was detached hidden (.NET shows it)
            tabControl1.TabPages[0].Show();
            // Localized text is applied again after the page change, so the newly attached page
            // gets the current language.
            VALVAFEN.Comm.Localization.RefreshLanguage(this);
        }
        /// <summary>
        /// Switches pages for a new floor. Page 2 is the first page, so Back is hidden there and
        /// enabled only on page 3. Unlike setE, this path never saves customer or designer entries.
        /// </summary>
        private void setF()
        {
            btnlast.Enabled = false;
            btnDown.Enabled = false;
            if (pageIndex > 2)
            {
                btnlast.Enabled = true;
            }
            if (pageIndex < 3)
            {
                btnDown.Enabled = true;
            }
            if (pageIndex == 1)
            {
                tp1.Parent = tabControl1;
                tp2.Parent = null;
                tp3.Parent = null;
                btnOk.Visible = false;
            }
            else if (pageIndex == 2)
            {
                tp2.Parent = tabControl1;
                tp1.Parent = null;
                tp3.Parent = null;
                btnOk.Visible = false;
                btnlast.Enabled = false;
                btnlast.Visible = false;

            }
            else if (pageIndex == 3)
            {
                tp3.Parent = tabControl1;
                tp1.Parent = null;
                tp2.Parent = null;
                btnOk.Visible = true;
                btnlast.Enabled = true;
                btnlast.Visible = true;
                OutputInfo();
            }
            // Mono leaves a page attached after the selected one was detached hidden (.NET shows it)
            tabControl1.TabPages[0].Show();
            VALVAFEN.Comm.Localization.RefreshLanguage(this);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// tabControl1 holds at most one of tp1, tp2 and tp3 at any time. Its headers are shrunk to
        /// nothing, so the user moves between pages only with the wizard buttons.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tp2;
        private System.Windows.Forms.TabPage tp1;
        private System.Windows.Forms.Button btnlast;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblMainSeries;
        private System.Windows.Forms.GroupBox gbcondition;
        private System.Windows.Forms.GroupBox gbCalcLoad;
        private System.Windows.Forms.RadioButton rbtCool;
        private System.Windows.Forms.RadioButton rbtHeat;
        private System.Windows.Forms.GroupBox gbHeat;
        private System.Windows.Forms.GroupBox gbheatroomout;
        private System.Windows.Forms.Label lblcoolRelativehumidityout;
        private System.Windows.Forms.Label lblheatWetbulbout;
        private System.Windows.Forms.Label lblheatDrybulbout;
        private System.Windows.Forms.GroupBox gbheatroomin;
        private System.Windows.Forms.Label lblheatDrybulbin;
        private System.Windows.Forms.GroupBox gbtCool;
        private System.Windows.Forms.GroupBox gbcoolroomout;
        private System.Windows.Forms.Label lblcoolDrybulbout;
        private System.Windows.Forms.GroupBox gbcoolroomin;
        private System.Windows.Forms.Label lblcoolRelativehumidityin;
        private System.Windows.Forms.Label lblcoolWetbulbin;
        private System.Windows.Forms.Label lblcoolDrybulbin;
        private System.Windows.Forms.RadioButton rbtIsprofessional;
        private System.Windows.Forms.RadioButton rbtIsquick;
        private System.Windows.Forms.GroupBox gbDesigner;
        private TextBoxEx txt_D_Fax;
        private System.Windows.Forms.Label lblFax2;
        private TextBoxEx txt_D_Tel;
        private System.Windows.Forms.Label lblPhone2;
        private TextBoxEx txt_D_Address;
        private TextBoxEx txt_D_Position;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.Label lblOffice2;
        private TextBoxEx txt_D_Company;
        private System.Windows.Forms.Label lblCompany2;
        private System.Windows.Forms.Label lblName2;
        private System.Windows.Forms.GroupBox gbProjectInfo;
        private TextBoxEx txtOwnerRoomNum;
        private TextBoxEx txtOwnerAddr;
        private System.Windows.Forms.Label lblContractNo;
        private System.Windows.Forms.Label lblAddress;
        private TextBoxEx txtProjectName;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.TabPage tp3;
        private System.Windows.Forms.Label lblConfirmInfo;
        private System.Windows.Forms.DateTimePicker txtDateCreate;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox chk_SaveDesigner;
        /// <summary>
        /// Its ComboBoxType is passed to ComboBoxBase.Save along with the designer fields when
        /// chk_SaveDesigner is ticked.
        /// </summary>
        private GarsaLin.UIUtil.ComboBoxExp cmbExp_Designer;
        private System.Windows.Forms.Label lblBuildingType;
        private System.Windows.Forms.Label lblCapacityRate;
        private System.Windows.Forms.RadioButton rbt_CoolHeat;
        private System.Windows.Forms.GroupBox gbother;
        private System.Windows.Forms.GroupBox gbchecking;
        private System.Windows.Forms.RadioButton rbt_Auto;
        private System.Windows.Forms.RadioButton rbt_Manual;
        private TextBoxEx txt_RoomNumber;
        private System.Windows.Forms.Label lblrooms;
        private System.Windows.Forms.ComboBox cbMainSeries;
        private System.Windows.Forms.Label lbl_OutWBT_Heat;
        private System.Windows.Forms.Label lbl_OutDBT_Heat;
        private System.Windows.Forms.Label lbl_InDBT_Heat;
        private System.Windows.Forms.Label lbl_OutDBT_Cool;
        private System.Windows.Forms.Label lbl_InWBT_Cool;
        private System.Windows.Forms.Label lbl_InDBT_Cool;
        private System.Windows.Forms.Label lbMark;
        private TextBoxEx txt_dec;
        private System.Windows.Forms.ComboBox kcb_BuildingType;
        /// <summary>
        /// Shows the allocation rate as a percentage. InitData fills it with the stored fraction
        /// times 100.
        /// </summary>
        private NumericUpDownEx txt_AllocationRate;
        private NumericUpDownEx txtInDBT_Cool;
        private NumericUpDownEx txtInWBT_Cool;
        private NumericUpDownEx txtInDBT_Heat;
        private NumericUpDownEx txtOutDBT_Heat;
        private NumericUpDownEx txtOutWBT_Heat;
        private TextBoxEx rtxtInfo;
        private NumericUpDownEx txtOutDBT_Cool;
        private System.Windows.Forms.GroupBox gbCustomer;
        private System.Windows.Forms.CheckBox chk_SaveCustomer;
        /// <summary>
        /// Its ComboBoxType keys the customer entry that setE saves when chk_SaveCustomer is
        /// ticked.
        /// </summary>
        private GarsaLin.UIUtil.ComboBoxExp cmbExp_Cus;
        private TextBoxEx txt_C_Fax;
        private System.Windows.Forms.Label lblFax;
        private TextBoxEx txt_C_Tel;
        private System.Windows.Forms.Label lblPhone;
        private TextBoxEx txt_C_Address;
        private TextBoxEx txt_C_Position;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.Label lblOffice;
        private TextBoxEx txt_C_Company;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblName;
        private NumericUpDownEx txtInRelativeHumidity;
        private NumericUpDownEx txtOutRelativeHumidity;
        private System.Windows.Forms.ComboBox cmbFunType;
        private System.Windows.Forms.Label lblOdus;
        private System.Windows.Forms.GroupBox gbCoolSelectItem;
        private System.Windows.Forms.RadioButton rbtShowHeatQuantity;
        private System.Windows.Forms.RadioButton rbtTotalQuantity;
        private System.Windows.Forms.GroupBox grbWaterType;
        private System.Windows.Forms.CheckBox chkAC;
        private System.Windows.Forms.CheckBox chkFloor;
        private System.Windows.Forms.CheckBox chkWater;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label2;
    }
}
