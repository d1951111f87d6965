/*
 * Applies the project settings dialog when OK is pressed. It copies the form's boxes into the
 * shared project and its current floor, writes the design conditions into an XML template beside
 * the application, and then builds or updates the floor's drawing content. The form's mode selects
 * one of three paths. A new project gets its floor, an outdoor unit and a row of default rooms,
 * each with at most one recommended indoor unit. An edit pushes changed indoor conditions to rooms
 * that have not overridden them. Any other mode adds the current floor to the existing project and
 * builds it much like a new one. The results are published through View_Common before the layout
 * helpers run, and the method ends by flagging changed floors, moving the flow chart on and
 * closing with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Forms;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;

using IxdaRa;
using GarsaLin.Common;
using AlteVan;
using VALVAFEN.UIUtil;

namespace VALVAFEN.Forms
{
    public partial class FrmProjectSetting : MyForm
    {
        /// <summary>
        /// The whole save runs only when the floor is not a water heat-pump floor with water-heater
        /// type 0. Order matters throughout: project and floor fields are filled from the form
        /// first, then the XML file is written, then units and rooms are built, and only after the
        /// layout refresh are the old and new settings compared.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string strMessage;
            // A water heat-pump floor with WaterHeaterType 0 stops here. Message 6045 is shown
            // under caption 2000, nothing else in the method runs, and the dialog stays open for
            // the user to pick a type.
            if (CurrFloor.IsHeatPump == (int)FunType.HeatPumpWater && CurrFloor.WaterHeaterType == 0)
            {
                strMessage = Localization.GetShonMsg("6045");
                MessageBox.Show(strMessage, Localization.GetShonMsg("2000"));
            }
            else
            {
                RoomUnit curRoom;
                IDACUnit curIDU;
                IDACUnit curIDACUnit = null;

                #region 新增或编辑，AllRoomUnit里内容都改变
                if (IsEdit)
                {
                    // On edit, a change of HeatingCool or CoolCalType against the copy in
                    // mFloorOld resets every indoor unit view on the floor. Its candidate model
                    // table is emptied, its name and model are blanked and its three actual loads
                    // are set to zero, so no earlier selection survives the mode change.
                    if (mFloorOld.HeatingCool != CurrFloor.HeatingCool || mFloorOld.CoolCalType != CurrFloor.CoolCalType)
                    {
                        foreach (RoomUnit cr in CurrFloor.AllRoomUnit)
                        {
                            curRoom = cr;
                            foreach (View_IDUS idusView in curRoom.ListViewIDUS)
                            {
                                (idusView.SelectedModelItem as DataTable).Clear();
                                idusView.IN_Unit.Name = "";
                                idusView.IN_Unit.Model = "";
                                idusView.ActualBurthen = 0;
                                idusView.ActualBurthenH = 0;
                                idusView.ActualBurthenSH = 0;
                                // The room's list entry with the same UnitId is replaced by the
                                // view's own IN_Unit object, which was just reset, and the
                                // replacement moves to the end of IDACUnitList. When no entry
                                // matches, nothing is added to the list.
                                curIDACUnit = curRoom.IDACUnitList.Find(node => node.UnitId == idusView.IN_Unit.UnitId);
                                if (curIDACUnit != null)
                                {
                                    curRoom.IDACUnitList.Remove(curIDACUnit);
                                    curRoom.IDACUnitList.Add(idusView.IN_Unit);
                                }
                            }
                        }
                    }
                }
                #endregion
                int n_area = Utiltity.ConvertInt(LocalSetting.SettingPar.AREA);

                #region 编辑参数

                // The project records which display unit each quantity used at the time of saving,
                // taken from the current UnitConversion settings.
                project.m_bCapacityKw = UnitConversion.m_bCapacityKw;
                project.m_bDimensionsMm = UnitConversion.m_bDimensionsMm;
                project.m_bLengthM = UnitConversion.m_bLengthM;
                project.m_bPressurePa = UnitConversion.m_bPressurePa;
                project.m_bTemperatureC = UnitConversion.m_bTemperatureC;
                project.m_bWeightKg = UnitConversion.m_bWeightKg;
                project.m_bVolumeUnit = UnitConversion.m_bVolumeUnit;
                
                db5DataSet.areaRow curArea = AlteVan.AreaHelper.GetAreaInfoByID(n_area);

                // Customer and designer details come straight from the form. The two names take
                // the combo boxes' Text, which is whatever is shown in them, whether picked or
                // typed.
                project.CustomInf.Name = cmbExp_Cus.Text;
                project.CustomInf.Position = txt_C_Position.Text;
                project.CustomInf.Company = txt_C_Company.Text;
                project.CustomInf.Address = txt_C_Address.Text;
                project.CustomInf.Telephone = txt_C_Tel.Text;
                project.CustomInf.Fax = txt_C_Fax.Text;
                project.ThePerson.Name = cmbExp_Designer.Text;
                project.ThePerson.Position = txt_D_Position.Text;
                project.ThePerson.Company = txt_D_Company.Text;
                project.ThePerson.Address = txt_D_Address.Text;
                project.ThePerson.Telephone = txt_D_Tel.Text;
                project.ThePerson.Fax = txt_D_Fax.Text;
                project.Remark = txt_dec.Text;
                project.ProjectName = txtProjectName.Text;
                project.DateCreate = txtDateCreate.Value;
                project.OwnerRoomNum = txtOwnerRoomNum.Text;
                project.OwnerAddr = txtOwnerAddr.Text;

                // Seller name and declaration are refreshed from configuration on every save
                // rather than from the form, and SyncIndex is set back to 0 whatever it held.
                project.Corporation = ReserveInfo.ConfigInfoManager.GetSellCorpName();
                project.corpDeclare = ReserveInfo.ConfigInfoManager.GetDeclare();
                project.SyncIndex = 0;

                // An empty or blank room-count box leaves RoomNumber as it was; otherwise the
                // trimmed text goes through Utiltity.ConvertInt. RoomNumber sets how many default
                // rooms the new-project and add-floor paths create further down.
                if (!string.IsNullOrEmpty(txt_RoomNumber.Text.Trim()))
                {
                    CurrFloor.RoomNumber = Utiltity.ConvertInt(txt_RoomNumber.Text.Trim());
                }
                #endregion

                // A new project gets exactly one floor, because n_floor is fixed at 1. The loop
                // runs once, naming the floor "System1" with Num 1 and giving it fixed wall
                // thicknesses of 250 and 150.
                if (IsNewProject)
                {
                    int n_floor = 1;

                    for (int i = 0; i < n_floor; i++)
                    {
                        int defaultNum = i + 1;
                        CurrFloor.FloorName = "System" + defaultNum;
                        CurrFloor.Num = defaultNum;
                        CurrFloor.OutWallThickness = 250;
                        CurrFloor.InWallThickness = 150;
                        // The selected main-series row supplies frequency, series ID, voltage and
                        // phase. The row is reached through the combo's DataRowView, so the combo
                        // needs a selected item bound to a DataRow-backed source.
                        DataRow dr = (cbMainSeries.SelectedItem as DataRowView).Row;
                        if (dr != null)
                        {
                            _CurrFloor.Frequency = dr["Freq"].ToString();
                            _CurrFloor.MainSeries = dr["ID"].ToString();
                            _CurrFloor.Voltage = dr["Volt"].ToString();
                            _CurrFloor.Phase = Utiltity.ConvertInt(dr["Phase"]);
                        }
                        // The floor joins project.AllFloor before its mode and design conditions
                        // are filled in below.
                        project.AllFloor.Add(CurrFloor);
                       
                        // One chained assignment sets the drawing mode on both the floor and the
                        // project from the professional radio button.
                        CurrFloor.IsDrawProject = project.IsDrawProject = rbtIsprofessional.Checked;
                        // With none of the three mode buttons checked, HeatingCool keeps its
                        // previous value. If more than one were checked, the last test would win.
                        if (rbtCool.Checked)
                        {
                            CurrFloor.HeatingCool = 0;//0,1,2,3分别对应不：制冷、制热、热回收中的：制冷、制热、中央系统，共4项
                        }
                        if (rbtHeat.Checked)
                        {
                            CurrFloor.HeatingCool = 1;
                        }
                        if (rbt_CoolHeat.Checked)
                        {
                            CurrFloor.HeatingCool = 2;
                        }
                        // CoolCalType is 1 when the show-heat-quantity button is checked,
                        // otherwise 0 for total quantity, and -1 when neither is checked.
                        CurrFloor.CoolCalType = rbtShowHeatQuantity.Checked ? 1 : (rbtTotalQuantity.Checked ? 0 : -1);
                        
                        // Only the conditions of the chosen mode are read. Cooling reads indoor
                        // dry and wet bulb, outdoor dry bulb and indoor humidity; heating reads
                        // indoor dry bulb, outdoor wet and dry bulb and outdoor humidity; mode 2
                        // reads both sets. Temperatures pass through ToInputUnit for the
                        // temperature unit with a precision argument of 2, while humidities are
                        // stored as converted from the text. Fields of an unchosen mode keep what
                        // the floor held.
                        if(CurrFloor.HeatingCool == 0)
                        {
                            CurrFloor.InDBT_C = Utiltity.ConvertDouble(txtInDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.InWBT_C = Utiltity.ConvertDouble(txtInWBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.OutDBT_C = Utiltity.ConvertDouble(txtOutDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.RelativeHumidity_C = Utiltity.ConvertDouble(txtInRelativeHumidity.Text);
                        }
                        else if(CurrFloor.HeatingCool == 1)
                        {
                            CurrFloor.InDBT_H = Utiltity.ConvertDouble(txtInDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.OutWBT_H = Utiltity.ConvertDouble(txtOutWBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.OutDBT_H = Utiltity.ConvertDouble(txtOutDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.RelativeHumidity_H = Utiltity.ConvertDouble(txtOutRelativeHumidity.Text);
                        }
                        else if(CurrFloor.HeatingCool == 2)
                        {
                            CurrFloor.InDBT_C = Utiltity.ConvertDouble(txtInDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.InWBT_C = Utiltity.ConvertDouble(txtInWBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.OutDBT_C = Utiltity.ConvertDouble(txtOutDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.RelativeHumidity_C = Utiltity.ConvertDouble(txtInRelativeHumidity.Text);

                            CurrFloor.InDBT_H = Utiltity.ConvertDouble(txtInDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.OutWBT_H = Utiltity.ConvertDouble(txtOutWBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.OutDBT_H = Utiltity.ConvertDouble(txtOutDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            CurrFloor.RelativeHumidity_H = Utiltity.ConvertDouble(txtOutRelativeHumidity.Text);
                        }                       
                    }
                }

                #region 写XML
                // Design conditions are written back into a template under the application's Xml
                // folder, and area "2" uses the _U variant. On every path, AreaId comes from the
                // project View_Common held before this click, because CurProjectInfo is only
                // reassigned further down.
                String path = Application.StartupPath + "\\Xml\\DesignCondition.xml";
                if (View_Common.CurProjectInfo.AreaId == "2") path = Application.StartupPath + "\\Xml\\DesignCondition_U.xml";
                XmlDocument xmldoc = new XmlDocument();
                // With XmlResolver set to null, loading does not fetch external DTDs or entities.
                xmldoc.XmlResolver = null;
                // An exception from Load or Save leaves the method before any unit or room is
                // built and before the dialog closes, while the project and floor fields above are
                // already changed.
                xmldoc.Load(path);

                if (xmldoc != null)
                {
                    XmlNode root = xmldoc.SelectSingleNode("DesignCondition");
                    XmlElement xe1;

                    // Each direct child of DesignCondition is cast to XmlElement, so the root must
                    // hold only element children; a comment or text node would make the cast
                    // throw. Children with names not tested below are left as they are.
                    foreach (XmlNode xn1 in root.ChildNodes)
                    {
                        xe1 = (XmlElement)xn1;
                        // Falg is always written as "1". The eight recognised condition elements
                        // take the floor's current values through ToString, so the file mirrors
                        // whatever the floor holds after the branches above, including values of
                        // an unchosen mode.
                        if (xe1.Name == "Falg")
                        {
                            xe1.InnerText = "1";
                        }
                        else if (xe1.Name == "InDBT_C")
                        {
                            xe1.InnerText = CurrFloor.InDBT_C.ToString();
                        }
                        else if (xe1.Name == "InWBT_C")
                        {
                            xe1.InnerText = CurrFloor.InWBT_C.ToString();
                        }
                        else if (xe1.Name == "OutDBT_C")
                        {
                            xe1.InnerText = CurrFloor.OutDBT_C.ToString();
                        }
                        else if (xe1.Name == "RelativeHumidity_C")
                        {
                            xe1.InnerText = CurrFloor.RelativeHumidity_C.ToString();
                        }
                        else if (xe1.Name == "InDBT_H")
                        {
                            xe1.InnerText = CurrFloor.InDBT_H.ToString();
                        }
                        else if (xe1.Name == "OutWBT_H")
                        {
                            xe1.InnerText = CurrFloor.OutWBT_H.ToString();
                        }
                        else if (xe1.Name == "OutDBT_H")
                        {
                            xe1.InnerText = CurrFloor.OutDBT_H.ToString();
                        }
                        else if (xe1.Name == "RelativeHumidity_H")
                        {
                            xe1.InnerText = CurrFloor.RelativeHumidity_H.ToString();
                        }
                    }
                    // The file is overwritten in place, so the next load of the same path sees
                    // these values.
                    xmldoc.Save(path);
                }
                #endregion XML

                if (IsNewProject)
                {
                    #region 循环创建ODU和RoomUnit
                    // View_Common is pointed at the new project first, and CurrentFloor at each
                    // non-null floor in turn, before frmMain.LoadACResolutions is called for that
                    // floor. The recommendation search below then walks ACSysMag.acGroupList.
                    View_Common.CurProjectInfo = project;
                    for (int i = 0; i < project.AllFloor.Count; i++)
                    {
                        Floor curFloor = project.AllFloor[i];
                        if (curFloor != null)
                        {
                            View_Common.CurrentFloor = curFloor;
                        }
                        frmMain.LoadACResolutions();
                        int defaultNum = i + 1;
                        // Each floor gets one outdoor unit with ID 1 and Num 1 at the fixed origin
                        // (106, 65), with its series taken from the combo's text. SystemNum is the
                        // floor name plus "_Odac", e.g. "System1_Odac". Connect points are filled
                        // through the ref call after the origin is set, and the unit is then added
                        // to both the floor's unit list and its outdoor view list.
                        ODACUnit ODU = new ODACUnit();
                        ODU.ID = 1;
                        ODU.Serial = cbMainSeries.Text;
                        ODU.ImgName = "ouds_Min";
                        ODU.ImgFileName = "odus.png";
                        ODU.Level = "odus";
                        ODU.Origin = new Point(106, 65);
                        ODU.Num = 1;
                        ODU.SystemNum = curFloor.FloorName + "_Odac";
                        ODU.floorNum = curFloor.Num;
                        DrawConnectLines.GetODACConnectPoints(ref ODU);
                        ODU.IsOnTheInside = false;
                        curFloor.ODACUnitList.Add(ODU);
                        curFloor.ViewODUSList.Add(new View_ODUS(ODU, project, curFloor));
                        #region 热水器创建外机
                        // Water heat-pump floors get extra units from AutoCreateUnit, with a flag
                        // pattern chosen by water-heater type: Tank passes (0,1,1,0,0),
                        // FloorHeating (0,1,0,1,0) and All (0,1,1,1,1). Any other type adds
                        // nothing here.
                        if (CurrFloor.IsHeatPump == (int)FunType.HeatPumpWater)
                        {
                            if ((int)IWaterHeaterType.Tank == curFloor.WaterHeaterType) //冷暖热水机
                            {
                                List<Resolution> acglist = ACSysMag.acGroupList;
                                ConnectLineHelper.AutoCreateUnit(curFloor, 0, 1, 1, 0, 0, false);                                
                            }
                            else if ((int)IWaterHeaterType.FloorHeating == curFloor.WaterHeaterType)//冷水机
                            {
                                List<Resolution> acglist = ACSysMag.acGroupList;
                                ConnectLineHelper.AutoCreateUnit(curFloor, 0, 1, 0, 1, 0, false);
                            }
                            else if ((int)IWaterHeaterType.All == curFloor.WaterHeaterType)//加热加冷
                            {
                                List<Resolution> acglist = ACSysMag.acGroupList;
                                ConnectLineHelper.AutoCreateUnit(curFloor, 0, 1, 1, 1, 1, false);                      
                            }
                        }
                        #endregion
                        // Room placement starts at x=210, y=810, or at x=300, y=405 when the floor
                        // has a water heater. The origin is built as Point(y, x), so y gives the
                        // horizontal coordinate and x the vertical one. Because x grows by each
                        // room's lengthA plus 5, the first room sits at (810, 210) and, with no
                        // indoor unit widening it, the next at (810, 271).
                        int x = 210;
                        int y = 810;

                        if (curFloor.WaterHeaterType > 0)
                        {
                            y = 405;
                            x = 300;
                        }
                        // Every room is named after the first entry of the localized room-name
                        // list. An empty list leaves rooms unnamed, which in turn skips the
                        // indoor-unit recommendation below.
                        List<db5DataSet.RoomRow> roomAll = RoomHelper.GetRoomList((int)RoomListTypeEnum.RoomName);
                        roomAll = Localization.RefreshInfo_Room(roomAll);
                        int odusSeries = curFloor.OdusSeries;
                        int length = 56;
                        // RoomNumber rooms are created, each with a fresh Guid, a rectangular
                        // shape, the floor's id and a flag built from the loop index, such as
                        // "System1_Room_1". A RoomNumber of 0 creates none.
                        for (int j = 0; j < curFloor.RoomNumber; j++)
                        {
                            RoomUnit curUnit = new RoomUnit();
                            curUnit.lengthA = length;
                            curUnit.UnitId = Guid.NewGuid();
                            Point origin = new Point(y, x);
                            curUnit.Origin = origin;
                            curUnit.RoomType = RoomTypeEnum.Rectangle;
                            curUnit.FloorId = curFloor.FloorId;
                            curUnit.UnitFlag = curFloor.FloorName + "_Room_" + (j + 1);
                            // the room starts from the system's indoor conditions, as the settings hand them on
                            curUnit.TakeIndoorConditions(curFloor);
                            if (roomAll.Count > 0)
                            {
                                // The Chinese room type name is used only when Localization.Lang
                                // is "lang-zh"; any other language gets the English one.
                                if (Localization.Lang == "lang-zh")
                                {
                                    curUnit.strRoomName = roomAll[0].Type_Chinese;
                                }
                                else
                                {
                                    curUnit.strRoomName = roomAll[0].Type_English;
                                }
                                curUnit.RoomNameID = roomAll[0].RoomId;
                            }
                            if (curFloor != null)
                            {
                                curUnit.floorNum = curFloor.Num;
                                // RoomNum is incremented before it is read, so room numbers
                                // continue from the floor's running count. With RoomNum at 0,
                                // three rooms get Num 1, 2 and 3.
                                curFloor.RoomNum += 1;
                                curUnit.Num = curFloor.RoomNum;
                                // Recommendation needs a room name. Without one, the room is still
                                // drawn and added to the floor, but it has no indoor unit.
                                if (!string.IsNullOrEmpty(curUnit.strRoomName))
                                {
                                    // The recommendation table is loaded once and kept in the
                                    // form's dtIdusRecommend field for later rooms and later
                                    // clicks.
                                    if (dtIdusRecommend == null)
                                    {
                                        dtIdusRecommend = IdusRecommendHelper.GetIdusRecommend();
                                    }
                                    int iYoffset = 12;
                                    // Rows are filtered by area and by the room type's id and
                                    // sorted by DisPlay, so the first row in display order that
                                    // matches a known indoor series wins. AreaID from PlugConfig
                                    // is inserted unquoted, so it must be a value the filter
                                    // expression can read as a literal.
                                    string AreaID = PlugConfig.GetAreaIDFromPlugConfig(curFloor);
                                    DataRow[] dr = dtIdusRecommend.Select(string.Format("AreaId = {0} and RoomId = {1}", AreaID, roomAll[0].RoomId.ToString()), "DisPlay");
                                    bool blnFound = false;
                                    // Three nested loops look for an indoor series whose trimmed
                                    // ID text equals the row's IndoorSerialId, and groups with
                                    // null IndoorSorts are skipped. blnFound breaks all three
                                    // loops at the first match, so a room gets at most one unit,
                                    // and none when no row matches any group.
                                    foreach (DataRow row in dr)
                                    {
                                        foreach (Resolution curGroup in ACSysMag.acGroupList)
                                        {
                                            if (curGroup.IndoorSorts != null)
                                            {
                                                foreach (IndoorSerial indSer in curGroup.IndoorSorts)
                                                {
                                                    if (indSer.ID.ToString().Trim() == row["IndoorSerialId"].ToString().Trim())
                                                    {
                                                        curIDU = new IDACUnit();
                                                        curIDU.UnitId = Guid.NewGuid();
                                                        curIDU.ID = indSer.ID;
                                                        curIDU.Serial = indSer.Serial;
                                                        curIDU.SubSerial = indSer.SubSerial;
                                                        curIDU.SubSerialEN = indSer.SubSerialEN;
                                                        curIDU.ImgName = indSer.ImgName;
                                                        curIDU.Generation = indSer.Generation;
                                                        curIDU.Level = curGroup.Level;
                                                        // The unit sits 7 to the right of the room origin
                                                        // and 12 + (ODU.Length + 12) × i below it, where i
                                                        // is the floor loop index. On the single floor i is
                                                        // 0, so a room at (810, 210) puts the unit at (817,
                                                        // 222). lengthA becomes IDU.Length × (i + 1) + 12,
                                                        // which is the unit's length plus 12 on the first
                                                        // floor and also lengthens the step to the next
                                                        // room.
                                                        curIDU.Origin = new Point(curUnit.Origin.X + 7, curUnit.Origin.Y + iYoffset + (ODU.Length + iYoffset) * i);
                                                        curUnit.lengthA = (curIDU.Length * (i + 1)) + 12;
                                                        // IsWindIDUS is 1 for the "NewWind" series, 2 for
                                                        // "AHUKIT" and 0 for any other.
                                                        if (indSer.Serial == "NewWind")
                                                        {
                                                            curIDU.IsWindIDUS = 1;
                                                        }
                                                        else if (indSer.Serial == "AHUKIT")
                                                        {
                                                            curIDU.IsWindIDUS = 2;
                                                        }
                                                        else
                                                        {
                                                            curIDU.IsWindIDUS = 0;
                                                        }
                                                        curIDU.floorNum = curUnit.floorNum;
                                                        // Connect points are computed once origin and
                                                        // floorNum are set. The unit is then numbered from
                                                        // the room's list count (1 for the first), giving a
                                                        // SystemNum like "System1_Room_1_IDU_1", and is
                                                        // added to the room together with a View_IDUS
                                                        // wrapping it.
                                                        DrawConnectLines.GetIDACConnectPoints(ref curIDU, curUnit);
                                                        curIDU.Num = curUnit.IDACUnitList.Count + 1;
                                                        curIDU.SystemNum = curUnit.UnitFlag + "_IDU_" + curIDU.Num;                                            
                                                        curUnit.IDACUnitList.Add(curIDU);
                                                        View_IDUS idusView = new View_IDUS(curIDU, project, curFloor, curUnit);
                                                        curUnit.ListViewIDUS.Add(idusView);
                                                        blnFound = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (blnFound) break;
                                        }
                                        if (blnFound) break;
                                    }
                                    strMessage = string.Empty;
                                }
                                // Each room, with or without an indoor unit, is drawn as a
                                // rectangle, initialised and registered with View_Common, and only
                                // then added to the floor's room list.
                                DrawRoomUnit.NewDrawRoom(curUnit, "矩形房间");
                                curUnit.Init();
                                View_Common.InitUnitRoom(curUnit);
                                curFloor.AllRoomUnit.Add(curUnit);
                            }
                            // The step uses the room's final lengthA, so a room holding an indoor
                            // unit pushes the next room further along.
                            x += curUnit.lengthA + 5;
                        }
                        //连线
                        if (curFloor.WaterHeaterType > 0)
                        {
                            // Floors with a water heater get their connecting lines linked and
                            // their layout refreshed once all rooms exist. The general refresh
                            // after the branches then runs again for the current floor.
                            ConnectLineHelper.LinkLine(curFloor);
                            LocationHelper.RefleshLayout(project, curFloor);
                        }
                    }
                    #endregion

                }
                else if (IsEdit)
                {
                    // On edit, the series fields are read again from the combo, as on the other
                    // paths, but the floor is not added again and no units or rooms are created.
                    DataRow dr = (cbMainSeries.SelectedItem as DataRowView).Row;
                    if (dr != null)
                    {
                        _CurrFloor.Frequency = dr["Freq"].ToString();
                        _CurrFloor.MainSeries = dr["ID"].ToString();
                        _CurrFloor.Voltage = dr["Volt"].ToString();
                        _CurrFloor.Phase = Utiltity.ConvertInt(dr["Phase"]);
                    }

                    #region 环境变化，在编辑
                    // Four indoor design values are compared with the form's dTmp fields: cooling
                    // dry bulb, wet bulb and humidity, and heating dry bulb. Outdoor values and
                    // heating humidity take no part in this check.
                    bool bInDBT_CChg = !(dTmpInDBT_C == CurrFloor.InDBT_C);
                    bool bInWBT_CChg = !(dTmpInWBT_C == CurrFloor.InWBT_C);
                    bool bRelativeHumidity_CChg = !(dTmpRelativeHumidity_C == CurrFloor.RelativeHumidity_C);
                    bool bInDBT_HChg = !(dTmpInDBT_H == CurrFloor.InDBT_H);
                    if (bInDBT_CChg || bInWBT_CChg || bRelativeHumidity_CChg || bInDBT_HChg)
                    {
                        // For each changed value, every room whose matching Changed flag is false
                        // takes the floor's new value. A room with the flag set keeps its own
                        // figure; for example, with InDBT_C changed, a room with ChangedInDBT_C
                        // true keeps its value while the others copy the floor's.
                        foreach (RoomUnit cr in CurrFloor.AllRoomUnit)
                        {
                            curRoom = cr;
                            if (bInDBT_CChg)
                            {
                                if (!curRoom.ChangedInDBT_C)
                                {
                                    curRoom.InDBT_C = CurrFloor.InDBT_C;
                                }
                            }
                            if (bInWBT_CChg)
                            {
                                if (!curRoom.ChangedInWBT_C)
                                {
                                    curRoom.InWBT_C = CurrFloor.InWBT_C;
                                }
                            }
                            if (bRelativeHumidity_CChg)
                            {
                                if (!curRoom.ChangedRelativeHumidity_C)
                                {
                                    curRoom.RelativeHumidity_C = CurrFloor.RelativeHumidity_C;
                                }
                            }
                            if (bInDBT_HChg)
                            {
                                if (!curRoom.ChangedInDBT_H)
                                {
                                    curRoom.InDBT_H = CurrFloor.InDBT_H;
                                }
                            }
                        }
                    }
                    // View_Common is pointed at this project and floor before the layout refresh
                    // that follows the branches.
                    View_Common.CurProjectInfo = project;
                    View_Common.CurrentFloor = CurrFloor;
                    #endregion   
                 
                    #region 暖暖水器，辐射地暖同步修改
                    // This runs across all floors of the project, not only the current one. On
                    // water heat-pump floors of type FloorHeating or All, each floor-heating room
                    // gets its ListFloorHeatUnit set to the floor's RadiantFloorHeatingUnitList.
                    foreach (Floor curProjFloor in project.AllFloor)
                    {
                        if (curProjFloor.IsHeatPump == (int)FunType.HeatPumpWater)
                        {
                            if ((int)IWaterHeaterType.FloorHeating == curProjFloor.WaterHeaterType || (int)IWaterHeaterType.All == curProjFloor.WaterHeaterType)//冷水机
                            {
                                foreach (RoomUnit cr in curProjFloor.AllRoomUnit)
                                {
                                    curRoom = cr;
                                    if (curRoom.RoomUnitType == RoomUnitTypeEnum.FloorHeat)
                                    {
                                        curRoom.ListFloorHeatUnit = curProjFloor.RadiantFloorHeatingUnitList;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    // Neither new nor edit: the current floor is added to the existing project and
                    // built much as on the new-project path, but without the per-floor loop.
                    DataRow dr = (cbMainSeries.SelectedItem as DataRowView).Row;
                    if (dr != null)
                    {
                        _CurrFloor.Frequency = dr["Freq"].ToString();
                        _CurrFloor.MainSeries = dr["ID"].ToString();
                        _CurrFloor.Voltage = dr["Volt"].ToString();
                        _CurrFloor.Phase = Utiltity.ConvertInt(dr["Phase"]);
                    }
                    // The floor joins AllFloor here. No Num, name or wall thickness is set on this
                    // path, so the floor keeps the values it already held.
                    project.AllFloor.Add(_CurrFloor);
                    
                    // Only the floor's drawing mode is set; the project's own flag is left as it
                    // is.
                    _CurrFloor.IsDrawProject = rbtIsprofessional.Checked;
                    if (rbtCool.Checked)
                    {
                        _CurrFloor.HeatingCool = 0;//0,1,2,3分别对应不：制冷、制热、热回收中的：制冷、制热、中央系统，共4项
                    }
                    if (rbtHeat.Checked)
                    {
                        _CurrFloor.HeatingCool = 1;
                    }
                    if (rbt_CoolHeat.Checked)
                    {
                        _CurrFloor.HeatingCool = 2;
                    }
                    _CurrFloor.CoolCalType = rbtShowHeatQuantity.Checked ? 1 : (rbtTotalQuantity.Checked ? 0 : -1);
                    // A heat-pump system reads the design conditions again here, rounded to two
                    // places. Any other system keeps the values OutputInfo took from the same boxes
                    // on the way to the last page.
                    if (CurrFloor.IsHeatPump == (int)FunType.HeatPumpWater)
                    {
                        if (_CurrFloor.HeatingCool == 0)
                        {
                            _CurrFloor.InDBT_C = Utiltity.ConvertDouble(txtInDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.InWBT_C = Utiltity.ConvertDouble(txtInWBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.OutDBT_C = Utiltity.ConvertDouble(txtOutDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.RelativeHumidity_C = Utiltity.ConvertDouble(txtInRelativeHumidity.Text);
                        }
                        else if (_CurrFloor.HeatingCool == 1)
                        {
                            _CurrFloor.InDBT_H = Utiltity.ConvertDouble(txtInDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.OutWBT_H = Utiltity.ConvertDouble(txtOutWBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.OutDBT_H = Utiltity.ConvertDouble(txtOutDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.RelativeHumidity_H = Utiltity.ConvertDouble(txtOutRelativeHumidity.Text);
                        }
                        else if (_CurrFloor.HeatingCool == 2)
                        {
                            _CurrFloor.InDBT_C = Utiltity.ConvertDouble(txtInDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.InWBT_C = Utiltity.ConvertDouble(txtInWBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.OutDBT_C = Utiltity.ConvertDouble(txtOutDBT_Cool.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.RelativeHumidity_C = Utiltity.ConvertDouble(txtInRelativeHumidity.Text);

                            _CurrFloor.InDBT_H = Utiltity.ConvertDouble(txtInDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.OutWBT_H = Utiltity.ConvertDouble(txtOutWBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.OutDBT_H = Utiltity.ConvertDouble(txtOutDBT_Heat.Text).ToInputUnit(UnitCode.TemperatureUnit, false, 2);
                            _CurrFloor.RelativeHumidity_H = Utiltity.ConvertDouble(txtOutRelativeHumidity.Text);
                        }
                    }

                    // View_Common is pointed at this project and floor before
                    // frmMain.LoadACResolutions runs and before any unit or room is registered.
                    View_Common.CurProjectInfo = project;
                    View_Common.CurrentFloor = CurrFloor;
                    frmMain.LoadACResolutions();

                    // The outdoor unit is built the same way as on the new-project path: ID and
                    // Num 1, origin (106, 65), and a SystemNum made of the floor name plus
                    // "_Odac".
                    ODACUnit ODU = new ODACUnit();
                    ODU.ID = 1;

                    ODU.Serial = cbMainSeries.Text;
                    ODU.ImgName = "ouds_Min";
                    ODU.ImgFileName = "odus.png";
                    ODU.Level = "odus";
                    ODU.Origin = new Point(106, 65);
                    ODU.Num = 1;
                    ODU.SystemNum = CurrFloor.FloorName + "_Odac";
                    ODU.floorNum = CurrFloor.Num;
                    DrawConnectLines.GetODACConnectPoints(ref ODU);
                    ODU.IsOnTheInside = false;
                    CurrFloor.ODACUnitList.Add(ODU);
                    CurrFloor.ViewODUSList.Add(new View_ODUS(ODU, project, CurrFloor));
                    
                    #region 热水器创建外机
                    // AutoCreateUnit gets the same flag patterns per water-heater type as on the
                    // new-project path.
                    if (CurrFloor.IsHeatPump == (int)FunType.HeatPumpWater)
                    {
                        if ((int)IWaterHeaterType.Tank == CurrFloor.WaterHeaterType) //冷暖热水机
                        {
                            List<Resolution> acglist = ACSysMag.acGroupList;
                            ConnectLineHelper.AutoCreateUnit(CurrFloor, 0, 1, 1, 0, 0, false);
                        }
                        else if ((int)IWaterHeaterType.FloorHeating == CurrFloor.WaterHeaterType)//冷水机
                        {
                            List<Resolution> acglist = ACSysMag.acGroupList;
                            ConnectLineHelper.AutoCreateUnit(CurrFloor, 0, 1, 0, 1, 0, false);
                        }
                        else if ((int)IWaterHeaterType.All == CurrFloor.WaterHeaterType)//加热加冷
                        {
                            List<Resolution> acglist = ACSysMag.acGroupList;
                            ConnectLineHelper.AutoCreateUnit(CurrFloor, 0, 1, 1, 1, 1, false);
                        }
                    }
                    #endregion
                    // The same start positions and swapped Point(y, x) placement as on the
                    // new-project path apply.
                    int x = 210;
                    int y = 810;

                    if (CurrFloor.WaterHeaterType > 0)
                    {
                        y = 405;
                        x = 300;
                    }
                    List<db5DataSet.RoomRow> roomAll = RoomHelper.GetRoomList((int)RoomListTypeEnum.RoomName);
                    roomAll = Localization.RefreshInfo_Room(roomAll);
                    int odusSeries = CurrFloor.OdusSeries;
                    int length = 56;
                    // Here the loop index i counts rooms, so room flags run "_Room_1", "_Room_2"
                    // and so on.
                    for (int i = 0; i < CurrFloor.RoomNumber; i++)
                    {
                        RoomUnit curUnit = new RoomUnit();
                        curUnit.lengthA = length;
                        curUnit.UnitId = Guid.NewGuid();
                        Point origin = new Point(y, x);
                        curUnit.Origin = origin;
                        curUnit.RoomType = RoomTypeEnum.Rectangle;
                        curUnit.FloorId = CurrFloor.FloorId;
                        curUnit.UnitFlag = CurrFloor.FloorName + "_Room_" + (i + 1);
                        curUnit.TakeIndoorConditions(CurrFloor);
                        if (roomAll.Count > 0)
                        {
                            if (Localization.Lang == "lang-zh")
                            {
                                curUnit.strRoomName = roomAll[0].Type_Chinese;
                            }
                            else
                            {
                                curUnit.strRoomName = roomAll[0].Type_English;
                            }
                            curUnit.RoomNameID = roomAll[0].RoomId;
                        }
                        if (CurrFloor != null)
                        {
                            curUnit.floorNum = CurrFloor.Num;
                            CurrFloor.RoomNum += 1;
                            curUnit.Num = CurrFloor.RoomNum;
                            if (!string.IsNullOrEmpty(curUnit.strRoomName))
                            {
                                if (dtIdusRecommend == null)
                                {
                                    dtIdusRecommend = IdusRecommendHelper.GetIdusRecommend();
                                }
                                int iYoffset = 12;
                                // On this path the area id comes from LocalSetting.SettingPar.AREA
                                // instead of PlugConfig.
                                DataRow[] drRecommend = dtIdusRecommend.Select(string.Format("AreaId = {0} and RoomId = {1}", LocalSetting.SettingPar.AREA, roomAll[0].RoomId.ToString()), "DisPlay");
                                bool blnFound = false;
                                foreach (DataRow row in drRecommend)
                                {
                                    foreach (Resolution curGroup in ACSysMag.acGroupList)
                                    {
                                        if (curGroup.IndoorSorts != null)
                                        {
                                            foreach (IndoorSerial indSer in curGroup.IndoorSorts)
                                            {
                                                if (indSer.ID.ToString().Trim() == row["IndoorSerialId"].ToString().Trim())
                                                {
                                                    curIDU = new IDACUnit();
                                                    curIDU.UnitId = Guid.NewGuid();
                                                    curIDU.ID = indSer.ID;
                                                    curIDU.Serial = indSer.Serial;
                                                    curIDU.SubSerial = indSer.SubSerial;
                                                    curIDU.SubSerialEN = indSer.SubSerialEN;
                                                    curIDU.ImgName = indSer.ImgName;
                                                    curIDU.Generation = indSer.Generation;
                                                    curIDU.Level = curGroup.Level;
                                                    // Unlike the new-project path, the offset has no
                                                    // loop factor. The unit sits at the room origin plus
                                                    // (7, 12 + ODU.Length + 12), and lengthA is twice
                                                    // the unit's length plus 12. With a room at (810,
                                                    // 210) and an outdoor unit length L, the unit lands
                                                    // at (817, 234 + L).
                                                    curIDU.Origin = new Point(curUnit.Origin.X + 7, curUnit.Origin.Y + iYoffset + (ODU.Length + iYoffset));
                                                    curUnit.lengthA = (curIDU.Length * (2)) + 12;
                                                    if (indSer.Serial == "NewWind")
                                                    {
                                                        curIDU.IsWindIDUS = 1;
                                                    }
                                                    else if (indSer.Serial == "AHUKIT")
                                                    {
                                                        curIDU.IsWindIDUS = 2;
                                                    }
                                                    else
                                                    {
                                                        curIDU.IsWindIDUS = 0;
                                                    }
                                                    curIDU.floorNum = curUnit.floorNum;
                                                    DrawConnectLines.GetIDACConnectPoints(ref curIDU, curUnit);
                                                    curIDU.Num = curUnit.IDACUnitList.Count + 1;
                                                    curIDU.SystemNum = curUnit.UnitFlag + "_IDU_" + curIDU.Num;                                
                
                                                    curUnit.IDACUnitList.Add(curIDU);
                                                    View_IDUS idusView = new View_IDUS(curIDU, project, CurrFloor, curUnit);
                                                    curUnit.ListViewIDUS.Add(idusView);
                                                    blnFound = true;
                                                    break;
                                                }
                                            }
                                        }
                                        if (blnFound) break;
                                    }
                                    if (blnFound) break;
                                }
                                strMessage = string.Empty;
                            }
                            // As on the new-project path, each room is drawn, initialised and
                            // registered before it joins the floor.
                            DrawRoomUnit.NewDrawRoom(curUnit, "矩形房间");
                            curUnit.Init();
                            View_Common.InitUnitRoom(curUnit);
                            CurrFloor.AllRoomUnit.Add(curUnit);
                        }
                        x += curUnit.lengthA + 5;
                    }
                    //连线
                    if (CurrFloor.WaterHeaterType > 0)
                    {
                        // Water-heater floors get their lines linked and their layout refreshed
                        // once all rooms exist.
                        ConnectLineHelper.LinkLine(CurrFloor);
                        LocationHelper.RefleshLayout(project, CurrFloor);
                    }
                }

                // Every path ends with a layout refresh of whatever project and floor View_Common
                // holds now, which each branch set above.
                LocationHelper.RefleshLayout(View_Common.CurProjectInfo, View_Common.CurrentFloor);

                #region  判断参数是否修改
                if (IsEdit)
                {
                    bool blnFloorChgCahceControl = false;
                    // On edit, a change in any of fourteen floor settings marks the floor with
                    // SetFloorAction(true) and shows message 6026. They are the six design
                    // temperatures, mode, water-heater type, building function, allocation rate,
                    // frequency, phase, voltage and cooling calculation type; humidity is not
                    // among them. A different series pick on the edit path can trip this, because
                    // frequency, phase and voltage were just read from the combo.
                    if (mFloorOld.InDBT_C != CurrFloor.InDBT_C || mFloorOld.InDBT_H != CurrFloor.InDBT_H || mFloorOld.InWBT_C != CurrFloor.InWBT_C || mFloorOld.OutDBT_C != CurrFloor.OutDBT_C || mFloorOld.OutDBT_H != CurrFloor.OutDBT_H || mFloorOld.OutWBT_H != CurrFloor.OutWBT_H || mFloorOld.HeatingCool != CurrFloor.HeatingCool || mFloorOld.WaterHeaterType != CurrFloor.WaterHeaterType || mFloorOld.BuildingFunctionType != CurrFloor.BuildingFunctionType || mFloorOld.AllocationRate != CurrFloor.AllocationRate || mFloorOld.Frequency != CurrFloor.Frequency || mFloorOld.Phase != CurrFloor.Phase || mFloorOld.Voltage != CurrFloor.Voltage || mFloorOld.CoolCalType != CurrFloor.CoolCalType)
                    {
                        View_Common.CurrentFloor.SetFloorAction(true);
                        blnFloorChgCahceControl = true;
                        MessageBox.Show(Localization.GetShonMsg("6026"));
                    }
                    bool blnModified = false;
                    // ClassPropertyValueIsSame is evaluated first, so blnModified is always
                    // assigned, but its result acts only when the floor check did not already
                    // fire. SetFloorAction then takes blnModified, and a floor whose flow is
                    // finished also passes it to SetUnitNeedRecommend. The project fields were
                    // overwritten from the form earlier, so mProjectOld is compared against the
                    // edited values.
                    if (!CommMethod.ClassPropertyValueIsSame(mProjectOld, project, out blnModified) && !blnFloorChgCahceControl)
                    {
                        View_Common.CurrentFloor.SetFloorAction(blnModified);
                        if (View_Common.CurrentFloor.FlowFinishYet)
                        {
                            View_Common.CurrentFloor.SetUnitNeedRecommend("", blnModified, true);
                        }
                    }
                }
                #endregion

                // The flow chart moves to its indoor-unit step. DialogResult is set to OK before
                // Close, so a ShowDialog call that opened this form returns OK.
                FlowChartCommon.Action(FlowAction.IDUS);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

    }
}
