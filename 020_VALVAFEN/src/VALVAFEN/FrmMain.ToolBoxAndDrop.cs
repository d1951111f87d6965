/*
 * Builds the draggable equipment toolbox from the current floor's resolutions and places units on
 * the floor plan when a toolbox item is dropped. LoadACResolutions fetches the resolutions,
 * publishes them to ACSysMag, empties the shared hashtables and calls ToolBox_Load. ToolBox_Load
 * turns each resolution's sort lists into ToolData entries keyed by display name, then CreatePanel
 * and CreateListView build one panel per resolution level, each holding a ListView whose items
 * carry their ToolData in Tag. DragDropAC reads that ToolData back and converts the drop point
 * into canvas coordinates. It then tries each unit type in a fixed order against the resolution
 * whose Level equals strCurrChooseACGroup, and records an undo command when a new unit appears.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using IxdaRa;
using GarsaLin;
using AlteVan;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VALVAFEN
{
    public partial class FrmMain : Form, VALVAFEN.UndoSupport.IUndoHandler
    {
        #region 字段
 
        #region 更新机型套餐列表使用的字段

        /// <summary>
        ///  获取加载的空调列表面板
        /// </summary>
        public Panel ButtonPanel
        {
            get
            {
                // Returns pnl_Button, which ToolBox_Load clears and refills with one panel per
                // resolution level, so callers see whatever the last rebuild produced.
                return pnl_Button;
            }
        }



        #endregion

        #endregion

        #region 加载机型套餐列表从项目中加载的数据

        /// <summary>
        /// 加载项目中的空调套餐列表
        /// </summary>
        public void LoadACResolutions()
        {
            try
            {
                List<IxdaRa.Resolution> rlst = null;
                // The list is replaced before the fetch. If the fetch throws, acGroupList stays
                // empty, and it is still published and used for the rebuild below, which then
                // yields no panels.
                acGroupList = new List<IxdaRa.Resolution>();//每次新建一个
                // The area ID comes from the plug configuration for the current floor and is
                // converted to an int with ConvertInt in the call below.
                var AreaID = GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(VALVAFEN.ModelView.View_Common.CurrentFloor);

                // Resolutions are filtered by the current floor's water heater type, frequency
                // (null is passed as an empty string), area and heat pump flag.
                rlst = AlteVan.ResolutionHelper.GetInstance().GetResolutions(
                    VALVAFEN.ModelView.View_Common.CurrentFloor.WaterHeaterType, VALVAFEN.ModelView.View_Common.CurrentFloor.Frequency??"",
                    VALVAFEN.Common.Utiltity.ConvertInt(AreaID), VALVAFEN.ModelView.View_Common.CurrentFloor.IsHeatPump);
                // The result of the indoor-serial localisation pass replaces rlst before it is
                // copied into acGroupList.
                rlst = VALVAFEN.Comm.Localization.RefreshInfo_IndoorSerial(rlst);
                acGroupList.AddRange(rlst);
            }
            catch (Exception ex)
            {
                // After the error is shown and logged, execution does not stop: the code below
                // still publishes the list and rebuilds the toolbox.
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("3000"), VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                VALVAFEN.Common.Logger.Write("FrmMain类中加载空调套餐时出现问题,LoadACResolutions()." + ex.ToString());
            }
            //赋值给全局使用的空调套餐
            VALVAFEN.Project.ACSysMag.acGroupList = acGroupList;
            // All five collections must be emptied first because ToolBox_Load fills them with
            // Hashtable.Add, which throws on a key that is already present, such as a level name
            // left over from the previous load.
            nameArr.Clear();
            lstViewHash.Clear();
            panelHash.Clear();
            btnHash.Clear();
            name_Index.Clear();
            ToolBox_Load();
        }
        #endregion

        #region 新版工具列表加载  
        /// <summary>
        /// Makes two passes. The first builds, for each resolution, a Hashtable of ToolData keyed
        /// by display name and stores it in lstViewHash under the resolution's Level. The second
        /// creates and stacks the panels. Two tools with the same display name in one resolution,
        /// or two resolutions with the same Level, make Hashtable.Add throw. The catch below then
        /// aborts the whole rebuild before pnl_Button is cleared.
        /// </summary>
        public void ToolBox_Load()
        {
            try
            {
                Hashtable toolInformation;
                List<BranchSort> BranchYSorts;
                BranchSort a;
                ToolData t;
                List<BranchSort> BranchTSorts;
                List<BranchSort> BranchGSorts;
                List<GeneratorSort> Generators;
                List<WaterTankSort> WaterTanks;
                List<ModeConvertSort> ModeConvertSorts;
                List<IndoorSerial> IndoorSorts;
                // When acGroupList is null, nothing is collected, but pnl_Button is still cleared
                // below, so the toolbox ends up empty.
                if (acGroupList != null)
                {
                    foreach (IxdaRa.Resolution resolution in acGroupList)
                    {
                        // nameArr keeps the resolutions in acGroupList order. That order later
                        // decides each panel's 1-based index and which panel is shown.
                        nameArr.Add(resolution.Level);

                        #region 生成toolData，并加入hashtable
                        // A fresh table is made for each resolution, so the same tool name may
                        // appear under different levels.
                        toolInformation = new Hashtable();

                        #region 分支器Y

                        BranchYSorts = resolution.BranchYSorts;
                        if (BranchYSorts != null)
                        {
                            foreach (BranchSort aa in BranchYSorts)
                            {
                                a = aa;
                                t = new ToolData();
                                // The Chinese name is used only when the language setting is
                                // "lang-zh" and the Chinese name is not empty. Otherwise the
                                // English name is used. The chosen text is both the list caption
                                // and the Hashtable key.
                                t.name = Common.LocalSetting.SettingPar.Language == "lang-zh" && a.SortCN != string.Empty ? a.SortCN : a.SortEN;
                                // Y branches, T branches and mode converters use .bmp images, and
                                // the other kinds use .png. The backslashes are turned into the
                                // platform separator later, in CreateListView.
                                t.image = System.Windows.Forms.Application.StartupPath + @"\images\ToolImage\" + a.ImgName + ".bmp";
                                t.ID = a.ID;
                                // The Type string is what DragDropAC compares to decide which
                                // DrawACUtil call handles a drop, so these literals must match the
                                // ones used there.
                                t.Type = "branch";
                                t.displayOrder = a.DisplayOrder;
                                toolInformation.Add(t.name, t);
                            }
                        }


                        #endregion
                        #region 分支器T

                        BranchTSorts = resolution.BranchTSorts;
                        if (BranchTSorts != null)
                        {
                            foreach (BranchSort aa in BranchTSorts)
                            {
                                a = aa;
                                t = new ToolData();
                                t.name = Common.LocalSetting.SettingPar.Language == "lang-zh" && a.SortCN != string.Empty ? a.SortCN : a.SortEN;
                                t.image = System.Windows.Forms.Application.StartupPath + @"\images\ToolImage\" + a.ImgName + ".bmp";
                                t.ID = a.ID;
                                // "branchT" is compared exactly in DragDropAC, so its casing
                                // matters.
                                t.Type = "branchT";
                                t.displayOrder = a.DisplayOrder;
                                toolInformation.Add(t.name, t);
                            }
                        }


                        #endregion
                        #region 集分器

                        BranchGSorts = resolution.BranchGSorts;
                        if (BranchGSorts != null)
                        {
                            foreach (BranchSort a1 in BranchGSorts)
                            {
                                t = new ToolData();
                                t.name = Common.LocalSetting.SettingPar.Language == "lang-zh" && a1.SortCN != string.Empty ? a1.SortCN : a1.SortEN;
                                t.image = System.Windows.Forms.Application.StartupPath + @"\images\ToolImage\" + a1.ImgName + ".png";
                                t.ID = a1.ID;
                                // DragDropAC lower-cases the type before comparing it with
                                // "branchg", so this casing is not significant there.
                                t.Type = "branchG";
                                t.displayOrder = a1.DisplayOrder;
                                toolInformation.Add(t.name, t);
                            }
                        }


                        #endregion
                        #region 发电机

                        Generators = resolution.Generators;
                        if (Generators != null)
                        {
                            foreach (GeneratorSort aa in Generators)
                            {
                                t = new ToolData();
                                t.name = Common.LocalSetting.SettingPar.Language == "lang-zh" && aa.SortCN != string.Empty ? aa.SortCN : aa.SortEN;
                                t.image = System.Windows.Forms.Application.StartupPath + @"\images\ToolImage\" + aa.ImgName + ".png";
                                t.ID = aa.ID;
                                t.Type = "generator";
                                t.displayOrder = aa.DisplayOrder;
                                toolInformation.Add(t.name, t);
                            }
                        }


                        #endregion
                        #region 水箱

                        WaterTanks = resolution.WaterTankSorts;

                        if (WaterTanks != null)
                        {
                            foreach (WaterTankSort aa in WaterTanks)
                            {
                                t = new ToolData();
                                // Water tanks take their names from SubSerial and SubSerialEN
                                // instead of the SortCN and SortEN fields used by the branch
                                // types.
                                t.name = Common.LocalSetting.SettingPar.Language == "lang-zh" && aa.SubSerial != string.Empty ? aa.SubSerial : aa.SubSerialEN;
                                t.image = System.Windows.Forms.Application.StartupPath + @"\images\ToolImage\" + aa.ImgName + ".png";
                                t.ID = aa.ID;
                                t.Type = "watertank";
                                t.displayOrder = aa.DisplayOrder;
                                toolInformation.Add(t.name, t);
                            }
                        }


                        #endregion
                        #region 转换器

                        ModeConvertSorts = resolution.ModeConvertSorts;
                        if (ModeConvertSorts != null)
                        {
                            foreach (var aa in ModeConvertSorts)
                            {
                                t = new ToolData();
                                // Mode converters take their Chinese name from Sort rather than
                                // SortCN.
                                t.name = Common.LocalSetting.SettingPar.Language == "lang-zh" && aa.Sort != string.Empty ? aa.Sort : aa.SortEN;
                                t.image = System.Windows.Forms.Application.StartupPath + @"\images\ToolImage\" + aa.ImgName + ".bmp";
                                t.ID = aa.ID;
                                t.Type = "mode";
                                t.displayOrder = aa.DisplayOrder;
                                toolInformation.Add(t.name, t);
                            }
                        }


                        #endregion
                        #region 内机

                        IndoorSorts = resolution.IndoorSorts;
                        if (IndoorSorts != null)
                        {
                            foreach (var aa in IndoorSorts)
                            {
                                t = new ToolData();
                                t.name = Common.LocalSetting.SettingPar.Language == "lang-zh" && aa.SubSerial != string.Empty ? aa.SubSerial : aa.SubSerialEN;
                                t.image = System.Windows.Forms.Application.StartupPath + @"\images\ToolImage\" + aa.ImgName + ".png";
                                t.ID = aa.ID;
                                t.Type = "idac";
                                t.displayOrder = aa.DisplayOrder;
                                // Indoor units are the only entries whose Serial is set here.
                                // DragDropAC checks Serial for "ahukit" and "newwind" to apply its
                                // limits on fresh-air equipment.
                                t.Serial = aa.Serial;
                                toolInformation.Add(t.name, t);
                            }
                        }
                        #endregion

                        // The tool table is stored under the resolution's Level. CreatePanel later
                        // drops any level whose table is empty.
                        lstViewHash.Add(resolution.Level, toolInformation);
                        #endregion
                    }
                }
                // The old panels are removed before the new ones are added, so controls from an
                // earlier load do not pile up.
                pnl_Button.Controls.Clear();
                // The index is 1-based, and strCurrChooseACGroup ends up as the last level. For
                // example, levels A, B, C give A=1, B=2, C=3, and C becomes the current group.
                for (int i = 1; i < nameArr.Count + 1; i++)
                {
                    name_Index.Add(nameArr[i - 1], i);
                    strCurrChooseACGroup = (string)nameArr[i - 1];
                }

                // panelHash is replaced by a table that has panels only for levels with at least
                // one tool, so name_Index can hold levels that have no panel.
                panelHash = CreatePanel(lstViewHash);

                // Hashtable enumeration order is not defined, so visibility is decided from each
                // panel's stored index, not from the order the loop visits them.
                foreach (DictionaryEntry de in panelHash)
                {
                    Panel pl = (Panel)de.Value;
                    string Plkey = (string)de.Key;
                    int index = (int)name_Index[Plkey];  //value为i,索引
                    int count = name_Index.Count; //name_index的长度

                    // Each panel is as tall as pnl_Button's client area and one pixel wider than
                    // ktvProjectInfo.
                    int pnlHeight = pnl_Button.ClientSize.Height;
                    //显示工具箱的选项卡
                    pl.Size = new Size(ktvProjectInfo.Size.Width + 1, pnlHeight);
                    int ptop = index * 30;//标题的高度：tabCustomerProject.Height=30
                    // Every panel is placed at the same origin, so the panels overlap and only
                    // their Visible flag decides which one the user sees.
                    pl.Location = new Point(0, 0);
                    pl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left;//随窗体的大小变化，保持跟随工具箱的大小变化
                    // Only the panel with the highest index stays visible. With levels A=1, B=2,
                    // C=3, panels A and B are hidden and C is shown, which matches
                    // strCurrChooseACGroup. If C has no tools, it has no panel and every remaining
                    // panel is hidden.
                    if (index < name_Index.Count)
                    {
                        pl.Visible = false;//除最大索引处的值，其他的都是不显示的
                    }
                    //将panl塞进total的panel中
                    pnl_Button.Controls.Add(pl);

                }
                // Hashtable enumeration order is not defined, so visibility is decided from each
                // panel's stored index, not from the order the loop visits them.
                pnl_Button.BorderStyle = BorderStyle.None;

                // The tab control is sized from label1. For example, a label 200 pixels wide gives
                // a tab 204 pixels wide with items 100 pixels wide.
                tabCustomerProject.Size = new System.Drawing.Size(label1.Size.Width + 4, tabCustomerProject.Size.Height);
                tabCustomerProject.ItemSize = new System.Drawing.Size(label1.Size.Width / 2, tabCustomerProject.ItemSize.Height);
            }
            catch (Exception ex)
            {
                // Any failure in the rebuild, including a duplicate key from the first pass, ends
                // here and leaves the panels as they were at the time of the throw.
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("3001"), VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                VALVAFEN.Common.Logger.Write("FrmMain类中初始化机型套餐列表时出现问题,ToolBox_Load()." + ex.ToString());
            }
        }

        /// <summary>
        /// Builds a large-icon ListView with one item per ToolData. An image is appended for every
        /// item in display order, so each item's ImageIndex is the index of the image added just
        /// before it. On failure, it shows and logs an error and returns null.
        /// </summary>
        private ListView CreateListView(Hashtable toolInformation)
        {
            try
            {
                ListView lst = new ListView();
                lst.BorderStyle = BorderStyle.None;
                ImageList Imgl = new ImageList();
                Imgl.ColorDepth = ColorDepth.Depth32Bit;
                // Every bitmap is drawn at 44×32 pixels in the large-icon view, whatever its file
                // size.
                Imgl.ImageSize = new Size(44, 32);

                lst.View = View.LargeIcon;
                lst.Dock = DockStyle.Fill;
                lst.Scrollable = true;

                //排序
                List<ToolData> tdList = new List<ToolData>();
                foreach (DictionaryEntry re in toolInformation)
                {
                    tdList.Add(re.Value as ToolData);
                }
                // The second OrderBy is a stable sort. The final list is therefore grouped by Type
                // string, with displayOrder kept within each group. For example, branch(2),
                // idac(1), branch(1) becomes branch(1), branch(2), idac(1).
                tdList = tdList.OrderBy(p => p.displayOrder).OrderBy(p => p.Type).ToList();

                foreach (ToolData td in tdList)
                {
                    ListViewItem lvi = new ListViewItem(td.name);

                    try
                    {
                        // The stored path uses backslashes, which are replaced with the platform's
                        // directory separator before loading.
                        Imgl.Images.Add(System.Drawing.Image.FromFile(td.image.Replace('\\', System.IO.Path.DirectorySeparatorChar)));
                    }
                    catch
                    {
                        // If an image cannot be loaded, none.bmp is used instead so the item keeps
                        // an image. If none.bmp also fails, the exception reaches the outer catch
                        // and the method returns null.
                        Imgl.Images.Add(System.Drawing.Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "images", "ToolImage", "none.bmp")));
                    }

                    // The image just added is the last one, so Count - 1 ties this item to its own
                    // image.
                    lvi.ImageIndex = Imgl.Images.Count - 1;
                    lvi.ToolTipText = lvi.Text;
                    // The ToolData stored in Tag is what DragDropAC reads back from the dropped
                    // ListViewItem.
                    lvi.Tag = td;
                    lst.Items.Add(lvi);
                }

                lst.LargeImageList = Imgl;
                lst.MultiSelect = false;
                lst.ShowItemToolTips = true;
                lst.ForeColor = Color.FromArgb(98, 98, 98);
                lst.Font = new Font("微软雅黑", 9);
                // Dragging an item from any of these lists raises lvSelect_ItemDrag.
                lst.ItemDrag += lvSelect_ItemDrag;
                return lst;
            }
            catch (Exception ex)
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("3002"), VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                VALVAFEN.Common.Logger.Write("FrmMain类中删除内机时出现问题,CreateListView()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns a Hashtable from level name to a Panel holding that level's ListView. Levels
        /// whose tool table is empty are left out entirely, so callers must not assume a panel
        /// exists for every level.
        /// </summary>
        private Hashtable CreatePanel(Hashtable lstViewHash)
        {
            Hashtable ph = new Hashtable();//将listView添加进去
            foreach (DictionaryEntry de in lstViewHash)
            {
                Panel pl = new Panel();
                ListView lst = null; //新建一个lst，并赋值为空
                Hashtable h = (Hashtable)de.Value;
                string key = (string)de.Key;
                if (h.Count != 0) //hashtable不为空
                {
                    lst = CreateListView(h);
                    pl.Controls.Add(lst);
                    // Docking to Fill after the list is added makes it cover the whole panel,
                    // which ToolBox_Load then sizes to the toolbox area.
                    lst.Dock = DockStyle.Fill;
                    ph.Add(de.Key, pl);
                }

            }
            //ph[子系统（中央空调等），放置子子系统的Panel集合]
            return ph;
        }
        #endregion

        #region 拖放事件

        /// <summary>
        /// 拖拽空调
        /// </summary>
        /// <param name="e"></param>
        private void DragDropAC(DragEventArgs e)
        {
            try
            {
                // A drop is ignored when no floor is selected, or when drawing is not enabled for
                // the project.
                if (currChooseFloor == null)
                {
                    return;//防止没有楼层的时候乱添加
                }

                if (!currProject.IsDrawProject) //未开启绘制功能
                {
                    return;
                }

                // The payload is read with autoConvert set to true, and it is expected to be the
                // ListViewItem dragged from a toolbox list.
                ListViewItem lvi = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem", true);
                // e.X and e.Y are screen coordinates. Subtracting the form and panel1 locations
                // makes them relative to the drawing area. For example, e.X 500, form X 100 and
                // panel1 X 50 give 350.
                Point position = new System.Drawing.Point(e.X - this.Location.X - panel1.Location.X, e.Y - this.Location.Y - panel1.Location.Y);
                //添加时将坐标点除比例，因为画图的时候画布是在经过转换之后的坐标系
                Point positionTemp = new Point(Utiltity.ConvertInt(position.X / ModelView.View_Common.CurProjectInfo.Scaling), Utiltity.ConvertInt(position.Y / ModelView.View_Common.CurProjectInfo.Scaling));

                ToolData td = lvi.Tag as ToolData;

                // An AHU kit is refused when the floor already has an AHU kit or fresh-air unit,
                // or when the floor's IsHeatPump equals FunType.HeatPumpWater. A "newwind" unit is
                // refused when the floor already has an AHU kit.
                if (td.Serial.ToLower() == "ahukit")
                {
                    //若是新增新风设备，要检查是否存在新风设备，一个楼层只能复制一次新风
                    IxdaRa.EUnitContainType unitContainTypeEnum = VALVAFEN.ModelView.View_Common.GetUnitContainTypeByFloor(currChooseFloor);

                    if (unitContainTypeEnum == EUnitContainType.HasAHUKIT || unitContainTypeEnum == EUnitContainType.HasNewWind)//楼层已存在新风设备
                    {
                        string msg = VALVAFEN.Comm.Localization.GetShonMsg("3007");

                        MessageBox.Show(msg, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                        return;
                    }
                    if (VALVAFEN.ModelView.View_Common.CurrentFloor.IsHeatPump == (int)FunType.HeatPumpWater)//不含热泵模块就不能加ahu
                    {
                        string msg = VALVAFEN.Comm.Localization.GetShonMsg("3008");

                        MessageBox.Show(msg, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                        return;
                    }
                }
                else if (td.Serial.ToLower() == "newwind")
                {
                    //楼层已存在AHUKIT时不能再添加新风
                    if (VALVAFEN.ModelView.View_Common.FloorHasAHUKIT(currChooseFloor))
                    {
                        string msg = VALVAFEN.Comm.Localization.GetShonMsg("3007");

                        MessageBox.Show(msg, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                        return;
                    }
                }
                /*
                 * 1、房间内添加内机
                 * 1.1 获取房间引用
                 * 1.2 添加内机
                 * 1.3 将内机添加进房间
                 */
                if (IsChooseRoom(positionTemp.X, positionTemp.Y)) //选中房间内部
                {
                    #region 绘制分支及兼容模式
                    // Every block below loops over acGroupList to find the resolution whose Level
                    // equals strCurrChooseACGroup, which is the last level after ToolBox_Load.
                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                // The list length is saved before the DrawACUtil call. A larger
                                // count afterwards shows that a unit was appended, and the new
                                // unit is taken to be the last element.
                                beforeACNum = currChooseFloor.BranchUnitList.Count;
                                if (td.Type == "branch")
                                {
                                    // When DrawACUtil reports success, the method returns even if
                                    // no unit was appended. In that case no undo entry is
                                    // recorded.
                                    bool b = DrawACUtil.GetBranchSort(resolution, td.ID, positionTemp, currChooseFloor, currChooseRoom);
                                    if (b)
                                    {
                                        int count = currChooseFloor.BranchUnitList.Count;
                                        if (count > 0 && count > beforeACNum)
                                        {
                                            BranchUnit branch = currChooseFloor.BranchUnitList[count - 1];

                                            AddUnit_Undo(m_undoManager, branch);
                                        }
                                        return;
                                    }
                                }
                                if (td.Type == "mode")
                                {
                                    // beforeACNum is reset here because it was last set from the
                                    // branch list above, and this block compares against the mode
                                    // converter list.
                                    beforeACNum = currChooseFloor.ModeConvertUnitList.Count;
                                    bool b = DrawACUtil.GetModeConvertSort(resolution, td.ID, positionTemp, currChooseFloor, currChooseRoom);
                                    if (b)
                                    {
                                        int count = currChooseFloor.ModeConvertUnitList.Count;
                                        if (count > 0 && count > beforeACNum)
                                        {
                                            ModeConvertUnit mode = currChooseFloor.ModeConvertUnitList[count - 1];

                                            AddUnit_Undo(m_undoManager, mode);
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 绘制内机
                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                if (td.Type == "idac")
                                {
                                    // An indoor unit dropped in a room is recorded with the room
                                    // as the last argument of SetUndoTarget, whereas AddUnit_Undo
                                    // passes null there.
                                    beforeACNum = currChooseRoom.IDACUnitList.Count;
                                    bool b = DrawACUtil.GetIndoorSort(currProject, currChooseFloor, resolution, td.ID, positionTemp, currChooseRoom);
                                    if (b)
                                    {
                                        int count = currChooseRoom.IDACUnitList.Count;
                                        if (count > 0 && count > beforeACNum)
                                        {
                                            IDACUnit idac = currChooseRoom.IDACUnitList[count - 1];

                                            VALVAFEN.ModelView.View_IDUS viewIDAC = currChooseRoom.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idac.UnitId);

                                            List<BaseUnit> idUnitLst = new List<BaseUnit>();
                                            idUnitLst.Add(idac);
                                            VALVAFEN.UndoSupport.AddCommand addCommand = new UndoSupport.AddCommand();
                                            //增加撤销记录
                                            addCommand.SetUndoTarget(null, null, null, idUnitLst, null, currChooseRoom);
                                            m_undoManager.AddUndoCommand(addCommand, this);

                                        }
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                }
                else  //房间外部
                {
                    #region 绘制分支
                    // Outside a room, the types are tried in this order: branch, T branch,
                    // collector, generator, translator, mode, water tank, floor heating, outdoor
                    // unit, and finally a new room for an indoor unit. The first call that
                    // succeeds ends the method.
                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                if (td.Type == "branch")
                                {
                                    beforeACNum = currChooseFloor.BranchUnitList.Count;
                                    // A Y branch outside a room is passed a null room. After
                                    // success, RefleshLayout recomputes the floor layout.
                                    bool b = DrawACUtil.GetBranchSort(resolution, td.ID, positionTemp, currChooseFloor, null);
                                    if (b)
                                    {
                                        int count = currChooseFloor.BranchUnitList.Count;
                                        if (count > 0 && count > beforeACNum)
                                        {
                                            BranchUnit branch = currChooseFloor.BranchUnitList[count - 1];

                                            AddUnit_Undo(m_undoManager, branch);
                                        }
                                        GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                if (td.Type == "branchT")
                                {
                                    beforeACNum = currChooseFloor.BranchTUnitList.Count;
                                    bool b = DrawACUtil.GetBranchTSort(resolution, td.ID, positionTemp, currChooseFloor, currChooseRoom);
                                    if (b)
                                    {
                                        int count = currChooseFloor.BranchTUnitList.Count;
                                        if (count > 0 && count > beforeACNum)
                                        {
                                            BranchUnit branch = currChooseFloor.BranchTUnitList[count - 1];

                                            AddUnit_Undo(m_undoManager, branch);
                                        }
                                        GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                    #region 集分器
                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                // The comparison lower-cases the type, so "branchG" built in
                                // ToolBox_Load matches "branchg" here.
                                if (td.Type.ToLower() == "branchg")
                                {
                                    beforeACNum = currChooseFloor.BranchGUnitList.Count;
                                    bool b = DrawACUtil.GetBranchGSort(resolution, td.ID, positionTemp, currChooseFloor, currChooseRoom);
                                    if (b)
                                    {
                                        int count = currChooseFloor.BranchGUnitList.Count;
                                        if (count > 0 && count > beforeACNum)
                                        {
                                            BranchGUnit branch = currChooseFloor.BranchGUnitList[count - 1];

                                            AddUnit_Undo(m_undoManager, branch);
                                        }
                                        GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 绘制发电机

                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                if (td.Type == "generator")
                                {
                                    beforeACNum = currChooseFloor.GeneratorUntiList.Count;
                                    bool b = DrawACUtil.GetGeneratorSort(resolution, td.ID, positionTemp, currChooseFloor, currChooseRoom);
                                    if (b)
                                    {
                                        int count = currChooseFloor.GeneratorUntiList.Count;
                                        if (count > 0 && count > beforeACNum)
                                        {
                                            GeneratorUnti branch = currChooseFloor.GeneratorUntiList[count - 1];

                                            AddUnit_Undo(m_undoManager, branch);
                                        }
                                        GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                        return;
                                    }
                                }


                            }
                        }
                    }

                    #endregion
                    #region 翻译器

                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                if (td.Type == "translator")
                                {
                                    beforeACNum = currChooseFloor.TranslatorUnitList.Count;
                                    // On success, a translator only triggers a layout refresh. No
                                    // undo entry is recorded for it.
                                    bool b = DrawACUtil.GetTranslatorSort(resolution, td.ID, positionTemp, currChooseFloor, null);
                                    if (b)
                                    {
                                        GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                    #region 兼容模式
                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                if (td.Type == "mode")
                                {
                                    beforeACNum = currChooseFloor.ModeConvertUnitList.Count;
                                    bool b = DrawACUtil.GetModeConvertSort(resolution, td.ID, positionTemp, currChooseFloor, currChooseRoom);
                                    if (b)
                                    {
                                        int count = currChooseFloor.ModeConvertUnitList.Count;
                                        if (count > 0 && count > beforeACNum)
                                        {
                                            ModeConvertUnit mode = currChooseFloor.ModeConvertUnitList[count - 1];

                                            AddUnit_Undo(m_undoManager, mode);
                                        }
                                        GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                    #region 水箱

                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                // The water tank call has no Type check. It runs for every item
                                // type that gets this far, and only its boolean result decides
                                // whether the drop ends here.
                                beforeACNum = currChooseFloor.WaterTankUnitList.Count;
                                bool b = DrawACUtil.GetWaterTankSort(resolution, td.ID, positionTemp, currChooseFloor, currChooseRoom);
                                if (b)
                                {
                                    int count = currChooseFloor.WaterTankUnitList.Count;
                                    if (count > 0 && count > beforeACNum)
                                    {
                                        WaterTankUnit wt = currChooseFloor.WaterTankUnitList[count - 1];

                                        AddUnit_Undo(m_undoManager, wt);
                                    }
                                    GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                    return;
                                }
                            }
                        }
                    }

                    #endregion

                    #region 地暖

                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                // Like the water tank, floor heating is tried for any remaining
                                // item type, and a false result passes the drop on to the next
                                // step.
                                beforeACNum = currChooseFloor.RadiantFloorHeatingUnitList.Count;
                                bool b = DrawACUtil.GetRadiantFloorHeatingSort(resolution, td.ID, positionTemp, currChooseFloor, currChooseRoom);
                                if (b)
                                {
                                    int count = currChooseFloor.RadiantFloorHeatingUnitList.Count;
                                    if (count > 0 && count > beforeACNum)
                                    {
                                        RadiantFloorHeatingUnit rf = currChooseFloor.RadiantFloorHeatingUnitList[count - 1];

                                        AddUnit_Undo(m_undoManager, rf);
                                    }
                                    GarsaLin.Common.LocationHelper.RefleshLayout(currProject, currChooseFloor);
                                    return;
                                }
                            }
                        }
                    }

                    #endregion

                    #region 绘制外机

                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                beforeACNum = currChooseFloor.ODACUnitList.Count;

                                // The outdoor unit is looked up by the item's display text rather
                                // than its ID. On success, the method returns without recording
                                // undo or refreshing the layout.
                                bool b = DrawACUtil.GetOutdoorSort(resolution, lvi.Text, positionTemp, currProject, currChooseFloor, null);//室外机

                                if (b)
                                {
                                    return;
                                }
                            }
                        }
                    }

                    #endregion

                    #region 创建房间并画空调
                    if (acGroupList != null)
                    {
                        foreach (Resolution resolution in acGroupList)
                        {
                            if (resolution.Level == strCurrChooseACGroup)
                            {
                                if (td.Type == "idac")
                                {
                                    //创建房间
                                    VALVAFEN.Room.RoomUnit room = new VALVAFEN.Room.RoomUnit();
                                    // The new room gets a fresh GUID and belongs to the current
                                    // floor.
                                    room.UnitId = Guid.NewGuid();
                                    room.FloorId = this.currChooseFloor.FloorId;

                                    int tempX = positionTemp.X;
                                    // A new room starts with a side length of 56 in canvas units.
                                    room.lengthA = 56;//房间的初始边长

                                    // A drop to the left of the first outdoor unit is moved: X
                                    // becomes the topmost room's X, or 810 when the floor has no
                                    // rooms. For example, with an outdoor unit at X 600, a drop at
                                    // X 400, and rooms at (300,200) and (500,100), X becomes 500.
                                    if (currChooseFloor.ODACUnitList.Count > 0)
                                    {
                                        if (tempX < currChooseFloor.ODACUnitList[0].Origin.X)
                                        {
                                            if (currChooseFloor.AllRoomUnit.Count > 0)
                                            {
                                                //按y坐标排序，然后取最上边的房间的x坐标
                                                var RoomOrder = currChooseFloor.AllRoomUnit.OrderBy(o => o.Origin.Y).First();
                                                // First() cannot fail here because the floor's room
                                                // count was checked just above.
                                                if (RoomOrder != null)
                                                {
                                                    tempX = RoomOrder.Origin.X;
                                                }
                                            }
                                            else
                                            {
                                                tempX = 810;
                                            }
                                        }
                                    }

                                    // Only X is adjusted. Y keeps the scaled drop position.
                                    int tempY = positionTemp.Y;//已经是进行过比例处理的

                                    Point tempp = new Point(tempX, tempY);

                                    room.Origin = tempp;

                                    room.RoomType = VALVAFEN.Room.RoomTypeEnum.Rectangle;

                                    //房间编号
                                    List<VALVAFEN.Room.RoomUnit> roomlist = currChooseFloor.AllRoomUnit;
                                    List<int> roomnum = new List<int>();//用于判断该房间号是否已经存在
                                    foreach (var r in roomlist)
                                    {
                                        roomnum.Add(r.Num);
                                    }
                                    // The loop finds the smallest positive number not used by any
                                    // room on the floor. Numbers 1, 2 and 4 give 3, and an empty
                                    // floor gives 1. Sorting does not affect the Contains test.
                                    roomnum.Sort();
                                    int cnt = 1;
                                    for (; roomnum.Contains(cnt); cnt++) ;
                                    // The chosen number is stored on the floor and copied to the
                                    // room, so the floor's RoomNum always reflects the room
                                    // created last.
                                    currChooseFloor.RoomNum = cnt;
                                    room.Num = currChooseFloor.RoomNum;//房间编号

                                    // The flag has the form FloorName_Room_N, using the number
                                    // chosen above.
                                    room.UnitFlag = currChooseFloor.FloorName + "_Room_" + (currChooseFloor == null ? 1 : currChooseFloor.RoomNum);
                                    //在楼层下面
                                    if (currChooseFloor != null)
                                    {
                                        room.floorNum = currChooseFloor.Num;

                                        // The room is drawn as a rectangle, initialised and
                                        // registered with the view layer before it is added to the
                                        // floor. From then on it counts toward later room
                                        // numbering.
                                        VALVAFEN.Room.DrawRoomUnit.NewDrawRoom(room, "矩形房间");
                                        room.Init();

                                        VALVAFEN.ModelView.View_Common.InitUnitRoom(room);

                                        currChooseFloor.AllRoomUnit.Add(room);
                                    }


                                    //设置当前房间
                                    currChooseRoom = room;

                                    //添加内机
                                    beforeACNum = currChooseRoom.IDACUnitList.Count;
                                    // The indoor unit is placed 7 and 6 units right of and below
                                    // the drop point, inside the new room.
                                    positionTemp.X = positionTemp.X + 7;
                                    positionTemp.Y = positionTemp.Y + 6;
                                    bool b = DrawACUtil.GetIndoorSort(currProject, currChooseFloor, resolution, td.ID, positionTemp, currChooseRoom);
                                    if (b)
                                    {
                                        int count = currChooseRoom.IDACUnitList.Count;
                                        if (count > 0 && count > beforeACNum)
                                        {
                                            IDACUnit idac = currChooseRoom.IDACUnitList[count - 1];

                                            VALVAFEN.ModelView.View_IDUS viewIDAC = currChooseRoom.ListViewIDUS.Find(o => o.IN_Unit.UnitId == idac.UnitId);

                                            // The undo entry records the new room rather than the
                                            // indoor unit. If GetIndoorSort returns false, the
                                            // room stays on the floor and no undo entry is made.
                                            AddUnit_Undo(m_undoManager, currChooseRoom);
                                        }
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                }


            }
            catch (Exception ex)
            {
                // Any exception during the drop is shown to the user and logged, and the floor
                // keeps whatever was added before the failure.
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("3003"), VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                VALVAFEN.Common.Logger.Write("FrmMain类中拖拽空调时出现错误,DragDropAC()." + ex.ToString());
            }
        }

        /// <summary>
        /// 添加操作制作历史
        /// </summary>
        /// <param name="undoManager"></param>
        /// <param name="unit"></param>
        private void AddUnit_Undo(VALVAFEN.UndoSupport.UndoManager undoManager, BaseUnit unit)
        {
            // Wraps a single unit in a list and records it as an AddCommand. The list goes in the
            // fourth position of SetUndoTarget, and every other target is null.
            List<BaseUnit> lstUnits = new List<BaseUnit>();

            lstUnits.Add(unit);

            VALVAFEN.UndoSupport.AddCommand addCommand = new UndoSupport.AddCommand();

            addCommand.SetUndoTarget(null, null, null, lstUnits, null, null);

            undoManager.AddUndoCommand(addCommand, this);
        }

        /// <summary>
        /// 删除操作制作历史
        /// </summary>
        /// <param name="undoManager"></param>
        /// <param name="unit"></param>
        private void DeleteUnit_Undo(VALVAFEN.UndoSupport.UndoManager undoManager, BaseUnit unit)
        {
            List<BaseUnit> lstUnits = new List<BaseUnit>();

            lstUnits.Add(unit);
            // Records a single unit as a DeleteCommand. Its SetUndoTarget takes four arguments,
            // and the unit list goes in the third position.
            VALVAFEN.UndoSupport.DeleteCommand deleteCommand = new UndoSupport.DeleteCommand();
            deleteCommand.SetUndoTarget(null, null, lstUnits, null);
            undoManager.AddUndoCommand(deleteCommand, this);
        }

        #endregion
    }
}
