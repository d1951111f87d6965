/*
 * Each instance is one room row of the floor-heating form. The user picks a room type and enters a
 * heat load index and an area or count, and each edit is written into the shared child view model
 * and announced to the parent through CapacityChange. When the room type is M_ToiletRoomType, the
 * area field becomes an integer room count that is stored without unit conversion. Leaving the
 * heat load box checks the value against the min/max range for the parent unit's building type and
 * the chosen room type, and the result is stored on the parent form's mbDefaultCapCheckPass flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using GarsaLin.Common;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 模块名称：地热盘管计算室内参数录入
    /// 功能：　　地热盘管计算室内参数录入及与房间的联动
    /// </summary>
#pragma warning disable 0108
    public partial class ctrlFloorHeatRoom : UserControl
    {

        /// <summary>
        /// 生成按钮原値改变的委派
        /// </summary>
        /// <param name="e"></param>
        public delegate void CapacityChangeHandler(object e);
        /// <summary>
        /// 生成按钮原値改变事件
        /// </summary>
        public event CapacityChangeHandler CapacityChange;
        /// <summary>
        /// 生成按钮原値改变
        /// </summary>
        public void OnCapacityChange()
        {
            // Both TextChanged handlers raise this after every edit so that subscribers can
            // recompute. With no subscriber nothing happens.
            if (CapacityChange != null)
            {
                CapacityChange(this);
            }
        }


        //房间类型卫生间的Id
        public static int M_ToiletRoomType = 62;

        /// <summary>
        /// 删除房间控件的委派
        /// </summary>
        /// <param name="e"></param>
        public delegate void RoomCtrlDeleteHandler(object e);
        /// <summary>
        /// 删除房间控件事件
        /// </summary>
        public event RoomCtrlDeleteHandler RoomCtrlDelete;
        /// <summary>
        /// 删除房间控件
        /// </summary>
        public void OnRoomCtrlDelete()
        {
            // Only the delete button raises this. The control does not remove itself, so the
            // subscriber has to take it out of its container.
            if (RoomCtrlDelete != null)
            {
                RoomCtrlDelete(this);
            }
        }

        /// <summary>
        /// 界面设定windows资源字典
        /// </summary>
        public Dictionary<string, string> mdicCtrlTitle;

        /// <summary>
        /// 父节点对象
        /// </summary>
        private VALVAFEN.ACSystem.RadiantFloorHeatingUnit ViewParent = null;
        /// <summary>
        /// 子节点对象
        /// </summary>
        private VALVAFEN.ModelView.View_RadiantFloorHeatChild ViewChild = null;

        /// <summary>
        /// 房间类型
        /// </summary>
        private List<AlteVan.db5DataSet.RoomRow> mlstRoomTypeRow = null;

        /// <summary>
        /// 楼宇类型
        /// </summary>
        private List<AlteVan.db5DataSet.BuildingTypeRow> mlstBuildTypeRow = null;

        /// <summary>
        /// 房间类型值
        /// </summary>
        private int RoomType
        {
            get
            {
                // A missing selection reads as room type 0, so it never matches M_ToiletRoomType.
                if (cmbRoomType.SelectedValue == null)
                {
                    return 0;
                }
                else
                {
                    return Utiltity.ConvertInt(cmbRoomType.SelectedValue);
                }
            }
        }
        /// <summary>
        /// 父画面
        /// </summary>
        private FrmFloorHeatingNew mfrmParent = null;

        /// <summary>
        /// 构造函数默认不带参
        /// </summary>
        public ctrlFloorHeatRoom()
        {
            InitializeComponent();
        }

        public ctrlFloorHeatRoom(FrmFloorHeatingNew frmParent, VALVAFEN.ACSystem.RadiantFloorHeatingUnit _viewParent, VALVAFEN.ModelView.View_RadiantFloorHeatChild viewChild, List<AlteVan.db5DataSet.RoomRow> lstRoomTypeRow, List<AlteVan.db5DataSet.BuildingTypeRow> lstBuildTypeRow, bool bIsNew)
        {
            // Keeps the parent form, parent unit, child view model and lookup lists. ViewChild is
            // written on every edit, and ViewParent.BuildType drives the capacity table lookups.
            InitializeComponent();
            this.mfrmParent = frmParent;
            this.ViewParent = _viewParent;
            this.ViewChild = viewChild;
            this.mlstRoomTypeRow = lstRoomTypeRow;
            this.mlstBuildTypeRow = lstBuildTypeRow;
            this.SizeChanged += CtrlFloorHeatRoom_SizeChanged;

            this.txtAreaOrCount.TextChanged += TxtAreaOrCount_TextChanged;
            this.txtCapacityDefault.TextChanged += TxtCapacityDefault_TextChanged;
            this.btnDelete.Click += BtnDelete_Click;
            txtCapacityDefault.LostFocus += new System.EventHandler(this.TxtCapacityDefault_LostFocus);
            // The order is deliberate. For a new row the handler is attached before binding, so
            // the selection made by setting DataSource fills ViewChild.RoomType and the default
            // capacity. For an existing row it is attached after binding, so binding does not
            // overwrite stored values before SetCtrlValue loads them.
            if (bIsNew)
            {
                this.cmbRoomType.SelectedIndexChanged += CmbRoomType_SelectedIndexChanged;
                cmbBind();
            }
            else
            {
                cmbBind();
                this.cmbRoomType.SelectedIndexChanged += CmbRoomType_SelectedIndexChanged;
            }

        }

        /// <summary>
        /// 系统计算默认热负荷验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtCapacityDefault_LostFocus(object sender, EventArgs e)
        {
            // The typed text is parsed and passed through both unit helpers for WSquareUnit before
            // it is compared with the table's CapacityMin and CapacityMax.
            double dDefaultCap = ObjectExtensions.ToInputUnit2(ObjectExtensions.ToInputUnit(Utiltity.ConvertDouble(txtCapacityDefault.Text.Trim()), UnitCode.WSquareUnit, false, 2), UnitCode.WSquareUnit);
            // Zero or empty input is not range-checked here and counts as passing. ZeroCheck
            // reports zero values separately.
            if (dDefaultCap == 0)
            {
                mfrmParent.mbDefaultCapCheckPass = true;
                return;
            }

            if (cmbRoomType.SelectedValue != null)
            {
                var fh_CapacityTable = AlteVan.FloorHearLoadHelper.GetList();

                // Takes the first row that matches the parent unit's building type and the
                // selected room type. If no row matches, no range applies and the check passes.
                var fh_CapacityRow = fh_CapacityTable.Where(p => p.BuildingTypeID == ViewParent.BuildType
                        && p.RoomID == Utiltity.ConvertInt(cmbRoomType.SelectedValue)).FirstOrDefault();
                if (fh_CapacityRow != null)
                {
                    // The bounds are inclusive. For example, with min 60 and max 100, an input of
                    // 100 passes and 101 shows the message.
                    if (fh_CapacityRow.CapacityMin > dDefaultCap || fh_CapacityRow.CapacityMax < dDefaultCap)
                    {
                        string strMes = string.Format(Localization.GetShonMsg("33000"), ObjectExtensions.ToOutputUnit(fh_CapacityRow.CapacityMin, UnitCode.WSquareUnit, false).ToString(),
                            ObjectExtensions.ToOutputUnit(fh_CapacityRow.CapacityMax, UnitCode.WSquareUnit, false).ToString());
                        MessageBox.Show(strMes, Localization.GetShonMsg("2000"));
                        // Clearing the box raises TextChanged, so ViewChild.CapacityDefault and
                        // CapacityChange follow the cleared text. Focus then returns to the box
                        // for re-entry.
                        txtCapacityDefault.Text = "";
                        txtCapacityDefault.Focus();
                        // The parent form reads this flag to learn whether the last check on this
                        // row passed.
                        mfrmParent.mbDefaultCapCheckPass = false;
                        return;
                    }
                }
            }

            mfrmParent.mbDefaultCapCheckPass = true;
        }


        /// <summary>
        /// 数据绑定
        /// </summary>
        private void cmbBind()
        {
            // The display column follows the language setting. The value column is always RoomId,
            // which is what RoomType and ViewChild.RoomType read.
            string fieldDisplay = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh" ? "Type_Chinese" : "Type_English";
            cmbRoomType.DisplayMember = fieldDisplay;
            cmbRoomType.ValueMember = "RoomId";
            // The data source is assigned after the display and value members, so items show with
            // the right column from the start.
            cmbRoomType.DataSource = mlstRoomTypeRow;
        }

        /// <summary>
        /// 房间tag对应删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            OnRoomCtrlDelete();
        }

        /// <summary>
        /// 房间类型下拉列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbRoomType_SelectedIndexChanged(object sender, EventArgs e)
        {   
            // The room type is stored first. Then the default capacity is refreshed for the new
            // type, and then labels and input mode are switched for toilet versus area rooms.
            ViewChild.RoomType = cmbRoomType.SelectedValue == null ? 0 : Utiltity.ConvertInt(cmbRoomType.SelectedValue);
            RoomBuildTypeChange();
            SetToiletTitle();

        }

        /// <summary>
        /// 房间类型根据功能相关的楼宇类型改变时改变对应的默认热负荷指标
        /// </summary>
        public void RoomBuildTypeChange()
        {
            //房间类型未选择时不处理
            if (cmbRoomType.SelectedValue == null)
            {
                return;
            }
            // When the table has no row for this building and room type pair, 0 is written into
            // the box.
            double dDefaultCap = 0;
            var fh_CapacityRow = AlteVan.FloorHearLoadHelper.GetList()
                .Where(p => p.BuildingTypeID == ViewParent.BuildType
                 && p.RoomID == Utiltity.ConvertInt(cmbRoomType.SelectedValue)).FirstOrDefault();

            if (fh_CapacityRow != null)
            {
                dDefaultCap = Utiltity.ConvertDouble(fh_CapacityRow.Capacity);
            }
            // Setting the text raises TxtCapacityDefault_TextChanged while it is attached, which
            // copies the value into ViewChild and fires CapacityChange. This is also how a
            // building type change made elsewhere reaches the model.
            txtCapacityDefault.Text = ObjectExtensions.ToOutputUnit(dDefaultCap, UnitCode.WSquareUnit, false).ToString();
        }


        /// <summary>
        /// 热负荷指标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtCapacityDefault_TextChanged(object sender, EventArgs e)
        {
            // The displayed value is converted back to the internal unit, with precision argument
            // 2, before it is stored.
            ViewChild.CapacityDefault = ObjectExtensions.ToInputUnit(Utiltity.ConvertDouble(this.txtCapacityDefault.Text.Trim()), UnitCode.WSquareUnit, false, 2);

            OnCapacityChange();
        }


        /// <summary>
        /// 房间个数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtAreaOrCount_TextChanged(object sender, EventArgs e)
        {
            double _dTxtValue = Utiltity.ConvertDouble(this.txtAreaOrCount.Text.Trim());
            // A toilet count is stored as typed. Areas for other room types are converted from the
            // display area unit to the internal one.
            if (RoomType == M_ToiletRoomType)
            {
                ViewChild.AreaOrCount = _dTxtValue;
            }
            else
            {
                ViewChild.AreaOrCount = ObjectExtensions.ToInputUnit(_dTxtValue, UnitCode.AreaUnit, false, 2);
            }
            
            OnCapacityChange();
        }

        private void CtrlFloorHeatRoom_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 设定界面值
        /// </summary>
        /// <param name="viewChild"></param>
        public void SetCtrlValue(VALVAFEN.ModelView.View_RadiantFloorHeatChild viewChild)
        {
            try
            {
                // The handlers are detached so that loading stored values does not write back into
                // the model, fire CapacityChange, or replace the stored capacity with the table
                // default.
                this.txtAreaOrCount.TextChanged -= TxtAreaOrCount_TextChanged;
                this.txtCapacityDefault.TextChanged -= TxtCapacityDefault_TextChanged;
                this.cmbRoomType.SelectedIndexChanged -= CmbRoomType_SelectedIndexChanged;


                // The room type is selected first so that RoomType reflects the stored type before
                // the area text is formatted below.
                this.cmbRoomType.SelectedValue = viewChild.RoomType;

                if (RoomType == M_ToiletRoomType)
                {
                    this.txtAreaOrCount.Text = viewChild.AreaOrCount.ToString();
                }
                else
                {
                    this.txtAreaOrCount.Text = ObjectExtensions.ToOutputUnit(viewChild.AreaOrCount, UnitCode.AreaUnit, false).ToString();
                }
                this.txtCapacityDefault.Text = ObjectExtensions.ToOutputUnit(viewChild.CapacityDefault, UnitCode.WSquareUnit, false).ToString();

               
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. The finally block still reattaches the
                // handlers, so the row stays live.
                Logger.WriteSystemlog("SetCtrlValue 方法有异常：" + ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
            finally 
            {
                // Because each handler is removed once and added once, a control whose handlers
                // were already attached ends with exactly one subscription each.
                this.txtAreaOrCount.TextChanged += TxtAreaOrCount_TextChanged;
                this.txtCapacityDefault.TextChanged += TxtCapacityDefault_TextChanged;
                this.cmbRoomType.SelectedIndexChanged += CmbRoomType_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// 根据资源文件设定控件文字
        /// </summary>
        /// <param name="ctrlParent"></param>
        public void SetChildCtrlTitle(Control ctrlParent)
        {
            // Walks the child controls recursively and sets each Text from mdicCtrlTitle by
            // control Name. mdicCtrlTitle must be assigned before this method is called.
            foreach (Control ctrlChild in ctrlParent.Controls)
            {
                string text = "";
                if (mdicCtrlTitle.TryGetValue(ctrlChild.Name, out text))
                {
                    ctrlChild.Text = text;
                }
                // For toilet rooms the area label is replaced with the "lblRoomCount" title after
                // its normal title has been applied.
                if (ctrlChild.Name=="lblAreaOrCount" && RoomType == M_ToiletRoomType)
                {
                    if (mdicCtrlTitle.TryGetValue("lblRoomCount", out text))
                    {
                        ctrlChild.Text = text;
                    }
                }
                if (ctrlChild.HasChildren)
                {
                    SetChildCtrlTitle(ctrlChild);
                }
            }
            // The unit labels are set after the walk, so the current unit symbols replace any
            // dictionary text for those labels.
            lblDefaultCapacityUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.WSquareUnit);
            lblAreaUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.AreaUnit);
            lblAreaUnit.Visible = !(RoomType == M_ToiletRoomType);
            // A toilet count accepts integers only. Areas accept decimal digits.
            txtAreaOrCount.Type = RoomType == M_ToiletRoomType ? VALVAFEN.ControlEx.AllowType.Int : VALVAFEN.ControlEx.AllowType.Digit;
        }

        /// <summary>
        /// Repeats the toilet-dependent part of SetChildCtrlTitle after each room type change. It
        /// does nothing until the title dictionary has been assigned.
        /// </summary>
        private void SetToiletTitle()
        {
            if (mdicCtrlTitle == null)
            {
                return;
            }
            string text = "";
            if (RoomType == M_ToiletRoomType)
            {
                if (mdicCtrlTitle.TryGetValue("lblRoomCount", out text))
                {
                    lblAreaOrCount.Text = text;
                }
            }
            else
            {
                if (mdicCtrlTitle.TryGetValue("lblAreaOrCount", out text))
                {
                    lblAreaOrCount.Text = text;
                }
            }
            txtAreaOrCount.Type = RoomType == M_ToiletRoomType ? VALVAFEN.ControlEx.AllowType.Int : VALVAFEN.ControlEx.AllowType.Digit;
            lblAreaUnit.Visible = !(RoomType == M_ToiletRoomType);
        }

        /// <summary>
        /// 0验证
        /// </summary>
        /// <param name="strArea"></param>
        /// <param name="strCap"></param>
        public void ZeroCheck(ref string strArea, ref string strCap)
        {
            // Results come back through the ref strings, and an empty string means the value is
            // valid. For example, an area of "0" or a negative value yields the area label text
            // followed by the message.
            string hitMsg = Localization.GetShonMsg("33006");//不能输入为0的值
            double parea = Utiltity.ConvertDouble(txtAreaOrCount.Text.Trim());
            double pCap = Utiltity.ConvertDouble(txtCapacityDefault.Text.Trim());
            strArea = parea <= 0 ? lblAreaOrCount.Text.Trim() + hitMsg : "";
            strCap = pCap <= 0 ? lblCapacityDefault.Text.Trim() + hitMsg : "";
        }

        protected override void Dispose(bool disposing)
        {
            // Only designer-owned components are disposed here. Subscriptions to this control's
            // events are left to their owners.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
