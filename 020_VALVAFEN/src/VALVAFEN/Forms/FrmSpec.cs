/*
 * Shows, for one selectable floor (system) at a time, the electrical data of its chosen indoor and
 * outdoor units in two read-only grids, and records the user's confirmation on the project. On
 * load, BindFloor fills the combo box and then BindIdusData and BindOdusData build DataTables from
 * the selected model rows. Each later change of selection rebuilds both grids. OK marks every
 * floor of the project as confirmed, and the check box writes the report option to the shared
 * View_Common project. Save derives breaker and cable values per floor from summed fan current.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.ControlEx;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.UIUtil;
using GarsaLin.Common;
using AlteVan;
using UnitCode = GarsaLin.Common.UnitCode;

namespace VALVAFEN.Forms
{
    /// <summary>
    /// Dialog owned by the caller; its result is read through DialogResult, set only by the OK and
    /// Cancel handlers.
    /// </summary>
    public class FrmSpec : MyForm
    {
        #region Field

        private ProjectInfo currproject; //当前项目信息

        private Panel kryptonPanel;
        private GroupBox gbEInfo;
        private Label lblName;
        private ComboBox cboProject;
        /// <summary>
        /// Indoor grid and outdoor grid below are both read-only, and their columns come only from
        /// the designer.
        /// </summary>
        private DataGridViewEx dgvRoomsIdus;
        private TabControl kryptonNavigator1;
        private TabPage pageIdus;
        private TabPage pageOdus;
        private DataGridViewEx dgvRoomsOdus;
        private DataGridViewTextBoxColumn dcModel;
        private DataGridViewTextBoxColumn dcBreaker;
        private DataGridViewTextBoxColumn dcPLineDia;
        private DataGridViewTextBoxColumn dcPLineDia_im;
        private DataGridViewTextBoxColumn dcPLineCount;
        private DataGridViewTextBoxColumn dcPhases;
        private DataGridViewTextBoxColumn dcoModel;
        private DataGridViewTextBoxColumn dcoBreaker;
        private DataGridViewTextBoxColumn dcoPLineDia;
        private DataGridViewTextBoxColumn PLineDia_odu_im;
        private DataGridViewTextBoxColumn dcoPLineCount;
        private DataGridViewTextBoxColumn dcoPhases;
        private CheckBox ckbOutputIdacCtrl;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        public FrmSpec(ProjectInfo project)
        {
            InitializeComponent();
            currproject = project;

            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            UpdateStyles();
            // DoubleBuffered is a non-public DataGridView property, so it is set through
            // reflection; only the indoor grid gets it.
            var dgvType = dgvRoomsIdus.GetType();
            var pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(dgvRoomsIdus, true, null);
            // Attaching any DataError handler stops the grid from showing its default error
            // dialog, so bad cell values are silently ignored.
            dgvRoomsIdus.DataError += (sender,e) =>
            {
                return;
            };
            dgvRoomsOdus.DataError += (sender, e) =>
            {
                return;
            };
            dgvRoomsIdus.AutoGenerateColumns = false;
            dgvRoomsOdus.AutoGenerateColumns = false;
            // CheckedChanged is already wired by InitializeComponent, so this assignment raises it
            // when the value changes, and the handler copies the value into
            // View_Common.CurProjectInfo rather than into project.
            ckbOutputIdacCtrl.Checked = project.IsOutputIdacCtrl;
        }

        #endregion

        #region Override Events

        private void FrmSpec_Load(object sender, EventArgs e)
        {
            // Binding the combo can itself raise SelectedValueChanged, which already rebinds the
            // grids; the explicit calls ensure both grids are filled. Errors here are only logged.
            try
            {
                BindFloor();
                BindIdusData();
                BindOdusData();
            }
            catch (Exception ex)
            {
                Common.Logger.WriteSystemlog("FrmSpec_Load 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        private void BindFloor()
        {
            // Clearing the source first lets DisplayMember and ValueMember be set before the new
            // list is attached; if GetAllFloor returns null the combo is left empty.
            cboProject.DataSource = null;

            var floors = View_Common.GetAllFloor();
            if (floors != null)
            {
                cboProject.DisplayMember = "FloorName";
                cboProject.ValueMember = "Num";
                cboProject.DataSource = floors;
            }
        }

        private void BindIdusData()
        {
            // Both diameter columns bind to the same PLineDia field and differ only in header, so
            // exactly one is shown according to the project's unit system.
            if (currproject.IsMetric)
            {
                dgvRoomsIdus.Columns["dcPLineDia"].Visible = true;
                dgvRoomsIdus.Columns["dcPLineDia_im"].Visible = false;
            }
            else
            {
                dgvRoomsIdus.Columns["dcPLineDia_im"].Visible = true;
                dgvRoomsIdus.Columns["dcPLineDia"].Visible = false;
            }
            dgvRoomsIdus.DataSource = null;
            var sysName = cboProject.Text;
            // The floor is matched by the combo's display text; List.Find returns null when no
            // name matches.
            var floor = View_Common.GetAllFloor().Find(p => p.FloorName == sysName);
            var frequency = Common.Utiltity.ConvertDouble(View_Common.CurrentFloor.Frequency); //频率
            var idusList = View_IDUS.GetAllIdus(floor);
            var datatable = new DataTable();
            var id = 0;
            if (idusList != null)
            {
                // Clone copies only the schema of the first unit's table, giving an empty table
                // with the same columns for all rows.
                datatable = idusList[0].SelectedModelItem.Clone();
                foreach (var mdIdu in idusList)
                {
                    // Indoor IDs start at 1: three units get IDs 1, 2, 3.
                    id++;
                    var dt = mdIdu.SelectedModelItem;
                    var drIdus = mdIdu.GetSelectModelItem();
                    var dr = datatable.NewRow();
                    dr.ItemArray = drIdus.ItemArray;
                    dr["ID"] = id;
                    //电线芯径转换，临时方法
                    var dia = drIdus["PLineDia"].ToOutputUnit(UnitCode.LineArea, false);
                    // When dimensions are in millimetres the converted value is passed through
                    // ConvertDouble with 1 as second argument; otherwise it is shown as converted.
                    dr["PLineDia"] = UnitConversion.m_bDimensionsMm ? Utiltity.ConvertDouble(dia, 1) : dia;
                    datatable.Rows.Add(dr);
                }
            }
            dgvRoomsIdus.DataSource = datatable;
        }

        private void BindOdusData()
        {
            try
            {
                if (currproject.IsMetric)
                {
                    dgvRoomsOdus.Columns["dcoPLineDia"].Visible = true;
                    dgvRoomsOdus.Columns["PLineDia_odu_im"].Visible = false;
                }
                else
                {
                    dgvRoomsOdus.Columns["PLineDia_odu_im"].Visible = true;
                    dgvRoomsOdus.Columns["dcoPLineDia"].Visible = false;
                }
                dgvRoomsOdus.DataSource = null;
                var sysName = cboProject.Text;
                var floor = View_Common.GetAllFloor().Find(p => p.FloorName == sysName);
                // Frequency and heat-pump flag of the selected floor are used below to look up
                // each component outdoor unit.
                var frequency = Common.Utiltity.ConvertDouble(floor.Frequency); //频率
                var heatval = Common.Utiltity.ConvertDouble(floor.IsHeatPump);
                // With no outdoor units the grid stays cleared, since DataSource was set to null
                // above.
                if (floor.ViewODUSList == null || floor.ViewODUSList.Count == 0)
                {
                    return;
                }
                View_ODUS md = floor.ViewODUSList[0];                              //查出对应机种的一条外机数据
                var datatable = new DataTable();
                datatable = md.SelectedModelItem.Clone();
                var drOdus = md.GetSelectModelItem();
                int id = 0;
                if (drOdus != null)
                {
                    //第一行始终放选中的主外机，主机的机种、断路器容量、电源线填入Datagird
                    var dr = datatable.NewRow();
                    dr.ItemArray = drOdus.ItemArray;
                    dr["Id"] = id;
                    dr["PLineDia"] = drOdus["PLineDia"].ToOutputUnit(UnitCode.LineArea, false);
                    datatable.Rows.Add(dr);
                    if (!drOdus.Components.Equals("-"))
                    {
                        // Components are separated by comma, semicolon or full-width comma, and
                        // empty pieces are dropped: "A,,B;C" gives A, B, C; the value "-" means
                        // none.
                        string[] odus = drOdus.Components.Split(new char[] { ',', ';', '，' }, StringSplitOptions.RemoveEmptyEntries);
                        if (odus.Length > 0)
                        {
                            foreach (var odu in odus)
                            {
                                // The counter advances before the lookup, so a component that is
                                // not found leaves a gap: for "A,B" with A missing, B gets ID 2.
                                id++;
                                var sumdr = datatable.NewRow();
                                var dr_3 = CommMethod.GetODUSByNameU(odu, heatval, frequency);                     //当前计算外机数据
                                if (dr_3 != null)
                                {
                                    sumdr.ItemArray = dr_3.ItemArray;
                                    sumdr["ID"] = id;
                                    sumdr["PLineDia"] = dr_3["PLineDia"].ToOutputUnit(UnitCode.LineArea, false);
                                    datatable.Rows.Add(sumdr);
                                }
                            }
                        }

                    }
                }
                dgvRoomsOdus.DataSource = datatable;                       //最终的结果
            }
            catch (Exception ex)
            {
                // Exceptions go back to the caller, which logs them.
                throw ex;
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // Confirmation overwrites every floor, not only the one shown: one main power line,
            // spec confirmed, and every "other_Spec" entry removed from the recommendation list.
            foreach (Floor flr in currproject.AllFloor)
            {
                flr.MainPlineCount = "1";
                flr.SpecIsConfirm = true;
                flr.ListUnitNeedRecommend.RemoveAll(p => p == "other_Spec");
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 保存Floor的断路器容量和电源线径信息
        /// </summary>
        private void Save()
        {
            try
            {
                var floors = currproject.AllFloor;
                // For each floor, the fan currents of the selected indoor models are summed and
                // used with the AREA setting to pick capacity rows; only the first row is used.
                foreach (var flr in floors)
                {
                    double sumFan = 0;
                    var idusList = View_IDUS.GetAllIdus(flr);
                    if (idusList != null)
                    {
                        foreach (var mdIdu in idusList)
                        {
                            var drIdus = mdIdu.GetSelectModelItem();
                            if (drIdus != null)
                            {
                                sumFan += Utiltity.ConvertDouble(drIdus.Fan_Curr);
                            }
                        }
                    }
                    List<db5DataSet.IdusCapacityRow> idusCaps = null;
                    idusCaps = IdusCapacityHelper.GetAllIdusCapacity(sumFan, Utiltity.ConvertInt(LocalSetting.SettingPar.AREA));
                    if (idusCaps != null && idusCaps.Count > 0)
                    {
                        if (!currproject.IsMetric)//电线芯径英制换算
                        {
                            // 0.00155 converts square millimetres to square inches: 2.5 mm²
                            // becomes 0.003875 before being passed to ConvertDouble with 4.
                            idusCaps[0].ConductingSectional = Utiltity.ConvertDouble(idusCaps[0].ConductingSectional * 0.00155, 4);
                            idusCaps[0].GroundSectional = Utiltity.ConvertDouble(idusCaps[0].GroundSectional * 0.00155, 4);
                        }
                    }
                    var ics = idusCaps;
                    if (ics != null && ics.Count > 0)
                    {
                        // Non-positive capacities and sections are stored as 0, while
                        // MainPlineCount becomes null instead; with no capacity row all three are
                        // set to zero.
                        flr.MainBreaker = (ics[0].IdusCapacity > 0 ? ics[0].IdusCapacity : 0);
                        //set & FloorInfo:MainPlineCount
                        flr.MainPlineCount = (Utiltity.ConvertDouble(ics[0].ConductingSectional.ToString()) > 0 ? ics[0].ConductingSectional.ToString() : null);
                        //set & Floor:MainPlineDia
                        flr.MainPlineDia = (ics[0].GroundSectional > 0 ? ics[0].GroundSectional : 0);
                    }
                    else
                    {
                        flr.MainBreaker = 0;
                        flr.MainPlineCount = "0";
                        flr.MainPlineDia = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Control Events

        private void cboProject_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while the data source is being reset, so rebinding waits until
            // a floor is really selected.
            if (cboProject.SelectedItem != null)
            {
                try
                {
                    BindIdusData();
                    BindOdusData();
                }
                catch (Exception ex)
                {
                    Common.Logger.WriteSystemlog("frmSpec-cboProject_SelectedValueChanged 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 输出报告中是否增加标配的线控器或遥控器
        /// </summary>
        private void ckbOutputIdacCtrl_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is the check box itself, so its current state is taken from it.
            var ckbOutput = sender as CheckBox;
            View_Common.CurProjectInfo.IsOutputIdacCtrl = ckbOutput.Checked;
        }

        #endregion

        #region Designer

        /// <summary>
        /// kbOK and kbCancel are not declared in this class and so come from the MyForm base; they
        /// are positioned here, and SetChildIndex at the end brings both in front of the docked
        /// panel so they stay visible and clickable.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel = new Panel();
            this.gbEInfo = new GroupBox();
            this.ckbOutputIdacCtrl = new CheckBox();
            this.kryptonNavigator1 = new TabControl();
            this.pageIdus = new TabPage();
            this.dgvRoomsIdus = new DataGridViewEx();
            this.dcModel = new DataGridViewTextBoxColumn();
            this.dcBreaker = new DataGridViewTextBoxColumn();
            this.dcPLineDia = new DataGridViewTextBoxColumn();
            this.dcPLineDia_im = new DataGridViewTextBoxColumn();
            this.dcPLineCount = new DataGridViewTextBoxColumn();
            this.dcPhases = new DataGridViewTextBoxColumn();
            this.pageOdus = new TabPage();
            this.dgvRoomsOdus = new DataGridViewEx();
            this.dcoModel = new DataGridViewTextBoxColumn();
            this.dcoBreaker = new DataGridViewTextBoxColumn();
            this.dcoPLineDia = new DataGridViewTextBoxColumn();
            this.PLineDia_odu_im = new DataGridViewTextBoxColumn();
            this.dcoPLineCount = new DataGridViewTextBoxColumn();
            this.dcoPhases = new DataGridViewTextBoxColumn();
            this.cboProject = new ComboBox();
            this.lblName = new Label();
            this.kryptonPanel.SuspendLayout();
            this.gbEInfo.SuspendLayout();
            this.kryptonNavigator1.SuspendLayout();
            this.pageIdus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomsIdus)).BeginInit();
            this.pageOdus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomsOdus)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(711, 496);
            this.kbCancel.Size = new System.Drawing.Size(93, 39);
            this.kbCancel.Click += new EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(596, 496);
            this.kbOK.Size = new System.Drawing.Size(100, 39);
            this.kbOK.Click += new EventHandler(this.kbOK_Click);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.gbEInfo);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 27);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(820, 527);
            this.kryptonPanel.TabIndex = 0;
            // 
            // gbEInfo
            // 
            this.gbEInfo.Controls.Add(this.ckbOutputIdacCtrl);
            this.gbEInfo.Controls.Add(this.kryptonNavigator1);
            this.gbEInfo.Controls.Add(this.cboProject);
            this.gbEInfo.Controls.Add(this.lblName);
            this.gbEInfo.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.gbEInfo.Location = new System.Drawing.Point(12, 7);
            this.gbEInfo.Name = "gbEInfo";
            this.gbEInfo.Size = new System.Drawing.Size(803, 450);
            this.gbEInfo.TabIndex = 1;
            this.gbEInfo.TabStop = false;
            this.gbEInfo.Text = "电气单元信息";
            // 
            // ckbOutputIdacCtrl
            // 
            this.ckbOutputIdacCtrl.Location = new System.Drawing.Point(309, 24);
            this.ckbOutputIdacCtrl.Margin = new Padding(3, 2, 3, 2);
            this.ckbOutputIdacCtrl.Name = "ckbOutputIdacCtrl";
            this.ckbOutputIdacCtrl.Size = new System.Drawing.Size(487, 41);
            this.ckbOutputIdacCtrl.TabIndex = 2;
            this.ckbOutputIdacCtrl.Text = "输出报告中是否增加标配的线控器或遥控器";
            this.ckbOutputIdacCtrl.UseVisualStyleBackColor = true;
            this.ckbOutputIdacCtrl.CheckedChanged += new EventHandler(this.ckbOutputIdacCtrl_CheckedChanged);
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonNavigator1.Controls.Add(this.pageIdus);
            this.kryptonNavigator1.Controls.Add(this.pageOdus);
            this.kryptonNavigator1.Location = new System.Drawing.Point(6, 70);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(791, 375);
            this.kryptonNavigator1.TabIndex = 3;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageIdus
            // 
            this.pageIdus.Controls.Add(this.dgvRoomsIdus);
            this.pageIdus.Location = new System.Drawing.Point(4, 25);
            this.pageIdus.MinimumSize = new System.Drawing.Size(50, 46);
            this.pageIdus.Name = "pageIdus";
            this.pageIdus.Size = new System.Drawing.Size(783, 346);
            this.pageIdus.TabIndex = 0;
            this.pageIdus.Text = "内机单元信息";
            // 
            // dgvRoomsIdus
            // 
            this.dgvRoomsIdus.AllowUserToOrderColumns = true;
            this.dgvRoomsIdus.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRoomsIdus.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRoomsIdus.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoomsIdus.Columns.AddRange(new DataGridViewColumn[] {
            this.dcModel,
            this.dcBreaker,
            this.dcPLineDia,
            this.dcPLineDia_im,
            this.dcPLineCount,
            this.dcPhases});
            this.dgvRoomsIdus.Dock = DockStyle.Fill;
            this.dgvRoomsIdus.FileName = null;
            this.dgvRoomsIdus.KeyFieldName = null;
            this.dgvRoomsIdus.Language = "lang-zh";
            this.dgvRoomsIdus.Location = new System.Drawing.Point(0, 0);
            this.dgvRoomsIdus.Name = "dgvRoomsIdus";
            this.dgvRoomsIdus.PagerSize = 0;
            this.dgvRoomsIdus.ReadOnly = true;
            this.dgvRoomsIdus.ShowCheckBox = false;
            this.dgvRoomsIdus.ShowRowPost = true;
            this.dgvRoomsIdus.Size = new System.Drawing.Size(783, 346);
            this.dgvRoomsIdus.TabIndex = 3;
            // 
            // dcModel
            // 
            this.dcModel.DataPropertyName = "NameCustomer";
            this.dcModel.HeaderText = "内机名称";
            this.dcModel.Name = "dcModel";
            this.dcModel.ReadOnly = true;
            this.dcModel.Resizable = DataGridViewTriState.True;
            // 
            // dcBreaker
            // 
            this.dcBreaker.DataPropertyName = "Breaker";
            this.dcBreaker.HeaderText = "断路器容量(A)";
            this.dcBreaker.Name = "dcBreaker";
            this.dcBreaker.ReadOnly = true;
            this.dcBreaker.Resizable = DataGridViewTriState.True;
            // 
            // dcPLineDia
            // 
            this.dcPLineDia.DataPropertyName = "PLineDia";
            this.dcPLineDia.HeaderText = "电源线径(mm)";
            this.dcPLineDia.Name = "dcPLineDia";
            this.dcPLineDia.ReadOnly = true;
            // 
            // dcPLineDia_im
            // 
            this.dcPLineDia_im.DataPropertyName = "PLineDia";
            this.dcPLineDia_im.HeaderText = "电源线经(inch)";
            this.dcPLineDia_im.Name = "dcPLineDia_im";
            this.dcPLineDia_im.ReadOnly = true;
            this.dcPLineDia_im.Visible = false;
            // 
            // dcPLineCount
            // 
            this.dcPLineCount.DataPropertyName = "PLineCount";
            this.dcPLineCount.HeaderText = "电源线芯数";
            this.dcPLineCount.Name = "dcPLineCount";
            this.dcPLineCount.ReadOnly = true;
            this.dcPLineCount.ToolTipText = "dcPLineCount";
            // 
            // dcPhases
            // 
            this.dcPhases.DataPropertyName = "Phases";
            this.dcPhases.HeaderText = "电源相数";
            this.dcPhases.Name = "dcPhases";
            this.dcPhases.ReadOnly = true;
            this.dcPhases.ToolTipText = "dcPhases";
            // 
            // pageOdus
            // 
            this.pageOdus.Controls.Add(this.dgvRoomsOdus);
            this.pageOdus.Location = new System.Drawing.Point(4, 25);
            this.pageOdus.MinimumSize = new System.Drawing.Size(50, 46);
            this.pageOdus.Name = "pageOdus";
            this.pageOdus.Size = new System.Drawing.Size(783, 346);
            this.pageOdus.TabIndex = 1;
            this.pageOdus.Text = "外机单元信息";
            // 
            // dgvRoomsOdus
            // 
            this.dgvRoomsOdus.AllowUserToOrderColumns = true;
            this.dgvRoomsOdus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvRoomsOdus.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRoomsOdus.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRoomsOdus.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoomsOdus.Columns.AddRange(new DataGridViewColumn[] {
            this.dcoModel,
            this.dcoBreaker,
            this.dcoPLineDia,
            this.PLineDia_odu_im,
            this.dcoPLineCount,
            this.dcoPhases});
            this.dgvRoomsOdus.FileName = null;
            this.dgvRoomsOdus.KeyFieldName = null;
            this.dgvRoomsOdus.Language = "lang-zh";
            this.dgvRoomsOdus.Location = new System.Drawing.Point(3, 3);
            this.dgvRoomsOdus.Name = "dgvRoomsOdus";
            this.dgvRoomsOdus.PagerSize = 0;
            this.dgvRoomsOdus.ReadOnly = true;
            this.dgvRoomsOdus.ShowCheckBox = false;
            this.dgvRoomsOdus.ShowRowPost = true;
            this.dgvRoomsOdus.Size = new System.Drawing.Size(780, 363);
            this.dgvRoomsOdus.TabIndex = 42;
            // 
            // dcoModel
            // 
            this.dcoModel.DataPropertyName = "NameCustomer";
            this.dcoModel.HeaderText = "外机名称";
            this.dcoModel.Name = "dcoModel";
            this.dcoModel.ReadOnly = true;
            this.dcoModel.Resizable = DataGridViewTriState.True;
            // 
            // dcoBreaker
            // 
            this.dcoBreaker.DataPropertyName = "Breaker";
            this.dcoBreaker.HeaderText = "断路器容量(A)";
            this.dcoBreaker.Name = "dcoBreaker";
            this.dcoBreaker.ReadOnly = true;
            this.dcoBreaker.Resizable = DataGridViewTriState.True;
            // 
            // dcoPLineDia
            // 
            this.dcoPLineDia.DataPropertyName = "PLineDia";
            this.dcoPLineDia.HeaderText = "电源线径(mm)";
            this.dcoPLineDia.Name = "dcoPLineDia";
            this.dcoPLineDia.ReadOnly = true;
            // 
            // PLineDia_odu_im
            // 
            this.PLineDia_odu_im.DataPropertyName = "PLineDia";
            this.PLineDia_odu_im.HeaderText = "电源线径(inch)";
            this.PLineDia_odu_im.Name = "PLineDia_odu_im";
            this.PLineDia_odu_im.ReadOnly = true;
            this.PLineDia_odu_im.Visible = false;
            // 
            // dcoPLineCount
            // 
            this.dcoPLineCount.DataPropertyName = "PLineCount";
            this.dcoPLineCount.HeaderText = "电源线芯数";
            this.dcoPLineCount.Name = "dcoPLineCount";
            this.dcoPLineCount.ReadOnly = true;
            // 
            // dcoPhases
            // 
            this.dcoPhases.DataPropertyName = "Phases";
            this.dcoPhases.HeaderText = "电源相数";
            this.dcoPhases.Name = "dcoPhases";
            this.dcoPhases.ReadOnly = true;
            // 
            // cboProject
            // 
            this.cboProject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboProject.DropDownWidth = 230;
            this.cboProject.FormattingEnabled = true;
            this.cboProject.Location = new System.Drawing.Point(139, 34);
            this.cboProject.Name = "cboProject";
            this.cboProject.Size = new System.Drawing.Size(155, 24);
            this.cboProject.TabIndex = 1;
            this.cboProject.SelectedValueChanged += new EventHandler(this.cboProject_SelectedValueChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(16, 33);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(117, 20);
            this.lblName.TabIndex = 38;
            this.lblName.Text = "系统名称:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmSpec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 554);
            this.Controls.Add(this.kryptonPanel);
            this.Name = "FrmSpec";
            this.Text = "FrmRoomEdit";
            this.Load += new EventHandler(this.FrmSpec_Load);
            this.Controls.SetChildIndex(this.kryptonPanel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.kryptonPanel.ResumeLayout(false);
            this.gbEInfo.ResumeLayout(false);
            this.kryptonNavigator1.ResumeLayout(false);
            this.pageIdus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomsIdus)).EndInit();
            this.pageOdus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomsOdus)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
