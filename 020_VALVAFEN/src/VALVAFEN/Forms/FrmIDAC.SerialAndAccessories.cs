/*
 * Handles the indoor-unit part of the form: choosing a model and series, working out and showing
 * capacities, picking controller accessories with their pictures, checking piping and temperature
 * input, and naming units. IDUS_SelectedHandler stores the chosen model row on view_IDUS and
 * computes its adjusted cooling, heating and sensible capacities. OtherModel_Show then formats
 * those stored values into the capacity text boxes, so it shows current figures only if
 * IDUS_SelectedHandler ran first for the same model. Series changes go through ChangeSerial, which
 * clears the model fields and then triggers the recommend, refresh and reload routines in a fixed
 * order. The controller combos each set a quantity box and load a matching picture, which the
 * picture click handlers can open in a larger form.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Common;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using VALVAFEN.ControlEx;
using GarsaLin.Common;
using GarsaLin.Forms;
using IxdaRa;
using VALVAFEN;

namespace VALVAFEN.Forms
{
    public partial class FrmIDAC : MyForm
    {
        /// <summary>
        /// Fills the model name and capacity boxes for a chosen row; each capacity box reads
        /// "rated/actual" or "rated/actual/sensible" in the output capacity unit, with two
        /// decimals.
        /// </summary>
        private void OtherModel_Show(Floor _Floor, AlteVan.db5DataSet.idusRow SelectItem)
        {
            cboIDACModel.DataSource = null;
            double showCoolModify = FloorCalculator.GetEnvironmentTempModify(_Floor, true, this.View_CurrChooseRoom);
            double showHeatModify = FloorCalculator.GetEnvironmentTempModify(_Floor, false, this.View_CurrChooseRoom);
            // A Name of "-" means the row has no usable model name, so NameCN is used for
            // SelectModel instead.
            if (SelectItem.Name.Equals("-"))
            {
                SelectModel = SelectItem.NameCN;
            }
            else
            {
                SelectModel = SelectItem.Name;
            }
            txtChooseModel.Text = SelectItem.NameCustomer;
            tfSetModel = true;

            // These "/-" placeholders remain for whichever mode the branches below do not cover:
            // in Cool mode the heat box keeps it, in Warm mode the cool box keeps it.
            txtCool.Text = SelectItem.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/-";
            txtHeat.Text = SelectItem.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/-";

            double showHeatModifyIn = FloorCalculator.GetShowHeatModify_In(_Floor, view_IDUS, this.View_CurrChooseRoom);
            string strCapSimulateCheck;
            // The mode comes from CurrentFloor, not from the _Floor parameter.
            if (CurrentFloor.HeatingCool == (short)HeatingCool.Cool)
            {
                // Builds three values for cooling, for example "5.60/5.04/3.78": rated cooling,
                // actual cooling burden, then actual sensible burden.
                strCapSimulateCheck = SelectItem.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/" + view_IDUS.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                strCapSimulateCheck += "/" + view_IDUS.ActualBurthenSH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                txtCool.Text = strCapSimulateCheck;
            }
            else if (CurrentFloor.HeatingCool == (short)HeatingCool.Warm)
            {
                txtHeat.Text = SelectItem.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/" + view_IDUS.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
            }
            else if (CurrentFloor.HeatingCool == (short)HeatingCool.CoolWarm)
            {
                txtHeat.Text = SelectItem.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/" + view_IDUS.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                strCapSimulateCheck = SelectItem.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") + "/" + view_IDUS.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                strCapSimulateCheck += "/" + view_IDUS.ActualBurthenSH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                txtCool.Text = strCapSimulateCheck;
            }
        }
        /// <summary>
        /// Replaces the selected model on view_IDUS with the given row and works out its actual
        /// capacities. Rated capacity is multiplied by the floor's environment temperature factor,
        /// and sensible cooling is multiplied again by GetShowHeatModify_In. For example, CoolCap
        /// 5.6 with factor 0.9 gives 5.04, and an inner factor of 0.75 gives 3.78.
        /// </summary>
        private void IDUS_SelectedHandler(Floor _Floor, AlteVan.db5DataSet.idusRow item)
        {
            int heatingCool = CurrentFloor.HeatingCool;
            double showCoolModify = FloorCalculator.GetEnvironmentTempModify(_Floor, true, this.View_CurrChooseRoom);
            double showHeatModify = FloorCalculator.GetEnvironmentTempModify(_Floor, false, this.View_CurrChooseRoom);
            // Clearing before ImportRow leaves the table holding exactly one row, the given item,
            // which FillCap later reads as the first row.
            view_IDUS.SelectedModelItem.Rows.Clear();
            view_IDUS.SelectedModelItem.ImportRow(item);
            // Room-area mode fills cooling, heating and sensible values whatever the floor's mode
            // is; otherwise only the values for the current mode are updated and the rest keep
            // their old values.
            if (View_CurrChooseRoom.IsRoomArea)
            {
                //按房间配置
                view_IDUS.ResultBruthenWind = View_CurrChooseRoom.WindBurthen / View_CurrChooseRoom.ListViewIDUS.Count;
                view_IDUS.ActualBurthen = item.CoolCap * showCoolModify;
                view_IDUS.ActualBurthenH = item.HeatCap * showHeatModify;
                // GetShowHeatModify_In is given view_IDUS only after ActualBurthen has been set,
                // so anything it reads from the view is already current.
                double showHeatModifyIn = FloorCalculator.GetShowHeatModify_In(_Floor, view_IDUS, this.View_CurrChooseRoom);
                view_IDUS.ActualBurthenSH = item.CoolCap * showCoolModify * showHeatModifyIn;
            }
            else
            {
                if (heatingCool == (short)HeatingCool.Cool)
                {
                    view_IDUS.ActualBurthen = item.CoolCap * showCoolModify;
                    double showHeatModifyIn = FloorCalculator.GetShowHeatModify_In(_Floor, view_IDUS, this.View_CurrChooseRoom);
                    view_IDUS.ActualBurthenSH = item.CoolCap * showCoolModify * showHeatModifyIn;
                }
                else if (heatingCool == (short)HeatingCool.Warm)
                {
                    view_IDUS.ActualBurthenH = item.HeatCap * showHeatModify;
                }
                else
                {
                    view_IDUS.ActualBurthenH = item.HeatCap * showHeatModify;
                    view_IDUS.ActualBurthen = item.CoolCap * showCoolModify;

                    double showHeatModifyIn = FloorCalculator.GetShowHeatModify_In(_Floor, view_IDUS, this.View_CurrChooseRoom);
                    view_IDUS.ActualBurthenSH = item.CoolCap * showCoolModify * showHeatModifyIn;
                }
            }
                
        }
        private void cmb_IdusSerial_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignored while data is loading, so filling the combo from code does not start a
            // series change.
            if (!tfLoadingData)
            {
                //系列变动
                IndoorSerial selectIndSerial = cmb_IdusSerial.SelectedItem as IndoorSerial;
                // Does nothing when no series is selected or the room has no units yet, because
                // ChangeSerial compares against the first unit.
                if (selectIndSerial == null || View_CurrChooseRoom.IDACUnitList.Count == 0)
                    return;
                else
                    ChangeSerial(View_CurrChooseRoom, selectIndSerial);
            }
        }
        /// <summary>
        /// 更换系列
        /// </summary>
        /// <param name="roomUnit"></param>
        /// <param name="theSerial"></param>
        private void ChangeSerial(RoomUnit roomUnit, IndoorSerial theSerial)
        {
            // Stops when the room has no units, or when the chosen series ID already equals the
            // first unit's ID, so picking the current series again changes nothing.
            if (roomUnit.IDACUnitList.Count < 1)
            {
                return;
            }
            else if (theSerial.ID == roomUnit.IDACUnitList[0].ID)
            {
                return;
            }

            // After the series is swapped, the model and capacity fields are cleared because they
            // no longer match; then the combo is synced and the recommendation, display and burden
            // values are rebuilt in this order.
            View_Common.ChangeSerial(roomUnit, theSerial);
            
            txtCool.Text = "";
            txtHeat.Text = "";
            txtChooseModel.Text = "";
            cboIDACModel.DataSource = null;
            
            cmb_IdusSerial.SelectedValue = theSerial.ID;
            CheckIdusRecommend();
            refleshValue();

            ReLoadAREACalBurthen();
            ReLoadSP();
        }
        /// <summary>
        /// 查找配件
        /// </summary>
        /// <param name="AreaId"></param>
        /// <param name="IsFan"></param>
        /// <param name="Name"></param>
        private AlteVan.db5DataSet.AccessoryRow BindAccessory(Int16 AreaId, Int16 IsFan, string Name)
        {
            AlteVan.db5DataSet.AccessoryRow ctrowtemp = null;
            var list = AccessoryHelper.GetConctrolByModel(AreaId, IsFan);
            if (list != null && list.Count > 0)
            {
                foreach (var item in list)
                {
                    if (Utiltity.Matches(item.Model.Trim(), Name.Trim()))
                    {
                        ctrowtemp = item;
                    }
                }
            }
            return ctrowtemp;
        }
        private void cmb_Telecontroller_SelectedIndexChanged(object sender, EventArgs e)
        {
            StringBuilder sbd = new StringBuilder();
            // The quantity becomes "1" for any entry other than index 0, but blank text then
            // forces it back to "0", so the blank check takes precedence.
            if (cmb_Telecontroller.SelectedIndex != 0)
            {
                txt_Telecontroller.Text = "1";
            }
            if (string.IsNullOrWhiteSpace(cmb_Telecontroller.Text))
            {
                txt_Telecontroller.Text = "0";
            }
            string strPath = cmb_Telecontroller.SelectedValue.ToString();
            // The picture path is StartupPath\Pic\Controller\<selected value>.png; with no such
            // file the picture box is cleared.
            string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Pic", "Controller", strPath + ".png");
            if (File.Exists(fileName))
            {
                Image img = Image.FromFile(fileName);
                pic_YK.Image = img;
            }
            else
            {
                pic_YK.Image = null;
            }
        }
        /// <summary>
        /// 运行控制器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_Remote_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as the telecontroller combo, but it sets txt_Remote and shows the
            // picture in pic_XK.
            if (cmb_Remote.SelectedIndex != 0)
            {
                txt_Remote.Text = "1";
            }
            if (string.IsNullOrWhiteSpace(cmb_Remote.Text))
            {
                txt_Remote.Text = "0";
            }
            string strPath = cmb_Remote.SelectedValue.ToString();

            string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Pic", "Controller", strPath + ".png");
            if (File.Exists(fileName))
            {
                Image img = Image.FromFile(fileName);
                pic_XK.Image = img;
            }
            else
            {
                pic_XK.Image = null;
            }
        }
        private void cmb_RCR_SelectedIndexChanged(object sender, EventArgs e)
        {
            StringBuilder sbd = new StringBuilder();
            // The quantity follows the text: "1" when an entry is shown and "0" when it is empty.
            if (!string.IsNullOrEmpty(cmb_RCR.Text))
            {
                txt_RCR.Text = "1";
            }
            if (string.IsNullOrEmpty(cmb_RCR.Text))
            {
                txt_RCR.Text = "0";
            }
            // When the unit is neither a fan unit nor marked with IsNewWind 1, any RCR selection
            // is cleared and its quantity is reset to "0", so only those unit types keep one.
            if (!view_IDUS.IsFan && view_IDUS.IsNewWind != 1 && !string.IsNullOrEmpty(cmb_RCR.Text))
            {
                cmb_RCR.Text = "";
                txt_RCR.Text = "0";
                sbd.Append(VALVAFEN.Comm.Localization.GetShonMsg("21030"));
            }
        }
        /// <summary>
        /// 遥控器键盘输入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_Remote_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            #region
            // Characters from 32 up are printable and are blocked, so the text cannot be typed and
            // an entry must be picked from the list. Control keys such as backspace (8) and enter
            // (13) still pass through.
            if (e.KeyChar >= 32)
            {
                e.Handled = true;
            }
            #endregion
        }

        private void cmb_Telecontroller_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            #region
            // Same rule as cmb_Remote_KeyPress: printable keys are swallowed and control keys pass
            // through.
            if (e.KeyChar >= 32)
            {
                e.Handled = true;
            }
            #endregion
        }

        private void cmb_RCR_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            #region
            // Same key rule for the RCR combo.
            if (e.KeyChar >= 32)
            {
                e.Handled = true;
            }
            #endregion
        }
        /// <summary>
        /// 更新房间信息--按运行制冷量为依据更新该房间的制冷量
        /// </summary>
        private void FillCap()
        {
            // Copies each view's selected model capacities to its IN_Unit and to the room unit
            // whose unitPosiName matches the view's strSystemDIYName. Views with no selected model
            // are skipped, and only the first matching room unit is updated.
            foreach (var item in CurrChooseRoom.ListViewIDUS)
            {
                if (item.SelectedModelItem.Count == 0)
                    continue;

                var idus = item.SelectedModelItem.First();
                item.IN_Unit.CoolCap = idus.CoolCap;
                item.IN_Unit.HeatCap = idus.HeatCap;

                IDACUnit in_unit = CurrChooseRoom.IDACUnitList.Find(btx => Utiltity.Matches(btx.unitPosiName, item.strSystemDIYName));

                if (in_unit != null)
                {
                    in_unit.CoolCap = idus.CoolCap;
                    in_unit.HeatCap = idus.HeatCap;
                }
            }
        }
        /// <summary>
        /// 节点信息配管5m
        /// </summary>
        /// <returns></returns>
        private bool ValidPipingLength()
        {
            bool isvalid = true;
            #region
            string branchLength = txtBranchLength.Text;
            if (string.IsNullOrWhiteSpace(branchLength) || Utiltity.ConvertDouble(branchLength) <= 0)
            {
                MessageBox.Show(string.Format(VALVAFEN.Comm.Localization.GetShonMsg("1043")));
                return false;
            }
            foreach (var item in View_CurrChooseRoom.ListViewIDUS)
            {
                bool havaODU = false;
                // The unit is looked up by PosiName in CurrChooseRoom, while the loop runs over
                // View_CurrChooseRoom.
                var uni = CurrChooseRoom.ListViewIDUS.Find(btx => Utiltity.Matches(btx.PosiName, item.PosiName));
                if (uni!=null)
                {
                    IDACUnit in_unit = uni.IN_Unit;
                    if (in_unit.connectPointList.Count > 0)
                    {
                        // Only the first connection point is checked; the unit counts as connected
                        // to an outdoor unit when its tail's conUnitName is "odac".
                        ConnectPoint cpt = in_unit.connectPointList[0];
                        if (cpt.tailUnit!=null)
                        {
                            if (cpt.tailUnit.conUnitName=="odac")
                            {
                                havaODU = true;
                            }
                        }
                    }
                }
                if (!havaODU)
                {
                    #region new branch length
                    string strTemp = GarsaLin.Common.NPOIHelper.Maxvalue(CurrentFloor, 10, false);
                    // A maximum of "-" means no branch-length limit applies, so the check is
                    // skipped.
                    if (strTemp != "-")
                    {
                        if (item.BranchLength > Utiltity.ConvertDouble(strTemp))
                        {
                            MessageBox.Show("["+item.strSystemDIYName+"]"+string.Format(VALVAFEN.Comm.Localization.GetShonMsg("1096"),
                                Utiltity.ConvertDouble(strTemp).ToOutputUnit(UnitCode.LengthUnit).ToString(),
                                UnitConversion.GetUnitSymbol(UnitCode.LengthUnit)));
                            return false;
                        }
                    }
                    #endregion new branch length
                }


                // The fixed limit of 90 is passed through ToConstConvert for the length unit.
                // Math.Abs makes units below the outdoor unit (negative fall) face the same limit,
                // so -95 fails if the converted limit is 90.
                double heightMax = ObjectExtensions.ToConstConvert(90d, UnitCode.LengthUnit);

                if (Math.Abs(item.FallHeight) > heightMax)
                {
                    MessageBox.Show("[" + item.strSystemDIYName + "]" + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("1100"),
                        heightMax.ToOutputUnit(UnitCode.LengthUnit, false),
                        UnitConversion.GetUnitSymbol(UnitCode.LengthUnit)));
                    return false;
                }
            }
            #endregion
            return isvalid;
        }
        private bool CheckVolidTemp()
        {
            bool isvalid = true;
            // Cooling dry-bulb must be strictly above wet-bulb: 27 over 19 passes, while 19 and 19
            // fails. On failure the room tab is brought forward so the user sees the fields.
            if (this.txtInDBT_Cool.Value <= this.txtInWBT_Cool.Value)
            {
                this.tabControl1.SelectedTab = this.PageRoom;
                return false;
            }
            return isvalid;
        }
        /// <summary>
        /// Returns the distinct recommended fresh-air models for the current floor's area, in the
        /// order they first appear in the pressure table. The area ID comes from the plug
        /// configuration.
        /// </summary>
        private List<string> GetNewWindRecommend()
        {
            AlteVan.db5DataSet.NewWindPressureDataTable newWindPressureData = null;
            if (newWindPressureData == null)
            {
                 newWindPressureData = NewWindPressureHelper.Get();
            } 
            #region new wind recommend [1 / [2             
            int areaid = Utiltity.ConvertInt(GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(View_Common.CurrentFloor));
            #region 
            List<AlteVan.db5DataSet.NewWindPressureRow> nwpR = newWindPressureData.Where(btz => btz.AreaID == areaid).ToList();
            List<string> newWindModel = new List<string> { };
            foreach (var item in nwpR)
            {
                if (item.IsRecommend)
                {
                    if (!newWindModel.Contains(item.Model))
                    {
                        newWindModel.Add(item.Model);
                    }
                }
            }
            #endregion
            #endregion new wind recommend [1 / [2
            return newWindModel;
        }

        private void txtUnitCount_TextChanged(object sender, EventArgs e)
        {
            int unitCount = -1;
            // Text that is not a whole number leaves UnitCount unchanged. A negative number resets
            // the box to "0", which raises this event again and then stores 0.
            if (int.TryParse(txtUnitCount.Text, out unitCount))
            {
                if (unitCount >= 0)
                {
                    View_CurrChooseRoom.UnitCount = unitCount;
                }
                else
                {
                    txtUnitCount.Text = "0";
                }
            }
        }

        private void cmb_Telecontroller1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like the first telecontroller handler, but the blank check reads SelectedValue
            // instead of Text; the picture goes to pic_YK2.
            if (cmb_Telecontroller1.SelectedIndex != 0)
            {
                txt_Telecontroller1.Text = "1";
            }
            if (string.IsNullOrWhiteSpace(cmb_Telecontroller1.SelectedValue.ToString()))
            {
                txt_Telecontroller1.Text = "0";
            }

            string strPath = cmb_Telecontroller1.SelectedValue.ToString();
            string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Pic", "Controller", strPath + ".png");
            if (File.Exists(fileName))
            {
                Image img = Image.FromFile(fileName);

                pic_YK2.Image = img;

            }
            else
            {
                pic_YK2.Image = null;
            }
        }

        private void cmb_Remote1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like cmb_Remote_SelectedIndexChanged, with the blank check on SelectedValue
            // and the picture shown in pic_XK2.
            if (cmb_Remote1.SelectedIndex != 0)
            {
                txt_Remote1.Text = "1";
            }
            if (string.IsNullOrWhiteSpace(cmb_Remote1.SelectedValue.ToString()))
            {
                txt_Remote1.Text = "0";
            }

            string strPath = cmb_Remote1.SelectedValue.ToString();

            string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Pic", "Controller", strPath + ".png");
            if (File.Exists(fileName))
            {
                Image img = Image.FromFile(fileName);
                pic_XK2.Image = img;
            }
            else
            {
                pic_XK2.Image = null;
            }
        }
        private void txtLocalMark_TextChanged(object sender, EventArgs e)
        {
            // Keeps the current view's custom name in step with the local mark box.
            // txtRoomName_TextChanged relies on this when it sets that box.
            view_IDUS.strSystemDIYName = this.txtLocalMark.Text;
        }

        private void ckbRoomLimitRecommend_CheckedChanged(object sender, EventArgs e)
        {
            // The floor's RoomLimitSwitch follows the checkbox state.
            if (this.ckbRoomLimitRecommend.Checked)
            {
                CurrentFloor.RoomLimitSwitch = true;
            }
            else
            {
                CurrentFloor.RoomLimitSwitch = false;
            }
        }

        private void txtRoomName_TextChanged(object sender, EventArgs e)
        {
            // When RoomcheckBox is checked and cmbAC is bound, every unit in the room is renamed
            // "<room name>_IDU_<n>" counting from 1, so "Office" gives "Office_IDU_1",
            // "Office_IDU_2". The local mark then shows the unit at cmbAC's selected index, which
            // assumes the combo lists units in the same order as ListViewIDUS.
            View_CurrChooseRoom.UnitFlag = this.txtRoomName.Text;
            if (this.RoomcheckBox.Checked)
            {
                if (this.cmbAC.DataSource == null) return;
                int selectindex = this.cmbAC.SelectedIndex;
                for (int i = 0; i < View_CurrChooseRoom.ListViewIDUS.Count; i++)
                {
                    View_IDUS item = View_CurrChooseRoom.ListViewIDUS[i];
                    item.strSystemDIYName = this.txtRoomName.Text + "_IDU_" + (i + 1).ToString();
                }
                this.txtLocalMark.Text = View_CurrChooseRoom.ListViewIDUS[selectindex].strSystemDIYName;
            }
        }

        private void pic_YK_Click(object sender, EventArgs e)
        {
            // Opens the current picture in an FrmFade form; clicking an empty picture does
            // nothing. The other three picture handlers follow the same rule.
            if (pic_YK.Image!=null)
            {
                FrmFade f = new FrmFade(pic_YK.Image);
                f.Show();
            }
        }

        private void pic_XK_Click(object sender, EventArgs e)
        {
            if (pic_XK.Image!=null)
            {
                FrmFade f=new FrmFade(pic_XK.Image);
                f.Show();
            }
        }

        private void pic_YK2_Click(object sender, EventArgs e)
        {
            if (pic_YK2.Image != null)
            {
                FrmFade f = new FrmFade(pic_YK2.Image);
                f.Show();
            }
        }

        private void pic_XK2_Click(object sender, EventArgs e)
        {
            if (pic_XK2.Image != null)
            {
                FrmFade f = new FrmFade(pic_XK2.Image);
                f.Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The standard designer dispose: the components container is released only on an
            // explicit dispose, then the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
