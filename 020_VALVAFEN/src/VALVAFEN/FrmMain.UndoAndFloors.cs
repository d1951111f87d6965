/*
 * Loads toolbar pictures, keeps the undo and redo controls and the two scroll bars in step with
 * the current floor, and applies undo and redo commands to that floor. It also creates, edits,
 * copies and deletes floors ("systems"). Each floor has its own undo manager in dicUndoMan, keyed
 * by floor number, and m_undoManager always points at the current floor's entry. SelectFloor is
 * the shared path after a floor changes: it sets the current floor, finds or creates its undo
 * manager, refreshes the tree, scroll bars and toolbar, and flags a repaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using GarsaLin.Common;

namespace VALVAFEN
{
    public partial class FrmMain : Form, IUndoHandler
    {
        #region 工具栏图片
        /// <summary>
        /// Toolbar pictures for the enabled and the disabled ("f") state, read from the skin folder
        /// once and kept in the mImage_* fields.
        /// </summary>
        public static Image Image_undo { get { return LoadSkinImage(ref mImage_undo, "undo.png"); } }
        public static Image Image_undof { get { return LoadSkinImage(ref mImage_undof, "undof.png"); } }
        public static Image Image_redo { get { return LoadSkinImage(ref mImage_redo, "redo.png"); } }
        public static Image Image_redof { get { return LoadSkinImage(ref mImage_redof, "redof.png"); } }
        public static Image Image_delete { get { return LoadSkinImage(ref mImage_delete, "delete.png"); } }
        public static Image Image_deletef { get { return LoadSkinImage(ref mImage_deletef, "deletef.png"); } }
        public static Image Image_Down { get { return LoadSkinImage(ref mImage_Down, "Down.png"); } }
        public static Image Image_Downf { get { return LoadSkinImage(ref mImage_Downf, "Downf.png"); } }
        public static Image Image_checkok { get { return LoadSkinImage(ref mImage_checkok, "checkok.png"); } }
        public static Image Image_checkokf { get { return LoadSkinImage(ref mImage_checkokf, "checkokf.png"); } }
        public static Image Image_checkno { get { return LoadSkinImage(ref mImage_checkno, "checkno.png"); } }
        public static Image Image_checknof { get { return LoadSkinImage(ref mImage_checknof, "checknof.png"); } }

        /// <summary>
        /// The ref parameter lets every property cache into its own static field. The first call
        /// reads the file and later calls return the same Image. If Image.FromFile throws, the
        /// field stays null, so the next call tries the file again.
        /// </summary>
        private static Image LoadSkinImage(ref Image image, string fileName)
        {
            if (image == null)
            {
                // Path.Combine: libgdiplus opens the path as given, without Mono's backslash mapping
                image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "skin", fileName));
            }
            return image;
        }
        #endregion

        #region 撤销、重做与滚动条状态
        /// <summary>
        /// 根据当前楼层的撤销管理器更新撤销、重做菜单与图标的状态
        /// </summary>
        private void UpdateUndoType()
        {
            // With no undo manager, as after the last floor is deleted, both actions are disabled.
            bool canUndo = m_undoManager != null && m_undoManager.CanUndo();
            bool canRedo = m_undoManager != null && m_undoManager.CanRedo();
            tsmiUndo.Enabled = canUndo;
            tsmiRedo.Enabled = canRedo;
            picUndo.Enabled = canUndo;
            picRedo.Enabled = canRedo;
            // The picture is swapped as well as disabled, so the "f" image marks the disabled
            // state.
            picUndo.Image = canUndo ? Image_undo : Image_undof;
            picRedo.Image = canRedo ? Image_redo : Image_redof;
        }

        /// <summary>
        /// 根据当前楼层内容所占范围更新两个滚动条。
        /// Scrolling moves the floor's objects (Panel1_MouseWheel moves them by the value change),
        /// so the range is set around the current value: below it by the part of the contents
        /// above or left of the panel, above it by the part below or right of it.
        /// </summary>
        private void UpdateTwoScroll()
        {
            // The update flag is cleared on entry, even when there is no floor and the method
            // returns early.
            isNeedUpdate = false;
            if (currChooseFloor == null)
            {
                vScrollBar1.Enabled = false;
                hScrollBar1.Enabled = false;
                return;
            }
            // FarPoint is read straight after GetMaxLocationPoint runs on the same floor, so that
            // call has to come first.
            DrawRoomUnit.GetMaxLocationPoint(currChooseFloor);
            Point[] farPoint = currChooseFloor.FarPoint;
            // Panel pixels are divided by Scaling to give model units. For example, an 800 px
            // panel at Scaling 2 gives a view width of 400.
            int viewWidth = Utiltity.ConvertInt(panel1.Width / Scaling);
            int viewHeight = Utiltity.ConvertInt(panel1.Height / Scaling);
            // An empty floor keeps Int32.MinValue and Int32.MaxValue in FarPoint: nothing to scroll.
            bool hasContent = farPoint != null && farPoint.Length == 4 && farPoint[0].X != Int32.MinValue;
            // By how they are used here, farPoint[0].X is the right edge, [1].X the left, [2].Y
            // the bottom and [3].Y the top. Example: contents from X -50 to 900 in a 400-wide view
            // give left 50 and right 500.
            int left = hasContent ? Math.Max(0, -farPoint[1].X) : 0;
            int right = hasContent ? Math.Max(0, farPoint[0].X - viewWidth) : 0;
            int top = hasContent ? Math.Max(0, -farPoint[3].Y) : 0;
            int bottom = hasContent ? Math.Max(0, farPoint[2].Y - viewHeight) : 0;

            // Continuing the example with CurrHValue 0, the range is -50 to 500. Left and right
            // are never negative, so the stored value always lies inside the new range when it is
            // assigned.
            hScrollBar1.Minimum = currChooseFloor.CurrHValue - left;
            hScrollBar1.Maximum = currChooseFloor.CurrHValue + right;
            hScrollBar1.Value = currChooseFloor.CurrHValue;
            vScrollBar1.Minimum = currChooseFloor.CurrVValue - top;
            vScrollBar1.Maximum = currChooseFloor.CurrVValue + bottom;
            vScrollBar1.Value = currChooseFloor.CurrVValue;
            hScrollBar1.Enabled = true;
            vScrollBar1.Enabled = true;
        }
        #endregion

        #region IUndoHandler
        /// <summary>
        /// 撤销一条命令：按命令的记录在当前项目的当前楼层上改回
        /// </summary>
        public void Undo(UndoCommand cmd)
        {
            // Only AddCommand and DeleteCommand change the model. isMatching is passed by
            // reference so a command can reset a pending link. Any other command type only leads
            // to a redraw.
            if (cmd is AddCommand)
            {
                AddCommand addCmd = (AddCommand)cmd;
                addCmd.undoAddPerform(addCmd, currProject, currChooseFloor, ref isMatching);
            }
            else if (cmd is DeleteCommand)
            {
                DeleteCommand delCmd = (DeleteCommand)cmd;
                delCmd.UndoDeletePerform(delCmd, currProject, currChooseFloor, ref isMatching);
            }
            // Connection lines are rebuilt and a repaint is flagged after every undo, whatever the
            // command type.
            DrawConnectLines.isGetConLineAgain = true;
            tfNeedPaint = true;
        }

        /// <summary>
        /// 重做一条命令
        /// </summary>
        public void Redo(UndoCommand cmd)
        {
            if (cmd is AddCommand)
            {
                AddCommand addCmd = (AddCommand)cmd;
                addCmd.redoAddPerform(addCmd, currProject, currChooseFloor, ref isMatching);
            }
            else if (cmd is DeleteCommand)
            {
                DeleteCommand delCmd = (DeleteCommand)cmd;
                delCmd.RedoDeletePerform(delCmd, currProject, currChooseFloor, ref isMatching);
            }
            DrawConnectLines.isGetConLineAgain = true;
            tfNeedPaint = true;
        }
        #endregion

        #region 缩放
        /// <summary>
        /// 恢复100%比例
        /// </summary>
        private void btnScale_Click(object sender, EventArgs e)
        {
            // Scaling is reset first, and Zoom then applies the 100% scale.
            Scaling = 1.0F;
            Zoom();
        }
        #endregion

        #region 系统（楼层）的新建、编辑、复制、删除
        /// <summary>
        /// 新建系统：名称在FrmFloor中确认，FrmProjectSetting把它加入项目
        /// </summary>
        private void kcmFloorNew_Click(object sender, EventArgs e)
        {
            try
            {
                if (currProject == null)
                {
                    MessageBox.Show(Localization.GetShonMsg("23028"));
                    return;
                }
                Floor floor = new Floor();
                // The number is the largest existing number plus one. With floors 1 and 3 the new
                // floor gets 4, so numbers are not reused after a deletion.
                floor.Num = GetNextFloorNum();
                floor.FloorName = "System" + floor.Num;
                // New floors start with outer walls of 250 and inner walls of 150.
                floor.OutWallThickness = 250;
                floor.InWallThickness = 150;
                VALVAFEN.Forms.FrmFloor frm = new VALVAFEN.Forms.FrmFloor(this, floor, currProject, 0);
                // This handler never adds the floor itself. It is selected only when the dialog
                // returned OK and the floor is now in the project's list.
                if (frm.ShowDialog() == DialogResult.OK && currProject.AllFloor.Contains(floor))
                {
                    SelectFloor(floor);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中新建系统时出现问题,kcmFloorNew_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 编辑当前系统的名称
        /// </summary>
        private void kcmFloorEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (currProject == null || currChooseFloor == null)
                {
                    return;
                }
                // Mode 1 edits the floor in place. On OK the tree is rebuilt so the new name
                // shows.
                VALVAFEN.Forms.FrmFloor frm = new VALVAFEN.Forms.FrmFloor(this, currChooseFloor, currProject, 1);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ProjectTree();
                    tfNeedPaint = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中编辑系统时出现问题,kcmFloorEdit_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 复制当前系统：整层深拷贝（取自项目的深拷贝），新编号与新名称，名称在FrmFloor中确认
        /// </summary>
        private void kcmFloorCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (currProject == null || currChooseFloor == null)
                {
                    return;
                }
                // The project's deep copy holds a copy of every floor; the copy of this one is taken
                Project.ProjectInfo copyProject = currProject.Clone() as Project.ProjectInfo;
                Floor floor = copyProject.AllFloor.Find(f => f.FloorId == currChooseFloor.FloorId);
                // A new FloorId, number and name keep the copy apart from its source. Rooms and
                // linked units then take the new floor number, so lookups by floor number find the
                // copy.
                floor.FloorId = Guid.NewGuid();
                floor.Num = GetNextFloorNum();
                floor.FloorName = currChooseFloor.FloorName + "_" + floor.Num;
                foreach (RoomUnit item in floor.AllRoomUnit)
                {
                    item.floorNum = floor.Num;
                }
                DrawConnectLines.ResetFloorNumForUnits(floor);
                VALVAFEN.Forms.FrmFloor frm = new VALVAFEN.Forms.FrmFloor(this, floor, currProject, 1);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Unlike a new floor, the copy is added here, and only when the dialog returns
                    // OK.
                    currProject.AllFloor.Add(floor);
                    SelectFloor(floor);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中复制系统时出现问题,kcmFloorCopy_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 删除当前系统及其连接管，选中剩下的第一个系统
        /// </summary>
        private void kcmFloorDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (currProject == null || currChooseFloor == null)
                {
                    return;
                }
                if (MessageBox.Show("是否确认删除" + currChooseFloor.FloorName + "?【是】:删除,【否】:取消.", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                // Connection data is removed while the floor is still in the project. The undo
                // entry is removed by currChooseFloor.Num before currChooseFloor is cleared,
                // because that number is read from it.
                DrawConnectLines.DeleteFloor(currProject, currChooseFloor, ref isMatching);
                currProject.AllFloor.Remove(currChooseFloor);
                dicUndoMan.Remove(currChooseFloor.Num);
                currChooseFloor = null;
                m_undoManager = null;
                // SelectFloor needs a floor, so when none is left, the tree, scroll bars and undo
                // controls are refreshed directly.
                if (currProject.AllFloor.Count > 0)
                {
                    SelectFloor(currProject.AllFloor[0]);
                }
                else
                {
                    ProjectTree();
                    UpdateTwoScroll();
                    UpdateUndoType();
                    tfNeedPaint = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中删除系统时出现问题,kcmFloorDelete_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 下一个系统编号：比项目中最大的编号大1
        /// </summary>
        private int GetNextFloorNum()
        {
            // An empty floor list gives 1. currProject must not be null, which every caller checks
            // first.
            int num = 0;
            foreach (Floor f in currProject.AllFloor)
            {
                if (f.Num > num)
                {
                    num = f.Num;
                }
            }
            return num + 1;
        }

        /// <summary>
        /// 把指定系统设为当前系统，并刷新项目树、机型列表、滚动条与工具栏
        /// </summary>
        private void SelectFloor(Floor floor)
        {
            currChooseFloor = floor;
            View_Common.CurrentFloor = floor;
            // TryGetValue sets m_undoManager to null when the number is missing, and a new manager
            // then takes its place. The history is kept per floor number, so it survives switching
            // between floors.
            if (!dicUndoMan.TryGetValue(floor.Num, out m_undoManager))
            {
                m_undoManager = new UndoManager();
                dicUndoMan.Add(floor.Num, m_undoManager);
            }
            DrawConnectLines.isGetConLineAgain = true;
            ProjectTree();
            LoadACResolutions();
            UpdateTwoScroll();
            UpdateUndoType();
            UpdateToolStates();
            tfNeedPaint = true;
        }
        #endregion

        #region 菜单
        /// <summary>
        /// 单位设置
        /// </summary>
        private void tsmiUnitSetting_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmUnitSetting frm = new VALVAFEN.Forms.FrmUnitSetting(currProject);
            frm.Owner = this;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                tfNeedPaint = true;
            }
        }

        /// <summary>
        /// 关于
        /// </summary>
        private void tsmiHelpAbout_Click(object sender, EventArgs e)
        {
            VALVAFEN.Forms.FrmAbout frm = new VALVAFEN.Forms.FrmAbout();
            frm.ShowDialog();
        }

        /// <summary>
        /// 流程图的校核（Check，FlowChart_*的"other_Cal"）：选择系统，再选型校核；
        /// 规格书（"other_Spec"）与报表 > 规格书相同；报表（"other_Report"）导出报表
        /// </summary>
        private void toolStripFlow_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The three checks are independent. After the specification or report action runs, the
            // last check still returns, because the item name is not "other_Cal".
            if (currProject != null && e.ClickedItem.Name == "other_Spec")
                tsmiSpec_Click(sender, e);
            if (currProject != null && e.ClickedItem.Name == "other_Report")
                ExportReport();
            if (currProject == null || e.ClickedItem.Name != "other_Cal")
                return;
            VALVAFEN.Forms.FrmChooseFloor frm = new VALVAFEN.Forms.FrmChooseFloor(currProject);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The check dialog works on the floor picked in FrmChooseFloor, not on the current
                // floor. Repaint and the flow chart action follow only when that first dialog
                // returns OK.
                GarsaLin.Forms.FrmAdjustType adjustFrm = new GarsaLin.Forms.FrmAdjustType(this, currProject, frm.ChooseFloor);
                adjustFrm.ShowDialog();
                tfNeedPaint = true;
                FlowChartCommon.Action(FlowAction.IDUS);
            }
        }

        /// <summary>
        /// 工具箱页（房间与样板间）拖入的是房间，项目页拖入的是机组
        /// </summary>
        private void tabCustomerProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any tab other than the toolbox sets the unit type, so drops from those tabs are
            // handled as units.
            currShowType = tabCustomerProject.SelectedTab == tabToolbox ? ShowTypeEnum.Room : ShowTypeEnum.AC;
        }
        #endregion
    }
}
