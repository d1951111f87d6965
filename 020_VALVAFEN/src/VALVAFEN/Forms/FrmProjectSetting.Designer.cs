#pragma warning disable
namespace VALVAFEN.Forms
{
    public partial class FrmProjectSetting
    {

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tp1 = new System.Windows.Forms.TabPage();
            this.gbProjectInfo = new System.Windows.Forms.GroupBox();
            this.txtDateCreate = new System.Windows.Forms.DateTimePicker();
            this.txtOwnerRoomNum = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtOwnerAddr = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblContractNo = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtProjectName = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.gbDesigner = new System.Windows.Forms.GroupBox();
            this.chk_SaveDesigner = new System.Windows.Forms.CheckBox();
            this.cmbExp_Designer = new GarsaLin.UIUtil.ComboBoxExp();
            this.txt_D_Fax = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblFax2 = new System.Windows.Forms.Label();
            this.txt_D_Tel = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblPhone2 = new System.Windows.Forms.Label();
            this.txt_D_Address = new VALVAFEN.ControlEx.TextBoxEx();
            this.txt_D_Position = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblOffice2 = new System.Windows.Forms.Label();
            this.txt_D_Company = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblCompany2 = new System.Windows.Forms.Label();
            this.lblName2 = new System.Windows.Forms.Label();
            this.gbCustomer = new System.Windows.Forms.GroupBox();
            this.chk_SaveCustomer = new System.Windows.Forms.CheckBox();
            this.cmbExp_Cus = new GarsaLin.UIUtil.ComboBoxExp();
            this.txt_C_Fax = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblFax = new System.Windows.Forms.Label();
            this.txt_C_Tel = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txt_C_Address = new VALVAFEN.ControlEx.TextBoxEx();
            this.txt_C_Position = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.lblOffice = new System.Windows.Forms.Label();
            this.txt_C_Company = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lbMark = new System.Windows.Forms.Label();
            this.txt_dec = new VALVAFEN.ControlEx.TextBoxEx();
            this.tp2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grbWaterType = new System.Windows.Forms.GroupBox();
            this.chkAC = new System.Windows.Forms.CheckBox();
            this.chkFloor = new System.Windows.Forms.CheckBox();
            this.chkWater = new System.Windows.Forms.CheckBox();
            this.gbCalcLoad = new System.Windows.Forms.GroupBox();
            this.rbtCool = new System.Windows.Forms.RadioButton();
            this.rbt_CoolHeat = new System.Windows.Forms.RadioButton();
            this.rbtHeat = new System.Windows.Forms.RadioButton();
            this.gbCoolSelectItem = new System.Windows.Forms.GroupBox();
            this.rbtShowHeatQuantity = new System.Windows.Forms.RadioButton();
            this.rbtTotalQuantity = new System.Windows.Forms.RadioButton();
            this.gbcondition = new System.Windows.Forms.GroupBox();
            this.gbHeat = new System.Windows.Forms.GroupBox();
            this.gbheatroomout = new System.Windows.Forms.GroupBox();
            this.txtOutRelativeHumidity = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.txtOutWBT_Heat = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.txtOutDBT_Heat = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.label27 = new System.Windows.Forms.Label();
            this.lbl_OutWBT_Heat = new System.Windows.Forms.Label();
            this.lbl_OutDBT_Heat = new System.Windows.Forms.Label();
            this.lblcoolRelativehumidityout = new System.Windows.Forms.Label();
            this.lblheatWetbulbout = new System.Windows.Forms.Label();
            this.lblheatDrybulbout = new System.Windows.Forms.Label();
            this.gbheatroomin = new System.Windows.Forms.GroupBox();
            this.lblheatDrybulbin = new System.Windows.Forms.Label();
            this.txtInDBT_Heat = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.lbl_InDBT_Heat = new System.Windows.Forms.Label();
            this.gbtCool = new System.Windows.Forms.GroupBox();
            this.gbcoolroomout = new System.Windows.Forms.GroupBox();
            this.txtOutDBT_Cool = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.lblcoolDrybulbout = new System.Windows.Forms.Label();
            this.lbl_OutDBT_Cool = new System.Windows.Forms.Label();
            this.gbcoolroomin = new System.Windows.Forms.GroupBox();
            this.txtInRelativeHumidity = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.txtInWBT_Cool = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.txtInDBT_Cool = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.label26 = new System.Windows.Forms.Label();
            this.lblcoolRelativehumidityin = new System.Windows.Forms.Label();
            this.lblcoolWetbulbin = new System.Windows.Forms.Label();
            this.lbl_InWBT_Cool = new System.Windows.Forms.Label();
            this.lbl_InDBT_Cool = new System.Windows.Forms.Label();
            this.lblcoolDrybulbin = new System.Windows.Forms.Label();
            this.cmbFunType = new System.Windows.Forms.ComboBox();
            this.lblOdus = new System.Windows.Forms.Label();
            this.txt_AllocationRate = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.kcb_BuildingType = new System.Windows.Forms.ComboBox();
            this.cbMainSeries = new System.Windows.Forms.ComboBox();
            this.gbother = new System.Windows.Forms.GroupBox();
            this.txt_RoomNumber = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblrooms = new System.Windows.Forms.Label();
            this.gbchecking = new System.Windows.Forms.GroupBox();
            this.rbt_Auto = new System.Windows.Forms.RadioButton();
            this.rbt_Manual = new System.Windows.Forms.RadioButton();
            this.lblCapacityRate = new System.Windows.Forms.Label();
            this.lblBuildingType = new System.Windows.Forms.Label();
            this.lblMainSeries = new System.Windows.Forms.Label();
            this.tp3 = new System.Windows.Forms.TabPage();
            this.rtxtInfo = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblConfirmInfo = new System.Windows.Forms.Label();
            this.btnlast = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.rbtIsprofessional = new System.Windows.Forms.RadioButton();
            this.rbtIsquick = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.tp1.SuspendLayout();
            this.gbProjectInfo.SuspendLayout();
            this.gbDesigner.SuspendLayout();
            this.gbCustomer.SuspendLayout();
            this.tp2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grbWaterType.SuspendLayout();
            this.gbCalcLoad.SuspendLayout();
            this.gbCoolSelectItem.SuspendLayout();
            this.gbcondition.SuspendLayout();
            this.gbHeat.SuspendLayout();
            this.gbheatroomout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutRelativeHumidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutWBT_Heat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutDBT_Heat)).BeginInit();
            this.gbheatroomin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Heat)).BeginInit();
            this.gbtCool.SuspendLayout();
            this.gbcoolroomout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutDBT_Cool)).BeginInit();
            this.gbcoolroomin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInRelativeHumidity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInWBT_Cool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Cool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AllocationRate)).BeginInit();
            this.gbother.SuspendLayout();
            this.gbchecking.SuspendLayout();
            this.tp3.SuspendLayout();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tp1);
            this.tabControl1.Controls.Add(this.tp2);
            this.tabControl1.Controls.Add(this.tp3);
            this.tabControl1.Location = new System.Drawing.Point(9, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(631, 558);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.TabStop = false;
            // 
            // tp1
            // 
            this.tp1.Controls.Add(this.lbMark);
            this.tp1.Controls.Add(this.txt_dec);
            this.tp1.Controls.Add(this.gbDesigner);
            this.tp1.Controls.Add(this.gbCustomer);
            this.tp1.Controls.Add(this.gbProjectInfo);
            this.tp1.Location = new System.Drawing.Point(4, 22);
            this.tp1.Name = "tp1";
            this.tp1.Padding = new System.Windows.Forms.Padding(3);
            this.tp1.Size = new System.Drawing.Size(623, 532);
            this.tp1.TabIndex = 1;
            this.tp1.Text = "tp1";
            this.tp1.UseVisualStyleBackColor = true;
            // 
            // gbProjectInfo
            // 
            this.gbProjectInfo.Controls.Add(this.txtDateCreate);
            this.gbProjectInfo.Controls.Add(this.txtOwnerRoomNum);
            this.gbProjectInfo.Controls.Add(this.txtOwnerAddr);
            this.gbProjectInfo.Controls.Add(this.lblContractNo);
            this.gbProjectInfo.Controls.Add(this.lblAddress);
            this.gbProjectInfo.Controls.Add(this.txtProjectName);
            this.gbProjectInfo.Controls.Add(this.lblTime);
            this.gbProjectInfo.Controls.Add(this.lblProjectName);
            this.gbProjectInfo.Location = new System.Drawing.Point(6, 8);
            this.gbProjectInfo.Name = "gbProjectInfo";
            this.gbProjectInfo.Size = new System.Drawing.Size(611, 92);
            this.gbProjectInfo.TabIndex = 0;
            this.gbProjectInfo.TabStop = false;
            this.gbProjectInfo.Text = "项目信息";
            // 
            // txtDateCreate
            // 
            this.txtDateCreate.CustomFormat = "yyyy-MM-dd";
            this.txtDateCreate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDateCreate.Location = new System.Drawing.Point(129, 53);
            this.txtDateCreate.Name = "txtDateCreate";
            this.txtDateCreate.Size = new System.Drawing.Size(112, 21);
            this.txtDateCreate.TabIndex = 3;
            // 
            // txtOwnerRoomNum
            // 
            this.txtOwnerRoomNum.IntPlace = 4;
            this.txtOwnerRoomNum.Location = new System.Drawing.Point(422, 52);
            this.txtOwnerRoomNum.MaxLength = 0;
            this.txtOwnerRoomNum.Name = "txtOwnerRoomNum";
            this.txtOwnerRoomNum.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txtOwnerRoomNum.Size = new System.Drawing.Size(100, 21);
            this.txtOwnerRoomNum.TabIndex = 4;
            this.txtOwnerRoomNum.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // txtOwnerAddr
            // 
            this.txtOwnerAddr.IntPlace = 4;
            this.txtOwnerAddr.Location = new System.Drawing.Point(422, 25);
            this.txtOwnerAddr.MaxLength = 0;
            this.txtOwnerAddr.Name = "txtOwnerAddr";
            this.txtOwnerAddr.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txtOwnerAddr.Size = new System.Drawing.Size(100, 21);
            this.txtOwnerAddr.TabIndex = 2;
            this.txtOwnerAddr.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // lblContractNo
            // 
            this.lblContractNo.Location = new System.Drawing.Point(295, 52);
            this.lblContractNo.Name = "lblContractNo";
            this.lblContractNo.Size = new System.Drawing.Size(120, 21);
            this.lblContractNo.TabIndex = 6;
            this.lblContractNo.Text = "合同号";
            this.lblContractNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(294, 28);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(120, 15);
            this.lblAddress.TabIndex = 5;
            this.lblAddress.Text = "地点";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProjectName
            // 
            this.txtProjectName.IntPlace = 4;
            this.txtProjectName.Location = new System.Drawing.Point(128, 26);
            this.txtProjectName.MaxLength = 0;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txtProjectName.Size = new System.Drawing.Size(112, 21);
            this.txtProjectName.TabIndex = 1;
            this.txtProjectName.Text = "Default";
            this.txtProjectName.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(6, 52);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(120, 21);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "设计时间";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProjectName
            // 
            this.lblProjectName.Location = new System.Drawing.Point(6, 29);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(120, 15);
            this.lblProjectName.TabIndex = 1;
            this.lblProjectName.Text = "工程名";
            this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbDesigner
            // 
            this.gbDesigner.Controls.Add(this.chk_SaveDesigner);
            this.gbDesigner.Controls.Add(this.cmbExp_Designer);
            this.gbDesigner.Controls.Add(this.txt_D_Fax);
            this.gbDesigner.Controls.Add(this.lblFax2);
            this.gbDesigner.Controls.Add(this.txt_D_Tel);
            this.gbDesigner.Controls.Add(this.lblPhone2);
            this.gbDesigner.Controls.Add(this.txt_D_Address);
            this.gbDesigner.Controls.Add(this.txt_D_Position);
            this.gbDesigner.Controls.Add(this.lblAddress2);
            this.gbDesigner.Controls.Add(this.lblOffice2);
            this.gbDesigner.Controls.Add(this.txt_D_Company);
            this.gbDesigner.Controls.Add(this.lblCompany2);
            this.gbDesigner.Controls.Add(this.lblName2);
            this.gbDesigner.Location = new System.Drawing.Point(6, 234);
            this.gbDesigner.Name = "gbDesigner";
            this.gbDesigner.Size = new System.Drawing.Size(611, 131);
            this.gbDesigner.TabIndex = 2;
            this.gbDesigner.TabStop = false;
            this.gbDesigner.Text = "设计者信息";
            // 
            // chk_SaveDesigner
            // 
            this.chk_SaveDesigner.Location = new System.Drawing.Point(378, 107);
            this.chk_SaveDesigner.Name = "chk_SaveDesigner";
            this.chk_SaveDesigner.Size = new System.Drawing.Size(181, 18);
            this.chk_SaveDesigner.TabIndex = 21;
            this.chk_SaveDesigner.Text = "保存设计者信息";
            // 
            // cmbExp_Designer
            // 
            this.cmbExp_Designer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbExp_Designer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbExp_Designer.ComboBoxType = VALVAFEN.Common.EComboBoxType.DesignerInfo;
            this.cmbExp_Designer.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbExp_Designer.DropDownWidth = 121;
            this.cmbExp_Designer.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.cmbExp_Designer.Location = new System.Drawing.Point(129, 23);
            this.cmbExp_Designer.Name = "cmbExp_Designer";
            this.cmbExp_Designer.Size = new System.Drawing.Size(100, 20);
            this.cmbExp_Designer.TabIndex = 11;
            this.cmbExp_Designer.SelectedIndexChanged += new System.EventHandler(this.cmbExp_Designer_SelectedIndexChanged);
            this.cmbExp_Designer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExp_Designer_KeyDown);
            // 
            // txt_D_Fax
            // 
            this.txt_D_Fax.IntPlace = 4;
            this.txt_D_Fax.Location = new System.Drawing.Point(422, 76);
            this.txt_D_Fax.MaxLength = 0;
            this.txt_D_Fax.Name = "txt_D_Fax";
            this.txt_D_Fax.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_D_Fax.Size = new System.Drawing.Size(100, 21);
            this.txt_D_Fax.TabIndex = 16;
            this.txt_D_Fax.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // lblFax2
            // 
            this.lblFax2.Location = new System.Drawing.Point(296, 78);
            this.lblFax2.Name = "lblFax2";
            this.lblFax2.Size = new System.Drawing.Size(120, 15);
            this.lblFax2.TabIndex = 31;
            this.lblFax2.Text = "传真";
            this.lblFax2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_D_Tel
            // 
            this.txt_D_Tel.IntPlace = 4;
            this.txt_D_Tel.Location = new System.Drawing.Point(129, 77);
            this.txt_D_Tel.MaxLength = 0;
            this.txt_D_Tel.Name = "txt_D_Tel";
            this.txt_D_Tel.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_D_Tel.Size = new System.Drawing.Size(100, 21);
            this.txt_D_Tel.TabIndex = 15;
            this.txt_D_Tel.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // lblPhone2
            // 
            this.lblPhone2.Location = new System.Drawing.Point(2, 79);
            this.lblPhone2.Name = "lblPhone2";
            this.lblPhone2.Size = new System.Drawing.Size(120, 15);
            this.lblPhone2.TabIndex = 29;
            this.lblPhone2.Text = "电话";
            this.lblPhone2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_D_Address
            // 
            this.txt_D_Address.IntPlace = 4;
            this.txt_D_Address.Location = new System.Drawing.Point(422, 47);
            this.txt_D_Address.MaxLength = 0;
            this.txt_D_Address.Name = "txt_D_Address";
            this.txt_D_Address.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_D_Address.Size = new System.Drawing.Size(100, 21);
            this.txt_D_Address.TabIndex = 14;
            this.txt_D_Address.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // txt_D_Position
            // 
            this.txt_D_Position.IntPlace = 4;
            this.txt_D_Position.Location = new System.Drawing.Point(422, 18);
            this.txt_D_Position.MaxLength = 0;
            this.txt_D_Position.Name = "txt_D_Position";
            this.txt_D_Position.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_D_Position.Size = new System.Drawing.Size(100, 21);
            this.txt_D_Position.TabIndex = 12;
            this.txt_D_Position.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // lblAddress2
            // 
            this.lblAddress2.Location = new System.Drawing.Point(294, 50);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(120, 15);
            this.lblAddress2.TabIndex = 26;
            this.lblAddress2.Text = "地址";
            this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOffice2
            // 
            this.lblOffice2.Location = new System.Drawing.Point(296, 23);
            this.lblOffice2.Name = "lblOffice2";
            this.lblOffice2.Size = new System.Drawing.Size(120, 15);
            this.lblOffice2.TabIndex = 25;
            this.lblOffice2.Text = "职位";
            this.lblOffice2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_D_Company
            // 
            this.txt_D_Company.IntPlace = 4;
            this.txt_D_Company.Location = new System.Drawing.Point(128, 49);
            this.txt_D_Company.MaxLength = 0;
            this.txt_D_Company.Name = "txt_D_Company";
            this.txt_D_Company.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_D_Company.Size = new System.Drawing.Size(101, 21);
            this.txt_D_Company.TabIndex = 13;
            this.txt_D_Company.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // lblCompany2
            // 
            this.lblCompany2.Location = new System.Drawing.Point(2, 52);
            this.lblCompany2.Name = "lblCompany2";
            this.lblCompany2.Size = new System.Drawing.Size(120, 15);
            this.lblCompany2.TabIndex = 22;
            this.lblCompany2.Text = "公司";
            this.lblCompany2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblName2
            // 
            this.lblName2.Location = new System.Drawing.Point(2, 26);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(120, 15);
            this.lblName2.TabIndex = 21;
            this.lblName2.Text = "名称";
            this.lblName2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbCustomer
            // 
            this.gbCustomer.Controls.Add(this.chk_SaveCustomer);
            this.gbCustomer.Controls.Add(this.cmbExp_Cus);
            this.gbCustomer.Controls.Add(this.txt_C_Fax);
            this.gbCustomer.Controls.Add(this.lblFax);
            this.gbCustomer.Controls.Add(this.txt_C_Tel);
            this.gbCustomer.Controls.Add(this.lblPhone);
            this.gbCustomer.Controls.Add(this.txt_C_Address);
            this.gbCustomer.Controls.Add(this.txt_C_Position);
            this.gbCustomer.Controls.Add(this.lblAddress1);
            this.gbCustomer.Controls.Add(this.lblOffice);
            this.gbCustomer.Controls.Add(this.txt_C_Company);
            this.gbCustomer.Controls.Add(this.lblCompany);
            this.gbCustomer.Controls.Add(this.lblName);
            this.gbCustomer.Location = new System.Drawing.Point(6, 105);
            this.gbCustomer.Name = "gbCustomer";
            this.gbCustomer.Size = new System.Drawing.Size(611, 123);
            this.gbCustomer.TabIndex = 1;
            this.gbCustomer.TabStop = false;
            this.gbCustomer.Text = "顾客信息";
            // 
            // chk_SaveCustomer
            // 
            this.chk_SaveCustomer.Location = new System.Drawing.Point(378, 99);
            this.chk_SaveCustomer.Name = "chk_SaveCustomer";
            this.chk_SaveCustomer.Size = new System.Drawing.Size(166, 18);
            this.chk_SaveCustomer.TabIndex = 21;
            this.chk_SaveCustomer.Text = "保存顾客信息";
            // 
            // cmbExp_Cus
            // 
            this.cmbExp_Cus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbExp_Cus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbExp_Cus.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbExp_Cus.DropDownWidth = 121;
            this.cmbExp_Cus.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.cmbExp_Cus.Location = new System.Drawing.Point(130, 22);
            this.cmbExp_Cus.Name = "cmbExp_Cus";
            this.cmbExp_Cus.Size = new System.Drawing.Size(100, 20);
            this.cmbExp_Cus.TabIndex = 5;
            this.cmbExp_Cus.SelectedIndexChanged += new System.EventHandler(this.cmbExp_Cus_SelectedIndexChanged);
            this.cmbExp_Cus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExp_Cus_KeyDown);
            // 
            // txt_C_Fax
            // 
            this.txt_C_Fax.IntPlace = 4;
            this.txt_C_Fax.Location = new System.Drawing.Point(422, 71);
            this.txt_C_Fax.MaxLength = 0;
            this.txt_C_Fax.Name = "txt_C_Fax";
            this.txt_C_Fax.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_C_Fax.Size = new System.Drawing.Size(100, 21);
            this.txt_C_Fax.TabIndex = 10;
            this.txt_C_Fax.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(294, 77);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(120, 15);
            this.lblFax.TabIndex = 19;
            this.lblFax.Text = "传真";
            this.lblFax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_C_Tel
            // 
            this.txt_C_Tel.IntPlace = 4;
            this.txt_C_Tel.Location = new System.Drawing.Point(129, 78);
            this.txt_C_Tel.MaxLength = 0;
            this.txt_C_Tel.Name = "txt_C_Tel";
            this.txt_C_Tel.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_C_Tel.Size = new System.Drawing.Size(100, 21);
            this.txt_C_Tel.TabIndex = 9;
            this.txt_C_Tel.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(6, 80);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(120, 15);
            this.lblPhone.TabIndex = 17;
            this.lblPhone.Text = "电话";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_C_Address
            // 
            this.txt_C_Address.IntPlace = 4;
            this.txt_C_Address.Location = new System.Drawing.Point(423, 43);
            this.txt_C_Address.MaxLength = 0;
            this.txt_C_Address.Name = "txt_C_Address";
            this.txt_C_Address.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_C_Address.Size = new System.Drawing.Size(100, 21);
            this.txt_C_Address.TabIndex = 8;
            this.txt_C_Address.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // txt_C_Position
            // 
            this.txt_C_Position.IntPlace = 4;
            this.txt_C_Position.Location = new System.Drawing.Point(423, 18);
            this.txt_C_Position.MaxLength = 0;
            this.txt_C_Position.Name = "txt_C_Position";
            this.txt_C_Position.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_C_Position.Size = new System.Drawing.Size(100, 21);
            this.txt_C_Position.TabIndex = 6;
            this.txt_C_Position.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // lblAddress1
            // 
            this.lblAddress1.Location = new System.Drawing.Point(295, 49);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(120, 15);
            this.lblAddress1.TabIndex = 14;
            this.lblAddress1.Text = "地址";
            this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOffice
            // 
            this.lblOffice.Location = new System.Drawing.Point(295, 21);
            this.lblOffice.Name = "lblOffice";
            this.lblOffice.Size = new System.Drawing.Size(120, 15);
            this.lblOffice.TabIndex = 13;
            this.lblOffice.Text = "职位";
            this.lblOffice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_C_Company
            // 
            this.txt_C_Company.IntPlace = 4;
            this.txt_C_Company.Location = new System.Drawing.Point(129, 50);
            this.txt_C_Company.MaxLength = 0;
            this.txt_C_Company.Name = "txt_C_Company";
            this.txt_C_Company.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_C_Company.Size = new System.Drawing.Size(100, 21);
            this.txt_C_Company.TabIndex = 7;
            this.txt_C_Company.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new System.Drawing.Point(6, 52);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(120, 15);
            this.lblCompany.TabIndex = 10;
            this.lblCompany.Text = "公司";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(6, 24);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(120, 15);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "名称";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMark
            // 
            this.lbMark.Location = new System.Drawing.Point(14, 371);
            this.lbMark.Name = "lbMark";
            this.lbMark.Size = new System.Drawing.Size(266, 15);
            this.lbMark.TabIndex = 30;
            this.lbMark.Text = "备注：";
            this.lbMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_dec
            // 
            this.txt_dec.IntPlace = 4;
            this.txt_dec.Location = new System.Drawing.Point(6, 390);
            this.txt_dec.MaxLength = 0;
            this.txt_dec.Multiline = true;
            this.txt_dec.Name = "txt_dec";
            this.txt_dec.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_dec.Size = new System.Drawing.Size(611, 88);
            this.txt_dec.TabIndex = 17;
            this.txt_dec.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // tp2
            // 
            this.tp2.Controls.Add(this.label2);
            this.tp2.Controls.Add(this.flowLayoutPanel1);
            this.tp2.Controls.Add(this.cmbFunType);
            this.tp2.Controls.Add(this.lblOdus);
            this.tp2.Controls.Add(this.txt_AllocationRate);
            this.tp2.Controls.Add(this.kcb_BuildingType);
            this.tp2.Controls.Add(this.cbMainSeries);
            this.tp2.Controls.Add(this.gbother);
            this.tp2.Controls.Add(this.gbchecking);
            this.tp2.Controls.Add(this.lblCapacityRate);
            this.tp2.Controls.Add(this.lblBuildingType);
            this.tp2.Controls.Add(this.lblMainSeries);
            this.tp2.Location = new System.Drawing.Point(4, 22);
            this.tp2.Name = "tp2";
            this.tp2.Padding = new System.Windows.Forms.Padding(3);
            this.tp2.Size = new System.Drawing.Size(623, 532);
            this.tp2.TabIndex = 0;
            this.tp2.Text = "tp2";
            this.tp2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(599, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 58;
            this.label2.Text = "%";
            this.label2.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.grbWaterType);
            this.flowLayoutPanel1.Controls.Add(this.gbCalcLoad);
            this.flowLayoutPanel1.Controls.Add(this.gbCoolSelectItem);
            this.flowLayoutPanel1.Controls.Add(this.gbcondition);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(11, 74);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(606, 402);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // grbWaterType
            // 
            this.grbWaterType.Controls.Add(this.chkAC);
            this.grbWaterType.Controls.Add(this.chkFloor);
            this.grbWaterType.Controls.Add(this.chkWater);
            this.grbWaterType.Enabled = false;
            this.grbWaterType.Location = new System.Drawing.Point(3, 3);
            this.grbWaterType.Name = "grbWaterType";
            this.grbWaterType.Size = new System.Drawing.Size(596, 42);
            this.grbWaterType.TabIndex = 5;
            this.grbWaterType.TabStop = false;
            this.grbWaterType.Text = "热水功能类型";
            this.grbWaterType.Visible = false;
            // 
            // chkAC
            // 
            this.chkAC.AutoSize = true;
            this.chkAC.Checked = true;
            this.chkAC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAC.Enabled = false;
            this.chkAC.Location = new System.Drawing.Point(46, 20);
            this.chkAC.Name = "chkAC";
            this.chkAC.Size = new System.Drawing.Size(48, 16);
            this.chkAC.TabIndex = 5;
            this.chkAC.Text = "空调";
            this.chkAC.UseVisualStyleBackColor = true;
            // 
            // chkFloor
            // 
            this.chkFloor.AutoSize = true;
            this.chkFloor.Location = new System.Drawing.Point(391, 20);
            this.chkFloor.Name = "chkFloor";
            this.chkFloor.Size = new System.Drawing.Size(48, 16);
            this.chkFloor.TabIndex = 7;
            this.chkFloor.Text = "地暖";
            this.chkFloor.UseVisualStyleBackColor = true;
            // 
            // chkWater
            // 
            this.chkWater.AutoSize = true;
            this.chkWater.Location = new System.Drawing.Point(228, 20);
            this.chkWater.Name = "chkWater";
            this.chkWater.Size = new System.Drawing.Size(48, 16);
            this.chkWater.TabIndex = 6;
            this.chkWater.Text = "热水";
            this.chkWater.UseVisualStyleBackColor = true;
            // 
            // gbCalcLoad
            // 
            this.gbCalcLoad.Controls.Add(this.rbtCool);
            this.gbCalcLoad.Controls.Add(this.rbt_CoolHeat);
            this.gbCalcLoad.Controls.Add(this.rbtHeat);
            this.gbCalcLoad.Location = new System.Drawing.Point(3, 51);
            this.gbCalcLoad.Name = "gbCalcLoad";
            this.gbCalcLoad.Size = new System.Drawing.Size(596, 58);
            this.gbCalcLoad.TabIndex = 8;
            this.gbCalcLoad.TabStop = false;
            this.gbCalcLoad.Text = "设计负荷";
            // 
            // rbtCool
            // 
            this.rbtCool.Checked = true;
            this.rbtCool.Location = new System.Drawing.Point(46, 17);
            this.rbtCool.Name = "rbtCool";
            this.rbtCool.Size = new System.Drawing.Size(176, 35);
            this.rbtCool.TabIndex = 8;
            this.rbtCool.TabStop = true;
            this.rbtCool.Text = "制冷负荷";
            this.rbtCool.UseVisualStyleBackColor = true;
            this.rbtCool.CheckedChanged += new System.EventHandler(this.rbtCool_CheckedChanged);
            // 
            // rbt_CoolHeat
            // 
            this.rbt_CoolHeat.Location = new System.Drawing.Point(391, 17);
            this.rbt_CoolHeat.Name = "rbt_CoolHeat";
            this.rbt_CoolHeat.Size = new System.Drawing.Size(205, 35);
            this.rbt_CoolHeat.TabIndex = 10;
            this.rbt_CoolHeat.Text = "同时满足制冷制热负荷";
            this.rbt_CoolHeat.UseVisualStyleBackColor = true;
            this.rbt_CoolHeat.CheckedChanged += new System.EventHandler(this.rbtCool_CheckedChanged);
            // 
            // rbtHeat
            // 
            this.rbtHeat.Location = new System.Drawing.Point(228, 17);
            this.rbtHeat.Name = "rbtHeat";
            this.rbtHeat.Size = new System.Drawing.Size(162, 35);
            this.rbtHeat.TabIndex = 9;
            this.rbtHeat.Text = "制热负荷";
            this.rbtHeat.UseVisualStyleBackColor = true;
            this.rbtHeat.CheckedChanged += new System.EventHandler(this.rbtCool_CheckedChanged);
            // 
            // gbCoolSelectItem
            // 
            this.gbCoolSelectItem.Controls.Add(this.rbtShowHeatQuantity);
            this.gbCoolSelectItem.Controls.Add(this.rbtTotalQuantity);
            this.gbCoolSelectItem.Location = new System.Drawing.Point(2, 114);
            this.gbCoolSelectItem.Margin = new System.Windows.Forms.Padding(2);
            this.gbCoolSelectItem.Name = "gbCoolSelectItem";
            this.gbCoolSelectItem.Padding = new System.Windows.Forms.Padding(2);
            this.gbCoolSelectItem.Size = new System.Drawing.Size(597, 41);
            this.gbCoolSelectItem.TabIndex = 11;
            this.gbCoolSelectItem.TabStop = false;
            this.gbCoolSelectItem.Text = "制冷总热/显热量";
            // 
            // rbtShowHeatQuantity
            // 
            this.rbtShowHeatQuantity.AutoSize = true;
            this.rbtShowHeatQuantity.Location = new System.Drawing.Point(332, 18);
            this.rbtShowHeatQuantity.Margin = new System.Windows.Forms.Padding(2);
            this.rbtShowHeatQuantity.Name = "rbtShowHeatQuantity";
            this.rbtShowHeatQuantity.Size = new System.Drawing.Size(59, 16);
            this.rbtShowHeatQuantity.TabIndex = 12;
            this.rbtShowHeatQuantity.TabStop = true;
            this.rbtShowHeatQuantity.Text = "显热量";
            this.rbtShowHeatQuantity.UseVisualStyleBackColor = true;
            this.rbtShowHeatQuantity.CheckedChanged += new System.EventHandler(this.rbtShowHeatQuantity_CheckedChanged);
            // 
            // rbtTotalQuantity
            // 
            this.rbtTotalQuantity.AutoSize = true;
            this.rbtTotalQuantity.Checked = true;
            this.rbtTotalQuantity.Location = new System.Drawing.Point(47, 18);
            this.rbtTotalQuantity.Margin = new System.Windows.Forms.Padding(2);
            this.rbtTotalQuantity.Name = "rbtTotalQuantity";
            this.rbtTotalQuantity.Size = new System.Drawing.Size(47, 16);
            this.rbtTotalQuantity.TabIndex = 11;
            this.rbtTotalQuantity.TabStop = true;
            this.rbtTotalQuantity.Text = "总热";
            this.rbtTotalQuantity.UseVisualStyleBackColor = true;
            this.rbtTotalQuantity.CheckedChanged += new System.EventHandler(this.rbtTotalQuantity_CheckedChanged);
            // 
            // gbcondition
            // 
            this.gbcondition.Controls.Add(this.gbHeat);
            this.gbcondition.Controls.Add(this.gbtCool);
            this.gbcondition.Location = new System.Drawing.Point(3, 160);
            this.gbcondition.Name = "gbcondition";
            this.gbcondition.Size = new System.Drawing.Size(596, 230);
            this.gbcondition.TabIndex = 14;
            this.gbcondition.TabStop = false;
            this.gbcondition.Text = "项目设计条件";
            // 
            // gbHeat
            // 
            this.gbHeat.Controls.Add(this.gbheatroomout);
            this.gbHeat.Controls.Add(this.gbheatroomin);
            this.gbHeat.Location = new System.Drawing.Point(331, 22);
            this.gbHeat.Name = "gbHeat";
            this.gbHeat.Size = new System.Drawing.Size(237, 198);
            this.gbHeat.TabIndex = 18;
            this.gbHeat.TabStop = false;
            this.gbHeat.Text = "制热";
            // 
            // gbheatroomout
            // 
            this.gbheatroomout.Controls.Add(this.txtOutRelativeHumidity);
            this.gbheatroomout.Controls.Add(this.txtOutWBT_Heat);
            this.gbheatroomout.Controls.Add(this.txtOutDBT_Heat);
            this.gbheatroomout.Controls.Add(this.label27);
            this.gbheatroomout.Controls.Add(this.lbl_OutWBT_Heat);
            this.gbheatroomout.Controls.Add(this.lbl_OutDBT_Heat);
            this.gbheatroomout.Controls.Add(this.lblcoolRelativehumidityout);
            this.gbheatroomout.Controls.Add(this.lblheatWetbulbout);
            this.gbheatroomout.Controls.Add(this.lblheatDrybulbout);
            this.gbheatroomout.Location = new System.Drawing.Point(14, 80);
            this.gbheatroomout.Name = "gbheatroomout";
            this.gbheatroomout.Size = new System.Drawing.Size(202, 109);
            this.gbheatroomout.TabIndex = 19;
            this.gbheatroomout.TabStop = false;
            this.gbheatroomout.Text = "室外";
            // 
            // txtOutRelativeHumidity
            // 
            this.txtOutRelativeHumidity.DecimalPlaces = 2;
            this.txtOutRelativeHumidity.Enabled = false;
            this.txtOutRelativeHumidity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtOutRelativeHumidity.Location = new System.Drawing.Point(100, 80);
            this.txtOutRelativeHumidity.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtOutRelativeHumidity.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
            this.txtOutRelativeHumidity.Name = "txtOutRelativeHumidity";
            this.txtOutRelativeHumidity.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txtOutRelativeHumidity.Size = new System.Drawing.Size(76, 21);
            this.txtOutRelativeHumidity.TabIndex = 21;
            this.txtOutRelativeHumidity.Value = new decimal(new int[] {
            8536,
            0,
            0,
            131072});
            // 
            // txtOutWBT_Heat
            // 
            this.txtOutWBT_Heat.DecimalPlaces = 2;
            this.txtOutWBT_Heat.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtOutWBT_Heat.Location = new System.Drawing.Point(100, 44);
            this.txtOutWBT_Heat.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtOutWBT_Heat.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
            this.txtOutWBT_Heat.Name = "txtOutWBT_Heat";
            this.txtOutWBT_Heat.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txtOutWBT_Heat.Size = new System.Drawing.Size(76, 21);
            this.txtOutWBT_Heat.TabIndex = 20;
            this.txtOutWBT_Heat.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.txtOutWBT_Heat.ValueChanged += new System.EventHandler(this.txtOutDBT_H_ValueChanged);
            // 
            // txtOutDBT_Heat
            // 
            this.txtOutDBT_Heat.DecimalPlaces = 2;
            this.txtOutDBT_Heat.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtOutDBT_Heat.Location = new System.Drawing.Point(100, 17);
            this.txtOutDBT_Heat.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtOutDBT_Heat.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
            this.txtOutDBT_Heat.Name = "txtOutDBT_Heat";
            this.txtOutDBT_Heat.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txtOutDBT_Heat.Size = new System.Drawing.Size(76, 21);
            this.txtOutDBT_Heat.TabIndex = 19;
            this.txtOutDBT_Heat.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.txtOutDBT_Heat.ValueChanged += new System.EventHandler(this.txtOutDBT_H_ValueChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(180, 83);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(11, 12);
            this.label27.TabIndex = 7;
            this.label27.Text = "%";
            // 
            // lbl_OutWBT_Heat
            // 
            this.lbl_OutWBT_Heat.AutoSize = true;
            this.lbl_OutWBT_Heat.Location = new System.Drawing.Point(179, 47);
            this.lbl_OutWBT_Heat.Name = "lbl_OutWBT_Heat";
            this.lbl_OutWBT_Heat.Size = new System.Drawing.Size(11, 12);
            this.lbl_OutWBT_Heat.TabIndex = 0;
            this.lbl_OutWBT_Heat.Text = "C";
            // 
            // lbl_OutDBT_Heat
            // 
            this.lbl_OutDBT_Heat.AutoSize = true;
            this.lbl_OutDBT_Heat.Location = new System.Drawing.Point(179, 20);
            this.lbl_OutDBT_Heat.Name = "lbl_OutDBT_Heat";
            this.lbl_OutDBT_Heat.Size = new System.Drawing.Size(11, 12);
            this.lbl_OutDBT_Heat.TabIndex = 0;
            this.lbl_OutDBT_Heat.Text = "C";
            // 
            // lblcoolRelativehumidityout
            // 
            this.lblcoolRelativehumidityout.Location = new System.Drawing.Point(0, 81);
            this.lblcoolRelativehumidityout.Name = "lblcoolRelativehumidityout";
            this.lblcoolRelativehumidityout.Size = new System.Drawing.Size(94, 17);
            this.lblcoolRelativehumidityout.TabIndex = 2;
            this.lblcoolRelativehumidityout.Text = "相对湿度";
            this.lblcoolRelativehumidityout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblheatWetbulbout
            // 
            this.lblheatWetbulbout.Location = new System.Drawing.Point(5, 46);
            this.lblheatWetbulbout.Name = "lblheatWetbulbout";
            this.lblheatWetbulbout.Size = new System.Drawing.Size(89, 15);
            this.lblheatWetbulbout.TabIndex = 1;
            this.lblheatWetbulbout.Text = "湿球";
            this.lblheatWetbulbout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblheatDrybulbout
            // 
            this.lblheatDrybulbout.Location = new System.Drawing.Point(8, 17);
            this.lblheatDrybulbout.Name = "lblheatDrybulbout";
            this.lblheatDrybulbout.Size = new System.Drawing.Size(86, 15);
            this.lblheatDrybulbout.TabIndex = 0;
            this.lblheatDrybulbout.Text = "干球";
            this.lblheatDrybulbout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbheatroomin
            // 
            this.gbheatroomin.Controls.Add(this.lblheatDrybulbin);
            this.gbheatroomin.Controls.Add(this.txtInDBT_Heat);
            this.gbheatroomin.Controls.Add(this.lbl_InDBT_Heat);
            this.gbheatroomin.Location = new System.Drawing.Point(14, 20);
            this.gbheatroomin.Name = "gbheatroomin";
            this.gbheatroomin.Size = new System.Drawing.Size(202, 51);
            this.gbheatroomin.TabIndex = 18;
            this.gbheatroomin.TabStop = false;
            this.gbheatroomin.Text = "室内";
            // 
            // lblheatDrybulbin
            // 
            this.lblheatDrybulbin.Location = new System.Drawing.Point(8, 23);
            this.lblheatDrybulbin.Name = "lblheatDrybulbin";
            this.lblheatDrybulbin.Size = new System.Drawing.Size(86, 15);
            this.lblheatDrybulbin.TabIndex = 4;
            this.lblheatDrybulbin.Text = "干球";
            this.lblheatDrybulbin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInDBT_Heat
            // 
            this.txtInDBT_Heat.DecimalPlaces = 2;
            this.txtInDBT_Heat.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtInDBT_Heat.Location = new System.Drawing.Point(100, 17);
            this.txtInDBT_Heat.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtInDBT_Heat.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
            this.txtInDBT_Heat.Name = "txtInDBT_Heat";
            this.txtInDBT_Heat.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txtInDBT_Heat.Size = new System.Drawing.Size(76, 21);
            this.txtInDBT_Heat.TabIndex = 18;
            this.txtInDBT_Heat.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtInDBT_Heat.ValueChanged += new System.EventHandler(this.txtInDBT_H_ValueChanged);
            // 
            // lbl_InDBT_Heat
            // 
            this.lbl_InDBT_Heat.AutoSize = true;
            this.lbl_InDBT_Heat.Location = new System.Drawing.Point(179, 21);
            this.lbl_InDBT_Heat.Name = "lbl_InDBT_Heat";
            this.lbl_InDBT_Heat.Size = new System.Drawing.Size(11, 12);
            this.lbl_InDBT_Heat.TabIndex = 0;
            this.lbl_InDBT_Heat.Text = "C";
            // 
            // gbtCool
            // 
            this.gbtCool.Controls.Add(this.gbcoolroomout);
            this.gbtCool.Controls.Add(this.gbcoolroomin);
            this.gbtCool.Location = new System.Drawing.Point(23, 20);
            this.gbtCool.Name = "gbtCool";
            this.gbtCool.Size = new System.Drawing.Size(223, 198);
            this.gbtCool.TabIndex = 14;
            this.gbtCool.TabStop = false;
            this.gbtCool.Text = "制冷";
            // 
            // gbcoolroomout
            // 
            this.gbcoolroomout.Controls.Add(this.txtOutDBT_Cool);
            this.gbcoolroomout.Controls.Add(this.lblcoolDrybulbout);
            this.gbcoolroomout.Controls.Add(this.lbl_OutDBT_Cool);
            this.gbcoolroomout.Location = new System.Drawing.Point(12, 135);
            this.gbcoolroomout.Name = "gbcoolroomout";
            this.gbcoolroomout.Size = new System.Drawing.Size(182, 51);
            this.gbcoolroomout.TabIndex = 3;
            this.gbcoolroomout.TabStop = false;
            this.gbcoolroomout.Text = "室外";
            // 
            // txtOutDBT_Cool
            // 
            this.txtOutDBT_Cool.DecimalPlaces = 2;
            this.txtOutDBT_Cool.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtOutDBT_Cool.Location = new System.Drawing.Point(83, 23);
            this.txtOutDBT_Cool.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtOutDBT_Cool.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
            this.txtOutDBT_Cool.Name = "txtOutDBT_Cool";
            this.txtOutDBT_Cool.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txtOutDBT_Cool.Size = new System.Drawing.Size(66, 21);
            this.txtOutDBT_Cool.TabIndex = 17;
            this.txtOutDBT_Cool.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.txtOutDBT_Cool.ValueChanged += new System.EventHandler(this.txtOutDBT_Cool_ValueChanged);
            // 
            // lblcoolDrybulbout
            // 
            this.lblcoolDrybulbout.Location = new System.Drawing.Point(4, 24);
            this.lblcoolDrybulbout.Name = "lblcoolDrybulbout";
            this.lblcoolDrybulbout.Size = new System.Drawing.Size(76, 18);
            this.lblcoolDrybulbout.TabIndex = 4;
            this.lblcoolDrybulbout.Text = "干球";
            this.lblcoolDrybulbout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_OutDBT_Cool
            // 
            this.lbl_OutDBT_Cool.AutoSize = true;
            this.lbl_OutDBT_Cool.Location = new System.Drawing.Point(154, 27);
            this.lbl_OutDBT_Cool.Name = "lbl_OutDBT_Cool";
            this.lbl_OutDBT_Cool.Size = new System.Drawing.Size(11, 12);
            this.lbl_OutDBT_Cool.TabIndex = 0;
            this.lbl_OutDBT_Cool.Text = "C";
            // 
            // gbcoolroomin
            // 
            this.gbcoolroomin.Controls.Add(this.txtInRelativeHumidity);
            this.gbcoolroomin.Controls.Add(this.txtInWBT_Cool);
            this.gbcoolroomin.Controls.Add(this.txtInDBT_Cool);
            this.gbcoolroomin.Controls.Add(this.label26);
            this.gbcoolroomin.Controls.Add(this.lblcoolRelativehumidityin);
            this.gbcoolroomin.Controls.Add(this.lblcoolWetbulbin);
            this.gbcoolroomin.Controls.Add(this.lbl_InWBT_Cool);
            this.gbcoolroomin.Controls.Add(this.lbl_InDBT_Cool);
            this.gbcoolroomin.Controls.Add(this.lblcoolDrybulbin);
            this.gbcoolroomin.Location = new System.Drawing.Point(6, 20);
            this.gbcoolroomin.Name = "gbcoolroomin";
            this.gbcoolroomin.Size = new System.Drawing.Size(188, 109);
            this.gbcoolroomin.TabIndex = 2;
            this.gbcoolroomin.TabStop = false;
            this.gbcoolroomin.Text = "室内";
            // 
            // txtInRelativeHumidity
            // 
            this.txtInRelativeHumidity.DecimalPlaces = 2;
            this.txtInRelativeHumidity.Enabled = false;
            this.txtInRelativeHumidity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtInRelativeHumidity.Location = new System.Drawing.Point(87, 69);
            this.txtInRelativeHumidity.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtInRelativeHumidity.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
            this.txtInRelativeHumidity.Name = "txtInRelativeHumidity";
            this.txtInRelativeHumidity.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txtInRelativeHumidity.Size = new System.Drawing.Size(66, 21);
            this.txtInRelativeHumidity.TabIndex = 16;
            this.txtInRelativeHumidity.Value = new decimal(new int[] {
            4577,
            0,
            0,
            131072});
            // 
            // txtInWBT_Cool
            // 
            this.txtInWBT_Cool.DecimalPlaces = 2;
            this.txtInWBT_Cool.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtInWBT_Cool.Location = new System.Drawing.Point(87, 41);
            this.txtInWBT_Cool.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtInWBT_Cool.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
            this.txtInWBT_Cool.Name = "txtInWBT_Cool";
            this.txtInWBT_Cool.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txtInWBT_Cool.Size = new System.Drawing.Size(66, 21);
            this.txtInWBT_Cool.TabIndex = 15;
            this.txtInWBT_Cool.Value = new decimal(new int[] {
            19,
            0,
            0,
            0});
            this.txtInWBT_Cool.ValueChanged += new System.EventHandler(this.txtInDBT_C_ValueChanged);
            // 
            // txtInDBT_Cool
            // 
            this.txtInDBT_Cool.DecimalPlaces = 2;
            this.txtInDBT_Cool.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtInDBT_Cool.Location = new System.Drawing.Point(87, 14);
            this.txtInDBT_Cool.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtInDBT_Cool.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
            this.txtInDBT_Cool.Name = "txtInDBT_Cool";
            this.txtInDBT_Cool.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txtInDBT_Cool.Size = new System.Drawing.Size(66, 21);
            this.txtInDBT_Cool.TabIndex = 14;
            this.txtInDBT_Cool.Value = new decimal(new int[] {
            27,
            0,
            0,
            0});
            this.txtInDBT_Cool.ValueChanged += new System.EventHandler(this.txtInDBT_C_ValueChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(159, 73);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(11, 12);
            this.label26.TabIndex = 6;
            this.label26.Text = "%";
            // 
            // lblcoolRelativehumidityin
            // 
            this.lblcoolRelativehumidityin.Location = new System.Drawing.Point(-12, 69);
            this.lblcoolRelativehumidityin.Name = "lblcoolRelativehumidityin";
            this.lblcoolRelativehumidityin.Size = new System.Drawing.Size(93, 15);
            this.lblcoolRelativehumidityin.TabIndex = 2;
            this.lblcoolRelativehumidityin.Text = "相对湿度";
            this.lblcoolRelativehumidityin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblcoolWetbulbin
            // 
            this.lblcoolWetbulbin.Location = new System.Drawing.Point(3, 42);
            this.lblcoolWetbulbin.Name = "lblcoolWetbulbin";
            this.lblcoolWetbulbin.Size = new System.Drawing.Size(78, 15);
            this.lblcoolWetbulbin.TabIndex = 1;
            this.lblcoolWetbulbin.Text = "湿球";
            this.lblcoolWetbulbin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_InWBT_Cool
            // 
            this.lbl_InWBT_Cool.AutoSize = true;
            this.lbl_InWBT_Cool.Location = new System.Drawing.Point(159, 44);
            this.lbl_InWBT_Cool.Name = "lbl_InWBT_Cool";
            this.lbl_InWBT_Cool.Size = new System.Drawing.Size(11, 12);
            this.lbl_InWBT_Cool.TabIndex = 0;
            this.lbl_InWBT_Cool.Text = "C";
            // 
            // lbl_InDBT_Cool
            // 
            this.lbl_InDBT_Cool.AutoSize = true;
            this.lbl_InDBT_Cool.Location = new System.Drawing.Point(159, 17);
            this.lbl_InDBT_Cool.Name = "lbl_InDBT_Cool";
            this.lbl_InDBT_Cool.Size = new System.Drawing.Size(11, 12);
            this.lbl_InDBT_Cool.TabIndex = 0;
            this.lbl_InDBT_Cool.Text = "C";
            // 
            // lblcoolDrybulbin
            // 
            this.lblcoolDrybulbin.Location = new System.Drawing.Point(0, 18);
            this.lblcoolDrybulbin.Name = "lblcoolDrybulbin";
            this.lblcoolDrybulbin.Size = new System.Drawing.Size(81, 15);
            this.lblcoolDrybulbin.TabIndex = 0;
            this.lblcoolDrybulbin.Text = "干球";
            this.lblcoolDrybulbin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbFunType
            // 
            this.cmbFunType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunType.DropDownWidth = 230;
            this.cmbFunType.FormattingEnabled = true;
            this.cmbFunType.Location = new System.Drawing.Point(135, 3);
            this.cmbFunType.Name = "cmbFunType";
            this.cmbFunType.Size = new System.Drawing.Size(475, 20);
            this.cmbFunType.TabIndex = 1;
            this.cmbFunType.SelectedValueChanged += new System.EventHandler(this.cmbFunType_SelectedValueChanged);
            // 
            // lblOdus
            // 
            this.lblOdus.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOdus.Location = new System.Drawing.Point(3, 3);
            this.lblOdus.Name = "lblOdus";
            this.lblOdus.Size = new System.Drawing.Size(126, 18);
            this.lblOdus.TabIndex = 10;
            this.lblOdus.Text = "外机功能类型";
            this.lblOdus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_AllocationRate
            // 
            this.txt_AllocationRate.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txt_AllocationRate.Location = new System.Drawing.Point(546, 52);
            this.txt_AllocationRate.Maximum = new decimal(new int[] {
            135,
            0,
            0,
            0});
            this.txt_AllocationRate.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txt_AllocationRate.Name = "txt_AllocationRate";
            this.txt_AllocationRate.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_AllocationRate.ReadOnly = true;
            this.txt_AllocationRate.Size = new System.Drawing.Size(53, 21);
            this.txt_AllocationRate.TabIndex = 4;
            this.txt_AllocationRate.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txt_AllocationRate.Visible = false;
            this.txt_AllocationRate.ValueChanged += new System.EventHandler(this.txt_AllocationRate_ValueChanged);
            // 
            // kcb_BuildingType
            // 
            this.kcb_BuildingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kcb_BuildingType.DropDownWidth = 230;
            this.kcb_BuildingType.Enabled = false;
            this.kcb_BuildingType.FormattingEnabled = true;
            this.kcb_BuildingType.Location = new System.Drawing.Point(135, 50);
            this.kcb_BuildingType.Name = "kcb_BuildingType";
            this.kcb_BuildingType.Size = new System.Drawing.Size(180, 20);
            this.kcb_BuildingType.TabIndex = 3;
            // 
            // cbMainSeries
            // 
            this.cbMainSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMainSeries.FormattingEnabled = true;
            this.cbMainSeries.Location = new System.Drawing.Point(135, 27);
            this.cbMainSeries.Name = "cbMainSeries";
            this.cbMainSeries.Size = new System.Drawing.Size(475, 20);
            this.cbMainSeries.TabIndex = 2;
            // 
            // gbother
            // 
            this.gbother.Controls.Add(this.txt_RoomNumber);
            this.gbother.Controls.Add(this.lblrooms);
            this.gbother.Location = new System.Drawing.Point(345, 483);
            this.gbother.Name = "gbother";
            this.gbother.Size = new System.Drawing.Size(237, 41);
            this.gbother.TabIndex = 24;
            this.gbother.TabStop = false;
            this.gbother.Text = "其他信息";
            // 
            // txt_RoomNumber
            // 
            this.txt_RoomNumber.IntPlace = 4;
            this.txt_RoomNumber.Location = new System.Drawing.Point(106, 15);
            this.txt_RoomNumber.MaxLength = 3;
            this.txt_RoomNumber.Name = "txt_RoomNumber";
            this.txt_RoomNumber.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.txt_RoomNumber.Size = new System.Drawing.Size(88, 21);
            this.txt_RoomNumber.TabIndex = 24;
            this.txt_RoomNumber.Text = "1";
            this.txt_RoomNumber.Type = VALVAFEN.ControlEx.AllowType.OnlyInt32;
            // 
            // lblrooms
            // 
            this.lblrooms.Location = new System.Drawing.Point(7, 18);
            this.lblrooms.Name = "lblrooms";
            this.lblrooms.Size = new System.Drawing.Size(78, 18);
            this.lblrooms.TabIndex = 40;
            this.lblrooms.Text = "房间数量";
            this.lblrooms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbchecking
            // 
            this.gbchecking.Controls.Add(this.rbt_Auto);
            this.gbchecking.Controls.Add(this.rbt_Manual);
            this.gbchecking.Location = new System.Drawing.Point(37, 482);
            this.gbchecking.Name = "gbchecking";
            this.gbchecking.Size = new System.Drawing.Size(218, 41);
            this.gbchecking.TabIndex = 22;
            this.gbchecking.TabStop = false;
            this.gbchecking.Text = "校核方式";
            // 
            // rbt_Auto
            // 
            this.rbt_Auto.AutoSize = true;
            this.rbt_Auto.Checked = true;
            this.rbt_Auto.Location = new System.Drawing.Point(12, 19);
            this.rbt_Auto.Name = "rbt_Auto";
            this.rbt_Auto.Size = new System.Drawing.Size(47, 16);
            this.rbt_Auto.TabIndex = 22;
            this.rbt_Auto.TabStop = true;
            this.rbt_Auto.Text = "自动";
            this.rbt_Auto.UseVisualStyleBackColor = true;
            this.rbt_Auto.CheckedChanged += new System.EventHandler(this.rbt_Manual_CheckedChanged);
            // 
            // rbt_Manual
            // 
            this.rbt_Manual.AutoSize = true;
            this.rbt_Manual.Location = new System.Drawing.Point(124, 19);
            this.rbt_Manual.Name = "rbt_Manual";
            this.rbt_Manual.Size = new System.Drawing.Size(47, 16);
            this.rbt_Manual.TabIndex = 23;
            this.rbt_Manual.Text = "手动";
            this.rbt_Manual.UseVisualStyleBackColor = true;
            this.rbt_Manual.CheckedChanged += new System.EventHandler(this.rbt_Manual_CheckedChanged);
            // 
            // lblCapacityRate
            // 
            this.lblCapacityRate.Location = new System.Drawing.Point(319, 53);
            this.lblCapacityRate.Name = "lblCapacityRate";
            this.lblCapacityRate.Size = new System.Drawing.Size(221, 18);
            this.lblCapacityRate.TabIndex = 40;
            this.lblCapacityRate.Text = "内外机容量配置率";
            this.lblCapacityRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCapacityRate.Visible = false;
            // 
            // lblBuildingType
            // 
            this.lblBuildingType.Enabled = false;
            this.lblBuildingType.Location = new System.Drawing.Point(1, 52);
            this.lblBuildingType.Name = "lblBuildingType";
            this.lblBuildingType.Size = new System.Drawing.Size(128, 18);
            this.lblBuildingType.TabIndex = 40;
            this.lblBuildingType.Text = "建筑功能类型";
            this.lblBuildingType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMainSeries
            // 
            this.lblMainSeries.Location = new System.Drawing.Point(9, 26);
            this.lblMainSeries.Name = "lblMainSeries";
            this.lblMainSeries.Size = new System.Drawing.Size(120, 18);
            this.lblMainSeries.TabIndex = 11;
            this.lblMainSeries.Text = "电源";
            this.lblMainSeries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tp3
            // 
            this.tp3.Controls.Add(this.rtxtInfo);
            this.tp3.Controls.Add(this.lblConfirmInfo);
            this.tp3.Location = new System.Drawing.Point(4, 22);
            this.tp3.Name = "tp3";
            this.tp3.Size = new System.Drawing.Size(623, 532);
            this.tp3.TabIndex = 2;
            this.tp3.Text = "tp3";
            this.tp3.UseVisualStyleBackColor = true;
            // 
            // rtxtInfo
            // 
            this.rtxtInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.rtxtInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtxtInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rtxtInfo.IntPlace = 4;
            this.rtxtInfo.Location = new System.Drawing.Point(1, 30);
            this.rtxtInfo.MaxLength = 0;
            this.rtxtInfo.Multiline = true;
            this.rtxtInfo.Name = "rtxtInfo";
            this.rtxtInfo.Place = VALVAFEN.ControlEx.Places.All_Half_Width;
            this.rtxtInfo.ReadOnly = true;
            this.rtxtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.rtxtInfo.Size = new System.Drawing.Size(619, 476);
            this.rtxtInfo.TabIndex = 2;
            this.rtxtInfo.TabStop = false;
            this.rtxtInfo.Type = VALVAFEN.ControlEx.AllowType.None;
            // 
            // lblConfirmInfo
            // 
            this.lblConfirmInfo.AutoSize = true;
            this.lblConfirmInfo.Location = new System.Drawing.Point(6, 10);
            this.lblConfirmInfo.Name = "lblConfirmInfo";
            this.lblConfirmInfo.Size = new System.Drawing.Size(53, 12);
            this.lblConfirmInfo.TabIndex = 1;
            this.lblConfirmInfo.Text = "信息确认";
            // 
            // btnlast
            // 
            this.btnlast.Enabled = false;
            this.btnlast.Location = new System.Drawing.Point(219, 593);
            this.btnlast.Name = "btnlast";
            this.btnlast.Size = new System.Drawing.Size(134, 25);
            this.btnlast.TabIndex = 99;
            this.btnlast.Text = "上一步";
            this.btnlast.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(359, 593);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(134, 25);
            this.btnDown.TabIndex = 100;
            this.btnDown.Text = "下一步";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(526, 593);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 25);
            this.btnOk.TabIndex = 101;
            this.btnOk.Text = "完成";
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rbtIsprofessional
            // 
            this.rbtIsprofessional.AutoSize = true;
            this.rbtIsprofessional.Checked = true;
            this.rbtIsprofessional.Location = new System.Drawing.Point(14, 597);
            this.rbtIsprofessional.Name = "rbtIsprofessional";
            this.rbtIsprofessional.Size = new System.Drawing.Size(71, 16);
            this.rbtIsprofessional.TabIndex = 46;
            this.rbtIsprofessional.TabStop = true;
            this.rbtIsprofessional.Text = "专业选型";
            this.rbtIsprofessional.UseVisualStyleBackColor = true;
            this.rbtIsprofessional.Visible = false;
            // 
            // rbtIsquick
            // 
            this.rbtIsquick.AutoSize = true;
            this.rbtIsquick.Location = new System.Drawing.Point(91, 597);
            this.rbtIsquick.Name = "rbtIsquick";
            this.rbtIsquick.Size = new System.Drawing.Size(71, 16);
            this.rbtIsquick.TabIndex = 47;
            this.rbtIsquick.Text = "快速选型";
            this.rbtIsquick.UseVisualStyleBackColor = true;
            this.rbtIsquick.Visible = false;
            // 
            // FrmProjectSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(645, 630);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnlast);
            this.Controls.Add(this.rbtIsquick);
            this.Controls.Add(this.rbtIsprofessional);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmProjectSetting";
            this.Load += new System.EventHandler(this.FrmProjectSetting_Load);
            this.Shown += new System.EventHandler(this.FrmProjectSetting_Shown);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.rbtIsprofessional, 0);
            this.Controls.SetChildIndex(this.rbtIsquick, 0);
            this.Controls.SetChildIndex(this.btnlast, 0);
            this.Controls.SetChildIndex(this.btnDown, 0);
            this.tabControl1.ResumeLayout(false);
            this.tp1.ResumeLayout(false);
            this.tp1.PerformLayout();
            this.gbProjectInfo.ResumeLayout(false);
            this.gbProjectInfo.PerformLayout();
            this.gbDesigner.ResumeLayout(false);
            this.gbDesigner.PerformLayout();
            this.gbCustomer.ResumeLayout(false);
            this.gbCustomer.PerformLayout();
            this.tp2.ResumeLayout(false);
            this.tp2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.grbWaterType.ResumeLayout(false);
            this.grbWaterType.PerformLayout();
            this.gbCalcLoad.ResumeLayout(false);
            this.gbCoolSelectItem.ResumeLayout(false);
            this.gbCoolSelectItem.PerformLayout();
            this.gbcondition.ResumeLayout(false);
            this.gbHeat.ResumeLayout(false);
            this.gbheatroomout.ResumeLayout(false);
            this.gbheatroomout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutRelativeHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutWBT_Heat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutDBT_Heat)).EndInit();
            this.gbheatroomin.ResumeLayout(false);
            this.gbheatroomin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Heat)).EndInit();
            this.gbtCool.ResumeLayout(false);
            this.gbcoolroomout.ResumeLayout(false);
            this.gbcoolroomout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutDBT_Cool)).EndInit();
            this.gbcoolroomin.ResumeLayout(false);
            this.gbcoolroomin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInRelativeHumidity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInWBT_Cool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Cool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AllocationRate)).EndInit();
            this.gbother.ResumeLayout(false);
            this.gbother.PerformLayout();
            this.gbchecking.ResumeLayout(false);
            this.gbchecking.PerformLayout();
            this.tp3.ResumeLayout(false);
            this.tp3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
