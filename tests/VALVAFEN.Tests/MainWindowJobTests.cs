/*
 * Runs main-window jobs end to end on a live FrmMain: copying, renaming and deleting systems
 * (floors), backing up and reopening a project file, saving a system as a template and dropping it
 * back, and undoing and redoing dropped units. Each test opens the window and loads a project with
 * OpenProject. It then calls FrmMain's non-public menu, timer and mouse handlers by name and reads
 * its private fields to check the project model, the tree view and the menus. Any dialog or
 * message box a handler raises has its answer registered first, with WhenShown, AnswerMessageBox
 * or AnswerSaveFileDialog, and only then is the handler that raises it called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarsaLin.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Forms;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using Xunit;
using static VALVAFEN.Tests.FrmMainDriver;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// The main window's jobs run through FrmMain's own handlers (FrmMainDriver).
    /// </summary>
    public class MainWindowJobTests
    {
        /// <summary>
        /// Covers the system commands in turn. Copy gives a new floor that becomes current and a
        /// second tree node. Edit first refuses a name another floor holds, then renames. Delete,
        /// confirmed with Yes, leaves the first floor as the current one.
        /// </summary>
        [Fact]
        public void SystemsAreCopiedRenamedAndDeleted()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                ProjectInfo project = OpenProject(frm);
                Assert.Equal("P1", project.ProjectName);
                Floor first = Assert.Single(project.AllFloor);
                TreeView tree = (TreeView)Field(frm, "ktvProjectInfo");
                Assert.Equal("P1", tree.Nodes[0].Text);

                WhenShown<FrmFloor>(f =>
                {
                    ((Control)Field(f, "txtFloorName")).Text = "Copy";
                    Click(f, "kbOK_Click");
                });
                Click(frm, "kcmFloorCopy_Click");
                Floor copy = project.AllFloor.Last();
                Assert.Equal(2, project.AllFloor.Count);
                Assert.Equal("Copy", copy.FloorName);
                // A copy is a distinct system: it gets its own Num and FloorId, not the source's.
                Assert.NotEqual(first.Num, copy.Num);
                Assert.NotEqual(first.FloorId, copy.FloorId);
                Assert.Same(copy, View_Common.CurrentFloor);
                Assert.Equal(new[] { first.FloorName, "Copy" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

                // a name that another system holds is refused; the dialog stays open until cancelled
                WhenShown<FrmFloor>(f =>
                {
                    ((Control)Field(f, "txtFloorName")).Text = first.FloorName;
                    // The duplicate-name warning raised by kbOK_Click is answered OK ahead of the
                    // click that raises it.
                    AnswerMessageBox(DialogResult.OK);
                    Click(f, "kbOK_Click");
                    f.DialogResult = DialogResult.Cancel;
                });
                Click(frm, "kcmFloorEdit_Click");
                // Edit acts on the current floor, which has been the copy since the copy step, so
                // a refused name leaves it "Copy".
                Assert.Equal("Copy", copy.FloorName);

                WhenShown<FrmFloor>(f =>
                {
                    ((Control)Field(f, "txtFloorName")).Text = "Renamed";
                    Click(f, "kbOK_Click");
                });
                Click(frm, "kcmFloorEdit_Click");
                Assert.Equal("Renamed", copy.FloorName);
                // Tree node 1 under the project node is the copy, so the rename shows there as
                // well.
                Assert.Equal("Renamed", tree.Nodes[0].Nodes[1].Text);

                // Delete asks for confirmation, and Yes removes the current floor, which is the
                // renamed copy.
                AnswerMessageBox(DialogResult.Yes);
                Click(frm, "kcmFloorDelete_Click");
                Assert.Same(first, Assert.Single(project.AllFloor));
                Assert.Same(first, Field(frm, "currChooseFloor"));
                Assert.Single(tree.Nodes[0].Nodes.Cast<TreeNode>());
            }
        }

        /// <summary>
        /// The backup, the drop-to-open and the open-last steps all read the same P1.ghs. The
        /// backup writes it into a fresh temporary folder set as AutoSaveSetting.Path, so no
        /// earlier file of that name can pass the existence check.
        /// </summary>
        [Fact]
        public void ProjectIsBackedUpThenOpenedFromItsFileAndFromTheLastFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "valvafen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            AutoSaveSetting.Path = dir;
            using (FrmMain frm = OpenMainWindow())
            {
                ProjectInfo project = OpenProject(frm);
                string systemName = project.AllFloor[0].FloorName;

                // the automatic backup writes the project beside the others
                Click(frm, "timer2_Tick");
                // The backup file is named after the project, P1, with the .ghs extension.
                string file = Path.Combine(dir, "P1.ghs");
                Assert.True(File.Exists(file));

                // a project file dropped on the drawing area is opened (the open one is not saved)
                AnswerMessageBox(DialogResult.No);
                // A file drop carries its paths as a string array under DataFormats.FileDrop. The
                // event gets no key state, position 0,0 and Link as both the allowed and the
                // current effect.
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
                DragEventArgs drop = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link);
                // panel1_DragDrop is non-public, so it is reached by reflection and called with a
                // null sender.
                frm.GetType().GetMethod("panel1_DragDrop", Members).Invoke(frm, new object[] { null, drop });
                ProjectInfo opened = (ProjectInfo)Field(frm, "currProject");
                // A different ProjectInfo instance shows that the file was read back, not that the
                // open project was kept.
                Assert.NotSame(project, opened);
                Assert.Equal("P1", opened.ProjectName);
                Assert.Equal(systemName, Assert.Single(opened.AllFloor).FloorName);

                // and again from the last-files list
                WhenShown<FrmOpenLast>(f =>
                {
                    ListBox files = (ListBox)Field(f, "lbFiles");
                    // The list holds file paths, so the entry is picked by its ending, P1.ghs.
                    files.SelectedItem = files.Items.Cast<string>().First(n => n.EndsWith("P1.ghs"));
                    Click(f, "kbOK_Click");
                });
                // No answers the prompt to save the project already open, as with the drop.
                AnswerMessageBox(DialogResult.No);
                Click(frm, "kcmProjectOpenLast_Click");
                ProjectInfo reopened = (ProjectInfo)Field(frm, "currProject");
                Assert.NotSame(opened, reopened);
                Assert.Equal("P1", reopened.ProjectName);
                Assert.Equal(systemName, Assert.Single(reopened.AllFloor).FloorName);
            }
        }

        /// <summary>
        /// Reopens a project whose IsDrawProject differs from the open one. The open project is
        /// saved to a temporary file, and answering No to closing projects of the other kind leaves
        /// the open project as the only one in currWork.
        /// </summary>
        [Fact]
        public void ReopeningAFileOfTheOtherDrawingKindAndAnsweringNoKeepsTheOpenProject()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                ProjectInfo project = OpenProject(frm);
                // P2 is a non-drawing project in the current area with one system. SavedFile
                // writes it to disk, and setLastFiles puts it on the last-files list so that
                // FrmOpenLast can offer it.
                ProjectInfo other = new ProjectInfo { ProjectName = "P2", IsDrawProject = false, AreaId = VALVAFEN.Common.LocalSetting.SettingPar.AREA };
                other.AllFloor.Add(new Floor { FloorName = "System1", Num = 1, IsDrawProject = false });
                string file = SavedFile(other);
                ReserveInfo.ConfigHelperManager.setLastFiles(file);
                string saveTo = Path.Combine(Path.GetTempPath(), "valvafen-" + Guid.NewGuid().ToString("N") + ".ghs");

                // 项目 > 最近打开 the file of the other kind: the open project is saved (Yes), then
                // the prompt to close the open projects of the other kind is answered No
                WhenShown<FrmOpenLast>(f =>
                {
                    ListBox files = (ListBox)Field(f, "lbFiles");
                    files.SelectedItem = files.Items.Cast<string>().First(n => n.EndsWith(Path.GetFileName(file)));
                    Click(f, "kbOK_Click");
                });
                // Matches a message box form by its shown text against the localized message for a
                // key, so each of the two prompts gets its own answer.
                Func<Form, string, bool> shows = (f, key) => f.GetType().Name == "MessageBoxForm"
                    && (string)f.GetType().GetField("msgbox_text", Members).GetValue(f) == VALVAFEN.Comm.Localization.GetShonMsg(key);
                // For message 23017, the save file dialog is answered with saveTo before Yes, so
                // the save that Yes starts writes to saveTo.
                WhenShown(f => shows(f, "23017"), f =>
                {
                    AnswerSaveFileDialog(saveTo);
                    f.DialogResult = DialogResult.Yes;
                });
                WhenShown(f => shows(f, "23021"), f => f.DialogResult = DialogResult.No);
                Click(frm, "kcmProjectOpenLast_Click");

                Assert.True(File.Exists(saveTo));
                // The save wrote its file, yet both currProject and the only entry in
                // currWork.AllProject are still the original instance.
                Assert.Same(project, Field(frm, "currProject"));
                Assert.Same(project, Assert.Single(((HomeWork)Field(frm, "currWork")).AllProject.Values));
                Assert.Single(project.AllFloor);
            }
        }

        /// <summary>
        /// Drops a room and saves the system as a .ghst template under the startup folder's
        /// Files/Templet. It then drops that template, from the 我的户型 group, back on the system.
        /// </summary>
        [Fact]
        public void RoomsAreDroppedAndTheSystemSavedAsATemplateThatIsDroppedAgain()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                ProjectInfo project = OpenProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                RoomUnit room = DropRoom(frm);
                Assert.Same(room, Assert.Single(floor.AllRoomUnit));
                Assert.Equal(RoomTypeEnum.Rectangle, room.RoomType);
                Assert.Equal(new Point(200, 150), room.Origin);
                Panel roomTool = (Panel)Field(frm, "pnl_Room");

                // The template name is the project name and the floor name joined with no
                // separator, for example P1 followed by the floor's name.
                string templet = project.ProjectName + floor.FloorName;
                string templetFile = Path.Combine(Application.StartupPath, "Files", "Templet", templet + ".ghst");
                try
                {
                    Click(frm, "savaTempletMenu_Click");
                    Assert.True(File.Exists(templetFile));
                    Assert.Equal(floor.FloorName, project.AllFloor[0].FloorName);

                    // the template group lists it; dropped on the system, it replaces the system's content
                    roomTool.Controls.OfType<Button>().First(b => b.Text == "我的户型").PerformClick();
                    // Yes answers the prompt to replace the system's content, and the template
                    // item is then dropped at drawing point 200,150.
                    AnswerMessageBox(DialogResult.Yes);
                    Drop(frm, new ListViewItem(templet), DrawingPoint(frm, 200, 150));
                    Floor loaded = Assert.Single(project.AllFloor);
                    // The replacement is a new Floor object carrying the saved name, the saved Num
                    // and the one rectangular room.
                    Assert.NotSame(floor, loaded);
                    Assert.Same(loaded, Field(frm, "currChooseFloor"));
                    Assert.Equal(floor.FloorName, loaded.FloorName);
                    Assert.Equal(floor.Num, loaded.Num);
                    Assert.Equal(RoomTypeEnum.Rectangle, Assert.Single(loaded.AllRoomUnit).RoomType);
                }
                finally
                {
                    // The template and its .jpg lie beside the application, not in a temporary
                    // folder, so they are deleted in finally even when an assertion fails.
                    File.Delete(templetFile);
                    File.Delete(Path.ChangeExtension(templetFile, ".jpg"));
                }
            }
        }

        /// <summary>
        /// A dropped indoor unit is listed both in IDACUnitList and as a View_IDUS row. Undo
        /// removes it, and redo restores a unit with the same UnitId.
        /// </summary>
        [Fact]
        public void IndoorUnitDroppedInARoomJoinsItAndTheDropIsUndone()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                OpenProject(frm);
                RoomUnit room = DropRoom(frm);

                // the project tab drops units from the package list of the system's series
                DropIndoorUnit(frm, room);
                IDACUnit unit = Assert.Single(room.IDACUnitList);
                Assert.Single(room.ListViewIDUS, v => v.IN_Unit == unit);

                Click(frm, "picUndo_Click");
                Assert.Empty(room.IDACUnitList);
                Click(frm, "picRedo_Click");
                // Redo is checked by UnitId, so the check holds whether redo restores the same
                // object or an equal one.
                Assert.Single(room.IDACUnitList, u => u.UnitId == unit.UnitId);
            }
        }

        /// <summary>
        /// The undo and redo menu items follow the undo manager. After one recorded add, undo is
        /// enabled and redo is not; undo flips both; redo re-adds the room and enables undo again.
        /// </summary>
        [Fact]
        public void UndoAndRedoFollowTheFloorsHistory()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                OpenProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                RoomUnit room = new RoomUnit();
                // The room is added to the floor directly, not by a drop, so nothing is recorded
                // until AddUnit_Undo is called.
                floor.AllRoomUnit.Add(room);

                // the room as a drop adds a unit: recorded on the floor's undo manager
                VALVAFEN.UndoSupport.UndoManager undo = (VALVAFEN.UndoSupport.UndoManager)Field(frm, "m_undoManager");
                frm.GetType().GetMethod("AddUnit_Undo", Members).Invoke(frm, new object[] { undo, room });
                // AddUnit_Undo only records the add, and UpdateUndoType is called next so the
                // Enabled state of tsmiUndo and tsmiRedo is read after it has been refreshed.
                frm.GetType().GetMethod("UpdateUndoType", Members).Invoke(frm, null);
                Assert.True(((ToolStripMenuItem)Field(frm, "tsmiUndo")).Enabled);
                Assert.False(((ToolStripMenuItem)Field(frm, "tsmiRedo")).Enabled);

                Click(frm, "picUndo_Click");
                Assert.DoesNotContain(room, floor.AllRoomUnit);
                Assert.False(((ToolStripMenuItem)Field(frm, "tsmiUndo")).Enabled);
                Assert.True(((ToolStripMenuItem)Field(frm, "tsmiRedo")).Enabled);

                Click(frm, "picRedo_Click");
                Assert.Single(floor.AllRoomUnit, r => r.UnitId == room.UnitId);
                Assert.True(((ToolStripMenuItem)Field(frm, "tsmiUndo")).Enabled);
            }
        }
    }
}
