namespace VALVAFEN.Forms
{
    partial class FrmODAC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblLength = new System.Windows.Forms.Label();
            this.txtDistantToBracnh = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblElbow = new System.Windows.Forms.Label();
            this.txtCurveNum = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblsubsystem = new System.Windows.Forms.Label();
            this.cboCapacityPercent = new System.Windows.Forms.ComboBox();
            this.kryptonLabel10 = new System.Windows.Forms.Label();
            this.lblcool = new System.Windows.Forms.Label();
            this.txtCalLoad = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblUnitCapacity = new System.Windows.Forms.Label();
            this.txtPresure = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtChooseModel = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblSelectedType = new System.Windows.Forms.Label();
            this.btnRecommend = new System.Windows.Forms.Button();
            this.kryptonNavigator1 = new System.Windows.Forms.TabControl();
            this.pageParameters = new System.Windows.Forms.TabPage();
            this.lblheatUnitCapacity = new System.Windows.Forms.Label();
            this.lblcoolUnitCapacity = new System.Windows.Forms.Label();
            this.lbBaseModule = new System.Windows.Forms.ListBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblLinkMax = new System.Windows.Forms.Label();
            this.txtMaxConnect = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblHeatCapacity = new System.Windows.Forms.Label();
            this.txtHeat = new VALVAFEN.ControlEx.TextBoxEx();
            this.lbBaseModuleInfo = new System.Windows.Forms.Label();
            this.lblCoolCapacity = new System.Windows.Forms.Label();
            this.txtCool = new VALVAFEN.ControlEx.TextBoxEx();
            this.pageParameterslist = new System.Windows.Forms.TabPage();
            this.dgvParams = new System.Windows.Forms.DataGridView();
            this.colNameCN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblnativesystem = new System.Windows.Forms.Label();
            this.lbstaticpressure = new System.Windows.Forms.Label();
            this.lblHydrostatic = new System.Windows.Forms.Label();
            this.btnother = new System.Windows.Forms.Button();
            this.lblunitlength = new System.Windows.Forms.Label();
            this.lblSystemcapabilities = new System.Windows.Forms.Label();
            this.txt_percent = new VALVAFEN.ControlEx.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOdusType = new System.Windows.Forms.Label();
            this.txt_OdusModel = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblSystemcapabilities1 = new System.Windows.Forms.Label();
            this.lbcaps = new System.Windows.Forms.Label();
            this.txtCalLoad_H = new VALVAFEN.ControlEx.TextBoxEx();
            this.lblUnitCapacity_H = new System.Windows.Forms.Label();
            this.lblODUSeries = new System.Windows.Forms.Label();
            this.cbOurdoor = new System.Windows.Forms.ComboBox();
            this.txtSystemSubMark = new VALVAFEN.ControlEx.TextBoxEx();
            this.txtLocalMark = new VALVAFEN.ControlEx.TextBoxEx();
            this.kryptonNavigator1.SuspendLayout();
            this.pageParameters.SuspendLayout();
            this.pageParameterslist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).BeginInit();
            this.SuspendLayout();
            // 
            // kbCancel
            // 
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.Location = new System.Drawing.Point(606, 466);
            this.kbCancel.Margin = new System.Windows.Forms.Padding(4);
            this.kbCancel.TabIndex = 11;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(478, 466);
            this.kbOK.Margin = new System.Windows.Forms.Padding(4);
            this.kbOK.TabIndex = 10;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // lblLength
            // 
            this.lblLength.Location = new System.Drawing.Point(35, 392);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(149, 41);
            this.lblLength.TabIndex = 11;
            this.lblLength.Text = "至第一分歧管长度:";
            this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDistantToBracnh
            // 
            this.txtDistantToBracnh.BackColor = System.Drawing.SystemColors.Control;
            this.txtDistantToBracnh.IntPlace = 4;
            this.txtDistantToBracnh.Location = new System.Drawing.Point(190, 404);
            this.txtDistantToBracnh.MaxLength = 8;
            this.txtDistantToBracnh.Name = "txtDistantToBracnh";
            this.txtDistantToBracnh.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtDistantToBracnh.ReadOnly = true;
            this.txtDistantToBracnh.Size = new System.Drawing.Size(61, 21);
            this.txtDistantToBracnh.TabIndex = 0;
            this.txtDistantToBracnh.TabStop = false;
            this.txtDistantToBracnh.Text = "0";
            this.txtDistantToBracnh.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // lblElbow
            // 
            this.lblElbow.Location = new System.Drawing.Point(35, 446);
            this.lblElbow.Name = "lblElbow";
            this.lblElbow.Size = new System.Drawing.Size(149, 18);
            this.lblElbow.TabIndex = 22;
            this.lblElbow.Text = "弯头数:";
            this.lblElbow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCurveNum
            // 
            this.txtCurveNum.BackColor = System.Drawing.SystemColors.Control;
            this.txtCurveNum.IntPlace = 4;
            this.txtCurveNum.Location = new System.Drawing.Point(190, 446);
            this.txtCurveNum.MaxLength = 8;
            this.txtCurveNum.Name = "txtCurveNum";
            this.txtCurveNum.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtCurveNum.ReadOnly = true;
            this.txtCurveNum.Size = new System.Drawing.Size(61, 21);
            this.txtCurveNum.TabIndex = 2;
            this.txtCurveNum.TabStop = false;
            this.txtCurveNum.Text = "0";
            this.txtCurveNum.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // lblsubsystem
            // 
            this.lblsubsystem.Location = new System.Drawing.Point(354, 438);
            this.lblsubsystem.Name = "lblsubsystem";
            this.lblsubsystem.Size = new System.Drawing.Size(203, 21);
            this.lblsubsystem.TabIndex = 25;
            this.lblsubsystem.Text = "子系统标识:";
            this.lblsubsystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblsubsystem.Visible = false;
            // 
            // cboCapacityPercent
            // 
            this.cboCapacityPercent.BackColor = System.Drawing.SystemColors.Control;
            this.cboCapacityPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCapacityPercent.DropDownWidth = 63;
            this.cboCapacityPercent.Location = new System.Drawing.Point(676, 72);
            this.cboCapacityPercent.Name = "cboCapacityPercent";
            this.cboCapacityPercent.Size = new System.Drawing.Size(52, 20);
            this.cboCapacityPercent.TabIndex = 2;
            this.cboCapacityPercent.SelectedValueChanged += new System.EventHandler(this.cboCapacityPercent_SelectedValueChanged);
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(734, 76);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(21, 18);
            this.kryptonLabel10.TabIndex = 31;
            this.kryptonLabel10.Text = "%";
            // 
            // lblcool
            // 
            this.lblcool.Location = new System.Drawing.Point(12, 64);
            this.lblcool.Name = "lblcool";
            this.lblcool.Size = new System.Drawing.Size(218, 35);
            this.lblcool.TabIndex = 32;
            this.lblcool.Text = "总制冷能力(额定/实际)";
            this.lblcool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCalLoad
            // 
            this.txtCalLoad.IntPlace = 4;
            this.txtCalLoad.Location = new System.Drawing.Point(233, 72);
            this.txtCalLoad.MaxLength = 0;
            this.txtCalLoad.Name = "txtCalLoad";
            this.txtCalLoad.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtCalLoad.ReadOnly = true;
            this.txtCalLoad.Size = new System.Drawing.Size(115, 21);
            this.txtCalLoad.TabIndex = 33;
            this.txtCalLoad.TabStop = false;
            this.txtCalLoad.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // lblUnitCapacity
            // 
            this.lblUnitCapacity.Location = new System.Drawing.Point(351, 75);
            this.lblUnitCapacity.Name = "lblUnitCapacity";
            this.lblUnitCapacity.Size = new System.Drawing.Size(49, 18);
            this.lblUnitCapacity.TabIndex = 32;
            this.lblUnitCapacity.Text = "kW";
            // 
            // txtPresure
            // 
            this.txtPresure.BackColor = System.Drawing.SystemColors.Window;
            this.txtPresure.IntPlace = 4;
            this.txtPresure.Location = new System.Drawing.Point(235, 157);
            this.txtPresure.MaxLength = 0;
            this.txtPresure.Name = "txtPresure";
            this.txtPresure.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtPresure.Size = new System.Drawing.Size(66, 21);
            this.txtPresure.TabIndex = 1;
            this.txtPresure.Text = "0";
            this.txtPresure.Type = VALVAFEN.ControlEx.AllowType.Number;
            this.txtPresure.TextChanged += new System.EventHandler(this.txtPresure_TextChanged);
            // 
            // txtChooseModel
            // 
            this.txtChooseModel.IntPlace = 4;
            this.txtChooseModel.Location = new System.Drawing.Point(583, 163);
            this.txtChooseModel.MaxLength = 0;
            this.txtChooseModel.Name = "txtChooseModel";
            this.txtChooseModel.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtChooseModel.ReadOnly = true;
            this.txtChooseModel.Size = new System.Drawing.Size(145, 21);
            this.txtChooseModel.TabIndex = 33;
            this.txtChooseModel.TabStop = false;
            this.txtChooseModel.Type = VALVAFEN.ControlEx.AllowType.All;
            this.txtChooseModel.TextChanged += new System.EventHandler(this.txtChooseModel_TextChanged);
            // 
            // lblSelectedType
            // 
            this.lblSelectedType.Location = new System.Drawing.Point(453, 162);
            this.lblSelectedType.Name = "lblSelectedType";
            this.lblSelectedType.Size = new System.Drawing.Size(120, 18);
            this.lblSelectedType.TabIndex = 32;
            this.lblSelectedType.Text = "所选型号:";
            this.lblSelectedType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRecommend
            // 
            this.btnRecommend.Location = new System.Drawing.Point(446, 190);
            this.btnRecommend.Name = "btnRecommend";
            this.btnRecommend.Size = new System.Drawing.Size(134, 25);
            this.btnRecommend.TabIndex = 3;
            this.btnRecommend.Text = "推荐";
            this.btnRecommend.Click += new System.EventHandler(this.btnCal_Click);
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Controls.Add(this.pageParameters);
            this.kryptonNavigator1.Controls.Add(this.pageParameterslist);
            this.kryptonNavigator1.Location = new System.Drawing.Point(10, 216);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(745, 176);
            this.kryptonNavigator1.TabIndex = 5;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageParameters
            // 
            this.pageParameters.Controls.Add(this.lblheatUnitCapacity);
            this.pageParameters.Controls.Add(this.lblcoolUnitCapacity);
            this.pageParameters.Controls.Add(this.lbBaseModule);
            this.pageParameters.Controls.Add(this.btnRemove);
            this.pageParameters.Controls.Add(this.btnAdd);
            this.pageParameters.Controls.Add(this.lblLinkMax);
            this.pageParameters.Controls.Add(this.txtMaxConnect);
            this.pageParameters.Controls.Add(this.lblHeatCapacity);
            this.pageParameters.Controls.Add(this.txtHeat);
            this.pageParameters.Controls.Add(this.lbBaseModuleInfo);
            this.pageParameters.Controls.Add(this.lblCoolCapacity);
            this.pageParameters.Controls.Add(this.txtCool);
            this.pageParameters.Location = new System.Drawing.Point(4, 22);
            this.pageParameters.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageParameters.Name = "pageParameters";
            this.pageParameters.Size = new System.Drawing.Size(737, 150);
            this.pageParameters.TabIndex = 0;
            this.pageParameters.Text = "参数";
            // 
            // lblheatUnitCapacity
            // 
            this.lblheatUnitCapacity.Location = new System.Drawing.Point(295, 70);
            this.lblheatUnitCapacity.Name = "lblheatUnitCapacity";
            this.lblheatUnitCapacity.Size = new System.Drawing.Size(41, 18);
            this.lblheatUnitCapacity.TabIndex = 36;
            this.lblheatUnitCapacity.Text = "kW";
            // 
            // lblcoolUnitCapacity
            // 
            this.lblcoolUnitCapacity.Location = new System.Drawing.Point(295, 28);
            this.lblcoolUnitCapacity.Name = "lblcoolUnitCapacity";
            this.lblcoolUnitCapacity.Size = new System.Drawing.Size(41, 18);
            this.lblcoolUnitCapacity.TabIndex = 35;
            this.lblcoolUnitCapacity.Text = "kW";
            // 
            // lbBaseModule
            // 
            this.lbBaseModule.ItemHeight = 12;
            this.lbBaseModule.Location = new System.Drawing.Point(411, 30);
            this.lbBaseModule.Name = "lbBaseModule";
            this.lbBaseModule.Size = new System.Drawing.Size(297, 112);
            this.lbBaseModule.TabIndex = 5;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(714, 114);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(20, 25);
            this.btnRemove.TabIndex = 7;
            this.btnRemove.Text = ">";
            this.btnRemove.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(714, 30);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(20, 25);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "<";
            this.btnAdd.Visible = false;
            // 
            // lblLinkMax
            // 
            this.lblLinkMax.Location = new System.Drawing.Point(23, 117);
            this.lblLinkMax.Name = "lblLinkMax";
            this.lblLinkMax.Size = new System.Drawing.Size(135, 18);
            this.lblLinkMax.TabIndex = 11;
            this.lblLinkMax.Text = "连接最多内机";
            this.lblLinkMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaxConnect
            // 
            this.txtMaxConnect.BackColor = System.Drawing.SystemColors.Control;
            this.txtMaxConnect.IntPlace = 4;
            this.txtMaxConnect.Location = new System.Drawing.Point(172, 117);
            this.txtMaxConnect.MaxLength = 8;
            this.txtMaxConnect.Name = "txtMaxConnect";
            this.txtMaxConnect.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtMaxConnect.ReadOnly = true;
            this.txtMaxConnect.Size = new System.Drawing.Size(78, 21);
            this.txtMaxConnect.TabIndex = 0;
            this.txtMaxConnect.TabStop = false;
            this.txtMaxConnect.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // lblHeatCapacity
            // 
            this.lblHeatCapacity.Location = new System.Drawing.Point(3, 56);
            this.lblHeatCapacity.Name = "lblHeatCapacity";
            this.lblHeatCapacity.Size = new System.Drawing.Size(163, 40);
            this.lblHeatCapacity.TabIndex = 11;
            this.lblHeatCapacity.Text = "制热能力(额定/实际)";
            this.lblHeatCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHeat
            // 
            this.txtHeat.BackColor = System.Drawing.SystemColors.Control;
            this.txtHeat.IntPlace = 4;
            this.txtHeat.Location = new System.Drawing.Point(172, 67);
            this.txtHeat.MaxLength = 8;
            this.txtHeat.Name = "txtHeat";
            this.txtHeat.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtHeat.ReadOnly = true;
            this.txtHeat.Size = new System.Drawing.Size(115, 21);
            this.txtHeat.TabIndex = 0;
            this.txtHeat.TabStop = false;
            this.txtHeat.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // lbBaseModuleInfo
            // 
            this.lbBaseModuleInfo.Location = new System.Drawing.Point(412, 6);
            this.lbBaseModuleInfo.Name = "lbBaseModuleInfo";
            this.lbBaseModuleInfo.Size = new System.Drawing.Size(201, 18);
            this.lbBaseModuleInfo.TabIndex = 20;
            this.lbBaseModuleInfo.Text = "基本模块";
            // 
            // lblCoolCapacity
            // 
            this.lblCoolCapacity.Location = new System.Drawing.Point(5, 14);
            this.lblCoolCapacity.Name = "lblCoolCapacity";
            this.lblCoolCapacity.Size = new System.Drawing.Size(161, 40);
            this.lblCoolCapacity.TabIndex = 11;
            this.lblCoolCapacity.Text = "制冷能力(额定/实际)";
            this.lblCoolCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCool
            // 
            this.txtCool.BackColor = System.Drawing.SystemColors.Control;
            this.txtCool.IntPlace = 4;
            this.txtCool.Location = new System.Drawing.Point(172, 25);
            this.txtCool.MaxLength = 8;
            this.txtCool.Name = "txtCool";
            this.txtCool.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtCool.ReadOnly = true;
            this.txtCool.Size = new System.Drawing.Size(115, 21);
            this.txtCool.TabIndex = 0;
            this.txtCool.TabStop = false;
            this.txtCool.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // pageParameterslist
            // 
            this.pageParameterslist.Controls.Add(this.dgvParams);
            this.pageParameterslist.Location = new System.Drawing.Point(4, 22);
            this.pageParameterslist.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageParameterslist.Name = "pageParameterslist";
            this.pageParameterslist.Size = new System.Drawing.Size(737, 150);
            this.pageParameterslist.TabIndex = 1;
            this.pageParameterslist.Text = "参数表";
            // 
            // dgvParams
            // 
            this.dgvParams.AllowUserToAddRows = false;
            this.dgvParams.AllowUserToDeleteRows = false;
            this.dgvParams.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.dgvParams.BackgroundColor = System.Drawing.Color.White;
            this.dgvParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNameCN,
            this.ColValue});
            this.dgvParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParams.Location = new System.Drawing.Point(0, 0);
            this.dgvParams.Name = "dgvParams";
            this.dgvParams.ReadOnly = true;
            this.dgvParams.RowTemplate.Height = 23;
            this.dgvParams.Size = new System.Drawing.Size(737, 150);
            this.dgvParams.TabIndex = 0;
            // 
            // colNameCN
            // 
            this.colNameCN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colNameCN.DataPropertyName = "Name";
            this.colNameCN.HeaderText = "参数名";
            this.colNameCN.MinimumWidth = 50;
            this.colNameCN.Name = "colNameCN";
            this.colNameCN.ReadOnly = true;
            this.colNameCN.Width = 66;
            // 
            // ColValue
            // 
            this.ColValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColValue.DataPropertyName = "Value";
            this.ColValue.HeaderText = "参数值";
            this.ColValue.MinimumWidth = 50;
            this.ColValue.Name = "ColValue";
            this.ColValue.ReadOnly = true;
            this.ColValue.Width = 66;
            // 
            // lblnativesystem
            // 
            this.lblnativesystem.Location = new System.Drawing.Point(354, 405);
            this.lblnativesystem.Name = "lblnativesystem";
            this.lblnativesystem.Size = new System.Drawing.Size(203, 21);
            this.lblnativesystem.TabIndex = 25;
            this.lblnativesystem.Text = "本机标识:";
            this.lblnativesystem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbstaticpressure
            // 
            this.lbstaticpressure.Location = new System.Drawing.Point(309, 160);
            this.lbstaticpressure.Name = "lbstaticpressure";
            this.lbstaticpressure.Size = new System.Drawing.Size(41, 18);
            this.lbstaticpressure.TabIndex = 36;
            this.lbstaticpressure.Text = "pa";
            // 
            // lblHydrostatic
            // 
            this.lblHydrostatic.Location = new System.Drawing.Point(111, 157);
            this.lblHydrostatic.Name = "lblHydrostatic";
            this.lblHydrostatic.Size = new System.Drawing.Size(119, 18);
            this.lblHydrostatic.TabIndex = 37;
            this.lblHydrostatic.Text = "静压";
            this.lblHydrostatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnother
            // 
            this.btnother.Location = new System.Drawing.Point(606, 190);
            this.btnother.Name = "btnother";
            this.btnother.Size = new System.Drawing.Size(145, 25);
            this.btnother.TabIndex = 4;
            this.btnother.Text = "手动选型";
            this.btnother.Click += new System.EventHandler(this.btnother_Click);
            // 
            // lblunitlength
            // 
            this.lblunitlength.Location = new System.Drawing.Point(257, 404);
            this.lblunitlength.Name = "lblunitlength";
            this.lblunitlength.Size = new System.Drawing.Size(36, 18);
            this.lblunitlength.TabIndex = 39;
            this.lblunitlength.Text = "m";
            // 
            // lblSystemcapabilities
            // 
            this.lblSystemcapabilities.Location = new System.Drawing.Point(413, 72);
            this.lblSystemcapabilities.Name = "lblSystemcapabilities";
            this.lblSystemcapabilities.Size = new System.Drawing.Size(257, 20);
            this.lblSystemcapabilities.TabIndex = 40;
            this.lblSystemcapabilities.Text = "内外机容量配比";
            this.lblSystemcapabilities.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_percent
            // 
            this.txt_percent.IntPlace = 4;
            this.txt_percent.Location = new System.Drawing.Point(676, 103);
            this.txt_percent.MaxLength = 0;
            this.txt_percent.Name = "txt_percent";
            this.txt_percent.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_percent.ReadOnly = true;
            this.txt_percent.Size = new System.Drawing.Size(52, 21);
            this.txt_percent.TabIndex = 41;
            this.txt_percent.TabStop = false;
            this.txt_percent.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(734, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 18);
            this.label2.TabIndex = 42;
            this.label2.Text = "%";
            // 
            // lblOdusType
            // 
            this.lblOdusType.Location = new System.Drawing.Point(462, 132);
            this.lblOdusType.Name = "lblOdusType";
            this.lblOdusType.Size = new System.Drawing.Size(112, 18);
            this.lblOdusType.TabIndex = 43;
            this.lblOdusType.Text = "推荐型号:";
            this.lblOdusType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_OdusModel
            // 
            this.txt_OdusModel.IntPlace = 4;
            this.txt_OdusModel.Location = new System.Drawing.Point(583, 132);
            this.txt_OdusModel.MaxLength = 0;
            this.txt_OdusModel.Name = "txt_OdusModel";
            this.txt_OdusModel.Place = VALVAFEN.ControlEx.Places.Two;
            this.txt_OdusModel.ReadOnly = true;
            this.txt_OdusModel.Size = new System.Drawing.Size(145, 21);
            this.txt_OdusModel.TabIndex = 44;
            this.txt_OdusModel.TabStop = false;
            this.txt_OdusModel.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // lblSystemcapabilities1
            // 
            this.lblSystemcapabilities1.Location = new System.Drawing.Point(411, 102);
            this.lblSystemcapabilities1.Name = "lblSystemcapabilities1";
            this.lblSystemcapabilities1.Size = new System.Drawing.Size(259, 20);
            this.lblSystemcapabilities1.TabIndex = 45;
            this.lblSystemcapabilities1.Text = "内外机容量实际配比";
            this.lblSystemcapabilities1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbcaps
            // 
            this.lbcaps.Location = new System.Drawing.Point(14, 102);
            this.lbcaps.Name = "lbcaps";
            this.lbcaps.Size = new System.Drawing.Size(216, 35);
            this.lbcaps.TabIndex = 46;
            this.lbcaps.Text = "总制热能力(额定/实际)";
            this.lbcaps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCalLoad_H
            // 
            this.txtCalLoad_H.IntPlace = 4;
            this.txtCalLoad_H.Location = new System.Drawing.Point(233, 110);
            this.txtCalLoad_H.MaxLength = 0;
            this.txtCalLoad_H.Name = "txtCalLoad_H";
            this.txtCalLoad_H.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtCalLoad_H.ReadOnly = true;
            this.txtCalLoad_H.Size = new System.Drawing.Size(115, 21);
            this.txtCalLoad_H.TabIndex = 47;
            this.txtCalLoad_H.TabStop = false;
            this.txtCalLoad_H.Type = VALVAFEN.ControlEx.AllowType.All;
            // 
            // lblUnitCapacity_H
            // 
            this.lblUnitCapacity_H.Location = new System.Drawing.Point(351, 113);
            this.lblUnitCapacity_H.Name = "lblUnitCapacity_H";
            this.lblUnitCapacity_H.Size = new System.Drawing.Size(41, 18);
            this.lblUnitCapacity_H.TabIndex = 48;
            this.lblUnitCapacity_H.Text = "kW";
            // 
            // lblODUSeries
            // 
            this.lblODUSeries.Location = new System.Drawing.Point(8, 30);
            this.lblODUSeries.Name = "lblODUSeries";
            this.lblODUSeries.Size = new System.Drawing.Size(119, 22);
            this.lblODUSeries.TabIndex = 49;
            this.lblODUSeries.Text = "外机系列";
            this.lblODUSeries.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOurdoor
            // 
            this.cbOurdoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOurdoor.DropDownWidth = 130;
            this.cbOurdoor.FormattingEnabled = true;
            this.cbOurdoor.Location = new System.Drawing.Point(135, 32);
            this.cbOurdoor.Name = "cbOurdoor";
            this.cbOurdoor.Size = new System.Drawing.Size(620, 20);
            this.cbOurdoor.TabIndex = 0;
            this.cbOurdoor.SelectedValueChanged += new System.EventHandler(this.cbOurdoor_SelectedValueChanged);
            // 
            // txtSystemSubMark
            // 
            this.txtSystemSubMark.IntPlace = 4;
            this.txtSystemSubMark.Location = new System.Drawing.Point(561, 438);
            this.txtSystemSubMark.MaxLength = 0;
            this.txtSystemSubMark.Name = "txtSystemSubMark";
            this.txtSystemSubMark.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtSystemSubMark.Size = new System.Drawing.Size(162, 21);
            this.txtSystemSubMark.TabIndex = 8;
            this.txtSystemSubMark.Type = VALVAFEN.ControlEx.AllowType.All;
            this.txtSystemSubMark.Visible = false;
            // 
            // txtLocalMark
            // 
            this.txtLocalMark.IntPlace = 4;
            this.txtLocalMark.Location = new System.Drawing.Point(561, 404);
            this.txtLocalMark.MaxLength = 0;
            this.txtLocalMark.Name = "txtLocalMark";
            this.txtLocalMark.Place = VALVAFEN.ControlEx.Places.Two;
            this.txtLocalMark.Size = new System.Drawing.Size(161, 21);
            this.txtLocalMark.TabIndex = 9;
            this.txtLocalMark.Type = VALVAFEN.ControlEx.AllowType.All;
            this.txtLocalMark.TextChanged += new System.EventHandler(this.txtLocalMark_TextChanged);
            // 
            // FrmODAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 514);
            this.Controls.Add(this.txtLocalMark);
            this.Controls.Add(this.txtSystemSubMark);
            this.Controls.Add(this.cbOurdoor);
            this.Controls.Add(this.lblODUSeries);
            this.Controls.Add(this.lblUnitCapacity_H);
            this.Controls.Add(this.txtCalLoad_H);
            this.Controls.Add(this.lbcaps);
            this.Controls.Add(this.lblSystemcapabilities1);
            this.Controls.Add(this.txt_OdusModel);
            this.Controls.Add(this.lblOdusType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_percent);
            this.Controls.Add(this.lblSystemcapabilities);
            this.Controls.Add(this.lblunitlength);
            this.Controls.Add(this.btnother);
            this.Controls.Add(this.lblHydrostatic);
            this.Controls.Add(this.lbstaticpressure);
            this.Controls.Add(this.kryptonNavigator1);
            this.Controls.Add(this.btnRecommend);
            this.Controls.Add(this.txtChooseModel);
            this.Controls.Add(this.txtPresure);
            this.Controls.Add(this.txtCalLoad);
            this.Controls.Add(this.lblSelectedType);
            this.Controls.Add(this.lblUnitCapacity);
            this.Controls.Add(this.lblcool);
            this.Controls.Add(this.kryptonLabel10);
            this.Controls.Add(this.cboCapacityPercent);
            this.Controls.Add(this.lblnativesystem);
            this.Controls.Add(this.lblsubsystem);
            this.Controls.Add(this.lblElbow);
            this.Controls.Add(this.txtCurveNum);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.txtDistantToBracnh);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmODAC";
            this.Text = "FrmODAC";
            this.Load += new System.EventHandler(this.FrmODAC_Load);
            this.Shown += new System.EventHandler(this.FrmODAC_Shown);
            this.Controls.SetChildIndex(this.txtDistantToBracnh, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.lblLength, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.txtCurveNum, 0);
            this.Controls.SetChildIndex(this.lblElbow, 0);
            this.Controls.SetChildIndex(this.lblsubsystem, 0);
            this.Controls.SetChildIndex(this.lblnativesystem, 0);
            this.Controls.SetChildIndex(this.cboCapacityPercent, 0);
            this.Controls.SetChildIndex(this.kryptonLabel10, 0);
            this.Controls.SetChildIndex(this.lblcool, 0);
            this.Controls.SetChildIndex(this.lblUnitCapacity, 0);
            this.Controls.SetChildIndex(this.lblSelectedType, 0);
            this.Controls.SetChildIndex(this.txtCalLoad, 0);
            this.Controls.SetChildIndex(this.txtPresure, 0);
            this.Controls.SetChildIndex(this.txtChooseModel, 0);
            this.Controls.SetChildIndex(this.btnRecommend, 0);
            this.Controls.SetChildIndex(this.kryptonNavigator1, 0);
            this.Controls.SetChildIndex(this.lbstaticpressure, 0);
            this.Controls.SetChildIndex(this.lblHydrostatic, 0);
            this.Controls.SetChildIndex(this.btnother, 0);
            this.Controls.SetChildIndex(this.lblunitlength, 0);
            this.Controls.SetChildIndex(this.lblSystemcapabilities, 0);
            this.Controls.SetChildIndex(this.txt_percent, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblOdusType, 0);
            this.Controls.SetChildIndex(this.txt_OdusModel, 0);
            this.Controls.SetChildIndex(this.lblSystemcapabilities1, 0);
            this.Controls.SetChildIndex(this.lbcaps, 0);
            this.Controls.SetChildIndex(this.txtCalLoad_H, 0);
            this.Controls.SetChildIndex(this.lblUnitCapacity_H, 0);
            this.Controls.SetChildIndex(this.lblODUSeries, 0);
            this.Controls.SetChildIndex(this.cbOurdoor, 0);
            this.Controls.SetChildIndex(this.txtSystemSubMark, 0);
            this.Controls.SetChildIndex(this.txtLocalMark, 0);
            this.kryptonNavigator1.ResumeLayout(false);
            this.pageParameters.ResumeLayout(false);
            this.pageParameters.PerformLayout();
            this.pageParameterslist.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParams)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblLength;
        private VALVAFEN.ControlEx.TextBoxEx txtDistantToBracnh;
        private System.Windows.Forms.Label lblElbow;
        private VALVAFEN.ControlEx.TextBoxEx txtCurveNum;
        private System.Windows.Forms.Label lblsubsystem;
        private System.Windows.Forms.ComboBox cboCapacityPercent;
        private System.Windows.Forms.Label kryptonLabel10;
        private System.Windows.Forms.Label lblcool;
        private VALVAFEN.ControlEx.TextBoxEx txtCalLoad;
        private System.Windows.Forms.Label lblUnitCapacity;
        private VALVAFEN.ControlEx.TextBoxEx txtPresure;
        private VALVAFEN.ControlEx.TextBoxEx txtChooseModel;
        private System.Windows.Forms.Label lblSelectedType;
        private System.Windows.Forms.Button btnRecommend;
        private System.Windows.Forms.TabControl kryptonNavigator1;
        private System.Windows.Forms.TabPage pageParameters;
        private System.Windows.Forms.ListBox lbBaseModule;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblLinkMax;
        private VALVAFEN.ControlEx.TextBoxEx txtMaxConnect;
        private System.Windows.Forms.Label lblHeatCapacity;
        private VALVAFEN.ControlEx.TextBoxEx txtHeat;
        private System.Windows.Forms.Label lbBaseModuleInfo;
        private System.Windows.Forms.Label lblCoolCapacity;
        private VALVAFEN.ControlEx.TextBoxEx txtCool;
        private System.Windows.Forms.TabPage pageParameterslist;
        private System.Windows.Forms.Label lblnativesystem;
        private System.Windows.Forms.DataGridView dgvParams;
        private System.Windows.Forms.Label lbstaticpressure;
        private System.Windows.Forms.Label lblHydrostatic;
        private System.Windows.Forms.Button btnother;
        private System.Windows.Forms.Label lblunitlength;
        private System.Windows.Forms.Label lblcoolUnitCapacity;
        private System.Windows.Forms.Label lblheatUnitCapacity;
        private System.Windows.Forms.Label lblSystemcapabilities;
        private VALVAFEN.ControlEx.TextBoxEx txt_percent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblOdusType;
        private VALVAFEN.ControlEx.TextBoxEx txt_OdusModel;
        private System.Windows.Forms.Label lblSystemcapabilities1;
        private System.Windows.Forms.Label lbcaps;
        private VALVAFEN.ControlEx.TextBoxEx txtCalLoad_H;
        private System.Windows.Forms.Label lblUnitCapacity_H;
        private System.Windows.Forms.Label lblODUSeries;
        private System.Windows.Forms.ComboBox cbOurdoor;
        private VALVAFEN.ControlEx.TextBoxEx txtSystemSubMark;
        private VALVAFEN.ControlEx.TextBoxEx txtLocalMark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameCN;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
    }
}
