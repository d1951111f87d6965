/*
 * Edits one radiant floor-heating unit of a floor in a dialog that works on an XML-cloned copy of
 * the unit, so the floor is only changed when OK succeeds. When the form is shown, one
 * ctrlFloorHeatRoom row is stacked in pnlDetail for each child entry of the copy. Rows report
 * capacity changes, which re-sum the total load, and adding or deleting rows keeps the child list,
 * row positions and delete buttons in step. On OK the input is validated and a unit count is
 * derived from the total capacity. The edited unit then replaces the stored one, and siblings and
 * linked units are rebuilt if the count changed. An undo command is recorded before the dialog
 * closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using VALVAFEN.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using AlteVan;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.UIUtil;
using GarsaLin.Common;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 地暖机组编辑窗口
    /// </summary>
    public partial class FrmFloorHeatingNew : MyForm
    {
        /// <summary>
        /// 每台地暖机组的容量
        /// </summary>
        private static double M_douEachCapacity = 19;
        /// <summary>
        /// 子窗体控件高度
        /// </summary>
        private static int M_iChildCtrlHeight = 45;
        /// <summary>
        /// Static, so the room-type and building-type rows are shared by every instance of the form
        /// and loaded only while still null.
        /// </summary>
        private static List<AlteVan.db5DataSet.RoomRow> mlstRoomTypeRow = null;
        private static List<AlteVan.db5DataSet.BuildingTypeRow> mlstBuildTypeRow = null;

        /// <summary>
        /// Language text dictionary taken from the language refresh event and handed to each row
        /// control when it is created.
        /// </summary>
        public Dictionary<string, string> mdicCtrlTitle;

        private VALVAFEN.Project.ProjectInfo currProject = null;
        private VALVAFEN.Room.Floor currFloor = null;
        /// <summary>
        /// Working copy of the unit; all edits go here until KbOK_Click writes a clone of it back
        /// into currFloor.
        /// </summary>
        private VALVAFEN.ACSystem.RadiantFloorHeatingUnit mRadiantUnitTemp = null;//当前机组信息
        /// <summary>
        /// Prefix for row control names; CreateRoomCtrl appends the row's OrderIndex.
        /// </summary>
        private string M_strCtrlChildNameFrx = "ctrlFloorHeatRoom";

        //房间数量变化
        private int miQuantityOld = 0;

        /// <summary>
        /// Used to build the extra units when the unit count grows on OK.
        /// </summary>
        private View_RadiantFloorHeat mViewHelper = null;

        /// <summary>
        /// While false, the OK handler returns at once and nothing is saved.
        /// </summary>
        public bool mbDefaultCapCheckPass = true;

        public FrmFloorHeatingNew(VALVAFEN.Project.ProjectInfo _project, VALVAFEN.Room.Floor floor, VALVAFEN.ACSystem.RadiantFloorHeatingUnit unit)
        {
            InitializeComponent();

            mViewHelper = new View_RadiantFloorHeat();
            currProject = _project;
            currFloor = floor;
            // Quantity at open time; KbOK_Click compares the recomputed Quantity with it to decide
            // whether sibling units and connections must be rebuilt.
            miQuantityOld = unit.Quantity;
            // Serializing and deserializing yields a separate instance, so cancelling the dialog
            // leaves the caller's unit untouched.
            string strModel = SerializerHelper<RadiantFloorHeatingUnit>.XmlSerialize(unit);
            mRadiantUnitTemp = SerializerHelper<RadiantFloorHeatingUnit>.XmlDeserializeStr(strModel);
            //获取类型
            if (mlstRoomTypeRow == null)
            {
                mlstRoomTypeRow = AlteVan.RoomHelper.GetRoomList(1).ToList();
                mlstRoomTypeRow = VALVAFEN.Comm.Localization.RefreshInfo_Room(mlstRoomTypeRow);
            }
            mlstRoomTypeRow = (mlstRoomTypeRow == null ? AlteVan.RoomHelper.GetRoomList(1).ToList() : mlstRoomTypeRow);
            mlstBuildTypeRow = (mlstBuildTypeRow == null ? AlteVan.BuildingTypeHelper.GetRoomList(1).ToList() : mlstBuildTypeRow);
            // The capacity unit label follows the unit chosen for capacity display.
            lblCapacityUnit.Text = UnitConversion.GetUnitSymbol(UnitCode.CapacityUnit);



            btnAddCtrl.Click += BtnAddCtrl_Click;
            this.Shown += FrmFloorHeating_Shown;
            OnRefreshedLanguage += FrmFloorHeating_OnRefreshedLanguage;
            kbOK.Click += this.KbOK_Click;
            // With no AcceptButton and KeyPreview on, Enter reaches the form's KeyDown handler
            // first, which routes it to the OK button.
            this.AcceptButton = null;
            this.KeyPreview = true;
            this.KeyDown += FrmFloorHeatingNew_KeyDown;

            mRadiantUnitTemp.BuildType = Utiltity.ConvertInt(View_Common.CurrentFloor.BuildingFunctionType);
        }

        void FrmFloorHeatingNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // Focusing OK first moves focus out of the current text box before the click runs.
            kbOK.Focus();
            kbOK.PerformClick();
        }

        // 保存设置
        void KbOK_Click(object sender, EventArgs e)
        {
            if (!mbDefaultCapCheckPass)
            {
                return;
            }

            // 机组设置页面中的数据合法性判断
            List<string> lstError = new List<string>();
            string msg = "";
            int i;
            // Each row checks itself through ZeroCheck, which can return up to two messages. The
            // messages are collected without duplicates, so several rows with the same problem
            // produce one line.
            for (i = 0; i < this.pnlDetail.Controls.Count; i++)
            {
                GarsaLin.Forms.ctrlFloorHeatRoom ctrlChild = this.pnlDetail.Controls[i] as GarsaLin.Forms.ctrlFloorHeatRoom;
                string strTemp1 = "";
                string strTemp2 = "";
                ctrlChild.ZeroCheck(ref strTemp1, ref strTemp2);
                if (strTemp1 != "" && (!lstError.Contains(strTemp1)))
                {
                    lstError.Add(strTemp1);
                    msg += strTemp1 + Environment.NewLine;
                }
                if (strTemp2 != "" && (!lstError.Contains(strTemp2)))
                {
                    lstError.Add(strTemp2);
                    msg += strTemp2 + Environment.NewLine;
                }
            }
            if (msg != "")
            {
                MessageBox.Show(msg, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                return;
            }


            string str = "";
            //检验机组连接点数据是否合法
            if (!CheckVolidHelper.CheckAllUnitPoint(currFloor, false, true, true, null, false))
            {
                str = VALVAFEN.Comm.Localization.GetShonMsg("22035");
            }
            if (currFloor.ODACUnitList.Count == 0 || string.IsNullOrEmpty(View_Common.CurrentFloor.ODACUnitList[0].Name))
            {
                str = str + (str == "" ? "" : Environment.NewLine) + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("32007"));
            }

            if ((this.mRadiantUnitTemp.ALLCapacity) <= 0)
            {
                str = str + (str == "" ? "" : Environment.NewLine) + string.Format(VALVAFEN.Comm.Localization.GetShonMsg("33002"));
            }
            if (str != "")
            {
                MessageBox.Show(str, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                return;
            }

            // The total is converted with ToInputUnit2 before the outdoor-capacity limit check and
            // before the unit count is worked out.
            double capCacity = (mRadiantUnitTemp.ALLCapacity).ToInputUnit2(UnitCode.CapacityUnit);
            //容量是否超出了上限，提示联机
            int auToNum = 0;
            // A non-empty tip means the capacity exceeds what the floor's outdoor side allows; it
            // is shown and saving stops.
            string strOdusLimitTip = View_RadiantFloorHeat.CheckOdusCapacityLimit(currFloor, capCacity, out auToNum);
            if (strOdusLimitTip != "")
            {
                MessageBox.Show(strOdusLimitTip, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                return;
            }

            //写入地暖机组名称数量
            int iGrupNum = (int)(capCacity / M_douEachCapacity) + 1;
            // Ceiling division by the per-unit capacity of 19. For example, 40 gives
            // (int)(40/19)+1 = 3, while 38 divides exactly and gives 2. Capacity 0 was rejected
            // above, so the result is at least 1.
            if ((capCacity % M_douEachCapacity) == 0)
            {
                iGrupNum = (int)(capCacity / M_douEachCapacity);
            }

            mRadiantUnitTemp.OKIsDone = true;
            mRadiantUnitTemp.Quantity = iGrupNum;
            //地暖机组配置刷新
            View_RadiantFloorHeat.ReflashFloorHeatModel(mRadiantUnitTemp);
            //将机组地暖设置的值给旧的地暖机组信息,并且强制转换成地暖机组的类型
            string strModel = SerializerHelper<RadiantFloorHeatingUnit>.XmlSerialize(mRadiantUnitTemp);
            // Clone of the working copy that is stored in the floor, so the form's copy and the
            // saved unit are separate objects.
            RadiantFloorHeatingUnit tempView = SerializerHelper<RadiantFloorHeatingUnit>.XmlDeserializeStr(strModel);

            //撤销数据
            List<object> lstUndoData = new List<object>();
            //标记选完地属性是否有改动
            bool bIsSame = true;
            //标记属性与相连的div属性是否相同
            bool bFlag = false;
            //判断热泵机组属性是否产生变化
            bIsSame = CommMethod.ClassPropertyValueIsSame(this.currFloor.RadiantFloorHeatingUnitList.Find(p => p.UnitId == this.mRadiantUnitTemp.UnitId), tempView, out bFlag);

            // When undo recording is enabled and the unit changed, the old stored instance is kept
            // for undo before it is removed from the list.
            if (LocalSetting.IsUndoData)
            {
                if (!bIsSame)
                {
                    //记录撤销数据子机组都能记撤销数据
                    lstUndoData.Add(this.currFloor.RadiantFloorHeatingUnitList.Find(p => p.UnitId == tempView.UnitId));
                }
            }

            // Replaces the stored unit with the clone by removing every entry with that UnitId and
            // appending tempView.
            this.currFloor.RadiantFloorHeatingUnitList.RemoveAll(p => p.UnitId == mRadiantUnitTemp.UnitId);
            this.currFloor.RadiantFloorHeatingUnitList.Add(tempView);

            List<BaseUnit> lstNew = new List<BaseUnit>();
            List<BaseUnit> lstDel = new List<BaseUnit>();


            if (!bIsSame)
            {
                //处理方式统一（无论是二级还是一级都使用floor统一调用方式）
                //设置冷热模式
                this.currFloor.SetFloorAction(bFlag);

                //热泵数据有改变同时对应floor的连线的动作管进行变更，对应模式也改变
                if (this.currFloor.FlowFinishYet)
                {
                    this.currFloor.SetUnitNeedRecommend("", bFlag, true);
                }
            }
            // If the count changed, all radiant units are regrouped. Every unit loses its
            // connection lines, and every unit except the edited one is removed and recorded for
            // undo.
            if (miQuantityOld != mRadiantUnitTemp.Quantity)
            {
                //地暖机组台数改变
                for (int i1 = 0; i1 < currFloor.RadiantFloorHeatingUnitList.Count; i1++)
                {
                    RadiantFloorHeatingUnit tempUnit = currFloor.RadiantFloorHeatingUnitList[i1];
                    if (tempUnit.UnitId == tempView.UnitId)
                    {
                        //删除连接线
                        foreach (ConnectPoint point in tempUnit.connectPointList)
                        {
                            DrawConnectLines.RemoveConnectLine(point.headPoint, currFloor, View_Common.CurProjectInfo);
                        }
                    }
                    else
                    {
                        //删除连接线
                        foreach (ConnectPoint point in tempUnit.connectPointList)
                        {
                            DrawConnectLines.RemoveConnectLine(point.headPoint, currFloor, View_Common.CurProjectInfo);
                        }
                        lstDel.Add(tempUnit);
                        this.currFloor.RadiantFloorHeatingUnitList.Remove(tempUnit);
                        // Steps the index back because Remove shifted the following units down one
                        // slot.
                        i1--;
                    }
                }

                // The edited unit keeps its own Num, and the numbering of the new units below
                // steps over that value.
                int auAllCount = tempView.Num;//全部的台数

                int auCurrCount = 0;//当前的台数
                // Creates iGrupNum-1 extra units with group positions 2 and up. The do-while
                // raises auCurrCount by one, and by one more if it lands on the edited unit's Num.
                // With Num 1 and three groups, the new units get numbers 2 and 3.
                for (int i1 = 1; i1 < iGrupNum; i1++)
                {
                    do
                    {
                        auCurrCount++;
                    } while (auCurrCount == auAllCount);

                    var aRadiant = mViewHelper.AddNewUnit(tempView, tempView.GroupGuidID, i1 + 1, auCurrCount);
                    this.currFloor.RadiantFloorHeatingUnitList.Add(aRadiant);
                    lstNew.Add(aRadiant);
                }
                // Sorting by Num creates a new list object, so the floor-heat room unit below is
                // pointed at this new list.
                this.currFloor.RadiantFloorHeatingUnitList = this.currFloor.RadiantFloorHeatingUnitList.OrderBy(p => p.Num).ToList();
                // Units in a regrouped set are all marked not deletable.
                this.currFloor.RadiantFloorHeatingUnitList.ForEach(p => p.CanDelete = false);

                RoomUnit rm = currFloor.AllRoomUnit.Find(a => a.RoomUnitType == RoomUnitTypeEnum.FloorHeat);
                if (rm != null)
                {
                    rm.ListFloorHeatUnit = currFloor.RadiantFloorHeatingUnitList;
                }
                #region 重新计算对应的其它机组

                // Links tied to the first outdoor unit's system and to the floor are collected
                // into dic and deleted. Units removed by Delete are added to lstDel for undo.
                string systemNumOdu = currFloor.ODACUnitList[0].SystemNum;

                Dictionary<string, object> dic = new Dictionary<string, object>();

                dic = ConnectLineHelper.GetListDelete(systemNumOdu, ref dic);
                ConnectLineHelper.GetListDelete(currFloor, ref dic);
                List<BaseUnit> lstRm = ConnectLineHelper.Delete(currProject, currFloor, dic, 0);
                if (lstRm != null && lstRm.Count > 0)
                {
                    lstDel.AddRange(lstRm);
                }
                List<BaseUnit> lstSave = new List<BaseUnit>();
                List<BaseUnit> lstGet = new List<BaseUnit>();
                List<BaseUnit> lstBase = new List<BaseUnit>();

                // From the deleted links, generator and water-pipe-link units are sorted out so
                // they can be reused where possible.
                foreach (var item in dic.Values)
                {
                    if (item is GeneratorUnti)
                    {
                        lstGet.Add(item as GeneratorUnti);
                    }
                    else if (item is WaterPipeLinkUnit)
                    {
                        lstBase.Add(item as WaterPipeLinkUnit);
                    }
                }

                int auGetCount = 0;//对应新建热源台数
                int auBaseCount = 0;//对应新建基础水箱台数
                // GetAddCount derives how many heat sources and base tanks the new quantity needs.
                // Removed units of a kind are put back into lstSave only when their count matches
                // the needed count exactly.
                ConnectLineHelper.GetAddCount(tempView.Quantity, this.currFloor.WaterTankUnitList.Count, ref auGetCount, ref auBaseCount);
                if (auGetCount == lstGet.Count)
                {
                    lstSave.AddRange(lstGet);
                }

                if (auBaseCount == lstBase.Count)
                {
                    lstSave.AddRange(lstBase);
                }

                lstSave = lstSave.OrderBy(p => p.UnitName).OrderBy(p => p.Num).ToList();

                // New heat-source and base-tank units are created in the needed numbers. After
                // that, the saved units get their values, lines are relinked, connection points
                // and positions are reset, and the heating/cooling choice is applied before the
                // layout refresh.
                List<BaseUnit> lstReturn = ConnectLineHelper.AutoCreateUnit(currFloor, 0, auGetCount, 0, 0, auBaseCount, true);

                if (lstReturn != null)
                {
                    lstNew.AddRange(lstReturn);
                }

                //赋值新建机组的初始值
                ConnectLineHelper.SetNewUnitValue(currFloor, lstSave);
                //新建连接线
                ConnectLineHelper.LinkLine(currFloor);
                //全部加上连接点
                ConnectLineHelper.ResetPosition(currProject, currFloor);

                //设置冷热方式
                FloorCalculator.SetBranchMakeChoice(this.currFloor, currFloor.HeatingCool, true);
                LocationHelper.RefleshLayout(currProject, currFloor);
                #endregion
            }
            else
            {
                // With an unchanged count, every sibling unit takes the edited unit's capacity,
                // model and child list; the list is assigned, not copied. If the unit changed,
                // each sibling is first cloned into the undo data.
                this.currFloor.RadiantFloorHeatingUnitList.ForEach(p =>
                {

                    if (p.UnitId != tempView.UnitId)
                    {
                        if (!bIsSame)
                        {
                            string strXml = SerializerHelper<RadiantFloorHeatingUnit>.XmlSerialize(p);
                            RadiantFloorHeatingUnit auFlage = SerializerHelper<RadiantFloorHeatingUnit>.XmlDeserializeStr(strXml);

                            lstUndoData.Add(auFlage);
                        }

                        p.ALLCapacity = tempView.ALLCapacity;
                        p.ListViewFloorHeatChild = tempView.ListViewFloorHeatChild;
                        p.Model = tempView.Model;
                    }
                });
            }
            #region 撤消数据
            // One undo command records all changed, new and deleted units, and only when at least
            // one of these lists is non-empty.
            if (lstUndoData.Count > 0 || lstNew.Count > 0 || lstDel.Count > 0)
            {

                AddCommand undo = new AddCommand();
                undo.SetUndoTarget(lstUndoData, null, null, lstNew, lstDel, null);
                DrawConnectLines.m_undoManager.AddUndoCommand(undo, DrawConnectLines.mMainForm);
            }
            #endregion
            // Drops the pending "radiant" recommendation marker from the floor once the unit is
            // saved.
            currFloor.ListUnitNeedRecommend.RemoveAll(p => p == "radiant");
            PipingHelper.RefleshDataSource(currFloor);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void FrmFloorHeating_OnRefreshedLanguage(object sender, RefreshedLanguageArgs e)
        {
            mdicCtrlTitle = e.DicCtrlText;//多语言字典
        }

        private void FrmFloorHeating_Shown(object sender, EventArgs e)
        {
            // Builds the rows from the working copy, then shows its stored total in the sum box.
            InitData(true);
            CalSumCapacity();
        }

        private void InitData(bool bIsLoad)
        {
            pnlDetail.Controls.Clear();
            // An empty child list still gets one blank row, so the form never opens without a row
            // to edit.
            if (mRadiantUnitTemp.ListViewFloorHeatChild.Count == 0)
            {
                this.CreateRoomCtrl(null);
            }
            else
            {
                mRadiantUnitTemp.ListViewFloorHeatChild.ForEach(p =>
                {
                    this.CreateRoomCtrl(p);
                }
                );
            }

            btnDeleteVisible();
        }
        private void BtnAddCtrl_Click(object sender, EventArgs e)
        {
            // The number of rows may not exceed the number of room types. Adding a row beyond that
            // shows a message and adds nothing.
            if ((this.mRadiantUnitTemp.ListViewFloorHeatChild.Count + 1) > mlstRoomTypeRow.Count)
            {
                string msg = VALVAFEN.Comm.Localization.GetShonMsg("33005");
                MessageBox.Show(msg, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                return;
            }
            this.CreateRoomCtrl(null);
            btnDeleteVisible();
        }
        /// <summary>
        /// 创建为新的子窗体
        /// </summary>
        /// <param name="viewChild"></param>
        private void CreateRoomCtrl(View_RadiantFloorHeatChild viewChild)
        {
            // A new row takes one more than the largest OrderIndex so far (1 for the first). A row
            // built from an existing child keeps that child's OrderIndex.
            int iMaxOrderIndex = mRadiantUnitTemp.ListViewFloorHeatChild.Count == 0 ? 0 :
                    mRadiantUnitTemp.ListViewFloorHeatChild.Max(p => p.OrderIndex);//所有子窗体中排序最大值
            iMaxOrderIndex++;
            if (viewChild != null)
            {
                iMaxOrderIndex = viewChild.OrderIndex;
            }

            #region 创建一个空白的子项
            View_RadiantFloorHeatChild view1 = new View_RadiantFloorHeatChild();
            view1.OrderIndex = iMaxOrderIndex;
            #endregion
            // The last argument is true only for a new blank row.
            ctrlFloorHeatRoom ctrlChild = new ctrlFloorHeatRoom(this, mRadiantUnitTemp, viewChild == null ? view1 : viewChild, mlstRoomTypeRow, mlstBuildTypeRow, viewChild == null ? true : false);
            ctrlChild.Name = M_strCtrlChildNameFrx + iMaxOrderIndex.ToString();
            ctrlChild.Height = M_iChildCtrlHeight;
            // Tag holds the OrderIndex, which the delete handler uses to find the matching child
            // entry.
            ctrlChild.Tag = iMaxOrderIndex;
            ctrlChild.Width = ctrlChild.Width - 30;

            Point ctrlLoc = new Point(0, 0);//当前位置
            if (pnlDetail.Controls.Count > 0)
            {
                // Rows are stacked with a one-pixel gap. With the default height of 45, the third
                // row (two rows already present) is placed at y = 92.
                ctrlLoc = new Point(ctrlLoc.X, pnlDetail.Controls.Count * (ctrlChild.Height + 1));
            }

            ctrlChild.Location = ctrlLoc;
            pnlDetail.Controls.Add(ctrlChild);

            ctrlChild.mdicCtrlTitle = mdicCtrlTitle;//多语言字典

            ctrlChild.txtAreaOrCount.Focus();

            if (viewChild != null)
            {
                ctrlChild.SetCtrlValue(viewChild);
            }
            else
            {
                // A new blank child is added to the unit's list only here, after its row exists.
                // An existing child is already in the list, so its values are loaded into the row
                // instead.
                mRadiantUnitTemp.ListViewFloorHeatChild.Add(view1);
            }
            ctrlChild.CapacityChange += Ctrl_CapacityChange;
            ctrlChild.RoomCtrlDelete += CtrlChild_RoomCtrlDelete;
            ctrlChild.SetChildCtrlTitle(ctrlChild);
        }
        void CtrlChild_RoomCtrlDelete(object e)
        {
            // Removes the child whose OrderIndex equals the deleted row's Tag. The following steps
            // then re-sum the load, update delete buttons and close the gap in the layout.
            this.mRadiantUnitTemp.ListViewFloorHeatChild.RemoveAll(p => p.OrderIndex == Utiltity.ConvertInt((e as ctrlFloorHeatRoom).Tag));
            pnlDetail.Controls.Remove(e as ctrlFloorHeatRoom);
            //重新计算总负荷
            this.RefreshSumCapacity();
            //刷新删除按钮的可见性
            btnDeleteVisible();
            //重新设定位置
            RetSetChildPosition();
        }

        /// <summary>
        /// 重新设置子窗体位置
        /// </summary>
        private void RetSetChildPosition()
        {
            Point pp = new Point(0, 0);//当前位置
            int auCount = 0;
            foreach (Control ccp in this.pnlDetail.Controls)
            {
                // Positions follow the panel's control order, using the same height-plus-one
                // spacing as CreateRoomCtrl.
                pp = new Point(pp.X, auCount * (ccp.Height + 1));
                ccp.Location = pp;
                auCount++;
            }
        }

        private void btnDeleteVisible()
        {
            bool visible = true;
            // The delete button is hidden only when exactly one child remains, so the last row
            // cannot be deleted.
            if (this.mRadiantUnitTemp.ListViewFloorHeatChild.Count == 1)
            {
                visible = false;
            }

            foreach (Control ccp in this.pnlDetail.Controls)
            {
                (ccp as ctrlFloorHeatRoom).btnDelete.Visible = visible;
            }
        }

        void Ctrl_CapacityChange(object e)
        {
            RefreshSumCapacity();
        }

        private void RefreshSumCapacity()
        {
            // 刷新总负荷
            double auSumCapacity = 0;
            foreach (Control ccp in this.pnlDetail.Controls)
            {
                // Each row adds area or count times its default capacity. For example, 100 × 80
                // gives 8000, which becomes 8.00 after the division by 1000 and rounding to two
                // places below.
                auSumCapacity += Utiltity.ConvertDouble((ccp as ctrlFloorHeatRoom).txtAreaOrCount.Text.Trim()) * Utiltity.ConvertDouble((ccp as ctrlFloorHeatRoom).txtCapacityDefault.Text.Trim());
            }
            // The rounded sum is converted with ToInputUnit before it is stored as ALLCapacity,
            // the value that the OK checks and the unit-count division use.
            this.mRadiantUnitTemp.ALLCapacity = (Utiltity.ConvertDouble(auSumCapacity / 1000, 2)).ToInputUnit(UnitCode.CapacityUnit, false, 2);
            CalSumCapacity();
        }

        /// <summary>
        /// 显示总负荷
        /// </summary>
        private void CalSumCapacity()
        {
            // The stored total is converted back with ToOutputUnit for display in the read-only
            // sum box.
            this.txtSumCapacity.Text = this.mRadiantUnitTemp.ALLCapacity.ToOutputUnit(UnitCode.CapacityUnit, false).ToString();
        }
    }
}
