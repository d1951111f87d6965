/*
 * Copies what the user types on the indoor unit form into the chosen room (View_CurrChooseRoom)
 * and the current indoor unit view (view_IDUS), converting each value with the ToInputUnit
 * helpers. It also lets the user switch the current unit or pick another model by hand.
 * refleshValue writes area, load or wind figures and then, outside the tfRoomOnly case, calls
 * ReSetWindOrLoad. The text-change handlers store temperatures and static pressure and clear
 * tfSetModel; they do nothing while tfLoadingData is set. btn_OtherModel_Click runs the manual
 * pick: it validates, filters candidates, shows a picker dialog, applies the choice, checks
 * capacity, wind volume and static pressure, writes tips to rtxt_Message and rebinds controllers.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

using VALVAFEN.UIUtil;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;

using IxdaRa;

using GarsaLin.Common;
using GarsaLin.Forms;

using VALVAFEN.ModelView;
namespace VALVAFEN.Forms
{
    /// <summary>
    /// Floor Indoor Unit 
    /// </summary>
    public partial class FrmIDAC : MyForm
    {

        #region 数据初始化
        #region 刷新数据 refleshValue()
        /// <summary>
        /// 刷新数据
        /// 设置 Room的 RoomBurthen 、 WindBurthen(新风量)
        /// 调用ReSetWindOrLoad();设置IdacUnitList 值
        /// </summary>

        private void refleshValue()
        {
            // With tfRoomOnly set, txtCalBurthen holds an area. The area is converted from the
            // area unit and stored, and all three area burthens are recomputed from the room type.
            // ReSetWindOrLoad is called only in the else branch, so this path does not reach it.
            if (tfRoomOnly)
            {
                //记录 负荷值
                View_CurrChooseRoom.Area = Utiltity.ConvertFloat(Utiltity.ConvertDouble(this.txtCalBurthen.Text).ToInputUnit(UnitCode.AreaUnit, false));

                // The cast with as gives null when no RoomRow is selected. In that case the area
                // is still stored, but AreaBurthen_C, AreaBurthen_H and AreaBurthen_Wind keep
                // their earlier values.
                AlteVan.db5DataSet.RoomRow rt = this.cmbRoomType.SelectedItem as AlteVan.db5DataSet.RoomRow;
                if (rt != null)
                {
                    // The room type's CoolLoad, HeatLoad and WindLoad each go through
                    // CalAreaBurthen together with the room. The flag is true for cooling and wind
                    // and false for heating. The wind result is narrowed to float to fit
                    // AreaBurthen_Wind.
                    View_CurrChooseRoom.AreaBurthen_C = view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(rt.CoolLoad), true);
                    View_CurrChooseRoom.AreaBurthen_H = view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(rt.HeatLoad), false);
                    View_CurrChooseRoom.AreaBurthen_Wind = Utiltity.ConvertFloat(view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(rt.WindLoad), true));
                }
            }
            else
            {
                // In area mode outside tfRoomOnly, only the figures for the unit kind are
                // refreshed. IsNewWind == 1 updates the wind burthen alone. Any other value
                // updates the cooling and heating burthens and leaves the wind burthen untouched.
                if (rbRoom.Checked)
                {
                    //记录 负荷值
                    View_CurrChooseRoom.Area = Utiltity.ConvertFloat(Utiltity.ConvertDouble(this.txtCalBurthen.Text).ToInputUnit(UnitCode.AreaUnit, false));

                    AlteVan.db5DataSet.RoomRow rt = this.cmbRoomType.SelectedItem as AlteVan.db5DataSet.RoomRow;
                    if (rt != null)
                    {
                        if (view_IDUS.IsNewWind==1)
                        {
                            View_CurrChooseRoom.AreaBurthen_Wind = Utiltity.ConvertFloat(view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(rt.WindLoad), true));
                        }
                        else
                        {
                            View_CurrChooseRoom.AreaBurthen_C = view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(rt.CoolLoad), true);
                            View_CurrChooseRoom.AreaBurthen_H = view_IDUS.CalAreaBurthen(View_CurrChooseRoom, Utiltity.ConvertDouble(rt.HeatLoad), false);
                        }
                    }


                }
                else
                {
                    // Outside area mode, txtCalBurthen holds a load directly. For IsNewWind == 1
                    // it is read as a wind volume. Otherwise tfShowCool and tfShowHeat decide
                    // which text box feeds which capacity figure.
                    if (view_IDUS.IsNewWind == 1)
                    {
                        // The raw text is converted with the WindVol unit and narrowed to float
                        // for WindBurthen. The capacity branches below first parse the text with
                        // ConvertDouble.
                        View_CurrChooseRoom.WindBurthen = Utiltity.ConvertFloat((this.txtCalBurthen.Text).ToInputUnit(UnitCode.WindVol, false));
                    }
                    else if (view_IDUS.IsNewWind == 2)
                    {
                        //新风换气
                        if (rbRoom.Checked)
                        {
                            View_CurrChooseRoom.WindBurthen = Utiltity.ConvertFloat((this.txtCalBurthen.Text).ToInputUnit(UnitCode.WindVol, false));
                        }
                        else
                        {
                            // When both cooling and heating are shown, txtCalBurthen gives
                            // RoomBurthen and txtCalBurthenH gives RoomBurthenH. When only heating
                            // is shown, txtCalBurthen gives RoomBurthenH. Example: tfShowCool
                            // false, tfShowHeat true and txtCalBurthen "5" store 5, converted from
                            // the capacity unit, in RoomBurthenH. When neither is shown, nothing
                            // is written.
                            if (tfShowCool)
                            {
                                //记录 负荷值
                                View_CurrChooseRoom.RoomBurthen = Utiltity.ConvertDouble(this.txtCalBurthen.Text).ToInputUnit(UnitCode.CapacityUnit, false);
                                if (tfShowHeat)
                                {
                                    //记录 负荷值
                                    View_CurrChooseRoom.RoomBurthenH = Utiltity.ConvertDouble(this.txtCalBurthenH.Text).ToInputUnit(UnitCode.CapacityUnit, false);
                                }
                            }
                            else
                            {
                                if (tfShowHeat)
                                {
                                    //记录 负荷值
                                    View_CurrChooseRoom.RoomBurthenH = Utiltity.ConvertDouble(this.txtCalBurthen.Text).ToInputUnit(UnitCode.CapacityUnit, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This is the same cool/heat text-box mapping as in the IsNewWind == 2
                        // branch, used here for any other IsNewWind value (0 included).
                        if (tfShowCool)
                        {
                            //记录 负荷值
                            View_CurrChooseRoom.RoomBurthen = Utiltity.ConvertDouble(this.txtCalBurthen.Text).ToInputUnit(UnitCode.CapacityUnit, false);
                            if (tfShowHeat)
                            {
                                //记录 负荷值
                                View_CurrChooseRoom.RoomBurthenH = Utiltity.ConvertDouble(this.txtCalBurthenH.Text).ToInputUnit(UnitCode.CapacityUnit, false);
                            }
                        }
                        else
                        {
                            if (tfShowHeat)
                            {
                                //记录 负荷值
                                View_CurrChooseRoom.RoomBurthenH = Utiltity.ConvertDouble(this.txtCalBurthen.Text).ToInputUnit(UnitCode.CapacityUnit, false);
                            }
                        }
                    }
                }

                //设置负荷
                ReSetWindOrLoad();
            }
        }

        #endregion 刷新数据 refleshValue()
        #endregion 数据初始化
        /// <summary>
        /// Handles a change to the cooling indoor temperature. It stores the cooling dry-bulb and
        /// wet-bulb pair and recomputes the cooling relative humidity from that pair.
        /// </summary>
        private void txtInDBT_Cool_TextChanged(object sender, EventArgs e)
        {
            // While tfLoadingData is set, the handler returns before anything is written. The
            // room's values and tfSetModel then stay as they are.
            if (tfLoadingData) return;

            // Every edit clears tfSetModel. The static pressure and heating temperature handlers
            // below do the same.
            tfSetModel = false;

            // Both bulbs are read from their boxes, not just the one that changed, so the humidity
            // always uses the current pair. Value is read here, while the heating handler reads
            // Text.
            View_CurrChooseRoom.InDBT_C = txtInDBT_Cool.Value.ToInputUnit(UnitCode.TemperatureUnit,false);
            View_CurrChooseRoom.InWBT_C = txtInWBT_Cool.Value.ToInputUnit(UnitCode.TemperatureUnit,false);

            // The stored values are passed through ToInputUnit2 before CalRelativeHumidity. The
            // stored InDBT_C and InWBT_C keep the ToInputUnit result.
            double inDBT = View_CurrChooseRoom.InDBT_C.ToInputUnit2(UnitCode.TemperatureUnit);
            double inWBT = View_CurrChooseRoom.InWBT_C.ToInputUnit2(UnitCode.TemperatureUnit);

            //相对湿度=饱和水蒸气压力Ws（Pa）/饱和水蒸气压力Wb（Pa）
            View_CurrChooseRoom.RelativeHumidity_C = Utiltity.ConvertFloat(new SelectorLogic().CalRelativeHumidity(inDBT, inWBT)) * 100f;
            // CalRelativeHumidity's result is multiplied by 100 before it is stored. For example,
            // 0.55 becomes 55 and is shown as "55.00".
            this.txtInRelativeHumidity.Text = View_CurrChooseRoom.RelativeHumidity_C.ToString("f2");
        }

        /// <summary>
        /// Only the heating dry bulb is stored. No humidity is derived for heating.
        /// </summary>
        private void txtInDBT_Heat_TextChanged(object sender, EventArgs e)
        {
            if (tfLoadingData) return;

            tfSetModel = false;

            View_CurrChooseRoom.InDBT_H = txtInDBT_Heat.Text.ToInputUnit(UnitCode.TemperatureUnit,false);
        }

        /// <summary>
        /// Stores the new static pressure on the current unit. It also copies the value to the
        /// IDACUnitList entry with the same UnitId, so both hold the same number.
        /// </summary>
        private void txt_StaticPressure_TextChanged(object sender, EventArgs e)
        {
            if (tfLoadingData) return;

            tfSetModel = false;

            // The text is converted as a pressure with the extra argument 4 passed to ToInputUnit.
            view_IDUS.IN_Unit.StaticPressure = txt_StaticPressure.Text.ToInputUnit(UnitCode.PressureUnit, false,4);
            View_CurrChooseRoom.IDACUnitList.Find(o => o.UnitId == view_IDUS.IN_Unit.UnitId).StaticPressure = view_IDUS.IN_Unit.StaticPressure;
        }


        /// <summary>
        /// Makes the view whose IN_Unit has the selected unit's UnitId the current view_IDUS. It
        /// copies that unit's size, fan direction and corner into form fields, then reruns
        /// InitData.
        /// </summary>
        private void cmbAC_SelectedValueChanged(object sender, EventArgs e)
        {
            if (tfLoadingData) return;

            ACSystem.IDACUnit currentUnitWindInfo = cmbAC.SelectedItem as ACSystem.IDACUnit;

            // Nothing changes when the selection is not an IDACUnit or the room has no view list.
            if (currentUnitWindInfo == null || View_CurrChooseRoom.ListViewIDUS == null)
                return;

            // 获得视图数据
            ModelView.View_IDUS view = null;
            foreach (ModelView.View_IDUS v in View_CurrChooseRoom.ListViewIDUS)
            {
                if (v.IN_Unit.UnitId == currentUnitWindInfo.UnitId)
                {
                    view = v;
                    break;
                }
            }

            // When no view has a matching UnitId, the room's first view is used. An empty list
            // ends the handler with view_IDUS unchanged.
            if (view == null)
            {
                if (View_CurrChooseRoom.ListViewIDUS.Count > 0)
                {
                    view = View_CurrChooseRoom.ListViewIDUS[0];
                }
                else
                    return;
            }

            // view_IDUS is shared form state. The static pressure handler and btn_OtherModel_Click
            // act on whatever view is set here.
            view_IDUS = view;
            ACSystem.IDACUnit in_item = view_IDUS.IN_Unit;
            // These fields are taken from the newly chosen unit before InitData runs.
            oldWidthX = in_item.WidthX;
            oldLengthY = in_item.LengthY;
            fanDirection = in_item.fanDirection;
            corner = in_item.Corner;

            InitData();
        }

        /// <summary>
        /// Handles a manual model pick for the current indoor unit. The click stops early on a
        /// blocked outdoor state, a missing series, an invalid temperature, all levels zero or a
        /// cancelled dialog. Otherwise it applies the pick, then builds tips from the capacity,
        /// wind volume and static pressure checks.
        /// </summary>
        private void btn_OtherModel_Click(object sender, EventArgs e)
        {
            #region 如果第一次就不能选择 原因为室内机出现在机组扫描前
            // Runs only when the floor has outdoor views and the first one already has a model.
            // Any earlier error 22039 on the first outdoor unit is removed first, so at most one
            // copy is re-added below.
            if (CurrentFloor.ViewODUSList != null && CurrentFloor.ViewODUSList[0].SelectedModelItem != null)
            {
                Utiltity.RemoveUnitError(CurrentFloor.ODACUnitList[0].ErrorMsg, 22039, UnitType.odus);

                // Isstarded 0 lets the pick go on. A value of 1 or 2 fills the message with "Mini"
                // or "Slim". Any other nonzero value blocks with the unformatted message. The
                // block applies only to IsNewWind == 1 units.
                int started = CurrentFloor.Isstarded;
                if (started != 0 && view_IDUS.IsNewWind == 1)//新风换气
                {
                    string msg = Comm.Localization.GetShonMsg("22039");
                    if (started == 1)//选过MINI
                    {
                        msg = msg.FormatWith("Mini");
                    }
                    else if (started == 2)//选过SLIM
                    {
                        msg = msg.FormatWith("Slim");
                    }
                    CurrentFloor.ODACUnitList[0].ErrorMsg.Add(new UnitErrorMsg
                    {
                        Id = 22039,
                        FloorId = CurrentFloor.FloorId,
                        FloorName = CurrentFloor.FloorName,
                        Content = msg,
                        UnitType = ACSystem.IDACUnit.UnitClass.ODUS
                    });
                    System.Windows.Forms.MessageBox.Show(msg);
                    return;
                }
            }
            #endregion

            //清空 错误信息集合
            foreach (ACSystem.IDACUnit item in View_CurrChooseRoom.IDACUnitList)
            {
                // The error lists of every unit in the room and of the room itself are cleared
                // before the checks. Because of this, even an attempt that stops below leaves them
                // empty.
                item.ErrorMsg.Clear();
            }
            View_CurrChooseRoom.ErrorMsg.Clear();

            #region 判断系列是否选择

            // The series combo must have a value. The candidate list below, however, comes from
            // IN_Unit.Serial.
            if (cmb_IdusSerial.SelectedValue == null)
            {
                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("22022"));
                return;
            }
            #endregion

            #region 判断指定室内机是否有非法温度设定
            // CheckVolidTemp returning false stops the pick with message 6027.
            if (!CheckVolidTemp())
            {
                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("6027"));
                return;
            }
            #endregion

            #region 判断设备档数是不是已经全部为0
            //true表示全部为0,需要提示
            if (tfSelectZero())
            {
                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("21005"));
                return;
            }
            #endregion

            // ListResult starts as every model in the unit's series. The IsNewWind checks below
            // may filter it, dedupe it or reorder it.
            List<AlteVan.db5DataSet.idusRow> ListResult = null;
            AlteVan.db5DataSet.idusRow item_model = null;
            // 获得该系列的所有机型
            ListResult = view_IDUS.GetListBySerices(view_IDUS.IN_Unit.Serial);

            // For IsNewWind == 1, other rooms on the floor are scanned. At the first one holding a
            // unit whose IsNewWind is not 1, candidates with WindVol above 2500 are dropped, and
            // the scan stops.
            if (view_IDUS.IsNewWind == 1)//新风换气
            {
                foreach (RoomUnit room in CurrentFloor.AllRoomUnit)
                {
                    if (room.UnitId != View_CurrChooseRoom.UnitId)
                    {
                        bool hasWind = false;
                        foreach (View_IDUS idus in room.ListViewIDUS)
                        {
                            if (idus.IsNewWind != 1)
                            {
                                // The index is stepped back after RemoveAt so the row that moves
                                // into slot i is still checked. Example: WindVol 2000, 3000 and
                                // 2500 leave 2000 and 2500, because the test is strictly greater
                                // than 2500.
                                for (int i = 0; i < ListResult.Count; i++)
                                {
                                    if (ListResult[i].WindVol.ConvertDouble() > 2500)
                                    {
                                        ListResult.RemoveAt(i);
                                        i--;
                                    }
                                }
                                hasWind = true;
                                // The filter runs once. Breaking here and at the outer hasWind
                                // check ends both loops.
                                break;
                            }
                        }

                        if (hasWind)
                        {
                            break;
                        }
                    }
                }
            }
            // For IsNewWind == 2, rows are deduped by model name: Name, or NameCN when Name is
            // "-". The first row of each name is kept. Example: a row with NameCN "X" and a later
            // row with Name "X" keep only the first. The survivors are then sorted by CoolCap
            // ascending, and ties keep that order.
            if (view_IDUS.IsNewWind == 2)//新风换气,选择AHUKIT
            {
                #region 发泡模式排序问题
                List<string> modelList = new List<string>();
                List<AlteVan.db5DataSet.idusRow> ListResult_ = new List<AlteVan.db5DataSet.idusRow>();
                foreach (AlteVan.db5DataSet.idusRow item in ListResult)
                {
                    string model = item.Name != "-" ? item.Name : item.NameCN;
                    if (!modelList.Contains(model))
                    {
                        ListResult_.Add(item);
                        modelList.Add(model);
                    }
                }

                ListResult = ListResult_.OrderBy(a => a.CoolCap).ToList();
                #endregion
            }

            // Tips gathered here end up in rtxt_Message. Some capacity messages below are shown in
            // a message box only and never added to tips.
            StringBuilder tips = new StringBuilder();

            if (view_IDUS.IsNewWind == 2)//新风换气,选择AHUKIT,需要特殊处理
            {
                // The AHU kit dialog returns a KITModelRow, which AHUKit_SelectedHandler applies
                // to the floor, group, room and view. All views of the room are then marked
                // hand-chosen.
                FrmIDACExp_AHUKit frmExp = new FrmIDACExp_AHUKit(ListResult);
                if (frmExp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    AlteVan.db5DataSet.KITModelRow item = frmExp.SelectItem;
                    VALVAFEN.ModelView.View_Common.AHUKit_SelectedHandler(CurrentFloor, g_group, View_CurrChooseRoom, view_IDUS, item);
                    //给所有设置为手动选择
                    foreach (View_IDUS idus in View_CurrChooseRoom.ListViewIDUS)
                    {
                        idus.IsHandChoose = true;
                    }
                    // view_IDUS is switched to the room's first view, and item_model to that
                    // view's first selected model. Every step after this works on that view, not
                    // necessarily the one that was current at the click.
                    view_IDUS = View_CurrChooseRoom.ListViewIDUS[0];
                    item_model = view_IDUS.SelectedModelItem[0];

                    // Each of the kit's capacity limits is multiplied by Pluscool4 and by the
                    // cooling or heating environment factor before it is compared with the load.
                    // The heating limits use the same Pluscool4.
                    double Pluscool4 = FloorCalculator.GetShowHeatModify4Command(CurrentFloor, item_model.CoolCap, item_model.SeriesName, View_CurrChooseRoom);
                    double cool_env = FloorCalculator.GetEnvironmentTempModify(CurrentFloor, true, View_CurrChooseRoom);
                    double heat_env = FloorCalculator.GetEnvironmentTempModify(CurrentFloor, false, View_CurrChooseRoom);

                    //能力=计算负荷 超出此范围不匹配
                    if (View_CurrChooseRoom.IsRoomArea)
                    {
                        AlteVan.db5DataSet.KITModelRow ss = item;
                        // Message 21046 is shown when a scaled maximum falls below its load.
                        // Message 21047 is shown when the scaled cooling minimum is at or above
                        // the cooling load, or the scaled heating minimum is above the heating
                        // load. Example: CoolCap_Max 10 × 0.9 × 1.0 = 9 is below AreaBurthen_C
                        // 9.5, giving 21046. Both messages can appear, and neither stops the pick.
                        if (ss.CoolCap_Max * cool_env * Pluscool4 < View_CurrChooseRoom.AreaBurthen_C || ss.HeatCap_Max * heat_env * Pluscool4 < View_CurrChooseRoom.AreaBurthen_H)
                        {
                            System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("21046"));
                        }
                        if (ss.CoolCap_Min * cool_env * Pluscool4 >= View_CurrChooseRoom.AreaBurthen_C || ss.HeatCap_Min * heat_env * Pluscool4 > View_CurrChooseRoom.AreaBurthen_H)
                        {
                            System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("21047"));
                        }

                        // A component kit gets message 21048 in area mode and 21050 otherwise. The
                        // message is both shown and added to tips.
                        if (ss.IsComponent)
                        {
                            string msg = VALVAFEN.Comm.Localization.GetShonMsg("21048");
                            System.Windows.Forms.MessageBox.Show(msg);
                            tips.Append(msg + Environment.NewLine);
                        }
                    }
                    else
                    {
                        AlteVan.db5DataSet.KITModelRow ss = item;
                        // HeatingCool 0 checks the cooling limits against txtCalBurthen, and 1
                        // checks the heating limits. Any other value checks the cooling limits
                        // with a strict minimum test. Example: a scaled minimum of 5 against a
                        // load of 5 gives 21047 under 0 but not under other values.
                        if (CurrentFloor.HeatingCool == 0)
                        {
                            if (ss.CoolCap_Max * cool_env * Pluscool4 < this.txtCalBurthen.Text.ToInputUnit(UnitCode.CapacityUnit, false))
                            {
                                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("21046"));
                            }
                            if (ss.CoolCap_Min * cool_env * Pluscool4 >= this.txtCalBurthen.Text.ToInputUnit(UnitCode.CapacityUnit, false))
                            {
                                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("21047"));
                            }
                        } else if (CurrentFloor.HeatingCool == 1)
                        {
                            if (ss.HeatCap_Max * heat_env * Pluscool4 < this.txtCalBurthen.Text.ToInputUnit(UnitCode.CapacityUnit, false))
                            {
                                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("21046"));
                            }
                            if (ss.HeatCap_Min * heat_env * Pluscool4 >= this.txtCalBurthen.Text.ToInputUnit(UnitCode.CapacityUnit, false))
                            {
                                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("21047"));
                            }
                        } else
                        {
                            if (ss.CoolCap_Max * cool_env * Pluscool4 < this.txtCalBurthen.Text.ToInputUnit(UnitCode.CapacityUnit, false))
                            {
                                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("21046"));
                            }
                            if (ss.CoolCap_Min * cool_env * Pluscool4 > this.txtCalBurthen.Text.ToInputUnit(UnitCode.CapacityUnit, false))
                            {
                                System.Windows.Forms.MessageBox.Show(Comm.Localization.GetShonMsg("21047"));
                            }
                        }

                        if (ss.IsComponent)
                        {
                            string msg = VALVAFEN.Comm.Localization.GetShonMsg("21050");
                            System.Windows.Forms.MessageBox.Show(msg);
                            tips.Append(msg + Environment.NewLine);
                        }
                    }
                }
                else
                {
                    // Cancelling either dialog ends the click. The error lists cleared above stay
                    // empty, and no model is applied.
                    return;
                }
            }
            else
            {
                // The standard picker returns an idusRow, which IDUS_SelectedHandler applies to
                // the floor.
                FrmIDACExp frmExp = new FrmIDACExp(ListResult);
                if (System.Windows.Forms.DialogResult.OK == frmExp.ShowDialog())
                {
                    item_model = frmExp.SelectItem;
                    this.IDUS_SelectedHandler(CurrentFloor, item_model);
                }
                else
                {
                    return;
                }
            }


            // After either dialog the chosen model is shown and the view is marked hand-chosen.
            // ReSetWindOrLoad then refreshes results before the checks below read
            // ResultBruthenWind.
            OtherModel_Show(CurrentFloor, item_model);
            view_IDUS.IsHandChoose = true;
            ShowRatedCoolHeatValue();

            ReSetWindOrLoad();
            // IsNewWind 0 adds CheckOneCap's text. Value 2 adds nothing. Any other value runs the
            // wind volume checks.
            if (view_IDUS.IsNewWind == 0)
            {
                tips.Append(CheckOneCap(item_model));
            }
            else
            {
                if (view_IDUS.IsNewWind == 2)//新风换气
                {
                    //什么都不干
                }
                else
                {

                    // For models whose name starts with "VALVAFEN-NDX", CheckGMVNDXWindVol reports
                    // two flags: err1 adds 21013 and err2 adds 21012. A required wind volume above
                    // 3000, converted with ToInputUnit4, adds 21056.
                    if (SelectModel.StartsWith("VALVAFEN-NDX"))
                    {
                        //检测风量是否合理
                        bool err1, err2;
                        if (!view_IDUS.CheckGMVNDXWindVol(view_IDUS.ResultBruthenWind, SelectModel, out err1, out err2))
                        {
                            if (err1)
                            {
                                tips.Append(VALVAFEN.Comm.Localization.GetShonMsg("21013") + Environment.NewLine);
                            }
                            if (err2)
                            {
                                tips.Append(VALVAFEN.Comm.Localization.GetShonMsg("21012") + Environment.NewLine);
                            }
                        }


                        int maxWindVol = 3000;
                        if ( view_IDUS.ResultBruthenWind> maxWindVol.ToInputUnit4(UnitCode.WindVol))
                        {
                            tips.Append( VALVAFEN.Comm.Localization.GetShonMsg("21056") + Environment.NewLine);
                        }

                    }
                    else
                    {

                        // For other models, the model's WindVol must lie within 90% to 115% of the
                        // required volume. Example: with 1000 required, 900 to 1150 passes, 1200
                        // adds 21012 and 850 adds 21013. A model WindVol above 3000, compared
                        // unconverted, adds 21057.
                        if (item_model.WindVol.ConvertDouble() > view_IDUS.ResultBruthenWind * 1.15)
                        {
                            tips.Append(VALVAFEN.Comm.Localization.GetShonMsg("21012") + Environment.NewLine);
                        }
                        if (item_model.WindVol.ConvertDouble() < view_IDUS.ResultBruthenWind * 0.9)
                        {
                            tips.Append(VALVAFEN.Comm.Localization.GetShonMsg("21013") + Environment.NewLine);
                        }

                        if (item_model.WindVol.ConvertDouble() > 3000)
                        {
                            tips.Append(VALVAFEN.Comm.Localization.GetShonMsg("21057") + Environment.NewLine);
                        }
                    }
                }
            }

            #region 根据In4152.pdf中，室内机静压范围表 查检范围
        	
            // The static pressure check runs for IsNewWind == 1 or fan units. HandSelectMsg is
            // reset first, so a unit that passes ends with an empty message.
            bool hasFind = false;
            byte errType = 0;   // 0 静压 1 超过最小值 2 超过最大值

            view_IDUS.HandSelectMsg = "";
            if (view_IDUS.IsNewWind == 1 ||view_IDUS.IsFan)
            {
                // An NDX unit with IsNewWind == 1 uses CheckGMVNDXStaticPressure, which both
                // decides the pass and sets errType.
                if (SelectModel.StartsWith("VALVAFEN-NDX") && view_IDUS.IsNewWind == 1)
                {
                    if (view_IDUS.CheckGMVNDXStaticPressure(view_IDUS.ResultBruthenWind, SelectModel, view_IDUS.IN_Unit.StaticPressure, out errType))
                    {
                        hasFind = true;
                    }
                }
                else
                {
                    // Other units are checked against the pressure table with tolerances opt1 10
                    // and opt2 20. These rise to 50 and 50 for IsNewWind == 1.
                    double press = view_IDUS.IN_Unit.StaticPressure;
                    double pressDelta_Min = 10;
                    double pressDelta_Opt1 = 10;
                    double pressDelta_Opt2 = 20;


                    if (view_IDUS.IsNewWind == 1)    // 新风换气
                    {
                        pressDelta_Min = 20;
                        pressDelta_Opt1 = 50;
                        pressDelta_Opt2 = 50;
                    }


                    string areaId = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(VALVAFEN.ModelView.View_Common.CurrentFloor);
                    // When PlugConfig is active for the floor, the tolerances and the unit's
                    // pressure all go through ToInputUnit6 before the comparisons.
                    if (GarsaLin.Common.PlugConfig.IsActive(VALVAFEN.ModelView.View_Common.CurrentFloor))
                    {
                        pressDelta_Min = pressDelta_Min.ToInputUnit6(UnitCode.PressureUnit);
                        pressDelta_Opt1 = pressDelta_Opt1.ToInputUnit6(UnitCode.PressureUnit);
                        pressDelta_Opt2 = pressDelta_Opt2.ToInputUnit6(UnitCode.PressureUnit);
                        press = press.ToInputUnit6(UnitCode.PressureUnit);
                    }


                    // The table rows belong to the unit's ID. The item table is loaded on first
                    // use and kept in _IdusPressureItemData for later clicks. Only items at 50 Hz
                    // with the same IndoorSerialId are used.
                    List<AlteVan.db5DataSet.IdusPressureRow> rows = IdusPressureData.FindAll(o => o.IndoorSerialId == view_IDUS.IN_Unit.ID);
                    foreach (AlteVan.db5DataSet.IdusPressureRow item1 in rows)
                    {
                        if (_IdusPressureItemData == null)
                        {
                            _IdusPressureItemData = AlteVan.IdusPressureHelper.GetIdusPressureItemDataTable();
                        }
                        Predicate<AlteVan.db5DataSet.IdusPressureItemRow> matchAll = new Predicate<AlteVan.db5DataSet.IdusPressureItemRow>(
                            o => o.IndoorSerialId == item1.IndoorSerialId && Utiltity.ConvertInt(o.Hz) == 50);
                        List<AlteVan.db5DataSet.IdusPressureItemRow> rows_Item = _IdusPressureItemData.FindAll(matchAll);

                        var item_Tem = item_model;

                        // The model name, Name or NameCN when Name is "-", is compared with each
                        // item's Model through Utiltity.Matches.
                        string modelName = item_Tem.Name.Trim();
                        if (modelName == "-")
                        {
                            modelName = item_Tem.NameCN.Trim();
                        }

                        foreach (AlteVan.db5DataSet.IdusPressureItemRow item_it in rows_Item)
                        {
                            char[] separatorTilde = { '~' };
                            char[] separatorOr = { '|' };

                            if (Utiltity.Matches(item_it.Model.Trim(), modelName.Trim()))
                            {
                                bool tfPressFind_Opt = false;

                                // A "a~b" entry accepts a pressure from a minus opt2 (rounded by
                                // ConvertDouble with 4) up to b. Example: "30~100" with opt2 20
                                // accepts 10 to 100, while 5 sets errType 1 and 120 sets errType
                                // 2. An entry that does not split into exactly two parts leaves
                                // the state unchanged.
                                if (item_it.Pressure_Optional.Contains('~'))
                                {
                                    String[] s = item_it.Pressure_Optional.Split(separatorTilde, StringSplitOptions.RemoveEmptyEntries);
                                    if (s.Length == 2)
                                    {
                                        if (press >= Utiltity.ConvertDouble(Utiltity.ConvertDouble(s[0]) - pressDelta_Opt2, 4)
                                            && press <= Utiltity.ConvertDouble(s[1]))
                                            tfPressFind_Opt = true;
                                        else if (Utiltity.ConvertDouble(Utiltity.ConvertDouble(s[0]) - pressDelta_Opt2, 4) > press)
                                            errType = 1;
                                        else if (press > Utiltity.ConvertDouble(s[1]))
                                            errType = 2;
                                    }
                                }
                                else
                                {
                                    // A "a|b" entry accepts the first value s for which s minus
                                    // opt1 ≤ press ≤ s. Example: "50|100" with opt1 10 and press
                                    // 70 sets errType 2 on 50, then 1 on 100, so the last value
                                    // tried decides errType. A press of 95 passes on 100.
                                    foreach (String s in item_it.Pressure_Optional.Split(separatorOr))
                                    {
                                        if (press < Utiltity.ConvertDouble(Utiltity.ConvertDouble(s) - pressDelta_Opt1, 4))
                                            errType = 1;
                                        else if (press > Utiltity.ConvertDouble(s))
                                            errType = 2;
                                        else
                                        {
                                            errType = 0;
                                            tfPressFind_Opt = true;
                                            break;
                                        }
                                    }
                                }

                                // A pressure match counts only if the unit's capacity, read from
                                // its name, lies within CapacityMin to CapacityMax. The range is
                                // skipped when both are zero. The break leaves only the item loop,
                                // but hasFind stays true.
                                if (tfPressFind_Opt)
                                {
                                    if (item_it.CapacityMax != 0 || item_it.CapacityMin != 0)
                                    {
                                        double cap = GarsaLin.Common.PipingHelper.GetUnitCapWithoutConvert(view_IDUS.IN_Unit.Name);
                                        if (cap >= item_it.CapacityMin && cap <= item_it.CapacityMax)
                                        {
                                            hasFind = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        hasFind = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }


                // errType keeps the last failing comparison. If no item matched at all, it stays 0
                // and message 21059 is used. The message also goes into HandSelectMsg.
                if (!hasFind)
                {
                    if (errType == 1)
                    {
                        //< 
                        string msg = VALVAFEN.Comm.Localization.GetShonMsg("21061") + Environment.NewLine;
                        tips.Append(msg);
                        view_IDUS.HandSelectMsg = msg;
                    }
                    else if (errType == 2)
                    {
                        //>
                        string msg = VALVAFEN.Comm.Localization.GetShonMsg("21060") + Environment.NewLine;
                        tips.Append(msg);
                        view_IDUS.HandSelectMsg = msg;
                    }
                    else
                    {
                        string msg = VALVAFEN.Comm.Localization.GetShonMsg("21059") + Environment.NewLine;
                        tips.Append(msg);
                        view_IDUS.HandSelectMsg = msg;
                    }
                }
            }
            #endregion

            // rtxt_Message is replaced with the tips. CheckRoomRecommendIdus's text is then
            // appended when it is non-empty and not already present.
            this.rtxt_Message.Text = tips.ToString();

            //检查备用连接机型
            string strTmp = CheckRoomRecommendIdus();
            if (strTmp != "")
            {
                if (!this.rtxt_Message.Text.Contains(strTmp))
                {
                    this.rtxt_Message.AppendText(strTmp + Environment.NewLine);
                }
            }

            //根据所选室内机连接备用的室内机
            foreach (ModelView.View_IDUS idusView in View_CurrChooseRoom.ListViewIDUS)
            {
                // Each view's controller list is emptied before rebinding, so the new pick leaves
                // no old entries. SelectedController then runs on the rebuilt list.
                idusView.IdacControllerList.Clear();
                BindIdacController(idusView);
                SelectedController(idusView);
            }
        }
    }
}
