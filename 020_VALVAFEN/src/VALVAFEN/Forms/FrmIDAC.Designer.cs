using VALVAFEN.ControlEx;
namespace VALVAFEN.Forms
{
    partial class FrmIDAC
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rtxt_Message = new System.Windows.Forms.RichTextBox();
            this.btn_OtherModel = new System.Windows.Forms.Button();
            this.btnRecommand = new System.Windows.Forms.Button();
            this.cboIDACModel = new System.Windows.Forms.ComboBox();
            this.txtFallHeight = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtCurveNum = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtBranchLength = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtLocalMark = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtHeat = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtSystemMark = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtCool = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtChooseModel = new VALVAFEN.ControlEx.TextBoxEx();
            this.txt_StaticPressure = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtRoomOrBurthen = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblOdusDuwnUp = new System.Windows.Forms.Label();
            this.lblDrops = new System.Windows.Forms.Label();
            this.lblFallHeight = new System.Windows.Forms.Label();
            this.lbl_txtBranchLength = new System.Windows.Forms.Label();
            this.lblBend = new System.Windows.Forms.Label();
            this.lblBranchLength = new System.Windows.Forms.Label();
            this.lblSystem = new System.Windows.Forms.Label();
            this.lblHeat = new System.Windows.Forms.Label();
            this.lblHeating = new System.Windows.Forms.Label();
            this.lblSelectType = new System.Windows.Forms.Label();
            this.lblselectedRoom = new System.Windows.Forms.Label();
            this.lblCool = new System.Windows.Forms.Label();
            this.lblIdusType = new System.Windows.Forms.Label();
            this.lblRefrigeration = new System.Windows.Forms.Label();
            this.lblHydrostatic = new System.Windows.Forms.Label();
            this.lblRoomOrBurthen = new System.Windows.Forms.Label();
            this.lbl_StaticPressure = new System.Windows.Forms.Label();
            this.lblDisRoomOrLoad = new System.Windows.Forms.Label();
            this.gbHeat = new System.Windows.Forms.GroupBox();
            this.gbInRoom = new System.Windows.Forms.GroupBox();
            this.txtInDBT_Heat = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.lblInDry = new System.Windows.Forms.Label();
            this.lbl_InDBT_Heat = new System.Windows.Forms.Label();
            this.gbCool = new System.Windows.Forms.GroupBox();
            this.gbcoolInRoom = new System.Windows.Forms.GroupBox();
            this.txtInDBT_Cool = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.txtInWBT_Cool = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.txtInRelativeHumidity = new VALVAFEN.ControlEx.NumericUpDownEx();
            this.label26 = new System.Windows.Forms.Label();
            this.lblmoisture = new System.Windows.Forms.Label();
            this.lblWetIn = new System.Windows.Forms.Label();
            this.lbl_InWBT_Cool = new System.Windows.Forms.Label();
            this.lbl_InDBT_Cool = new System.Windows.Forms.Label();
            this.lblDryIn = new System.Windows.Forms.Label();
            this.txt_RCR = new VALVAFEN.ControlEx.TextBoxEx();
            this.txt_Remote = new VALVAFEN.ControlEx.TextBoxEx();
            this.txt_Telecontroller = new VALVAFEN.ControlEx.TextBoxEx();
            this.cmb_RCR = new System.Windows.Forms.ComboBox();
            this.cmb_Remote = new System.Windows.Forms.ComboBox();
            this.kryptonLabel24 = new System.Windows.Forms.Label();
            this.kryptonLabel10 = new System.Windows.Forms.Label();
            this.cmb_Telecontroller = new System.Windows.Forms.ComboBox();
            this.kryptonLabel4 = new System.Windows.Forms.Label();
            this.lblRemoteControl = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.txtCalBurthen = new VALVAFEN.ControlEx.TextBoxEx();
            this.lbl_Unit = new System.Windows.Forms.Label();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.rbLoad = new System.Windows.Forms.RadioButton();
            this.rbRoom = new System.Windows.Forms.RadioButton();
            this.lblroomname = new System.Windows.Forms.Label();
            this.lblIdusqty = new System.Windows.Forms.Label();
            this.lblRoomType = new System.Windows.Forms.Label();
            this.lblSelectIdus = new System.Windows.Forms.Label();
            this.txtUnitCount = new VALVAFEN.ControlEx.TextBoxEx();
            this.cmbAC = new System.Windows.Forms.ComboBox();
            this.txtRoomName = new VALVAFEN.ControlEx.TextBoxEx();
            this.gbRoom = new System.Windows.Forms.GroupBox();
            this.ckbRoomLimitRecommend = new System.Windows.Forms.CheckBox();
            this.RoomcheckBox = new System.Windows.Forms.CheckBox();
            this.gbIdusList = new System.Windows.Forms.GroupBox();
            this.lblHeatAll = new System.Windows.Forms.Label();
            this.lbl_TotalRatedHeatUnit = new System.Windows.Forms.Label();
            this.lbl_TotalRatedCoolUnit = new System.Windows.Forms.Label();
            this.lblCoolAll = new System.Windows.Forms.Label();
            this.txt_TotalRatedHeat = new VALVAFEN.ControlEx.TextBoxEx();
            this.txt_TotalRatedCool = new VALVAFEN.ControlEx.TextBoxEx();
            this.gbRoomCal = new System.Windows.Forms.GroupBox();
            this.lbl_UnitH = new System.Windows.Forms.Label();
            this.lbl_NameH = new System.Windows.Forms.Label();
            this.txtCalBurthenH = new VALVAFEN.ControlEx.TextBoxEx();
            this.cmbRoomType = new System.Windows.Forms.ComboBox();
            this.lblSelectFloor = new System.Windows.Forms.Label();
            this.txtFloorNumber = new VALVAFEN.ControlEx.TextBoxEx();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PageIdus = new System.Windows.Forms.TabPage();
            this.lblRoomOrBurthenH = new System.Windows.Forms.Label();
            this.txtRoomOrBurthenH = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblDisRoomOrLoadH = new System.Windows.Forms.Label();
            this.cmb_IdusSerial = new System.Windows.Forms.ComboBox();
            this.lblIdusSer = new System.Windows.Forms.Label();
            this.PageRoom = new System.Windows.Forms.TabPage();
            this.lblMessage = new System.Windows.Forms.Label();
            this.PageControler = new System.Windows.Forms.TabPage();
            this.pic_XK2 = new System.Windows.Forms.PictureBox();
            this.pic_YK2 = new System.Windows.Forms.PictureBox();
            this.pic_XK = new System.Windows.Forms.PictureBox();
            this.pic_YK = new System.Windows.Forms.PictureBox();
            this.lblLightBoard = new System.Windows.Forms.Label();
            this.lblWRemoteControl = new System.Windows.Forms.Label();
            this.cmb_RCR3 = new System.Windows.Forms.ComboBox();
            this.txt_RCR3 = new VALVAFEN.ControlEx.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.cmb_RCR2 = new System.Windows.Forms.ComboBox();
            this.txt_RCR2 = new VALVAFEN.ControlEx.TextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_RCR1 = new System.Windows.Forms.ComboBox();
            this.txt_RCR1 = new VALVAFEN.ControlEx.TextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_Remote1 = new VALVAFEN.ControlEx.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_Remote1 = new System.Windows.Forms.ComboBox();
            this.cmb_Telecontroller1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Telecontroller1 = new VALVAFEN.ControlEx.TextBoxEx();
            this.PageParameter = new System.Windows.Forms.TabPage();
            this.dgvParams = new VALVAFEN.ControlEx.DataGridViewEx();
            this.colNameCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbHeat.SuspendLayout();
            this.gbInRoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Heat)).BeginInit();
            this.gbCool.SuspendLayout();
            this.gbcoolInRoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Cool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInWBT_Cool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInRelativeHumidity)).BeginInit();
            this.gbRoom.SuspendLayout();
            this.gbIdusList.SuspendLayout();
            this.gbRoomCal.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.PageIdus.SuspendLayout();
            this.PageRoom.SuspendLayout();
            this.PageControler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_XK2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_YK2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_XK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_YK)).BeginInit();
            this.PageParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(615, 617);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            this.kbCancel.Size = new System.Drawing.Size(101, 38);
            this.kbCancel.TabIndex = 28;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(492, 618);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.TabIndex = 27;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblFormText
            // 
            this.lblFormText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormText.Size = new System.Drawing.Size(64, 17);
            this.lblFormText.Text = "内机详情";
            // 
            // rtxt_Message
            // 
            this.rtxt_Message.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.rtxt_Message.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxt_Message.ForeColor = System.Drawing.Color.Red;
            this.rtxt_Message.Location = new System.Drawing.Point(388, 229);
            this.rtxt_Message.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rtxt_Message.Name = "rtxt_Message";
            this.rtxt_Message.ReadOnly = true;
            this.rtxt_Message.Size = new System.Drawing.Size(405, 86);
            this.rtxt_Message.TabIndex = 8;
            this.rtxt_Message.TabStop = false;
            this.rtxt_Message.Text = "";
            // 
            // btn_OtherModel
            // 
            this.btn_OtherModel.Location = new System.Drawing.Point(624, 199);
            this.btn_OtherModel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_OtherModel.Name = "btn_OtherModel";
            this.btn_OtherModel.Size = new System.Drawing.Size(130, 25);
            this.btn_OtherModel.TabIndex = 25;
            this.btn_OtherModel.Text = "手动选型";
            this.btn_OtherModel.Click += new System.EventHandler(this.btn_OtherModel_Click);
            // 
            // btnRecommand
            // 
            this.btnRecommand.Location = new System.Drawing.Point(473, 199);
            this.btnRecommand.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecommand.Name = "btnRecommand";
            this.btnRecommand.Size = new System.Drawing.Size(128, 25);
            this.btnRecommand.TabIndex = 24;
            this.btnRecommand.Text = "推荐";
            this.btnRecommand.Click += new System.EventHandler(this.btnRecommand_Click);
            // 
            // cboIDACModel
            // 
            this.cboIDACModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIDACModel.DropDownWidth = 190;
            this.cboIDACModel.Location = new System.Drawing.Point(585, 41);
            this.cboIDACModel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboIDACModel.Name = "cboIDACModel";
            this.cboIDACModel.Size = new System.Drawing.Size(181, 20);
            this.cboIDACModel.TabIndex = 20;
            this.cboIDACModel.SelectedValueChanged += new System.EventHandler(this.cboIDACModel_SelectedValueChanged);
            // 
            // txtFallHeight
            // 
            this.txtFallHeight.IntPlace = 4;
            this.txtFallHeight.Location = new System.Drawing.Point(210, 177);
            this.txtFallHeight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFallHeight.MaxLength = 0;
            this.txtFallHeight.Name = "txtFallHeight";
            this.txtFallHeight.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtFallHeight.Size = new System.Drawing.Size(66, 21);
            this.txtFallHeight.TabIndex = 18;
            this.txtFallHeight.Text = "0";
            this.txtFallHeight.Type = VALVAFEN.ControlEx.AllowType.Negative;
            this.txtFallHeight.TextChanged += new System.EventHandler(this.txtFallHeight_TextChanged);
            // 
            // txtCurveNum
            // 
            this.txtCurveNum.IntPlace = 4;
            this.txtCurveNum.Location = new System.Drawing.Point(210, 259);
            this.txtCurveNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCurveNum.MaxLength = 0;
            this.txtCurveNum.Name = "txtCurveNum";
            this.txtCurveNum.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtCurveNum.Size = new System.Drawing.Size(66, 21);
            this.txtCurveNum.TabIndex = 17;
            this.txtCurveNum.Text = "2";
            this.txtCurveNum.Type = VALVAFEN.ControlEx.AllowType.PositiveInteger;
            this.txtCurveNum.TextChanged += new System.EventHandler(this.txtCurveNum_TextChanged);
            // 
            // txtBranchLength
            // 
            this.txtBranchLength.IntPlace = 4;
            this.txtBranchLength.Location = new System.Drawing.Point(210, 218);
            this.txtBranchLength.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBranchLength.MaxLength = 0;
            this.txtBranchLength.Name = "txtBranchLength";
            this.txtBranchLength.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtBranchLength.Size = new System.Drawing.Size(66, 21);
            this.txtBranchLength.TabIndex = 16;
            this.txtBranchLength.Text = "5";
            this.txtBranchLength.Type = VALVAFEN.ControlEx.AllowType.PositiveNumber;
            this.txtBranchLength.TextChanged += new System.EventHandler(this.txtBranchLength_TextChanged);
            // 
            // txtLocalMark
            // 
            this.txtLocalMark.BackColor = System.Drawing.SystemColors.Window;
            this.txtLocalMark.IntPlace = 4;
            this.txtLocalMark.Location = new System.Drawing.Point(171, 38);
            this.txtLocalMark.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtLocalMark.MaxLength = 0;
            this.txtLocalMark.Name = "txtLocalMark";
            this.txtLocalMark.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtLocalMark.Size = new System.Drawing.Size(150, 21);
            this.txtLocalMark.TabIndex = 12;
            this.txtLocalMark.Type = VALVAFEN.ControlEx.AllowType.AllChar;
            this.txtLocalMark.TextChanged += new System.EventHandler(this.txtLocalMark_TextChanged);
            // 
            // txtHeat
            // 
            this.txtHeat.BackColor = System.Drawing.SystemColors.Window;
            this.txtHeat.Enabled = false;
            this.txtHeat.IntPlace = 4;
            this.txtHeat.Location = new System.Drawing.Point(585, 166);
            this.txtHeat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtHeat.MaxLength = 0;
            this.txtHeat.Name = "txtHeat";
            this.txtHeat.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtHeat.ReadOnly = true;
            this.txtHeat.Size = new System.Drawing.Size(133, 21);
            this.txtHeat.TabIndex = 23;
            this.txtHeat.Text = "0";
            this.txtHeat.Type = VALVAFEN.ControlEx.AllowType.AllChar;
            // 
            // txtSystemMark
            // 
            this.txtSystemMark.BackColor = System.Drawing.SystemColors.Window;
            this.txtSystemMark.Enabled = false;
            this.txtSystemMark.IntPlace = 4;
            this.txtSystemMark.Location = new System.Drawing.Point(171, 10);
            this.txtSystemMark.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSystemMark.MaxLength = 0;
            this.txtSystemMark.Name = "txtSystemMark";
            this.txtSystemMark.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtSystemMark.ReadOnly = true;
            this.txtSystemMark.Size = new System.Drawing.Size(150, 21);
            this.txtSystemMark.TabIndex = 11;
            this.txtSystemMark.Type = VALVAFEN.ControlEx.AllowType.AllChar;
            // 
            // txtCool
            // 
            this.txtCool.BackColor = System.Drawing.SystemColors.Window;
            this.txtCool.Enabled = false;
            this.txtCool.IntPlace = 4;
            this.txtCool.Location = new System.Drawing.Point(585, 125);
            this.txtCool.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCool.MaxLength = 0;
            this.txtCool.Name = "txtCool";
            this.txtCool.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtCool.ReadOnly = true;
            this.txtCool.Size = new System.Drawing.Size(133, 21);
            this.txtCool.TabIndex = 22;
            this.txtCool.Text = "0";
            this.txtCool.Type = VALVAFEN.ControlEx.AllowType.AllChar;
            // 
            // txtChooseModel
            // 
            this.txtChooseModel.BackColor = System.Drawing.SystemColors.Window;
            this.txtChooseModel.Enabled = false;
            this.txtChooseModel.IntPlace = 4;
            this.txtChooseModel.Location = new System.Drawing.Point(585, 70);
            this.txtChooseModel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtChooseModel.MaxLength = 0;
            this.txtChooseModel.Name = "txtChooseModel";
            this.txtChooseModel.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtChooseModel.ReadOnly = true;
            this.txtChooseModel.Size = new System.Drawing.Size(181, 21);
            this.txtChooseModel.TabIndex = 21;
            this.txtChooseModel.Type = VALVAFEN.ControlEx.AllowType.AllChar;
            // 
            // txt_StaticPressure
            // 
            this.txt_StaticPressure.IntPlace = 4;
            this.txt_StaticPressure.Location = new System.Drawing.Point(210, 68);
            this.txt_StaticPressure.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_StaticPressure.MaxLength = 0;
            this.txt_StaticPressure.Name = "txt_StaticPressure";
            this.txt_StaticPressure.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_StaticPressure.Size = new System.Drawing.Size(66, 21);
            this.txt_StaticPressure.TabIndex = 15;
            this.txt_StaticPressure.Type = VALVAFEN.ControlEx.AllowType.PositiveNumber;
            this.txt_StaticPressure.TextChanged += new System.EventHandler(this.txt_StaticPressure_TextChanged);
            // 
            // txtRoomOrBurthen
            // 
            this.txtRoomOrBurthen.BackColor = System.Drawing.SystemColors.Window;
            this.txtRoomOrBurthen.Enabled = false;
            this.txtRoomOrBurthen.IntPlace = 4;
            this.txtRoomOrBurthen.Location = new System.Drawing.Point(210, 96);
            this.txtRoomOrBurthen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtRoomOrBurthen.MaxLength = 0;
            this.txtRoomOrBurthen.Name = "txtRoomOrBurthen";
            this.txtRoomOrBurthen.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtRoomOrBurthen.ReadOnly = true;
            this.txtRoomOrBurthen.Size = new System.Drawing.Size(66, 21);
            this.txtRoomOrBurthen.TabIndex = 13;
            this.txtRoomOrBurthen.Type = VALVAFEN.ControlEx.AllowType.AllChar;
            // 
            // lblOdusDuwnUp
            // 
            this.lblOdusDuwnUp.Location = new System.Drawing.Point(21, 623);
            this.lblOdusDuwnUp.Name = "lblOdusDuwnUp";
            this.lblOdusDuwnUp.Size = new System.Drawing.Size(393, 21);
            this.lblOdusDuwnUp.TabIndex = 2;
            this.lblOdusDuwnUp.Text = "(-:外机安装在下。 +:外机安装在上)";
            this.lblOdusDuwnUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDrops
            // 
            this.lblDrops.Location = new System.Drawing.Point(7, 179);
            this.lblDrops.Name = "lblDrops";
            this.lblDrops.Size = new System.Drawing.Size(190, 18);
            this.lblDrops.TabIndex = 2;
            this.lblDrops.Text = "相对于外机落差:";
            this.lblDrops.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFallHeight
            // 
            this.lblFallHeight.Location = new System.Drawing.Point(282, 180);
            this.lblFallHeight.Name = "lblFallHeight";
            this.lblFallHeight.Size = new System.Drawing.Size(34, 18);
            this.lblFallHeight.TabIndex = 2;
            this.lblFallHeight.Text = "m";
            // 
            // lbl_txtBranchLength
            // 
            this.lbl_txtBranchLength.Location = new System.Drawing.Point(282, 219);
            this.lbl_txtBranchLength.Name = "lbl_txtBranchLength";
            this.lbl_txtBranchLength.Size = new System.Drawing.Size(34, 18);
            this.lbl_txtBranchLength.TabIndex = 2;
            this.lbl_txtBranchLength.Text = "m";
            // 
            // lblBend
            // 
            this.lblBend.Location = new System.Drawing.Point(9, 250);
            this.lblBend.Name = "lblBend";
            this.lblBend.Size = new System.Drawing.Size(188, 36);
            this.lblBend.TabIndex = 2;
            this.lblBend.Text = "弯头数(分歧管至内机):";
            this.lblBend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBranchLength
            // 
            this.lblBranchLength.Location = new System.Drawing.Point(7, 210);
            this.lblBranchLength.Name = "lblBranchLength";
            this.lblBranchLength.Size = new System.Drawing.Size(190, 36);
            this.lblBranchLength.TabIndex = 2;
            this.lblBranchLength.Text = "管道长度(分歧管至内机):";
            this.lblBranchLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSystem
            // 
            this.lblSystem.Location = new System.Drawing.Point(30, 40);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size(138, 18);
            this.lblSystem.TabIndex = 2;
            this.lblSystem.Text = "本机名称:";
            this.lblSystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeat
            // 
            this.lblHeat.Location = new System.Drawing.Point(724, 169);
            this.lblHeat.Name = "lblHeat";
            this.lblHeat.Size = new System.Drawing.Size(42, 18);
            this.lblHeat.TabIndex = 2;
            this.lblHeat.Text = "kW";
            // 
            // lblHeating
            // 
            this.lblHeating.Location = new System.Drawing.Point(392, 159);
            this.lblHeating.Name = "lblHeating";
            this.lblHeating.Size = new System.Drawing.Size(187, 33);
            this.lblHeating.TabIndex = 2;
            this.lblHeating.Text = "制热能力:";
            this.lblHeating.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSelectType
            // 
            this.lblSelectType.Location = new System.Drawing.Point(394, 72);
            this.lblSelectType.Name = "lblSelectType";
            this.lblSelectType.Size = new System.Drawing.Size(185, 18);
            this.lblSelectType.TabIndex = 2;
            this.lblSelectType.Text = "所选型号:";
            this.lblSelectType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblselectedRoom
            // 
            this.lblselectedRoom.Location = new System.Drawing.Point(28, 10);
            this.lblselectedRoom.Name = "lblselectedRoom";
            this.lblselectedRoom.Size = new System.Drawing.Size(140, 18);
            this.lblselectedRoom.TabIndex = 2;
            this.lblselectedRoom.Text = "所在房间:";
            this.lblselectedRoom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCool
            // 
            this.lblCool.Location = new System.Drawing.Point(724, 128);
            this.lblCool.Name = "lblCool";
            this.lblCool.Size = new System.Drawing.Size(42, 18);
            this.lblCool.TabIndex = 2;
            this.lblCool.Text = "kW";
            // 
            // lblIdusType
            // 
            this.lblIdusType.Location = new System.Drawing.Point(397, 42);
            this.lblIdusType.Name = "lblIdusType";
            this.lblIdusType.Size = new System.Drawing.Size(184, 18);
            this.lblIdusType.TabIndex = 2;
            this.lblIdusType.Text = "推荐型号:";
            this.lblIdusType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRefrigeration
            // 
            this.lblRefrigeration.Location = new System.Drawing.Point(394, 118);
            this.lblRefrigeration.Name = "lblRefrigeration";
            this.lblRefrigeration.Size = new System.Drawing.Size(184, 33);
            this.lblRefrigeration.TabIndex = 2;
            this.lblRefrigeration.Text = "制冷能力:";
            this.lblRefrigeration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHydrostatic
            // 
            this.lblHydrostatic.Location = new System.Drawing.Point(7, 69);
            this.lblHydrostatic.Name = "lblHydrostatic";
            this.lblHydrostatic.Size = new System.Drawing.Size(190, 18);
            this.lblHydrostatic.TabIndex = 2;
            this.lblHydrostatic.Text = "静压:";
            this.lblHydrostatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRoomOrBurthen
            // 
            this.lblRoomOrBurthen.Location = new System.Drawing.Point(282, 99);
            this.lblRoomOrBurthen.Name = "lblRoomOrBurthen";
            this.lblRoomOrBurthen.Size = new System.Drawing.Size(50, 18);
            this.lblRoomOrBurthen.TabIndex = 2;
            this.lblRoomOrBurthen.Text = "kBtu/h";
            // 
            // lbl_StaticPressure
            // 
            this.lbl_StaticPressure.Location = new System.Drawing.Point(282, 72);
            this.lbl_StaticPressure.Name = "lbl_StaticPressure";
            this.lbl_StaticPressure.Size = new System.Drawing.Size(50, 18);
            this.lbl_StaticPressure.TabIndex = 2;
            this.lbl_StaticPressure.Text = "Pa";
            // 
            // lblDisRoomOrLoad
            // 
            this.lblDisRoomOrLoad.Location = new System.Drawing.Point(7, 98);
            this.lblDisRoomOrLoad.Name = "lblDisRoomOrLoad";
            this.lblDisRoomOrLoad.Size = new System.Drawing.Size(190, 18);
            this.lblDisRoomOrLoad.TabIndex = 2;
            this.lblDisRoomOrLoad.Text = "负  荷:";
            this.lblDisRoomOrLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbHeat
            // 
            this.gbHeat.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gbHeat.Controls.Add(this.gbInRoom);
            this.gbHeat.Location = new System.Drawing.Point(322, 26);
            this.gbHeat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbHeat.Name = "gbHeat";
            this.gbHeat.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbHeat.Size = new System.Drawing.Size(242, 145);
            this.gbHeat.TabIndex = 13;
            this.gbHeat.TabStop = false;
            this.gbHeat.Text = "制热";
            // 
            // gbInRoom
            // 
            this.gbInRoom.Controls.Add(this.txtInDBT_Heat);
            this.gbInRoom.Controls.Add(this.lblInDry);
            this.gbInRoom.Controls.Add(this.lbl_InDBT_Heat);
            this.gbInRoom.Location = new System.Drawing.Point(14, 25);
            this.gbInRoom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbInRoom.Name = "gbInRoom";
            this.gbInRoom.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbInRoom.Size = new System.Drawing.Size(182, 50);
            this.gbInRoom.TabIndex = 14;
            this.gbInRoom.TabStop = false;
            this.gbInRoom.Text = "室内";
            // 
            // txtInDBT_Heat
            // 
            this.txtInDBT_Heat.DecimalPlaces = 2;
            this.txtInDBT_Heat.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtInDBT_Heat.Location = new System.Drawing.Point(75, 19);
            this.txtInDBT_Heat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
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
            this.txtInDBT_Heat.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtInDBT_Heat.Size = new System.Drawing.Size(80, 21);
            this.txtInDBT_Heat.TabIndex = 14;
            this.txtInDBT_Heat.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtInDBT_Heat.ValueChanged += new System.EventHandler(this.txtInDBT_Heat_TextChanged);
            // 
            // lblInDry
            // 
            this.lblInDry.Location = new System.Drawing.Point(6, 22);
            this.lblInDry.Name = "lblInDry";
            this.lblInDry.Size = new System.Drawing.Size(63, 16);
            this.lblInDry.TabIndex = 4;
            this.lblInDry.Text = "干球";
            this.lblInDry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_InDBT_Heat
            // 
            this.lbl_InDBT_Heat.AutoSize = true;
            this.lbl_InDBT_Heat.Location = new System.Drawing.Point(159, 22);
            this.lbl_InDBT_Heat.Name = "lbl_InDBT_Heat";
            this.lbl_InDBT_Heat.Size = new System.Drawing.Size(11, 12);
            this.lbl_InDBT_Heat.TabIndex = 0;
            this.lbl_InDBT_Heat.Text = "C";
            // 
            // gbCool
            // 
            this.gbCool.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gbCool.Controls.Add(this.gbcoolInRoom);
            this.gbCool.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbCool.Location = new System.Drawing.Point(43, 26);
            this.gbCool.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbCool.Name = "gbCool";
            this.gbCool.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbCool.Size = new System.Drawing.Size(234, 145);
            this.gbCool.TabIndex = 11;
            this.gbCool.TabStop = false;
            this.gbCool.Text = "制冷";
            // 
            // gbcoolInRoom
            // 
            this.gbcoolInRoom.Controls.Add(this.txtInDBT_Cool);
            this.gbcoolInRoom.Controls.Add(this.txtInWBT_Cool);
            this.gbcoolInRoom.Controls.Add(this.txtInRelativeHumidity);
            this.gbcoolInRoom.Controls.Add(this.label26);
            this.gbcoolInRoom.Controls.Add(this.lblmoisture);
            this.gbcoolInRoom.Controls.Add(this.lblWetIn);
            this.gbcoolInRoom.Controls.Add(this.lbl_InWBT_Cool);
            this.gbcoolInRoom.Controls.Add(this.lbl_InDBT_Cool);
            this.gbcoolInRoom.Controls.Add(this.lblDryIn);
            this.gbcoolInRoom.Location = new System.Drawing.Point(12, 20);
            this.gbcoolInRoom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbcoolInRoom.Name = "gbcoolInRoom";
            this.gbcoolInRoom.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbcoolInRoom.Size = new System.Drawing.Size(205, 109);
            this.gbcoolInRoom.TabIndex = 11;
            this.gbcoolInRoom.TabStop = false;
            this.gbcoolInRoom.Text = "室内";
            // 
            // txtInDBT_Cool
            // 
            this.txtInDBT_Cool.DecimalPlaces = 2;
            this.txtInDBT_Cool.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtInDBT_Cool.Location = new System.Drawing.Point(82, 14);
            this.txtInDBT_Cool.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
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
            this.txtInDBT_Cool.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtInDBT_Cool.Size = new System.Drawing.Size(80, 21);
            this.txtInDBT_Cool.TabIndex = 11;
            this.txtInDBT_Cool.Value = new decimal(new int[] {
            27,
            0,
            0,
            0});
            this.txtInDBT_Cool.ValueChanged += new System.EventHandler(this.txtInDBT_Cool_TextChanged);
            // 
            // txtInWBT_Cool
            // 
            this.txtInWBT_Cool.DecimalPlaces = 2;
            this.txtInWBT_Cool.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtInWBT_Cool.Location = new System.Drawing.Point(82, 42);
            this.txtInWBT_Cool.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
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
            this.txtInWBT_Cool.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtInWBT_Cool.Size = new System.Drawing.Size(80, 21);
            this.txtInWBT_Cool.TabIndex = 12;
            this.txtInWBT_Cool.Value = new decimal(new int[] {
            19,
            0,
            0,
            0});
            this.txtInWBT_Cool.ValueChanged += new System.EventHandler(this.txtInDBT_Cool_TextChanged);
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
            this.txtInRelativeHumidity.InterceptArrowKeys = false;
            this.txtInRelativeHumidity.Location = new System.Drawing.Point(82, 68);
            this.txtInRelativeHumidity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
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
            this.txtInRelativeHumidity.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtInRelativeHumidity.ReadOnly = true;
            this.txtInRelativeHumidity.Size = new System.Drawing.Size(80, 21);
            this.txtInRelativeHumidity.TabIndex = 3;
            this.txtInRelativeHumidity.Value = new decimal(new int[] {
            4577,
            0,
            0,
            131072});
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(174, 70);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(11, 12);
            this.label26.TabIndex = 6;
            this.label26.Text = "%";
            // 
            // lblmoisture
            // 
            this.lblmoisture.Location = new System.Drawing.Point(6, 67);
            this.lblmoisture.Name = "lblmoisture";
            this.lblmoisture.Size = new System.Drawing.Size(70, 19);
            this.lblmoisture.TabIndex = 2;
            this.lblmoisture.Text = "相对湿度";
            this.lblmoisture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWetIn
            // 
            this.lblWetIn.Location = new System.Drawing.Point(9, 41);
            this.lblWetIn.Name = "lblWetIn";
            this.lblWetIn.Size = new System.Drawing.Size(67, 18);
            this.lblWetIn.TabIndex = 1;
            this.lblWetIn.Text = "湿球";
            this.lblWetIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_InWBT_Cool
            // 
            this.lbl_InWBT_Cool.AutoSize = true;
            this.lbl_InWBT_Cool.Location = new System.Drawing.Point(174, 44);
            this.lbl_InWBT_Cool.Name = "lbl_InWBT_Cool";
            this.lbl_InWBT_Cool.Size = new System.Drawing.Size(11, 12);
            this.lbl_InWBT_Cool.TabIndex = 0;
            this.lbl_InWBT_Cool.Text = "C";
            // 
            // lbl_InDBT_Cool
            // 
            this.lbl_InDBT_Cool.AutoSize = true;
            this.lbl_InDBT_Cool.Location = new System.Drawing.Point(175, 17);
            this.lbl_InDBT_Cool.Name = "lbl_InDBT_Cool";
            this.lbl_InDBT_Cool.Size = new System.Drawing.Size(11, 12);
            this.lbl_InDBT_Cool.TabIndex = 0;
            this.lbl_InDBT_Cool.Text = "C";
            // 
            // lblDryIn
            // 
            this.lblDryIn.Location = new System.Drawing.Point(9, 14);
            this.lblDryIn.Name = "lblDryIn";
            this.lblDryIn.Size = new System.Drawing.Size(67, 16);
            this.lblDryIn.TabIndex = 0;
            this.lblDryIn.Text = "干球";
            this.lblDryIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_RCR
            // 
            this.txt_RCR.IntPlace = 4;
            this.txt_RCR.Location = new System.Drawing.Point(525, 38);
            this.txt_RCR.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_RCR.MaxLength = 0;
            this.txt_RCR.Name = "txt_RCR";
            this.txt_RCR.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_RCR.Size = new System.Drawing.Size(27, 21);
            this.txt_RCR.TabIndex = 2;
            this.txt_RCR.Text = "0";
            this.txt_RCR.Type = VALVAFEN.ControlEx.AllowType.PositiveInteger;
            this.txt_RCR.Visible = false;
            // 
            // txt_Remote
            // 
            this.txt_Remote.IntPlace = 4;
            this.txt_Remote.Location = new System.Drawing.Point(154, 178);
            this.txt_Remote.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Remote.MaxLength = 0;
            this.txt_Remote.Name = "txt_Remote";
            this.txt_Remote.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_Remote.ReadOnly = true;
            this.txt_Remote.Size = new System.Drawing.Size(27, 21);
            this.txt_Remote.TabIndex = 20;
            this.txt_Remote.Text = "0";
            this.txt_Remote.Type = VALVAFEN.ControlEx.AllowType.PositiveInteger;
            // 
            // txt_Telecontroller
            // 
            this.txt_Telecontroller.IntPlace = 4;
            this.txt_Telecontroller.Location = new System.Drawing.Point(154, 38);
            this.txt_Telecontroller.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Telecontroller.MaxLength = 0;
            this.txt_Telecontroller.Name = "txt_Telecontroller";
            this.txt_Telecontroller.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_Telecontroller.ReadOnly = true;
            this.txt_Telecontroller.Size = new System.Drawing.Size(27, 21);
            this.txt_Telecontroller.TabIndex = 12;
            this.txt_Telecontroller.Text = "0";
            this.txt_Telecontroller.Type = VALVAFEN.ControlEx.AllowType.PositiveInteger;
            // 
            // cmb_RCR
            // 
            this.cmb_RCR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RCR.DropDownWidth = 92;
            this.cmb_RCR.Location = new System.Drawing.Point(406, 38);
            this.cmb_RCR.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmb_RCR.Name = "cmb_RCR";
            this.cmb_RCR.Size = new System.Drawing.Size(92, 20);
            this.cmb_RCR.TabIndex = 1;
            this.cmb_RCR.Visible = false;
            this.cmb_RCR.SelectedIndexChanged += new System.EventHandler(this.cmb_RCR_SelectedIndexChanged);
            this.cmb_RCR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_RCR_KeyPress);
            // 
            // cmb_Remote
            // 
            this.cmb_Remote.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Remote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Remote.DropDownWidth = 92;
            this.cmb_Remote.ItemHeight = 12;
            this.cmb_Remote.Location = new System.Drawing.Point(33, 175);
            this.cmb_Remote.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmb_Remote.Name = "cmb_Remote";
            this.cmb_Remote.Size = new System.Drawing.Size(92, 20);
            this.cmb_Remote.TabIndex = 19;
            this.cmb_Remote.SelectedValueChanged += new System.EventHandler(this.cmb_Remote_SelectedIndexChanged);
            this.cmb_Remote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Remote_KeyPress);
            // 
            // kryptonLabel24
            // 
            this.kryptonLabel24.Location = new System.Drawing.Point(504, 42);
            this.kryptonLabel24.Name = "kryptonLabel24";
            this.kryptonLabel24.Size = new System.Drawing.Size(16, 18);
            this.kryptonLabel24.TabIndex = 0;
            this.kryptonLabel24.Text = "x";
            this.kryptonLabel24.Visible = false;
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(132, 178);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(16, 18);
            this.kryptonLabel10.TabIndex = 0;
            this.kryptonLabel10.Text = "x";
            // 
            // cmb_Telecontroller
            // 
            this.cmb_Telecontroller.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Telecontroller.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller.DropDownWidth = 92;
            this.cmb_Telecontroller.Location = new System.Drawing.Point(33, 38);
            this.cmb_Telecontroller.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmb_Telecontroller.Name = "cmb_Telecontroller";
            this.cmb_Telecontroller.Size = new System.Drawing.Size(92, 20);
            this.cmb_Telecontroller.TabIndex = 11;
            this.cmb_Telecontroller.SelectedValueChanged += new System.EventHandler(this.cmb_Telecontroller_SelectedIndexChanged);
            this.cmb_Telecontroller.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Telecontroller_KeyPress);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(132, 40);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(16, 18);
            this.kryptonLabel4.TabIndex = 0;
            this.kryptonLabel4.Text = "x";
            // 
            // lblRemoteControl
            // 
            this.lblRemoteControl.Location = new System.Drawing.Point(18, 10);
            this.lblRemoteControl.Name = "lblRemoteControl";
            this.lblRemoteControl.Size = new System.Drawing.Size(172, 18);
            this.lblRemoteControl.TabIndex = 0;
            this.lblRemoteControl.Text = "遥控器";
            this.lblRemoteControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(54, 307);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 25);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "导出参数";
            // 
            // txtCalBurthen
            // 
            this.txtCalBurthen.IntPlace = 4;
            this.txtCalBurthen.Location = new System.Drawing.Point(196, 58);
            this.txtCalBurthen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCalBurthen.MaxLength = 0;
            this.txtCalBurthen.Name = "txtCalBurthen";
            this.txtCalBurthen.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtCalBurthen.Size = new System.Drawing.Size(56, 21);
            this.txtCalBurthen.TabIndex = 4;
            this.txtCalBurthen.Type = VALVAFEN.ControlEx.AllowType.PositiveNumber;
            this.txtCalBurthen.TextChanged += new System.EventHandler(this.txtCalBurthen_TextChanged);
            // 
            // lbl_Unit
            // 
            this.lbl_Unit.Location = new System.Drawing.Point(260, 60);
            this.lbl_Unit.Name = "lbl_Unit";
            this.lbl_Unit.Size = new System.Drawing.Size(42, 18);
            this.lbl_Unit.TabIndex = 2;
            this.lbl_Unit.Text = "m";
            // 
            // lbl_Name
            // 
            this.lbl_Name.Location = new System.Drawing.Point(1, 51);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(187, 32);
            this.lbl_Name.TabIndex = 2;
            this.lbl_Name.Text = "房间总面积占位";
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbLoad
            // 
            this.rbLoad.Location = new System.Drawing.Point(183, 29);
            this.rbLoad.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbLoad.Name = "rbLoad";
            this.rbLoad.Size = new System.Drawing.Size(160, 20);
            this.rbLoad.TabIndex = 3;
            this.rbLoad.Text = "总负荷/新风量";
            this.rbLoad.CheckedChanged += new System.EventHandler(this.rbuttons_CheckedChanged);
            // 
            // rbRoom
            // 
            this.rbRoom.Checked = true;
            this.rbRoom.Location = new System.Drawing.Point(23, 29);
            this.rbRoom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbRoom.Name = "rbRoom";
            this.rbRoom.Size = new System.Drawing.Size(147, 20);
            this.rbRoom.TabIndex = 2;
            this.rbRoom.TabStop = true;
            this.rbRoom.Text = "房间总面积";
            this.rbRoom.CheckedChanged += new System.EventHandler(this.rbuttons_CheckedChanged);
            // 
            // lblroomname
            // 
            this.lblroomname.Location = new System.Drawing.Point(0, 18);
            this.lblroomname.Name = "lblroomname";
            this.lblroomname.Size = new System.Drawing.Size(120, 20);
            this.lblroomname.TabIndex = 0;
            this.lblroomname.Text = "房 间 名 称";
            this.lblroomname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIdusqty
            // 
            this.lblIdusqty.Location = new System.Drawing.Point(9, 19);
            this.lblIdusqty.Name = "lblIdusqty";
            this.lblIdusqty.Size = new System.Drawing.Size(181, 18);
            this.lblIdusqty.TabIndex = 2;
            this.lblIdusqty.Text = "内机数量";
            this.lblIdusqty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRoomType
            // 
            this.lblRoomType.Location = new System.Drawing.Point(430, 17);
            this.lblRoomType.Name = "lblRoomType";
            this.lblRoomType.Size = new System.Drawing.Size(139, 25);
            this.lblRoomType.TabIndex = 3;
            this.lblRoomType.Text = "房间类型";
            this.lblRoomType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSelectIdus
            // 
            this.lblSelectIdus.Location = new System.Drawing.Point(11, 44);
            this.lblSelectIdus.Name = "lblSelectIdus";
            this.lblSelectIdus.Size = new System.Drawing.Size(179, 18);
            this.lblSelectIdus.TabIndex = 3;
            this.lblSelectIdus.Text = "所选内机";
            this.lblSelectIdus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUnitCount
            // 
            this.txtUnitCount.BackColor = System.Drawing.SystemColors.Window;
            this.txtUnitCount.IntPlace = 2;
            this.txtUnitCount.Location = new System.Drawing.Point(200, 19);
            this.txtUnitCount.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtUnitCount.MaxLength = 0;
            this.txtUnitCount.Name = "txtUnitCount";
            this.txtUnitCount.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtUnitCount.Size = new System.Drawing.Size(186, 21);
            this.txtUnitCount.TabIndex = 7;
            this.txtUnitCount.Type = VALVAFEN.ControlEx.AllowType.PositiveInteger;
            this.txtUnitCount.TextChanged += new System.EventHandler(this.txtUnitCount_TextChanged);
            // 
            // cmbAC
            // 
            this.cmbAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAC.FormattingEnabled = true;
            this.cmbAC.Location = new System.Drawing.Point(200, 44);
            this.cmbAC.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbAC.Name = "cmbAC";
            this.cmbAC.Size = new System.Drawing.Size(186, 20);
            this.cmbAC.TabIndex = 8;
            this.cmbAC.SelectedValueChanged += new System.EventHandler(this.cmbAC_SelectedValueChanged);
            // 
            // txtRoomName
            // 
            this.txtRoomName.AcceptsReturn = true;
            this.txtRoomName.IntPlace = 4;
            this.txtRoomName.Location = new System.Drawing.Point(142, 20);
            this.txtRoomName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtRoomName.MaxLength = 0;
            this.txtRoomName.Name = "txtRoomName";
            this.txtRoomName.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtRoomName.Size = new System.Drawing.Size(139, 21);
            this.txtRoomName.TabIndex = 0;
            this.txtRoomName.Type = VALVAFEN.ControlEx.AllowType.AllChar;
            this.txtRoomName.TextChanged += new System.EventHandler(this.txtRoomName_TextChanged);
            // 
            // gbRoom
            // 
            this.gbRoom.BackColor = System.Drawing.Color.Transparent;
            this.gbRoom.Controls.Add(this.ckbRoomLimitRecommend);
            this.gbRoom.Controls.Add(this.RoomcheckBox);
            this.gbRoom.Controls.Add(this.gbIdusList);
            this.gbRoom.Controls.Add(this.gbRoomCal);
            this.gbRoom.Controls.Add(this.cmbRoomType);
            this.gbRoom.Controls.Add(this.lblSelectFloor);
            this.gbRoom.Controls.Add(this.lblroomname);
            this.gbRoom.Controls.Add(this.txtFloorNumber);
            this.gbRoom.Controls.Add(this.txtRoomName);
            this.gbRoom.Controls.Add(this.lblRoomType);
            this.gbRoom.Location = new System.Drawing.Point(10, 34);
            this.gbRoom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbRoom.Name = "gbRoom";
            this.gbRoom.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbRoom.Size = new System.Drawing.Size(807, 216);
            this.gbRoom.TabIndex = 0;
            this.gbRoom.TabStop = false;
            this.gbRoom.Text = "所在房间";
            // 
            // ckbRoomLimitRecommend
            // 
            this.ckbRoomLimitRecommend.Location = new System.Drawing.Point(515, 49);
            this.ckbRoomLimitRecommend.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckbRoomLimitRecommend.Name = "ckbRoomLimitRecommend";
            this.ckbRoomLimitRecommend.Size = new System.Drawing.Size(250, 38);
            this.ckbRoomLimitRecommend.TabIndex = 26;
            this.ckbRoomLimitRecommend.Text = "启用房间限制推荐内机";
            this.ckbRoomLimitRecommend.UseVisualStyleBackColor = true;
            this.ckbRoomLimitRecommend.CheckedChanged += new System.EventHandler(this.ckbRoomLimitRecommend_CheckedChanged);
            // 
            // RoomcheckBox
            // 
            this.RoomcheckBox.AutoSize = true;
            this.RoomcheckBox.Checked = true;
            this.RoomcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RoomcheckBox.Location = new System.Drawing.Point(290, 22);
            this.RoomcheckBox.Name = "RoomcheckBox";
            this.RoomcheckBox.Size = new System.Drawing.Size(72, 16);
            this.RoomcheckBox.TabIndex = 8;
            this.RoomcheckBox.Text = "Link IDU";
            this.RoomcheckBox.UseVisualStyleBackColor = true;
            this.RoomcheckBox.Visible = false;
            // 
            // gbIdusList
            // 
            this.gbIdusList.Controls.Add(this.lblHeatAll);
            this.gbIdusList.Controls.Add(this.lbl_TotalRatedHeatUnit);
            this.gbIdusList.Controls.Add(this.lbl_TotalRatedCoolUnit);
            this.gbIdusList.Controls.Add(this.lblCoolAll);
            this.gbIdusList.Controls.Add(this.lblIdusqty);
            this.gbIdusList.Controls.Add(this.cmbAC);
            this.gbIdusList.Controls.Add(this.txt_TotalRatedHeat);
            this.gbIdusList.Controls.Add(this.txt_TotalRatedCool);
            this.gbIdusList.Controls.Add(this.txtUnitCount);
            this.gbIdusList.Controls.Add(this.lblSelectIdus);
            this.gbIdusList.Location = new System.Drawing.Point(379, 82);
            this.gbIdusList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbIdusList.Name = "gbIdusList";
            this.gbIdusList.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbIdusList.Size = new System.Drawing.Size(422, 125);
            this.gbIdusList.TabIndex = 7;
            this.gbIdusList.TabStop = false;
            this.gbIdusList.Text = "内机列表";
            // 
            // lblHeatAll
            // 
            this.lblHeatAll.Location = new System.Drawing.Point(6, 98);
            this.lblHeatAll.Name = "lblHeatAll";
            this.lblHeatAll.Size = new System.Drawing.Size(242, 18);
            this.lblHeatAll.TabIndex = 2;
            this.lblHeatAll.Text = "额定制热总能力";
            this.lblHeatAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_TotalRatedHeatUnit
            // 
            this.lbl_TotalRatedHeatUnit.Location = new System.Drawing.Point(352, 97);
            this.lbl_TotalRatedHeatUnit.Name = "lbl_TotalRatedHeatUnit";
            this.lbl_TotalRatedHeatUnit.Size = new System.Drawing.Size(42, 19);
            this.lbl_TotalRatedHeatUnit.TabIndex = 2;
            this.lbl_TotalRatedHeatUnit.Text = "m";
            // 
            // lbl_TotalRatedCoolUnit
            // 
            this.lbl_TotalRatedCoolUnit.Location = new System.Drawing.Point(350, 74);
            this.lbl_TotalRatedCoolUnit.Name = "lbl_TotalRatedCoolUnit";
            this.lbl_TotalRatedCoolUnit.Size = new System.Drawing.Size(44, 19);
            this.lbl_TotalRatedCoolUnit.TabIndex = 2;
            this.lbl_TotalRatedCoolUnit.Text = "m";
            // 
            // lblCoolAll
            // 
            this.lblCoolAll.Location = new System.Drawing.Point(8, 71);
            this.lblCoolAll.Name = "lblCoolAll";
            this.lblCoolAll.Size = new System.Drawing.Size(240, 22);
            this.lblCoolAll.TabIndex = 2;
            this.lblCoolAll.Text = "额定制冷总能力";
            this.lblCoolAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_TotalRatedHeat
            // 
            this.txt_TotalRatedHeat.BackColor = System.Drawing.SystemColors.Window;
            this.txt_TotalRatedHeat.Enabled = false;
            this.txt_TotalRatedHeat.IntPlace = 4;
            this.txt_TotalRatedHeat.Location = new System.Drawing.Point(254, 97);
            this.txt_TotalRatedHeat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_TotalRatedHeat.MaxLength = 0;
            this.txt_TotalRatedHeat.Name = "txt_TotalRatedHeat";
            this.txt_TotalRatedHeat.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_TotalRatedHeat.ReadOnly = true;
            this.txt_TotalRatedHeat.Size = new System.Drawing.Size(90, 21);
            this.txt_TotalRatedHeat.TabIndex = 10;
            this.txt_TotalRatedHeat.Type = VALVAFEN.ControlEx.AllowType.AllChar;
            // 
            // txt_TotalRatedCool
            // 
            this.txt_TotalRatedCool.BackColor = System.Drawing.SystemColors.Window;
            this.txt_TotalRatedCool.Enabled = false;
            this.txt_TotalRatedCool.IntPlace = 4;
            this.txt_TotalRatedCool.Location = new System.Drawing.Point(254, 71);
            this.txt_TotalRatedCool.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_TotalRatedCool.MaxLength = 0;
            this.txt_TotalRatedCool.Name = "txt_TotalRatedCool";
            this.txt_TotalRatedCool.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_TotalRatedCool.ReadOnly = true;
            this.txt_TotalRatedCool.Size = new System.Drawing.Size(90, 21);
            this.txt_TotalRatedCool.TabIndex = 9;
            this.txt_TotalRatedCool.Type = VALVAFEN.ControlEx.AllowType.AllChar;
            // 
            // gbRoomCal
            // 
            this.gbRoomCal.Controls.Add(this.rbRoom);
            this.gbRoomCal.Controls.Add(this.lbl_UnitH);
            this.gbRoomCal.Controls.Add(this.lbl_Unit);
            this.gbRoomCal.Controls.Add(this.lbl_NameH);
            this.gbRoomCal.Controls.Add(this.lbl_Name);
            this.gbRoomCal.Controls.Add(this.txtCalBurthenH);
            this.gbRoomCal.Controls.Add(this.txtCalBurthen);
            this.gbRoomCal.Controls.Add(this.rbLoad);
            this.gbRoomCal.Location = new System.Drawing.Point(13, 82);
            this.gbRoomCal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbRoomCal.Name = "gbRoomCal";
            this.gbRoomCal.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbRoomCal.Size = new System.Drawing.Size(349, 125);
            this.gbRoomCal.TabIndex = 2;
            this.gbRoomCal.TabStop = false;
            this.gbRoomCal.Text = "房 间 计 算";
            // 
            // lbl_UnitH
            // 
            this.lbl_UnitH.Location = new System.Drawing.Point(260, 94);
            this.lbl_UnitH.Name = "lbl_UnitH";
            this.lbl_UnitH.Size = new System.Drawing.Size(42, 18);
            this.lbl_UnitH.TabIndex = 2;
            this.lbl_UnitH.Text = "m";
            // 
            // lbl_NameH
            // 
            this.lbl_NameH.Location = new System.Drawing.Point(1, 84);
            this.lbl_NameH.Name = "lbl_NameH";
            this.lbl_NameH.Size = new System.Drawing.Size(187, 32);
            this.lbl_NameH.TabIndex = 2;
            this.lbl_NameH.Text = "实际制热总负荷";
            this.lbl_NameH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCalBurthenH
            // 
            this.txtCalBurthenH.IntPlace = 4;
            this.txtCalBurthenH.Location = new System.Drawing.Point(196, 91);
            this.txtCalBurthenH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCalBurthenH.MaxLength = 0;
            this.txtCalBurthenH.Name = "txtCalBurthenH";
            this.txtCalBurthenH.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtCalBurthenH.Size = new System.Drawing.Size(56, 21);
            this.txtCalBurthenH.TabIndex = 5;
            this.txtCalBurthenH.Type = VALVAFEN.ControlEx.AllowType.PositiveNumber;
            this.txtCalBurthenH.TextChanged += new System.EventHandler(this.txtCalBurthen_TextChanged);
            // 
            // cmbRoomType
            // 
            this.cmbRoomType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoomType.DropDownWidth = 230;
            this.cmbRoomType.FormattingEnabled = true;
            this.cmbRoomType.Location = new System.Drawing.Point(578, 20);
            this.cmbRoomType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbRoomType.Name = "cmbRoomType";
            this.cmbRoomType.Size = new System.Drawing.Size(186, 20);
            this.cmbRoomType.TabIndex = 6;
            this.cmbRoomType.SelectedValueChanged += new System.EventHandler(this.cmbRoomType_SelectedValueChanged);
            // 
            // lblSelectFloor
            // 
            this.lblSelectFloor.Location = new System.Drawing.Point(0, 43);
            this.lblSelectFloor.Name = "lblSelectFloor";
            this.lblSelectFloor.Size = new System.Drawing.Size(120, 26);
            this.lblSelectFloor.TabIndex = 0;
            this.lblSelectFloor.Text = "所在楼层";
            this.lblSelectFloor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFloorNumber
            // 
            this.txtFloorNumber.AcceptsReturn = true;
            this.txtFloorNumber.IntPlace = 4;
            this.txtFloorNumber.Location = new System.Drawing.Point(142, 47);
            this.txtFloorNumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFloorNumber.MaxLength = 0;
            this.txtFloorNumber.Name = "txtFloorNumber";
            this.txtFloorNumber.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtFloorNumber.Size = new System.Drawing.Size(139, 21);
            this.txtFloorNumber.TabIndex = 1;
            this.txtFloorNumber.Text = "F1";
            this.txtFloorNumber.Type = VALVAFEN.ControlEx.AllowType.AllChar;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.PageIdus);
            this.tabControl1.Controls.Add(this.PageRoom);
            this.tabControl1.Controls.Add(this.PageControler);
            this.tabControl1.Controls.Add(this.PageParameter);
            this.tabControl1.Location = new System.Drawing.Point(10, 269);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(807, 345);
            this.tabControl1.TabIndex = 11;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.kryptonNavigator1_SelectedPageChanged);
            // 
            // PageIdus
            // 
            this.PageIdus.Controls.Add(this.lblRefrigeration);
            this.PageIdus.Controls.Add(this.lblRoomOrBurthenH);
            this.PageIdus.Controls.Add(this.txtRoomOrBurthenH);
            this.PageIdus.Controls.Add(this.txtRoomOrBurthen);
            this.PageIdus.Controls.Add(this.lblselectedRoom);
            this.PageIdus.Controls.Add(this.lblDisRoomOrLoadH);
            this.PageIdus.Controls.Add(this.btn_OtherModel);
            this.PageIdus.Controls.Add(this.lblDisRoomOrLoad);
            this.PageIdus.Controls.Add(this.btnRecommand);
            this.PageIdus.Controls.Add(this.lbl_StaticPressure);
            this.PageIdus.Controls.Add(this.cmb_IdusSerial);
            this.PageIdus.Controls.Add(this.cboIDACModel);
            this.PageIdus.Controls.Add(this.lblRoomOrBurthen);
            this.PageIdus.Controls.Add(this.txtFallHeight);
            this.PageIdus.Controls.Add(this.lblHydrostatic);
            this.PageIdus.Controls.Add(this.txtCurveNum);
            this.PageIdus.Controls.Add(this.lblIdusSer);
            this.PageIdus.Controls.Add(this.txtBranchLength);
            this.PageIdus.Controls.Add(this.lblIdusType);
            this.PageIdus.Controls.Add(this.txtLocalMark);
            this.PageIdus.Controls.Add(this.lblCool);
            this.PageIdus.Controls.Add(this.txtHeat);
            this.PageIdus.Controls.Add(this.lblSelectType);
            this.PageIdus.Controls.Add(this.txtSystemMark);
            this.PageIdus.Controls.Add(this.lblHeating);
            this.PageIdus.Controls.Add(this.lblHeat);
            this.PageIdus.Controls.Add(this.txtCool);
            this.PageIdus.Controls.Add(this.lblSystem);
            this.PageIdus.Controls.Add(this.txtChooseModel);
            this.PageIdus.Controls.Add(this.lblBranchLength);
            this.PageIdus.Controls.Add(this.txt_StaticPressure);
            this.PageIdus.Controls.Add(this.lblBend);
            this.PageIdus.Controls.Add(this.lbl_txtBranchLength);
            this.PageIdus.Controls.Add(this.lblFallHeight);
            this.PageIdus.Controls.Add(this.lblDrops);
            this.PageIdus.Controls.Add(this.rtxt_Message);
            this.PageIdus.Location = new System.Drawing.Point(4, 22);
            this.PageIdus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PageIdus.Name = "PageIdus";
            this.PageIdus.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PageIdus.Size = new System.Drawing.Size(799, 319);
            this.PageIdus.TabIndex = 0;
            this.PageIdus.Text = "编辑内机";
            this.PageIdus.UseVisualStyleBackColor = true;
            // 
            // lblRoomOrBurthenH
            // 
            this.lblRoomOrBurthenH.Location = new System.Drawing.Point(282, 129);
            this.lblRoomOrBurthenH.Name = "lblRoomOrBurthenH";
            this.lblRoomOrBurthenH.Size = new System.Drawing.Size(50, 18);
            this.lblRoomOrBurthenH.TabIndex = 2;
            this.lblRoomOrBurthenH.Text = "m";
            // 
            // txtRoomOrBurthenH
            // 
            this.txtRoomOrBurthenH.BackColor = System.Drawing.SystemColors.Window;
            this.txtRoomOrBurthenH.Enabled = false;
            this.txtRoomOrBurthenH.IntPlace = 4;
            this.txtRoomOrBurthenH.Location = new System.Drawing.Point(210, 126);
            this.txtRoomOrBurthenH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtRoomOrBurthenH.MaxLength = 0;
            this.txtRoomOrBurthenH.Name = "txtRoomOrBurthenH";
            this.txtRoomOrBurthenH.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtRoomOrBurthenH.ReadOnly = true;
            this.txtRoomOrBurthenH.Size = new System.Drawing.Size(66, 21);
            this.txtRoomOrBurthenH.TabIndex = 14;
            this.txtRoomOrBurthenH.Type = VALVAFEN.ControlEx.AllowType.AllChar;
            // 
            // lblDisRoomOrLoadH
            // 
            this.lblDisRoomOrLoadH.Location = new System.Drawing.Point(7, 128);
            this.lblDisRoomOrLoadH.Name = "lblDisRoomOrLoadH";
            this.lblDisRoomOrLoadH.Size = new System.Drawing.Size(190, 18);
            this.lblDisRoomOrLoadH.TabIndex = 2;
            this.lblDisRoomOrLoadH.Text = "负  荷:";
            this.lblDisRoomOrLoadH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb_IdusSerial
            // 
            this.cmb_IdusSerial.BackColor = System.Drawing.SystemColors.Window;
            this.cmb_IdusSerial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_IdusSerial.DropDownWidth = 190;
            this.cmb_IdusSerial.Location = new System.Drawing.Point(585, 12);
            this.cmb_IdusSerial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmb_IdusSerial.Name = "cmb_IdusSerial";
            this.cmb_IdusSerial.Size = new System.Drawing.Size(181, 20);
            this.cmb_IdusSerial.TabIndex = 19;
            this.cmb_IdusSerial.SelectedValueChanged += new System.EventHandler(this.cmb_IdusSerial_SelectedValueChanged);
            // 
            // lblIdusSer
            // 
            this.lblIdusSer.Location = new System.Drawing.Point(394, 13);
            this.lblIdusSer.Name = "lblIdusSer";
            this.lblIdusSer.Size = new System.Drawing.Size(184, 18);
            this.lblIdusSer.TabIndex = 2;
            this.lblIdusSer.Text = "内机系列:";
            this.lblIdusSer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PageRoom
            // 
            this.PageRoom.Controls.Add(this.lblMessage);
            this.PageRoom.Controls.Add(this.gbHeat);
            this.PageRoom.Controls.Add(this.gbCool);
            this.PageRoom.Location = new System.Drawing.Point(4, 22);
            this.PageRoom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PageRoom.Name = "PageRoom";
            this.PageRoom.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PageRoom.Size = new System.Drawing.Size(799, 319);
            this.PageRoom.TabIndex = 1;
            this.PageRoom.Text = "房间设计条件";
            this.PageRoom.UseVisualStyleBackColor = true;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(40, 174);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(313, 50);
            this.lblMessage.TabIndex = 5;
            // 
            // PageControler
            // 
            this.PageControler.Controls.Add(this.pic_XK2);
            this.PageControler.Controls.Add(this.pic_YK2);
            this.PageControler.Controls.Add(this.pic_XK);
            this.PageControler.Controls.Add(this.pic_YK);
            this.PageControler.Controls.Add(this.lblLightBoard);
            this.PageControler.Controls.Add(this.lblWRemoteControl);
            this.PageControler.Controls.Add(this.cmb_RCR3);
            this.PageControler.Controls.Add(this.txt_RCR3);
            this.PageControler.Controls.Add(this.label9);
            this.PageControler.Controls.Add(this.cmb_RCR2);
            this.PageControler.Controls.Add(this.txt_RCR2);
            this.PageControler.Controls.Add(this.label8);
            this.PageControler.Controls.Add(this.cmb_RCR1);
            this.PageControler.Controls.Add(this.txt_RCR1);
            this.PageControler.Controls.Add(this.label7);
            this.PageControler.Controls.Add(this.txt_Remote1);
            this.PageControler.Controls.Add(this.label4);
            this.PageControler.Controls.Add(this.cmb_Remote1);
            this.PageControler.Controls.Add(this.cmb_Telecontroller1);
            this.PageControler.Controls.Add(this.label1);
            this.PageControler.Controls.Add(this.txt_Telecontroller1);
            this.PageControler.Controls.Add(this.cmb_Telecontroller);
            this.PageControler.Controls.Add(this.cmb_RCR);
            this.PageControler.Controls.Add(this.txt_RCR);
            this.PageControler.Controls.Add(this.kryptonLabel24);
            this.PageControler.Controls.Add(this.kryptonLabel4);
            this.PageControler.Controls.Add(this.txt_Remote);
            this.PageControler.Controls.Add(this.lblRemoteControl);
            this.PageControler.Controls.Add(this.kryptonLabel10);
            this.PageControler.Controls.Add(this.txt_Telecontroller);
            this.PageControler.Controls.Add(this.cmb_Remote);
            this.PageControler.Location = new System.Drawing.Point(4, 22);
            this.PageControler.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PageControler.Name = "PageControler";
            this.PageControler.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PageControler.Size = new System.Drawing.Size(799, 319);
            this.PageControler.TabIndex = 2;
            this.PageControler.Text = "控制器选择";
            this.PageControler.UseVisualStyleBackColor = true;
            // 
            // pic_XK2
            // 
            this.pic_XK2.Location = new System.Drawing.Point(433, 168);
            this.pic_XK2.Name = "pic_XK2";
            this.pic_XK2.Size = new System.Drawing.Size(144, 139);
            this.pic_XK2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_XK2.TabIndex = 38;
            this.pic_XK2.TabStop = false;
            this.toolTip1.SetToolTip(this.pic_XK2, "Click Me !");
            this.pic_XK2.Click += new System.EventHandler(this.pic_XK2_Click);
            // 
            // pic_YK2
            // 
            this.pic_YK2.Location = new System.Drawing.Point(428, 10);
            this.pic_YK2.Name = "pic_YK2";
            this.pic_YK2.Size = new System.Drawing.Size(148, 139);
            this.pic_YK2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_YK2.TabIndex = 37;
            this.pic_YK2.TabStop = false;
            this.toolTip1.SetToolTip(this.pic_YK2, "Click Me !");
            this.pic_YK2.Click += new System.EventHandler(this.pic_YK2_Click);
            // 
            // pic_XK
            // 
            this.pic_XK.Location = new System.Drawing.Point(254, 168);
            this.pic_XK.Name = "pic_XK";
            this.pic_XK.Size = new System.Drawing.Size(144, 139);
            this.pic_XK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_XK.TabIndex = 36;
            this.pic_XK.TabStop = false;
            this.toolTip1.SetToolTip(this.pic_XK, "Click Me !");
            this.pic_XK.Click += new System.EventHandler(this.pic_XK_Click);
            // 
            // pic_YK
            // 
            this.pic_YK.Location = new System.Drawing.Point(250, 10);
            this.pic_YK.Name = "pic_YK";
            this.pic_YK.Size = new System.Drawing.Size(148, 139);
            this.pic_YK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_YK.TabIndex = 35;
            this.pic_YK.TabStop = false;
            this.toolTip1.SetToolTip(this.pic_YK, "Click Me !");
            this.pic_YK.Click += new System.EventHandler(this.pic_YK_Click);
            // 
            // lblLightBoard
            // 
            this.lblLightBoard.Location = new System.Drawing.Point(404, 10);
            this.lblLightBoard.Name = "lblLightBoard";
            this.lblLightBoard.Size = new System.Drawing.Size(146, 18);
            this.lblLightBoard.TabIndex = 34;
            this.lblLightBoard.Text = "接收灯板";
            this.lblLightBoard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLightBoard.Visible = false;
            // 
            // lblWRemoteControl
            // 
            this.lblWRemoteControl.Location = new System.Drawing.Point(18, 146);
            this.lblWRemoteControl.Name = "lblWRemoteControl";
            this.lblWRemoteControl.Size = new System.Drawing.Size(144, 18);
            this.lblWRemoteControl.TabIndex = 33;
            this.lblWRemoteControl.Text = "线控器";
            this.lblWRemoteControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmb_RCR3
            // 
            this.cmb_RCR3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RCR3.DropDownWidth = 92;
            this.cmb_RCR3.Location = new System.Drawing.Point(406, 116);
            this.cmb_RCR3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmb_RCR3.Name = "cmb_RCR3";
            this.cmb_RCR3.Size = new System.Drawing.Size(92, 20);
            this.cmb_RCR3.TabIndex = 31;
            this.cmb_RCR3.Visible = false;
            // 
            // txt_RCR3
            // 
            this.txt_RCR3.IntPlace = 4;
            this.txt_RCR3.Location = new System.Drawing.Point(525, 116);
            this.txt_RCR3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_RCR3.MaxLength = 0;
            this.txt_RCR3.Name = "txt_RCR3";
            this.txt_RCR3.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_RCR3.Size = new System.Drawing.Size(27, 21);
            this.txt_RCR3.TabIndex = 32;
            this.txt_RCR3.Text = "0";
            this.txt_RCR3.Type = VALVAFEN.ControlEx.AllowType.PositiveInteger;
            this.txt_RCR3.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(504, 120);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 18);
            this.label9.TabIndex = 30;
            this.label9.Text = "x";
            this.label9.Visible = false;
            // 
            // cmb_RCR2
            // 
            this.cmb_RCR2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RCR2.DropDownWidth = 92;
            this.cmb_RCR2.Location = new System.Drawing.Point(406, 90);
            this.cmb_RCR2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmb_RCR2.Name = "cmb_RCR2";
            this.cmb_RCR2.Size = new System.Drawing.Size(92, 20);
            this.cmb_RCR2.TabIndex = 28;
            this.cmb_RCR2.Visible = false;
            // 
            // txt_RCR2
            // 
            this.txt_RCR2.IntPlace = 4;
            this.txt_RCR2.Location = new System.Drawing.Point(525, 90);
            this.txt_RCR2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_RCR2.MaxLength = 0;
            this.txt_RCR2.Name = "txt_RCR2";
            this.txt_RCR2.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_RCR2.Size = new System.Drawing.Size(27, 21);
            this.txt_RCR2.TabIndex = 29;
            this.txt_RCR2.Text = "0";
            this.txt_RCR2.Type = VALVAFEN.ControlEx.AllowType.PositiveInteger;
            this.txt_RCR2.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(504, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 18);
            this.label8.TabIndex = 27;
            this.label8.Text = "x";
            this.label8.Visible = false;
            // 
            // cmb_RCR1
            // 
            this.cmb_RCR1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RCR1.DropDownWidth = 92;
            this.cmb_RCR1.Location = new System.Drawing.Point(406, 66);
            this.cmb_RCR1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmb_RCR1.Name = "cmb_RCR1";
            this.cmb_RCR1.Size = new System.Drawing.Size(92, 20);
            this.cmb_RCR1.TabIndex = 25;
            this.cmb_RCR1.Visible = false;
            // 
            // txt_RCR1
            // 
            this.txt_RCR1.IntPlace = 4;
            this.txt_RCR1.Location = new System.Drawing.Point(525, 66);
            this.txt_RCR1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_RCR1.MaxLength = 0;
            this.txt_RCR1.Name = "txt_RCR1";
            this.txt_RCR1.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_RCR1.Size = new System.Drawing.Size(27, 21);
            this.txt_RCR1.TabIndex = 26;
            this.txt_RCR1.Text = "0";
            this.txt_RCR1.Type = VALVAFEN.ControlEx.AllowType.PositiveInteger;
            this.txt_RCR1.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(504, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 18);
            this.label7.TabIndex = 24;
            this.label7.Text = "x";
            this.label7.Visible = false;
            // 
            // txt_Remote1
            // 
            this.txt_Remote1.IntPlace = 4;
            this.txt_Remote1.Location = new System.Drawing.Point(154, 210);
            this.txt_Remote1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Remote1.MaxLength = 0;
            this.txt_Remote1.Name = "txt_Remote1";
            this.txt_Remote1.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_Remote1.ReadOnly = true;
            this.txt_Remote1.Size = new System.Drawing.Size(27, 21);
            this.txt_Remote1.TabIndex = 22;
            this.txt_Remote1.Text = "0";
            this.txt_Remote1.Type = VALVAFEN.ControlEx.AllowType.PositiveInteger;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(132, 212);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 18);
            this.label4.TabIndex = 15;
            this.label4.Text = "x";
            // 
            // cmb_Remote1
            // 
            this.cmb_Remote1.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Remote1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Remote1.DropDownWidth = 92;
            this.cmb_Remote1.Location = new System.Drawing.Point(32, 210);
            this.cmb_Remote1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmb_Remote1.Name = "cmb_Remote1";
            this.cmb_Remote1.Size = new System.Drawing.Size(92, 20);
            this.cmb_Remote1.TabIndex = 21;
            this.cmb_Remote1.SelectedValueChanged += new System.EventHandler(this.cmb_Remote1_SelectedIndexChanged);
            // 
            // cmb_Telecontroller1
            // 
            this.cmb_Telecontroller1.BackColor = System.Drawing.SystemColors.Control;
            this.cmb_Telecontroller1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Telecontroller1.DropDownWidth = 92;
            this.cmb_Telecontroller1.ItemHeight = 12;
            this.cmb_Telecontroller1.Location = new System.Drawing.Point(33, 71);
            this.cmb_Telecontroller1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmb_Telecontroller1.Name = "cmb_Telecontroller1";
            this.cmb_Telecontroller1.Size = new System.Drawing.Size(92, 20);
            this.cmb_Telecontroller1.TabIndex = 13;
            this.cmb_Telecontroller1.SelectedValueChanged += new System.EventHandler(this.cmb_Telecontroller1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(132, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 18);
            this.label1.TabIndex = 6;
            this.label1.Text = "x";
            // 
            // txt_Telecontroller1
            // 
            this.txt_Telecontroller1.IntPlace = 4;
            this.txt_Telecontroller1.Location = new System.Drawing.Point(154, 72);
            this.txt_Telecontroller1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_Telecontroller1.MaxLength = 0;
            this.txt_Telecontroller1.Name = "txt_Telecontroller1";
            this.txt_Telecontroller1.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_Telecontroller1.ReadOnly = true;
            this.txt_Telecontroller1.Size = new System.Drawing.Size(27, 21);
            this.txt_Telecontroller1.TabIndex = 14;
            this.txt_Telecontroller1.Text = "0";
            this.txt_Telecontroller1.Type = VALVAFEN.ControlEx.AllowType.PositiveInteger;
            // 
            // PageParameter
            // 
            this.PageParameter.Controls.Add(this.btnExport);
            this.PageParameter.Controls.Add(this.dgvParams);
            this.PageParameter.Location = new System.Drawing.Point(4, 22);
            this.PageParameter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PageParameter.Name = "PageParameter";
            this.PageParameter.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PageParameter.Size = new System.Drawing.Size(799, 319);
            this.PageParameter.TabIndex = 3;
            this.PageParameter.Text = "参数表";
            this.PageParameter.UseVisualStyleBackColor = true;
            // 
            // dgvParams
            // 
            this.dgvParams.AllowUserToAddRows = false;
            this.dgvParams.AllowUserToDeleteRows = false;
            this.dgvParams.AllowUserToOrderColumns = true;
            this.dgvParams.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.dgvParams.BackgroundColor = System.Drawing.Color.White;
            this.dgvParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNameCN,
            this.colValue});
            this.dgvParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParams.FileName = null;
            this.dgvParams.KeyFieldName = null;
            this.dgvParams.Language = "lang-zh";
            this.dgvParams.Location = new System.Drawing.Point(3, 2);
            this.dgvParams.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvParams.Name = "dgvParams";
            this.dgvParams.PagerSize = 0;
            this.dgvParams.RowTemplate.Height = 23;
            this.dgvParams.ShowCheckBox = false;
            this.dgvParams.ShowRowPost = true;
            this.dgvParams.Size = new System.Drawing.Size(793, 315);
            this.dgvParams.TabIndex = 3;
            // 
            // colNameCN
            // 
            this.colNameCN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colNameCN.DataPropertyName = "Name";
            this.colNameCN.HeaderText = "参数名";
            this.colNameCN.Name = "colNameCN";
            this.colNameCN.ReadOnly = true;
            this.colNameCN.Width = 66;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colValue.DataPropertyName = "Value";
            this.colValue.HeaderText = "参数值";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.Width = 66;
            // 
            // FrmIDAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 667);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.gbRoom);
            this.Controls.Add(this.lblOdusDuwnUp);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIDAC";
            this.Text = "FrmIDAC";
            this.Shown += new System.EventHandler(this.FrmIDAC_Shown);
            this.Controls.SetChildIndex(this.lblOdusDuwnUp, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.gbRoom, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.gbHeat.ResumeLayout(false);
            this.gbInRoom.ResumeLayout(false);
            this.gbInRoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Heat)).EndInit();
            this.gbCool.ResumeLayout(false);
            this.gbcoolInRoom.ResumeLayout(false);
            this.gbcoolInRoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInDBT_Cool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInWBT_Cool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInRelativeHumidity)).EndInit();
            this.gbRoom.ResumeLayout(false);
            this.gbRoom.PerformLayout();
            this.gbIdusList.ResumeLayout(false);
            this.gbIdusList.PerformLayout();
            this.gbRoomCal.ResumeLayout(false);
            this.gbRoomCal.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.PageIdus.ResumeLayout(false);
            this.PageIdus.PerformLayout();
            this.PageRoom.ResumeLayout(false);
            this.PageControler.ResumeLayout(false);
            this.PageControler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_XK2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_YK2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_XK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_YK)).EndInit();
            this.PageParameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
