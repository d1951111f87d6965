/*
 * Arranges the units of one floor on a fixed grid, then joins their free pipe connect points
 * automatically. RefleshLayout first stacks each room's indoor and radiant floor heating units
 * inside the room. It then snaps every other unit to the nearest grid cell from top to bottom,
 * recording claimed cells in the shared ExistArea table so later units are pushed clear of earlier
 * ones. ConnectBranch, ConnectIdac and QuickLinkLine pair free connect points by writing a
 * CorrespondUnit onto both ends, and set DrawConnectLines.isGetConLineAgain so the lines are
 * gathered again. QuickLinkLine walks a sorted list of LineObject entries whose free-port counts
 * are spent as links are made, and records each new pair in mlstUndoCP.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using VALVAFEN;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;

namespace GarsaLin.Common
{
    /// <summary>
    /// 布局帮助类
    /// </summary>
    public class LocationHelper
    {
        /// <summary>
        /// 撤销连接点列表
        /// </summary>
        public static List<UndoConnectPoint> mlstUndoCP;

        /// <summary>
        /// 占位尺寸高
        /// </summary>
        public static int iHeight = 18;
        /// <summary>
        /// 占位尺寸宽
        /// </summary>
        public static int iWidth = 60;
        /// <summary>
        /// Grid anchor that snapping is measured from. A unit's coordinate has this point
        /// subtracted before it is rounded to a multiple of iWidth (60) or iHeight (18). The point
        /// is added back when a snapped unit gets its new Origin, so moving the anchor shifts the
        /// whole grid.
        /// </summary>
        private static Point _pLocation = new Point(0, 0);

        /// <summary>
        /// 原点坐标，X为0， Y为0
        /// </summary>
        public static Point pLocation
        {
            get { return _pLocation; }
            set { _pLocation = value; }
        }

        /// <summary>
        /// Backing field for ExistArea. It stays null until the first read. RefleshLayout clears it
        /// at the start of every run rather than replacing it, so the occupied cells it holds only
        /// describe the most recent layout pass.
        /// </summary>
        private static DataTable _existArea = null;
        /// <summary>
        /// 已存在的摆放好的单元DataTable
        /// </summary>
        public static DataTable ExistArea
        {
            get
            {
                // The table is built on first access. Assigning null through the setter makes the
                // next read build a fresh, empty table with the three expected columns.
                if (_existArea == null)
                {
                    IniExistArea();
                }
                return _existArea;
            }
            // A replacement table must have integer X, Y and TYPE columns. The layout code writes
            // those columns directly and filters on them with DataTable.Select expressions such as
            // "X = 60 AND Y = 36".
            set { _existArea = value; }
        }

        /// <summary>
        /// 初始化DataTable
        /// </summary>
        private static void IniExistArea()
        {
            _existArea = new DataTable();
            // Each row marks one occupied grid cell by its snapped corner, relative to pLocation.
            // TYPE records which kind of unit claimed it: 1 for mode converters, 2 for branches
            // and T-branches, 3 for water tanks and rooms, 4 for the outdoor unit, and 5 for
            // GeneratorUnti, translators and units placed by SetOrigin.
            _existArea.Columns.Add("X", typeof(int));
            _existArea.Columns.Add("Y", typeof(int));
            _existArea.Columns.Add("TYPE", typeof(int));
        }

        /// <summary>
        /// 重新布局
        /// </summary>
        public static void RefleshLayout(ProjectInfo project, Floor floor)
        {
            // Nothing is cleared or moved when either argument is null.
            if (project == null || floor == null)
            {
                return;
            }
            // Occupancy from the previous run is discarded, so each call lays the floor out from
            // scratch. Cells are then claimed in the order units are processed below, and that
            // order decides who gets pushed aside.
            ExistArea.Clear();
            // Vertical gap used when stacking units inside a room. Each stacked unit takes its own
            // Length plus this gap, and the first one starts half a gap (6) below the room's top
            // edge.
            int iAvgHeight = 12;

            #region 有效区摆放

            #region 室内机
            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                int iCount = 0;
                // Sorting by the current Y keeps the units' existing top-to-bottom order when they
                // are restacked, so a unit dragged higher by the user stays above the others.
                foreach (IDACUnit idac in room.IDACUnitList.OrderBy(o => o.Origin.Y))//有效区的摆放要按照Y的大小排序室内机列表
                {
                    //室内机调整坐标
                    Point pOld = new Point(idac.Origin.X, idac.Origin.Y);
                    // Worked example: room Origin (100, 200) holding units of Length 30. The first
                    // unit goes to (107, 206), the second to (107, 206 + 42) = (107, 248), the
                    // third to (107, 290). X is always the room's X plus 7, so every unit in a
                    // room ends up in a single column.
                    Point pNew = new Point(room.Origin.X + 7, room.Origin.Y + iAvgHeight / 2 + (idac.Length + iAvgHeight) * iCount);
                    // iCount is not reset before the floor heating loop below, so floor heating
                    // units continue the same stack underneath the indoor units instead of
                    // starting again at the top of the room.
                    iCount++;

                    // Only a unit whose position actually changed has its connection lines dropped
                    // and its fan direction recomputed. Units already in place keep their existing
                    // lines untouched.
                    if (pOld.X != pNew.X || pNew.Y != pOld.Y)
                    {
                        idac.Origin = pNew;
                        // Old lines are removed and the shared DrawConnectLines flag is raised, so
                        // the lines are gathered again from the new positions.
                        DrawConnectLines.RemoveConnectLine(idac, floor, project);
                        DrawConnectLines.isGetConLineAgain = true;

                        DrawConnectLines.IsIDACFanDirection(project, floor, idac);
                    }

                    //室内机与房间的坐标关系
                    View_IDUS view_IDUS = room.ListViewIDUS.Find(p => p.IN_Unit.UnitId == idac.UnitId);
                    // The room's view row for this unit is found by UnitId and re-pointed at this
                    // unit object. A unit with no view row in the room is simply left as it is.
                    if (view_IDUS != null)
                    {
                        view_IDUS.IN_Unit = idac;
                    }
                }

                // Floor heating units are stacked with the same formula as the indoor units,
                // continuing from the count the indoor loop left behind.
                foreach (RadiantFloorHeatingUnit floorHeat in room.ListFloorHeatUnit.OrderBy(o => o.Origin.Y))
                {
                    //地暖调整坐标
                    Point pOld = new Point(floorHeat.Origin.X, floorHeat.Origin.Y);
                    Point pNew = new Point(room.Origin.X + 7, room.Origin.Y + iAvgHeight / 2 + (floorHeat.Length + iAvgHeight) * iCount);
                    iCount++;

                    if (pOld.X != pNew.X || pNew.Y != pOld.Y)
                    {
                        // A moved floor heating unit has its connect points relocated to match the
                        // new Origin. It gets no fan-direction check, unlike the indoor units.
                        floorHeat.Origin = pNew;
                        DrawConnectLines.RemoveConnectLine(floorHeat, floor, project);
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.RelocationRadiantFloorHeatingConnectPoints(floorHeat, floor, project);//重新定位地暖连接点
                    }
                }

                // Room height lengthA is the first unit's Length plus the gap, times the number of
                // units. Two indoor units of Length 30 give (30 + 12) * 2 = 84. If indoor units
                // exist, only their count is used. Floor heating units set it only when there are
                // no indoor units, and an empty room takes lengthB.
                if (room.IDACUnitList.Count > 0)
                {
                    room.lengthA = (room.IDACUnitList[0].Length + iAvgHeight) * room.IDACUnitList.Count;
                }
                else if (room.ListFloorHeatUnit.Count > 0)
                {
                    room.lengthA = (room.ListFloorHeatUnit[0].Length + iAvgHeight) * room.ListFloorHeatUnit.Count;
                }
                else
                {
                    room.lengthA = room.lengthB;
                }

                // The room is redrawn once its contents and lengthA are settled. The second phase
                // below reads lengthA to size the room's grid footprint, so this stacking must
                // finish first.
                DrawRoomUnit.NewDrawRoom(room, "");
            }
            #endregion

            #region 室外机
            // These two values are added throughout the snapping below. They stay 0 in this
            // method, so they do not shift any result.
            int _iWidthAdd = 0;
            int _iHeightAdd = 0;
            // Only the first outdoor unit takes part, and it is not moved. Its cells are only
            // marked as occupied, so every unit placed afterwards is pushed around it.
            if (floor.ODACUnitList.Count > 0)
            {
                // First returns the earliest entry in ODACUnitList. The Count check above keeps it
                // from throwing on an empty list.
                ODACUnit odac = floor.ODACUnitList.First();

                Point pOrigin = odac.Origin;
                int iX = pOrigin.X - _pLocation.X;
                int iY = pOrigin.Y - _pLocation.Y;
                // Snaps to the nearest grid line by truncating, then rounding up when the
                // remainder is more than half a cell. Example: Origin (95, 40). X gives 95/60*60 =
                // 60, and the remainder 35 is above 30, so X becomes 120. Y gives 40/18*18 = 36,
                // and the remainder 4 is not above 9, so Y stays 36. An exact half rounds down.
                int iPointX = (iX / iWidth) * iWidth;
                int iPointY = (iY / iHeight) * iHeight;

                if (iX % iWidth > iWidth / 2)
                {
                    iPointX += iWidth;
                }
                if (iY % iHeight > iHeight / 2)
                {
                    iPointY += iHeight;
                }

                // Marks Width/iWidth + 1 columns and Length/iHeight + 1 rows, starting at the
                // snapped corner. Example: Width 100 and Length 40 give 2 columns and 3 rows, so
                // six TYPE 4 rows are added.
                for (int j = 0; j < odac.Width / iWidth + 1; j++)
                {
                    for (int k = 0; k < (odac.Length) / iHeight + 1; k++)
                    {
                        DataRow row = ExistArea.NewRow();
                        row["X"] = iPointX + j * iWidth;
                        row["Y"] = iPointY + k * iHeight;
                        row["TYPE"] = 4;
                        ExistArea.Rows.Add(row);
                    }
                }
            }
            #endregion

            //各单元按照Y坐标排序
            DataTable dtTemp = new DataTable();
            // A temporary table lists the UnitId text and current Y of every unit still to be
            // snapped. Processing it in Y order lets units higher on the floor claim their cells
            // first and push lower ones down or to the right.
            dtTemp.Columns.Add("GUID");
            dtTemp.Columns.Add("POINT_Y", typeof(int));
            foreach (ModeConvertUnit model in floor.ModeConvertUnitList)
            {
                DataRow row = dtTemp.NewRow();
                row["GUID"] = model.UnitId.ToString();
                row["POINT_Y"] = model.Origin.Y;
                dtTemp.Rows.Add(row);
            }

            foreach (BranchUnit model in floor.BranchUnitList)
            {
                DataRow row = dtTemp.NewRow();
                row["GUID"] = model.UnitId.ToString();
                row["POINT_Y"] = model.Origin.Y;
                dtTemp.Rows.Add(row);
            }

            foreach (BranchUnit model in floor.BranchTUnitList)
            {
                DataRow row = dtTemp.NewRow();
                row["GUID"] = model.UnitId.ToString();
                row["POINT_Y"] = model.Origin.Y;
                dtTemp.Rows.Add(row);
            }

            foreach (GeneratorUnti model in floor.GeneratorUntiList)
            {
                DataRow row = dtTemp.NewRow();
                row["GUID"] = model.UnitId.ToString();
                row["POINT_Y"] = model.Origin.Y;
                dtTemp.Rows.Add(row);
            }
            foreach (TranslatorUnit model in floor.TranslatorUnitList)
            {
                DataRow row = dtTemp.NewRow();
                row["GUID"] = model.UnitId.ToString();
                row["POINT_Y"] = model.Origin.Y;
                dtTemp.Rows.Add(row);
            }
            // A water tank's pipe link is queued under the link's own UnitId and Y. A tank with no
            // link adds no link row.
            foreach (WaterTankUnit model in floor.WaterTankUnitList)
            {
                if (model.WaterPipeLinkUnit == null)
                {
                    continue;
                }
                DataRow row = dtTemp.NewRow();
                row["GUID"] = model.WaterPipeLinkUnit.UnitId.ToString();
                row["POINT_Y"] = model.WaterPipeLinkUnit.Origin.Y;
                dtTemp.Rows.Add(row);
            }
            // The tanks themselves are queued in a separate pass, so a tank with a link
            // contributes two rows to the sort.
            foreach (WaterTankUnit model in floor.WaterTankUnitList)
            {
                DataRow row = dtTemp.NewRow();
                row["GUID"] = model.UnitId.ToString();
                row["POINT_Y"] = model.Origin.Y;
                dtTemp.Rows.Add(row);
            }
            foreach (RadiantFloorHeatingUnit model in floor.RadiantFloorHeatingUnitList)
            {
                DataRow row = dtTemp.NewRow();
                row["GUID"] = model.UnitId.ToString();
                row["POINT_Y"] = model.Origin.Y;
                dtTemp.Rows.Add(row);
            }
            // Rooms are queued with the Y they already had. The stacking phase above moved only
            // the units inside them, not the rooms.
            foreach (RoomUnit model in floor.AllRoomUnit)
            {
                DataRow row = dtTemp.NewRow();
                row["GUID"] = model.UnitId.ToString();
                row["POINT_Y"] = model.Origin.Y;
                dtTemp.Rows.Add(row);
            }
            // DataView sorting with ToTable yields a new table in ascending POINT_Y order, which
            // replaces dtTemp for the loop below.
            DataView dv = dtTemp.DefaultView;
            dv.Sort = "POINT_Y";
            dtTemp = dv.ToTable();

            //遍历该排序
            foreach (DataRow row in dtTemp.Rows)
            {
                // Each row is matched against the unit lists in a fixed order: mode converter,
                // branch, GeneratorUnti, T-branch, translator, water pipe link, water tank, room.
                // The offsets iPointMoveX and iPointMoveY are set just before each lookup and
                // change only how that type is rounded.
                int iPointMoveX = 0;
                int iPointMoveY = 0;

                //切换器
                ModeConvertUnit model = floor.ModeConvertUnitList.Find(p => p.UnitId.ToString() == row["GUID"].ToString());
                // Lookups compare UnitId strings with the GUID text stored in dtTemp, so a row
                // matches the unit that produced it.
                if (model != null)
                {
                    // pThis is the position being snapped, and pOld is kept so the code can tell
                    // afterwards whether snapping moved the unit.
                    Point pThis = new Point(model.Origin.X + _iWidthAdd, model.Origin.Y + _iHeightAdd);//切换器当前坐标
                    Point pOld = new Point(model.Origin.X, model.Origin.Y);//切换器原坐标

                    // The position is taken relative to pLocation, and the per-type offset is
                    // added before rounding. The offset therefore only influences which cell is
                    // chosen.
                    int iX = pThis.X - _pLocation.X + iPointMoveX;
                    int iY = pThis.Y - _pLocation.Y + iPointMoveY;
                    int iPointX = (iX / iWidth) * iWidth;
                    int iPointY = (iY / iHeight) * iHeight;

                    // Rounds to the nearest cell in either direction. For positive offsets see the
                    // outdoor-unit example. For zero or negative offsets, C# division truncates
                    // toward zero: iX = -40 gives 0 with remainder -40, whose size 40 is above 30,
                    // so the cell becomes -60. iX = -20 stays at 0.
                    if (iX > 0)
                    {
                        if (iX % iWidth > iWidth / 2)
                        {
                            iPointX += iWidth;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iX % iWidth) > iWidth / 2)
                        {
                            iPointX -= iWidth;
                        }
                    }

                    // The same rounding applies to Y with the 18-unit row height. iY = 10 becomes
                    // 18, iY = 9 stays 0, and iY = -10 becomes -18.
                    if (iY > 0)
                    {
                        if (iY % iHeight > iHeight / 2)
                        {
                            iPointY += iHeight;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iY % iHeight) > iHeight / 2)
                        {
                            iPointY -= iHeight;
                        }
                    }

                    // Pushes the unit down one row at a time until its anchor cell is not held by
                    // any unit type. Only the anchor cell is tested, not the rest of the
                    // footprint.
                    while (ExistArea.Select(string.Format("X = {0} AND Y = {1}", iPointX, iPointY)).Count() > 0)
                    {
                        iPointY += iHeight;
                    }

                    // Claims Width/iWidth + 1 columns by Length/iHeight + 1 rows of TYPE 1 cells
                    // from the anchor. A Width of 60 therefore spans two columns.
                    for (int j = 0; j < model.Width / iWidth + 1; j++)
                    {
                        for (int k = 0; k < (model.Length + _iHeightAdd) / iHeight + 1; k++)
                        {
                            DataRow row_Obj = ExistArea.NewRow();
                            row_Obj["X"] = iPointX + j * iWidth;
                            row_Obj["Y"] = iPointY + k * iHeight;
                            row_Obj["TYPE"] = 1;
                            ExistArea.Rows.Add(row_Obj);
                        }
                    }

                    // Writes back the absolute position by adding pLocation to the snapped cell.
                    model.Origin = new Point(iPointX + _pLocation.X + iPointMoveX, iPointY + _pLocation.Y + _iHeightAdd);

                    Point pNew = new Point(model.Origin.X, model.Origin.Y);//当前坐标
                    // Connect lines are dropped and the converter's connect points repositioned
                    // only when snapping changed the Origin.
                    if (pOld.X != pNew.X || pNew.Y != pOld.Y)
                    {
                        DrawConnectLines.RemoveConnectLine(model, floor, project);
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.RelocationModeConvertConnectPoints(model, floor, project);//重新定位连接点
                    }
                    // Ends this row here, so no later unit list is searched for the same GUID.
                    continue;
                }

                //分歧管
                iPointMoveX = 0;
                // Branches are rounded with Y shifted 4 lower, which moves the rounding threshold.
                // Y = 45 alone rounds to 36, because the remainder 9 is not above 9. With the
                // offset, 45 + 4 = 49 has remainder 13, so the branch rounds to 54.
                iPointMoveY = 4;
                BranchUnit branch = floor.BranchUnitList.Find(p => p.UnitId.ToString() == row["GUID"].ToString());
                if (branch != null)
                {
                    Point pThis = new Point(branch.Origin.X + _iWidthAdd, branch.Origin.Y + _iHeightAdd);
                    Point pOld = new Point(branch.Origin.X, branch.Origin.Y);

                    int iX = pThis.X - _pLocation.X + iPointMoveX;
                    int iY = pThis.Y - _pLocation.Y + iPointMoveY;
                    int iPointX = (iX / iWidth) * iWidth;
                    int iPointY = (iY / iHeight) * iHeight;

                    if (iX > 0)
                    {
                        if (iX % iWidth > iWidth / 2)
                        {
                            iPointX += iWidth;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iX % iWidth) > iWidth / 2)
                        {
                            iPointX -= iWidth;
                        }
                    }

                    if (iY > 0)
                    {
                        if (iY % iHeight > iHeight / 2)
                        {
                            iPointY += iHeight;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iY % iHeight) > iHeight / 2)
                        {
                            iPointY -= iHeight;
                        }
                    }

                    while (ExistArea.Select(string.Format("X = {0} AND Y = {1}", iPointX, iPointY)).Count() > 0)
                    {
                        iPointY += iHeight;
                    }

                    for (int j = 0; j < branch.Width / iWidth + 1; j++)
                    {
                        for (int k = 0; k < (branch.Length + _iHeightAdd) / iHeight + 1; k++)
                        {
                            DataRow row_Obj = ExistArea.NewRow();
                            row_Obj["X"] = iPointX + j * iWidth;
                            row_Obj["Y"] = iPointY + k * iHeight;
                            row_Obj["TYPE"] = 2;
                            ExistArea.Rows.Add(row_Obj);
                        }
                    }

                    // The Y offset used for rounding is not added back. A branch at Y = 45
                    // therefore ends at Y = 54, not 58. The X offset is added here, but it is 0
                    // for branches.
                    branch.Origin = new Point(iPointX + _pLocation.X + iPointMoveX, iPointY + _pLocation.Y + _iHeightAdd);

                    Point pNew = new Point(branch.Origin.X, branch.Origin.Y);
                    if (pOld.X != pNew.X || pNew.Y != pOld.Y)
                    {
                        DrawConnectLines.RemoveConnectLine(branch, floor, project);
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.RelocationBranchConnectPoints(branch, floor, project);//重新定位连接点
                    }
                    continue;
                }

                iPointMoveX = 0;
                // GeneratorUnti units use no offset and claim TYPE 5 cells, the same type as
                // translators.
                iPointMoveY = 0;
                GeneratorUnti generator = floor.GeneratorUntiList.Find(p => p.UnitId.ToString() == row["GUID"].ToString());
                if (generator != null)
                {
                    Point pThis = new Point(generator.Origin.X + _iWidthAdd, generator.Origin.Y + _iHeightAdd);
                    Point pOld = new Point(generator.Origin.X, generator.Origin.Y);

                    int iX = pThis.X - _pLocation.X + iPointMoveX;
                    int iY = pThis.Y - _pLocation.Y + iPointMoveY;
                    int iPointX = (iX / iWidth) * iWidth;
                    int iPointY = (iY / iHeight) * iHeight;

                    if (iX > 0)
                    {
                        if (iX % iWidth > iWidth / 2)
                        {
                            iPointX += iWidth;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iX % iWidth) > iWidth / 2)
                        {
                            iPointX -= iWidth;
                        }
                    }

                    if (iY > 0)
                    {
                        if (iY % iHeight > iHeight / 2)
                        {
                            iPointY += iHeight;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iY % iHeight) > iHeight / 2)
                        {
                            iPointY -= iHeight;
                        }
                    }

                    while (ExistArea.Select(string.Format("X = {0} AND Y = {1}", iPointX, iPointY)).Count() > 0)
                    {
                        iPointY += iHeight;
                    }

                    for (int j = 0; j < generator.Width / iWidth + 1; j++)
                    {
                        for (int k = 0; k < (generator.Length + _iHeightAdd) / iHeight + 1; k++)
                        {
                            DataRow row_Obj = ExistArea.NewRow();
                            row_Obj["X"] = iPointX + j * iWidth;
                            row_Obj["Y"] = iPointY + k * iHeight;
                            row_Obj["TYPE"] = 5;
                            ExistArea.Rows.Add(row_Obj);
                        }
                    }

                    generator.Origin = new Point(iPointX + _pLocation.X + iPointMoveX, iPointY + _pLocation.Y + _iHeightAdd);

                    Point pNew = new Point(generator.Origin.X, generator.Origin.Y);
                    if (pOld.X != pNew.X || pNew.Y != pOld.Y)
                    {
                        DrawConnectLines.RemoveConnectLine(generator, floor, project);
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.RelocationGeneratorConnectPoints(generator, floor, project);//重新定位连接点
                    }
                    continue;
                }

                //分歧管T
                iPointMoveX = 0;
                // T-branches follow the branch rules: a Y offset of 4 for rounding and TYPE 2
                // cells. Their connect points are relocated by the T-branch routine instead of the
                // branch one.
                iPointMoveY = 4;
                branch = floor.BranchTUnitList.Find(p => p.UnitId.ToString() == row["GUID"].ToString());
                if (branch != null)
                {
                    Point pThis = new Point(branch.Origin.X + _iWidthAdd, branch.Origin.Y + _iHeightAdd);
                    Point pOld = new Point(branch.Origin.X, branch.Origin.Y);

                    int iX = pThis.X - _pLocation.X + iPointMoveX;
                    int iY = pThis.Y - _pLocation.Y + iPointMoveY;
                    int iPointX = (iX / iWidth) * iWidth;
                    int iPointY = (iY / iHeight) * iHeight;

                    if (iX > 0)
                    {
                        if (iX % iWidth > iWidth / 2)
                        {
                            iPointX += iWidth;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iX % iWidth) > iWidth / 2)
                        {
                            iPointX -= iWidth;
                        }
                    }

                    if (iY > 0)
                    {
                        if (iY % iHeight > iHeight / 2)
                        {
                            iPointY += iHeight;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iY % iHeight) > iHeight / 2)
                        {
                            iPointY -= iHeight;
                        }
                    }

                    while (ExistArea.Select(string.Format("X = {0} AND Y = {1}", iPointX, iPointY)).Count() > 0)
                    {
                        iPointY += iHeight;
                    }

                    for (int j = 0; j < branch.Width / iWidth + 1; j++)
                    {
                        for (int k = 0; k < (branch.Length + _iHeightAdd) / iHeight + 1; k++)
                        {
                            DataRow row_Obj = ExistArea.NewRow();
                            row_Obj["X"] = iPointX + j * iWidth;
                            row_Obj["Y"] = iPointY + k * iHeight;
                            row_Obj["TYPE"] = 2;
                            ExistArea.Rows.Add(row_Obj);
                        }
                    }

                    branch.Origin = new Point(iPointX + _pLocation.X + iPointMoveX, iPointY + _pLocation.Y + _iHeightAdd);
                    Point pNew = new Point(branch.Origin.X, branch.Origin.Y);
                    if (pOld.X != pNew.X || pNew.Y != pOld.Y)
                    {
                        DrawConnectLines.RemoveConnectLine(branch, floor, project);
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.RelocationBranchTConnectPoints(branch, floor, project);//重新定位连接点
                    }
                    continue;
                }

                //翻译器
                iPointMoveX = 0;
                // Translators use a Y offset of 1, so it only changes the outcome when the
                // remainder is exactly 9. Y = 9 alone stays 0, while 9 + 1 = 10 rounds up to 18.
                iPointMoveY = 1;
                TranslatorUnit translator = floor.TranslatorUnitList.Find(p => p.UnitId.ToString() == row["GUID"].ToString());
                if (translator != null)
                {
                    Point pThis = new Point(translator.Origin.X + _iWidthAdd, translator.Origin.Y + _iHeightAdd);
                    Point pOld = new Point(translator.Origin.X, translator.Origin.Y);

                    int iX = pThis.X - _pLocation.X + iPointMoveX;
                    int iY = pThis.Y - _pLocation.Y + iPointMoveY;
                    int iPointX = (iX / iWidth) * iWidth;
                    int iPointY = (iY / iHeight) * iHeight;

                    if (iX > 0)
                    {
                        if (iX % iWidth > iWidth / 2)
                        {
                            iPointX += iWidth;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iX % iWidth) > iWidth / 2)
                        {
                            iPointX -= iWidth;
                        }
                    }

                    if (iY > 0)
                    {
                        if (iY % iHeight > iHeight / 2)
                        {
                            iPointY += iHeight;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iY % iHeight) > iHeight / 2)
                        {
                            iPointY -= iHeight;
                        }
                    }

                    while (ExistArea.Select(string.Format("X = {0} AND Y = {1}", iPointX, iPointY)).Count() > 0)
                    {
                        iPointY += iHeight;
                    }

                    for (int j = 0; j < translator.Width / iWidth + 1; j++)
                    {
                        for (int k = 0; k < (translator.Length + _iHeightAdd) / iHeight + 1; k++)
                        {
                            DataRow row_Obj = ExistArea.NewRow();
                            row_Obj["X"] = iPointX + j * iWidth;
                            row_Obj["Y"] = iPointY + k * iHeight;
                            row_Obj["TYPE"] = 5;
                            ExistArea.Rows.Add(row_Obj);
                        }
                    }

                    translator.Origin = new Point(iPointX + _pLocation.X + iPointMoveX, iPointY + _pLocation.Y + _iHeightAdd);

                    Point pNew = new Point(translator.Origin.X, translator.Origin.Y);//当前坐标
                    if (pOld.X != pNew.X || pNew.Y != pOld.Y)
                    {
                        DrawConnectLines.RemoveConnectLine(translator, floor, project);
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.RelocationTranslatorConnectPoints(translator, floor, project);//重新定位连接点
                    }
                    continue;
                }

                //水路连结
                BaseUnit waterPipe = null;
                // The pipe link is found by scanning every water tank. If several tanks held a
                // link with this GUID, the last one scanned would win. iPointMoveX and iPointMoveY
                // still hold the translator values 0 and 1 here, because they are not reset before
                // this block.
                floor.WaterTankUnitList.ForEach(o =>
                    {
                        if (o.WaterPipeLinkUnit != null && o.WaterPipeLinkUnit.UnitId.ToString() == row["GUID"].ToString())
                        {
                            waterPipe = o.WaterPipeLinkUnit;
                        }
                    });
                // SetOrigin returns false both when no link matched (null) and when the link did
                // not move. Lines are therefore rebuilt only for a link that actually moved. No
                // continue follows, so the row is also tested against the water tank and room
                // lists.
                if (SetOrigin(waterPipe, iPointMoveX, iPointMoveY))//重新定位连接点
                {
                    DrawConnectLines.RemoveConnectLine(waterPipe, floor, project);
                    DrawConnectLines.isGetConLineAgain = true;
                    DrawConnectLines.RelocationWaterPipeLinkConnectPoints(waterPipe, floor, project);
                }

                //水箱
                iPointMoveX = 0;
                iPointMoveY = 0;
                // Water tanks use a different collision rule from the units above. They avoid
                // whole rows already used by tanks and rooms, and then slide right rather than
                // down.
                WaterTankUnit water = floor.WaterTankUnitList.Find(p => p.UnitId.ToString() == row["GUID"].ToString());
                if (water != null)
                {
                    Point pThis = new Point(water.Origin.X + iPointMoveX, water.Origin.Y + iPointMoveY);

                    int iX = pThis.X - _pLocation.X + iPointMoveX;
                    int iY = pThis.Y - _pLocation.Y + iPointMoveY;
                    int iPointX = (iX / iWidth) * iWidth;
                    int iPointY = (iY / iHeight) * iHeight;

                    if (iX > 0)
                    {
                        if (iX % iWidth > iWidth / 2)
                        {
                            iPointX += iWidth;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iX % iWidth) > iWidth / 2)
                        {
                            iPointX -= iWidth;
                        }
                    }

                    if (iY > 0)
                    {
                        if (iY % iHeight > iHeight / 2)
                        {
                            iPointY += iHeight;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iY % iHeight) > iHeight / 2)
                        {
                            iPointY -= iHeight;
                        }
                    }

                    // Clone copies only the column layout, so dtRowTemp starts empty. It then
                    // receives just the TYPE 3 rows, which are the cells written by water tanks
                    // and rooms.
                    DataTable dtRowTemp = ExistArea.Clone();//已存在列
                    DataRow[] rowsWaterPipe = ExistArea.Select("TYPE = 3");//其中水路连结所占的位置
                    foreach (DataRow dr in rowsWaterPipe)
                    {
                        dtRowTemp.ImportRow(dr);//导入水路连结
                    }
                    // Moves down past every row, at any X, that already holds a tank or room cell,
                    // so no two tanks or rooms share a grid row. Example: with tank cells at Y 36
                    // and 54, a snapped Y of 36 becomes 54 and then 72.
                    while (dtRowTemp.Select(" Y = " + iPointY).Count() > 0)//获取已经存在的Y
                    {
                        iPointY += iHeight;//如果有存在的Y，则累加偏移量
                    }

                    // Once the row is settled, a collision with any other unit type is resolved by
                    // stepping right one column at a time. Only the anchor cell is checked.
                    while (ExistArea.Select(string.Format("X = {0} AND Y = {1}", iPointX, iPointY)).Count() > 0)//新摆放X, Y坐标不能与原有冲突
                    {
                        iPointX += iWidth;//如果有冲突，则X坐标累加偏移量
                    }

                    // The tank's footprint is claimed as TYPE 3, which is what makes later tanks
                    // and rooms avoid these rows in the check above.
                    for (int j = 0; j < water.Width / iWidth + 1; j++)
                    {
                        for (int k = 0; k < (water.Length + _iHeightAdd) / iHeight + 1; k++)
                        {
                            DataRow row_Obj = ExistArea.NewRow();
                            row_Obj["X"] = iPointX + j * iWidth;
                            row_Obj["Y"] = iPointY + k * iHeight;
                            row_Obj["TYPE"] = 3;
                            ExistArea.Rows.Add(row_Obj);
                        }
                    }

                    // The target is turned into a delta from the current Origin. The tank is moved
                    // by that delta, and its connect points relocated, only when the delta is not
                    // zero.
                    Point pNew = new Point(iPointX + _pLocation.X + iPointMoveX, iPointY + _pLocation.Y + _iHeightAdd);
                    Point pOld = water.Origin;
                    int iXMove = pNew.X - pOld.X;
                    int iYMove = pNew.Y - pOld.Y;
                    if (iXMove != 0 || iYMove != 0)
                    {
                        water.Origin = new Point(water.Origin.X + iXMove, water.Origin.Y + iYMove);
                        DrawConnectLines.RemoveConnectLine(water, floor, project);
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.RelocationWaterTankConnectPoints(water, floor, project);//重新定位连接点
                    }
                }

                //房间
                iPointMoveX = 0;
                iPointMoveY = 0;
                // Rooms follow the water tank rules. Their footprint uses lengthB for width and
                // the lengthA set in the stacking phase for height.
                RoomUnit room = floor.AllRoomUnit.Find(p => p.UnitId.ToString() == row["GUID"].ToString());
                if (room != null)
                {
                    Point pThis = new Point(room.Origin.X + iPointMoveX, room.Origin.Y + iPointMoveY);

                    int iX = pThis.X - _pLocation.X + iPointMoveX;
                    int iY = pThis.Y - _pLocation.Y + iPointMoveY;
                    int iPointX = (iX / iWidth) * iWidth;
                    int iPointY = (iY / iHeight) * iHeight;

                    if (iX > 0)
                    {
                        if (iX % iWidth > iWidth / 2)
                        {
                            iPointX += iWidth;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iX % iWidth) > iWidth / 2)
                        {
                            iPointX -= iWidth;
                        }
                    }

                    if (iY > 0)
                    {
                        if (iY % iHeight > iHeight / 2)
                        {
                            iPointY += iHeight;
                        }
                    }
                    else
                    {
                        if (Math.Abs(iY % iHeight) > iHeight / 2)
                        {
                            iPointY -= iHeight;
                        }
                    }

                    // Rooms and tanks share TYPE 3, so a room avoids rows held by tanks and
                    // earlier rooms, and later tanks avoid the room's rows in turn.
                    DataTable dtRowTemp = ExistArea.Clone();
                    DataRow[] rowsWaterPipe = ExistArea.Select("TYPE = 3");
                    foreach (DataRow dr in rowsWaterPipe)
                    {
                        dtRowTemp.ImportRow(dr);
                    }
                    while (dtRowTemp.Select(" Y = " + iPointY).Count() > 0)//获取已经存在的Y
                    {
                        iPointY += iHeight;//如果有存在的Y，则累加偏移量
                    }



                    while (ExistArea.Select(string.Format("X = {0} AND Y = {1}", iPointX, iPointY)).Count() > 0)//新摆放X, Y坐标不能与原有冲突
                    {
                        iPointX += iWidth;//如果有冲突，则X坐标累加偏移量
                    }

                    // Example: lengthB 150 and lengthA 84 give 150/60 + 1 = 3 columns and 84/18 +
                    // 1 = 5 rows, fifteen TYPE 3 cells in all.
                    for (int j = 0; j < room.lengthB / iWidth + 1; j++)
                    {
                        for (int k = 0; k < (room.lengthA + _iHeightAdd) / iHeight + 1; k++)
                        {
                            DataRow row_Obj = ExistArea.NewRow();
                            row_Obj["X"] = iPointX + j * iWidth;
                            row_Obj["Y"] = iPointY + k * iHeight;
                            row_Obj["TYPE"] = 3;
                            ExistArea.Rows.Add(row_Obj);
                        }
                    }

                    // X adds iPointMoveX and Y adds _iHeightAdd, both 0 for rooms, so pNew is the
                    // snapped cell plus pLocation.
                    Point pNew = new Point(iPointX + _pLocation.X + iPointMoveX, iPointY + _pLocation.Y + _iHeightAdd);
                    Point pOld = room.Origin;
                    int iXMove = pNew.X - pOld.X;
                    int iYMove = pNew.Y - pOld.Y;
                    if (iXMove != 0 || iYMove != 0)
                    {
                        // A moved room does not get its Origin assigned here. The delta is passed
                        // to DrawRoomUnit.UpdateDrawBase together with the project and floor, and
                        // a room that did not move is left alone.
                        DrawRoomUnit.UpdateDrawBase(project, floor, room, iXMove, iYMove);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 设置原点坐标
        /// </summary>
        /// <param name="translator"></param>
        /// <param name="iPointMoveX"></param>
        /// <param name="iPointMoveY"></param>
        /// <returns></returns>
        private static bool SetOrigin(BaseUnit translator, int iPointMoveX, int iPointMoveY)
        {
            // Snaps any BaseUnit the way RefleshLayout snaps translators. Offsets are added to the
            // start point, the position is rounded to the nearest cell and pushed down until its
            // anchor is free, and TYPE 5 cells are claimed. Returns true only when the Origin
            // changed. A null unit returns false without touching ExistArea.
            if (translator == null)
            {
                return false;
            }
            // Both are 0, so they leave every sum below unchanged.
            int iWidthAdd = 0;
            int iHeightAdd = 0;

            // The move offsets enter only through pThis and are not added back to the final
            // Origin, for X as well as Y. With offsets (0, 1) and Y = 9, the unit rounds to and
            // ends at Y = 18.
            Point pThis = new Point(translator.Origin.X + iPointMoveX, translator.Origin.Y + iPointMoveY);
            Point pOld = new Point(translator.Origin.X, translator.Origin.Y);

            int iX = pThis.X - _pLocation.X + iWidthAdd;
            int iY = pThis.Y - _pLocation.Y + iHeightAdd;
            int iPointX = (iX / iWidth) * iWidth;
            int iPointY = (iY / iHeight) * iHeight;

            if (iX > 0)
            {
                if (iX % iWidth > iWidth / 2)
                {
                    iPointX += iWidth;
                }
            }
            else
            {
                if (Math.Abs(iX % iWidth) > iWidth / 2)
                {
                    iPointX -= iWidth;
                }
            }

            if (iY > 0)
            {
                if (iY % iHeight > iHeight / 2)
                {
                    iPointY += iHeight;
                }
            }
            else
            {
                if (Math.Abs(iY % iHeight) > iHeight / 2)
                {
                    iPointY -= iHeight;
                }
            }

            // Collisions push the unit down one row at a time, checking only the anchor cell, as
            // for the other single units.
            while (ExistArea.Select(string.Format("X = {0} AND Y = {1}", iPointX, iPointY)).Count() > 0)
            {
                iPointY += iHeight;
            }

            // The footprint uses Width/iWidth + 1 columns and Length/iHeight + 1 rows, claimed as
            // TYPE 5 so later units avoid it.
            for (int j = 0; j < translator.Width / iWidth + 1; j++)
            {
                for (int k = 0; k < (translator.Length + iHeightAdd) / iHeight + 1; k++)
                {
                    DataRow row_Obj = ExistArea.NewRow();
                    row_Obj["X"] = iPointX + j * iWidth;
                    row_Obj["Y"] = iPointY + k * iHeight;
                    row_Obj["TYPE"] = 5;
                    ExistArea.Rows.Add(row_Obj);
                }
            }

            translator.Origin = new Point(iPointX + _pLocation.X + iWidthAdd, iPointY + _pLocation.Y + iHeightAdd);

            Point pNew = new Point(translator.Origin.X, translator.Origin.Y);
            if (pOld.X != pNew.X || pNew.Y != pOld.Y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 连接分支管
        /// </summary>
        public static void ConnectBranch(ProjectInfo project, Floor floor)
        {
            // Chains branches that share exactly the same Origin.X. Within each such column they
            // are sorted by Y, and each branch's port at index 2 is joined to the port at index 0
            // of the branch directly below it. Nothing happens when either argument is null.
            if (project == null || floor == null)
            {
                return;
            }

            // Distinct X values in first-seen order. Branches whose X differs by even one unit
            // fall into separate columns and are never chained together.
            List<int> ListbranchX = new List<int>();
            foreach (BranchUnit branch in floor.BranchUnitList)
            {
                if (!ListbranchX.Contains(branch.Origin.X))
                {
                    ListbranchX.Add(branch.Origin.X);
                }
            }

            List<BranchUnit> ListBranchSort;
            foreach (int iX in ListbranchX)
            {
                // Example: branches at X 120 with Y 90, 36 and 54 are ordered 36, 54, 90, so the
                // pairs (36, 54) and (54, 90) are tried. A column with a single branch forms no
                // pair.
                ListBranchSort = floor.BranchUnitList.FindAll(p => p.Origin.X == iX).OrderBy(o => o.Origin.Y).ToList();
                for (int i = 0; i < ListBranchSort.Count - 1; i++)
                {
                    BranchUnit branchUp = ListBranchSort[i];
                    BranchUnit branchDown = ListBranchSort[i + 1];

                    // Only branches with exactly three connect points are paired, because indexes
                    // 0 and 2 are read directly.
                    if (branchUp.connectPointList.Count != 3 || branchDown.connectPointList.Count != 3)
                    {
                        continue;
                    }

                    bool tfTail1 = false;
                    bool tfTail2 = false;

                    // A point counts as free when it has no tailUnit, or when its tailUnit has an
                    // empty tailPoint. Every connecting method in this class uses this same test,
                    // including GetLineObjects when it counts ports.
                    if (branchUp.connectPointList[2].tailUnit == null)//条件：1：没连接
                    {
                        tfTail1 = true;
                    }
                    else
                    {
                        if (branchUp.connectPointList[2].tailUnit.tailPoint.IsEmpty)//条件：2：非错误连接
                        {
                            tfTail1 = true;
                        }
                    }

                    if (branchDown.connectPointList[0].tailUnit == null)
                    {
                        tfTail2 = true;
                    }
                    else
                    {
                        if (branchDown.connectPointList[0].tailUnit.tailPoint.IsEmpty)
                        {
                            tfTail2 = true;
                        }
                    }

                    // Links only when both ends are free, so an existing connection on either side
                    // is never overwritten.
                    if (tfTail1 && tfTail2)
                    {
                        // Each end receives a CorrespondUnit that describes the other end:
                        // numbering, generation, level, room, position, direction, connect point
                        // id, and the other point's headPoint as tailPoint. That filled tailPoint
                        // is what makes both points count as taken afterwards, provided the
                        // headPoint is not empty.
                        CorrespondUnit corUnit = new CorrespondUnit();
                        corUnit.Num = branchDown.Num;
                        corUnit.subSerial = branchDown.Sort;
                        corUnit.floorNum = floor.Num;
                        corUnit.Generation = branchDown.Generation;
                        corUnit.Level = branchDown.Level;
                        corUnit.subSeriesID = branchDown.ID;
                        corUnit.roomNum = branchDown.RoomNum;
                        corUnit.Position = branchDown.connectPointList[0].Position;
                        corUnit.conUnitName = branchDown.connectPointList[0].conUnitName;
                        corUnit.conUnitTowards = branchDown.connectPointList[0].conUnitTowards;
                        corUnit.tailPoint = branchDown.connectPointList[0].headPoint;
                        if (branchDown.SystemNum != null)
                        {
                            corUnit.SystemNum = branchDown.SystemNum;
                        }
                        corUnit.conUnitGUID = branchDown.connectPointList[0].ConnectPointID;

                        branchUp.connectPointList[2].isMatch = true;
                        branchUp.connectPointList[2].isSelected = false;
                        branchUp.connectPointList[2].roomNum = corUnit.roomNum;
                        branchUp.connectPointList[2].tailUnit = corUnit;

                        // corUnit2, stored on the lower branch, is created with isDrawConLine
                        // false. corUnit, stored on the upper branch, leaves that flag at its
                        // default.
                        CorrespondUnit corUnit2 = new CorrespondUnit();
                        corUnit2.subSerial = branchUp.Sort;
                        corUnit2.floorNum = floor.Num;
                        corUnit2.isDrawConLine = false;
                        corUnit2.Position = branchUp.connectPointList[2].Position;
                        corUnit2.conUnitName = branchUp.connectPointList[2].conUnitName;
                        corUnit2.conUnitTowards = branchUp.connectPointList[2].conUnitTowards;
                        corUnit2.tailPoint = branchUp.connectPointList[2].headPoint;
                        corUnit2.Generation = branchUp.Generation;
                        corUnit2.Level = branchUp.Level;
                        corUnit2.subSeriesID = branchUp.ID;
                        corUnit2.roomNum = branchUp.RoomNum;
                        if (branchUp.SystemNum != null)
                        {
                            corUnit2.SystemNum = branchUp.SystemNum;
                        }
                        corUnit2.conUnitGUID = branchUp.connectPointList[2].ConnectPointID;
                        branchDown.connectPointList[0].tailUnit = corUnit2;
                        branchDown.connectPointList[0].isMatch = true;
                        branchDown.connectPointList[0].isSelected = false;

                        // The lower branch's piping length is set to zero, passed through
                        // ToOutputUnitDialog for the current length unit, and its elbow count is
                        // set to 0.
                        branchDown.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                        branchDown.ElbowPipe = 0;
                    }
                }
            }

            // Set even when no pair was linked, so lines are always gathered again after this
            // call.
            DrawConnectLines.isGetConLineAgain = true;
        }

        /// <summary>
        /// 连接室内机
        /// </summary>
        public static void ConnectIdac(ProjectInfo project, Floor floor)
        {
            // Gives each branch whose port at index 1 is free one indoor unit from a room that
            // vertically overlaps the branch. Nothing happens when either argument is null.
            if (project == null || floor == null)
            {
                return;
            }

            bool tfTail1;
            bool tfTail2;
            List<RoomUnit> ListRoom;

            // Branches are visited by ascending Y, so an upper branch picks first. An indoor unit
            // it takes no longer counts as free for later branches, as long as the branch port's
            // headPoint is not empty.
            foreach (BranchUnit branch in floor.BranchUnitList.OrderBy(o => o.Origin.Y))
            {
                tfTail1 = false;

                // Branches without exactly three connect points are skipped, since index 1 is read
                // directly.
                if (branch.connectPointList.Count != 3)
                {
                    continue;
                }

                if (branch.connectPointList[1].tailUnit == null)
                {
                    tfTail1 = true;
                }
                else
                {
                    if (branch.connectPointList[1].tailUnit.tailPoint.IsEmpty)
                    {
                        tfTail1 = true;
                    }
                }

                if (tfTail1)
                {
                    // A room qualifies when the branch's Y lies strictly inside the room's span,
                    // widened by one grid row (18) above and below. Example: a room at Y 100 with
                    // lengthA 84 accepts a branch Y from 83 to 201. Rooms are tried in AllRoomUnit
                    // order, not by distance.
                    ListRoom = floor.AllRoomUnit.FindAll(p => (p.Origin.Y - iHeight < branch.Origin.Y) && (p.Origin.Y + p.lengthA + iHeight > branch.Origin.Y));
                    // Carries the inner loop's success out to the room loop, so one branch stops
                    // searching after its first link.
                    bool tfLinked = false;
                    foreach (RoomUnit room in ListRoom)
                    {
                        foreach (IDACUnit idac in room.IDACUnitList)
                        {
                            tfTail2 = false;

                            // A unit with no connect points leaves tfTail2 false and is passed
                            // over. Otherwise only the port at index 0 is tested.
                            if (idac.connectPointList.Count > 0)
                            {
                                if (idac.connectPointList[0].tailUnit == null)
                                {
                                    tfTail2 = true;
                                }
                                else
                                {
                                    if (idac.connectPointList[0].tailUnit.tailPoint.IsEmpty)
                                    {
                                        tfTail2 = true;
                                    }
                                }
                            }

                            if (tfTail2)
                            {
                                // Built like the branch-to-branch links in ConnectBranch, but
                                // roomNum comes from the room being scanned rather than from the
                                // unit.
                                CorrespondUnit corUnit = new CorrespondUnit();
                                corUnit.Num = idac.Num;
                                corUnit.subSerial = idac.SubSerial;
                                corUnit.floorNum = floor.Num;
                                corUnit.Generation = idac.Generation;
                                corUnit.Level = idac.Level;
                                corUnit.subSeriesID = idac.ID;
                                corUnit.roomNum = room.Num;
                                corUnit.Position = idac.connectPointList[0].Position;
                                corUnit.conUnitName = idac.connectPointList[0].conUnitName;
                                corUnit.conUnitTowards = idac.connectPointList[0].conUnitTowards;
                                corUnit.tailPoint = idac.connectPointList[0].headPoint;
                                if (idac.SystemNum != null)
                                {
                                    corUnit.SystemNum = idac.SystemNum;
                                }
                                corUnit.conUnitGUID = idac.connectPointList[0].ConnectPointID;

                                branch.connectPointList[1].isMatch = true;
                                branch.connectPointList[1].isSelected = false;
                                branch.connectPointList[1].roomNum = corUnit.roomNum;
                                branch.connectPointList[1].tailUnit = corUnit;

                                CorrespondUnit corUnit2 = new CorrespondUnit();
                                corUnit2.subSerial = branch.Sort;
                                corUnit2.floorNum = floor.Num;
                                corUnit2.isDrawConLine = false;
                                corUnit2.Position = branch.connectPointList[1].Position;
                                corUnit2.conUnitName = branch.connectPointList[1].conUnitName;
                                corUnit2.conUnitTowards = branch.connectPointList[1].conUnitTowards;
                                corUnit2.tailPoint = branch.connectPointList[1].headPoint;
                                corUnit2.Generation = branch.Generation;
                                corUnit2.Level = branch.Level;
                                corUnit2.subSeriesID = branch.ID;
                                corUnit2.roomNum = room.Num;
                                if (branch.SystemNum != null)
                                {
                                    corUnit2.SystemNum = branch.SystemNum;
                                }
                                corUnit2.conUnitGUID = branch.connectPointList[1].ConnectPointID;
                                idac.connectPointList[0].tailUnit = corUnit2;
                                idac.connectPointList[0].isMatch = true;
                                idac.connectPointList[0].isSelected = false;

                                // After linking, the view row's branch length is set to zero
                                // through ToInputUnit, its bend count to 0, and the row is pointed
                                // at the unit. If no view row matches, only the connect points
                                // change.
                                View_IDUS viewIDUS = room.ListViewIDUS.Find(p => p.IN_Unit.UnitId == idac.UnitId);
                                if (viewIDUS != null)
                                {
                                    viewIDUS.BranchLength = 0d.ToInputUnit(UnitCode.LengthUnit);
                                    viewIDUS.CurveNum = 0;
                                    viewIDUS.IN_Unit = idac;
                                }
                                // One branch links at most one indoor unit. The inner break stops
                                // the unit loop, and tfLinked stops the room loop.
                                tfLinked = true;
                                break;
                            }
                        }
                        if (tfLinked)
                        {
                            break;
                        }
                    }
                }
            }

            // Set unconditionally, as in ConnectBranch.
            DrawConnectLines.isGetConLineAgain = true;
        }

        /// <summary>
        /// 连接界面线条：分歧管、分歧管T、室内机、切换器。水箱、换气扇、翻译器需单独摆放。
        /// </summary>
        /// <param name="floor"></param>
        public static void QuickLinkLine(Floor floor)
        {
            // Links free ports in grid reading order. GetLineObjects lists every branch, T-branch,
            // mode converter and indoor unit that still has a free port. Each branch, T-branch or
            // mode converter in that list is then connected downstream to the next available
            // entries. Indoor unit entries only ever act as targets. Any exception is rethrown to
            // the caller.
            try
            {
                if (floor == null)
                {
                    return;
                }

                // The LineObject entries are shared with the connection helpers, which decrement
                // their UpStream and DownStream counts. An entry whose outlets were used up during
                // recursion from an earlier entry is effectively skipped when the loop reaches it,
                // because each helper returns at once when DownStream is 0.
                List<LineObject> lineObjs = GetLineObjects(floor);

                // GetLineObjects already returns the entries in SortId order, so this sort keeps
                // that order.
                lineObjs = lineObjs.OrderBy(o => o.SortId).ToList();
                for (int i = 0; i < lineObjs.Count; i++)
                {
                    LineObject lineObjTemp = lineObjs[i];
                    if (lineObjTemp.LineObjectType == LineObjectType.Branch)
                    {
                        // Only the entry at index 0 gets the flag, which leaves that branch's own
                        // PipingLength and ElbowPipe untouched while its targets still get theirs
                        // filled. If the first entry is an indoor unit or mode converter, no
                        // branch is flagged.
                        if (i == 0)//第一个分歧管需要摆放
                        {
                            ConnBranch(floor, lineObjs, lineObjTemp, true);
                        }
                        else
                        {
                            ConnBranch(floor, lineObjs, lineObjTemp);
                        }
                    }
                    else if (lineObjTemp.LineObjectType == LineObjectType.BranchT)
                    {
                        if (i == 0)//第一个分歧管需要摆放
                        {
                            ConnBranchT(floor, lineObjs, lineObjTemp, true);
                        }
                        else
                        {
                            ConnBranchT(floor, lineObjs, lineObjTemp);
                        }
                    }
                    else if (lineObjTemp.LineObjectType == LineObjectType.ModeConvert)
                    {
                        // Mode converters take no first-entry flag, so ConnModeConvert fills in
                        // the converter's own PipingLength and ElbowPipe whenever they are zero.
                        ConnModeConvert(floor, lineObjs, lineObjTemp);
                    }
                }

                // Lines are requested again once every entry has been processed. An exception
                // skips this step.
                DrawConnectLines.isGetConLineAgain = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 快速连接分歧管
        /// </summary>
        private static void ConnBranch(Floor floor, List<LineObject> lineObjs, LineObject lineObj, bool tfFirstBranch = false)
        {
            // Connects each free outlet of a branch to the next entry in SortId order that still
            // has a free entrance, then continues from that target. Nothing happens when the entry
            // has no free outlets left or the branch is not in BranchUnitList.
            if (lineObj.DownStream > 0)
            {
                BranchUnit branch = floor.BranchUnitList.Find(p => p.UnitId == lineObj.objGUID);
                if (branch != null)
                {
                    foreach (ConnectPoint conPoint in branch.connectPointList)
                    {
                        // Ports whose Position is entrance are inlets. Every other port is an
                        // outlet that can feed a later entry.
                        if (conPoint.Position == "entrance")
                        {
                            continue;
                        }
                        bool tf = false;
                        if (conPoint.tailUnit == null || (conPoint.tailUnit != null && conPoint.tailUnit.tailPoint.IsEmpty))
                        {
                            tf = true;
                        }

                        if (tf)
                        {
                            // Find returns the first match in list order, which is SortId order,
                            // so each outlet takes the nearest later entry of any type with a free
                            // inlet. Example: branch SortId 1 has two free outlets; an indoor unit
                            // at SortId 2 and a branch at SortId 3 each have one free entrance.
                            // The first outlet takes the indoor unit, whose UpStream drops to 0,
                            // so the second outlet takes the branch.
                            LineObject nextLineObj = lineObjs.Find(p => p.objGUID != lineObj.objGUID && p.SortId > lineObj.SortId && p.UpStream > 0);
                            if (nextLineObj != null)
                            {
                                // Dispatches on the target's type. Each type is looked up in its
                                // own list, and a target missing from its list is skipped without
                                // linking.
                                if (nextLineObj.LineObjectType == LineObjectType.Branch)
                                {
                                    BranchUnit nextBranch = floor.BranchUnitList.Find(p => p.UnitId == nextLineObj.objGUID);
                                    if (nextBranch != null)
                                    {
                                        foreach (ConnectPoint nextConPoint in nextBranch.connectPointList)
                                        {
                                            ConnectPoint connectPoint = nextConPoint;
                                            // Only the first entrance port of the target is
                                            // considered. The break after this block ends the
                                            // search whether or not that port was free.
                                            if (connectPoint.Position == "entrance")
                                            {
                                                bool tf2 = false;
                                                if (connectPoint.tailUnit == null || (connectPoint.tailUnit != null && connectPoint.tailUnit.tailPoint.IsEmpty))
                                                {
                                                    tf2 = true;
                                                }

                                                if (tf2)
                                                {
                                                    // The link is written both ways, as in
                                                    // ConnectBranch. The outlet gets a CorrespondUnit
                                                    // for the target's entrance, and the entrance gets
                                                    // one for the outlet with isDrawConLine false.
                                                    CorrespondUnit corUnit = new CorrespondUnit();
                                                    corUnit.Num = nextBranch.Num;
                                                    corUnit.subSerial = nextBranch.Sort;
                                                    corUnit.floorNum = floor.Num;
                                                    corUnit.Generation = nextBranch.Generation;
                                                    corUnit.Level = nextBranch.Level;
                                                    corUnit.subSeriesID = nextBranch.ID;
                                                    corUnit.roomNum = nextBranch.RoomNum;
                                                    corUnit.Position = connectPoint.Position;
                                                    corUnit.conUnitName = connectPoint.conUnitName;
                                                    corUnit.conUnitTowards = connectPoint.conUnitTowards;
                                                    corUnit.tailPoint = connectPoint.headPoint;
                                                    if (nextBranch.SystemNum != null)
                                                    {
                                                        corUnit.SystemNum = nextBranch.SystemNum;
                                                    }
                                                    corUnit.conUnitGUID = connectPoint.ConnectPointID;

                                                    conPoint.isMatch = true;
                                                    conPoint.isSelected = false;
                                                    conPoint.roomNum = corUnit.roomNum;
                                                    conPoint.tailUnit = corUnit;

                                                    CorrespondUnit corUnit2 = new CorrespondUnit();
                                                    corUnit2.subSerial = branch.Sort;
                                                    corUnit2.floorNum = floor.Num;
                                                    corUnit2.isDrawConLine = false;
                                                    corUnit2.Position = conPoint.Position;
                                                    corUnit2.conUnitName = conPoint.conUnitName;
                                                    corUnit2.conUnitTowards = conPoint.conUnitTowards;
                                                    corUnit2.tailPoint = conPoint.headPoint;
                                                    corUnit2.Generation = branch.Generation;
                                                    corUnit2.Level = branch.Level;
                                                    corUnit2.subSeriesID = branch.ID;
                                                    corUnit2.roomNum = branch.RoomNum;
                                                    if (branch.SystemNum != null)
                                                    {
                                                        corUnit2.SystemNum = branch.SystemNum;
                                                    }
                                                    corUnit2.conUnitGUID = conPoint.ConnectPointID;
                                                    connectPoint.tailUnit = corUnit2;
                                                    connectPoint.isMatch = true;
                                                    connectPoint.isSelected = false;

                                                    // Skipped for the first list entry. For any other
                                                    // branch, only zero values are replaced.
                                                    if (!tfFirstBranch)
                                                    {
                                                        if (branch.PipingLength == 0)//如果为预设值则赋值，避免重绘就会导致主配管长度被改
                                                        {
                                                            branch.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                        }
                                                        if (branch.ElbowPipe == 0)
                                                        {
                                                            branch.ElbowPipe = 0;
                                                        }
                                                    }
                                                    // The target branch's values are filled when zero,
                                                    // whatever the first-entry flag says.
                                                    if (nextBranch.PipingLength == 0)
                                                    {
                                                        nextBranch.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                    }
                                                    if (nextBranch.ElbowPipe == 0)
                                                    {
                                                        nextBranch.ElbowPipe = 0;
                                                    }

                                                    // Spending one outlet and one inlet keeps the
                                                    // LineObject counts in step with the ports just
                                                    // linked. Later Find calls and the DownStream check
                                                    // at the top of each helper then pass over used-up
                                                    // entries.
                                                    lineObj.DownStream--;
                                                    nextLineObj.UpStream--;

                                                    // The pair is appended to mlstUndoCP, with the
                                                    // outlet as head and the target entrance as tail,
                                                    // only when a link was actually made.
                                                    AddUndoCP(conPoint, connectPoint);
                                                }
                                                break;
                                            }
                                        }
                                        // Recursion then continues from the target branch, so a
                                        // chain of branches is followed downward within one call.
                                        // Call depth grows with the length of that chain.
                                        ConnBranch(floor, lineObjs, nextLineObj);
                                    }
                                }
                                else if (nextLineObj.LineObjectType == LineObjectType.BranchT)
                                {
                                    // A T-branch target is linked the same way and then continued
                                    // with ConnBranchT, which only links indoor units.
                                    BranchUnit nextBranch = floor.BranchTUnitList.Find(p => p.UnitId == nextLineObj.objGUID);
                                    if (nextBranch != null)
                                    {
                                        foreach (ConnectPoint nextConPoint in nextBranch.connectPointList)
                                        {
                                            ConnectPoint connectPoint = nextConPoint;
                                            if (connectPoint.Position == "entrance")
                                            {
                                                bool tf2 = false;
                                                if (connectPoint.tailUnit == null || (connectPoint.tailUnit != null && connectPoint.tailUnit.tailPoint.IsEmpty))
                                                {
                                                    tf2 = true;
                                                }

                                                if (tf2)
                                                {
                                                    CorrespondUnit corUnit = new CorrespondUnit();
                                                    corUnit.Num = nextBranch.Num;
                                                    corUnit.subSerial = nextBranch.Sort;
                                                    corUnit.floorNum = floor.Num;
                                                    corUnit.Generation = nextBranch.Generation;
                                                    corUnit.Level = nextBranch.Level;
                                                    corUnit.subSeriesID = nextBranch.ID;
                                                    corUnit.roomNum = nextBranch.RoomNum;
                                                    corUnit.Position = connectPoint.Position;
                                                    corUnit.conUnitName = connectPoint.conUnitName;
                                                    corUnit.conUnitTowards = connectPoint.conUnitTowards;
                                                    corUnit.tailPoint = connectPoint.headPoint;
                                                    if (nextBranch.SystemNum != null)
                                                    {
                                                        corUnit.SystemNum = nextBranch.SystemNum;
                                                    }
                                                    corUnit.conUnitGUID = connectPoint.ConnectPointID;

                                                    conPoint.isMatch = true;
                                                    conPoint.isSelected = false;
                                                    conPoint.roomNum = corUnit.roomNum;
                                                    conPoint.tailUnit = corUnit;

                                                    CorrespondUnit corUnit2 = new CorrespondUnit();
                                                    corUnit2.subSerial = branch.Sort;
                                                    corUnit2.floorNum = floor.Num;
                                                    corUnit2.isDrawConLine = false;
                                                    corUnit2.Position = conPoint.Position;
                                                    corUnit2.conUnitName = conPoint.conUnitName;
                                                    corUnit2.conUnitTowards = conPoint.conUnitTowards;
                                                    corUnit2.tailPoint = conPoint.headPoint;
                                                    corUnit2.Generation = branch.Generation;
                                                    corUnit2.Level = branch.Level;
                                                    corUnit2.subSeriesID = branch.ID;
                                                    corUnit2.roomNum = branch.RoomNum;
                                                    if (branch.SystemNum != null)
                                                    {
                                                        corUnit2.SystemNum = branch.SystemNum;
                                                    }
                                                    corUnit2.conUnitGUID = conPoint.ConnectPointID;
                                                    connectPoint.tailUnit = corUnit2;
                                                    connectPoint.isMatch = true;
                                                    connectPoint.isSelected = false;

                                                    if (!tfFirstBranch)
                                                    {
                                                        if (branch.PipingLength == 0)//如果为预设值则赋值，避免重绘就会导致主配管长度被改
                                                        {
                                                            branch.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                        }
                                                        if (branch.ElbowPipe == 0)
                                                        {
                                                            branch.ElbowPipe = 0;
                                                        }
                                                    }
                                                    if (nextBranch.PipingLength == 0)
                                                    {
                                                        nextBranch.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                    }
                                                    if (nextBranch.ElbowPipe == 0)
                                                    {
                                                        nextBranch.ElbowPipe = 0;
                                                    }

                                                    lineObj.DownStream--;
                                                    nextLineObj.UpStream--;

                                                    AddUndoCP(conPoint, connectPoint);
                                                }
                                                break;
                                            }
                                        }
                                        ConnBranchT(floor, lineObjs, nextLineObj);
                                    }
                                }
                                else if (nextLineObj.LineObjectType == LineObjectType.Idac)
                                {
                                    // Indoor units live inside rooms, so the target is found by
                                    // scanning every room, and the room's view row is found along
                                    // with it.
                                    IDACUnit idac = null;
                                    View_IDUS viewIDUS = null;
                                    foreach (RoomUnit room in floor.AllRoomUnit)
                                    {
                                        foreach (IDACUnit idacTemp in room.IDACUnitList)
                                        {
                                            if (idacTemp.UnitId == nextLineObj.objGUID)
                                            {
                                                idac = idacTemp;
                                                viewIDUS = room.ListViewIDUS.Find(p => p.IN_Unit.UnitId == idac.UnitId);
                                                break;
                                            }
                                        }
                                        if (idac != null)
                                        {
                                            break;
                                        }
                                    }
                                    // The link needs both the unit and its room's view row. If
                                    // either is missing, the outlet stays free and no counts
                                    // change.
                                    if (idac != null && viewIDUS != null)
                                    {
                                        foreach (ConnectPoint point in idac.connectPointList)
                                        {
                                            if (point.Position == "entrance")
                                            {
                                                bool tf2 = false;
                                                if (point.tailUnit == null || (point.tailUnit != null && point.tailUnit.tailPoint.IsEmpty))
                                                {
                                                    tf2 = true;
                                                }

                                                if (tf2)
                                                {
                                                    CorrespondUnit corUnit = new CorrespondUnit();
                                                    corUnit.Num = idac.Num;
                                                    corUnit.subSerial = idac.SubSerial;
                                                    corUnit.floorNum = floor.Num;
                                                    corUnit.Generation = idac.Generation;
                                                    corUnit.Level = idac.Level;
                                                    corUnit.subSeriesID = idac.ID;
                                                    corUnit.Position = point.Position;
                                                    corUnit.conUnitName = point.conUnitName;
                                                    corUnit.conUnitTowards = point.conUnitTowards;
                                                    corUnit.tailPoint = point.headPoint;
                                                    if (idac.SystemNum != null)
                                                    {
                                                        corUnit.SystemNum = idac.SystemNum;
                                                    }
                                                    corUnit.conUnitGUID = point.ConnectPointID;

                                                    conPoint.isMatch = true;
                                                    conPoint.isSelected = false;
                                                    conPoint.roomNum = corUnit.roomNum;
                                                    conPoint.tailUnit = corUnit;

                                                    CorrespondUnit corUnit2 = new CorrespondUnit();
                                                    corUnit2.subSerial = branch.Sort;
                                                    corUnit2.floorNum = floor.Num;
                                                    corUnit2.isDrawConLine = false;
                                                    corUnit2.Position = conPoint.Position;
                                                    corUnit2.conUnitName = conPoint.conUnitName;
                                                    corUnit2.conUnitTowards = conPoint.conUnitTowards;
                                                    corUnit2.tailPoint = conPoint.headPoint;
                                                    corUnit2.Generation = branch.Generation;
                                                    corUnit2.Level = branch.Level;
                                                    corUnit2.subSeriesID = branch.ID;
                                                    corUnit2.roomNum = branch.RoomNum;
                                                    if (branch.SystemNum != null)
                                                    {
                                                        corUnit2.SystemNum = branch.SystemNum;
                                                    }
                                                    corUnit2.conUnitGUID = conPoint.ConnectPointID;
                                                    point.tailUnit = corUnit2;
                                                    point.isMatch = true;
                                                    point.isSelected = false;

                                                    if (!tfFirstBranch)
                                                    {
                                                        if (branch.PipingLength == 0)//如果为预设值则赋值，避免重绘就会导致主配管长度被改
                                                        {
                                                            branch.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                        }
                                                        if (branch.ElbowPipe == 0)
                                                        {
                                                            branch.ElbowPipe = 0;
                                                        }
                                                    }
                                                    // The view row's branch length and bend count are
                                                    // filled only when they are still zero.
                                                    if (viewIDUS.BranchLength == 0)
                                                    {
                                                        viewIDUS.BranchLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                    }
                                                    if (viewIDUS.CurveNum == 0)
                                                    {
                                                        viewIDUS.CurveNum = 0;
                                                    }

                                                    lineObj.DownStream--;
                                                    nextLineObj.UpStream--;

                                                    AddUndoCP(conPoint, point);
                                                }
                                                break;//分歧管只连测一个室内机
                                            }
                                        }
                                    }
                                }
                                else if (nextLineObj.LineObjectType == LineObjectType.ModeConvert)
                                {
                                    // A mode converter target is linked through its first entrance
                                    // port and then continued with ConnModeConvert.
                                    ModeConvertUnit modeConvert = floor.ModeConvertUnitList.Find(p => p.UnitId == nextLineObj.objGUID);
                                    if (modeConvert != null)
                                    {
                                        foreach (ConnectPoint point in modeConvert.connectPointList)
                                        {
                                            if (point.Position == "entrance")
                                            {
                                                bool tf2 = false;
                                                if (point.tailUnit == null || (point.tailUnit != null && point.tailUnit.tailPoint.IsEmpty))
                                                {
                                                    tf2 = true;
                                                }

                                                if (tf2)
                                                {
                                                    CorrespondUnit corUnit = new CorrespondUnit();
                                                    corUnit.Num = modeConvert.Num;
                                                    corUnit.subSerial = modeConvert.Sort;
                                                    corUnit.floorNum = floor.Num;
                                                    corUnit.Generation = modeConvert.Generation;
                                                    corUnit.Level = modeConvert.Level;
                                                    corUnit.subSeriesID = modeConvert.ID;
                                                    corUnit.roomNum = modeConvert.RoomNum;
                                                    corUnit.Position = point.Position;
                                                    corUnit.conUnitName = point.conUnitName;
                                                    corUnit.conUnitTowards = point.conUnitTowards;
                                                    corUnit.tailPoint = point.headPoint;
                                                    if (modeConvert.SystemNum != null)
                                                    {
                                                        corUnit.SystemNum = modeConvert.SystemNum;
                                                    }
                                                    corUnit.conUnitGUID = point.ConnectPointID;

                                                    conPoint.isMatch = true;
                                                    conPoint.isSelected = false;
                                                    conPoint.roomNum = corUnit.roomNum;
                                                    conPoint.tailUnit = corUnit;

                                                    CorrespondUnit corUnit2 = new CorrespondUnit();
                                                    corUnit2.subSerial = branch.Sort;
                                                    corUnit2.floorNum = floor.Num;
                                                    corUnit2.isDrawConLine = false;
                                                    corUnit2.Position = conPoint.Position;
                                                    corUnit2.conUnitName = conPoint.conUnitName;
                                                    corUnit2.conUnitTowards = conPoint.conUnitTowards;
                                                    corUnit2.tailPoint = conPoint.headPoint;
                                                    corUnit2.Generation = branch.Generation;
                                                    corUnit2.Level = branch.Level;
                                                    corUnit2.subSeriesID = branch.ID;
                                                    corUnit2.roomNum = branch.RoomNum;
                                                    if (branch.SystemNum != null)
                                                    {
                                                        corUnit2.SystemNum = branch.SystemNum;
                                                    }
                                                    corUnit2.conUnitGUID = conPoint.ConnectPointID;
                                                    point.tailUnit = corUnit2;
                                                    point.isMatch = true;
                                                    point.isSelected = false;

                                                    if (!tfFirstBranch)
                                                    {
                                                        if (branch.PipingLength == 0)//如果为预设值则赋值，避免重绘就会导致主配管长度被改
                                                        {
                                                            branch.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                        }
                                                        if (branch.ElbowPipe == 0)
                                                        {
                                                            branch.ElbowPipe = 0;
                                                        }
                                                    }
                                                    if (modeConvert.PipingLength == 0)
                                                    {
                                                        modeConvert.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                    }
                                                    if (modeConvert.ElbowPipe == 0)
                                                    {
                                                        modeConvert.ElbowPipe = 0;
                                                    }

                                                    lineObj.DownStream--;
                                                    nextLineObj.UpStream--;

                                                    AddUndoCP(conPoint, point);
                                                }
                                                break;
                                            }
                                        }
                                        // Continues from the converter after linking, so its own
                                        // outlets can go on to reach branches or indoor units to
                                        // its right.
                                        ConnModeConvert(floor, lineObjs, nextLineObj);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 快速连接分歧管T
        /// </summary>
        private static void ConnBranchT(Floor floor, List<LineObject> lineObjs, LineObject lineObj, bool tfFirstBranch = false)
        {
            // Same pattern as ConnBranch, but a T-branch only looks for indoor units. The Find
            // filter admits LineObjectType.Idac alone, so the type check below always holds and no
            // recursion follows.
            if (lineObj.DownStream > 0)
            {
                // Looked up in BranchTUnitList. A T-branch entry missing from that list does
                // nothing.
                BranchUnit branch = floor.BranchTUnitList.Find(p => p.UnitId == lineObj.objGUID);
                if (branch != null)
                {
                    foreach (ConnectPoint conPoint in branch.connectPointList)
                    {
                        if (conPoint.Position == "entrance")
                        {
                            continue;
                        }
                        bool tf = false;
                        if (conPoint.tailUnit == null || (conPoint.tailUnit != null && conPoint.tailUnit.tailPoint.IsEmpty))
                        {
                            tf = true;
                        }

                        if (tf)
                        {
                            // Example: a T-branch at SortId 4 with one free outlet skips a branch
                            // at SortId 5 and takes the indoor unit at SortId 6, provided that
                            // unit's entrance is still free.
                            LineObject nextLineObj = lineObjs.Find(p => p.objGUID != lineObj.objGUID && p.SortId > lineObj.SortId && p.LineObjectType == LineObjectType.Idac && p.UpStream > 0);
                            if (nextLineObj != null)
                            {
                                if (nextLineObj.LineObjectType == LineObjectType.Idac)
                                {
                                    IDACUnit idac = null;
                                    View_IDUS viewIDUS = null;
                                    foreach (RoomUnit room in floor.AllRoomUnit)
                                    {
                                        foreach (IDACUnit idacTemp in room.IDACUnitList)
                                        {
                                            if (idacTemp.UnitId == nextLineObj.objGUID)
                                            {
                                                idac = idacTemp;
                                                viewIDUS = room.ListViewIDUS.Find(p => p.IN_Unit.UnitId == idac.UnitId);
                                                break;
                                            }
                                        }
                                        if (idac != null)
                                        {
                                            break;
                                        }
                                    }
                                    // The indoor unit is linked only when both it and its room's
                                    // view row are found, as in ConnBranch.
                                    if (idac != null && viewIDUS != null)
                                    {
                                        foreach (ConnectPoint point in idac.connectPointList)
                                        {
                                            if (point.Position == "entrance")
                                            {
                                                bool tf2 = false;
                                                if (point.tailUnit == null || (point.tailUnit != null && point.tailUnit.tailPoint.IsEmpty))
                                                {
                                                    tf2 = true;
                                                }

                                                if (tf2)
                                                {
                                                    CorrespondUnit corUnit = new CorrespondUnit();
                                                    corUnit.Num = idac.Num;
                                                    corUnit.subSerial = idac.SubSerial;
                                                    corUnit.floorNum = floor.Num;
                                                    corUnit.Generation = idac.Generation;
                                                    corUnit.Level = idac.Level;
                                                    corUnit.subSeriesID = idac.ID;
                                                    corUnit.Position = point.Position;
                                                    corUnit.conUnitName = point.conUnitName;
                                                    corUnit.conUnitTowards = point.conUnitTowards;
                                                    corUnit.tailPoint = point.headPoint;
                                                    if (idac.SystemNum != null)
                                                    {
                                                        corUnit.SystemNum = idac.SystemNum;
                                                    }
                                                    corUnit.conUnitGUID = point.ConnectPointID;

                                                    conPoint.isMatch = true;
                                                    conPoint.isSelected = false;
                                                    conPoint.roomNum = corUnit.roomNum;
                                                    conPoint.tailUnit = corUnit;

                                                    CorrespondUnit corUnit2 = new CorrespondUnit();
                                                    corUnit2.subSerial = branch.Sort;
                                                    corUnit2.floorNum = floor.Num;
                                                    corUnit2.isDrawConLine = false;
                                                    corUnit2.Position = conPoint.Position;
                                                    corUnit2.conUnitName = conPoint.conUnitName;
                                                    corUnit2.conUnitTowards = conPoint.conUnitTowards;
                                                    corUnit2.tailPoint = conPoint.headPoint;
                                                    corUnit2.Generation = branch.Generation;
                                                    corUnit2.Level = branch.Level;
                                                    corUnit2.subSeriesID = branch.ID;
                                                    corUnit2.roomNum = branch.RoomNum;
                                                    if (branch.SystemNum != null)
                                                    {
                                                        corUnit2.SystemNum = branch.SystemNum;
                                                    }
                                                    corUnit2.conUnitGUID = conPoint.ConnectPointID;
                                                    point.tailUnit = corUnit2;
                                                    point.isMatch = true;
                                                    point.isSelected = false;

                                                    if (!tfFirstBranch)
                                                    {
                                                        if (branch.PipingLength == 0)//如果为预设值则赋值，避免重绘就会导致主配管长度被改
                                                        {
                                                            branch.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                        }
                                                        if (branch.ElbowPipe == 0)
                                                        {
                                                            branch.ElbowPipe = 0;
                                                        }
                                                    }
                                                    if (viewIDUS.BranchLength == 0)
                                                    {
                                                        viewIDUS.BranchLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                    }
                                                    if (viewIDUS.CurveNum == 0)
                                                    {
                                                        viewIDUS.CurveNum = 0;
                                                    }

                                                    lineObj.DownStream--;
                                                    nextLineObj.UpStream--;

                                                    AddUndoCP(conPoint, point);
                                                }
                                                break;//分歧管只连测一个室内机
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 快速连接主机
        /// </summary>
        private static void ConnModeConvert(Floor floor, List<LineObject> lineObjs, LineObject lineObj)
        {
            // Connects each free outlet of a mode converter to a later branch or indoor unit. The
            // converter's own PipingLength and ElbowPipe are filled whenever they are zero, since
            // no first-entry flag applies here.
            if (lineObj.DownStream > 0)
            {
                ModeConvertUnit model = floor.ModeConvertUnitList.Find(p => p.UnitId == lineObj.objGUID);
                if (model != null)
                {
                    foreach (ConnectPoint conPoint in model.connectPointList)
                    {
                        if (conPoint.Position == "entrance")
                        {
                            continue;
                        }
                        bool tf = false;
                        // Same free-port test as elsewhere, written as nested ifs.
                        if (conPoint.tailUnit == null)
                        {
                            tf = true;
                        }
                        else
                        {
                            if (conPoint.tailUnit.tailPoint.IsEmpty)
                            {
                                tf = true;
                            }
                        }

                        if (tf)
                        {
                            // Besides a higher SortId and a free entrance, the target must lie
                            // strictly to the right (greater Location.X) and must not be another
                            // mode converter or a T-branch. Example: for a converter at (60, 36),
                            // a branch at (120, 54) qualifies, but an indoor unit at (60, 90) does
                            // not.
                            LineObject nextLineObj = lineObjs.Find(p => (p.objGUID != lineObj.objGUID && p.SortId > lineObj.SortId && p.Location.X > lineObj.Location.X && p.UpStream > 0 && p.LineObjectType != LineObjectType.ModeConvert && p.LineObjectType != LineObjectType.BranchT));//分序号不同、位置在左下角上侧、可指向、不是切换器(就近原则,因索引原因放上边)
                            if (nextLineObj != null)
                            {
                                if (nextLineObj.LineObjectType == LineObjectType.Branch)
                                {
                                    BranchUnit branch = floor.BranchUnitList.Find(p => p.UnitId == nextLineObj.objGUID);
                                    if (branch != null)
                                    {
                                        foreach (ConnectPoint branchCP in branch.connectPointList)
                                        {
                                            ConnectPoint branchCPTemp = branchCP;
                                            if (branchCPTemp.Position == "entrance")
                                            {
                                                bool tf2 = false;
                                                if (branchCPTemp.tailUnit == null)
                                                {
                                                    tf2 = true;
                                                }
                                                else
                                                {
                                                    if (branchCPTemp.tailUnit.tailPoint.IsEmpty)
                                                    {
                                                        tf2 = true;
                                                    }
                                                }

                                                if (tf2)
                                                {
                                                    CorrespondUnit corUnit = new CorrespondUnit();
                                                    corUnit.Num = branch.Num;
                                                    corUnit.subSerial = branch.Sort;
                                                    corUnit.floorNum = floor.Num;
                                                    corUnit.Generation = branch.Generation;
                                                    corUnit.Level = branch.Level;
                                                    corUnit.subSeriesID = branch.ID;
                                                    corUnit.roomNum = branch.RoomNum;
                                                    corUnit.Position = branchCPTemp.Position;
                                                    corUnit.conUnitName = branchCPTemp.conUnitName;
                                                    corUnit.conUnitTowards = branchCPTemp.conUnitTowards;
                                                    corUnit.tailPoint = branchCPTemp.headPoint;
                                                    if (branch.SystemNum != null)
                                                    {
                                                        corUnit.SystemNum = branch.SystemNum;
                                                    }
                                                    corUnit.conUnitGUID = branchCPTemp.ConnectPointID;

                                                    conPoint.isMatch = true;
                                                    conPoint.isSelected = false;
                                                    conPoint.roomNum = corUnit.roomNum;
                                                    conPoint.tailUnit = corUnit;

                                                    CorrespondUnit corUnit2 = new CorrespondUnit();
                                                    corUnit2.subSerial = model.Sort;
                                                    corUnit2.floorNum = floor.Num;
                                                    corUnit2.isDrawConLine = false;
                                                    corUnit2.Position = conPoint.Position;
                                                    corUnit2.conUnitName = conPoint.conUnitName;
                                                    corUnit2.conUnitTowards = conPoint.conUnitTowards;
                                                    corUnit2.tailPoint = conPoint.headPoint;
                                                    corUnit2.Generation = model.Generation;
                                                    corUnit2.Level = model.Level;
                                                    corUnit2.subSeriesID = model.ID;
                                                    corUnit2.roomNum = model.RoomNum;
                                                    if (model.SystemNum != null)
                                                    {
                                                        corUnit2.SystemNum = model.SystemNum;
                                                    }
                                                    corUnit2.conUnitGUID = conPoint.ConnectPointID;
                                                    branchCPTemp.tailUnit = corUnit2;
                                                    branchCPTemp.isMatch = true;
                                                    branchCPTemp.isSelected = false;

                                                    // Both the converter and the target branch have
                                                    // their length and elbow values filled only where
                                                    // they are still zero.
                                                    if (model.PipingLength == 0)
                                                    {
                                                        model.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                    }
                                                    if (model.ElbowPipe == 0)
                                                    {
                                                        model.ElbowPipe = 0;
                                                    }
                                                    if (branch.PipingLength == 0)
                                                    {
                                                        branch.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                    }
                                                    if (branch.ElbowPipe == 0)
                                                    {
                                                        branch.ElbowPipe = 0;
                                                    }

                                                    lineObj.DownStream--;
                                                    nextLineObj.UpStream--;

                                                    AddUndoCP(conPoint, branchCPTemp);
                                                }
                                                break;
                                            }
                                        }
                                        // Continues from the branch through ConnBranch, called
                                        // without the first-entry flag.
                                        ConnBranch(floor, lineObjs, nextLineObj);
                                    }
                                }
                                else if (nextLineObj.LineObjectType == LineObjectType.Idac)
                                {
                                    IDACUnit idac = null;
                                    View_IDUS viewIDUS = null;
                                    foreach (RoomUnit room in floor.AllRoomUnit)
                                    {
                                        foreach (IDACUnit idacTemp in room.IDACUnitList)
                                        {
                                            if (idacTemp.UnitId == nextLineObj.objGUID)
                                            {
                                                idac = idacTemp;
                                                viewIDUS = room.ListViewIDUS.Find(p => p.IN_Unit.UnitId == idac.UnitId);
                                                break;
                                            }
                                        }
                                        if (idac != null)
                                        {
                                            break;
                                        }
                                    }
                                    if (idac != null && viewIDUS != null)//分歧管只连测一个室内机
                                    {
                                        foreach (ConnectPoint point in idac.connectPointList)
                                        {
                                            if (point.Position == "entrance")
                                            {
                                                bool tf2 = false;
                                                if (point.tailUnit == null)
                                                {
                                                    tf2 = true;
                                                }
                                                else
                                                {
                                                    if (point.tailUnit.tailPoint.IsEmpty)
                                                    {
                                                        tf2 = true;
                                                    }
                                                }

                                                if (tf2)
                                                {
                                                    CorrespondUnit corUnit = new CorrespondUnit();
                                                    corUnit.Num = idac.Num;
                                                    corUnit.subSerial = idac.SubSerial;
                                                    corUnit.floorNum = floor.Num;
                                                    corUnit.Generation = idac.Generation;
                                                    corUnit.Level = idac.Level;
                                                    corUnit.subSeriesID = idac.ID;
                                                    corUnit.Position = point.Position;
                                                    corUnit.conUnitName = point.conUnitName;
                                                    corUnit.conUnitTowards = point.conUnitTowards;
                                                    corUnit.tailPoint = point.headPoint;
                                                    if (idac.SystemNum != null)
                                                    {
                                                        corUnit.SystemNum = idac.SystemNum;
                                                    }
                                                    corUnit.conUnitGUID = point.ConnectPointID;

                                                    conPoint.isMatch = true;
                                                    conPoint.isSelected = false;
                                                    conPoint.roomNum = corUnit.roomNum;
                                                    conPoint.tailUnit = corUnit;

                                                    CorrespondUnit corUnit2 = new CorrespondUnit();
                                                    corUnit2.subSerial = model.Sort;
                                                    corUnit2.floorNum = floor.Num;
                                                    corUnit2.isDrawConLine = false;
                                                    corUnit2.Position = conPoint.Position;
                                                    corUnit2.conUnitName = conPoint.conUnitName;
                                                    corUnit2.conUnitTowards = conPoint.conUnitTowards;
                                                    corUnit2.tailPoint = conPoint.headPoint;
                                                    corUnit2.Generation = model.Generation;
                                                    corUnit2.Level = model.Level;
                                                    corUnit2.subSeriesID = model.ID;
                                                    corUnit2.roomNum = model.RoomNum;
                                                    if (model.SystemNum != null)
                                                    {
                                                        corUnit2.SystemNum = model.SystemNum;
                                                    }
                                                    corUnit2.conUnitGUID = conPoint.ConnectPointID;
                                                    point.tailUnit = corUnit2;
                                                    point.isMatch = true;
                                                    point.isSelected = false;

                                                    // The converter's values and the indoor unit's view
                                                    // values are each filled only where they are still
                                                    // zero.
                                                    if (model.PipingLength == 0)
                                                    {
                                                        model.PipingLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                    }
                                                    if (model.ElbowPipe == 0)
                                                    {
                                                        model.ElbowPipe = 0;
                                                    }
                                                    if (viewIDUS.BranchLength == 0)
                                                    {
                                                        viewIDUS.BranchLength = 0d.ToOutputUnitDialog(UnitCode.LengthUnit);
                                                    }
                                                    if (viewIDUS.CurveNum == 0)
                                                    {
                                                        viewIDUS.CurveNum = 0;
                                                    }

                                                    lineObj.DownStream--;
                                                    nextLineObj.UpStream--;

                                                    AddUndoCP(conPoint, point);
                                                }
                                                break;//分歧管只连测一个室内机
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取对象列表
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        private static List<LineObject> GetLineObjects(Floor floor)
        {
            // Builds one LineObject per branch, T-branch, mode converter and indoor unit that has
            // at least one free port. Free entrances are counted as UpStream and other free ports
            // as DownStream.
            List<LineObject> lst = new List<LineObject>();
            LineObject model;
            foreach (BranchUnit branch in floor.BranchUnitList)
            {
                model = new LineObject();
                model.LineObjectType = LineObjectType.Branch;
                model.objGUID = branch.UnitId;
                model.Location = branch.Origin;
                model.UpStream = 0;
                model.DownStream = 0;

                foreach (ConnectPoint conPoint in branch.connectPointList)
                {
                    ConnectPoint connectPoint = conPoint;
                    // Example: a branch with a free entrance and one of its two outlets taken gets
                    // UpStream 1 and DownStream 1.
                    if (connectPoint.Position == "entrance")
                    {
                        if (connectPoint.tailUnit == null)
                        {
                            model.UpStream++;
                        }
                        else
                        {
                            if (connectPoint.tailUnit.tailPoint.IsEmpty)
                            {
                                model.UpStream++;
                            }
                        }
                    }
                    else
                    {
                        if (connectPoint.tailUnit == null)
                        {
                            model.DownStream++;
                        }
                        else
                        {
                            if (connectPoint.tailUnit.tailPoint.IsEmpty)
                            {
                                model.DownStream++;
                            }
                        }
                    }
                }

                // Units with every port taken are left out, so they can never be chosen as targets
                // or walked from.
                if (model.UpStream > 0 || model.DownStream > 0)
                {
                    lst.Add(model);
                }
            }

            // T-branches are counted exactly like branches but tagged BranchT, so QuickLinkLine
            // sends them to ConnBranchT.
            foreach (BranchUnit branch in floor.BranchTUnitList)
            {
                model = new LineObject();
                model.LineObjectType = LineObjectType.BranchT;
                model.objGUID = branch.UnitId;
                model.Location = branch.Origin;
                model.UpStream = 0;
                model.DownStream = 0;

                foreach (ConnectPoint conPoint in branch.connectPointList)
                {
                    ConnectPoint connectPoint = conPoint;
                    if (connectPoint.Position == "entrance")
                    {
                        if (connectPoint.tailUnit == null)
                        {
                            model.UpStream++;
                        }
                        else
                        {
                            if (connectPoint.tailUnit.tailPoint.IsEmpty)
                            {
                                model.UpStream++;
                            }
                        }
                    }
                    else
                    {
                        if (connectPoint.tailUnit == null)
                        {
                            model.DownStream++;
                        }
                        else
                        {
                            if (connectPoint.tailUnit.tailPoint.IsEmpty)
                            {
                                model.DownStream++;
                            }
                        }
                    }
                }

                if (model.UpStream > 0 || model.DownStream > 0)
                {
                    lst.Add(model);
                }
            }

            // Mode converters are counted the same way. Their free entrances let a branch outlet
            // reach them, while ConnModeConvert walks only their outlets.
            foreach (ModeConvertUnit modeConvert in floor.ModeConvertUnitList)
            {
                model = new LineObject();
                model.LineObjectType = LineObjectType.ModeConvert;
                model.objGUID = modeConvert.UnitId;
                model.Location = modeConvert.Origin;
                model.UpStream = 0;
                model.DownStream = 0;

                foreach (ConnectPoint conPoint in modeConvert.connectPointList)
                {
                    ConnectPoint connectPoint = conPoint;
                    if (connectPoint.Position == "entrance")
                    {
                        if (connectPoint.tailUnit == null)
                        {
                            model.UpStream++;
                        }
                        else
                        {
                            if (connectPoint.tailUnit.tailPoint.IsEmpty)
                            {
                                model.UpStream++;
                            }
                        }
                    }
                    else
                    {
                        if (connectPoint.tailUnit == null)
                        {
                            model.DownStream++;
                        }
                        else
                        {
                            if (connectPoint.tailUnit.tailPoint.IsEmpty)
                            {
                                model.DownStream++;
                            }
                        }
                    }
                }

                if (model.UpStream > 0 || model.DownStream > 0)
                {
                    lst.Add(model);
                }
            }

            // Indoor units are gathered room by room. The entry keeps only the unit's id, so the
            // connection helpers search the rooms again to find the unit.
            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                foreach (IDACUnit idac in room.IDACUnitList)
                {
                    model = new LineObject();
                    model.LineObjectType = LineObjectType.Idac;
                    model.objGUID = idac.UnitId;
                    model.Location = idac.Origin;
                    model.UpStream = 0;
                    model.DownStream = 0;

                    foreach (ConnectPoint conPoint in idac.connectPointList)
                    {
                        ConnectPoint connectPoint = conPoint;
                        if (connectPoint.Position == "entrance")
                        {
                            if (connectPoint.tailUnit == null)
                            {
                                model.UpStream++;
                            }
                            else
                            {
                                if (connectPoint.tailUnit.tailPoint.IsEmpty)
                                {
                                    model.UpStream++;
                                }
                            }
                        }
                        else
                        {
                            if (connectPoint.tailUnit == null)
                            {
                                model.DownStream++;
                            }
                            else
                            {
                                if (connectPoint.tailUnit.tailPoint.IsEmpty)
                                {
                                    model.DownStream++;
                                }
                            }
                        }
                    }

                    if (model.UpStream > 0 || model.DownStream > 0)
                    {
                        lst.Add(model);
                    }
                }
            }

            // Entries are ordered by Y, then X, and SortId is the 1-based position. Example:
            // entries at (120, 36), (180, 36) and (60, 54) get SortId 1, 2 and 3. Entries at the
            // same point keep their gathering order, because LINQ OrderBy is stable.
            lst = lst.OrderBy(o => o.Location.Y).ThenBy(o => o.Location.X).ToList();
            for (int i = 0; i < lst.Count; i++)
            {
                lst[i].SortId = i + 1;
            }
            return lst;
        }

        /// <summary>
        /// 添加撤销对象
        /// </summary>
        private static void AddUndoCP(ConnectPoint pointHeadUndo, ConnectPoint pointTailUndo)
        {
            // The head is the outlet being connected and the tail is the target port. mlstUndoCP
            // must already hold a list before QuickLinkLine makes any link, because entries are
            // added to it directly.
            UndoConnectPoint undoConnectPoint = new UndoConnectPoint(pointHeadUndo, pointTailUndo);
            mlstUndoCP.Add(undoConnectPoint);
        }

        /// <summary>
        /// 移动对象类
        /// </summary>
        protected class LineObject
        {
            /// <summary>
            /// 类型
            /// </summary>
            public LineObjectType LineObjectType { get; set; }

            /// <summary>
            /// 对象guid
            /// </summary>
            public Guid objGUID { get; set; }

            /// <summary>
            /// 坐标
            /// </summary>
            public Point Location { get; set; }

            /// <summary>
            /// 入口的连接口数量
            /// </summary>
            public int UpStream { get; set; }

            /// <summary>
            /// 出口的连接口数量
            /// </summary>
            public int DownStream { get; set; }

            /// <summary>
            /// 获取或设置排序编号
            /// </summary>
            public int SortId { get; set; }
        }

        /// <summary>
        /// 移动目标类型
        /// </summary>
        public enum LineObjectType
        {
            /// <summary>
            /// 分歧管
            /// </summary>
            Branch,

            /// <summary>
            /// 分歧管T
            /// </summary>
            BranchT,

            /// <summary>
            /// 室内机
            /// </summary>
            Idac,

            /// <summary>
            /// 主机
            /// </summary>
            ModeConvert,
        }
    }
}
