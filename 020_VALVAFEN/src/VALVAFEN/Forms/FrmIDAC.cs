/*
 * Holds the state and startup logic of the indoor-unit selection window for one room on a floor.
 * The constructors store the floor and the original room, and build a separate working copy of the
 * room so that edits in the window do not touch the original. Two of them also pick the indoor
 * unit to show, either by its ID or by a clicked point, and take a snapshot of that unit's size,
 * fan direction and corner. Check chains the validation steps and stops at the first failure.
 * NotHasSame tests a list of unit views for repeated custom system names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;

using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.UIUtil;
using VALVAFEN.ControlEx;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using AlteVan.db5DataSetTableAdapters;
using GarsaLin.Common;
using VALVAFEN.ACSystem;


namespace VALVAFEN.Forms
{
    /// <summary>
    /// 内机选型界面
    /// </summary>
    public partial class FrmIDAC : MyForm
    {
        #region 成员变量
        /// <summary>
        /// The room passed in by the caller. The constructors keep the reference as is and never
        /// modify it.
        /// </summary>
        VALVAFEN.Room.RoomUnit CurrChooseRoom = null;
        /// <summary>
        /// The working copy of the room that the window edits. It is a Clone in the first
        /// constructor and an XML round-trip copy in the other two.
        /// </summary>
        VALVAFEN.Room.RoomUnit View_CurrChooseRoom = null; //改变量名是为了少改代码
        /// <summary>
        /// The unit view being edited. It is taken from the working copy's ListViewIDUS. The first
        /// constructor never sets it, so it stays null there.
        /// </summary>
        VALVAFEN.ModelView.View_IDUS view_IDUS = null;

        VALVAFEN.Room.Floor CurrentFloor=null;
        /// <summary>
        /// The group passed to the two unit constructors, stored unchanged.
        /// </summary>
        IxdaRa.Resolution g_group = null;
        /// <summary>
        /// The fan direction of the selected unit when the window opened, read from the working
        /// copy before any edit.
        /// </summary>
        VALVAFEN.Room.DirectionEnum fanDirection = DirectionEnum.H; // 记录原始共晶风的方向        
        /// <summary>
        /// The WidthX of the selected unit when the window opened.
        /// </summary>
        int oldWidthX = 0; // 记录原始共晶的宽度
        /// <summary>
        /// The LengthY of the selected unit when the window opened.
        /// </summary>
        int oldLengthY = 0; // 记录原始宽度的长度        

        private System.Windows.Forms.ComboBox cboIDACModel;
        private TextBoxEx txtFallHeight;
        private TextBoxEx txtCurveNum;
        private TextBoxEx txtBranchLength;
        private TextBoxEx txtLocalMark;
        private TextBoxEx txtHeat;
        private TextBoxEx txtCalBurthen;
        private TextBoxEx txtSystemMark;
        private TextBoxEx txtCool;
        private TextBoxEx txtChooseModel;
        private TextBoxEx txtRoomOrBurthen;
        private System.Windows.Forms.Label lblOdusDuwnUp;
        private System.Windows.Forms.Label lblDrops;
        private System.Windows.Forms.Label lblFallHeight;
        private System.Windows.Forms.Label lbl_txtBranchLength;
        private System.Windows.Forms.Label lblBend;
        private System.Windows.Forms.Label lblBranchLength;
        private System.Windows.Forms.Label lblSystem;
        private System.Windows.Forms.Label lbl_Unit;
        private System.Windows.Forms.Label lblHeat;
        private System.Windows.Forms.Label lblHeating;
        private System.Windows.Forms.Label lblSelectType;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.Label lblselectedRoom;
        private System.Windows.Forms.Label lblCool;
        private System.Windows.Forms.Label lblIdusType;
        private System.Windows.Forms.Label lblRefrigeration;
        private System.Windows.Forms.Label lblDisRoomOrLoad;
        private System.Windows.Forms.RadioButton rbLoad;
        private System.Windows.Forms.RadioButton rbRoom;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnRecommand;
        private System.Windows.Forms.Label lblroomname;
        private System.Windows.Forms.Label lblIdusqty;
        private System.Windows.Forms.Label lblRoomType;
        private System.Windows.Forms.Label lblSelectIdus;
        private TextBoxEx txtUnitCount;
        private System.Windows.Forms.ComboBox cmbAC;
        private TextBoxEx txtRoomName;
        private System.Windows.Forms.GroupBox gbRoom;
        private System.Windows.Forms.ComboBox cmbRoomType;
        private System.Windows.Forms.GroupBox gbIdusList;
        private System.Windows.Forms.Button btn_OtherModel;
        private TextBoxEx txt_StaticPressure;
        private System.Windows.Forms.Label lblHydrostatic;
        private System.Windows.Forms.Label lbl_StaticPressure;
        private System.Windows.Forms.GroupBox gbHeat;
        private System.Windows.Forms.GroupBox gbInRoom;
        private System.Windows.Forms.Label lblInDry;
        private System.Windows.Forms.Label lbl_InDBT_Heat;
        private System.Windows.Forms.GroupBox gbCool;
        private System.Windows.Forms.GroupBox gbcoolInRoom;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblmoisture;
        private System.Windows.Forms.Label lblWetIn;
        private System.Windows.Forms.Label lbl_InWBT_Cool;
        private System.Windows.Forms.Label lbl_InDBT_Cool;
        private System.Windows.Forms.Label lblDryIn;
        private TextBoxEx txt_RCR;
        private TextBoxEx txt_Remote;
        private TextBoxEx txt_Telecontroller;
        private System.Windows.Forms.ComboBox cmb_RCR;
        private System.Windows.Forms.ComboBox cmb_Remote;
        private System.Windows.Forms.Label kryptonLabel24;
        private System.Windows.Forms.Label kryptonLabel10;
        private System.Windows.Forms.ComboBox cmb_Telecontroller;
        private System.Windows.Forms.Label kryptonLabel4;
        private System.Windows.Forms.Label lblRemoteControl;
        private System.Windows.Forms.Label lblRoomOrBurthen;
        private System.Windows.Forms.GroupBox gbRoomCal;
        private System.Windows.Forms.RichTextBox rtxt_Message;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage PageIdus;
        private System.Windows.Forms.TabPage PageRoom;
        private System.Windows.Forms.TabPage PageControler;
        private System.Windows.Forms.TabPage PageParameter;
        private DataGridViewEx dgvParams;
        private System.Windows.Forms.ComboBox cmb_IdusSerial;
        private System.Windows.Forms.Label lblIdusSer;
        private System.Windows.Forms.Label lblHeatAll;
        private System.Windows.Forms.Label lblCoolAll;
        private TextBoxEx txt_TotalRatedHeat;
        private TextBoxEx txt_TotalRatedCool;
        private System.Windows.Forms.Label lbl_TotalRatedHeatUnit;
        private System.Windows.Forms.Label lbl_TotalRatedCoolUnit;
        private System.Windows.Forms.Label lbl_UnitH;
        private System.Windows.Forms.Label lbl_NameH;
        private TextBoxEx txtCalBurthenH;
        private TextBoxEx txtRoomOrBurthenH;
        private System.Windows.Forms.Label lblDisRoomOrLoadH;
        private System.Windows.Forms.Label lblRoomOrBurthenH;
        private System.Windows.Forms.Label lblSelectFloor;
        private TextBoxEx txtFloorNumber;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ComboBox cmb_RCR3;
        private TextBoxEx txt_RCR3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmb_RCR2;
        private TextBoxEx txt_RCR2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmb_RCR1;
        private TextBoxEx txt_RCR1;
        private System.Windows.Forms.Label label7;
        private TextBoxEx txt_Remote1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_Remote1;
        private System.Windows.Forms.ComboBox cmb_Telecontroller1;
        private System.Windows.Forms.Label label1;
        private TextBoxEx txt_Telecontroller1;
        private System.Windows.Forms.Label lblLightBoard;
        private System.Windows.Forms.Label lblWRemoteControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameCN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.CheckBox ckbRoomLimitRecommend;
        private NumericUpDownEx txtInRelativeHumidity;
        private NumericUpDownEx txtInDBT_Heat;
        private NumericUpDownEx txtInWBT_Cool;
        private NumericUpDownEx txtInDBT_Cool;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox RoomcheckBox;
        private System.Windows.Forms.PictureBox pic_XK;
        private System.Windows.Forms.PictureBox pic_YK;
        private System.Windows.Forms.PictureBox pic_XK2;
        private System.Windows.Forms.PictureBox pic_YK2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pressure item rows. No code here assigns them, so they stay null.
        /// </summary>
        List<AlteVan.db5DataSet.IdusPressureItemRow> _IdusPressureItemData = null;
        /// <summary>
        /// Set to true only by the room-only constructor. The constructors that pick a unit leave
        /// it false.
        /// </summary>
        bool tfRoomOnly = false;

        /// <summary>
        /// Room-only entry. It takes a Clone of the room as the working copy and selects no unit,
        /// so view_IDUS stays null. Any exception is logged and swallowed, which can leave the form
        /// partly set up.
        /// </summary>
        public FrmIDAC(VALVAFEN.Room.Floor floor, VALVAFEN.Room.RoomUnit room)
        {
            try
            {
                this.InitializeComponent();

                this.RoomcheckBox.Text = Localization.GetShonMsg("21076");
                this.RoomcheckBox.Checked = true;

                CurrChooseRoom = room;
                // The cast assumes that Clone returns a RoomUnit. An invalid cast throws, and the
                // catch below logs it.
                View_CurrChooseRoom = (VALVAFEN.Room.RoomUnit)room.Clone();

                CurrentFloor = floor;

                // Marks this instance as opened for the room only, with no particular unit.
                tfRoomOnly = true;

                OnRefreshedLanguage += FrmIDAC_OnRefreshedLanguage;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmIDAC,初始化内机界面信息时出现问题,FrmIDAC()." + ex.ToString());
            }
        }

        /// <summary>
        /// Separate from SelectModel. The constructors shown here set neither of these fields.
        /// </summary>
        bool tfSetModel = false;
        string SelectModel = string.Empty;
        /// <summary>
        /// Filled from the original room's IDACUnitList before the copy is made, so it lists the
        /// unit IDs that existed when the window opened.
        /// </summary>
        List<Guid> lstGUIDOfIdus = new List<Guid>(); // 保存当前机型中的内机ID列表，为了后面判断，这些内机的安装形式与机型是否可变
        // 起始角
        int corner = 0;        

        private bool tfLoadingData = false;
        private List<IxdaRa.Resolution> acGroupListTemp = null;
        /// <summary>
        /// Opens the window on a known unit. The unit is matched by UnitId inside the working copy,
        /// not by reference, because the copy holds new objects.
        /// </summary>
        public FrmIDAC(VALVAFEN.Room.Floor floor, VALVAFEN.Room.RoomUnit _Room, VALVAFEN.ACSystem.IDACUnit _IdacUnit, IxdaRa.Resolution group, VALVAFEN.Project.ProjectInfo project)
        {
            try
            {
                this.InitializeComponent();

                this.RoomcheckBox.Text = Localization.GetShonMsg("21076");
                this.RoomcheckBox.Checked = true;

                this.dgvParams.AutoGenerateColumns = false;

                // The project is only used when no current project is set yet. An existing
                // CurProjectInfo is kept.
                if (View_Common.CurProjectInfo == null)
                { View_Common.CurProjectInfo = project; }

                // Maps the floor's mode to the display flags. CoolAndHeat sets both flags. Any
                // value outside the three modes leaves both flags false.
                if (floor.HeatingCool == (int)(RoomCoolHeatTypeEnum.OnlyCool))
                { tfShowCool = true; }
                else if (floor.HeatingCool == (int)(RoomCoolHeatTypeEnum.OnlyHeat))
                { tfShowHeat = true; }
                else if (floor.HeatingCool == (int)(RoomCoolHeatTypeEnum.CoolAndHeat))
                { tfShowCool = true; tfShowHeat = true; }
            

                CurrentFloor = floor;
                CurrChooseRoom = _Room;

                foreach (IDACUnit idu in _Room.IDACUnitList)
                { lstGUIDOfIdus.Add(idu.UnitId); }

                

                //复制房间组，因为修改内机时可以修改内机的参数，所以需要复制。
                String Xl = SerializerHelper<VALVAFEN.Room.RoomUnit>.XmlSerialize(_Room);
              // Serialising and deserialising gives a deep copy. Edits to view_IDUS or its unit
              // therefore stay in View_CurrChooseRoom until some other code writes them back to
              // CurrChooseRoom.
              View_CurrChooseRoom = SerializerHelper<VALVAFEN.Room.RoomUnit>.XmlDeserializeStr(Xl);
                g_group = group;

                //选择的内机
                VALVAFEN.ModelView.View_IDUS view_idus = null;
                foreach (var v_idus in View_CurrChooseRoom.ListViewIDUS)
                {
                    // Compares IDs because _IdacUnit belongs to the original room and cannot be
                    // equal by reference to any object in the copy.
                    if (v_idus.IN_Unit.UnitId == _IdacUnit.UnitId)
                    {
                        view_idus = v_idus;
                        break;
                    }
                }
                // If no unit matches, the first view in the copy is used. If the copy has no
                // views, the constructor returns here, before the unit snapshot is taken and
                // before the language handler is attached.
                if (view_idus == null)
                {
                    if (View_CurrChooseRoom.ListViewIDUS.Count > 0)
                    { view_idus = View_CurrChooseRoom.ListViewIDUS[0]; }
                    else
                    { return; }
                }
                this.view_IDUS = view_idus;

                // Points the view's IN_Unit at the instance inside the copy's IDACUnitList. After
                // this, changes made through the view also show up in the list. If no ID matches,
                // the view keeps its own deserialised object.
                foreach (var idu in View_CurrChooseRoom.IDACUnitList)
                {
                    if (view_IDUS.IN_Unit.UnitId == idu.UnitId)
                    {
                        view_IDUS.IN_Unit = idu;
                        break;
                    } 
                }

                IDACUnit curr_IdacUnit = view_IDUS.IN_Unit;

                // The local subserial value is read but not used afterwards.
                string subserial = curr_IdacUnit.SubSerial;
                // These four values are read from the working copy right after it is created, so
                // they equal the unit's values when the window opened.
                oldWidthX = curr_IdacUnit.WidthX;
                oldLengthY = curr_IdacUnit.LengthY;
                fanDirection = curr_IdacUnit.fanDirection;
                corner = curr_IdacUnit.Corner; 

                OnRefreshedLanguage += FrmIDAC_OnRefreshedLanguage;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmIDAC,初始化内机界面信息时出现问题,FrmIDAC()." + ex.ToString());
            }
        }

        /// <summary>
        /// Opens the window on the unit found at point p. It runs the same copy, fallback and
        /// re-linking steps as the ID-based constructor. It also wires the hover tooltip for the
        /// cooling text box.
        /// </summary>
        public FrmIDAC(VALVAFEN.Room.Floor floor, VALVAFEN.Room.RoomUnit _Room,System.Drawing.Point p,IxdaRa.Resolution group, VALVAFEN.Project.ProjectInfo project)
        {
            try
            {
                this.InitializeComponent();

                // Unlike the other two constructors, this one does not check the box here. It
                // becomes checked only when the unit at the point has IsRoomcheck set. Otherwise
                // it keeps its designer value.
                this.RoomcheckBox.Text = Localization.GetShonMsg("21076");

                this.dgvParams.AutoGenerateColumns = false;                               

                if (View_Common.CurProjectInfo == null)
                { View_Common.CurProjectInfo = project; }

                if (floor.HeatingCool == (int)(RoomCoolHeatTypeEnum.OnlyCool))
                { tfShowCool = true; }
                else if (floor.HeatingCool == (int)(RoomCoolHeatTypeEnum.OnlyHeat))
                { tfShowHeat = true; }
                else if (floor.HeatingCool == (int)(RoomCoolHeatTypeEnum.CoolAndHeat))
                { tfShowCool = true; tfShowHeat = true; }
                
                CurrentFloor = floor;
                CurrChooseRoom = _Room;
                
                foreach (IDACUnit idu in _Room.IDACUnitList)
                { lstGUIDOfIdus.Add(idu.UnitId); }

                

                //复制房间组，因为修改内机时可以修改内机的参数，所以需要复制。
                String Xl = SerializerHelper<VALVAFEN.Room.RoomUnit>.XmlSerialize(_Room);
                View_CurrChooseRoom = SerializerHelper<VALVAFEN.Room.RoomUnit>.XmlDeserializeStr(Xl);

                g_group = group;

                //选择的内机
                VALVAFEN.ModelView.View_IDUS view_idus = null;
                foreach (var v_idus in View_CurrChooseRoom.ListViewIDUS)
                {
                    // Takes the first view whose unit reports a hit for the point. When units
                    // overlap, list order decides which one is picked.
                    if (v_idus.IN_Unit.IsChoose(p.X, p.Y))
                    {
                        if (v_idus.IsRoomcheck)
                        {
                            this.RoomcheckBox.Checked = true;
                        }
                        view_idus = v_idus;
                        break;
                    }
                }
                if (view_idus == null)
                {
                    // As in the ID constructor, an empty list returns early, and the tooltip and
                    // language handlers are then never attached.
                    if (View_CurrChooseRoom.ListViewIDUS.Count > 0)
                    { view_idus = View_CurrChooseRoom.ListViewIDUS[0]; }
                    else
                    { return; }
                }
                this.view_IDUS = view_idus;

                foreach (var idu in View_CurrChooseRoom.IDACUnitList)
                {
                    if (view_IDUS.IN_Unit.UnitId == idu.UnitId)
                    {
                        view_IDUS.IN_Unit = idu;
                        break;
                    } 
                }

                IDACUnit curr_IdacUnit = view_IDUS.IN_Unit;

                string subserial = curr_IdacUnit.SubSerial;
                oldWidthX = curr_IdacUnit.WidthX;
                oldLengthY = curr_IdacUnit.LengthY;
                fanDirection = curr_IdacUnit.fanDirection;
                corner = curr_IdacUnit.Corner; 

                // The tooltip is driven by hovering over the whole page, because the handler
                // itself tests whether the pointer lies over txtCool.
                PageIdus.MouseHover += txtCool_MouseEnter;
                PageIdus.MouseLeave += txtCool_LeavaEnter;
                OnRefreshedLanguage += FrmIDAC_OnRefreshedLanguage;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("FrmIDAC,初始化内机界面信息时出现问题,FrmIDAC()." + ex.ToString());
            }
        }

        /// <summary>
        /// Converts the screen-space mouse position into PageIdus client coordinates and tests it
        /// against txtCool's bounds, edges included. On a hit it shows the box's full text just to
        /// the right of the box. Example: a box at (100,50) that is 80 wide puts the tip at
        /// (180,50).
        /// </summary>
        private void txtCool_MouseEnter(object sender, EventArgs e)
        {
            Point mousePoint = this.PageIdus.PointToClient(Control.MousePosition);
            if (mousePoint.X >= this.txtCool.Location.X && mousePoint.X <= this.txtCool.Location.X + this.txtCool.Width && mousePoint.Y >= this.txtCool.Location.Y && mousePoint.Y <= this.txtCool.Location.Y + this.txtCool.Height)
            {
                this.toolTip1.Show(this.txtCool.Text, this.PageIdus, this.txtCool.Location.X + this.txtCool.Width, this.txtCool.Location.Y);
                this.toolTip1.UseFading = true;
                // These delays are set on the tooltip after Show has already been called.
                this.toolTip1.InitialDelay = 10;
                this.toolTip1.AutomaticDelay = 10;
            }
        }

        /// <summary>
        /// Hides any tooltip shown on PageIdus when the pointer leaves the page, whether or not it
        /// was shown for txtCool.
        /// </summary>
        private void txtCool_LeavaEnter(object sender, EventArgs e)
        {
            this.toolTip1.Hide(PageIdus);
        }
       

        /// <summary>
        /// Relabels the cooling caption from the language table. CurrentFloor must not be null
        /// here, because it is read first. When the key is present, the label takes that text
        /// whatever CoolCalType is, since the second block runs without the type test.
        /// </summary>
        private void FrmIDAC_OnRefreshedLanguage(object sender, RefreshedLanguageArgs e)
        {
            if (CurrentFloor.CoolCalType == (int)(CoolCalTypeEnum.GuicdongPower))
            {
                if (e.DicCtrlText.ContainsKey("lblRefrigeration_ShowHeat"))
                {
                    lblRefrigeration.Text = e.DicCtrlText["lblRefrigeration_ShowHeat"];
                } 
            }

            if (e.DicCtrlText.ContainsKey("lblRefrigeration_ShowHeat"))
            {
                lblRefrigeration.Text = e.DicCtrlText["lblRefrigeration_ShowHeat"];
            } 
        }

        bool tfShowCool = false;
        bool tfShowHeat = false;

        List<AlteVan.db5DataSet.IdusPressureRow> IdusPressureData = null;
        AlteVan.db5DataSet.IdusRecommendDataTable dtIdusRecommend = null;

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <returns></returns>
        private bool Check()
        {
            // Runs the temperature check, then the piping length check, then the controller check.
            // The first one that fails ends the chain, so later checks do not run.
            if (!CheckTemperature())
            {
                return false;
            }

            if (!this.ValidPipingLength())
            {
                return false;
            }

            if (!this.CheckIdacController())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查远控器，遥控器和额外遥控器的输入个数必须小于等于2
        /// </summary>
        /// <returns></returns>
        private bool CheckIdacController()
        {
            // Adds the main and extra wired-controller and remote counts into one total. For
            // example, 1 + 1 + 0 + 0 = 2 passes, while 1 + 1 + 1 + 0 = 3 fails. On failure the
            // message is shown in a box and the method returns false.
            StringBuilder sb = new StringBuilder();
            int tController = Utiltity.ConvertInt(this.txt_Telecontroller.Text.Trim());//--远控器
            int tRemote = Utiltity.ConvertInt(this.txt_Remote.Text.Trim());//--遥控器         
            int eController = Utiltity.ConvertInt(this.txt_Telecontroller1.Text.Trim());//--额外的远控器
            int eRemote = Utiltity.ConvertInt(this.txt_Remote1.Text.Trim());//--额外的遥控器
            int iCount = tController + tRemote + eController + eRemote;
            if (iCount > 2)
            {
                sb.Append(Localization.GetShonMsg("21064"));
            }

            // The builder is only filled by the single limit test, so a non-empty string means the
            // total was above 2.
            if (sb.ToString() != string.Empty)
            {
                MessageBox.Show(sb.ToString());
                return false;
            }

            return true;
        }


        

        /// <summary>
        /// Holds numeric copies of the static pressure, branch length, bend count and fall height.
        /// The code shown here never assigns them, so they start at zero.
        /// </summary>
        double dStaticPressure = 0D;
        double dBranchLength = 0D;

        int iCurveNum = 0;
        double dFallHeight=0;

        /// <summary>
        /// 判断一个表里是否有重复值
        /// </summary>
        /// <param name="v"></param>
        /// <returns>true 没有相同的 false有相同的</returns>
        private bool NotHasSame(List<VALVAFEN.ModelView.View_IDUS> v)
        {
            // Compares every pair once, giving O(n²) work. It returns false at the first pair
            // whose strSystemDIYName values are equal. Two null names also count as equal. An
            // empty or one-item list returns true.
            for (int i = 0; i < v.Count; i++)
            {
                for (int j = i + 1; j < v.Count; j++)
                {
                    if (v[j].strSystemDIYName == v[i].strSystemDIYName)
                    {
                        return false;
                    }
                }
            }
            // Reached only when no two views share a name.
            return true;
        }
    #endregion
    }

}
