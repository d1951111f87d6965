/*
 * Exercises editing on the main window by calling FrmMain's non-public mouse, key, wheel and menu
 * handlers through reflection with hand-built event arguments, then checking the floor's rooms and
 * units directly. Every test opens its own main window and either loads a project through
 * FrmMainDriver or creates one through the new-project wizard, then works on the floor held in
 * currChooseFloor. Modal dialogs and message boxes are answered by timers, which must be armed
 * before the call that opens them, because that call blocks until the dialog closes. Tests that
 * change shared state (the room data table, the template folder, the grid origin, the unit
 * switches) put it back in finally blocks or disposables so later tests start from the same place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarsaLin.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Forms;
using VALVAFEN.Project;
using VALVAFEN.Room;
using Xunit;
using static VALVAFEN.Tests.FrmMainDriver;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// Rooms and editing on the main window, through FrmMain's own mouse, key and
    /// menu handlers (FrmMainDriver).
    /// </summary>
    public class EditJobTests
    {
        /// <summary>
        /// A mouse event on the drawing area at (x, y), as panel1 raises it.
        /// </summary>
        private static void Mouse(FrmMain frm, string handler, MouseButtons button, int x, int y)
        {
            // The sender is panel1 itself, the click count is 1 and the wheel delta 0. A misspelt
            // handler name makes GetMethod return null, and the test then fails with a
            // NullReferenceException rather than an assertion.
            frm.GetType().GetMethod(handler, Members).Invoke(frm, new object[] { Field(frm, "panel1"), new MouseEventArgs(button, 1, x, y, 0) });
        }

        private static void Key(FrmMain frm, Keys keys)
        {
            // The form is passed as its own sender, and modifiers travel inside the one Keys
            // value, so Control | C reaches the handler as a single key press.
            frm.GetType().GetMethod("FrmMain_KeyDown", Members).Invoke(frm, new object[] { frm, new KeyEventArgs(keys) });
        }

        /// <summary>
        /// Exactly one move lies between press and release, so the handlers see the whole
        /// displacement in a single step.
        /// </summary>
        private static void Drag(FrmMain frm, Point from, Point to)
        {
            Mouse(frm, "panel1_MouseDown", MouseButtons.Left, from.X, from.Y);
            Mouse(frm, "panel1_MouseMove", MouseButtons.Left, to.X, to.Y);
            Mouse(frm, "panel1_MouseUp", MouseButtons.Left, to.X, to.Y);
        }

        /// <summary>
        /// A dropped room with an indoor unit from the project tab's package list (only a room with
        /// indoor units is pasted).
        /// </summary>
        private static RoomUnit RoomWithIndoorUnit(FrmMain frm)
        {
            // The room from DropRoom is taken first, so the indoor unit dropped below lands inside
            // it. Pasting a room requires it to hold indoor units.
            RoomUnit room = DropRoom(frm);
            TabControl tabs = (TabControl)Field(frm, "tabCustomerProject");
            // The package list of the current air-conditioning group is read from panelHash after
            // switching to the project tab. First throws if the group offers no item tagged
            // "idac".
            tabs.SelectedTab = (TabPage)Field(frm, "tabProjectExplorer");
            Panel group = (Panel)frm.panelHash[frm.strCurrChooseACGroup];
            ListViewItem idu = group.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
                .First(i => ((FrmMain.ToolData)i.Tag).Type == "idac");
            // The point (220, 170) lies inside the room dropped at (200, 150). Assert.Single
            // checks that exactly one unit went into the room and none went elsewhere.
            Drop(frm, idu, DrawingPoint(frm, 220, 170));
            Assert.Single(room.IDACUnitList);
            return room;
        }

        /// <summary>
        /// The tool box's template group (我的户型) as the room tool lists it now.
        /// </summary>
        private static ListView Templets(FrmMain frm)
        {
            // The list is read afresh on every call from the panelHashRoom table, keyed by group
            // name, so a list rebuilt after a save or rename is seen.
            System.Collections.Hashtable groups = (System.Collections.Hashtable)Field(frm, "panelHashRoom");
            return ((Panel)groups["我的户型"]).Controls.OfType<ListView>().Single();
        }

        /// <summary>
        /// A right click on a template of the group chooses it for the group's context menu.
        /// </summary>
        private static void ChooseTemplet(FrmMain frm, string name)
        {
            ListView list = Templets(frm);
            // The click's (5, 5) is not placed on any item. Instead, the template is named by
            // setting FocusedItem before the handler runs.
            list.FocusedItem = list.Items.Cast<ListViewItem>().Single(i => i.Text == name);
            frm.GetType().GetMethod("lvSelect_MouseDown", Members).Invoke(frm, new object[] { list, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
        }

        [Fact]
        public void RoomIsDraggedWithTheMouseAndSnapsToTheLayoutGrid()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                OpenProject(frm);
                RoomUnit room = DropRoom(frm);

                // The point (250, 200) lies inside the room dropped at (200, 150), so the press
                // chooses the room and frames it.
                Mouse(frm, "panel1_MouseDown", MouseButtons.Left, 250, 200);
                Assert.Same(room, Field(frm, "currChooseRoom"));
                Assert.True(room.IsFrameChoose);
                // The mouse moves by (30, 30), so the room goes from (200, 150) to the asserted
                // (230, 180).
                Mouse(frm, "panel1_MouseMove", MouseButtons.Left, 280, 230);
                // the room and its walls follow the mouse
                Assert.Equal(new Point(230, 180), room.Origin);
                Assert.Equal(new Point(230, 180), room.AllDrawBase[0].Origin);
                // released, it takes the nearest place of the layout grid (60 x 18)
                Mouse(frm, "panel1_MouseUp", MouseButtons.Left, 280, 230);
                // Snapping on the 60 x 18 grid, with its origin where these tests keep it: 230
                // lies between 180 and 240 and is nearer 240, while 180 is already 10 × 18.
                Assert.Equal(new Point(240, 180), room.Origin);
                Assert.Equal(new Point(240, 180), room.AllDrawBase[0].Origin);
            }
        }

        /// <summary>
        /// A room dragged below the drawing area: one wheel notch down moves the floor up by one
        /// step (10 at zoom 100%), and the scroll bar reaches the room's bottom edge.
        /// </summary>
        [Fact]
        public void WheelNotchScrollsTheFloorByOneStep()
        {
            // the layout grid's origin follows the scroll; later tests lay out from where it was
            Point grid = GarsaLin.Common.LocationHelper.pLocation;
            // A using statement whose body is the try, so the grid origin is restored even when an
            // assertion fails.
            using (FrmMain frm = OpenMainWindow())
            try
            {
                OpenProject(frm);
                RoomUnit room = DropRoom(frm);
                Control panel = (Control)Field(frm, "panel1");
                // The drag moves the room down by one panel height, which puts it below the
                // visible drawing area so there is something to scroll to.
                Drag(frm, new Point(250, 200), new Point(250, panel.Height + 200));
                // as the timer does once a drag has ended
                frm.GetType().GetMethod("UpdateTwoScroll", Members).Invoke(frm, null);
                // The top edge is read only after the scroll range has been updated, so the wheel
                // step below is measured from a settled layout.
                int top = room.Origin.Y;

                // A delta of -120 is one standard notch of the wheel turned towards the user.
                frm.GetType().GetMethod("Panel1_MouseWheel", Members).Invoke(frm, new object[] { panel, new MouseEventArgs(MouseButtons.None, 0, 300, 300, -120) });
                Assert.Equal(top - 10, room.Origin.Y);
                VScrollBar bar = (VScrollBar)Field(frm, "vScrollBar1");
                // The scroll still left, Maximum minus Value, must equal how far the room's bottom
                // edge lies below the panel's visible height.
                Assert.Equal(room.Origin.Y + room.lengthA - panel.Height, bar.Maximum - bar.Value);
            }
            finally
            {
                // The grid origin is put back because the snapping asserted in other tests depends
                // on it.
                GarsaLin.Common.LocationHelper.pLocation = grid;
            }
        }

        /// <summary>
        /// A system whose outdoor unit has no system view yet: hovering the unit shows no error box.
        /// </summary>
        [Fact]
        public void HoveringAnOutdoorUnitOfASystemWithoutItsViewShowsNoError()
        {
            // KeptUnits restores the UnitConversion switches that opening the project changes.
            // MessageBoxes collects the texts of any boxes shown meanwhile.
            using (UnitJobTests.MessageBoxes boxes = new UnitJobTests.MessageBoxes())
            using (FrmMain frm = OpenMainWindow())
            using (new KeptUnits())
            {
                OpenProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                // Clearing the views leaves the system with an outdoor unit but no system view for
                // it, which is the case under test.
                floor.ViewODUSList.Clear();

                // The +5 offsets place the pointer inside the first outdoor unit. With no button
                // pressed, this is a plain hover.
                Mouse(frm, "panel1_MouseMove", MouseButtons.None, floor.ODACUnitList[0].Origin.X + 5, floor.ODACUnitList[0].Origin.Y + 5);
                // Pending messages are run, so a box queued by the hover would show before the
                // check.
                Application.DoEvents();
                Assert.Empty(boxes.Texts);
            }
        }

        /// <summary>
        /// The floor-heating room of a water-and-floor-heating system, copied and pasted: a
        /// double-click in the pasted room edits the pasted room's heating unit.
        /// </summary>
        [Fact]
        public void DoubleClickInAPastedFloorHeatingRoomEditsItsOwnHeatingUnit()
        {
            using (new UnitJobTests.MessageBoxes())
            using (FrmMain frm = OpenMainWindow())
            {
                // The wizard's second page is given both check boxes, which yields a system with a
                // floor-heating room.
                NewProjectWithoutRooms(frm, 4, f =>
                {
                    ((CheckBox)Field(f, "chkWater")).Checked = true;
                    ((CheckBox)Field(f, "chkFloor")).Checked = true;
                });
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                RoomUnit heatRoom = floor.AllRoomUnit.Single(r => r.RoomUnitType == RoomUnitTypeEnum.FloorHeat);
                // The point lies 5 inside the room's bottom-right corner. lengthB runs along x and
                // lengthA along y.
                Point inRoom = new Point(heatRoom.Origin.X + heatRoom.lengthB - 5, heatRoom.Origin.Y + heatRoom.lengthA - 5);
                Mouse(frm, "panel1_MouseDown", MouseButtons.Right, inRoom.X, inRoom.Y);
                Click(frm, "copyMenu_Click");
                // A right click on a blank spot at (900, 900) picks the paste target. The
                // context-menu test checks that this spot offers the paste.
                Mouse(frm, "panel1_MouseDown", MouseButtons.Right, 900, 900);
                Click(frm, "pasteMenu_Click");
                // The pasted room is the last floor-heating room in the list. The original is the
                // Single found earlier.
                RoomUnit copy = floor.AllRoomUnit.Last(r => r.RoomUnitType == RoomUnitTypeEnum.FloorHeat);
                Assert.NotSame(heatRoom, copy);
                RadiantFloorHeatingUnit copied = Assert.Single(copy.ListFloorHeatUnit);
                // The pasted heating unit has its own UnitId, different from the floor's first
                // heating unit.
                Assert.NotEqual(floor.RadiantFloorHeatingUnitList[0].UnitId, copied.UnitId);

                Guid edited = Guid.Empty;
                // The timer is armed before the double-click because the dialog is modal. It
                // records which unit the dialog was given, and cancels so nothing is changed.
                WhenShown<FrmFloorHeatingNew>(f =>
                {
                    edited = ((RadiantFloorHeatingUnit)Field(f, "mRadiantUnitTemp")).UnitId;
                    f.DialogResult = DialogResult.Cancel;
                });
                // The double-click uses the same corner offset as the paste point, so it lands
                // inside the pasted room.
                frm.GetType().GetMethod("panel1_MouseDoubleClick", Members).Invoke(frm, new object[] { null,
                    new MouseEventArgs(MouseButtons.Left, 2, copy.Origin.X + copy.lengthB - 5, copy.Origin.Y + copy.lengthA - 5, 0) });
                Assert.Equal(copied.UnitId, edited);
            }
        }

        [Fact]
        public void RoomTypeEditedInTheRoomUpkeepIsTakenByTheNextRoom()
        {
            // The first room type's cooling load is kept so the finally block can write it back,
            // because the edit is stored where later tests read room types.
            AlteVan.db5DataSet.RoomRow first = AlteVan.RoomHelper.GetRoomList(0)[0];
            string coolLoad = first.CoolLoad;
            try
            {
                using (FrmMain frm = OpenMainWindow())
                {
                    OpenProject(frm);
                    // 系统 > 房间维护: the first room type gets another cooling load per area
                    WhenShown<FrmRoomEdit>(f =>
                    {
                        DataTable rooms = (DataTable)((DataGridView)Field(f, "dgvRooms")).DataSource;
                        // The grid's own DataTable row is changed, found by ID, as typing in the
                        // grid would change it. The value is a string because CoolLoad is a string
                        // column.
                        rooms.Select("ID = " + first.ID)[0]["CoolLoad"] = "321";
                        // The OK answer is armed inside the edit dialog, before kbOK_Click, since
                        // saving shows a message box modal to that dialog. The dialog is closed
                        // afterwards by setting its DialogResult.
                        AnswerMessageBox(DialogResult.OK);
                        Click(f, "kbOK_Click");
                        f.DialogResult = DialogResult.OK;
                    });
                    Click(frm, "btnRoomEdit_Click");
                    Assert.Equal("321", AlteVan.RoomHelper.GetRoomList(0)[0].CoolLoad);

                    RoomUnit room = DropRoom(frm);
                    // A room dropped after the edit takes the new value as its CoolBurthen.
                    Assert.Equal(321f, room.CoolBurthen);
                }
            }
            finally
            {
                // The restore goes through a fresh table from GetRoomDataTable and UpdateRoom, and
                // runs even when the window failed to open or an assertion failed.
                AlteVan.db5DataSet.RoomDataTable table = AlteVan.RoomHelper.GetRoomDataTable();
                table.FindByID(first.ID).CoolLoad = coolLoad;
                AlteVan.RoomHelper.UpdateRoom(table.FindByID(first.ID));
            }
        }

        [Fact]
        public void TemplateIsRenamedThenDeletedFromTheRoomTool()
        {
            string dir = FileMag.GetTempletPath();
            // A name unique to this run, "T" followed by 32 hex digits, so no earlier template can
            // collide with it.
            string renamed = "T" + Guid.NewGuid().ToString("N");
            // This stays null until a template is saved, so the cleanup can skip it.
            string templet = null;
            try
            {
                using (FrmMain frm = OpenMainWindow())
                {
                    ProjectInfo project = OpenProject(frm);
                    Floor floor = (Floor)Field(frm, "currChooseFloor");
                    DropRoom(frm);
                    // The saved template is named after the project followed by the floor; with
                    // OpenProject's names this is "P1System1".
                    templet = project.ProjectName + floor.FloorName;
                    Click(frm, "savaTempletMenu_Click");
                    Assert.Contains(templet, Templets(frm).Items.Cast<ListViewItem>().Select(i => i.Text));

                    ChooseTemplet(frm, templet);
                    WhenShown<FrmRenameSystem>(f =>
                    {
                        ((Control)Field(f, "txtName")).Text = renamed;
                        Click(f, "kbOK_Click");
                    });
                    Click(frm, "RenameTempletMenu_Click");
                    // Renaming moves both files, the .ghst project file and its .jpg picture, to
                    // the new name.
                    Assert.False(File.Exists(dir + templet + ".ghst"));
                    Assert.True(File.Exists(dir + renamed + ".ghst"));
                    Assert.True(File.Exists(dir + renamed + ".jpg"));
                    string[] listed = Templets(frm).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    Assert.Contains(renamed, listed);
                    Assert.DoesNotContain(templet, listed);
                    // The renamed file still opens and holds the one dropped room.
                    Assert.Single(FileMag.OpenTemplet(renamed + ".ghst").AllRoomUnit);

                    ChooseTemplet(frm, renamed);
                    // The Yes answer is armed before the delete because the handler asks for
                    // confirmation modally.
                    AnswerMessageBox(DialogResult.Yes);
                    Click(frm, "deleteTempletMenu_Click");
                    Assert.False(File.Exists(dir + renamed + ".ghst"));
                    Assert.False(File.Exists(dir + renamed + ".jpg"));
                    Assert.DoesNotContain(renamed, Templets(frm).Items.Cast<ListViewItem>().Select(i => i.Text));
                }
            }
            finally
            {
                // Both names are cleared whichever of them survived. File.Delete does not throw
                // when the file is absent; the null filter drops templet only if the test stopped
                // before the save.
                foreach (string name in new[] { templet, renamed }.Where(n => n != null))
                {
                    File.Delete(dir + name + ".ghst");
                    File.Delete(dir + name + ".jpg");
                }
            }
        }

        [Fact]
        public void IndoorUnitIsSelectedCopiedAndPastedWithTheKeysAndThePasteUndone()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                OpenProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                RoomUnit room = RoomWithIndoorUnit(frm);
                IDACUnit unit = room.IDACUnitList[0];
                // The press lands on the unit's centre: Width runs along x and Length along y.
                Point on = new Point(unit.Origin.X + unit.Width / 2, unit.Origin.Y + unit.Length / 2);
                Mouse(frm, "panel1_MouseDown", MouseButtons.Left, on.X, on.Y);
                // Press and release happen at one point with no move, so the unit is chosen
                // without being dragged.
                Mouse(frm, "panel1_MouseUp", MouseButtons.Left, on.X, on.Y);
                Assert.Same(unit, Field(frm, "currChooseIDACUnit"));
                Assert.True(unit.IsFrameChoose);

                // a copied indoor unit brings its room
                Key(frm, Keys.Control | Keys.C);
                Key(frm, Keys.Control | Keys.V);
                Assert.Equal(2, floor.AllRoomUnit.Count);
                RoomUnit copy = floor.AllRoomUnit.Last();
                Assert.NotEqual(room.UnitId, copy.UnitId);
                // The pasted room is numbered 2, after the only existing room.
                Assert.Equal(2, copy.Num);
                Assert.Equal(unit.Model, Assert.Single(copy.IDACUnitList).Model);
                // The pasted indoor unit keeps its model but gets a new UnitId.
                Assert.NotEqual(unit.UnitId, copy.IDACUnitList[0].UnitId);
                // pasted below the rooms there are
                Assert.True(copy.Origin.Y >= room.Origin.Y + room.lengthA);

                // Undo removes just the paste; redo brings it back. The room is checked by UnitId
                // rather than by reference.
                Click(frm, "picUndo_Click");
                Assert.Same(room, Assert.Single(floor.AllRoomUnit));
                Click(frm, "picRedo_Click");
                Assert.Equal(2, floor.AllRoomUnit.Count);
                Assert.Contains(floor.AllRoomUnit, r => r.UnitId == copy.UnitId);
            }
        }

        [Fact]
        public void SelectedRoomIsDeletedWithTheKeyAndTheDeleteUndone()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                OpenProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                RoomUnit room = DropRoom(frm);
                // This is a click at the room's position without any movement, which chooses the
                // room for the Delete key.
                Mouse(frm, "panel1_MouseDown", MouseButtons.Left, 250, 200);
                Mouse(frm, "panel1_MouseUp", MouseButtons.Left, 250, 200);

                AnswerMessageBox(DialogResult.Yes);
                Key(frm, Keys.Delete);
                Assert.Empty(floor.AllRoomUnit);

                Click(frm, "picUndo_Click");
                // After undo the room is matched by UnitId. Redo must remove it again.
                Assert.Single(floor.AllRoomUnit, r => r.UnitId == room.UnitId);
                Click(frm, "picRedo_Click");
                Assert.Empty(floor.AllRoomUnit);
            }
        }

        [Fact]
        public void ClickedRoomOfTheWizardIsDeletedWithItsIndoorUnitByTheKey()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                WhenShown<FrmProjectSetting>(f =>
                {
                    // The first Next reaches the page holding the room count. Three rooms are
                    // asked for, then the wizard is finished.
                    Click(f, "btnDown_Click");
                    ((Control)Field(f, "txt_RoomNumber")).Text = "3";
                    Click(f, "btnDown_Click");
                    Click(f, "btnOk_Click");
                });
                Click(frm, "kcmProjectNew_Click");
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                // Of the wizard's three rooms, the middle one is deleted, so the assertion can see
                // that its neighbours remain in order.
                RoomUnit room = floor.AllRoomUnit.Single(r => r.UnitFlag == "System1_Room_2");
                IDACUnit unit = Assert.Single(room.IDACUnitList);
                // beside its indoor unit (a click on the unit chooses the unit, and Delete takes the unit only)
                Point inRoom = new Point(room.Origin.X + room.lengthB - 5, room.Origin.Y + 5);
                Mouse(frm, "panel1_MouseDown", MouseButtons.Left, inRoom.X, inRoom.Y);
                Mouse(frm, "panel1_MouseUp", MouseButtons.Left, inRoom.X, inRoom.Y);

                AnswerMessageBox(DialogResult.Yes);
                Key(frm, Keys.Delete);
                // The rooms on either side remain in their order.
                Assert.Equal(new[] { "System1_Room_1", "System1_Room_3" }, floor.AllRoomUnit.Select(r => r.UnitFlag).ToArray());
                // The room's indoor unit also leaves the floor's list of all units.
                Assert.DoesNotContain(unit, floor.FloorAllUnitList);
            }
        }

        [Fact]
        public void RoomIsCopiedPastedAndDeletedFromItsContextMenu()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                OpenProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                RoomUnit room = RoomWithIndoorUnit(frm);
                Control panel = (Control)Field(frm, "panel1");
                // beside its indoor unit
                Point inRoom = new Point(room.Origin.X + room.lengthB - 20, room.Origin.Y + 10);

                // a right click on the room gives the room's menu
                Mouse(frm, "panel1_MouseDown", MouseButtons.Right, inRoom.X, inRoom.Y);
                // A right click on a room swaps the panel's context menu to the room menu and
                // chooses that room.
                Assert.Same(Field(frm, "cmRoomOp"), panel.ContextMenuStrip);
                Assert.Same(room, Field(frm, "currChooseRoom"));
                Click(frm, "copyMenu_Click");
                // on a blank spot, the menu offers the paste
                Mouse(frm, "panel1_MouseDown", MouseButtons.Right, 900, 900);
                // On a blank spot the menu becomes the undo/redo one, and it offers the paste once
                // something has been copied.
                Assert.Same(Field(frm, "cmUndoRedo"), panel.ContextMenuStrip);
                Assert.True(((ToolStripItem)Field(frm, "pasteMenu")).Available);
                Click(frm, "pasteMenu_Click");
                Assert.Equal(2, floor.AllRoomUnit.Count);
                RoomUnit copy = floor.AllRoomUnit.Last();
                Assert.NotEqual(room.UnitId, copy.UnitId);
                Assert.Single(copy.IDACUnitList);

                // The pasted copy lies elsewhere, so the same point again chooses the original
                // room. After the delete, only the copy remains.
                Mouse(frm, "panel1_MouseDown", MouseButtons.Right, inRoom.X, inRoom.Y);
                AnswerMessageBox(DialogResult.Yes);
                Click(frm, "deleteMenu_Click");
                Assert.Same(copy, Assert.Single(floor.AllRoomUnit));
                Click(frm, "picUndo_Click");
                Assert.Equal(2, floor.AllRoomUnit.Count);
                Assert.Contains(floor.AllRoomUnit, r => r.UnitId == room.UnitId);
                Click(frm, "picRedo_Click");
                Assert.Same(copy, Assert.Single(floor.AllRoomUnit));
            }
        }

        /// <summary>
        /// The rules under the edit commands: a delete that is not confirmed keeps the room, a room
        /// without indoor units is not pasted, and a deleted room that was copied is not offered
        /// for pasting.
        /// </summary>
        [Fact]
        public void UnconfirmedDeleteKeepsTheRoomAnEmptyOrDeletedRoomIsNotPasted()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                OpenProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                RoomUnit room = DropRoom(frm);
                Mouse(frm, "panel1_MouseDown", MouseButtons.Left, 250, 200);
                Mouse(frm, "panel1_MouseUp", MouseButtons.Left, 250, 200);
                // Answering No leaves the room in place.
                AnswerMessageBox(DialogResult.No);
                Key(frm, Keys.Delete);
                Assert.Same(room, Assert.Single(floor.AllRoomUnit));

                Key(frm, Keys.Control | Keys.C);
                // The room has no indoor units, so Ctrl+V adds nothing.
                Key(frm, Keys.Control | Keys.V);
                Assert.Same(room, Assert.Single(floor.AllRoomUnit));

                Mouse(frm, "panel1_MouseDown", MouseButtons.Right, 250, 200);
                Click(frm, "copyMenu_Click");
                AnswerMessageBox(DialogResult.Yes);
                Click(frm, "deleteMenu_Click");
                Assert.Empty(floor.AllRoomUnit);
                // Once the copied room has been deleted, the same spot is blank, and the menu
                // hides the paste.
                Mouse(frm, "panel1_MouseDown", MouseButtons.Right, 250, 200);
                Assert.Same(Field(frm, "cmUndoRedo"), ((Control)Field(frm, "panel1")).ContextMenuStrip);
                Assert.False(((ToolStripItem)Field(frm, "pasteMenu")).Available);
            }
        }

        [Fact]
        public void BothFrameChosenIndoorUnitsOfARoomAreDeletedByTheKey()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                OpenProject(frm);
                RoomUnit room = RoomWithIndoorUnit(frm);
                // A second unit from the same package list is dropped 60 to the right of the first
                // one, still inside the room.
                ListViewItem idu = ((Panel)frm.panelHash[frm.strCurrChooseACGroup]).Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
                    .First(i => ((FrmMain.ToolData)i.Tag).Type == "idac");
                Drop(frm, idu, DrawingPoint(frm, 280, 170));
                Assert.Equal(2, room.IDACUnitList.Count);
                // as a frame drawn over both units leaves them
                room.IDACUnitList.ForEach(u => u.IsFrameChoose = true);

                AnswerMessageBox(DialogResult.Yes);
                Key(frm, Keys.Delete);
                Assert.Empty(room.IDACUnitList);
            }
        }
    }
}
