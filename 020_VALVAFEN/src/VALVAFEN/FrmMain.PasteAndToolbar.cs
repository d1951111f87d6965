/*
 * Pastes the units held in mlstUnit2Copy onto the current floor and handles the toolbar's undo,
 * redo, delete and icon-state actions. PasteDetail shifts every copy down by one offset, moveY.
 * Rooms go first: each gets a free room number, and its indoor units are filtered against the
 * available model resolutions and the floor's heating/cooling mode. Non-room units then go into
 * per-type floor lists, water pipe links are paired with copied tanks, and connection GUIDs are
 * remapped through one shared dictionary. The whole batch becomes a single undo command before the
 * view is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using VALVAFEN.ACSystem;
using VALVAFEN.Room;
using VALVAFEN.Common;
using VALVAFEN.UndoSupport;
using VALVAFEN.Draw;
using VALVAFEN.Comm;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using DranoRen.ServiceFacade;

namespace VALVAFEN
{
    /// <summary>
    /// 该类为GMV系统的主窗体
    /// </summary>
    public partial class FrmMain : Form, IUndoHandler
    {
        /// <summary>
        /// 粘贴复制相应系统
        /// </summary>
        /// <param name="bSingleCopy">是否是单系统之间的复制(false说明是复制全工程的系统,需要处理连接和匹配关系)</param>
        private void PasteDetail(bool bSingleCopy)
        {
            // With nothing queued the method returns before any state changes, so no undo command
            // is added and the view is not refreshed.
            if (mlstUnit2Copy.Count == 0)
            {
                return;
            }
            // Keys are the serials (indoor units) or sorts (other units) that can be resolved
            // here; units without a key are skipped, and their name from dicCopyFloorACResoulation
            // is reported at the end.
            Dictionary<string, string> dicACResoulation = GetACResolution();
            //在当前项目文件中记录的请求型号名称
            List<string> listNeedResolution = new List<string>();
            //记录连接单元的连接对象,原GUID-->复制后的GUID
            Dictionary<Guid, Guid> dicConnected = new Dictionary<Guid, Guid>();
            // Every unit actually added to the floor goes here; the list becomes the undo target
            // and the input of the GUID remapping pass.
            List<BaseUnit> lstCopyUnit = new List<BaseUnit>();
            // Pipe-link copies are not put into any floor list here; they are only paired with
            // copied water tanks after the main loop.
            List<WaterPipeLinkUnit> lstConPipeUnit = new List<WaterPipeLinkUnit>();
            List<WaterTankUnit> lstCopyWaterTank = new List<WaterTankUnit>();
            // Keeps the fresh-air conflict message to at most one showing per paste, however many
            // units trigger it.
            bool bWindACMsg = false;
            // Vertical offset added to the Y of every pasted unit, connect point head and tail
            // point, so the copy keeps its internal layout.
            int moveY;
            if (currChooseFloor.AllRoomUnit.Count == 0)
            {
                // An empty floor uses a fixed offset from the copied coordinates.
                moveY = 216;
            }
            else
            {
                // Otherwise the room with the largest Origin.Y is found and its lengthA added,
                // giving that room's lower edge.
                int maxY = 0;
                RoomUnit maxYroom = new RoomUnit();
                foreach (var room in currChooseFloor.AllRoomUnit)
                {
                    if (room.Origin.Y > maxY)
                    {
                        maxY = room.Origin.Y;
                        maxYroom = room;
                    }
                }
                maxY = maxY + maxYroom.lengthA;
                // Offset relative to the first queued unit: max room Y 400, lengthA 100,
                // iMoveCopyY 50 and first unit Y 120 give moveY = 400 + 100 + 50 - 120 = 430, so
                // that unit lands at Y 550.
                moveY = maxY + iMoveCopyY;
                // This is the first unit in list order, which need not be the topmost one.
                BaseUnit oneUnit = mlstUnit2Copy[0];
                moveY = moveY - oneUnit.Origin.Y;
            }
            //室内机
            var L_IDU = mlstUnit2Copy.Where(p => p.UnitName == "room").OrderBy(o => o.Origin.Y).ToList();
            // Holds the code of the last mode conflict met. Only one message is shown after the
            // loop, chosen by this last value.
            int openST = 0;
            foreach (var element in L_IDU)
            {
                // All edits below go to the object returned by FileMag.CopyUnit; element is only
                // read for its position.
                RoomUnit roomUnit = FileMag.CopyUnit(element, true) as RoomUnit;
                // Room numbers in AllRoomUnit list order; the gap search below relies on that
                // order.
                List<int> datas = new List<int>();
                foreach (RoomUnit room in currChooseFloor.AllRoomUnit)
                {
                    datas.Add(room.Num);//获取现在该房间List里的房间号用于判断新房间的未知
                }
                // If the first listed number is above 1, number 1 is reused. Otherwise the first
                // gap between neighbours is taken: [1,2,5] gives 3. With no gap RoomNum keeps its
                // value.
                if (datas.Count > 0 && datas[0] > 1)
                {
                    currChooseFloor.RoomNum = 1;
                }
                else
                {
                    for (int i = 1; i < datas.Count; i++)
                    {
                        if (datas[i - 1] + 1 < datas[i] && !datas.Contains(datas[i - 1] + 1))
                        {
                            currChooseFloor.RoomNum = datas[i - 1] + 1;
                            break;
                        }
                    }
                }
                // Each pass tries RoomNum and increments it even on success, so RoomNum ends one
                // past the number given. Example: RoomNum 3 with Room_3 present assigns 4 and
                // leaves RoomNum at 5.
                bool isHave = true;
                while (isHave)//检查插入的房间名称是否存在
                {
                    roomUnit.Num = currChooseFloor.RoomNum;
                    roomUnit.UnitFlag = currChooseFloor.FloorName + "_Room_" + currChooseFloor.RoomNum;
                    isHave = false;
                    foreach (RoomUnit retFirst in currChooseFloor.AllRoomUnit)
                    {
                        if (retFirst.UnitFlag == roomUnit.UnitFlag)
                        {
                            isHave = true;
                        }
                    }
                    currChooseFloor.RoomNum++;
                }

                roomUnit.FloorId = currChooseFloor.FloorId;

                // Only Y moves; X stays the same as in the source.
                roomUnit.Origin = new Point(element.Origin.X, element.Origin.Y + moveY);
                // An index loop is used because unusable indoor units are removed inside it; i--
                // keeps the next item from being skipped.
                for (int i = 0; i < roomUnit.IDACUnitList.Count; i++)
                {
                    bool forWindUnit;
                    bool forWindKIT;
                    string stats;
                    Guid newConGuid;
                    IDACUnit idacUnit = roomUnit.IDACUnitList[i];
                    // The view entry is matched by the old UnitId, so this lookup has to come
                    // before the new UnitId is assigned further down.
                    var fview_idus = roomUnit.ListViewIDUS.Find(v => v.IN_Unit.UnitId == idacUnit.UnitId);

                    // In mode 2 a unit with zero heating load, or else zero cooling load, loses
                    // its model, capacities and loads, along with the room's loads. Mode 0 tests
                    // only the cooling load and mode 1 only the heating load. The unit stays in
                    // the room without a model.
                    if (fview_idus.SelectedModelItem.Count > 0)
                    {
                        if (currChooseFloor.HeatingCool == 2)
                        {
                            if (fview_idus.ActualBurthenH == 0)
                            {
                                openST = 1;
                                roomUnit.CoolBurthen = 0;
                                roomUnit.HeatBurthen = 0;
                                roomUnit.RoomBurthen = 0;
                                roomUnit.RoomBurthenH = 0;
                                fview_idus.SelectedModelItem.Clear();
                                fview_idus.ActualBurthen = 0;
                                fview_idus.ActualBurthenH = 0;
                                fview_idus.ActualBurthenSH = 0;
                                fview_idus.IN_Unit.PipingLength = 0;
                                fview_idus.IN_Unit.HeatCap = 0;
                                fview_idus.IN_Unit.CoolCap = 0;
                                fview_idus.IN_Unit.Model = null;
                                fview_idus.IN_Unit.Name = null;
                                fview_idus.ActualPI = 0;
                                fview_idus.ActualPI_H = 0;
                                fview_idus.BranchLength = 0;
                                fview_idus.IN_Unit.UnitName = "";
                                idacUnit.CoolCap = 0;
                                idacUnit.HeatCap = 0;
                                idacUnit.PipingLength = 0;
                                idacUnit.Model = string.Empty;
                                idacUnit.Name = string.Empty;
                            }
                            else if (fview_idus.ActualBurthen == 0)
                            {
                                openST = 2;
                                roomUnit.CoolBurthen = 0;
                                roomUnit.HeatBurthen = 0;
                                roomUnit.RoomBurthen = 0;
                                roomUnit.RoomBurthenH = 0;
                                fview_idus.SelectedModelItem.Clear();
                                fview_idus.ActualBurthen = 0;
                                fview_idus.ActualBurthenH = 0;
                                fview_idus.ActualBurthenSH = 0;

                                fview_idus.IN_Unit.PipingLength = 0;
                                fview_idus.IN_Unit.HeatCap = 0;
                                fview_idus.IN_Unit.CoolCap = 0;
                                fview_idus.IN_Unit.Model = null;
                                fview_idus.IN_Unit.Name = null;
                                fview_idus.ActualPI = 0;
                                fview_idus.ActualPI_H = 0;
                                fview_idus.BranchLength = 0;
                                fview_idus.IN_Unit.UnitName = "";
                                idacUnit.CoolCap = 0;
                                idacUnit.HeatCap = 0;
                                idacUnit.PipingLength = 0;
                                idacUnit.Model = string.Empty;
                                idacUnit.Name = string.Empty;
                            }
                        }
                        if (currChooseFloor.HeatingCool == 0)
                        {
                            if (fview_idus.ActualBurthen == 0)
                            {
                                openST = 3;

                                roomUnit.CoolBurthen = 0;
                                roomUnit.HeatBurthen = 0;
                                roomUnit.RoomBurthen = 0;
                                roomUnit.RoomBurthenH = 0;
                                fview_idus.SelectedModelItem.Clear();
                                fview_idus.ActualBurthen = 0;
                                fview_idus.ActualBurthenH = 0;
                                fview_idus.ActualBurthenSH = 0;

                                fview_idus.IN_Unit.PipingLength = 0;
                                fview_idus.IN_Unit.HeatCap = 0;
                                fview_idus.IN_Unit.CoolCap = 0;
                                fview_idus.IN_Unit.Model = null;
                                fview_idus.IN_Unit.Name = null;
                                fview_idus.ActualPI = 0;
                                fview_idus.ActualPI_H = 0;
                                fview_idus.BranchLength = 0;
                                fview_idus.IN_Unit.UnitName = "";
                                idacUnit.CoolCap = 0;
                                idacUnit.HeatCap = 0;
                                idacUnit.PipingLength = 0;
                                idacUnit.Model = string.Empty;
                                idacUnit.Name = string.Empty;
                            }
                        }
                        if (currChooseFloor.HeatingCool == 1)
                        {
                            if (fview_idus.ActualBurthenH == 0)
                            {
                                openST = 4;
                                roomUnit.CoolBurthen = 0;
                                roomUnit.HeatBurthen = 0;
                                roomUnit.RoomBurthen = 0;
                                roomUnit.RoomBurthenH = 0;
                                fview_idus.SelectedModelItem.Clear();
                                fview_idus.ActualBurthen = 0;
                                fview_idus.ActualBurthenH = 0;
                                fview_idus.ActualBurthenSH = 0;
                                fview_idus.IN_Unit.PipingLength = 0;
                                fview_idus.IN_Unit.HeatCap = 0;
                                fview_idus.IN_Unit.CoolCap = 0;
                                fview_idus.IN_Unit.Model = null;
                                fview_idus.IN_Unit.Name = null;
                                fview_idus.ActualPI = 0;
                                fview_idus.ActualPI_H = 0;
                                fview_idus.BranchLength = 0;
                                fview_idus.IN_Unit.UnitName = "";
                                idacUnit.CoolCap = 0;
                                idacUnit.HeatCap = 0;
                                idacUnit.PipingLength = 0;
                                idacUnit.Model = string.Empty;
                                idacUnit.Name = string.Empty;
                            }
                        }
                    }
                    // RoomNum already points past the number just given to this room.
                    idacUnit.floorNum = currChooseFloor.RoomNum;
                    // A NewWind unit cannot go onto a floor that already has an AHUKIT, nor the
                    // reverse. Either case, or a serial with no resolution, removes the unit and
                    // its view entry.
                    forWindUnit = (idacUnit.Serial == "NewWind") && (View_Common.FloorHasAHUKIT(currChooseFloor));
                    forWindKIT = (idacUnit.Serial == "AHUKIT") && (View_Common.FloorHasNewWind(currChooseFloor));
                    if ((!(dicACResoulation.Keys.Contains(idacUnit.Serial))) || forWindUnit || forWindKIT)//添加不存在解析型号以及添加新风(要么添加新风要么添加新风接口)
                    {
                        if (forWindUnit && !bWindACMsg)
                        {
                            stats = VALVAFEN.Comm.Localization.GetShonMsg("3007");
                            MessageBox.Show(stats, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                            bWindACMsg = true;
                        }
                        if (forWindKIT && !bWindACMsg)
                        {
                            stats = VALVAFEN.Comm.Localization.GetShonMsg("3007");
                            MessageBox.Show(stats, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                            bWindACMsg = true;
                        }
                        roomUnit.IDACUnitList.Remove(idacUnit);
                        roomUnit.ListViewIDUS.Remove(fview_idus);
                        // The resolution name is recorded once. It is looked up by serial even
                        // when the unit was removed only for the fresh-air conflict.
                        if (!listNeedResolution.Contains(dicCopyFloorACResoulation[idacUnit.Serial]))
                        {
                            listNeedResolution.Add(dicCopyFloorACResoulation[idacUnit.Serial]);
                        }
                        i--;
                        continue;
                    }
                    // The indoor unit moves by the same offset as its room.
                    idacUnit.Origin = new Point(idacUnit.Origin.X, idacUnit.Origin.Y + moveY);
                    foreach (ConnectPoint connectPoint in idacUnit.connectPointList)
                    {
                        //处理连接问题
                        //1.新生成一个GUID用于连接;
                        //2.考虑复制出来的对象被复制
                        connectPoint.tailUnit.floorNum = currChooseFloor.Num;
                        // Only the first point seen with a given old ID gets the fresh GUID and a
                        // map entry. The map later rewrites tailUnit.conUnitGUID references among
                        // the copies.
                        newConGuid = Guid.NewGuid();//获取该连接点对应的ConnectPoint的GUID
                        if (!dicConnected.ContainsKey(connectPoint.ConnectPointID))//判断复制的内容是否需要重新生成连接
                        {
                            dicConnected.Add(connectPoint.ConnectPointID, newConGuid);
                            connectPoint.ConnectPointID = newConGuid;//该连接点对应的ConnectPoint的GUID赋值
                        }
                        connectPoint.headPoint = new Point(connectPoint.headPoint.X, connectPoint.headPoint.Y + moveY);
                        // Units not in lstACGUID lose their link. For listed units, a false
                        // bSingleCopy also clears the link, while a true one keeps it and moves
                        // the tail point by moveY.
                        if (!lstACGUID.Contains(idacUnit.UnitId))//全选情况下处理与选中对象的连接关系以及匹配关系
                        {
                            connectPoint.tailUnit = new CorrespondUnit();
                            connectPoint.isSelected = false;
                            connectPoint.isMatch = false;
                        }
                        else
                        {
                            if (!bSingleCopy)//如果是单系统复制的情况，解除自己的连接对象（界面上不存在）
                            {
                                connectPoint.tailUnit = new CorrespondUnit();
                                connectPoint.isSelected = false;
                                connectPoint.isMatch = false;
                            }
                            else//多系统间复制的情况,需要改变Guid和出气口的位置信息
                            {
                                if ((connectPoint.tailUnit != null) && (!connectPoint.tailUnit.tailPoint.IsEmpty))
                                {
                                    connectPoint.tailUnit.tailPoint = new Point(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y + moveY);
                                }
                            }
                        }
                    }
                    // The name is built from the room flag, for example "1F_Room_4" with Num 1
                    // gives "1F_Room_4_IDU_1", and is used for both SystemNum and UnitFlag.
                    idacUnit.SystemNum = roomUnit.UnitFlag + "_IDU_" + idacUnit.Num;
                    idacUnit.UnitFlag = idacUnit.SystemNum;
                    idacUnit.RoomUnitId = roomUnit.UnitId;
                    // The view entry is pointed at the copied indoor unit so the room's view and
                    // unit list stay in step.
                    if (fview_idus != null)
                    {
                        fview_idus.strSystemDIYName = idacUnit.SystemNum;
                        fview_idus.IN_Unit = idacUnit;
                    }
                    // The new identity is assigned last, after the view lookup and the links above
                    // have used the old one.
                    idacUnit.UnitId = Guid.NewGuid();

                    //更新单元列表中的内容
                    View_Common.CurrentFloor.Checked = false;

                }
                //向楼层列表中添加地暖
                foreach (RadiantFloorHeatingUnit rfhUnit in roomUnit.ListFloorHeatUnit)
                {
                    // Floor heating units follow the same offset and connection rules as indoor
                    // units, but are numbered per floor by GetUnitMaxNumByName.
                    rfhUnit.Origin = new Point(rfhUnit.Origin.X, rfhUnit.Origin.Y + moveY);
                    rfhUnit.CanDelete = true;
                    int iOldNum = 0;
                    string str = "";
                    GarsaLin.Common.CommMethod.GetUnitMaxNumByName(currChooseFloor, rfhUnit.UnitName, out str, out iOldNum);
                    rfhUnit.Num = iOldNum;//设置房间号
                    // The flag has the form FloorName + "_FloorHeat" + Num; the str returned above
                    // is not used here.
                    rfhUnit.SystemNum = rfhUnit.UnitFlag = currChooseFloor.FloorName + "_FloorHeat" + rfhUnit.Num;
                    foreach (ConnectPoint connectPoint in rfhUnit.connectPointList)
                    {
                        Guid newConGuid = Guid.NewGuid();
                        //获取该连接点对应的ConnectPoint的GUID
                        if (!dicConnected.ContainsKey(connectPoint.ConnectPointID))
                        {
                            dicConnected.Add(connectPoint.ConnectPointID, newConGuid);
                            connectPoint.ConnectPointID = newConGuid;//该连接点对应的ConnectPoint的GUID赋值
                        }
                        connectPoint.headPoint = new Point(connectPoint.headPoint.X, connectPoint.headPoint.Y + moveY);
                        if (!lstACGUID.Contains(rfhUnit.UnitId))
                        {
                            connectPoint.tailUnit = new CorrespondUnit();
                            connectPoint.isSelected = false;
                            connectPoint.isMatch = false;
                        }
                        else
                        {
                            if (!bSingleCopy)
                            {
                                connectPoint.tailUnit = new CorrespondUnit();
                                connectPoint.isSelected = false;
                                connectPoint.isMatch = false;
                            }
                            else//多系统间复制的情况,需要改变Guid和出气口的位置信息
                            {
                                if ((connectPoint.tailUnit != null) && (!connectPoint.tailUnit.tailPoint.IsEmpty))
                                {
                                    connectPoint.tailUnit.tailPoint = new Point(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y + moveY);
                                }
                            }
                        }
                    }
                    rfhUnit.UnitId = Guid.NewGuid();
                    // These are added to the floor and to the undo list straight away, before
                    // deciding whether the room itself is kept.
                    currChooseFloor.RadiantFloorHeatingUnitList.Add(rfhUnit);
                    //添加到撤销单元的列表中
                    lstCopyUnit.Add(rfhUnit);
                }//end 向楼层列表中添加地暖
                //向绘图对象列表中添加绘图对象
                foreach (DrawBase db in roomUnit.AllDrawBase)
                {
                    // Drawing objects are tagged with the room's new number.
                    db.RoomNum = roomUnit.Num;
                }//end
                roomUnit.isLocked = false;
                //将复制生成的内容添加到相应列表中
                if (roomUnit.ListFloorHeatUnit.Count > 0)
                {
                    currChooseFloor.AllRoomUnit.Add(roomUnit);
                    lstCopyUnit.Add(roomUnit);
                }
                else
                {
                    if (roomUnit.IDACUnitList.Count > 0)
                    {
                        currChooseFloor.AllRoomUnit.Add(roomUnit);
                        lstCopyUnit.Add(roomUnit);
                    }
                }
            }
            //冷暖提示
            switch (openST)
            {
                case 1:
                    strMsg = VALVAFEN.Comm.Localization.GetShonMsg("3012");
                    MessageBox.Show(strMsg, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                    break;
                case 2:
                    strMsg = VALVAFEN.Comm.Localization.GetShonMsg("3011");
                    MessageBox.Show(strMsg, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                    break;
                case 3:
                    strMsg = VALVAFEN.Comm.Localization.GetShonMsg("3009");
                    MessageBox.Show(strMsg, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                    break;
                case 4:
                    strMsg = VALVAFEN.Comm.Localization.GetShonMsg("3010");
                    MessageBox.Show(strMsg, VALVAFEN.Comm.Localization.GetShonMsg("2000"));
                    break;
                default:

                    break;
            }

            //非室内机
            var L_NIDU = mlstUnit2Copy.Where(p => p.UnitName != "room").ToList();
            foreach (BaseUnit element in L_NIDU)
            {
                element.floorNum = currChooseFloor.Num;
                // An unresolvable sort skips the unit entirely and only records its resolution
                // name for the final message.
                if (!(dicACResoulation.Keys.Contains(element.Sort)))//室外机没有对应的型号的情况
                {
                    if (!listNeedResolution.Contains(dicCopyFloorACResoulation[element.Sort]))
                    {
                        listNeedResolution.Add(dicCopyFloorACResoulation[element.Sort]);
                    }
                    continue;
                }
                int iOldNum = 0;
                string str = "";
                // The prefix and number returned here form the new UnitFlag and SystemNum, and the
                // number also becomes Num.
                GarsaLin.Common.CommMethod.GetUnitMaxNumByName(currChooseFloor, element.UnitName, out str, out iOldNum);
                //复制单元
                BaseUnit newUnit = FileMag.CopyUnit(element, true);
                newUnit.UnitFlag = str + iOldNum.ToString();
                newUnit.SystemNum = str + iOldNum.ToString();
                // When this is the unit the copy was started from, its entrance-side links are
                // detached so the copy is not joined to the source's upstream units.
                if ((mCurrCopyUnit != null) && (element.UnitId == mCurrCopyUnit.UnitId))
                {
                    foreach (ConnectPoint conPt in newUnit.connectPointList)
                    {
                        if (conPt.Position.StartsWith("entrance"))
                        {
                            conPt.tailUnit = new CorrespondUnit();
                            conPt.isSelected = false;
                            conPt.isMatch = false;
                        }
                    }
                }
                foreach (ConnectPoint conPt in newUnit.connectPointList)
                {
                    conPt.headPoint = new Point(conPt.headPoint.X, conPt.headPoint.Y + moveY);
                    //每次都生成新的连接点
                    Guid newConnectGuid = Guid.NewGuid();
                    if (!dicConnected.ContainsKey(conPt.ConnectPointID))
                    {
                        dicConnected.Add(conPt.ConnectPointID, newConnectGuid);
                        conPt.ConnectPointID = newConnectGuid;
                    }
                    // A false bSingleCopy detaches every link. Otherwise the link is kept, and its
                    // tail is moved to this floor and shifted by moveY.
                    if (!bSingleCopy)
                    {
                        conPt.tailUnit = new CorrespondUnit();
                        conPt.isSelected = false;
                        conPt.isMatch = false;
                    }
                    else//多系统间复制的情况,需要改变Guid和出气口的位置信息
                    {
                        if ((conPt.tailUnit != null) && (!conPt.tailUnit.tailPoint.IsEmpty))
                        {
                            conPt.tailUnit.floorNum = currChooseFloor.Num;
                            conPt.tailUnit.tailPoint = new Point(conPt.tailUnit.tailPoint.X, conPt.tailUnit.tailPoint.Y + moveY);
                        }
                    }
                }
                newUnit.Num = iOldNum;
                // X comes from the copy and Y from the source plus the offset.
                newUnit.Origin = new Point(newUnit.Origin.X, element.Origin.Y + moveY);
                // The unit is put into the floor list that matches its name. Names not listed
                // here, and pipe links, are added to no floor list but still go into the undo
                // list.
                switch (element.UnitName)
                {
                    case "branch":
                        BranchUnit newBranch = newUnit as BranchUnit;
                        currChooseFloor.BranchUnitList.Add(newBranch);
                        break;
                    case "branchT":
                        newUnit.UnitName = "branchT";
                        currChooseFloor.BranchTUnitList.Add(newUnit as BranchUnit);
                        break;
                    case "modeconvert":
                        currChooseFloor.ModeConvertUnitList.Add(newUnit as ModeConvertUnit);
                        break;
                    case "branchG":
                        currChooseFloor.BranchGUnitList.Add(newUnit as BranchGUnit);
                        break;
                    case "generator":
                        currChooseFloor.GeneratorUntiList.Add(newUnit as GeneratorUnti);
                        break;
                    case "watertank":
                        WaterTankUnit newWaterTank = newUnit as WaterTankUnit;
                        // The pipe link is cleared so the pairing loop below can attach one of the
                        // copied links.
                        newWaterTank.WaterPipeLinkUnit = null;
                        currChooseFloor.WaterTankUnitList.Add(newWaterTank);
                        lstCopyWaterTank.Add(newWaterTank);
                        break;
                    case "radiant":
                        currChooseFloor.RadiantFloorHeatingUnitList.Add(newUnit as RadiantFloorHeatingUnit);
                        break;
                    case "translator":
                        currChooseFloor.TranslatorUnitList.Add(newUnit as TranslatorUnit);
                        break;
                    case "waterPipeLink":
                        lstConPipeUnit.Add(newUnit as WaterPipeLinkUnit);
                        break;
                }
                lstCopyUnit.Add(newUnit);
                View_Common.CurrentFloor.Checked = false;
            }//end 非室内机
            // Each copied pipe link goes to the first copied tank still without one, in paste
            // order; any links beyond the number of tanks stay unpaired.
            foreach (WaterPipeLinkUnit linkUnit in lstConPipeUnit)
            {
                WaterTankUnit tankUnit = lstCopyWaterTank.Find(p => p.WaterPipeLinkUnit == null);
                if (tankUnit != null)
                {
                    tankUnit.WaterPipeLinkUnit = linkUnit;
                }
            }
            //处理复制过来对象的对应的连接点
            foreach (BaseUnit element in lstCopyUnit)
            {
                if (element.UnitName == "room")
                {
                    RoomUnit roomUnit = element as RoomUnit;
                    foreach (IDACUnit idacUnit in roomUnit.IDACUnitList)
                    {
                        foreach (ConnectPoint conPt in idacUnit.connectPointList)
                        {
                            //处理对应连接点中空调对象的GUID
                            if (conPt.tailUnit != null)
                            {
                                if (dicConnected.ContainsKey(conPt.tailUnit.conUnitGUID))
                                {
                                    conPt.tailUnit.conUnitGUID = dicConnected[conPt.tailUnit.conUnitGUID];
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (ConnectPoint conPt in element.connectPointList)
                    {
                        if (conPt.tailUnit != null)
                        {
                            if (dicConnected.ContainsKey(conPt.tailUnit.conUnitGUID))
                            {
                                conPt.tailUnit.conUnitGUID = dicConnected[conPt.tailUnit.conUnitGUID];
                            }
                            else
                            {
                                conPt.tailUnit.conUnitGUID = Guid.Empty;
                                conPt.tailUnit.tailPoint = new Point();
                                conPt.isMatch = false;
                                conPt.isSelected = false;
                            }
                        }
                    }
                }
            }
            //添加撤销命令
            AddCommand ac = new AddCommand();
            ac.SetUndoTarget(null, null, null, lstCopyUnit, null, null);
            m_undoManager.AddUndoCommand(ac, this);
            // Lowest room edge (Origin.Y + Length) plus a 100 margin, used to derive the value
            // passed to UpdateFrameChoose.
            int maxyy = 0;
            for (int i = 0; i < currChooseFloor.AllRoomUnit.Count - 1; i++)
            {
                RoomUnit roomUnit = currChooseFloor.AllRoomUnit[i];
                if (roomUnit.Origin.Y + roomUnit.Length > maxyy)
                {
                    maxyy = roomUnit.Origin.Y + roomUnit.Length;
                }
            }
            maxyy += 100;
            int nn = 0;
            // nn is the remainder of maxyy divided by the panel height, and only when maxyy
            // exceeds that height. For height 600, maxyy 1450 gives 250, while 1200 gives 0.
            int remainYY = maxyy % panel1.Height;
            if (maxyy > panel1.Height && remainYY > 0)
            {
                nn = remainYY;
            }
            // Unresolvable names are shown after a localized prefix, each quoted and followed by a
            // space.
            if (listNeedResolution.Count > 0)
            {
                string strInfor = VALVAFEN.Comm.Localization.GetShonMsg("23044");
                foreach (string resolution in listNeedResolution)
                {
                    strInfor = strInfor + String.Format("\"{0}\" ", resolution);
                }
                MessageBox.Show(strInfor);
            }
            // The redraw comes after the undo command is registered and after the messages have
            // been dismissed.
            DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, 0, nn, m_undoManager, isMatching);
            RefleshAfterPaste();
        }

        /// <summary>
        /// Returns true as soon as any unit on the current floor has IsFrameChoose set. A missing
        /// project or floor, or an exception, gives false, and the exception is logged.
        /// </summary>
        private bool IsFrameRoomACChoose()
        {
            try
            {
                if (currProject == null)
                {
                    return false;
                }
                if (currChooseFloor == null)
                {
                    return false;
                }
                List<BaseUnit> lst = currChooseFloor.FloorAllUnitList;
                foreach (BaseUnit unit in lst)
                {
                    if (unit.IsFrameChoose)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中检查界面是否有对象被框选中时异常,IsFrameRoomACChoose()." + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Undo goes through the current floor's manager, and UpdateUndoType then refreshes the
        /// undo and redo controls; a null manager does nothing. Exceptions are logged, not
        /// rethrown.
        /// </summary>
        private void picUndo_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_undoManager != null)
                {
                    m_undoManager.Undo();
                    this.UpdateUndoType();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中工具条中撤销时出现问题,picUndo_Click()." + ex.ToString());
            }
        }

        private void picRedo_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_undoManager != null)
                {
                    m_undoManager.Redo();
                    UpdateUndoType();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中[工具栏]重做时出现问题,picRedo_Click()." + ex.ToString());
            }
        }
        /// <summary>
        /// After confirmation all air-conditioning on the floor is deleted. The floor's entry in
        /// dicUndoMan, keyed by floor Num, is then replaced by a new manager, so its earlier undo
        /// history is discarded. With no dicUndoMan the current manager is kept.
        /// </summary>
        private void picDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.currChooseFloor != null)
                {
                    if (this.IsEnsureDelete())
                    {
                        DrawConnectLines.DeleteFloorAllAC(currProject, currChooseFloor, ref isMatching);
                        if (dicUndoMan != null)
                        {
                            m_undoManager = new UndoManager();
                            if (dicUndoMan.Keys.Contains(currChooseFloor.Num))
                            {
                                dicUndoMan.Remove(currChooseFloor.Num);
                                dicUndoMan.Add(currChooseFloor.Num, m_undoManager);
                            }
                            else
                            {
                                dicUndoMan.Add(currChooseFloor.Num, m_undoManager);
                            }
                            this.UpdateUndoType();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中[工具栏]删除空调系统时异常,picDelete_Click()." + ex.ToString());
            }
        }
        /// <summary>
        /// 检查当前楼层是否存在分支管或室内机
        /// </summary>
        /// <returns></returns>
        private bool CheckIsExistedACBranch()
        {
            try
            {
                if (this.currChooseFloor != null)
                {
                    if (currChooseFloor.ODACUnitList.Count > 0)
                    {
                        return true;
                    }
                    if (currChooseFloor.BranchUnitList.Count > 0)
                    {
                        return true;
                    }
                    if (currChooseFloor.AllRoomUnit.Count > 0)
                    {
                        foreach (RoomUnit roomUnit in currChooseFloor.AllRoomUnit)
                        {
                            if (roomUnit.IDACUnitList.Count > 0)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中[工具栏]检查是否存在空调系统时异常,CheckIsExistedACBranch()." + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 根据是否有空调系统更新删除图标状态
        /// </summary>
        public void UpdateToolStates()
        {
            try
            {
                #region 根据是否有空调系统来判断右键区域中空的删除图标状态
                // The delete icon is enabled only while the floor has something it can delete;
                // each disabled state uses the matching "f" image.
                bool state = CheckIsExistedACBranch();
                if (state)
                {
                    this.picDelete.Enabled = true;
                    this.picDelete.Image = FrmMain.Image_delete;
                }
                else
                {
                    this.picDelete.Enabled = false;
                    this.picDelete.Image = FrmMain.Image_deletef;
                }
                #endregion 根据是否有空调系统来判断右键区域中空的删除图标状态

                #region 更新导出图标状态
                // A null Potency counts as no permission, so the export icon is disabled.
                if ((DranoRen.ServiceFacade.UserBase.User.Potency != null)&& DranoRen.ServiceFacade.UserBase.User.Potency.CanDownloadExportFile)
                {
                    this.picDownProject.Enabled = true;
                    this.picDownProject.Image = FrmMain.Image_Down;
                }
                else
                {
                    this.picDownProject.Enabled = false;
                    this.picDownProject.Image = FrmMain.Image_Downf;
                }
                #endregion 更新导出图标状态
                #region 更新完成图标状态
                // Both check icons share one permission flag and are always enabled or disabled
                // together.
                if ((DranoRen.ServiceFacade.UserBase.User.Potency != null) && DranoRen.ServiceFacade.UserBase.User.Potency.CanCheckupTempletProject)
                {
                    this.picCheckOk.Enabled = true;
                    this.picCheckNo.Enabled = true;
                    this.picCheckOk.Image = FrmMain.Image_checkok;
                    this.picCheckNo.Image = FrmMain.Image_checkno;
                }
                else
                {
                    this.picCheckOk.Enabled = false;
                    this.picCheckNo.Enabled = false;
                    this.picCheckOk.Image = FrmMain.Image_checkokf;
                    this.picCheckNo.Image = FrmMain.Image_checknof;
                }
                #endregion 更新完成图标状态
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中[工具栏]更新删除图标状态时异常,UpdateToolDelete()." + ex.ToString());
            }
        }
        /// <summary>
        /// Only an explicit Yes returns true; No, or an exception (which is logged), returns false
        /// and leaves the floor untouched.
        /// </summary>
        private bool IsEnsureDelete()
        {
            try
            {
                //提示内容
                string info = VALVAFEN.Comm.Localization.GetShonMsg("23005");
                //提示标题
                string warning = VALVAFEN.Comm.Localization.GetShonMsg("2000");
                //按钮
                MessageBoxButtons msgBtn = MessageBoxButtons.YesNo;
                //提示图标
                MessageBoxIcon msgIcon = MessageBoxIcon.Question;
                DialogResult dialog = MessageBox.Show(info, warning, msgBtn, msgIcon);
                if (dialog == DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("FrmMain类中删除用提示对话框时异常,IsEnsureDelete()." + ex.ToString());
                return false;
            }
        }
    }
}
