/*
 * Lets the user choose the outdoor unit model for a floor's air-conditioning system and applies it
 * to that system. When shown, it fills the capacity-ratio choices, lists the outdoor series that
 * suit the floor's electrics, and loads the stored selection into a working copy, tempODUS.
 * Recommend and manual choice run the same chain of floor checks and then fill tempODUS through
 * SetOdusModel. OK validates the pick, copies it onto the live system ODUS, rebuilds branches and
 * mode converters, and records an undo step when ODUS differs from the snapshot taken in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.UIUtil;
using VALVAFEN.ModelView;
using GarsaLin.Common;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using IxdaRa;


namespace VALVAFEN.Forms
{
    /// <summary>
    /// 室外机
    /// </summary>
    [AttrOpenRight("室外机信息")]
    public partial class FrmODAC : VALVAFEN.UIUtil.MyForm
    {
        /// <summary>
        /// Floor being edited. Its first outdoor unit object becomes the system's unit on OK. This
        /// dialog also writes the floor's AllocationRate, OdusSeries, Refrigerant, Isstarded and
        /// correction factors.
        /// </summary>
        Room.Floor CurrentFloor;

        private FrmMain frmMain;

        /// <summary>
        /// Set to true by both SetOdusModel overloads, and set back to false by every pressure
        /// edit. kbOK_Click reads it to decide whether a changed pressure or ratio has been
        /// followed by a fresh pick.
        /// </summary>
        bool tfSetModel = false;

        /// <summary>
        /// The floor's IsHeatPump and Frequency as doubles, set in the constructor. They are passed
        /// to the model-row lookups in AddToBaseModule and listOdusByNewWind.
        /// </summary>
        double funType = 0;
        double frq = 0;

        /// <summary>
        /// Picked model row. SetOdusModel clears it, imports one row and assigns the same table to
        /// tempODUS.SelectedModelItem, so ClearModel empties it through that property. OK applies a
        /// model only when this table has rows.
        /// </summary>
        private db5DataSet.odusDataTable tempSelectedItem = new db5DataSet.odusDataTable();

        /// <summary>
        /// Re-read from the ratio combo each time a candidate is checked, in selectodus and
        /// NewIsPassValiate. A candidate passes when its integer ratio lies between minCappercent
        /// and this value, both ends included.
        /// </summary>
        int maxCappercent = 0; //能力配比的上线
        /// <summary>
        /// Lower ratio bound in percent, set by InitCappercent to 50 or 80 and copied onto
        /// ODUS.CapacityPercentMin as a fraction.
        /// </summary>
        int minCappercent = 0;
        /// <summary>
        /// Ratio in percent of the last row accepted by selectodus.
        /// </summary>
        int currPecent = 0; //当前外机配比的值

        /// <summary>
        /// Total rated indoor cooling capacity in input units, set in InitData. It is the numerator
        /// of every ratio that getCapacityPercent and SetCap compute.
        /// </summary>
        double Alliduscap = 0; //内机的容量

        /// <summary>
        /// Working copy of the system. Recommend, manual choice and the capacity calculations write
        /// here, and OK copies the chosen fields onto ODUS.
        /// </summary>
        VALVAFEN.ModelView.View_ODUS tempODUS;
        /// <summary>
        /// Live system object. Most of it changes only in kbOK_Click, but ClearModel also clears
        /// its model name and selection while the dialog is open.
        /// </summary>
        private VALVAFEN.ModelView.View_ODUS ODUS;

        /// <summary>
        /// Outdoor_ID of the series the current pick came from. InitData sets it from the floor's
        /// stored series, and both pick buttons set it from the combo. OK refuses when the combo
        /// shows a different series, so a series change needs a new pick. With no stored series it
        /// stays 0 until a button sets it.
        /// </summary>
        int seriesvalue;

        /// <summary>
        /// Detached copy of the system as it was on entry. kbOK_Click compares it property by
        /// property with ODUS, and it is the object handed to undo.
        /// </summary>
        VALVAFEN.ModelView.View_ODUS mViewOdusOrg;


        public FrmODAC(FrmMain frm, VALVAFEN.Room.Floor floor, VALVAFEN.ModelView.View_ODUS odus)
        {
            frmMain = frm;
            odus = floor.ViewODUSList.First();
            InitializeComponent();

            this.OnRefreshedLanguage += new RefreshedLanguageHandler(FrmODAC_OnRefreshedLanguage);
            VALVAFEN.Comm.Localization.RefreshLanguage(this);


            try
            {
                // The XML round trip gives a detached snapshot of the system as it was on entry.
                // On OK it is compared with the edited object to tell whether anything changed,
                // and changed parts are pushed as undo targets when undo recording is on.
                var strOri = GarsaLin.Common.SerializerHelper<VALVAFEN.ModelView.View_ODUS>.XmlSerialize(odus);
                mViewOdusOrg = GarsaLin.Common.SerializerHelper<VALVAFEN.ModelView.View_ODUS>.XmlDeserializeStr(strOri);
                CurrentFloor = floor;
                // After the replacement on the next line, tempODUS.OUT_Unit is a separate object
                // from ODUS.OUT_Unit. SetOdusModel and SetCap therefore write the picked name and
                // capacities only to the working copy.
                tempODUS = (VALVAFEN.ModelView.View_ODUS)odus.Clone();
                tempODUS.OUT_Unit = new VALVAFEN.ACSystem.ODACUnit();
                var unit = odus.OUT_Unit;
                ODUS = odus;
                // These only convert floor settings to numbers for the ODUS lookups.
                frq = VALVAFEN.Common.Utiltity.ConvertDouble(CurrentFloor.Frequency);
                funType = VALVAFEN.Common.Utiltity.ConvertDouble(CurrentFloor.IsHeatPump);
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the form still opens after a
                // failure here.
                VALVAFEN.Common.Logger.Write("FrmODAC,初始化显示外机详细信息界面时出现问题,FrmODAC()." + e.ToString());
            }


        }

        private void FrmODAC_Load(object sender, EventArgs e)
        {
        }

        private void FrmODAC_OnRefreshedLanguage(object sender, RefreshedLanguageArgs e)
        {
            // CoolCalType 1 is the mode in which InitData adds a third figure to the total cooling
            // box. The cooling label then takes the text keyed lblcool_ShowHeat, if the language
            // table has that key.
            if (CurrentFloor.CoolCalType == 1)
            {
                if (e.DicCtrlText.ContainsKey("lblcool_ShowHeat"))
                {
                    lblcool.Text = e.DicCtrlText["lblcool_ShowHeat"];
                }
            }
        }

        private void FrmODAC_Shown(object sender, EventArgs e)
        {
            // The dialog only proceeds when isMatch finds a matched connection point on the
            // floor's first outdoor unit. Otherwise it shows message 22021 and closes with Cancel.
            ACSystem.ODACUnit oUnit = CurrentFloor.ODACUnitList[0];
            if (isMatch(oUnit))
            {
                // Order matters. InitCappercent fills the ratio combo and clamps AllocationRate
                // before InitData writes the combo text from it. BindOutdoor binds the series list
                // before InitData selects the stored series. initUnit runs last and sets only the
                // unit captions.
                InitCappercent(ODUS);
                string AREAID = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(VALVAFEN.ModelView.View_Common.CurrentFloor);
                BindOutdoor(VALVAFEN.Common.Utiltity.ConvertInt(AREAID));
                InitData(ODUS);
                initUnit();
            }
            else
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("22021"));
                this.DialogResult = DialogResult.Cancel;
            }


        }


        //确定-系统能力-室外机配比-MinMax ok
        private bool NewIsPassValiate(db5DataSet.odusRow odusRow,VALVAFEN.Room.Floor Currfloor)
        {
            // Checks the ratio of the picked row against the combo bounds and shows message 22024
            // when the check fails. It is called from OK only.
            string idusname;
            // A floor whose only indoor unit is a single fresh-air unit with this exact model name
            // passes without any ratio check.
            if (GarsaLin.Common.FloorCalculator.IsOnlyOneNewWind(Currfloor))
            {
                idusname = Currfloor.AllViewIDUS[0].IN_Unit.Name;
                if (idusname == "VALVAFEN-NDX96P/A-T(U)")
                    return true;
            }

            // maxCappercent is refreshed from the combo here, so a ratio changed after
            // recommending is the one used.
            maxCappercent = VALVAFEN.Common.Utiltity.ConvertInt(cboCapacityPercent.Text);
            int heatingCool = CurrentFloor.HeatingCool;
            double idusCapacity = (VALVAFEN.Common.Utiltity.ConvertDouble(txtCalLoad.Text.Split('/')[0])).ToInputUnit(UnitCode.CapacityUnit, false);
            double outCapacity = CurrentFloor.HeatingCool == (int)VALVAFEN.Common.HeatingCool.Cool ? odusRow.CoolCap : odusRow.HeatCap;
            // Worked example: with Alliduscap 28 and a row CoolCap of 25, the ratio is 112. With
            // minimum 50 and combo 110 the check fails, and message 22024 is filled with "50%" and
            // "110%".
            int curPercent = VALVAFEN.Common.Utiltity.ConvertDecimalToInt(getCapacityPercent(odusRow));
            if (curPercent >= minCappercent && curPercent <= maxCappercent)
            {
                return true;
            }
            else
            {
                string mes = string.Format(VALVAFEN.Comm.Localization.GetShonMsg("22024"), minCappercent.ToString() + "%", cboCapacityPercent.Text + "%");
                MessageBox.Show(mes);
                return false;
            }
        }
        private void kbOK_Click(object sender, EventArgs e)//确定
        {
            // OK runs its checks in a fixed order and returns at the first failure with its
            // message, leaving the dialog open. Every check must pass before anything is applied.
            if (cbOurdoor.DataSource == null || cbOurdoor.SelectedValue == null)
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("22022"));
                return;
            }

            // The pick was made from seriesvalue. If the combo now shows another series, the user
            // must recommend or choose again before OK is accepted (message 22047).
            if (seriesvalue.ToString() != cbOurdoor.SelectedValue.ToString())
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("22047"));
                return;
            }

            // Refrigerant and OdusSeries are written to the floor here, before the checks below.
            // They stay changed even when a later check returns.
            DataRowView drv = this.cbOurdoor.SelectedItem as DataRowView;
            if (drv != null)
            {
                DataRow row = drv.Row;
                if (row != null)
                {
                    CurrentFloor.Refrigerant = row["Refrigerant"].ToString();
                    CurrentFloor.OdusSeries = VALVAFEN.Common.Utiltity.ConvertInt(row["Outdoor_ID"]);
                }
            }


            // Needs the picked name on tempODUS. That name is empty when no pick exists, and the
            // helper decides the result for that case.
            if (!GarsaLin.Common.FloorCalculator.CheckMiniConnIDUCount(CurrentFloor, tempODUS.OUT_Unit.Name))
            {
                string msg = Comm.Localization.GetShonMsg("22040");
                MessageBox.Show(msg);
                return;
            }
            string name = tempODUS.OUT_Unit.Name;
            int count = VALVAFEN.ModelView.View_Common.GetAllIDACUintByFloor(CurrentFloor).Count;
            // Compares the number of indoor units on the floor with the limit for the picked
            // outdoor name.
            if (!GarsaLin.Common.FloorCalculator.Checkiduscount(name, count))
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("22029"));
                return;
            }

            // Pressure check for the series. It uses tempODUS.odusPressure, which
            // txtPresure_TextChanged keeps up to date.
            if (!GarsaLin.Common.FloorCalculator.CheckOdusPress(CurrentFloor, tempODUS, seriesvalue))
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("22033"));
                return;
            }

            // If the pressure in the box differs from the system's stored pressure, or the ratio
            // changed, OK is refused until a model is recommended or chosen again. Editing the
            // pressure clears tfSetModel, and only SetOdusModel sets it again.
            if (ODUS.odusPressure != (VALVAFEN.Common.Utiltity.ConvertDouble(txtPresure.Text)).ToInputUnit(UnitCode.PressureUnit, false) || ODUS.CapacityPercent * 100 != VALVAFEN.Common.Utiltity.ConvertInt(cboCapacityPercent.Text))
            {
                if (tfSetModel == false)
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("22038"));
                    return;
                }
            }

            // The local mark, branch length and elbow count are written to ODUS before the model
            // checks. They stay on ODUS even if a check below returns.
            ODUS.strSystemDIYName = txtLocalMark.Text;

            if (txtDistantToBracnh.Text == "")
                tempODUS.BranchLength = 0;
            else
                tempODUS.BranchLength = (txtDistantToBracnh.Text).ToInputUnit(UnitCode.LengthUnit, false);
            // ODUS takes the branch length parsed from the text box above.
            ODUS.BranchLength = tempODUS.BranchLength;
            // The elbow count box is read-only and holds GetCurveNum's value from InitData.
            ODUS.CurveNum = VALVAFEN.Common.Utiltity.ConvertInt(txtCurveNum.Text);

            // Set when the applied model differs from the unit's model on a finished floor. It
            // then stops the general reset after the undo block from running.
            bool RecommendOdac = false;

            bool needRefresh = false;
            // The model part runs only when a pick exists. Without one, OK saves just the fields
            // above and goes on to the undo comparison.
            if ((tempSelectedItem != null) && (tempSelectedItem.Rows.Count > 0))
            {

                //推荐室外的时候计算修正系数。
                correctionfactor(CurrentFloor.HeatingCool);
                // tempSelectedItem holds one row at most, because SetOdusModel clears it before
                // each import.
                db5DataSet.odusRow odusrow = tempSelectedItem.Rows[0] as db5DataSet.odusRow;
                if (!NewIsPassValiate(odusrow, CurrentFloor))
                {
                    return;
                }

                //新风的能力不应该小于内机的能力的20%
                if (!FloorCalculator.ValidateAHUCapPer(CurrentFloor, tempODUS))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("22044"));
                    return;
                }

                //新的校验
                string warnMegS = "";
                int outWarn = 0;
                // On failure, ValidateNewWindCap fills warnMegS through the ref parameter, and
                // that text is shown as is.
                if (!FloorCalculator.ValidateNewWindCap(CurrentFloor, ref outWarn, ref warnMegS, tempODUS))
                {
                    MessageBox.Show(warnMegS);
                    return;
                }


                #region 应用选型
                // Records whether applying threw an exception. OK then stops after the cleanup
                // below instead of reaching the undo step.
                bool applyFailed = false;
                try
                {
                    if (CurrentFloor != null)
                    {
                        if (CurrentFloor.ODACUnitList.Count > 0)
                        {
                            // The system takes over the floor's first outdoor unit object. The
                            // series names, picture and capacities below are set on that object.
                            VALVAFEN.ACSystem.ODACUnit OdacUint = CurrentFloor.ODACUnitList[0];

                            ODUS.OUT_Unit = OdacUint;
                        }
                    }
                    // The pressure in the box is stored on the system only here, in input units.
                    ODUS.odusPressure = (VALVAFEN.Common.Utiltity.ConvertDouble(txtPresure.Text)).ToInputUnit(UnitCode.PressureUnit, false);
                    ODUS.IsHandChoose = tempODUS.IsHandChoose;
                    ODUS.SelectedModelItem = tempSelectedItem;
                    // 各室内机记下所接室外机型号（读 SelectedModelItem 时 OUT_Unit.Name 随之更新）
                    if (CurrentFloor != null && ODUS.SelectedModelItem.Rows.Count > 0)
                        CurrentFloor.AllViewIDUS.ForEach(v => v.OUModel = ODUS.OUT_Unit.Name);

                    // The SelectedValue check at the start of OK ensures a series is selected, so
                    // this row is available.
                    DataRowView drvSeries = this.cbOurdoor.SelectedItem as DataRowView;
                    ODUS.OUT_Unit.SubSerial = drvSeries.Row["Name_Chinese"].ToString();
                    ODUS.OUT_Unit.SubSerialEN = drvSeries.Row["Name_English"].ToString();
                    ODUS.OUT_Unit.ImgFileName = odusrow.Pic_Name;
                    ODUS.OUT_Unit.CoolCap = tempODUS.OUT_Unit.CoolCap;
                    ODUS.OUT_Unit.HeatCap = tempODUS.OUT_Unit.HeatCap;
                    // txt_percent holds an integer percent: "84" becomes 0.84.
                    ODUS.CurCapacityPercent = Common.Utiltity.ConvertDouble(txt_percent.Text) / 100;
                    // The derated capacities come from SetCap through the working copy.
                    ODUS.ActualBurthen = tempODUS.ActualBurthen;
                    ODUS.ActualBurthenH = tempODUS.ActualBurthenH;
                    ODUS.ActualBurthenSH = tempODUS.ActualBurthenSH;
                    if (string.IsNullOrEmpty(this.txtDistantToBracnh.Text.ToString().Trim()))//长度为空时不添加图元
                        ODUS.OUT_Unit.ImgFileName = odusrow.Pic_Name;
                    // Image rows and branches are rebuilt from scratch on every applied OK.
                    ODUS.ImgItemsList.Rows.Clear();
                    ODUS.BranchsOfOdus.Clear();

                    // Components is a comma list of module names. "-" or empty means a single
                    // module with no image rows or branches.
                    if (odusrow.Components != "-" && !string.IsNullOrEmpty(odusrow.Components))
                    {
                        var temp = tempODUS.GetList(CurrentFloor, seriesvalue) as List<db5DataSet.odusRow>;
                        int i = 0;


                        // Splits on both the ASCII and the full-width comma and drops empty
                        // entries. For example, "A,B，C" gives three names.
                        var strComponents = odusrow.Components.Split(new char[]{',', '，'}, StringSplitOptions.RemoveEmptyEntries);
                        for (int j = 0; j < strComponents.Length; j++)
                        {
                            var strCom = strComponents[j];
                            // A component matches a candidate of the current series by trimmed
                            // Name or NameCN. Only matched components get an image row, with IDs
                            // counting from 0.
                            var odusR = temp.Find(o=>
                                o.Name.Trim()==strCom.Trim() || o.NameCN.Trim()==strCom.Trim()
                                );
                            if (odusR != null)
                            {
                                var row = ODUS.ImgItemsList.NewodusRow();
                                row.ItemArray = odusR.ItemArray;
                                row.ID = i;
                                ODUS.ImgItemsList.Rows.Add(row);
                                i++;
                            }

                            // One branch is added per component whether or not it matched, and the
                            // last one is dropped below. Three components give two branches.
                            ODUS.BranchsOfOdus.Add(new ACSystem.BranchUnit());

                        }
                        if (ODUS.BranchsOfOdus.Count > 0)
                            ODUS.BranchsOfOdus.RemoveAt(ODUS.BranchsOfOdus.Count - 1);//最后一个不要;

                    }
                    // Each branch of the outdoor group gets the heat-recovery branch model on
                    // heat-recovery floors and the other branch model otherwise.
                    foreach (var item in ODUS.BranchsOfOdus)
                    {
                        if (CurrentFloor.IsHeatPump == (int)FunType.HeatRecovery)
                        {
                            item.Model = FloorCalculator.GetBranchModel(CurrentFloor, 0, Common.BranchType.Heat_Recovery_Branch);
                        }
                        else
                        {
                            item.Model = FloorCalculator.GetBranchModel(CurrentFloor, 0, Common.BranchType.Abnormal_Branch);
                        }
                    }
                    #region Mode Convert 5,ode convert
                    if (CurrentFloor.IsHeatPump == (int)FunType.HeatRecovery)
                    {
                        // Runs for each mode converter on the floor. The key is built from the
                        // picked outdoor name.
                        foreach (var item in CurrentFloor.ModeConvertUnitList)
                        {
                            var area = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(CurrentFloor);
                            var unitName = tempODUS.OUT_Unit.Name;
                            // The lookup key keeps the model name from "WM" onward behind a fixed
                            // prefix. A name ending in "WM/B" gives "VALVAFEN-Q**WM/B". The key is
                            // compared with each comma-separated OduType entry, and the split
                            // count must equal the converter's MaxSplitCount.
                            var str = unitName.Substring(unitName.IndexOf("WM"));
                            var key = "VALVAFEN-Q**" + str;
                            var queryModeConver = AlteVan.ModeConverterHelper.GetData();
                            // There is no break after a match, so if several converter entries
                            // fit, the last one in GetData's order sets the model.
                            for (int i = 0; i < queryModeConver.Count; i++)
                            {
                                foreach (var m in queryModeConver[i].OduType.Split(','))
                                {
                                    if (m.Trim() == key && queryModeConver[i].SplitCount == item.MaxSplitCount)
                                    {
                                        item.Model = queryModeConver[i].Model;
                                    }
                                }
                            }
                        }
                        #endregion
                    }

                    // Combo text "110" becomes 1.1. The floor's AllocationRate is set too, and
                    // InitData writes the combo from it on the next opening.
                    ODUS.CapacityPercent = Common.Utiltity.ConvertDouble(cboCapacityPercent.Text) / 100;
                    CurrentFloor.AllocationRate = ODUS.CapacityPercent;

                    // Earlier error messages on the unit are cleared once a model has been
                    // applied.
                    ODUS.OUT_Unit.ErrorMsg.Clear();

                    //如果选型的室外机和原内容不一致，那么清空
                    if (ODUS.OUT_Unit.Model != tempODUS.OUT_Unit.Model)
                    {
                        // Runs when the unit's model differs from the model picked here.
                        CurrentFloor.SetFloorAction(true);

                        // On a finished floor, the recommend list is emptied and only this outdoor
                        // unit's name is flagged through SetUnitNeedRecommend.
                        if (CurrentFloor.FlowFinishYet)
                        {
                            //清除单个unit
                            CurrentFloor.ListUnitNeedRecommend.Clear();
                            CurrentFloor.SetUnitNeedRecommend(tempODUS.OUT_Unit.UnitName, false, false);

                            RecommendOdac = true;

                        }
                    }



                    // Branches are set from the picked outdoor name, and then the piping data
                    // source of the current floor is refreshed.
                    GarsaLin.Common.FloorCalculator.SetBranchByOdac(CurrentFloor, tempODUS.OUT_Unit.Name);
                    PipingHelper.RefleshDataSource(View_Common.CurrentFloor);
                    // A DialogResult set inside a click handler closes the modal form after the
                    // handler returns. The undo block below still runs first.
                    this.DialogResult = DialogResult.OK;
                    #endregion
                }
                catch (Exception exp)
                {
                    // The exception is logged and its message shown. applyFailed then stops OK
                    // before the undo step.
                    VALVAFEN.Common.Logger.Write("FrmODAC,外机详细信息界面确定时有问题,kbOK_Click()." + exp.ToString());
                    MessageBox.Show(exp.Message);
                    applyFailed = true;
                }
                // Runs after the try block in both outcomes, removing every "odac" entry from the
                // floor's recommend list.
                CurrentFloor.ListUnitNeedRecommend.RemoveAll(p => p =="odac");
                if (applyFailed)
                    return;
            }

            //###undo作短片段处理
            bool needRefresh1 = false;
            List<object> undoObjRedoList = new List<object>();
            // Compares the entry snapshot with the edited system. On a difference, the snapshot,
            // which holds the old values, becomes an undo target and a refresh is needed.
            bool newOdusvalueIsSame = GarsaLin.Common.CommMethod.ClassPropertyValueIsSame(this.mViewOdusOrg, this.ODUS, out needRefresh1);
            if (!newOdusvalueIsSame)
            {
                needRefresh = true;
                undoObjRedoList.Add(this.mViewOdusOrg);
            }
            // The outdoor unit is compared separately, and its old values are added as a second
            // undo target.
            bool outUnitIsSame = GarsaLin.Common.CommMethod.ClassPropertyValueIsSame(this.mViewOdusOrg.OUT_Unit, this.ODUS.OUT_Unit, out needRefresh1);
            if (!outUnitIsSame)
            {
                needRefresh = true;
                undoObjRedoList.Add(this.mViewOdusOrg.OUT_Unit);
            }
            // An undo command is recorded only when undo recording is on and at least one object
            // differs.
            if (VALVAFEN.Common.LocalSetting.IsUndoData && undoObjRedoList.Count > 0)
            {
                var addCommand = new VALVAFEN.UndoSupport.AddCommand();
                addCommand.SetUndoTarget(undoObjRedoList);
                Room.DrawConnectLines.m_undoManager.AddUndoCommand(addCommand, VALVAFEN.Room.DrawConnectLines.mMainForm);
            }

            // When something changed on a finished floor and the model branch above has not
            // already flagged the unit, SetFloorAction(false) is called and SetUnitNeedRecommend
            // runs with an empty name.
            if (!RecommendOdac && needRefresh && CurrentFloor.FlowFinishYet)
            {

                //清除当前层级任务完成状态
                CurrentFloor.SetFloorAction(false);
                //清除单个unit
                CurrentFloor.SetUnitNeedRecommend("", false, true);

            }
            //###undo作短片段处理,END
            
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel only sets the result. Floor values written while the dialog was open, such as
        /// Isstarded, stay as they are.
        /// </summary>
        private void kbCancel_Click(object sender, EventArgs e)//退出
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Picks one row from a series' candidates for the given mode. It returns null when nothing
        /// fits.
        /// </summary>
        private AlteVan.db5DataSet.odusRow seleccontrol(List<AlteVan.db5DataSet.odusRow> listFirst, int coolheat)
        {
            // In combined mode, it picks once for cooling and once for heating, and both picks
            // must exist. It returns the one with the larger CoolCap, and on a tie the heating
            // pick. For example, picks with CoolCap 28 and 33.5 return the 33.5 row.
            if (coolheat == (int)HeatingCool.CoolWarm)
            {
                AlteVan.db5DataSet.odusRow odusrow1 = seleccontrol(listFirst, (int)VALVAFEN.Common.HeatingCool.Cool);
                AlteVan.db5DataSet.odusRow odusrow2 = seleccontrol(listFirst, (int)VALVAFEN.Common.HeatingCool.Warm);

                if (odusrow1 != null && odusrow2 != null)
                {
                    return odusrow1.CoolCap > odusrow2.CoolCap ? odusrow1 : odusrow2;
                }

                return null;

            }
            else
            {
                if (coolheat == (int)VALVAFEN.Common.HeatingCool.Cool)
                {
                    // Cooling pipeline: Recommend filters by required capacity, listOdusByout
                    // passes the list on, listOdusBypress narrows by pressure, and the rows are
                    // sorted by CoolCap for selectodus. The null or empty returns here show no
                    // message; only selectodus does.
                    var query = Recommend(listFirst, coolheat);
                    if (query==null || query.Count==0)
                    {
                       return null;
                    }
                    var listOut = listOdusByout(query);
                    if (listOut==null || listOut.Count==0)
                    {
                        return null;
                    }
                    // listOdusBypress reads its first element, so it needs a non-empty list, which
                    // the check above ensures.
                    var list = listOdusBypress(listOut).OrderBy(a => a.CoolCap).ToList();//容量从小到大排序
                    return selectodus(list, (int)HeatingCool.Cool);
                }
                else
                {
                    // Heating pipeline: the same steps, with the final sort on HeatCap.
                    var query = Recommend(listFirst, coolheat);
                    if (query==null || query.Count==0)
                    {
                        return null;
                    }
                 
                    var listOut = listOdusByout(query);
                    if (listOut==null || listOut.Count==0)
                    {
                        return null;
                    }
                    var list = listOdusBypress(listOut).OrderBy(a => a.HeatCap).ToList();//容量从小到大排序
                    return selectodus(list, (int)HeatingCool.Warm);
                }


            }
        }

        /// <summary>
        /// Manual choice. It runs the floor checks and then lists candidate models in FrmODACexp
        /// for the user to pick from.
        /// </summary>
        private void btnother_Click(object sender, EventArgs e)
        {
            // No series bound means BindOutdoor found no matching series, so there is nothing to
            // choose from.
            if (cbOurdoor.DataSource == null) return;

            if (cbOurdoor.SelectedValue == null)
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("22022"));
                return;
            }

            // seriesvalue is updated before the checks, so it keeps the new series even when a
            // check below returns.
            seriesvalue = VALVAFEN.Common.Utiltity.ConvertInt(cbOurdoor.SelectedValue.ToString());

            string str = GarsaLin.Common.FloorCalculator.SetBranchMakeChoice(CurrentFloor, CurrentFloor.HeatingCool, false);
            if (str != string.Empty)
            {
                MessageBox.Show(str);
                return;
            }

            if (!GarsaLin.Common.FloorCalculator.IsConnOneByOneForBranchT(CurrentFloor))
            {
                string tips = VALVAFEN.Comm.Localization.GetShonMsg("24059");                                       //STRING_NAME 一拖一室内机必须全部用于分支连接
                MessageBox.Show(tips);
                return;
            }

            if (!GarsaLin.Common.CheckVolidHelper.CheckModeConvertPoint(CurrentFloor, null))
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("22035"));
                return;
            }
            if (!GarsaLin.Common.CheckVolidHelper.CheckAllUnitModel(CurrentFloor, false, true, true, false, null))
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("22034"));
                return;
            }

            // More than 30 indoor units only gives a warning; the choice continues.
            if (GarsaLin.Common.CheckVolidHelper.CheckIDUCountOver30(CurrentFloor))
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("21007"));
            }

            if (!GarsaLin.Common.CheckVolidHelper.CheckAllUnitPoint(CurrentFloor, false, true, true, null,false))
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("22035"));
                return;
            }

            if (!GarsaLin.Common.PlugConfig.CheckIDACSuitableForODAC(VALVAFEN.ModelView.View_Common.CurrentFloor))//除新型插接终端无法连接太阳能板
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("24058"));
                return;
            }//if-end

            string strError = string.Empty;
            if (!GarsaLin.Common.FloorCalculator.CheckedAHU(VALVAFEN.ModelView.View_Common.CurrentFloor, ref strError))
            {
                MessageBox.Show(strError);
                return;
            }

            String msg = "";
            if (!GarsaLin.Common.FloorCalculator.CheckTypeSeries(CurrentFloor, out msg))
            {
                MessageBox.Show(msg);
                return;
            }

            // The outdoor temperature check uses the selected series ID.
            str = GarsaLin.Common.FloorCalculator.CheckOutdoorTEMP(CurrentFloor, VALVAFEN.Common.Utiltity.ConvertInt(cbOurdoor.SelectedValue));
            if (str != string.Empty)
            {
                MessageBox.Show(str);
                return;
            }
            string ms = GarsaLin.Common.FloorCalculator.ValidateNewWindVolid(CurrentFloor);
            if (ms != string.Empty)
            {
                MessageBox.Show(ms);
                return;
            }

            if (!GarsaLin.Common.FloorCalculator.ValidIdusModeConvert(CurrentFloor, View_Common.CurProjectInfo))//modeconvert
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("24018"));
                return;
            }

            // A floor with a single fresh-air unit and at least one recommendable indoor unit is
            // offered only the models listed for that unit.
            if (GarsaLin.Common.FloorCalculator.IsOnlyOneNewWind(CurrentFloor) && listIdus().Count > 0)
            {
                List<VALVAFEN.ModelView.View_IDUS> listidus = listIdus();
                string OdusSeries = AlteVan.OutdoorHelper.GetOdusSeriesByOutdoorId(seriesvalue);

                var listOdus = listOdusByNewWind(listidus, OdusSeries);
                FrmODACexp frmodacexp = new FrmODACexp(listOdus);
                // Only OK from the list dialog applies the choice. A null SelectItem is ignored by
                // SetOdusModel.
                if (DialogResult.OK == frmodacexp.ShowDialog())
                {
                    //从外机类中获取选择的机型
                    SetOdusModel(CurrentFloor, frmodacexp.SelectItem);
                }
            }
            else
            {
                List<AlteVan.db5DataSet.odusRow> odusrows = null;

                odusrows = tempODUS.GetList(CurrentFloor, seriesvalue) as List<db5DataSet.odusRow>;
                int parArea = VALVAFEN.Common.Utiltity.ConvertInt(VALVAFEN.Common.LocalSetting.SettingPar.AREA);
                odusrows = tempODUS.GetList(CurrentFloor, seriesvalue) as List<db5DataSet.odusRow>;
                string OdusSeries = AlteVan.OutdoorHelper.GetOdusSeriesByOutdoorId(seriesvalue);
                // In area setting 6, heat-recovery series drop each "WM/B" model that also exists
                // as "WM/E-X". For example, "XWM/B" is removed when "XWM/E-X" is in the list.
                if (parArea == 6)
                {
                    List<int> cc = new List<int>();
                    if (OdusSeries.Contains("EuropeVALVAFEN5HeatRecovery"))
                    {
                        for (int i = 0; i < odusrows.Count; i++)
                        {
                            AlteVan.db5DataSet.odusRow o2 = odusrows[i];
                            if (o2.Name.Contains("WM/B"))
                            {
                                string s = o2.Name.Substring(0, o2.Name.IndexOf("WM/B"));
                                s += "WM/E-X";
                                for (int j = 0; j < odusrows.Count; j++)
                                {
                                    AlteVan.db5DataSet.odusRow o3 = odusrows[j];
                                    if (o3.Name == s)
                                    {
                                        cc.Add(i);
                                        break;

                                    }
                                }
                            }
                        }
                    }
                    // Indices are removed from the highest down, so the indices still to be
                    // removed are not shifted.
                    for (int i = cc.Count - 1; i >= 0; i--)
                    {
                        odusrows.RemoveAt(cc[i]);
                    }
                }
                // The list is shown smallest cooling capacity first.
                if (odusrows != null && odusrows.Count() > 0)
                    odusrows = odusrows.OrderBy(a => a.CoolCap).ToList();
                FrmODACexp frmodacexp = new FrmODACexp(odusrows);
                if (DialogResult.OK == frmodacexp.ShowDialog())
                {
                    //从外机类中获取选择的机型
                    SetOdusModel(CurrentFloor, frmodacexp.SelectItem);
                }
            }
        }

        private void txtChooseModel_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Computes the derated capacities of a model row for the floor and stores them on
        /// tempODUS. It is called from SetOdusModel and from ShowCap when the stored cooling
        /// capacity is zero.
        /// </summary>
        private void SetCap(AlteVan.db5DataSet.odusRow odusRow)
        {
            GarsaLin.Common.FloorCalculator.GetMaxFallHeight(CurrentFloor);
            GarsaLin.Common.FloorCalculator.GetMinFallHeight(CurrentFloor);
            GarsaLin.Common.FloorCalculator.GetMaxTotalPipingLength(CurrentFloor, false);
            double coolcap = odusRow.CoolCap;
            double heatcap = odusRow.HeatCap;
            string value = string.Empty;
            double burthen = 0;//实际能力


            // Indoor-to-outdoor ratio as a fraction, with one decimal. For example, 28 / 33.5 ≈
            // 0.836 gives 0.8.
            double outAndInPercent = VALVAFEN.Common.Utiltity.ConvertDouble((Alliduscap).ToOutputUnit(UnitCode.CapacityUnit, false) / (coolcap).ToInputUnit(UnitCode.CapacityUnit, false), 1);


            // The second argument selects cooling (1) or heating (2) for the match coefficient,
            // and the same values are used for the fall-height coefficients below.
            double realLength = GarsaLin.Common.FloorCalculator.GetMatchCoefficientCoefficient(CurrentFloor, 1, outAndInPercent, 1);
            double realLengthH = GarsaLin.Common.FloorCalculator.GetMatchCoefficientCoefficient(CurrentFloor, 2, outAndInPercent, 1);//制热

            double ff = GarsaLin.Common.FloorCalculator.GetFallHeightCoefficien(CurrentFloor, 1, odusRow);
            double ffh = GarsaLin.Common.FloorCalculator.GetFallHeightCoefficien(CurrentFloor, 2, odusRow);

            // The frosting coefficient is requested without the heating flag for cooling and with
            // it for heating.
            double frostingc = GarsaLin.Common.FloorCalculator.GetFrostingCoefficient(CurrentFloor, false);
            double frostingch = GarsaLin.Common.FloorCalculator.GetFrostingCoefficient(CurrentFloor, true);


            // The rated capacities are copied so ShowCap and OK can read them from the working
            // copy.
            tempODUS.OUT_Unit.CoolCap = odusRow.CoolCap;
            tempODUS.OUT_Unit.HeatCap = odusRow.HeatCap;
            // Actual capacity is the product of the three coefficients and the rated capacity. For
            // example, 0.95 × 0.98 × 1.0 × 28 ≈ 26.07. Cooling mode sets only ActualBurthen,
            // heating only ActualBurthenH, and the combined mode sets both.
            if (CurrentFloor.HeatingCool == (int)VALVAFEN.Common.HeatingCool.Cool)
            {
                burthen = realLength * ff * frostingc * coolcap;
                tempODUS.ActualBurthen = burthen;
            }
            else if (CurrentFloor.HeatingCool == (int)VALVAFEN.Common.HeatingCool.Warm)
            {
                burthen = (realLengthH * ffh * frostingch * heatcap);
                tempODUS.ActualBurthenH = burthen;
            }
            else
            {
                tempODUS.ActualBurthen = (realLength * ff * frostingc * coolcap);
                tempODUS.ActualBurthenH = (realLengthH * ffh * frostingch * heatcap);
            }
        }

        /// <summary>
        /// Writes "rated/actual" into the cooling and heating boxes, with two decimals in output
        /// units.
        /// </summary>
        private void ShowCap(VALVAFEN.ModelView.View_ODUS odus)
        {
            string value = string.Empty;
            try
            {
                double coolcap = odus.OUT_Unit.CoolCap.ToOutputUnit(UnitCode.CapacityUnit);
                double heatcap = odus.OUT_Unit.HeatCap.ToOutputUnit(UnitCode.CapacityUnit);
                double burthen = odus.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit);
                double burthenH = odus.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit);
                // A zero cooling capacity means nothing has been computed yet, so SetCap is run on
                // the system's selected model row.
                if (coolcap == 0)
                {
                    AlteVan.db5DataSet.odusRow odusRow = odus.GetSelectModelItem();
                    SetCap(odusRow);
                }
                // Worked example: in cooling mode a 28 unit with 26.07 actual shows "28.00/26.07",
                // and the heating box shows the rated heat followed by "/-".
                if (CurrentFloor.HeatingCool == (int)VALVAFEN.Common.HeatingCool.Cool)
                {
                    txtCool.Text = coolcap.ToString("F2") + "/" + burthen.ToString("F2");
                    txtHeat.Text = heatcap.ToString("F2") + "/" + "-";

                }
                else if (CurrentFloor.HeatingCool == (int)VALVAFEN.Common.HeatingCool.Warm)
                {
                    txtCool.Text = coolcap.ToString("F2") + "/" + "-";
                    txtHeat.Text = heatcap.ToString("F2") + "/" + burthenH.ToString("F2");
                }
                else
                {
                    txtCool.Text = coolcap.ToString("F2") + "/" + burthen.ToString("F2");
                    txtHeat.Text = heatcap.ToString("F2") + "/" + burthenH.ToString("F2");

                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Clears the pick from both the working copy and the live system, and empties every model
        /// field. It is used when recommend finds no unit.
        /// </summary>
        private void ClearModel()
        {
            if (ODUS.OUT_Unit != null)
            {
                ODUS.OUT_Unit.Model = string.Empty;
                ODUS.OUT_Unit.Name = string.Empty;
            }
            // After SetOdusModel this is the same table as tempSelectedItem, so OK then sees no
            // pick.
            tempODUS.SelectedModelItem.Clear();
            ODUS.SelectedModelItem.Clear();
            txt_OdusModel.Text = string.Empty;
            txtChooseModel.Text = string.Empty;
            txtCool.Text = string.Empty;
            txtHeat.Text = string.Empty;
            txtMaxConnect.Text = string.Empty;
            txt_percent.Text = string.Empty;
            lbBaseModule.Items.Clear();
            GarsaLin.Common.PipingHelper.RefleshDataSource(View_Common.CurrentFloor);
        }

        private int getCapacityPercent(AlteVan.db5DataSet.odusRow _odusRow)
        {
            // The ratio always uses the row's cooling capacity, converted to input units.
            double Capcity = _odusRow.CoolCap.ToInputUnit(UnitCode.CapacityUnit, false);
            // For example, Alliduscap 28 and CoolCap 33.5 give 28 / 33.5 × 100 ≈ 83.6, which
            // ConvertDecimalToInt turns into an integer.
            int _capacity = VALVAFEN.Common.Utiltity.ConvertDecimalToInt(Alliduscap / Capcity * 100);
            return _capacity;
        }

        private void SetOdusModel(VALVAFEN.Room.Floor floor, AlteVan.db5DataSet.odusRow model)
        {
            // A null row from a cancelled or empty choice leaves everything as it was.
            if (model == null)
                return;

            int count = GetMaxIDUConnCount(model.Name);
            txtMaxConnect.Text = count.ToString();
            // Marks the pick as confirmed and makes the picked row the working copy's only
            // selection.
            tfSetModel = true;
            tempODUS.IsHandChoose = false;
            tempSelectedItem.Clear();
            tempODUS.OUT_Unit.Model = model.Name;
            tempODUS.OUT_Unit.Name = model.Name;
            tempSelectedItem.ImportRow(model);
            tempODUS.SelectedModelItem = tempSelectedItem;
            txt_OdusModel.Text = model.NameCustomer;
            txtChooseModel.Text = model.NameCustomer;

            // The order matters: SetCap fills the actual capacities that ShowCap then displays.
            txt_percent.Text = getCapacityPercent(model).ToString();
            SetCap(model);
            ShowCap(tempODUS);
            AddToBaseModule(model.Components);
            BindODACPar(model);
            
        }

        private void SetOdusModel(VALVAFEN.Room.Floor floor, VALVAFEN.ModelView.View_ODUS odus)
        {
            // Loads the stored selection of a system into the working copy when the dialog opens.
            // It returns before any change when the system has no selected row, so tfSetModel
            // keeps its value.
            AlteVan.db5DataSet.odusRow m_model = odus.GetSelectModelItem();
            if (m_model==null)
            {
                return;
            }
            //显示组件
            AddToBaseModule(m_model.Components);
            //显示参数列表
            BindODACPar(m_model);

            int count = GetMaxIDUConnCount(m_model.Name);
            txtMaxConnect.Text = count.ToString();

            tfSetModel = true;
            tempODUS.IsHandChoose = false;
            tempSelectedItem.Clear();
            tempODUS.OUT_Unit.Model = m_model.Name;
            tempODUS.OUT_Unit.Name = m_model.Name;
            // The rated capacities are copied without running SetCap, so ShowCap shows the stored
            // actual capacities cloned into tempODUS.
            tempODUS.OUT_Unit.CoolCap = m_model.CoolCap;
            tempODUS.OUT_Unit.HeatCap = m_model.HeatCap;
            tempSelectedItem.ImportRow(m_model);
            tempODUS.SelectedModelItem = tempSelectedItem;
            txt_OdusModel.Text = m_model.NameCustomer;
            txtChooseModel.Text = m_model.NameCustomer;

            txt_percent.Text = getCapacityPercent(m_model).ToString();
            ShowCap(tempODUS);
        }


        #region "GIVE ME WHAT"

        private int GetMaxIDUConnCount(string Name)
        {
            //根据外机容量和系列,计算出外机能接多少内机
            double cap = VALVAFEN.ModelView.View_Common.GetUnitCapiticy(Name);
            string seris = string.Empty;
            if (!Name.EndsWith("(U)"))
            {
                cap = cap / 10;
                seris = ((int)Series.Mini).ToString();
            }
            else
            {
                seris = ((int)Series.Slim).ToString();
            }

            int count = AlteVan.MaxIDUConnCountHelper.GetMaxIDUConnCount(Convert.ToInt32(seris), cap);
            return count;
        }

        #endregion

        private void InitData(VALVAFEN.ModelView.View_ODUS odus)
        {
            // The same rounded total is kept in input units for the ratio math and shown in output
            // units in the total box.
            Alliduscap = VALVAFEN.Common.Utiltity.C1Round(VALVAFEN.ModelView.View_Common.GetAllIDUSCap(CurrentFloor, HeatingCool.Cool), 3).ToInputUnit(UnitCode.CapacityUnit, false);
            double Cap = VALVAFEN.Common.Utiltity.C1Round(VALVAFEN.ModelView.View_Common.GetAllIDUSCap(CurrentFloor, HeatingCool.Cool), 3).ToOutputUnit(UnitCode.CapacityUnit, false);
            double ActuralCap = VALVAFEN.Common.Utiltity.C1Round(VALVAFEN.ModelView.View_Common.GetAllIActrualDUSCap(CurrentFloor, HeatingCool.Cool), 3).ToOutputUnit(UnitCode.CapacityUnit, false);
            double ActuralCap_SHOWHEAT = VALVAFEN.Common.Utiltity.C1Round(VALVAFEN.ModelView.View_Common.GetALLIActrualDUS_ShowHeat(CurrentFloor), 3).ToOutputUnit(GarsaLin.Common.UnitCode.CapacityUnit, false);
            // AllocationRate was already clamped into the combo range by InitCappercent.
            cboCapacityPercent.Text = (CurrentFloor.AllocationRate * 100).ToString();
            // In heating-only mode the actual cooling is shown as "-". In cooling-only mode the
            // actual heating is treated the same way below.
            if (CurrentFloor.HeatingCool == (int)VALVAFEN.Common.HeatingCool.Warm)
            {
                ActuralCap = 0;
            }
            // Zeros show as "-". Cap 28 and actual 0 give "28/-", and with CoolCalType 1 and a
            // show-heat value of 30 the text is "28/-/30". Recommend and NewIsPassValiate read
            // only the part before the first "/".
            string showStr = (Cap == 0 ? "-" : Cap.ToString()) + "/" + (ActuralCap == 0 ? "-" : ActuralCap.ToString());
            if (CurrentFloor.CoolCalType == 1)
            {
                showStr = showStr + "/" + (ActuralCap_SHOWHEAT == 0 ? "-" : ActuralCap_SHOWHEAT.ToString());
            }
            txtCalLoad.Text = showStr;

            double CapH = VALVAFEN.Common.Utiltity.C1Round(VALVAFEN.ModelView.View_Common.GetAllIDUSCap_H(CurrentFloor), 3).ToOutputUnit(UnitCode.CapacityUnit, false);
            double ActuralCapH = VALVAFEN.Common.Utiltity.C1Round(VALVAFEN.ModelView.View_Common.GetAllIActrualDUSCap_H(CurrentFloor), 3).ToOutputUnit(UnitCode.CapacityUnit, false);
            if (CurrentFloor.HeatingCool == (int)VALVAFEN.Common.HeatingCool.Cool)
            {
                ActuralCapH = 0;
            }

            txtCalLoad_H.Text = (CapH == 0 ? "-" : CapH.ToString()) + "/" + (ActuralCapH == 0 ? "-" : ActuralCapH.ToString());



            // The project name is the default prefix for the local mark.
            txtSystemSubMark.Text = View_Common.CurProjectInfo.ProjectName;

            // The stored pressure is shown in output units. Selecting the series below may replace
            // it with "0" through cbOurdoor_SelectedValueChanged.
            txtPresure.Text = odus.odusPressure.ToOutputUnit(UnitCode.PressureUnit, false).ToString();
            // CurCapacityPercent is a fraction: 0.84 is shown as "84".
            txt_percent.Text = VALVAFEN.Common.Utiltity.ConvertDecimalToInt(odus.CurCapacityPercent * 100).ToString();

            // A stored series ID above 0 is selected and becomes seriesvalue. Otherwise the first
            // listed series is shown and seriesvalue is left unchanged.
            if (CurrentFloor.OdusSeries > 0)
            {
                cbOurdoor.SelectedValue = CurrentFloor.OdusSeries;
                seriesvalue = CurrentFloor.OdusSeries;
            }
            else
            {
                if (cbOurdoor.Items.Count > 0)
                    cbOurdoor.SelectedIndex = 0;
            }
            // A system without its own name gets the project name plus "_ODU". For example, "Proj"
            // gives "Proj_ODU".
            txtLocalMark.Text = odus.strSystemDIYName == null ? txtSystemSubMark.Text + "_ODU" : odus.strSystemDIYName;
            txtDistantToBracnh.Text = GarsaLin.Common.FloorCalculator.GetFirstLength(CurrentFloor).ToOutputUnit(UnitCode.LengthUnit, false).ToString();
            txtCurveNum.Text = GarsaLin.Common.FloorCalculator.GetCurveNum(CurrentFloor).ToString();


            // Runs last so the text boxes it fills are not overwritten by the steps above.
            SetOdusModel(CurrentFloor, odus);
        }

        private void BindOutdoor(int areaId)
        {
            // The combo shows Chinese names only for the "lang-zh" language and English names
            // otherwise. Outdoor_ID is the value.
            string show = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh" ? "Name_Chinese" : "Name_English";
            DataTable dt = AlteVan.OutdoorHelper.GetDataByArealId(areaId);
            if (dt != null)
            {
                StringBuilder sqlbuild = new StringBuilder();

                // A phase of 0 adds no phase condition.
                if (CurrentFloor.Phase != 0)
                {
                    sqlbuild.Append(" and Phase={0}".FormatWith(CurrentFloor.Phase));
                }

                // Series are kept when they match the floor's heat-pump type and either of their
                // frequency and voltage columns. For example, IsHeatPump 1, 50, 220 and phase 3
                // keep rows with IsHeatPump=1, "50" in Frequency or Frequency2, "220" in Voltage
                // or Voltage2, and Phase=3.
                var dt1 = VALVAFEN.Common.Utiltity.FilterDataTable(dt, "IsHeatPump={0} and  (Frequency='{1}' or Frequency2='{1}') and (Voltage='{2}' or Voltage2='{2}')  {3}".FormatWith(CurrentFloor.IsHeatPump, CurrentFloor.Frequency, CurrentFloor.Voltage, sqlbuild));
                try
                {

                    // The combo is bound only when rows remain. Without a binding its DataSource
                    // stays null, and both pick buttons and OK stop.
                    if (dt1.Rows.Count > 0)
                    {
                        dt1 = new DataView(dt1) { Sort = "SortNumber asc" }.ToTable();
                        cbOurdoor.DataSource = dt1;
                        cbOurdoor.DisplayMember = show;
                        cbOurdoor.ValueMember = "Outdoor_ID";
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        private void InitCappercent(VALVAFEN.ModelView.View_ODUS ODUS)
        {
            // The allowed ratio range, in steps of 5, depends on the floor type and the indoor
            // unit mix, and the first case that fits wins.
            short type = (short)CurrentFloor.IsHeatPump;

            int count = VALVAFEN.ModelView.View_Common.GetUnitContainAHUByFloor(CurrentFloor);


            int cappercentfrom = 0;
            int cappercentTo = 0;
            int cappercentInterval = 5;
            minCappercent = 50;

            // IsHeatPump value 4 gives 80 to 110 with minimum 80.
            if (type == 4)
            {
                cappercentfrom = 80;
                cappercentTo = 110;
                minCappercent = 80;
            }
            else if (IsAllNewWind())
            {
                cappercentfrom = 50;
                cappercentTo = 100;

            }
            else if (IsNormalAndWind())
            {
                cappercentfrom = 50;
                cappercentTo = 100;
            }
            else if (count == 0 || count == 1)//新风
            {
                minCappercent = 50;
                cappercentfrom = 50;
                cappercentTo = 110;
            }
            else if (count == 3)//全新风
            {
                minCappercent = 80;
                cappercentfrom = 80;
                cappercentTo = 110;

            }
            else//常规方案
            {
                cappercentfrom = 50;
                cappercentTo = 135;

            }


            for (int i = cappercentfrom; i <= cappercentTo; i += cappercentInterval)
            {
                if (!cboCapacityPercent.Items.Contains(i))
                    cboCapacityPercent.Items.Add(i.ToString());
            }

            // The floor rate is clamped into the range. With 50–135, a rate of 1.4 becomes 1.35
            // and 0.3 becomes 0.5.
            if (CurrentFloor.AllocationRate > cappercentTo / 100.0)
            {
                CurrentFloor.AllocationRate = cappercentTo / 100.0;
            }
            if (CurrentFloor.AllocationRate < cappercentfrom / 100.0)
            {
                CurrentFloor.AllocationRate = cappercentfrom / 100.0;
            }

            // A system ratio of 0 takes the floor rate. Any other value is clamped into the same
            // range.
            if (ODUS.CapacityPercent == 0)
            {
                ODUS.CapacityPercent = CurrentFloor.AllocationRate;
            }
            else
            {
                if (ODUS.CapacityPercent > cappercentTo / 100.0)
                {
                    ODUS.CapacityPercent = cappercentTo / 100.0;
                }
                if (ODUS.CapacityPercent < cappercentfrom / 100.0)
                {
                    ODUS.CapacityPercent = cappercentfrom / 100.0;
                }
            }
            ODUS.CapacityPercentMin = minCappercent / 100.0;
        }
        private void correctionfactor(int heatcool)
        {
            // The combo percent becomes a fraction, so "110" gives 1.1.
            double percent = VALVAFEN.Common.Utiltity.ConvertDouble(cboCapacityPercent.Text) / 100;
            // The cooling factor uses outdoor dry bulb, indoor wet bulb and indoor dry bulb. The
            // heating factor uses outdoor dry and wet bulb and indoor dry bulb. The combined mode
            // stores both on the floor.
            if (heatcool == (int)HeatingCool.Cool)
            {
                double givevalue = AlteVan.CoolingMatchCoefficientHelper.GetGetCoolingMatchCoefficient(percent, CurrentFloor.OutDBT_C, CurrentFloor.InWBT_C, CurrentFloor.InDBT_C);
                CurrentFloor.correctionfactor = givevalue;
            }
            else if (heatcool == (int)HeatingCool.Warm)
            {
                double givevalue = AlteVan.HeatingMatchCoefficientHelper.GetHeatingMatchCoefficient(percent, CurrentFloor.OutDBT_H, CurrentFloor.OutWBT_H, CurrentFloor.InDBT_H);
                CurrentFloor.correctionfactor_H = givevalue;
            }
            else
            {
                double givevalue = AlteVan.CoolingMatchCoefficientHelper.GetGetCoolingMatchCoefficient(percent, CurrentFloor.OutDBT_C, CurrentFloor.InWBT_C, CurrentFloor.InDBT_C);
                CurrentFloor.correctionfactor = givevalue;
                double givevalue1 = AlteVan.HeatingMatchCoefficientHelper.GetHeatingMatchCoefficient(percent, CurrentFloor.OutDBT_H, CurrentFloor.OutWBT_H, CurrentFloor.InDBT_H);
                CurrentFloor.correctionfactor_H = givevalue1;
            }
        }

        /// <summary>
        /// 推荐
        /// </summary>
        /// <param name="list">可以推荐的外机系列型号</param>
        /// <param name="heatingCool">0，制冷；1，制热</param>
        /// <returns></returns>
        private List<AlteVan.db5DataSet.odusRow> Recommend(List<AlteVan.db5DataSet.odusRow> list, int heatingCool)
        {
            // Keeps the candidates whose capacity covers the rated indoor load divided by the
            // chosen ratio, smallest first. It returns an empty list, never null, when none
            // qualify.
            double watting = 0;
            double percent = Common.Utiltity.ConvertInt(cboCapacityPercent.Text);//配比
            double percentwatting = 0;
            List<AlteVan.db5DataSet.odusRow> lstOld = new List<AlteVan.db5DataSet.odusRow>();
            List<AlteVan.db5DataSet.odusRow> lstNew = new List<AlteVan.db5DataSet.odusRow>();
            List<AlteVan.db5DataSet.odusRow> newitem = new List<db5DataSet.odusRow>();
            // Uses the rated part of the total box, the text before the first "/", converted to
            // input units.
            watting = (VALVAFEN.Common.Utiltity.ConvertDouble(txtCalLoad.Text.Split('/')[0])).ToInputUnit(UnitCode.CapacityUnit, false);
            switch (heatingCool)
            {
                case (int)VALVAFEN.Common.HeatingCool.Cool:
                    // Required outdoor capacity, with two decimals. For example, load 28 with
                    // ratio 110 gives 28 / 110 × 100 = 25.45, so a 28 row (ratio 100) is kept and
                    // a 25 row is dropped.
                    percentwatting = VALVAFEN.Common.Utiltity.ConvertDouble(watting / percent * 100, 2);//根据配比算出外机需求的容量
                    lstOld = list.OrderBy(a => a.CoolCap).ToList();//容量从小到大排序
                    foreach (var row in lstOld)
                    {
                        if (percentwatting <= row.CoolCap)
                        {
                            newitem.Add(row);
                        }
                    }
                    if (newitem.Count > 0)
                    {
                        lstNew = newitem.OrderBy(a => a.CoolCap).ToList();//容量从小到大排序
                    }
                    break;
                case (int)VALVAFEN.Common.HeatingCool.Warm:
                    // The heating case orders by HeatCap, both before filtering and for the
                    // returned list.
                    percentwatting = VALVAFEN.Common.Utiltity.ConvertDouble((watting / percent * 100));
                    lstOld = list.OrderBy(a => a.HeatCap).ToList();//容量从小到大排序
                    foreach (var row in lstOld)
                    {
                        if (percentwatting <= row.CoolCap)
                        {
                            newitem.Add(row);
                        }
                    }
                    if (newitem.Count > 0)
                    {
                        lstNew = newitem.OrderBy(a => a.HeatCap).ToList();//容量从小到大排序
                    }
                    break;

            }
            return lstNew;

        }

        /// <summary>
        /// Takes only the first, smallest row and returns it if its ratio is within the bounds.
        /// Later rows are not tried. An empty list shows message 22030.
        /// </summary>
        private db5DataSet.odusRow selectodus(List<db5DataSet.odusRow> list, int heatcool)
        {
            if (list.Count == 0)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("22030"));
                return null;  //推荐不到室外机，返回
            }
            maxCappercent = VALVAFEN.Common.Utiltity.ConvertInt(cboCapacityPercent.Text);  //取最大配比
            int _capacity = VALVAFEN.Common.Utiltity.ConvertDecimalToInt(getCapacityPercent(list[0])); //推荐方案取得的室外机能力值第一个
            // For example, with bounds 50 and 110 a first row giving 100 is returned and
            // currPecent becomes 100. A row giving 45 returns null without any message.
            if (_capacity >= minCappercent && _capacity <= maxCappercent)
            {
                currPecent = _capacity;
                return list[0];       //推荐的第一个（配比小上线大）
            }
            else
            {

                return null;
            }

        }

        private bool CheckTypeSeries()
        {
            IxdaRa.EUnitContainType containtype = VALVAFEN.ModelView.View_Common.GetUnitContainTypeByFloor(CurrentFloor);
            if (containtype != IxdaRa.EUnitContainType.IDU)
            {
                if (CurrentFloor.Isstarded == 1)
                {
                    string errmsg = VALVAFEN.Comm.Localization.GetShonMsg("22039").FormatWith("Mini");
                    CurrentFloor.ODACUnitList[0].ErrorMsg.Add(new Room.UnitErrorMsg()
                    {
                        Id = 22039,
                        FloorId = CurrentFloor.FloorId,
                        FloorName = CurrentFloor.FloorName,
                        Content = errmsg,
                        UnitType = (int)VALVAFEN.Common.UnitType.ODAC
                    });
                    MessageBox.Show(errmsg);
                    return false;
                }
                if (CurrentFloor.Isstarded == 2)
                {
                    string errmsg = VALVAFEN.Comm.Localization.GetShonMsg("22039").FormatWith("Slim");
                    CurrentFloor.ODACUnitList[0].ErrorMsg.Add(new Room.UnitErrorMsg()
                    {
                        Id = 22039,
                        FloorId = CurrentFloor.FloorId,
                        FloorName = CurrentFloor.FloorName,
                        Content = errmsg,
                        UnitType = (int)VALVAFEN.Common.UnitType.ODAC
                    });
                    MessageBox.Show(errmsg);
                    return false;
                }
            }
            if (CurrentFloor.Isstarded == 1)
            {
                var count = VALVAFEN.ModelView.View_Common.GetAllIDACUintByFloor(CurrentFloor).Count;
                if (count < 2)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("22040"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        ///显示组件
        /// </summary>
        /// <param name="module"></param>
        private void AddToBaseModule(string module)
        {
            // Rebuilds the component list on the working copy and in the list box. Clearing
            // happens first, so "-" or an empty value leaves both empty.
            tempODUS.Components.Clear();
            lbBaseModule.Items.Clear();
            if (string.IsNullOrEmpty(module) || module == "-") return;

            //显示组件
            string[] strmodule = module.SplitEx(',', '，');
            foreach (var strItem in strmodule)
            {
                // Each name is looked up for the area, floor type, frequency and unit system. A
                // found row shows its customer name; otherwise the raw name is shown and stored.
                db5DataSet.odusRow row = AlteVan.ODUSHelper.GetODUSByName(VALVAFEN.Common.LocalSetting.SettingPar.AREA, strItem, funType, frq, View_Common.CurProjectInfo.IsMetric);
                if (row != null)
                {
                    lbBaseModule.Items.Add(row.NameCustomer);
                    tempODUS.Components.Add(row.NameCustomer);
                }
                else
                {
                    lbBaseModule.Items.Add(strItem);
                    tempODUS.Components.Add(strItem);
                }
            }

        }


        private bool isMatch(ACSystem.ODACUnit oUnit)
        {

            // True as soon as one connection point is matched. A null unit or one without points
            // gives false.
            if (oUnit == null)
                return false;

            for (int i = 0; i < oUnit.connectPointList.Count; i++)
            {
                if (oUnit.connectPointList[i].isMatch)
                    return true;
            }

            return false;

        }

        private void BindODACPar(AlteVan.db5DataSet.odusRow item)
        {
            // Fills the parameter grid with the outdoor-unit attribute table for the row. The grid
            // columns bind to its Name and Value fields.
            DataTable dt = View_Common.GetACAttibute((int)(Common.MachineType.ODU), item,CurrentFloor);
            dgvParams.DataSource = dt;
        }

        private void txtPresure_TextChanged(object sender, EventArgs e)
        {
            // Any pressure edit cancels the current pick's confirmation. The pressure is kept on
            // the dialog's copy for the pressure checks; the system takes it only when OK applies.
            tfSetModel = false;
            tempODUS.odusPressure = Common.Utiltity.ConvertDouble(txtPresure.Text).ToInputUnit(UnitCode.PressureUnit, false);
            
        }

        private void cbOurdoor_SelectedValueChanged(object sender, EventArgs e)
        {
            // Setting DataSource in BindOutdoor raises this event before ValueMember is set, and
            // that call returns here.
            if (string.IsNullOrEmpty(cbOurdoor.ValueMember)) return;
            int id = Common.Utiltity.ConvertInt(cbOurdoor.SelectedValue);
            // Isstarded is looked up from the selected series and written to the floor at once,
            // before any OK.
            int Isstarded = OutdoorHelper.GetIsStandardByOutdoorID(VALVAFEN.Common.Utiltity.ConvertInt(cbOurdoor.SelectedValue));

            CurrentFloor.Isstarded = Isstarded;
            // A non-zero value forces the pressure to "0" and locks the box. The forced text also
            // clears tfSetModel through txtPresure_TextChanged.
            if (CurrentFloor.Isstarded != 0)
            {
                txtPresure.Text = "0";
                txtPresure.Enabled = false;
            }
            else
            {
                txtPresure.Enabled = true;
            }
        }

        /// <summary>
        /// Recommend. It runs the floor checks in order, then picks a model for the selected series
        /// and loads it through SetOdusModel, or clears the pick when nothing fits.
        /// </summary>
        private void btnCal_Click(object sender, EventArgs e)
        {
            int parArea = VALVAFEN.Common.Utiltity.ConvertInt(VALVAFEN.Common.LocalSetting.SettingPar.AREA);
            #region 选择理想的主机
            try
            {
                if (cbOurdoor.DataSource == null)
                    return;
                if (cbOurdoor.SelectedValue == null)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("22022"));
                    return;
                }

                if (!GarsaLin.Common.FloorCalculator.IsConnOneByOneForBranchT(CurrentFloor))
                {
                    string tips = VALVAFEN.Comm.Localization.GetShonMsg("24059");                                       //STRING_NAME 一拖一室内机必须全部用于分支连接
                    MessageBox.Show(tips);
                    return;
                }

                // seriesvalue is set after the first checks and before the remaining ones, so it
                // can change even if a later check returns.
                seriesvalue = Common.Utiltity.ConvertInt(cbOurdoor.SelectedValue.ToString());

                string validateMsg = GarsaLin.Common.FloorCalculator.SetBranchMakeChoice(CurrentFloor, CurrentFloor.HeatingCool, false);
                if (validateMsg != string.Empty)
                {
                    MessageBox.Show(validateMsg);
                    return;
                }

               
                if (!GarsaLin.Common.CheckVolidHelper.CheckModeConvertPoint(CurrentFloor, null))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("22035"));
                    return;
                }


                if (!GarsaLin.Common.CheckVolidHelper.CheckAllUnitPoint(CurrentFloor, false, true, true, null, false))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("22035"));
                    return;
                }

                // Too many indoor units only warns, as in manual choice.
                if (GarsaLin.Common.CheckVolidHelper.CheckIDUCountOver30(CurrentFloor))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("21007"));
                }

                if (!GarsaLin.Common.CheckVolidHelper.CheckAllUnitModel(CurrentFloor, false, true, true,  false, null))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("22034"));
                    return;
                }

                //除新型插接终端无法连接太阳能板
                if (!GarsaLin.Common.PlugConfig.CheckIDACSuitableForODAC(VALVAFEN.ModelView.View_Common.CurrentFloor))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("24058"));
                    return;
                }

                string strError = string.Empty;
                if (!GarsaLin.Common.FloorCalculator.CheckedAHU(VALVAFEN.ModelView.View_Common.CurrentFloor, ref strError))
                {
                    MessageBox.Show(strError);
                    return;
                }

                validateMsg = GarsaLin.Common.FloorCalculator.CheckOutdoorTEMP(CurrentFloor, Common.Utiltity.ConvertInt(cbOurdoor.SelectedValue));
                if (validateMsg != string.Empty)
                {
                    MessageBox.Show(validateMsg);
                    return; 
                }

                string Errormsg = string.Empty;
                if (!GarsaLin.Common.FloorCalculator.CheckTypeSeries(CurrentFloor, out Errormsg))
                {
                    MessageBox.Show(Errormsg);
                    return;
                }



                string str = GarsaLin.Common.FloorCalculator.ValidateNewWindVolid(CurrentFloor);
                if (str != string.Empty)
                {
                    MessageBox.Show(str);
                    return;
                }

                if (!GarsaLin.Common.FloorCalculator.ValidIdusModeConvert(CurrentFloor, View_Common.CurProjectInfo))//modecovert
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("24018"));
                    return;
                }

                // Recommending needs a non-zero rated cooling total or a non-zero heating box,
                // checked with message 22018.
                if (VALVAFEN.Common.Utiltity.ConvertFloat(this.txtCalLoad.Text.Split('/')[0]) == 0 &&
                    VALVAFEN.Common.Utiltity.ConvertFloat(this.txtCalLoad_H.Text) == 0)
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("22018"));
                    return;
                }

                if (!GarsaLin.Common.FloorCalculator.CheckOdusPress(CurrentFloor, tempODUS, seriesvalue))
                {
                    MessageBox.Show(Comm.Localization.GetShonMsg("22033"));
                    return;
                }

                //选择理想的主机
                if (GarsaLin.Common.FloorCalculator.IsOnlyOneNewWind(CurrentFloor))
                {
                    List<VALVAFEN.ModelView.View_IDUS> listidus = listIdus();
                    string OdusSeries = AlteVan.OutdoorHelper.GetOdusSeriesByOutdoorId(seriesvalue);

                    var listOdus = listOdusByNewWind(listidus, OdusSeries);
                    if (listOdus.Count > 0)
                    {
                        db5DataSet.odusRow odusRow = listOdus[0];
                        tempODUS.OUT_Unit.CoolCap = odusRow.CoolCap;
                        tempODUS.OUT_Unit.HeatCap = odusRow.HeatCap;
                        // The working copy's CurCapacityPercent comes from the integer ratio
                        // divided by 100.
                        tempODUS.CurCapacityPercent = (VALVAFEN.Common.Utiltity.ConvertDouble(getCapacityPercent(odusRow) / 100.0, 0));
                        SetOdusModel(CurrentFloor, odusRow);
                    }
                    else
                    {
                        ClearModel();
                        // Nothing listed clears the previous pick from both copies before message
                        // 22055.
                        MessageBox.Show(Comm.Localization.GetShonMsg("22055"));
                    }
                }
                else
                {
                    var temp = tempODUS.GetList(CurrentFloor, seriesvalue) as List<db5DataSet.odusRow>;
                    string OdusSeries = AlteVan.OutdoorHelper.GetOdusSeriesByOutdoorId(seriesvalue);
                    List<int> cc = new List<int>();
                    // Heat-recovery series drop "WM/B" models that have a "WM/E-X" twin, as in
                    // manual choice but without the area condition.
                    if (OdusSeries.Contains("EuropeVALVAFEN5HeatRecovery"))
                    {
                        for (int i = 0; i < temp.Count; i++)
                        {
                            AlteVan.db5DataSet.odusRow o2 = temp[i];
                            if (o2.Name.Contains("WM/B"))
                            {
                                string s = o2.Name.Substring(0, o2.Name.IndexOf("WM/B"));
                                s += "WM/E-X";
                                for (int j = 0; j < temp.Count; j++)
                                {
                                    AlteVan.db5DataSet.odusRow o3 = temp[j];
                                    if (o3.Name == s)
                                    {
                                        cc.Add(i);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    for (int i = cc.Count - 1; i >= 0; i--)
                    {
                        temp.RemoveAt(cc[i]);
                    }

                    List<AlteVan.db5DataSet.odusRow> listOdus = temp;

                    if (listOdus != null && listOdus.Count > 0)
                    {
                        // Selection follows the floor's mode. The combined mode compares the
                        // cooling and heating picks.
                        AlteVan.db5DataSet.odusRow odusRow = seleccontrol(listOdus, CurrentFloor.HeatingCool);
                        if (odusRow != null)
                        {
                            tempODUS.OUT_Unit.CoolCap = odusRow.CoolCap;
                            tempODUS.OUT_Unit.HeatCap = odusRow.HeatCap;
                            tempODUS.CurCapacityPercent = (VALVAFEN.Common.Utiltity.ConvertDouble(getCapacityPercent(odusRow) / 100.0, 0));

                            SetOdusModel(CurrentFloor, odusRow);
                        }
                        else
                        {
                            // No fitting row clears the pick from both copies before message
                            // 22030. The same happens when the series has no candidates.
                            ClearModel();
                            MessageBox.Show(Comm.Localization.GetShonMsg("22030"));
                        }
                    }
                    else
                    {
                        ClearModel();
                        MessageBox.Show(Comm.Localization.GetShonMsg("22030"));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            #endregion
        }

        private void txtLocalMark_TextChanged(object sender, EventArgs e)
        {

        }

        private void cboCapacityPercent_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        #region

        /// <summary>
        /// 初始化界面单位
        /// </summary>
        private void initUnit()
        {
            // The unit captions come from the current unit settings, so they match the output
            // units used in the boxes.
            lblUnitCapacity.Visible = true;
            txtCalLoad.Visible = true;

            GarsaLin.Common.LocalUnits m_Units = GarsaLin.Common.UnitConversion.GetUnitSymbol();
            lblUnitCapacity.Text = m_Units.CapacityUnitStr;

            lblcoolUnitCapacity.Text = m_Units.CapacityUnitStr;
            lblheatUnitCapacity.Text = m_Units.CapacityUnitStr;

            lblunitlength.Text = m_Units.LengthUnitStr;
            lblUnitCapacity_H.Text = m_Units.CapacityUnitStr;
            lbstaticpressure.Text = m_Units.PressureUnitStr;
        }

        /// <summary>
        /// 是否全新风系统
        /// </summary>
        /// <returns></returns>
        private bool IsAllNewWind()
        {
            // True when the floor's unit mix is reported as ALLNEWWIND. InitCappercent then limits
            // the ratio to 50–100.
            IxdaRa.EUnitContainType containType = VALVAFEN.ModelView.View_Common.GetUnitContainTypeByFloor(CurrentFloor);
            if (containType == IxdaRa.EUnitContainType.ALLNEWWIND)
            {
                return true;
            }


            return false;
        }
        /// <summary>
        /// 是否IUD和OA
        /// </summary>
        /// <returns></returns>
        private bool IsNormalAndWind()
        {
            // True when the mix is IDUANDOA, which also limits the ratio to 50–100.
            IxdaRa.EUnitContainType containType = VALVAFEN.ModelView.View_Common.GetUnitContainTypeByFloor(CurrentFloor);
            if (containType == IxdaRa.EUnitContainType.IDUANDOA)
            {
                return true;
            }


            return false;
        }

        /// <summary>
        /// 获取满足条件的内机
        /// </summary>
        /// <returns>型号</returns>
        private List<VALVAFEN.ModelView.View_IDUS> listIdus()
        {
            // Units passing IsFirstRecommend are used when there are any. Otherwise the units
            // passing IsInRecommend are used. The result may be empty.
            var Unitlist = VALVAFEN.ModelView.View_IDUS.GetAllIdus(CurrentFloor);
            //优先推荐满足条件的机型

            List<VALVAFEN.ModelView.View_IDUS> idus = new List<VALVAFEN.ModelView.View_IDUS>();
            foreach (var item in Unitlist)
            {
                if (AlteVan.OdusRecommendHelper.IsFirstRecommend(item.IN_Unit.Name))
                {
                    idus.Add(item);
                }
            }
            if (idus.Count == 0)
            {
                foreach (var item in Unitlist)
                {
                    if (AlteVan.OdusRecommendHelper.IsInRecommend(item.IN_Unit.Name))
                    {
                        idus.Add(item);
                    }
                }
            }


            return idus;
        }

        /// <summary>
        ///  根据室内机条件选择室外机选择
        /// </summary>
        /// <param name="listidus"></param>
        /// <returns></returns>
        private List<db5DataSet.odusRow> listOdusByNewWind(List<View_IDUS> listidus, string OdusSeries="")
        {
            // Returns outdoor rows for the fresh-air case from the recommendation table of one
            // indoor unit. An empty input gives an empty list.
            List<db5DataSet.odusRow> listOdus = new List<db5DataSet.odusRow>();
            var odusList = new List<string>();
            int parArea = VALVAFEN.Common.Utiltity.ConvertInt(VALVAFEN.Common.LocalSetting.SettingPar.AREA);
            if (listidus.Count > 0)
            {
                // Only the indoor unit with the smallest cooling capacity is used for the lookup.
                var temp = listidus.OrderBy(a => a.IN_Unit.CoolCap).ToList();
                string idusselcted = temp[0].IN_Unit.Model;

                var idusrows = AlteVan.OdusRecommendHelper.GetOdusByIDU(parArea, temp[0].IN_Unit.Name);
                foreach (db5DataSet.OdusRecommendRow row in idusrows)
                {
                    // Rows count only when their trimmed IdusName equals that unit's name exactly.
                    if (row.IdusName.Trim() == temp[0].IN_Unit.Name)
                    {
                        // OdusName holds several model names separated by ";". Each name is
                        // trimmed and looked up for the area, series, floor type and frequency,
                        // and all results are appended in order.
                        string[] odus = row.OdusName.Split(';');
                        odusList.AddRange(odus);
                    }
                }
                if (!String.IsNullOrEmpty(OdusSeries))
                    foreach (string s in odusList)
                    {
                        var odusRows = AlteVan.ODUSHelper.GetODUSForNewWind(
                            VALVAFEN.Common.LocalSetting.SettingPar.AREA,
                            OdusSeries,
                            s.Trim(),
                            funType,
                            frq);
                        listOdus.AddRange(odusRows);
                    }
                else
                    foreach (string s in odusList)
                    {
                        var odusRows = AlteVan.ODUSHelper.GetODUSForNewWind(
                            VALVAFEN.Common.LocalSetting.SettingPar.AREA,
                            OdusSeries,
                            s.Trim(),
                            funType,
                            frq);
                        listOdus.AddRange(odusRows);
                    }
            }
            return listOdus;
        }

        private List<db5DataSet.odusRow> listOdusByout2(List<db5DataSet.odusRow> oduslist)
        {
            List<db5DataSet.odusRow> newoduslist = new List<db5DataSet.odusRow>();
            List<db5DataSet.odusRow> specialoduslist = new List<db5DataSet.odusRow>();
            int heatpump = CurrentFloor.IsHeatPump;
            int parArea = VALVAFEN.Common.Utiltity.ConvertInt(VALVAFEN.Common.LocalSetting.SettingPar.AREA);
            string buildfunction = CurrentFloor.BuildingFunctionType;
            List<string> listSeries = new List<string>();//推荐的室外机系列
            bool isNoodus = false;
            List<db5DataSet.OdusSeriesRecommendRow> oudsReclist = new List<db5DataSet.OdusSeriesRecommendRow>();
            List<db5DataSet.OdusSeriesRecommendRow> listhp = AlteVan.OdusSeriesRecommendHelper.GetoudsList(heatpump, parArea);
            if (listhp == null || listhp.Count == 0)
            {
                return null;
            }
            foreach (db5DataSet.OdusSeriesRecommendRow item in listhp)
            {
                string[] strs = item.BuildingTypeID.Split(',');
                if (strs.Contains(buildfunction))
                {
                    oudsReclist.Add(item);
                }
            }
            if (oudsReclist.Count == 0)
            {
                return null;
            }
            foreach (db5DataSet.OdusSeriesRecommendRow item in oudsReclist)
            {
                if (item.IsRecommend)
                {
                    listSeries.Add(item.Model);
                }
            }

            if (listSeries.Count > 0)
            {
                foreach (string serie in listSeries)
                {
                    string oserie = serie.Replace("***", "%%");
                    var list = AlteVan.ODUSHelper.GetodusByseriesName(oserie);
                    if (list.Count > 0)
                    {
                        specialoduslist = specialoduslist.Union(list).ToList();
                    }
                    else
                    {
                        isNoodus = true;
                    }
                }
                List<string> oduslists = new List<string>();
                foreach (db5DataSet.odusRow datarow in specialoduslist)
                {
                    oduslists.Add(datarow.Name);
                }
                foreach (db5DataSet.odusRow datarow in oduslist)
                {
                    if (oduslists.Contains(datarow.Name))
                    {
                        newoduslist.Add(datarow);
                    }
                }
                if (newoduslist.Count == 0)
                {
                    isNoodus = true;
                }
            }
            else
            {
                isNoodus = true;
            }
            if (isNoodus)
            {
                foreach (db5DataSet.OdusSeriesRecommendRow item in oudsReclist)
                {
                    listSeries.Add(item.Model);
                }
                if (listSeries.Count > 0)
                {
                    foreach (string serie in listSeries)
                    {
                        string oserie = serie.Replace("***", "%%");
                        var list = AlteVan.ODUSHelper.GetodusByseriesName(oserie);
                        if (list.Count > 0)
                        {
                            foreach (db5DataSet.odusRow row in list)
                            {
                                specialoduslist.Add(row);
                            }
                        }
                    }
                    List<string> oduslists = new List<string>();
                    foreach (db5DataSet.odusRow datarow in specialoduslist)
                    {
                        oduslists.Add(datarow.Name);
                    }
                    foreach (db5DataSet.odusRow datarow in oduslist)
                    {
                        if (oduslists.Contains(datarow.Name))
                        {
                            newoduslist.Add(datarow);
                        }
                    }
                }
            }
            return newoduslist;
        }

        /// <summary>
        ///  根据区域类型取对应的外机系列
        /// </summary>
        /// <returns></returns>
        private List<db5DataSet.odusRow> listOdusByout(List<db5DataSet.odusRow> oduslist)
        {
            
            // Returns the same list object it receives, so candidates are not narrowed at this
            // step.
            return oduslist;///屏蔽
        }

        /// <summary>
        /// ahu是否File ODAC满足
        /// </summary>
        /// <returns></returns>
        private bool CheckAHU()
        {
            int ahucomb = VALVAFEN.ModelView.View_Common.GetUnitContainAHUByFloor(CurrentFloor);
            List<VALVAFEN.ModelView.View_IDUS> ListNewwind = VALVAFEN.ModelView.View_Common.GetAllIDACUintByFloor(CurrentFloor).Where(p => p.IsNewWind == 2).ToList();
            if (ahucomb == 0 || ahucomb == 1)
            {
                foreach (VALVAFEN.ModelView.View_IDUS item in ListNewwind)
                {
                    string kityype = item.IN_Unit.Name;

                    if (string.IsNullOrEmpty(kityype))
                    {
                        continue;
                    }
                    AlteVan.db5DataSet.KITModelRow kitrow = GarsaLin.Common.FloorCalculator.GetKitByModel(item.IN_Unit.Name, item.IN_Unit.CoolCap);
                    if (!AlteVan.AHUCheckHelper.CheckdataMoreByName(kityype, kitrow.Cap_Switch))
                    {
                        string errmsg = VALVAFEN.Comm.Localization.GetShonMsg("22043");
                        MessageBox.Show(errmsg);
                        item.IN_Unit.ErrorMsg.Add(new Room.UnitErrorMsg()
                        {
                            Id = 22039,
                            FloorId = CurrentFloor.FloorId,
                            FloorName = CurrentFloor.FloorName,
                            Content = errmsg,
                            UnitType = (int)VALVAFEN.Common.UnitType.ODAC
                        });
                        return false;
                    }
                }
            }
            else if (ahucomb == 3)
            {
                string kityype = string.Empty;
                string caps = string.Empty;
                if (ListNewwind.Count == 1)
                {
                    kityype = ListNewwind[0].IN_Unit.Name;
                    AlteVan.db5DataSet.KITModelRow kitrow = GarsaLin.Common.FloorCalculator.GetKitByModel(ListNewwind[0].IN_Unit.Name, ListNewwind[0].IN_Unit.CoolCap);
                    caps = kitrow.Cap_Switch;
                }
                if (!AlteVan.AHUCheckHelper.CheckdataOneByName(kityype, caps))
                {
                    string errmsg = VALVAFEN.Comm.Localization.GetShonMsg("22045");
                    MessageBox.Show(errmsg);
                    ListNewwind[0].IN_Unit.ErrorMsg.Add(new Room.UnitErrorMsg()
                    {
                        Id = 22045,
                        FloorId = CurrentFloor.FloorId,
                        FloorName = CurrentFloor.FloorName,
                        Content = errmsg,
                        UnitType = (int)VALVAFEN.Common.UnitType.ODAC
                    });
                    return false;
                }

            }
            return true;

        }

        /// <summary>
        /// 静压过滤
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        private List<db5DataSet.odusRow> listOdusBypress(List<db5DataSet.odusRow> temp)
        {
            // Narrows the candidates to the recommended pressure series. When nothing is
            // recommended or nothing matches, it returns the input list unchanged. It needs a
            // non-empty list, since it reads the first element.
            List<db5DataSet.odusRow> lastoduslist = new List<db5DataSet.odusRow>();
            List<string> listSeries = new List<string>();//推荐的室外机系列
            List<db5DataSet.OdusPressureRow> listSource = AlteVan.OdusPressureHelper.GetSeriesPressure();
            string str = null;
            // Entries whose model contains "***" are matched as patterns against the first,
            // smallest candidate's name. Other entries need an exact name among the candidates.
            string selectedOduspress = temp[0].Name;
            bool isselected = false;
            foreach (var item in listSource)
            {
                if (item.OdusModel.Contains("***"))
                {
                    isselected = VALVAFEN.Common.Utiltity.Matches(item.OdusModel.Trim(), selectedOduspress.Trim());
                }
                else 
                {
                  var t = temp.Find(o=>o.Name==item.OdusModel);
                  if (t != null) 
                      isselected=true;
                }
                if (isselected)
                {
                    listSeries.Add(item.OdusModel);
                }
            }
            // For each selected entry only the first data row counts. If several are recommended,
            // the last one wins.
            foreach (string oduspress in listSeries)
            {
                var listseries = AlteVan.OdusPressureHelper.GetData(oduspress);
                if (listseries.Count == 0)
                {
                    continue;
                }
                var newrow = listseries[0];
                if (newrow.IsRecommend)
                {
                    str = newrow.OdusModel;
                }
            }

            if (str != null)
            {

                // The recommended model is applied as a pattern to every candidate when it
                // contains "***". Otherwise it selects the one exactly named row.
                if (str.Contains("***"))
                {
                    foreach (AlteVan.db5DataSet.odusRow row in temp)
                    {
                        isselected = VALVAFEN.Common.Utiltity.Matches(str.Trim(), row.Name.Trim());
                        if (isselected)
                        {
                            lastoduslist.Add(row);
                        }
                    }
                }
                else
                {
                    var row = temp.Find(o => o.Name == str);
                    if (row != null)
                        lastoduslist.Add(row);
                }
            }

            // No match falls back to the full input list, so the caller always gets at least the
            // candidates it passed in.
            if (lastoduslist.Count == 0)
            {
                lastoduslist = temp;
            }

            return lastoduslist;
        }

        #endregion
    }
}
