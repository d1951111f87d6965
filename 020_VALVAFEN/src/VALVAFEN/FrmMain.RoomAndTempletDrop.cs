/*
 * Handles two kinds of drop on the main form: one adds a new room shape to the current floor, the
 * other swaps the current floor for one loaded from a template file. Both first make sure a
 * project and a floor exist, calling the new-project and new-floor handlers when needed. The room
 * drop numbers each room from the floor's running counter and then draws, initialises and stores
 * it. The template drop keeps the old floor's name, number and list position and starts a fresh
 * undo history for it. The file also holds static toolbar images and the ToolData record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;

using VALVAFEN.UndoSupport;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using VALVAFEN.Comm;
using ReserveInfo;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.Common;

namespace VALVAFEN
{
    public partial class FrmMain : System.Windows.Forms.Form, IUndoHandler
    {
        #region 拖入房间
        private void DragDropRoom(System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // With no project, the new-project handler is run. If it still leaves none, the
                // drop is dropped. A project created here must also be a draw project, but an
                // already open project is not checked.
                if (currProject == null)
                {
                    kcmProjectNew_Click(null, null);
                    if (currProject == null)
                    {
                        return;
                    }
                    else
                    {
                        if (!currProject.IsDrawProject) return;
                    }
                }
                // The new-floor handler may still leave no floor; the room is only added under the
                // null check further down.
                if (currChooseFloor == null)
                {
                    kcmFloorNew_Click(null, null);
                }

                RoomUnit tempRoomUnit = new RoomUnit();
                // Drop coordinates are shifted by the form and panel offsets, then divided by the
                // drawing scale to get the room origin on the plan in model units.
                int X = VALVAFEN.Common.Utiltity.ConvertInt((e.X - Location.X - this.panel1.Location.X) / ModelView.View_Common.CurProjectInfo.Scaling);
                // The same offset-and-scale step is used for Y. For example, e.Y 500, form Y 100,
                // panel Y 50 and scaling 2 give (500-100-50)/2 = 175.
                int Y = VALVAFEN.Common.Utiltity.ConvertInt((e.Y - Location.Y - this.panel1.Location.Y) / ModelView.View_Common.CurProjectInfo.Scaling);
                Point designatePoint = new Point(X, Y);
                tempRoomUnit.Origin = new Point(X, Y);
                // The dragged payload is a ListViewItem. Its Text picks the shape here and is also
                // passed on to NewDrawRoom.
                System.Windows.Forms.ListViewItem sb = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));


                // The rectangle and L shapes need an exact text match. The four L variants differ
                // only in which sides get 150 and which get 100. Any text containing the triangle
                // name matches the triangle branch. Unmatched text leaves the RoomUnit defaults.
                if (sb.Text == "矩形房间")
                {
                    tempRoomUnit.RoomType = RoomTypeEnum.Rectangle;
                    tempRoomUnit.lengthA = 150;
                    tempRoomUnit.lengthB = 150;
                }
                else if (sb.Text == "L形房间1")
                {
                    tempRoomUnit.RoomType = RoomTypeEnum.LForm;
                    tempRoomUnit.lengthA = 150;
                    tempRoomUnit.lengthB = 100;
                    tempRoomUnit.lengthC = 150;
                    tempRoomUnit.lengthD = 100;
                }
                else if (sb.Text == "L形房间2")
                {
                    tempRoomUnit.RoomType = RoomTypeEnum.LForm;
                    tempRoomUnit.lengthA = 150;
                    tempRoomUnit.lengthB = 100;
                    tempRoomUnit.lengthC = 100;
                    tempRoomUnit.lengthD = 150;
                }
                else if (sb.Text == "L形房间3")
                {
                    tempRoomUnit.RoomType = RoomTypeEnum.LForm;
                    tempRoomUnit.lengthA = 100;
                    tempRoomUnit.lengthB = 150;
                    tempRoomUnit.lengthC = 100;
                    tempRoomUnit.lengthD = 150;
                }
                else if (sb.Text == "L形房间4")
                {
                    tempRoomUnit.RoomType = RoomTypeEnum.LForm;
                    tempRoomUnit.lengthA = 100;
                    tempRoomUnit.lengthB = 150;
                    tempRoomUnit.lengthC = 150;
                    tempRoomUnit.lengthD = 100;
                }
                else if (sb.Text.Contains("三角形房间"))
                {
                    tempRoomUnit.RoomType = RoomTypeEnum.Triangle;
                    tempRoomUnit.lengthA = 100;
                    tempRoomUnit.lengthB = 150;
                } 
                else
                {

                }



                if (currChooseFloor != null)
                {
                    tempRoomUnit.floorNum = currChooseFloor.Num;

                    // The counter is raised before it is read, so a floor at RoomNum 2 gives the
                    // new room Num 3 and a UnitFlag such as "F1_Room_3" for a floor named F1.
                    currChooseFloor.RoomNum += 1;
                    tempRoomUnit.Num = currChooseFloor.RoomNum;
                    tempRoomUnit.UnitFlag = currChooseFloor.FloorName + "_Room_" + tempRoomUnit.Num;
                    // the room starts from the system's indoor conditions, as the project settings hand them on
                    tempRoomUnit.TakeIndoorConditions(currChooseFloor);
                    // Drawing, Init and view setup run before the room is added to the floor's
                    // list, so an exception in any of them leaves the list unchanged.
                    DrawRoomUnit.NewDrawRoom(tempRoomUnit, sb.Text);
                    tempRoomUnit.Init();
                    ModelView.View_Common.InitUnitRoom(tempRoomUnit);
                    currChooseFloor.AllRoomUnit.Add(tempRoomUnit);
                }
            }
            catch(Exception ex)
            {
                // Any exception shows two message boxes and writes the exception text to the log.
                MessageBox.Show(Comm.Localization.GetShonMsg("3003"), Comm.Localization.GetShonMsg("2000"));

                MessageBox.Show("拖入房间有问题.");
                Common.Logger.Write("FrmMain类中拖入房间有问题,DragDropRoom()."+ex.ToString());
            }
        }
        #endregion



        #region 拖放样板间
        private void DragDropTemplet(System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                if (currProject == null)
                {
                    kcmProjectNew_Click(null, null);
                    if (currProject == null)
                    {
                        return;
                    }
                    else
                    {
                        if (!currProject.IsDrawProject) return;
                    }
                }
                if (currChooseFloor == null)
                {
                    kcmFloorNew_Click(null, null);
                }

                // If the floor already has rooms, the user must confirm the overwrite; choosing No
                // returns with nothing changed. On Yes, matching is switched off and connection
                // correspondences are released before the swap.
                if (currChooseFloor.AllRoomUnit.Count >= 1)
                {
                    DialogResult re = MessageBox.Show("是否覆盖当前系统信息?【是】:覆盖,【否】:取消.", "提示", MessageBoxButtons.YesNo);
                    if (re == DialogResult.No) return;//取消

                    isMatching = false;
                    DrawConnectLines.ReleaseCorrespUnit();
                }
                ListViewItem sb = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
                // The template path is the item text plus ".ghst". A null result ends the drop
                // without any message.
                Floor tempFloor = FileMag.OpenTemplet(sb.Text + ".ghst");
                if (tempFloor == null)
                {
                    return;
                }
                // The loaded floor takes over the current floor's identity, and each of its rooms,
                // plus the units reset below, is renumbered to match.
                tempFloor.FloorName = currChooseFloor.FloorName;
                tempFloor.Num = currChooseFloor.Num;
                foreach (RoomUnit item in tempFloor.AllRoomUnit)
                {
                    item.floorNum = tempFloor.Num;
                }

                DrawConnectLines.ResetFloorNumForUnits(tempFloor);

                // The new floor is put back at the old floor's index, so floor order in the
                // project stays the same.
                int index = currProject.AllFloor.IndexOf(currChooseFloor);
                currProject.AllFloor.Remove(currChooseFloor);
                currProject.AllFloor.Insert(index, tempFloor);
                currChooseFloor = tempFloor;

                // A new undo manager is stored under the floor number. This replaces any earlier
                // history for that floor before the tree is rebuilt.
                m_undoManager = new UndoManager();
                dicUndoMan[tempFloor.Num] = m_undoManager;
                ProjectTree();
            }
            catch(Exception ex)
            {
                MessageBox.Show(Comm.Localization.GetShonMsg("4007"), Comm.Localization.GetShonMsg("2000"));

                MessageBox.Show("拖拽样板间出错误.","提示");
                Common.Logger.Write("FrmMain类中拖拽样板间时出现错误,DragDropTemplet()." + ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// These static images are shared by all form instances and stay null until assigned. Each
        /// name comes as a plain and an f-suffixed pair.
        /// </summary>
        private static Image mImage_undo = null;
        private static Image mImage_undof = null;
        private static Image mImage_redo = null;
        private static Image mImage_redof = null;
        private static Image mImage_delete = null;
        private static Image mImage_deletef = null;
        private static Image mImage_Down = null;
        private static Image mImage_Downf = null;
        private static Image mImage_checkok = null;
        private static Image mImage_checkokf = null;
        private static Image mImage_checkno = null;
        private static Image mImage_checknof = null;

        /// <summary>
        /// ToolData describes one toolbar entry. ID -1 and an empty Type are its unset defaults,
        /// and displayOrder holds its sort position.
        /// </summary>
        public class ToolData
        {   //工具栏信息
            public String name = null;
            public string image = null;
            public int ID = -1;
            public string Type = string.Empty;
            public int displayOrder = 0;
            public string Serial = "";
        }
    }
}
