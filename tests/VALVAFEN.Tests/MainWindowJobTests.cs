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

namespace VALVAFEN.Tests
{
    /// <summary>
    /// The main window's jobs run through FrmMain's own handlers, as its menus call them (under
    /// Xvfb). The modal dialogs they open are answered from a timer on the same thread.
    /// </summary>
    public class MainWindowJobTests
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Members).GetValue(owner);
        }

        private static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, Members).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs answer on the first modal form that matches, once it is open.
        /// </summary>
        private static void WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Modal && match(f));
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        private static void WhenShown<T>(Action<T> answer) where T : Form
        {
            WhenShown(f => f is T, f => answer((T)f));
        }

        private static void AnswerMessageBox(DialogResult result)
        {
            WhenShown(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = result);
        }

        /// <summary>
        /// The screen point the drop code turns into (x, y) on the drawing area.
        /// </summary>
        private static Point DrawingPoint(FrmMain frm, int x, int y)
        {
            Control panel = (Control)Field(frm, "panel1");
            return new Point(frm.Location.X + panel.Left + x, frm.Location.Y + panel.Top + y);
        }

        private static void Drop(FrmMain frm, object item, Point at)
        {
            DragEventArgs drop = new DragEventArgs(new DataObject(item), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            frm.GetType().GetMethod("panel1_DragDrop", Members).Invoke(frm, new object[] { null, drop });
        }

        /// <summary>
        /// A rectangle room from the tool box tab's building group, dropped at (200, 150).
        /// </summary>
        private static RoomUnit DropRoom(FrmMain frm)
        {
            TabControl tabs = (TabControl)Field(frm, "tabCustomerProject");
            tabs.SelectedTab = (TabPage)Field(frm, "tabToolbox");
            Panel roomTool = (Panel)Field(frm, "pnl_Room");
            roomTool.Controls.OfType<Button>().First(b => b.Text == "建筑结构").PerformClick();
            Floor floor = (Floor)Field(frm, "currChooseFloor");
            Drop(frm, new ListViewItem("矩形房间"), DrawingPoint(frm, 200, 150));
            return floor.AllRoomUnit.Last();
        }

        private static FrmMain OpenMainWindow()
        {
            // the templates folder the build makes beside the program
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Files", "Templet"));
            FrmMain frm = new FrmMain();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// A drawing project P1 with one heat-pump system and its outdoor unit, saved by the program's
        /// own project file code and dropped on the drawing area, as a user opens a project file.
        /// </summary>
        private static ProjectInfo OpenProject(FrmMain frm)
        {
            ProjectInfo saved = new ProjectInfo { ProjectName = "P1", IsDrawProject = true, AreaId = VALVAFEN.Common.LocalSetting.SettingPar.AREA };
            Floor system = new Floor { FloorName = "System1", Num = 1, IsHeatPump = 1, Frequency = "50" };
            // each system has its outdoor unit, as the project settings create it
            ODACUnit odu = new ODACUnit { ID = 1, Num = 1, Level = "odus", ImgFileName = "odus.png", Origin = new Point(106, 65), SystemNum = "System1_Odac", floorNum = 1 };
            DrawConnectLines.GetODACConnectPoints(ref odu);
            system.ODACUnitList.Add(odu);
            system.ViewODUSList.Add(new View_ODUS(odu, saved, system));
            saved.AllFloor.Add(system);
            string file = Path.Combine(Path.GetTempPath(), "valvafen-" + Guid.NewGuid().ToString("N") + ".ghs");
            FileMag.SaveProjectWithPath(saved, file);
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
            DragEventArgs drop = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link);
            frm.GetType().GetMethod("panel1_DragDrop", Members).Invoke(frm, new object[] { null, drop });
            ProjectInfo project = (ProjectInfo)Field(frm, "currProject");
            Assert.NotNull(project);
            return project;
        }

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
                Assert.NotEqual(first.Num, copy.Num);
                Assert.NotEqual(first.FloorId, copy.FloorId);
                Assert.Same(copy, View_Common.CurrentFloor);
                Assert.Equal(new[] { first.FloorName, "Copy" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

                // a name that another system holds is refused; the dialog stays open until cancelled
                WhenShown<FrmFloor>(f =>
                {
                    ((Control)Field(f, "txtFloorName")).Text = first.FloorName;
                    AnswerMessageBox(DialogResult.OK);
                    Click(f, "kbOK_Click");
                    f.DialogResult = DialogResult.Cancel;
                });
                Click(frm, "kcmFloorEdit_Click");
                Assert.Equal("Copy", copy.FloorName);

                WhenShown<FrmFloor>(f =>
                {
                    ((Control)Field(f, "txtFloorName")).Text = "Renamed";
                    Click(f, "kbOK_Click");
                });
                Click(frm, "kcmFloorEdit_Click");
                Assert.Equal("Renamed", copy.FloorName);
                Assert.Equal("Renamed", tree.Nodes[0].Nodes[1].Text);

                AnswerMessageBox(DialogResult.Yes);
                Click(frm, "kcmFloorDelete_Click");
                Assert.Same(first, Assert.Single(project.AllFloor));
                Assert.Same(first, Field(frm, "currChooseFloor"));
                Assert.Single(tree.Nodes[0].Nodes.Cast<TreeNode>());
            }
        }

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
                string file = Path.Combine(dir, "P1.ghs");
                Assert.True(File.Exists(file));

                // a project file dropped on the drawing area is opened (the open one is not saved)
                AnswerMessageBox(DialogResult.No);
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
                DragEventArgs drop = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link);
                frm.GetType().GetMethod("panel1_DragDrop", Members).Invoke(frm, new object[] { null, drop });
                ProjectInfo opened = (ProjectInfo)Field(frm, "currProject");
                Assert.NotSame(project, opened);
                Assert.Equal("P1", opened.ProjectName);
                Assert.Equal(systemName, Assert.Single(opened.AllFloor).FloorName);

                // and again from the last-files list
                WhenShown<FrmOpenLast>(f =>
                {
                    ListBox files = (ListBox)Field(f, "lbFiles");
                    files.SelectedItem = files.Items.Cast<string>().First(n => n.EndsWith("P1.ghs"));
                    Click(f, "kbOK_Click");
                });
                AnswerMessageBox(DialogResult.No);
                Click(frm, "kcmProjectOpenLast_Click");
                ProjectInfo reopened = (ProjectInfo)Field(frm, "currProject");
                Assert.NotSame(opened, reopened);
                Assert.Equal("P1", reopened.ProjectName);
                Assert.Equal(systemName, Assert.Single(reopened.AllFloor).FloorName);
            }
        }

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

                string templet = project.ProjectName + floor.FloorName;
                string templetFile = Path.Combine(Application.StartupPath, "Files", "Templet", templet + ".ghst");
                try
                {
                    Click(frm, "savaTempletMenu_Click");
                    Assert.True(File.Exists(templetFile));
                    Assert.Equal(floor.FloorName, project.AllFloor[0].FloorName);

                    // the template group lists it; dropped on the system, it replaces the system's content
                    roomTool.Controls.OfType<Button>().First(b => b.Text == "我的户型").PerformClick();
                    AnswerMessageBox(DialogResult.Yes);
                    Drop(frm, new ListViewItem(templet), DrawingPoint(frm, 200, 150));
                    Floor loaded = Assert.Single(project.AllFloor);
                    Assert.NotSame(floor, loaded);
                    Assert.Same(loaded, Field(frm, "currChooseFloor"));
                    Assert.Equal(floor.FloorName, loaded.FloorName);
                    Assert.Equal(floor.Num, loaded.Num);
                    Assert.Equal(RoomTypeEnum.Rectangle, Assert.Single(loaded.AllRoomUnit).RoomType);
                }
                finally
                {
                    File.Delete(templetFile);
                    File.Delete(Path.ChangeExtension(templetFile, ".jpg"));
                }
            }
        }

        [Fact]
        public void IndoorUnitDroppedInARoomJoinsItAndTheDropIsUndone()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                OpenProject(frm);
                RoomUnit room = DropRoom(frm);

                // the project tab drops units from the package list of the system's series
                TabControl tabs = (TabControl)Field(frm, "tabCustomerProject");
                tabs.SelectedTab = (TabPage)Field(frm, "tabProjectExplorer");
                Panel group = (Panel)frm.panelHash[frm.strCurrChooseACGroup];
                ListViewItem idu = group.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
                    .First(i => ((FrmMain.ToolData)i.Tag).Type == "idac");
                Drop(frm, idu, DrawingPoint(frm, 220, 170));
                IDACUnit unit = Assert.Single(room.IDACUnitList);
                Assert.Single(room.ListViewIDUS, v => v.IN_Unit == unit);

                Click(frm, "picUndo_Click");
                Assert.Empty(room.IDACUnitList);
                Click(frm, "picRedo_Click");
                Assert.Single(room.IDACUnitList, u => u.UnitId == unit.UnitId);
            }
        }

        [Fact]
        public void UndoAndRedoFollowTheFloorsHistory()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                OpenProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                RoomUnit room = new RoomUnit();
                floor.AllRoomUnit.Add(room);

                // the room as a drop adds a unit: recorded on the floor's undo manager
                VALVAFEN.UndoSupport.UndoManager undo = (VALVAFEN.UndoSupport.UndoManager)Field(frm, "m_undoManager");
                frm.GetType().GetMethod("AddUnit_Undo", Members).Invoke(frm, new object[] { undo, room });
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
