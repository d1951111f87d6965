/*
 * Handles the design-condition part of the project settings form: it tracks the cooling or heating
 * mode chosen with radio buttons, checks the entered temperatures and humidities, and fills the
 * form from the project and from design-condition XML defaults. The mode handler writes
 * CurrFloor.HeatingCool, and CheckIsData() later reads that mode to decide which ranges to check
 * against limits loaded through DesignConditionHelper. CheckData checks required fields page by
 * page, and the value-changed handlers derive relative humidity from dry-bulb and wet-bulb
 * entries. UintSetting picks metric or imperial units for a new project from the area default and
 * the saved user configuration. It writes static UnitConversion flags and then publishes the
 * project through View_Common.CurProjectInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;
using AlteVan;
using ReserveInfo;
using GarsaLin.UIUtil;
using GarsaLin.Common;
using System.Xml;


namespace VALVAFEN.Forms
{
    /// <summary> 
    /// 管理系统参数和初始化工程信息
    /// </summary>
    public partial class FrmProjectSetting : VALVAFEN.UIUtil.MyForm
    {
        /// <summary>
        /// Although it is wired to the cooling button, this handler reads all three radio buttons.
        /// It keeps CurrFloor.HeatingCool and the enabled state of the cooling and heating group
        /// boxes in step with whichever mode is checked.
        /// </summary>
        private void rbtCool_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtCool.Checked == true)
            {
                CurrFloor.HeatingCool = (int)HeatingCool.Cool;//仅制冷
            }
            else if (rbtHeat.Checked==true)
            {
                CurrFloor.HeatingCool = (int)HeatingCool.Warm;//仅制热
            }
            else if (rbt_CoolHeat.Checked == true)
            {
                CurrFloor.HeatingCool = (int)HeatingCool.CoolWarm;//制冷和制热
            }
           
            

            // The final else enables both group boxes, which also happens when none of the three
            // buttons is checked; HeatingCool is then left unchanged by the block above.
            if (rbtCool.Checked == true)
            {
                gbtCool.Enabled = true;
                gbHeat.Enabled = false;
            }
            else if (rbtHeat.Checked == true)
            {
                gbtCool.Enabled = false;
                gbHeat.Enabled = true;
            }
            else
            {
                gbtCool.Enabled = true;
                gbHeat.Enabled = true;
            }

            
            // Cooling, or cooling plus heating, enables the cooling selection group and picks
            // rbtTotalQuantity if neither quantity option is chosen. Heating only disables the
            // group and unchecks both options, so no old choice stays selected.
            if (rbtCool.Checked == true || rbt_CoolHeat.Checked == true)//制冷 或者 制冷制热
            {
                gbCoolSelectItem.Enabled = true;

                if (rbtTotalQuantity.Checked != true && rbtShowHeatQuantity.Checked != true)
                {
                    rbtTotalQuantity.Checked = true;
                }

            }
            else if (rbtHeat.Checked == true)//制热
            {
                gbCoolSelectItem.Enabled = false;
                rbtTotalQuantity.Checked = rbtShowHeatQuantity.Checked = false;
            }
        }
        /// <summary>
        /// 检查工况合理性
        /// </summary>
        private bool CheckIsData()
        {
            // Gathers every problem for the current mode into one message box, then returns false
            // if there is any text and true otherwise. The overload below does the range checks
            // and can also clear out-of-range temperature boxes as a side effect.
            int IsHeatPump = 0;
            StringBuilder sb = new StringBuilder();
            if (cmbFunType.SelectedValue != null)
            {
                IsHeatPump = Utiltity.ConvertInt(cmbFunType.SelectedValue);
            }
            // fanStaticPressure encodes the ticked terminal combination: 3 for air, water and
            // floor heating, 1 for air and water, and 2 for air and floor heating. Every other
            // case gives 0, including air alone and water with floor but no air.
            int fanStaticPressure = 0;
            if (chkAC.Checked && chkWater.Checked && chkFloor.Checked)
                fanStaticPressure = 3;//空气&水&地暖
            else if (chkAC.Checked && chkWater.Checked)
                fanStaticPressure = 1;//空气&水
            else if (chkAC.Checked && chkFloor.Checked)
                fanStaticPressure = 2;//空气&地暖

            // A heat-pump water unit with code 0 adds message 6045, and the range checks below
            // still run afterwards.
            if (IsHeatPump == (int)FunType.HeatPumpWater && fanStaticPressure == 0)
            {
                string erro = Localization.GetShonMsg("6045") + System.Environment.NewLine;
                sb.Append(erro);
            }
            // Cooling plus heating runs the cooling check (0) and the heating check (1) in turn
            // and joins their messages in that order.
            if (_CurrFloor.HeatingCool == (int)HeatingCool.Cool)
            {
                sb.Append(CheckIsData(IsHeatPump, 0));
            }
            else if (_CurrFloor.HeatingCool == (int)HeatingCool.Warm)
            {
                sb.Append(CheckIsData(IsHeatPump, 1));
            }
            else if (_CurrFloor.HeatingCool == (int)HeatingCool.CoolWarm)
            {
                sb.Append(CheckIsData(IsHeatPump, 0));
                sb.Append(CheckIsData(IsHeatPump, 1));

            }
            // Any non-empty text blocks the caller, even if it comes from only one of the checks.
            if (sb.ToString() != string.Empty)
            {
                MessageBox.Show(sb.ToString());
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Checks the user's entries for one mode against the design-condition ranges for the
        /// chosen unit type. It returns one localized message line for each value out of range, or
        /// an empty string when every value passes.
        /// </summary>
        private string CheckIsData(int IsHeatPump, int IsCool)
        {
            try
            {
               
                int count = 0;
                string sb = string.Empty;

                // Each range column holds a minimum and a maximum separated by a comma or a
                // semicolon, and empty entries are dropped. So ",20;27" still gives index 0 = 20
                // and index 1 = 27.
                char[] delemiter1 = { ',', ';' };//取范围用的分隔符
                // These localized templates are formatted with the minimum and the maximum as
                // their two arguments. The _C ones are used in the cooling branch and the _H ones
                // in the heating branch.
                string InDBT_C = Localization.GetShonMsg("6036");
                string RelativeHumidity_C = Localization.GetShonMsg("6037");
                string OutDBT_C = Localization.GetShonMsg("6038");
                string InDBT_H = Localization.GetShonMsg("6039");
                string RelativeHumidity_H = Localization.GetShonMsg("6040");
                string OutDBT_H = Localization.GetShonMsg("6041");

                // Rows for both modes are fetched on every call, but only the first row of the
                // list for the requested mode is read. An empty list, or a range with fewer than
                // two entries, throws; the catch below logs it and rethrows.
                List<db5DataSet.DesignConditionRow> list = DesignConditionHelper.Getdata(IsHeatPump, 0);
                List<db5DataSet.DesignConditionRow> list1 = DesignConditionHelper.Getdata(IsHeatPump, 1);
                double RelativeHumidity_C_Min = 0, RelativeHumidity_C_Max = 0, InDBT_C_Min = 0, InDBT_C_Max = 0, OutDBT_C_Min = 0, OutDBT_C_Max = 0, RelativeHumidity_H_Min = 0, RelativeHumidity_H_Max = 0, InDBT_H_Min = 0, OutDBT_H_Min = 0, inputHumidity = 0;

                // The IsCool argument is compared against HeatingCool.Cool and HeatingCool.Warm,
                // while the caller passes the literals 0 and 1, so those literals must match the
                // enum values for either branch to run. Any other value skips both branches and
                // yields an empty string, which the caller reads as "no problem".
                if (IsCool == (int)HeatingCool.Cool)
                {
                    // Temperature limits from the table are brought into the current temperature
                    // unit with ToConstConvert. Humidity limits are used as parsed and compared
                    // directly with the humidity text box value.
                    RelativeHumidity_C_Min = Utiltity.ConvertDouble(list[0].InRelativeHumidity.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[0]);
                    RelativeHumidity_C_Max = Utiltity.ConvertDouble(list[0].InRelativeHumidity.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[1]);
                    InDBT_C_Min =  Utiltity.ConvertDouble(list[0].InDBT.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[0]).ToConstConvert(UnitCode.TemperatureUnit);
                    InDBT_C_Max = Utiltity.ConvertDouble(list[0].InDBT.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[1]).ToConstConvert(UnitCode.TemperatureUnit);
                    OutDBT_C_Min = Utiltity.ConvertDouble(list[0].OutDBT.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[0]).ToConstConvert(UnitCode.TemperatureUnit);
                    OutDBT_C_Max = Utiltity.ConvertDouble(list[0].OutDBT.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[1]).ToConstConvert(UnitCode.TemperatureUnit);
                    RelativeHumidity_H_Min = Utiltity.ConvertDouble(list[0].OutRelativeHumidity.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[0]);
                    RelativeHumidity_H_Max = Utiltity.ConvertDouble(list[0].OutRelativeHumidity.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[1]);

                    // InDBT_H_Min and OutDBT_H_Min hold the user's cooling indoor and outdoor
                    // dry-bulb entries, converted with ToInputUnit to two decimals. These are the
                    // values compared against the table limits below.
                    InDBT_H_Min = Utiltity.ConvertDouble(this.txtInDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                    OutDBT_H_Min = Utiltity.ConvertDouble(this.txtOutDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                    
                    if (!string.IsNullOrEmpty(this.txtInDBT_Cool.Text))
                    {
                        // Both bounds are inclusive, so a value equal to the minimum or the
                        // maximum passes. A value outside them clears the box so it must be typed
                        // again, and the message shows the limits converted back with
                        // ToOutputUnit.
                        if (InDBT_H_Min > InDBT_C_Max || InDBT_H_Min < InDBT_C_Min)
                        {
                            
                            txtInDBT_Cool.Text = "";
                            count++;
                            sb = sb + string.Format(InDBT_C + "\n", InDBT_C_Min.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), (InDBT_C_Max.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString()));
                        }
                    }
                    // Humidity is only reported: unlike the temperatures, an out-of-range value
                    // stays in its text box.
                    if (!string.IsNullOrEmpty(this.txtInRelativeHumidity.Text))
                    {
                        inputHumidity = Utiltity.ConvertDouble(txtInRelativeHumidity.Text);
                        if (inputHumidity > RelativeHumidity_C_Max || inputHumidity < RelativeHumidity_C_Min)
                        {
                            count++;
                            sb = sb + string.Format(RelativeHumidity_C + "\n", RelativeHumidity_C_Min, RelativeHumidity_C_Max);
                        }
                    }
                    // Same inclusive test for the outdoor dry-bulb entry, clearing txtOutDBT_Cool
                    // when it falls outside the limits.
                    if (!string.IsNullOrEmpty(this.txtOutDBT_Cool.Text))
                     {
                         if (OutDBT_H_Min > OutDBT_C_Max || OutDBT_H_Min < OutDBT_C_Min)
                        {
                            txtOutDBT_Cool.Text = "";
                            count++;
                            sb = sb + string.Format(OutDBT_C + "\n", OutDBT_C_Min.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString(), OutDBT_C_Max.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString());
                        } 
                    }
                }
                 

                else if (IsCool == (int)HeatingCool.Warm)
                {
                    // The heating branch reads the first row of the heating list. It checks the
                    // heating dry-bulb boxes and the outdoor relative humidity box.
                    RelativeHumidity_C_Min = Utiltity.ConvertDouble(list1[0].InRelativeHumidity.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[0]);
                    RelativeHumidity_C_Max = Utiltity.ConvertDouble(list1[0].InRelativeHumidity.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[1]);
                    InDBT_C_Min = Utiltity.ConvertDouble(list1[0].InDBT.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[0]).ToConstConvert(UnitCode.TemperatureUnit);
                    InDBT_C_Max = Utiltity.ConvertDouble(list1[0].InDBT.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[1]).ToConstConvert(UnitCode.TemperatureUnit);
                    OutDBT_C_Min = Utiltity.ConvertDouble(list1[0].OutDBT.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[0]).ToConstConvert(UnitCode.TemperatureUnit);
                    OutDBT_C_Max = Utiltity.ConvertDouble(list1[0].OutDBT.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[1]).ToConstConvert(UnitCode.TemperatureUnit);
                    RelativeHumidity_H_Min = Utiltity.ConvertDouble(list1[0].OutRelativeHumidity.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[0]);
                    RelativeHumidity_H_Max = Utiltity.ConvertDouble(list1[0].OutRelativeHumidity.Split(delemiter1, StringSplitOptions.RemoveEmptyEntries)[1]);


                    // As in the cooling branch, the two user entries are converted before the
                    // emptiness checks below decide whether they are compared at all.
                    InDBT_H_Min = Utiltity.ConvertDouble(this.txtInDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                    OutDBT_H_Min = Utiltity.ConvertDouble(this.txtOutDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                    if (!string.IsNullOrEmpty(this.txtInDBT_Heat.Text))
                    {
                        if (InDBT_H_Min > InDBT_C_Max || InDBT_H_Min < InDBT_C_Min)
                        {
                            txtInDBT_Heat.Text = "";
                            count++;
                            sb = sb + string.Format(InDBT_H + "\n", InDBT_C_Min.ToOutputUnit(UnitCode.TemperatureUnit, false), InDBT_C_Max.ToOutputUnit(UnitCode.TemperatureUnit, false));
                        }
                    }
                    if (!string.IsNullOrEmpty(this.txtOutDBT_Heat.Text))
                    {
                        if (OutDBT_H_Min > OutDBT_C_Max || OutDBT_H_Min < OutDBT_C_Min)
                        {
                            txtOutDBT_Heat.Text = "";
                            count++;
                            sb = sb + string.Format(OutDBT_H + "\n", OutDBT_C_Min.ToOutputUnit(UnitCode.TemperatureUnit, false), OutDBT_C_Max.ToOutputUnit(UnitCode.TemperatureUnit, false));
                        }
                    }
                    // The outdoor humidity box is checked against the OutRelativeHumidity limits;
                    // the indoor humidity box is checked only in the cooling branch.
                    if (!string.IsNullOrEmpty(this.txtOutRelativeHumidity.Text))
                    {
                        inputHumidity = Utiltity.ConvertDouble(txtOutRelativeHumidity.Text);
                        if (inputHumidity > RelativeHumidity_H_Max || inputHumidity < RelativeHumidity_H_Min)
                        {
                            count++;
                            sb = sb + string.Format(RelativeHumidity_H + "\n", RelativeHumidity_H_Min, RelativeHumidity_H_Max);
                        }
                    }
                
                }
         
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // The failure is logged with its stack trace and rethrown unchanged, so
                // CheckIsData() and its caller see the original exception.
                Logger.WriteSystemlog("CheckIsData 方法有异常：" + ex.Message + System.Environment.NewLine + ex.StackTrace);
                throw;
            }
        }
        //检查相关输入的合法性。
        private string CheckData()
        {
            // Returns the localized messages for missing or invalid inputs on the page given by
            // pageIndex, joined with no separator, or an empty string. Only pages 1 and 2 have
            // checks.
            StringBuilder sb = new StringBuilder();
            int count = 0;
            if (pageIndex == 1)
            {
                if (string.IsNullOrEmpty(this.txtProjectName.Text))
                {
                    count++;
                    sb.Append(Localization.GetShonMsg("6002"));
                }
            }
            if (pageIndex == 2)
            {
                // The room count from ConvertInt is compared with MaxRoom, and the MaxRoom value
                // is appended after text 6035. With a limit of 20, for example, the message ends
                // in 20.
                if (Utiltity.ConvertInt(this.txt_RoomNumber.Text)>MaxRoom)
                {
                    count++;
                    sb.Append(Localization.GetShonMsg("6035")+MaxRoom);
                } 

                // Required fields follow the mode. Cooling needs indoor dry-bulb, indoor wet-bulb
                // and outdoor dry-bulb; heating needs indoor dry-bulb, outdoor dry-bulb and
                // outdoor wet-bulb. Message 6004 is added at most once, however many boxes are
                // blank.
                if (rbtCool.Checked)
                {
                    if (string.IsNullOrEmpty(txtInDBT_Cool.Text)
                        || string.IsNullOrEmpty(txtInWBT_Cool.Text)
                        || string.IsNullOrEmpty(txtOutDBT_Cool.Text))
                    {

                        count++;
                        sb.Append(Localization.GetShonMsg("6004"));
                    } 
                  
                }

                else if (rbtHeat.Checked)
                {
                    if (string.IsNullOrEmpty(txtInDBT_Heat.Text)
                        || string.IsNullOrEmpty(txtOutDBT_Heat.Text)
                        || string.IsNullOrEmpty(txtOutWBT_Heat.Text))
                    {

                        count++;
                        sb.Append(Localization.GetShonMsg("6004"));
                    }
                }
                else
                {
                    // This branch covers cooling plus heating, and also the case where neither
                    // rbtCool nor rbtHeat is checked; all six boxes are then required.
                    if (string.IsNullOrEmpty(txtInDBT_Cool.Text)
                        || string.IsNullOrEmpty(txtInDBT_Heat.Text)
                        || string.IsNullOrEmpty(txtInWBT_Cool.Text)
                        || string.IsNullOrEmpty(txtOutDBT_Heat.Text)
                        || string.IsNullOrEmpty(txtOutDBT_Cool.Text)
                        || string.IsNullOrEmpty(txtOutWBT_Heat.Text))
                    {

                        count++;
                        sb.Append(Localization.GetShonMsg("6004"));
                    }
                }
            }
            if (sb.ToString()!=string.Empty)
            {
                return sb.ToString();
            }
            else
                return string.Empty;
        }

        private void FrmProjectSetting_Shown(object sender, EventArgs e)
        {
            // The customer and designer combo boxes fill their item lists when the form is first
            // shown.
            cmbExp_Cus.ComboBox_Load();
            cmbExp_Designer.ComboBox_Load(); 
        }

        private void cmbExp_Cus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the trimmed name in the store for this combo type and copies the POSITION,
            // COMPANY, ADDRESS, TEL and FAX columns into the customer fields. When no row matches,
            // the fields keep their current text.
            DataRow dr = ComboBoxBase.GetInfoByName(cmbExp_Cus.ComboBoxType, cmbExp_Cus.Text.Trim());
            if (dr != null)
            {
                txt_C_Position.Text = dr["POSITION"].ToString();
                txt_C_Company.Text = dr["COMPANY"].ToString();
                txt_C_Address.Text = dr["ADDRESS"].ToString();
                txt_C_Tel.Text = dr["TEL"].ToString();
                txt_C_Fax.Text = dr["FAX"].ToString();
            }
        }

        private void cmbExp_Designer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same lookup as for the customer, filling the designer fields instead.
            DataRow dr = ComboBoxBase.GetInfoByName(cmbExp_Designer.ComboBoxType, cmbExp_Designer.Text.Trim());
            if (dr != null)
            {
                txt_D_Position.Text = dr["POSITION"].ToString();
                txt_D_Company.Text = dr["COMPANY"].ToString();
                txt_D_Address.Text = dr["ADDRESS"].ToString();
                txt_D_Tel.Text = dr["TEL"].ToString();
                txt_D_Fax.Text = dr["FAX"].ToString();
            }
        }

        #region 数据的加载

        private void InitNewProject()
        {
            // Defaults come from the design-condition XML. When it could not be read (null) or its
            // Falg element is empty, each box's current text is only shown again in the display
            // temperature unit; otherwise the XML values replace it. A loaded file without a Falg
            // element throws KeyNotFoundException here.
            Dictionary<string, string> dicODUSDate = GetdicODUSDate();
            if (dicODUSDate == null || (dicODUSDate != null && dicODUSDate["Falg"].ToString().Length == 0))
            {
                this.txtInDBT_Cool.Text = this.txtInDBT_Cool.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtInWBT_Cool.Text = this.txtInWBT_Cool.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutDBT_Cool.Text = this.txtOutDBT_Cool.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                // Relative humidity has no unit conversion, so it is simply assigned back.
                this.txtInRelativeHumidity.Text = this.txtInRelativeHumidity.Text.ToString();

                this.txtInDBT_Heat.Text = this.txtInDBT_Heat.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutWBT_Heat.Text = this.txtOutWBT_Heat.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutDBT_Heat.Text = this.txtOutDBT_Heat.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutRelativeHumidity.Text = this.txtOutRelativeHumidity.Text.ToString();
            }
            else
            {
                this.txtInDBT_Cool.Text = dicODUSDate["InDBT_C"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtInWBT_Cool.Text = dicODUSDate["InWBT_C"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutDBT_Cool.Text = dicODUSDate["OutDBT_C"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                // The XML humidity values are read as numbers through ConvertDouble before they
                // are shown.
                this.txtInRelativeHumidity.Text = Utiltity.ConvertDouble(dicODUSDate["RelativeHumidity_C"]).ToString();

                this.txtInDBT_Heat.Text = dicODUSDate["InDBT_H"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutWBT_Heat.Text = dicODUSDate["OutWBT_H"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutDBT_Heat.Text = dicODUSDate["OutDBT_H"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutRelativeHumidity.Text = Utiltity.ConvertDouble(dicODUSDate["RelativeHumidity_H"]).ToString();
            }
        }
        //初始化新的工况信息
        private void InitNewFloor()
        {
            // Fills the form from the existing project and locks the project name against editing.
            // It then applies the same design-condition defaults as InitNewProject.
            this.txtProjectName.Text = project.ProjectName;
            this.txtProjectName.Enabled = false;
            this.txtOwnerRoomNum.Text = project.OwnerRoomNum;
            this.txtOwnerAddr.Text = project.OwnerAddr;//户主地址

            // Customer details come from project.CustomInf and designer details from
            // project.ThePerson.
            this.cmbExp_Cus.Text = project.CustomInf.Name;
            this.txt_C_Position.Text = project.CustomInf.Position;
            this.txt_C_Company.Text = project.CustomInf.Company;
            this.txt_C_Address.Text = project.CustomInf.Address;
            this.txt_C_Tel.Text = project.CustomInf.Telephone;
            this.txt_C_Fax.Text = project.CustomInf.Fax;

            this.cmbExp_Designer.Text = project.ThePerson.Name;
            this.txt_D_Position.Text = project.ThePerson.Position;
            this.txt_D_Company.Text = project.ThePerson.Company;
            this.txt_D_Address.Text = project.ThePerson.Address;
            this.txt_D_Tel.Text = project.ThePerson.Telephone;
            this.txt_D_Fax.Text = project.ThePerson.Fax;

            this.txt_dec.Text = project.Remark;

            Dictionary<string, string> dicODUSDate = GetdicODUSDate();

            // Same choice as in InitNewProject: show the current text again, or take the XML
            // values.
            if (dicODUSDate == null || (dicODUSDate != null && dicODUSDate["Falg"].ToString().Length == 0))
            {
                this.txtInDBT_Cool.Text = this.txtInDBT_Cool.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtInWBT_Cool.Text = this.txtInWBT_Cool.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutDBT_Cool.Text = this.txtOutDBT_Cool.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtInRelativeHumidity.Text = this.txtInRelativeHumidity.Text.ToString();

                this.txtInDBT_Heat.Text = this.txtInDBT_Heat.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutWBT_Heat.Text = this.txtOutWBT_Heat.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutDBT_Heat.Text = this.txtOutDBT_Heat.Text.ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutRelativeHumidity.Text = this.txtOutRelativeHumidity.Text.ToString();
            }
            else
            {

                this.txtInDBT_Cool.Text = dicODUSDate["InDBT_C"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtInWBT_Cool.Text = dicODUSDate["InWBT_C"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutDBT_Cool.Text = dicODUSDate["OutDBT_C"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtInRelativeHumidity.Text = Utiltity.ConvertDouble(dicODUSDate["RelativeHumidity_C"]).ToString();

                this.txtInDBT_Heat.Text = dicODUSDate["InDBT_H"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutWBT_Heat.Text = dicODUSDate["OutWBT_H"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutDBT_Heat.Text = dicODUSDate["OutDBT_H"].ToOutputUnit(UnitCode.TemperatureUnit, false).ToString();
                this.txtOutRelativeHumidity.Text = Utiltity.ConvertDouble(dicODUSDate["RelativeHumidity_H"]).ToString();
            }
        }
        /// <summary>
        /// 获取ODUS市场
        /// </summary>
        /// <returns> </returns>
        private Dictionary<string, string> GetdicODUSDate()
        {
            try
            {
                // The file depends on the current project's AreaId. "2" selects
                // DesignCondition_U.xml and any other value selects DesignCondition.xml, both in
                // the xml folder beside the executable.
                string path = string.Empty;
                Dictionary<string, string> dicODUSDate = new Dictionary<string, string>();
                if (View_Common.CurProjectInfo.AreaId == "2")
                {
                    path = Application.StartupPath + @"\xml\DesignCondition_U.xml";
                }
                else
                    path = Application.StartupPath + @"\xml\DesignCondition.xml";
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode root = doc.SelectSingleNode("DesignCondition");//查找<DesignCondition>
                // Each child of <DesignCondition> becomes one entry, keyed by its element name
                // with its inner text as the value; for example, <InDBT_C>26</InDBT_C> gives
                // InDBT_C → "26". A duplicate element name, or a child that is not an element
                // (such as a comment), throws and ends in the catch.
                foreach (XmlNode node in root.ChildNodes)
                {
                    XmlElement xe = (XmlElement)node;
                    dicODUSDate.Add(xe.Name, xe.InnerText);
                }
                return dicODUSDate;
            }
            catch
            {
                // Any failure, including a missing file or a missing root element, is swallowed
                // and returned as null. Both initializers treat null as having no defaults.
                return null;
            }

        }
        #endregion
       
        #region 录入预处理
        //Calculate

        private void txtInDBT_C_ValueChanged(object sender, EventArgs e)
        {
            // Recalculates the cooling indoor relative humidity from the dry-bulb and wet-bulb
            // boxes, passing both through ToInputUnit and then ToInputUnit2. The result of
            // CalRelativeHumidity is multiplied by 100 and shown with two decimals, so 0.5
            // displays as 50.00.
            double inDDt = Utiltity.ConvertDouble(this.txtInDBT_Cool.Value).ToInputUnit(UnitCode.TemperatureUnit, false, 2).ToInputUnit2(UnitCode.TemperatureUnit);
            double inWTT = Utiltity.ConvertDouble(this.txtInWBT_Cool.Value).ToInputUnit(UnitCode.TemperatureUnit, false, 2).ToInputUnit2(UnitCode.TemperatureUnit);
            this.txtInRelativeHumidity.Text = (new SelectorLogic().CalRelativeHumidity(inDDt, inWTT) * 100).ToString("f2");


        }

        private void txtInDBT_H_ValueChanged(object sender, EventArgs e)
        {

        }

        private void txtOutDBT_H_ValueChanged(object sender, EventArgs e)
        {
            // The outdoor heating humidity uses the same calculation, but here the box values pass
            // only through ToInputUnit2 before CalRelativeHumidity.
            double inDDt = Utiltity.ConvertDouble(this.txtOutDBT_Heat.Value).ToInputUnit2(UnitCode.TemperatureUnit);
            double inWTT = Utiltity.ConvertDouble(this.txtOutWBT_Heat.Value).ToInputUnit2(UnitCode.TemperatureUnit);
            this.txtOutRelativeHumidity.Text = (new SelectorLogic().CalRelativeHumidity(inDDt, inWTT) * 100).ToString("f2");
        }



        #endregion

        #region 制冷制热必选选项处理
        //启用cbMainSeries的选项
        private void EnlableMainSeries()
        {
            cbMainSeries.Enabled = true;
        }
        /// <summary>
        /// 单位设置
        /// </summary>
        private void UintSetting()
        {
            try
            {
                // For an existing project this returns at once, leaving the unit flags and
                // View_Common.CurProjectInfo untouched.
                if (!IsNewProject)//服务于新建工程
                {
                    return;
                }

                // The area comes from the local AREA setting. If no area row is found, ar is null
                // and only the saved user configuration decides.
                db5DataSet.areaRow ar = AreaHelper.GetAreaInfoByID(Utiltity.ConvertInt(LocalSetting.SettingPar.AREA));//客户系统的国家id
                Dictionary<string, string> dicUserInfo = new Dictionary<string, string>();
                dicUserInfo = ConfigHelperManager.GetUserInfo();//本地的配置信息

                // An area whose default is 1 switches to imperial, but only while the local Metric
                // setting is blank. A saved user preference always wins over the area default.
                // A missing configuration or a missing Metric key counts as a blank setting.
                if (ar != null && ar.Unit_Default == 1 && (dicUserInfo == null || !dicUserInfo.ContainsKey("Metric") || string.IsNullOrWhiteSpace(dicUserInfo["Metric"])))
                {
                    // The UnitConversion flags are static fields, so the imperial choice lasts
                    // beyond this form.
                    project.IsMetric = false;
                    UnitConversion.m_bCapacityKw = false;
                    UnitConversion.m_bDimensionsMm = false;
                    UnitConversion.m_bLengthM = false;
                    UnitConversion.m_bTemperatureC = false;
                    UnitConversion.m_bWeightKg = false;
                    UnitConversion.m_bPressurePa = false;
                    UnitConversion.m_bVolumeUnit = false;
                }
                else
                {
                    if (dicUserInfo == null)
                    {
                        return;
                    }
                    else if (dicUserInfo.Count > 0)
                    {
                        bool bIsMetric = false;
                        if (dicUserInfo.ContainsKey("Metric") && !string.IsNullOrWhiteSpace(dicUserInfo["Metric"]))
                        {
                            // Each flag is parsed with Convert.ToBoolean, which accepts "True" or
                            // "False" in any case. A missing key or other text throws, and the
                            // outer catch logs it. Flags set before the failure stay set, and
                            // View_Common.CurProjectInfo is not assigned.
                            bIsMetric = Convert.ToBoolean(dicUserInfo["Metric"]);
                            project.IsMetric = bIsMetric;
                            UnitConversion.m_bCapacityKw = Convert.ToBoolean(dicUserInfo["Capaticy"]);
                            UnitConversion.m_bDimensionsMm = Convert.ToBoolean(dicUserInfo["Dimensions"]);
                            UnitConversion.m_bLengthM = Convert.ToBoolean(dicUserInfo["Length"]);
                            UnitConversion.m_bTemperatureC = Convert.ToBoolean(dicUserInfo["Temperature"]);
                            UnitConversion.m_bWeightKg = Convert.ToBoolean(dicUserInfo["Weight"]);
                            UnitConversion.m_bPressurePa = Convert.ToBoolean(dicUserInfo["PressurePa"]);
                            // Volume is the only flag that tolerates a missing or unreadable
                            // entry; in that case it keeps its previous value.
                            try
                            {
                                UnitConversion.m_bVolumeUnit = Convert.ToBoolean(dicUserInfo["Volume"]);
                            }
                            catch
                            {
                            }

                        }
                        else
                        {
                            // A blank or missing Metric setting or an empty configuration means all-metric.
                            project.IsMetric = true;
                            UnitConversion.m_bCapacityKw = true;
                            UnitConversion.m_bDimensionsMm = true;
                            UnitConversion.m_bLengthM = true;
                            UnitConversion.m_bTemperatureC = true;
                            UnitConversion.m_bWeightKg = true;
                            UnitConversion.m_bPressurePa = true;
                            UnitConversion.m_bVolumeUnit = true;
                        }

                    }
                    else
                    {
                        // An empty configuration also gives all-metric, the same as a blank Metric
                        // value.
                        project.IsMetric = true;
                        UnitConversion.m_bCapacityKw = true;
                        UnitConversion.m_bDimensionsMm = true;
                        UnitConversion.m_bLengthM = true;
                        UnitConversion.m_bTemperatureC = true;
                        UnitConversion.m_bWeightKg = true;
                        UnitConversion.m_bPressurePa = true;
                        UnitConversion.m_bVolumeUnit = true;
                    }

                }
                if (IsNewProject)
                {
                    // The form's project becomes the current project only after the unit flags are
                    // settled, so project.IsMetric matches them at that point.
                    View_Common.CurProjectInfo = project;
                }
            }
            catch (Exception ex)
            {

                // Errors are logged and not rethrown, so the form goes on with whatever unit flags
                // were set before the failure.
                Logger.WriteSystemlog("FrmProjectSetting-UnitSetting 方法有异常：" + ex.Message + System.Environment.NewLine + ex.StackTrace);
                
            }

        }



        #endregion

    }
}
