/*
 * Copies the project-setting form's inputs into the project and current-floor objects, then writes
 * a localized plain-text summary of them into rtxtInfo. Also fills the temperature unit labels and
 * the function type, main series and building type combo boxes from data tables, filtered by area,
 * display flag or type, with display columns picked by language. OutputInfo reads the selected
 * rows of those combo boxes, so their bind methods must have run for the selections to be applied.
 * The bind methods catch their own exceptions and leave the controls as they were on failure; only
 * BindFunType logs the error.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN;
using VALVAFEN.Comm;
using GarsaLin.Common;
using AlteVan;
using AlteVan.db5DataSetTableAdapters;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.Room;

namespace VALVAFEN.Forms
{
    public partial class FrmProjectSetting : UIUtil.MyForm
    {
        /// <summary>
        /// Runs in two phases. First it writes the controls' values into project and the current
        /// floor. Then it builds the summary from those stored values, so the text shows what was
        /// actually saved, including any unit conversion.
        /// </summary>
        private void OutputInfo()
        {
            //项目参数
            project.ProjectName = txtProjectName.Text;

            if (this.kcb_BuildingType.SelectedItem != null)
            {
                // The cast fails if the combo box is bound to something other than a DataTable.
                // The error is only shown to the user, and the rest of the method still runs.
                try
                {
                    DataRowView drv = (DataRowView)this.kcb_BuildingType.SelectedItem;
                    CurrFloor.BuildingFunctionType = drv["BuildingType_ID"].ToString();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            // The control holds a percentage and the floor stores a fraction, for example 80
            // becomes 0.8.
            this.CurrFloor.AllocationRate = Utiltity.ConvertDouble(txt_AllocationRate.Value) / 100;
            //项目计算方法，0:指定风冷机组进行性能预估，1:系统优选
            project.CheckingMethod = this.rbt_Manual.Checked ? (int)CheckingMethodEnum.手动 : (int)CheckingMethodEnum.自动;

            // A blank room number leaves the floor's existing RoomNumber untouched instead of
            // writing zero.
            if (!string.IsNullOrEmpty(this.txt_RoomNumber.Text.Trim()))
            {
                //如果为空 则取默认数值
                CurrFloor.RoomNumber = Utiltity.ConvertInt(this.txt_RoomNumber.Text.Trim());
            }

            //楼层参数
            if (this.rbtCool.Checked)
            {
                // The three checks run in order and the last checked one wins. If none is checked,
                // HeatingCool keeps its previous value.
                CurrFloor.HeatingCool = (int)HeatingCool.Cool;
            }

            if (this.rbtHeat.Checked)
            {
                CurrFloor.HeatingCool = (int)HeatingCool.Warm;
            }
            if (this.rbt_CoolHeat.Checked)
            {
                CurrFloor.HeatingCool = (int)HeatingCool.CoolWarm;
            }

            // Stores -1 when neither load option is checked.
            this.CurrFloor.CoolCalType = this.rbtShowHeatQuantity.Checked == true ? (int)CoolCalTypeEnum.不包含新风换气 : (this.rbtTotalQuantity.Checked == true ? (int)CoolCalTypeEnum.包含新风换气 : -1);

            // Keeps the floor's indoor design values from before this edit in the dTmp fields,
            // because the lines below overwrite them.
            dTmpInDBT_C = _CurrFloor.InDBT_C;
            dTmpInWBT_C = _CurrFloor.InWBT_C;
            dTmpRelativeHumidity_C = _CurrFloor.RelativeHumidity_C;
            dTmpInDBT_H = _CurrFloor.InDBT_H;
            //制冷
            CurrFloor.InDBT_C = Utiltity.ConvertDouble(this.txtInDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false);// 制冷室内干球温度
            // Temperatures are typed in the display unit and converted to the stored unit with
            // ToInputUnit. The summary converts them back with ToOutputUnit, so the same figure is
            // shown.
            CurrFloor.InWBT_C = Utiltity.ConvertDouble(this.txtInWBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false);// 制冷室内湿球温度
            CurrFloor.OutDBT_C = Utiltity.ConvertDouble(this.txtOutDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false);// 制冷室外干球温度
            // Relative humidity is stored exactly as typed, with no unit conversion.
            CurrFloor.RelativeHumidity_C = Utiltity.ConvertDouble(this.txtInRelativeHumidity.Text);

            //制热
            CurrFloor.InDBT_H = Utiltity.ConvertDouble(this.txtInDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false);// 制热室内干球温度
            CurrFloor.OutWBT_H = Utiltity.ConvertDouble(this.txtOutWBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false); // 制热室外湿球温度
            CurrFloor.OutDBT_H = Utiltity.ConvertDouble(this.txtOutDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false); // 制热室外干球温度
            CurrFloor.RelativeHumidity_H = Utiltity.ConvertDouble(this.txtOutRelativeHumidity.Text);
            project.ThePerson.Name = cmbExp_Designer.Text;
            project.ThePerson.Position = txt_D_Position.Text;
            project.ThePerson.Company = txt_D_Company.Text;
            project.ThePerson.Address = txt_D_Address.Text;
            project.ThePerson.Fax = txt_D_Fax.Text;
            project.ThePerson.Telephone = txt_D_Tel.Text;

            // Generation is always set to 5, whatever the form shows.
            project.Generation = 5;

            if (this.cmbFunType.SelectedItem != null)
            {
                // The selected row's FunTypeId decides IsHeatPump, which later controls the
                // water-heater handling and the extra summary line.
                DataRow drv = (this.cmbFunType.SelectedItem as DataRowView).Row;
                _CurrFloor.IsHeatPump = Utiltity.ConvertInt(drv["FunTypeId"]);
            }

            // waterHeater defaults to the AC checkbox text, and the summary shows it only for the
            // water heat-pump type.
            string waterHeater = chkAC.Text;
            int waterIndex;
            // Maps the checkbox combination to WaterHeaterType. AC+Water+Floor gives 3, AC+Water
            // gives 1, AC+Floor gives 2, and any other mix gives 0, including Water+Floor without
            // AC. For other function types, WaterHeaterType is not changed.
            if (_CurrFloor.IsHeatPump == (int)FunType.HeatPumpWater)
            {
                waterIndex = 0;
                if (chkAC.Checked && chkWater.Checked && chkFloor.Checked)
                {
                    waterHeater = string.Format("{0}+{1}+{2}", chkAC.Text, chkWater.Text, chkFloor.Text);
                    waterIndex = 3;
                }
                else if (chkAC.Checked && chkWater.Checked)
                {
                    waterHeater = string.Format("{0}+{1}", chkAC.Text, chkWater.Text);
                    waterIndex = 1;
                }
                else if (chkAC.Checked && chkFloor.Checked)
                {
                    waterHeater = string.Format("{0}+{1}", chkAC.Text, chkFloor.Text);
                    waterIndex = 2;
                }
                _CurrFloor.WaterHeaterType = waterIndex;
            }


            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Each label is looked up by message code so the summary follows the current UI
            // language.
            string tmp_template1 = Localization.GetShonMsg("6005");
            string tmp_template2 = Localization.GetShonMsg("6006");
            string tmp_template3 = Localization.GetShonMsg("6007");
            string tmp_template4 = Localization.GetShonMsg("6008");
            string tmp_template5 = Localization.GetShonMsg("6009");
            string tmp_template6 = Localization.GetShonMsg("6010");
            string tmp_template7 = Localization.GetShonMsg("6011");
            string tmp_template8 = Localization.GetShonMsg("6012");
            string tmp_template9 = Localization.GetShonMsg("6013");
            string ttp_template10 = Localization.GetShonMsg("6028");
            string ttp_template11 = Localization.GetShonMsg("6029");
            string ttp_template12 = Localization.GetShonMsg("6030");
            string ttp_template13 = Localization.GetShonMsg("6031");
            string ttp_template14 = Localization.GetShonMsg("6032");
            string ttp_template15 = Localization.GetShonMsg("6033");
            string ttp_template16 = Localization.GetShonMsg("6034");
            string ttp_template17 = Localization.GetShonMsg("6042");
            string ttp_template18 = Localization.GetShonMsg("6043");

            // The first block lists the designer's details, read back from project.ThePerson as
            // set above.
            sb.Append(ttp_template10 + "\r\n");
            sb.Append(ttp_template11 + " : " + project.ThePerson.Name + "\r\n");
            sb.Append(ttp_template12 + " : " + project.ThePerson.Position + "\r\n");
            sb.Append(ttp_template13 + " : " + project.ThePerson.Company + "\r\n");
            sb.Append(ttp_template14 + " : " + project.ThePerson.Address + "\r\n");
            sb.Append(ttp_template15 + " : " + project.ThePerson.Telephone + "\r\n");
            sb.Append(ttp_template16 + " : " + project.ThePerson.Fax + "\r\n");
            sb.Append("--------------------------\r\n");
            // Frequency is updated only when the main-series selection is a DataRowView. Otherwise
            // the floor keeps its earlier Frequency, and that value is printed with "Hz".
            DataRowView freqView = this.cbMainSeries.SelectedItem as DataRowView;
            DataRow freq = freqView != null ? freqView.Row : null;
            if (freq != null)
            {
                _CurrFloor.Frequency = freq["Freq"].ToString();
            }
            sb.Append(tmp_template1 + " : " + project.ProjectName + "\r\n");
            sb.Append(ttp_template17 + " : " + cmbFunType.Text + "\r\n");
            sb.Append(tmp_template2 + " : " + _CurrFloor.Frequency + "Hz\r\n");
            sb.Append(tmp_template4 + " : " + kcb_BuildingType.Text + "\r\n");
            // AllocationRate is printed as the stored fraction, for example 0.8, not as the
            // percentage typed in.
            sb.Append(tmp_template5 + " : " + _CurrFloor.AllocationRate + "\r\n");
            if (_CurrFloor.IsHeatPump == (int)FunType.HeatPumpWater)
            {
                sb.Append(ttp_template18 + " : " + waterHeater + "\r\n");
            }
            // Prints the manual label for manual checking, and the other label for any other
            // value.
            sb.Append(tmp_template6 + " : " + (project.CheckingMethod == (int)CheckingMethodEnum.手动 ? tmp_template8 : tmp_template9) + "\r\n");
            sb.Append(tmp_template7 + " : " + _CurrFloor.RoomNumber + "\r\n");
            sb.Append("--------------------------\r\n");

            string tmp = string.Empty;
            // If HeatingCool is none of the three modes, for example unset because no radio button
            // was checked, the mode text stays empty.
            switch (_CurrFloor.HeatingCool)
            {
                case (int)HeatingCool.Cool:
                    tmp = Localization.GetShonMsg("6014");
                    break;
                case (int)HeatingCool.Warm:
                    tmp = Localization.GetShonMsg("6015");
                    break;
                case (int)HeatingCool.CoolWarm:
                    tmp = Localization.GetShonMsg("6016");
                    break;
            }
            string tmp_1 = Localization.GetShonMsg("6017");
            sb.Append(tmp_1 + " : " + tmp + "\r\n");

            string unit = UnitConversion.GetUnitSymbol(UnitCode.TemperatureUnit);

            string tmp_2 = Localization.GetShonMsg("6018");
            string tmp_3 = Localization.GetShonMsg("6019");
            string tmp_4 = Localization.GetShonMsg("6020");
            string tmp_5 = Localization.GetShonMsg("6021");
            string tmp_6 = Localization.GetShonMsg("6022");
            string tmp_7 = Localization.GetShonMsg("6023");
            string tmp_8 = Localization.GetShonMsg("6024");
            string tmp_9 = Localization.GetShonMsg("6025");
            string tmp_10 = Localization.GetShonMsg("6044");


            string quantity = "";

            // This branch follows the radio buttons, not the stored HeatingCool. Any state other
            // than cool or heat, including nothing checked, falls through to the combined
            // cool/heat block.
            if (this.rbtCool.Checked)
            {
                // Any state other than "total quantity" checked prints the other option's text,
                // even when neither is checked.
                if (this.rbtTotalQuantity.Checked)
                {
                    quantity = rbtTotalQuantity.Text;
                }
                else
                {
                    quantity = rbtShowHeatQuantity.Text;
                }
                sb.Append(tmp_10 + " : " + quantity + "\r\n");
                // Values are read back from the floor and converted to the display unit, so a
                // failed parse (stored as whatever ConvertDouble returns) is visible here.
                sb.Append(tmp_3 + " : " + _CurrFloor.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
                sb.Append(tmp_4 + " : " + _CurrFloor.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
                sb.Append(tmp_5 + " : " + _CurrFloor.RelativeHumidity_C + "%\r\n");
                sb.Append(tmp_6 + "\r\n");
                sb.Append(tmp_7 + " : " + _CurrFloor.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
            }
            else if (this.rbtHeat.Checked)
            {
                // The heating block lists indoor dry bulb, then the outdoor dry and wet bulb, then
                // the heating relative humidity.
                sb.Append(tmp_8 + "\r\n");
                sb.Append(tmp_3 + " : " + _CurrFloor.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
                sb.Append(tmp_9 + "\r\n");
                sb.Append(tmp_7 + " : " + _CurrFloor.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
                sb.Append(tmp_4 + " : " + _CurrFloor.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
                sb.Append(tmp_5 + " : " + _CurrFloor.RelativeHumidity_H + "%\r\n");

            }
            else
            {
                if (this.rbtTotalQuantity.Checked)
                {
                    quantity = rbtTotalQuantity.Text;
                }
                else
                {
                    quantity = rbtShowHeatQuantity.Text;
                }
                sb.Append(tmp_10 + " : " + quantity + "\r\n");
                // The combined mode prints the full cooling block and the full heating block,
                // separated by a dashed line.
                sb.Append(tmp_2 + "\r\n");
                sb.Append(tmp_3 + " : " + _CurrFloor.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
                sb.Append(tmp_4 + " : " + _CurrFloor.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
                sb.Append(tmp_5 + " : " + _CurrFloor.RelativeHumidity_C + "%\r\n");
                sb.Append(tmp_6 + "\r\n");
                sb.Append(tmp_7 + " : " + _CurrFloor.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
                sb.Append("-----------------------\r\n");
                sb.Append(tmp_8 + "\r\n");
                sb.Append(tmp_3 + " : " + _CurrFloor.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
                sb.Append(tmp_9 + "\r\n");
                sb.Append(tmp_7 + " : " + _CurrFloor.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
                sb.Append(tmp_4 + " : " + _CurrFloor.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit, false) + unit + "\r\n");
                sb.Append(tmp_5 + " : " + _CurrFloor.RelativeHumidity_H + "%\r\n");
            }
            // Replaces the whole text box content on each call, so calling it again does not
            // append duplicates.
            this.rtxtInfo.Text = sb.ToString();

        }
        /// <summary>
        /// Sets the six temperature labels next to the cooling and heating inputs to the current
        /// temperature unit symbol. Any exception is swallowed, and the labels keep their old text.
        /// </summary>
        private void BindUnitLabel()
        {
            try
            {
                //温度
                string temp_unit = UnitConversion.GetUnitSymbol(UnitCode.TemperatureUnit);
                this.lbl_InDBT_Cool.Text = temp_unit;
                this.lbl_InWBT_Cool.Text = temp_unit;
                this.lbl_OutDBT_Cool.Text = temp_unit;

                this.lbl_InDBT_Heat.Text = temp_unit;
                this.lbl_OutDBT_Heat.Text = temp_unit;
                this.lbl_OutWBT_Heat.Text = temp_unit;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Loads function types for the configured area, keeps only rows with IsDisPlay=1, and
        /// shows the Chinese name column when the language is "lang-zh" and the English column
        /// otherwise. On failure it logs the error, and the combo box keeps its previous data.
        /// </summary>
        private void BindFunType()
        {
            try
            {
                string filter = "IsDisPlay=1";
                string nameMember = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh" ? "FunTypeNameCN" : "FunTypeNameEN";
                int areaId = Utiltity.ConvertInt(VALVAFEN.Common.LocalSetting.SettingPar.AREA);
                System.Data.DataTable dtFunType = AlteVan.FunTypeHelper.GetDataByAreaId(areaId);
                System.Data.DataTable data = VALVAFEN.Common.Utiltity.FilterDataTable(dtFunType, filter, null);
                this.cmbFunType.DataSource = data;
                this.cmbFunType.ValueMember = "FunTypeId";
                this.cmbFunType.DisplayMember = nameMember;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmProjectSetting绑定外机功能类型异常：" + ex.Message);
            }
        }
        /// <summary>
        /// Binds cbMainSeries to the series allowed for an area and function type. New projects or
        /// floors use the configured area, and existing floors use the area read from the plug
        /// config. If the AREA setting is empty, nothing is bound at all.
        /// </summary>
        private void BindMainSeries(int funType = 1)
        {
            try
            {
                string areaId = string.Empty;
                //新建项目和新楼层 取默认区域
                if (!string.IsNullOrEmpty(LocalSetting.SettingPar.AREA))
                {
                    if (IsNewProject || IsNewFloor)
                    {
                        areaId = LocalSetting.SettingPar.AREA;
                    }
                    else
                    {
                        areaId = PlugConfig.GetAreaIDFromPlugConfig(CurrFloor);
                    }
                    // Convert.ToInt32 throws on a non-numeric areaId. The exception is swallowed
                    // by the catch below, so the combo box keeps its old data.
                    AlteVan.db5DataSet.areaRow drareaDefault = AlteVan.AreaHelper.GetAreaList().Find(c => c.ID == Convert.ToInt32(areaId));
                    SeriesTableAdapter seriesAdapter = new SeriesTableAdapter();
                    AlteVan.db5DataSet.SeriesDataTable seriesData = seriesAdapter.GetData();
                    string nameMember = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh" ? "Name_Chinese" : "Name_English";
                    if (drareaDefault != null)
                    {
                        // The area's default series list is split on commas and pipes, with empty
                        // pieces dropped. For example, "3,5|7" yields the clause Series_ID=3 or
                        // Series_ID=5 or Series_ID=7.
                        System.String[] dr = drareaDefault.Series_Default.Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
                        // A LIKE match on the text of IsHeatPump, so funType 1 matches any value
                        // containing the character 1.
                        string where = @"IsHeatPump like '%{0}%'  ".FormatWith(funType);
                        string tmp = "";
                        for (int i = 0; i < dr.Length; i++)
                        {
                            if (i > 0)
                                tmp += " or ";
                            tmp += "Series_ID=" + dr[i];
                        }
                        // When the area lists no series, only the IsHeatPump condition applies, so
                        // all matching series are offered.
                        if (dr.Length > 0)
                        {
                            where += @"and ({0})".FormatWith(tmp);
                        }
                        // The where string always starts with the IsHeatPump condition, so this
                        // test always passes.
                        if (where.Length > 0)
                        {

                            // The filtered rows are ordered by SortNumber ascending. The members
                            // are set before DataSource, so the list binds with the right columns
                            // at once.
                            DataTable data = VALVAFEN.Common.Utiltity.FilterDataTable(seriesData, where, "SortNumber ASC");
                            this.cbMainSeries.ValueMember = "ID";
                            this.cbMainSeries.DisplayMember = nameMember;
                            this.cbMainSeries.DataSource = data;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 绑定建筑类型
        /// </summary>
        private void BindBuildingType(bool isWaterHeater=false)
        {
            // isWaterHeater picks rows with Type=1, and all other calls get Type=0. An empty
            // BuildingType table, or any exception, leaves kcb_BuildingType as it was.
            try
            {
                BuildingTypeTableAdapter typeAdapter = new BuildingTypeTableAdapter();
                AlteVan.db5DataSet.BuildingTypeDataTable BuildingType = typeAdapter.GetData();
                if (BuildingType.Rows.Count > 0)
                {
                    int vType = 0;
                    if (isWaterHeater)
                        vType = 1;
                    DataTable typedata=VALVAFEN.Common.Utiltity.FilterDataTable(BuildingType, "Type={0}".FormatWith(vType), null);

                    this.kcb_BuildingType.DataSource = typedata;
                    this.kcb_BuildingType.ValueMember = "BuildingType_ID";
                    // The language setting picks the Chinese or English name column for display,
                    // while the value member stays BuildingType_ID. OutputInfo reads
                    // BuildingType_ID from the selected row.
                    if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                    {
                        this.kcb_BuildingType.DisplayMember = "BuildingType_Ch";
                    }
                    else
                    {
                        this.kcb_BuildingType.DisplayMember = "BuildingType_En";
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns the area id as a decimal string, for example 12 becomes "12".
        /// </summary>
        public string GetRClass(int areaId)
        {
            return areaId.ToString();
        }

    }
}
