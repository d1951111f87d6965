/*
 * Drives indoor-unit selection for the room chosen on the form. Event handlers read inputs into
 * view_IDUS and View_CurrChooseRoom, recompute loads through FloorCalculator, and redraw the
 * capacity, load and air-volume text boxes. btnRecommand_Click validates the inputs, calls
 * View_Common.AutoRecommandIDUS, then refreshes totals, loads and controllers. Series choices are
 * checked against a recommendation table cached in dtIdusRecommend, which is loaded the first time
 * it is needed. The tfShowCool and tfShowHeat flags decide which cooling and heating figures
 * appear, IsNewWind of 1 switches figures to air volume, and handlers that test tfLoadingData do
 * nothing while the form is filling its controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AlteVan;
using IxdaRa;
using GarsaLin.Common;
using GarsaLin.UIUtil;
using VALVAFEN.Room;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.UIUtil;

using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;
using static VALVAFEN.Common.LocalSetting;
using idusRow = AlteVan.db5DataSet.idusRow;
using RoomRow = AlteVan.db5DataSet.RoomRow;

namespace VALVAFEN.Forms
{
    public partial class FrmIDAC : MyForm
    {
        /// <summary>
        /// 计算所选室内机额定冷量和热量的总和
        /// </summary>
        private void ShowRatedCoolHeatValue()
        {
            // Both totals start at zero, so a room whose views have no selected model shows 0.00
            // in both boxes.
            double total_rated_cool = 0;
            double total_rated_heat = 0;

            // Sums over every view in the room, not just view_IDUS. A view whose selected model is
            // null adds nothing. Example: models with CoolCap 2.8 and 3.6 give 6.4 before unit
            // conversion, which is shown as 6.40.
            foreach (View_IDUS view_idus in View_CurrChooseRoom.ListViewIDUS)
            {
                var m = view_idus.GetSelectModelItem();
                if (m != null)
                {
                    total_rated_cool += m.CoolCap;
                    total_rated_heat += m.HeatCap;
                }
            }
            // Values are summed in stored units, converted once at the end, and formatted with two
            // decimals.
            txt_TotalRatedCool.Text = (total_rated_cool).ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
            txt_TotalRatedHeat.Text = ( total_rated_heat).ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
        }
        /// <summary>
        /// 重置取风或负荷用于显示
        /// </summary>
        private void ReSetWindOrLoad()
        {
            // Room result values are recalculated first, so the boxes below show figures derived
            // from the latest inputs rather than earlier ones.
            FloorCalculator.CalculatorRoomResultValue(View_CurrChooseRoom);
            // IsNewWind of 1 puts an air volume in the WindVol unit in the first box. Any other
            // value shows cooling and heating loads in the capacity unit.
            if (view_IDUS.IsNewWind == 1)
            {
                txtRoomOrBurthen.Text = view_IDUS.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString();
            }
            else
            {
                // Each box is written only when its mode is shown, so a box for a hidden mode
                // keeps whatever text it already had.
                if (tfShowCool)
                {
                    txtRoomOrBurthen.Text = view_IDUS.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                }
                if (tfShowHeat)
                {
                    txtRoomOrBurthenH.Text = view_IDUS.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                }
            }
        }
        void BinddingOther(List<idusRow> list)
        {
        }

        /// <summary>
        /// Fills the model combo box with at most one row, the model currently selected in
        /// view_IDUS. When there is none, it blanks the model, cool and heat boxes.
        /// </summary>
        void BinddingModel()
        {
            List<idusRow> list = new List<idusRow>();
            idusRow item = view_IDUS.GetSelectModelItem();
            if (item != null)
            {
                list.Add(item);
            }
            if (list.Count == 0)
            {
                txtChooseModel.Text = "";
                txtCool.Text = "";
                txtHeat.Text = "";
            }
            // DisplayMember and ValueMember are set before DataSource, so binding uses the
            // customer name as text and ID as value from the start.
            cboIDACModel.DisplayMember = "NameCustomer";
            cboIDACModel.ValueMember = "ID";
            cboIDACModel.DataSource = list;
            // Marks the combo box as bound to the current model. txtCalBurthen_TextChanged sets
            // this back to false when the load input is edited.
            tfSetModel = true;
        }

        /// <summary>
        /// Shows a single given object in the model combo box. When the object is null, it empties
        /// the combo box and the related text boxes instead.
        /// </summary>
        void SetOtherSelected(object item)
        {
            if (item != null)
            {
                try
                {
                    List<object> _models = new List<object>(1);
                    _models.Add(item);
                    cboIDACModel.DisplayMember = "NameCustomer";
                    cboIDACModel.ValueMember = "ID";
                    // WinForms does not allow Items.Clear while a DataSource is attached. The
                    // source is therefore detached first, and the new one-item list is attached
                    // last.
                    cboIDACModel.DataSource = null;
                    cboIDACModel.Items.Clear();
                    cboIDACModel.DataSource = _models;

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                // The source is detached before Items.Clear for the same WinForms rule. The
                // capacity and model boxes are then blanked to match the empty combo box.
                cboIDACModel.DataSource = null;
                cboIDACModel.Items.Clear();
                txtCool.Text = "";
                txtHeat.Text = "";
                txtChooseModel.Text = "";
            }
            
        }

        /// <summary>
        /// Loads the attribute table for the given model into the parameter grid. The first
        /// argument to GetACAttibute is 2 when view_IDUS has IsNewWind 2, and 0 otherwise,
        /// including when view_IDUS is null.
        /// </summary>
        public void BindACAttibute(idusRow item)
        {
            DataTable table = null;
            if (view_IDUS != null && view_IDUS.IsNewWind == 2)
            {
                table = View_Common.GetACAttibute(2, item, View_Common.CurrentFloor);
            }
            else
            {
                table = View_Common.GetACAttibute(0, item, View_Common.CurrentFloor);
            }
            dgvParams.DataSource = table;
        }

        private void cboIDACModel_SelectedValueChanged(object sender, EventArgs e)
        {
            // Selections that are not idusRow, including a null selection while the list is being
            // rebound, are ignored.
            idusRow _temp = cboIDACModel.SelectedItem as idusRow;
            if (_temp == null) return;
            if (tfShowCool)
            {
                // With cooling shown, the box reads model capacity, ActualBurthen and
                // ActualBurthenSH joined by slashes, e.g. 5.60/4.20/3.10. With cooling hidden,
                // only the capacity and a dash appear, e.g. 5.60/-.
                string contents = _temp.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("f2") + "/" + view_IDUS.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit).ToString("f2");
                contents += "/" + view_IDUS.ActualBurthenSH.ToOutputUnit(UnitCode.CapacityUnit).ToString("f2");
                txtCool.Text = contents;
             } 
            else
            {
                txtCool.Text = _temp.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("f2") + "/-";
            }
            
            if (tfShowHeat)
            {                
                // Heating follows the same pattern with two fields, e.g. 6.30/5.00, or 6.30/- when
                // heating is hidden.
                txtHeat.Text = _temp.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("f2")  + "/" + view_IDUS.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("f2");
            }
            else
            {
                txtHeat.Text = _temp.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("f2") + "/-";
            }
            // When Name is "-", NameCN is used as the model name. DisPlayNewWind applies the same
            // fallback when it matches names.
            if (_temp.Name.Equals("-"))
            {
                this.SelectModel = _temp.NameCN;
            }
            else
            {
                this.SelectModel = _temp.Name;
            }
            txtChooseModel.Text = _temp.NameCustomer;
        }

        /// <summary>
        /// Returns true when the quantity the recommendation needs is zero: the air volume when
        /// IsNewWind is 1, otherwise any shown load. With both cooling and heating shown, either
        /// load being zero is enough. With neither shown, the result is false.
        /// </summary>
        bool tfSelectZero()
        {
            bool _isZero = false;
            #region 新风机取风量不能为零
            if (view_IDUS.IsNewWind == 1)
            {
                if (view_IDUS.ResultBruthenWind == 0)
                {
                    _isZero = true;
                }
            }
            else
            {

                #region 室内机负荷不能为0
                if (tfShowCool)
                {
                    if (view_IDUS.ResultBurthenC == 0)
                    {
                        _isZero = true;
                    }

                    if (tfShowHeat)
                    {
                        if (view_IDUS.ResultBurthenH == 0)
                        {
                            _isZero = true;
                        }
                    }
                }
                else
                {
                    if (tfShowHeat)
                    {
                        if (view_IDUS.ResultBurthenH == 0)
                        {
                            _isZero = true;
                        }
                    }                    
                }
                #endregion
            }
            return _isZero;
            #endregion 风量不能为0
        }
        /// <summary>
        /// 推荐室内机
        /// </summary>
        private void btnRecommand_Click(object sender, EventArgs e)
        {   
            // The message box is cleared first, so it holds only output from this run.
            rtxt_Message.Clear();
            // ViewODUSList is indexed at 0, so when it is not null it must hold at least one
            // element. ODACUnitList is also read at index 0 on this path.
            if (CurrentFloor.ViewODUSList !=null)
            {
                if (CurrentFloor.ViewODUSList[0].SelectedModelItem != null)
                {
                    // Error 22039 is removed before it may be re-added below, so repeated clicks
                    // do not stack the same entry.
                    Utiltity.RemoveUnitError(CurrentFloor.ODACUnitList[0].ErrorMsg, 22039, UnitType.odus);
                    int _isstarted = CurrentFloor.Isstarded;
                    // A nonzero Isstarded blocks recommendation only when IsNewWind is 1. The
                    // message gets "Mini" or "Slim" inserted for the matching ErrorMsg_EnableUnit
                    // value, and is left unformatted for any other value.
                    if (_isstarted != 0 && view_IDUS.IsNewWind == 1)
                    {
                        string _shonmsg = Localization.GetShonMsg("22039");
                        if (_isstarted == (int)ErrorMsg_EnableUnit.mini)
                        {
                            _shonmsg = _shonmsg.FormatWith("Mini");
                        }
                        else if (_isstarted == (int)ErrorMsg_EnableUnit.slim)
                        {
                            _shonmsg = _shonmsg.FormatWith("Slim");
                        }
                        // The error is recorded on the first outdoor unit, with the floor's ID and
                        // name, before the message is shown. The click then ends without
                        // recommending.
                        CurrentFloor.ODACUnitList[0].ErrorMsg.Add(new UnitErrorMsg() { Id = 22039, FloorId = CurrentFloor.FloorId, FloorName = CurrentFloor.FloorName, Content = _shonmsg, UnitType = (int)UnitType.odus });
                        MessageBox.Show(_shonmsg);
                        return;
                    }
                }
            }

            // Earlier errors on each unit in the room, and on the room itself, are cleared so this
            // run starts from empty error lists.
            foreach (IDACUnit _viewroom in View_CurrChooseRoom.IDACUnitList)
            {
                _viewroom.ErrorMsg.Clear();
            }
            View_CurrChooseRoom.ErrorMsg.Clear();
            // Empty or non-numeric text in the count box is read as 0, so it fails the range
            // check below.
            int _Count;
            int.TryParse(txtUnitCount.Text, out _Count);

            // Counts from 1 to 80 inclusive pass. For example, 0, -3 and 81 all show message 21080
            // and stop the click.
            if (0 >= _Count || _Count > 80)
            {
                MessageBox.Show(Localization.GetShonMsg("21080"));
                return;
            }
            
            // The remaining checks run in order: a series must be selected, CheckVolidTemp must
            // pass, and the required load or air volume must be nonzero. The first failure shows
            // its message and stops the click.
            if (cmb_IdusSerial.SelectedValue == null)
            {
                MessageBox.Show(Localization.GetShonMsg("22022"));
                return;
            }
            if (!CheckVolidTemp())
            {
                MessageBox.Show(Localization.GetShonMsg("6027"));
                return;
            }
            if (tfSelectZero())
            {
                MessageBox.Show(Localization.GetShonMsg("21005"));
                return;
            }
            // Any manual selection is discarded before auto-recommendation, so the new result
            // replaces it instead of mixing with it.
            view_IDUS.HandSelectMsg = "";
            view_IDUS.IsHandChoose = false;
            view_IDUS.SelectedModelItem.Clear();
            // AutoRecommandIDUS works on view_IDUS and returns a text report, which is appended to
            // the message box.
            String message = View_Common.AutoRecommandIDUS(false, CurrentFloor, g_group, View_CurrChooseRoom, view_IDUS);

            rtxt_Message.AppendText(message); 
            // The floor number is copied into the room before InitData. The rated totals and loads
            // are then recomputed to match the new models.
            View_CurrChooseRoom.FloorNumber = txtFloorNumber.Text;
            InitData();

            ShowRatedCoolHeatValue();
            ReSetWindOrLoad();

            //检查房间推荐室内机
            string res = CheckRoomRecommendIdus();
            // The series warning is appended only if the box does not already contain it, so it
            // appears at most once even when the report already includes it.
            if (res != "")
            {
                if (!rtxt_Message.Text.Contains(res))
                {
                    rtxt_Message.AppendText(res + "\r\n");
                }
            }
            //重新设置端子盒
            foreach (View_IDUS _idus in this.View_CurrChooseRoom.ListViewIDUS)
            {
                // Each view's controller list is cleared and rebuilt, then a controller is
                // selected, so controllers are bound afresh after the new recommendation.
                _idus.IdacControllerList.Clear();
                BindIdacController(_idus);
                SelectedController(_idus);
            }
        }

        /// <summary>
        /// Returns false when CheckRoomRecommendIdus reports a mismatch, after appending that
        /// message to the box once. True means the series fits or no check applied.
        /// </summary>
        private bool CheckIdusRecommend()
        {
            string res = CheckRoomRecommendIdus();
            if (res != "")
            {
                if (!rtxt_Message.Text.Contains(res))
                {
                    rtxt_Message.AppendText(res + "\r\n");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查当前产品系列是否满足房间推荐
        /// </summary>
        /// <returns></returns>
        private string CheckRoomRecommendIdus()
        {
            // An empty string means no mismatch. It is returned when the table is missing or
            // empty, when room type or series is unselected, or when no rows match the area and
            // room.
            string res = "";
            // The recommendation table is loaded on first use and kept in dtIdusRecommend. If the
            // load returns null, it is tried again on the next call.
            if (dtIdusRecommend == null)
            {
                dtIdusRecommend = IdusRecommendHelper.GetIdusRecommend();
            }
            if (dtIdusRecommend == null || dtIdusRecommend.Rows.Count == 0)
            {
                return res;
            }
            if (cmbRoomType.SelectedValue != null && cmb_IdusSerial.SelectedValue != null)
            {
                string areaid = PlugConfig.GetAreaIDFromPlugConfig(View_Common.CurrentFloor);
                bool lang_cn = Common.LocalSetting.SettingPar.AREA == "2";
                // Rows are filtered by the plug-config area ID and the selected room type ID, then
                // sorted by DisPlay. Both values are inserted unquoted into the filter expression.
                DataRow[] drArr = dtIdusRecommend.Select(string.Format("AreaId = {0} and RoomId = {1} ", areaid, cmbRoomType.SelectedValue.ToString()), "DisPlay");
                if (drArr.Length > 0)
                {
                    bool tfHas = false;
                    foreach (DataRow dr in drArr)
                    {
                        // The series matches when any row's IndoorSerialId equals the selected
                        // series value, with both sides trimmed. The loop stops at the first
                        // match.
                        if (dr["IndoorSerialId"].ToString().Trim() == cmb_IdusSerial.SelectedValue.ToString().Trim())
                        {
                            tfHas = true;
                            break;
                        }
                        else
                        {
                            tfHas = false;
                            continue;
                        }
                    }
                    // A missing match is reported for every room type except InstallWind, whose
                    // rows never produce the message.
                    if (!tfHas && drArr.First()["RoomId"].ToString() != ((Int32)RoomTypeEnum.InstallWind).ToString())
                    {
                        res = Localization.GetShonMsg("21006");//"当前选择的产品系列不满足房间推荐值,请重新选择产品系列！";
                    }
                }
            }
            return res.Trim();
        }

        /// <summary>
        /// 重新加载窗体View(Tag)
        /// </summary>
        private void ReLoadView()
        {
            // Rebinds to the room's first view, so ListViewIDUS must not be empty. It copies the
            // form's stored static pressure, branch length, curve count and fall height into that
            // view before InitData redraws.
            view_IDUS = View_CurrChooseRoom.ListViewIDUS[0];
            view_IDUS.IN_Unit.StaticPressure = dStaticPressure;
            // A stored branch length above 40 passed through ToConstConvert for the length unit is
            // replaced by 0 in output units. For example, a stored 45 against a converted limit of
            // 40 becomes 0, while 30 is kept.
            if (dBranchLength > 40.ToConstConvert(UnitCode.LengthUnit))
            {
                view_IDUS.BranchLength = 0d.ToOutputUnit(UnitCode.LengthUnit);
            }
            else
            {
                view_IDUS.BranchLength = dBranchLength;
            }
            view_IDUS.CurveNum = iCurveNum;
            view_IDUS.FallHeight = dFallHeight;
            InitData();
        }

        /// <summary>
        /// 显示新风室内机推荐机种
        /// </summary>
        /// <param name="listNewWind"></param>
        private void DisPlayNewWind(ref List<idusRow> listNewWind)
        {
            // Reorders listNewWind in place so that models named by GetNewWindRecommend come
            // first. An empty list, or no surviving recommendation, leaves the order unchanged.
            if (listNewWind.Count > 0)
            {
                List<string> listRecomand = GetNewWindRecommend();
                if (listRecomand.Count > 0)
                {
                    // The first pass drops recommended names that are absent from listNewWind.
                    // After each RemoveAt the index steps back, so the element shifted into that
                    // slot is checked too.
                    for (int i = 0; i < listRecomand.Count; i++)
                    {
                        string name_recomand = listRecomand[i];
                        bool tfHas = false;
                        foreach (idusRow _temp in listNewWind)
                        {
                            idusRow item = _temp;
                            //新风机与室内机混编数据显示
                            string name_loop = item.Name;
                            // Rows whose Name is "-" are compared by NameCN.
                            if (name_loop == "-")
                            {
                                name_loop = item.NameCN;
                            }

                            if (name_recomand == name_loop)
                            {
                                tfHas = true;
                                break;
                            }
                        }
                        if (!tfHas)
                        {
                            listRecomand.RemoveAt(i);
                            i--;
                        }
                    }
                }
                if (listRecomand.Count > 0)
                {
                    // The second pass moves each non-recommended row to the end. max counts the
                    // rows inspected and stops after count of them, since moved rows would
                    // otherwise be visited again. Example: [A,B,C] with only B recommended becomes
                    // [B,C,A], then [B,A,C]; max reaches 3 and the loop ends, with A still before
                    // C.
                    int count = listNewWind.Count;
                    int max = 0;
                    for (int i = 0; i < listNewWind.Count; i++)
                    {
                        if (count == max)
                        {
                            break;
                        }
                        idusRow item = listNewWind[i];
                        string name_loop = item.Name;
                        if (name_loop == "-")
                        {
                            name_loop = item.NameCN;
                        }
                        if (!listRecomand.Contains(name_loop))
                        {
                            // RemoveAt shifts the next row into slot i, so i is decremented to
                            // inspect that row next.
                            listNewWind.RemoveAt(i);
                            listNewWind.Add(item);
                            i--;
                        }
                        max++;
                    }
                }
            }
        }

        /// <summary>
        /// 按房间面积或负荷方式重新设置显示内容
        /// </summary>
        private void ReLoadAREACalBurthen()
        {
            // Every input and result control is made visible first, and the branches below hide
            // what the current mode does not use. This way, hiding done for an earlier mode does
            // not carry over.
            lbl_NameH.Visible = true;
            txtCalBurthenH.Visible = false;
            lbl_UnitH.Visible = true;
            lblDisRoomOrLoad.Visible = true;
            txtRoomOrBurthen.Visible = true;
            lblRoomOrBurthen.Visible = true;
            lblDisRoomOrLoadH.Visible = true;
            txtRoomOrBurthenH.Visible = true;
            lblRoomOrBurthenH.Visible = true;
            // With IsNewWind of 1, the result line shows air volume and the heating row is hidden.
            // The input shows the room area or the room's WindBurthen, depending on IsRoomArea.
            if (view_IDUS.IsNewWind == 1)
            {
                rbRoom.Text = Localization.GetShonMsg("21023");
                rbLoad.Text = Localization.GetShonMsg("21055");
                ///显示值为新风量
                lblRoomOrBurthen.Text = UnitConversion.GetUnitSymbol(UnitCode.WindVol);
                this.lblDisRoomOrLoad.Text = Localization.GetShonMsg("21022");
                if (View_CurrChooseRoom.IsRoomArea)
                {
                    rbRoom.Checked = true;
                    this.lbl_Name.Text = Localization.GetShonMsg("21023");
                    this.txtCalBurthen.Text = View_CurrChooseRoom.Area.ToOutputUnit(UnitCode.AreaUnit).ToString();
                    this.lbl_Unit.Text = UnitConversion.GetUnitSymbol(UnitCode.AreaUnit);
                }
                else
                {
                    rbLoad.Checked = true;
                    this.lbl_Name.Text = Localization.GetShonMsg("21024");
                    this.txtCalBurthen.Text = View_CurrChooseRoom.WindBurthen.ToOutputUnit(UnitCode.WindVol).ToString();
                    ///变为新风量
                    this.lbl_Unit.Text = UnitConversion.GetUnitSymbol(UnitCode.WindVol);
                }
                this.txtUnitCount.Enabled = true;
                ///新风不显示第二个热  
                this.lbl_NameH.Visible = false;
                txtCalBurthenH.Visible = false;
                this.lbl_UnitH.Visible = false;
                this.lblDisRoomOrLoadH.Visible = false;
                txtRoomOrBurthenH.Visible = false;
                this.lblRoomOrBurthenH.Visible = false;
            }
            else
            {
                lblRoomOrBurthen.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit); ;
                lblRoomOrBurthenH.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit); ;
                this.lblDisRoomOrLoad.Text = Localization.GetShonMsg("21025");
                this.lblDisRoomOrLoadH.Text = Localization.GetShonMsg("21026");
                rbRoom.Text = Localization.GetShonMsg("21023");
                rbLoad.Text = Localization.GetShonMsg("21055");
                this.txtUnitCount.Enabled = true;
                // In area mode the second input row is hidden. Each result row is also hidden when
                // its cooling or heating flag is off.
                if (View_CurrChooseRoom.IsRoomArea)
                {
                    rbRoom.Checked = true;
                    this.lbl_Name.Text = Localization.GetShonMsg("21023");
                    this.txtCalBurthen.Text = View_CurrChooseRoom.Area.ToOutputUnit(UnitCode.AreaUnit).ToString();
                    this.lbl_Unit.Text = UnitConversion.GetUnitSymbol(UnitCode.AreaUnit);
                    this.lbl_NameH.Visible = false;
                    txtCalBurthenH.Visible = false;
                    this.lbl_UnitH.Visible = false;

                    if (!tfShowCool)
                    {
                        lblDisRoomOrLoad.Visible = false;
                        txtRoomOrBurthen.Visible = false;
                        lblRoomOrBurthen.Visible = false;
                    }

                    if (!tfShowHeat)
                    {
                        lblDisRoomOrLoadH.Visible = false;
                        txtRoomOrBurthenH.Visible = false;
                        lblRoomOrBurthenH.Visible = false;
                    }
                }
                else
                {
                    // In load mode the first input takes the cooling load when cooling is shown,
                    // with the heating load in the second row if heating is shown too. With only
                    // heating shown, the heating load moves to the first row. With neither shown,
                    // all input and result rows are hidden.
                    rbLoad.Checked = true;
                    if (tfShowCool)
                    {
                        this.lbl_Name.Text = Localization.GetShonMsg("21027");
                        this.txtCalBurthen.Text = View_CurrChooseRoom.RoomBurthen.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                        this.lbl_Unit.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
                        if (tfShowHeat)
                        {
                            this.lbl_NameH.Visible = true;
                            txtCalBurthenH.Visible = true;
                            this.lbl_UnitH.Visible = true;
                            this.lbl_NameH.Text = Localization.GetShonMsg("21028");
                            this.txtCalBurthenH.Text = View_CurrChooseRoom.RoomBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                            this.lbl_UnitH.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
                        }
                        else
                        {
                            lbl_NameH.Visible = false;
                            txtCalBurthenH.Visible = false;
                            lbl_UnitH.Visible = false;
                            lblDisRoomOrLoadH.Visible = false;
                            txtRoomOrBurthenH.Visible = false;
                            lblRoomOrBurthenH.Visible = false;
                        }
                    }
                    else
                    {
                        lblDisRoomOrLoad.Visible = false;
                        txtRoomOrBurthen.Visible = false;
                        lblRoomOrBurthen.Visible = false;
                        if (tfShowHeat)
                        {
                            this.lbl_Name.Text = Localization.GetShonMsg("21028");
                            this.txtCalBurthen.Text = View_CurrChooseRoom.RoomBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                            this.lbl_Unit.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);
                            this.lbl_NameH.Visible = false;
                            txtCalBurthenH.Visible = false;
                            this.lbl_UnitH.Visible = false;
                        }
                        else
                        {
                            this.lbl_Name.Visible = false;
                            txtCalBurthen.Visible = false;
                            this.lbl_Unit.Visible = false;
                            this.lbl_NameH.Visible = false;
                            txtCalBurthenH.Visible = false;
                            this.lbl_UnitH.Visible = false;
                            this.lblDisRoomOrLoad.Visible = false;
                            txtRoomOrBurthen.Visible = false;
                            lblRoomOrBurthen.Visible = false;
                            lblDisRoomOrLoadH.Visible = false;
                            txtRoomOrBurthenH.Visible = false;
                            lblRoomOrBurthenH.Visible = false;
                        }
                    }
                }
            }
            // This runs after both branches have enabled txtUnitCount, so IsNewWind of 2 always
            // ends with the count box disabled.
            if (view_IDUS.IsNewWind == 2)
            {
                txtUnitCount.Enabled = false;
            }
        }

        /// <summary>
        /// 房间取风量 房间负荷
        /// 区域取风量   区域负荷
        /// </summary>
        private void rbuttons_CheckedChanged(object sender, EventArgs e)
        {
            // While tfLoadingData is set, radio changes made as the form fills its controls do not
            // rewrite IsRoomArea.
            if (tfLoadingData) return;
            if (rbRoom.Checked)
            {
                View_CurrChooseRoom.IsRoomArea = true;
            }
            else
            {
                View_CurrChooseRoom.IsRoomArea = false;
            }
            // The layout is rebuilt for the new mode before the result boxes are refilled for it.
            ReLoadAREACalBurthen();
            ReSetWindOrLoad();
        }

        private void kryptonNavigator1_SelectedPageChanged(object sender, EventArgs e)
        {
            // Opening the parameter page rebinds the attribute grid to the model currently
            // selected in view_IDUS.
            if (tabControl1.SelectedTab.Equals(PageParameter))
            {
                if (view_IDUS.SelectedModelItem != null)
                {
                    BindACAttibute(view_IDUS.GetSelectModelItem());
                }
            }
            if (tabControl1.SelectedTab.Equals(PageIdus) || tabControl1.SelectedTab.Equals(PageParameter) || tabControl1.SelectedTab.Equals(PageControler))
            {
                // The temperature warning on the unit, parameter and controller pages applies only
                // when the floor is in cooling mode. The page change itself is not undone.
                if (!CheckVolidTemp() && CurrentFloor.HeatingCool == (int)HeatingCool.Cool)
                {
                    MessageBox.Show(Localization.GetShonMsg("6027"));
                    return;
                }
            }

            if (tabControl1.SelectedTab.Equals(PageRoom))
            {
                // On the room page, only the group box for the floor's mode is enabled. For any
                // other HeatingCool value, both group boxes keep their current state.
                if (CurrentFloor.HeatingCool == (int)HeatingCool.Cool)
                {
                    gbHeat.Enabled = false;
                    gbCool.Enabled = true;
                }
                if (CurrentFloor.HeatingCool == (int)HeatingCool.Warm)
                {
                    gbCool.Enabled = false;
                    gbHeat.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 房间类型变化时重新计算负荷并检查推荐的产品系列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRoomType_SelectedValueChanged(object sender, EventArgs e)
        {   
            // Ignored during loading. Otherwise a RoomRow selection updates the room's type ID and
            // name, using the English name unless the language setting is "lang-zh".
            if (tfLoadingData) return;
            if (cmbRoomType.SelectedItem is RoomRow)
            {
                RoomRow item = cmbRoomType.SelectedItem as RoomRow;
                View_CurrChooseRoom.RoomNameID = item.RoomId;
                if (SettingPar.Language != "lang-zh")
                {
                    View_CurrChooseRoom.strRoomName = item.Type_English.ToString();
                }
                else
                {
                    View_CurrChooseRoom.strRoomName = item.Type_Chinese.ToString();
                }
                
                // With tfRoomOnly set, only the three area-based loads are recalculated from the
                // room type's per-type values. The display refresh, limit prompt and series check
                // below are skipped.
                if (tfRoomOnly)
                {
                    View_CurrChooseRoom.AreaBurthen_C = view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(item.CoolLoad), true);
                    View_CurrChooseRoom.AreaBurthen_H = view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(item.HeatLoad), false);
                    View_CurrChooseRoom.AreaBurthen_Wind = view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(item.WindLoad), false);
                }
                else
                {
                    // Recomputes area loads for the new room type, then refreshes the result
                    // boxes.
                    GetWindLoadByAreaRoom();
                    ReSetWindOrLoad();

                    if (view_IDUS.SelectedModelItem != null)
                    {
                        // The max-load prompt appears only when a model is selected, the floor's
                        // prompt switch is on, and the room type's MaxLoad is numeric.
                        if (CurrentFloor.RoomLimitSwitchShow)
                        {
                            if (cmbRoomType.SelectedValue != null)
                            {
                                RoomRow roomItem = cmbRoomType.SelectedItem as RoomRow;
                                if (roomItem.MaxLoad.IsNumber())
                                {
                                    double maxLoad = 0;
                                    maxLoad = Utiltity.ConvertDouble(roomItem.MaxLoad);
                                    string msgTitle = Localization.GetShonMsg("21042");
                                    string msg = string.Format(Localization.GetShonMsg("21043"), maxLoad.ToOutputUnit(UnitCode.CapacityUnit, true) + UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit));
                                    MessageBoxExp box = new MessageBoxExp(msgTitle, msg);
                                    DialogResult dr = box.ShowDialog();
                                    // Yes unchecks ckbRoomLimitRecommend and any other answer
                                    // checks it. If the dialog reports Ignore, RoomLimitSwitchShow
                                    // turns off and later room changes skip this prompt.
                                    if (DialogResult.Yes == dr)
                                    {
                                        ckbRoomLimitRecommend.Checked = false;
                                    }
                                    else
                                    {
                                        ckbRoomLimitRecommend.Checked = true;
                                    }
                                    CurrentFloor.RoomLimitSwitchShow = !box.Ignore;
                                }
                            }
                        }
                    }
                    if (cmbRoomType.SelectedValue != null && cmb_IdusSerial.SelectedValue != null)
                    {
                        // dataResour is the series combo box's data source cast to
                        // List<IndoorSerial>; the Find call below searches it.
                        List<IndoorSerial> dataResour = cmb_IdusSerial.DataSource as List<IndoorSerial>;
                        IndoorSerial selectItem = cmb_IdusSerial.SelectedItem as IndoorSerial;
                        if (selectItem != null)
                        {
                            // When the selected series does not fit the room type, the user is
                            // asked to confirm only if a selected model already has rows.
                            // Otherwise the series is switched without asking.
                            if (!CheckIdusRecommend())
                            {
                                DialogResult _result = DialogResult.Yes;
                                if (view_IDUS.SelectedModelItem != null)
                                {
                                    if (view_IDUS.SelectedModelItem.Rows.Count > 0)
                                    {
                                        _result = MessageBox.Show(Localization.GetShonMsg("21041"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                    }
                                }
                                 
                                if (DialogResult.Yes == _result)
                                {
                                    // The table comes from the same dtIdusRecommend cache as
                                    // CheckRoomRecommendIdus, so it is loaded here only if still
                                    // null.
                                    if (dtIdusRecommend == null)
                                    {
                                        dtIdusRecommend = IdusRecommendHelper.GetIdusRecommend();
                                    }
                                    if (dtIdusRecommend != null)
                                    {
                                        string areaid = PlugConfig.GetAreaIDFromPlugConfig(View_Common.CurrentFloor);
                                        DataRow[] drsTmp = dtIdusRecommend.Select(string.Format("AreaId = {0} and RoomId = {1}", areaid, cmbRoomType.SelectedValue.ToString()), "DisPlay");
                                        if (drsTmp.Length > 0)
                                        {
                                            // Find returns the first series in the combo box's
                                            // data source order whose Series_Model matches any
                                            // recommended IndoorSerialId, not the first by
                                            // DisPlay. If none matches, the series stays as it
                                            // was.
                                            IndoorSerial _index_serial = dataResour.Find(item1 => drsTmp.Any(dr =>dr["IndoorSerialId"].ToString().Trim() == item1.Series_Model.Trim() ));
                                            if (_index_serial != null)
                                            {
                                                ChangeSerial(View_CurrChooseRoom, _index_serial);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 房间发生变化获取房间取风量
        /// </summary>
        private void GetWindLoadByAreaRoom()
        {
            // Area-based loads are recalculated for the selected room type only in area mode.
            // Rooms in load mode keep their entered values.
            if (cmbRoomType.SelectedItem is RoomRow)
            {
                RoomRow item = cmbRoomType.SelectedItem as RoomRow;
                if (view_IDUS.IsNewWind == 1)
                {
                    // For IsNewWind of 1, only the wind load is recomputed, and only while the
                    // combo box shows text. The result is stored through ConvertFloat.
                    if (!string.IsNullOrEmpty(cmbRoomType.Text))
                    {
                        if (View_CurrChooseRoom.IsRoomArea)// 按房间   
                        {
                            View_CurrChooseRoom.AreaBurthen_Wind = Utiltity.ConvertFloat(view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(item.WindLoad), true));
                        }
                    }
                }
                else
                {
                    if (View_CurrChooseRoom.IsRoomArea)// 按房间   
                    {
                        // Other units recompute the cooling and heating area loads, passing true
                        // for cooling and false for heating.
                        View_CurrChooseRoom.AreaBurthen_C = view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(item.CoolLoad), true);
                        View_CurrChooseRoom.AreaBurthen_H = view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(item.HeatLoad), false);
                    }
                }               
            }
        }


        /// <summary>
        /// 设置分支管长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBranchLength_TextChanged(object sender, EventArgs e)
        {
            // Edits made while loading are ignored. Otherwise the text is converted from the
            // display unit to the stored unit and rounded to two decimals.
            if (!tfLoadingData) {
                view_IDUS.BranchLength = Utiltity.ConvertDouble(this.txtBranchLength.Text).ToInputUnit(UnitCode.LengthUnit, false, 2); 
            }
        }

        private void txtCurveNum_TextChanged(object sender, EventArgs e)
        {
            // Each text change writes the parsed curve count straight into view_IDUS.
            view_IDUS.CurveNum = Utiltity.ConvertInt(txtCurveNum.Text);
        }

        private void txtFallHeight_TextChanged(object sender, EventArgs e)
        {
            double _fallHeight = 0;
            // When parsing fails, TryParse sets the value to 0, so invalid text stores a fall
            // height of 0 after conversion.
            double.TryParse(this.txtFallHeight.Text, out _fallHeight);
            view_IDUS.FallHeight = _fallHeight.ToInputUnit(UnitCode.LengthUnit,false,2);
        }

        private void txtCalBurthen_TextChanged(object sender, EventArgs e)
        {
            if (!tfLoadingData)
            {
                // Editing the load input clears tfSetModel, which BinddingModel sets, before
                // refleshValue runs.
                tfSetModel = false;
                refleshValue();
            }
        }

    }
}
