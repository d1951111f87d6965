/*
 * Fills the indoor-unit dialog and moves controller choices between the form and the current unit.
 * FrmIDAC_Shown binds the series and room-type lists and the room's fields, then calls InitData,
 * which copies the current unit (view_IDUS) and its room into the controls and ends with
 * SelectedController. tfLoadingData is raised while controls are filled; InitData and ReLoadSP
 * save the caller's value and put it back, so the flag stays up for the whole of an outer load.
 * SaveIdacControllerList rebuilds the unit's controller list from the four controller boxes that
 * SelectedController fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlteVan;
using GarsaLin.ACSystem;
using GarsaLin.Common;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using VALVAFEN.UIUtil;
using idusRow = AlteVan.db5DataSet.idusRow;

namespace VALVAFEN.Forms
{
    public partial class FrmIDAC : MyForm
    {
        /// <summary>
        /// Fills the lists once the form is up (the group's indoor series, the room types) and the
        /// room's own values, then the selected unit's page.
        /// </summary>
        private void FrmIDAC_Shown(object sender, EventArgs e)
        {
            // Raised before any DataSource or SelectedValue is set and lowered in finally, so it
            // comes down even when loading throws.
            tfLoadingData = true;
            try
            {
                // One language check chooses the Chinese or English display column for both lists.
                bool isZh = LocalSetting.SettingPar.Language == "lang-zh";
                // The series list is bound only when the group has indoor sorts; InitData checks
                // the list's DataSource before it selects a series.
                if (g_group != null && g_group.IndoorSorts != null)
                {
                    cmb_IdusSerial.DisplayMember = isZh ? "SubSerial" : "SubSerialEN";
                    cmb_IdusSerial.ValueMember = "ID";
                    cmb_IdusSerial.DataSource = g_group.IndoorSorts;
                }
                cmbRoomType.DisplayMember = isZh ? "Type_Chinese" : "Type_English";
                cmbRoomType.ValueMember = "RoomId";
                cmbRoomType.DataSource = RoomHelper.GetRoomList((int)RoomListTypeEnum.RoomName);
                // Set after DataSource, since selection by value needs the bound list.
                cmbRoomType.SelectedValue = View_CurrChooseRoom.RoomNameID;

                txtRoomName.Text = View_CurrChooseRoom.UnitFlag;
                txtFloorNumber.Text = View_CurrChooseRoom.FloorNumber;
                ckbRoomLimitRecommend.Checked = CurrentFloor.RoomLimitSwitch;

                // The area ID comes from the current floor's plug config, read as an int.
                IdusPressureData = IdusPressureHelper.GetIdusPressureDataTable(Utiltity.ConvertInt(PlugConfig.GetAreaIDFromPlugConfig(CurrentFloor)), 0);

                InitData();
            }
            catch (Exception ex)
            {
                // Errors are only logged; the dialog stays open with whatever was filled before
                // the failure.
                Logger.Write("FrmIDAC,加载内机界面信息时出现问题,FrmIDAC_Shown()." + ex.ToString());
            }
            finally
            {
                tfLoadingData = false;
            }
        }

        /// <summary>
        /// Shows the current unit (view_IDUS) and its room: units of the room, series, piping,
        /// static pressure, indoor conditions, chosen model, loads and controllers.
        /// </summary>
        private void InitData()
        {
            if (view_IDUS == null) return;
            // From FrmIDAC_Shown the flag is already true, so restoring the saved value keeps it
            // true until Shown's finally lowers it.
            bool loading = tfLoadingData;
            tfLoadingData = true;
            try
            {
                // The list follows ListViewIDUS, whose order txtRoomName_TextChanged indexes by.
                cmbAC.DisplayMember = "unitPosiName";
                // Items are the room's IN_Unit objects, and the next line selects by that object
                // itself.
                cmbAC.DataSource = View_CurrChooseRoom.ListViewIDUS.Select(v => v.IN_Unit).ToList();
                cmbAC.SelectedItem = view_IDUS.IN_Unit;
                if (cmb_IdusSerial.DataSource != null)
                {
                    // Works because ValueMember is "ID": the series entry whose ID equals the
                    // unit's ID is selected.
                    cmb_IdusSerial.SelectedValue = view_IDUS.IN_Unit.ID;
                }
                txtUnitCount.Text = View_CurrChooseRoom.UnitCount.ToString();
                txtLocalMark.Text = view_IDUS.strSystemDIYName;

                // Kept so that ReLoadView can put them back after a new recommendation.
                dStaticPressure = view_IDUS.IN_Unit.StaticPressure;
                dBranchLength = view_IDUS.BranchLength;
                iCurveNum = view_IDUS.CurveNum;
                dFallHeight = view_IDUS.FallHeight;

                lbl_txtBranchLength.Text = UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                lbl_StaticPressure.Text = UnitConversion.GetUnitSymbol(UnitCode.PressureUnit);
                lbl_InDBT_Cool.Text = lbl_InWBT_Cool.Text = lbl_InDBT_Heat.Text = UnitConversion.GetUnitSymbol(UnitCode.TemperatureUnit);
                lbl_TotalRatedCoolUnit.Text = lbl_TotalRatedHeatUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);

                txtBranchLength.Text = view_IDUS.BranchLength.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                txtCurveNum.Text = view_IDUS.CurveNum.ToString();
                txtFallHeight.Text = view_IDUS.FallHeight.ToOutputUnit(UnitCode.LengthUnit, false).ToString();
                // Nested call; ReLoadSP also saves and restores the flag.
                ReLoadSP();

                // SetValue keeps the room's temperatures within each box's Minimum and Maximum
                // instead of letting an out-of-range value reach the box.
                SetValue(txtInDBT_Cool, View_CurrChooseRoom.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false));
                SetValue(txtInWBT_Cool, View_CurrChooseRoom.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false));
                SetValue(txtInDBT_Heat, View_CurrChooseRoom.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false));
                txtInRelativeHumidity.Text = View_CurrChooseRoom.RelativeHumidity_C.ToString("f2");

                BinddingModel();
                idusRow model = view_IDUS.GetSelectModelItem();
                if (model != null)
                {
                    // A model whose Name is "-" is known by its Chinese name instead.
                    SelectModel = model.Name.Equals("-") ? model.NameCN : model.Name;
                    txtChooseModel.Text = model.NameCustomer;
                }

                // Loads, wind or load view and rated values are shown first; the controller boxes
                // are filled last.
                ReLoadAREACalBurthen();
                ReSetWindOrLoad();
                ShowRatedCoolHeatValue();
                SelectedController(view_IDUS);
            }
            finally
            {
                tfLoadingData = loading;
            }
        }

        /// <summary>
        /// Puts a value into a number box, held within the box's range.
        /// </summary>
        private static void SetValue(NumericUpDown box, double value)
        {
            // Convert.ToDecimal throws OverflowException for NaN, infinity or values beyond
            // decimal's range.
            decimal d = Convert.ToDecimal(value);
            // For a box of 10 to 30, a value of 35 shows 30 and 5 shows 10.
            box.Value = Math.Min(box.Maximum, Math.Max(box.Minimum, d));
        }

        /// <summary>
        /// 重新显示当前内机的静压
        /// </summary>
        private void ReLoadSP()
        {
            bool loading = tfLoadingData;
            tfLoadingData = true;
            txt_StaticPressure.Text = view_IDUS.IN_Unit.StaticPressure.ToOutputUnit(UnitCode.PressureUnit, false).ToString();
            tfLoadingData = loading;
        }

        /// <summary>
        /// Gives a unit with a chosen model the standard controllers of that model when it has
        /// none yet.
        /// </summary>
        private void BindIdacController(View_IDUS idus)
        {
            // A unit without a chosen model gets no controllers.
            if (idus.GetSelectModelItem() == null) return;
            ControllerHelper.SetIdacControllerList(idus, LocalSetting.SettingPar.AREA);
        }

        /// <summary>
        /// Shows the controllers of the current unit: each box lists the controllers its model
        /// takes (remote type 1, wired type 2), the first entry being none, and selects the
        /// unit's own.
        /// </summary>
        private void SelectedController(View_IDUS idus)
        {
            // Only the unit on display fills the boxes; for any other unit nothing changes.
            if (idus != view_IDUS) return;
            List<IdacController> all = new List<IdacController>();
            idusRow model = idus.GetSelectModelItem();
            if (model != null)
            {
                string name = View_Common.CurProjectInfo.IsChina ? model.NameCN : model.Name;
                // Fan units and fresh-air units (IsNewWind == 1) query with isFan = 1, all others
                // with 0.
                short isFan = (idus.IsFan || idus.IsNewWind == 1) ? (short)1 : (short)0;
                all = ControllerHelper.GetIdacControllerList(LocalSetting.SettingPar.AREA, name, isFan);
            }
            // Only the first two controllers of each type are shown, and SaveIdacControllerList
            // writes back at most these four.
            List<IdacController> remote = idus.IdacControllerList.Where(o => o.ControllerType == 1).ToList();
            List<IdacController> wired = idus.IdacControllerList.Where(o => o.ControllerType == 2).ToList();
            BindController(cmb_Telecontroller, txt_Telecontroller, all, 1, remote.Count > 0 ? remote[0] : null);
            BindController(cmb_Telecontroller1, txt_Telecontroller1, all, 1, remote.Count > 1 ? remote[1] : null);
            BindController(cmb_Remote, txt_Remote, all, 2, wired.Count > 0 ? wired[0] : null);
            BindController(cmb_Remote1, txt_Remote1, all, 2, wired.Count > 1 ? wired[1] : null);
        }

        private void BindController(ComboBox cmb, TextBox txtCount, List<IdacController> all, int type, IdacController selected)
        {
            List<IdacController> items = new List<IdacController>();
            // Index 0 is a blank entry meaning no controller, which AddController skips.
            items.Add(new IdacController() { ControllerName = "", CustomerName = "", ControllerType = type });
            items.AddRange(all.Where(o => o.ControllerType == type));
            cmb.DisplayMember = "CustomerName";
            cmb.ValueMember = "ControllerName";
            cmb.DataSource = items;
            // Matched by ControllerName; a unit's controller missing from the model's list gives
            // -1 and so shows the blank entry.
            int index = selected == null ? 0 : items.FindIndex(o => o.ControllerName == selected.ControllerName);
            cmb.SelectedIndex = index < 0 ? 0 : index;
            // When the index is above 0 the selection was found, so selected is not null here.
            txtCount.Text = cmb.SelectedIndex == 0 ? "0" : selected.Quantity.ToString();
        }

        /// <summary>
        /// Writes the controllers chosen on the controller page into the current unit's list.
        /// </summary>
        private void SaveIdacControllerList()
        {
            // Cleared first, so a box set to blank or given no positive quantity removes that
            // controller from the unit.
            view_IDUS.IdacControllerList.Clear();
            AddController(cmb_Telecontroller, txt_Telecontroller, 1);
            AddController(cmb_Telecontroller1, txt_Telecontroller1, 1);
            AddController(cmb_Remote, txt_Remote, 2);
            AddController(cmb_Remote1, txt_Remote1, 2);
        }

        private void AddController(ComboBox cmb, TextBox txtCount, int type)
        {
            IdacController item = cmb.SelectedItem as IdacController;
            // A count of "2" adds the controller with Quantity 2; zero, a negative or text that
            // ConvertInt turns into 0 or less adds nothing.
            int quantity = Utiltity.ConvertInt(txtCount.Text.Trim());
            if (item == null || cmb.SelectedIndex <= 0 || quantity <= 0) return;
            view_IDUS.IdacControllerList.Add(new IdacController()
            {
                ControllerName = item.ControllerName,
                CustomerName = item.CustomerName,
                ControllerType = type,
                Quantity = quantity,
                IsStandard = item.IsStandard
            });
        }

        /// <summary>
        /// A hand-picked ordinary unit must cover its share of the room load with its actual
        /// capacity, in each mode the floor shows; returns the tip when it does not.
        /// </summary>
        private string CheckOneCap(idusRow item_model)
        {
            if (item_model == null) return string.Empty;
            // Each mode is checked only when the floor shows it; with cooling shown, an actual 5.6
            // against a required 6.0 gives the tip.
            if ((tfShowCool && view_IDUS.ActualBurthen < view_IDUS.ResultBurthenC) ||
                (tfShowHeat && view_IDUS.ActualBurthenH < view_IDUS.ResultBurthenH))
            {
                // Ends with a newline so this tip can be joined to others.
                return Localization.GetShonMsg("21046") + Environment.NewLine;
            }
            return string.Empty;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
