/*
 * These tests work systems through the main window by the FrmMainDriver helpers: a dialog handler
 * is set up with WhenShown before the click that opens its dialog, and the handler fills the
 * dialog and closes it. Other tests build floors by hand, call CheckVolidHelper's checks directly,
 * and read the error numbers those checks leave on each unit's ErrorMsg list or in an error
 * collection passed in. The last test swaps the static View_Common.CurrentFloor and restores it in
 * a finally block, so later tests see the floor they started with.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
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
    /// Systems from the main window (FrmMainDriver): indoor units grouped, the system menu's check
    /// items, the error list; then the rules of the system check (CheckVolidHelper) that the other
    /// test classes leave out.
    /// </summary>
    public class SystemJobTests
    {
        /// <summary>
        /// The rows that the main window's error list (错误列表) shows for the current system.
        /// </summary>
        private static List<DataRow> ErrorList(FrmMain frm)
        {
            // Stays null if the error dialog never opens, and the Assert.NotNull below then fails
            // the test instead of returning nothing.
            List<DataRow> rows = null;
            WhenShown<GarsaLin.Forms.FrmError>(f =>
            {
                // The rows are copied out of the grid's DataTable before OK closes the dialog.
                DataGridView grid = (DataGridView)Field(f, "dgv");
                rows = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().ToList();
                Click(f, "kbOK_Click");
            });
            // The handler above is set up first, so it runs once this click shows the dialog.
            Click(frm, "btnopenError_Click");
            Assert.NotNull(rows);
            return rows;
        }

        /// <summary>
        /// The check counts a point as linked only when its tail has a point set: a CorrespondUnit
        /// left at (0, 0) fails, as the T-branch entrance below shows.
        /// </summary>
        private static ConnectPoint Linked(string position)
        {
            return new ConnectPoint { Position = position, tailUnit = new CorrespondUnit { tailPoint = new Point(10, 20) } };
        }

        private static ConnectPoint Open(string position)
        {
            return new ConnectPoint { Position = position };
        }

        [Fact]
        public void IndoorUnitIsGroupedUnderACentralController()
        {
            // The floor read after OpenProject is the system whose id and name each group member
            // must carry.
            using (new KeptUnits())
            using (FrmMain frm = OpenMainWindow())
            {
                ProjectInfo project = OpenProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                RoomUnit room = DropRoom(frm);
                IDACUnit unit = DropIndoorUnit(frm, room);

                // 系统 > 集中控制器: a new group, the unit checked in the system's tree and added to it
                WhenShown<FrmTempForm>(f =>
                {
                    // The group-name dialog opens from inside the controller dialog, so its
                    // handler is nested and set up before btnAddroup_Click.
                    WhenShown<FrmAddTemPGoup>(g =>
                    {
                        ((Control)Field(g, "txtGroupName")).Text = "G1";
                        Click(g, "kbOK_Click");
                    });
                    Click(f, "btnAddroup_Click");
                    TreeView groups = (TreeView)Field(f, "treeGroup");
                    TreeView units = (TreeView)Field(f, "treeIdus");
                    groups.Nodes[0].Checked = true;
                    groups.SelectedNode = groups.Nodes[0];
                    // Single fails if the unit is missing from the first node's leaves or appears
                    // there twice.
                    TreeNode leaf = units.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Tag == unit);
                    leaf.Checked = true;
                    units.SelectedNode = leaf;
                    Click(f, "butAdd_Click");
                    Click(f, "kbOK_Click");
                });
                // This menu click opens FrmTempForm, whose handler above does the grouping.
                Click(frm, "tsmiCentralControl_Click");

                // Exactly one group and one member: anything the dialog added twice fails here.
                Group group = Assert.Single(project.groupList);
                Assert.Equal("G1", group.Name);
                GroupIdus member = Assert.Single(project.groupIdusList);
                Assert.Equal(group.Id, member.GroupId);
                Assert.Equal(unit.UnitId, member.IdusId);
                Assert.Equal(floor.FloorId, member.FloorId);
                Assert.Equal(floor.FloorName, member.FloorName);
                Assert.Equal(group.ControlModel, member.ControlModel);
            }
        }

        /// <summary>
        /// 系统 > 系统检查 lists db5's check items; a double click on a row opens that item with the
        /// items of its own check (its SysCheckId).
        /// </summary>
        [Fact]
        public void SystemCheckMenuOpensTheSeriesCheckItems()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                List<string> titles = null, models = null;
                List<int> items = null;
                string title = null;
                WhenShown<FrmSysCheck>(f =>
                {
                    DataGridView grid = (DataGridView)Field(f, "dataGridViewEx1");
                    titles = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["ColTitle"].Value)).ToList();
                    // The item dialog is opened only when the list has three rows; with any other
                    // count, the assertion on the titles fails and shows the list.
                    if (titles.Count == 3)
                    {
                        WhenShown<FrmSysCheckItem>(i =>
                        {
                            title = ((Control)Field(i, "txtTitle")).Text;
                            models = ((ListBox)Field(i, "listodusModels")).Items.Cast<object>().Select(o => o.ToString()).ToList();
                            items = ((DataTable)((DataGridView)Field(i, "dataGridViewEx1")).DataSource).Rows.Cast<DataRow>().Select(r => (int)r["ID"]).ToList();
                            Click(i, "bntCancel_Click");
                        });
                        // the third item, the one of the second check
                        grid.CurrentCell = grid.Rows[2].Cells["ColTitle"];
                        // Rows 0 and 2 share a title, so the ID list (3) is what shows that the
                        // third row opened its own check's items.
                        Click(f, "dataGridViewEx1_DoubleClick");
                    }
                    // Closes the check list, so the menu click below returns.
                    Click(f, "button1_Click");
                });
                Click(frm, "tsmiSysCheck_Click");

                Assert.Equal(new[] { "最大配管长度", "最大落差", "最大配管长度" }, titles);
                Assert.Equal("最大配管长度", title);
                Assert.Equal(new[] { "VO-280W/A" }, models);
                Assert.Equal(new[] { 3 }, items);
            }
        }

        [Fact]
        public void ErrorListShowsTheSystemsErrorsUntilTheyAreMended()
        {
            using (new KeptUnits())
            using (FrmMain frm = OpenMainWindow())
            {
                OpenProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                RoomUnit room = DropRoom(frm);
                IDACUnit unit = DropIndoorUnit(frm, room);
                View_IDUS view = room.ListViewIDUS.Single(v => v.IN_Unit == unit);
                // The list is empty before any check has run.
                Assert.Empty(ErrorList(frm));

                // the checks the outdoor unit's selection runs first: models, then links
                Assert.False(CheckVolidHelper.CheckAllUnitModel(floor, false, true, true, false, null));
                Assert.False(CheckVolidHelper.CheckAllUnitPoint(floor, false, true, true, null, false));
                List<DataRow> rows = ErrorList(frm);
                // 22042 is the unlinked-point error and 24009 the missing-model error; they are
                // sorted so that the order of the rows does not matter.
                Assert.Equal(new[] { 22042, 24009 }, rows.Select(r => (int)r["ID"]).OrderBy(i => i).ToArray());
                Assert.All(rows, r => Assert.Equal(floor.FloorName, r["FloorName"]));

                // linked, as a connection line links it: a click on the drawing area clears its error
                ConnectPoint point = unit.connectPointList[0];
                // A non-zero tail point and isMatch together stand for a drawn line; the private
                // mouse handler is reached by reflection with a null sender.
                point.tailUnit = new CorrespondUnit { tailPoint = new Point(300, 120) };
                point.isMatch = true;
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 600, 500, 0);
                frm.GetType().GetMethod("panel1_MouseDown", Members).Invoke(frm, new object[] { null, click });
                // Only the missing-model error is left.
                Assert.Equal(24009, (int)Assert.Single(ErrorList(frm))["ID"]);

                // a model chosen, as the indoor unit's dialog chooses it and checks the models again
                view.SelectedModelItem.Rows.Clear();
                // The first product row replaces the empty selection.
                view.SelectedModelItem.ImportRow(AlteVan.IDUSHelper.GetFirstRow());
                // This check alone clears 24009, and the list ends empty.
                Assert.True(CheckVolidHelper.CheckIdusModel(floor, null));
                Assert.Empty(ErrorList(frm));
            }
        }
        [Fact]
        public void BranchesAndModeConvertersNeedTheirOutletsLinked()
        {
            Floor floor = new Floor { FloorName = "S1" };
            BranchUnit y = new BranchUnit { UnitFlag = "Y1" };
            y.connectPointList.AddRange(new[] { Linked("entrance"), Linked("exit_1"), Open("exit_2") });
            floor.BranchUnitList.Add(y);

            // a Y branch needs every end linked; checked again, its message is replaced, not added
            List<UnitErrorMsg> errors = new List<UnitErrorMsg>();
            // The check is run twice on the same list; the single 22042 after the second run shows
            // that a message is replaced rather than added.
            Assert.False(CheckVolidHelper.CheckAllUnitPoint(floor, true, true, false, errors));
            Assert.False(CheckVolidHelper.CheckAllUnitPoint(floor, true, true, false, errors));
            Assert.Equal(22042, Assert.Single(y.ErrorMsg).Id);
            // Every collected error is tagged as a branch unit.
            Assert.All(errors, e => Assert.Equal((int)VALVAFEN.Common.UnitType.branchUnit, e.UnitType));
            y.connectPointList[2] = Linked("exit_2");
            // A null error list is accepted.
            Assert.True(CheckVolidHelper.CheckAllUnitPoint(floor, true, true, false, null));
            Assert.Empty(y.ErrorMsg);

            // a four-way T branch needs its entrance and two of its outlets
            BranchUnit t = new BranchUnit { UnitFlag = "T1" };
            // The entrance has a tail with no point set, so it fails as unlinked although exit_1
            // and exit_2 are linked.
            t.connectPointList.AddRange(new[] { new ConnectPoint { Position = "entrance", tailUnit = new CorrespondUnit() }, Linked("exit_1"), Linked("exit_2"), Open("exit_3"), Open("exit_4") });
            floor.BranchTUnitList.Add(t);
            Assert.False(CheckVolidHelper.CheckAllUnitPoint(floor, true, true, false, null));
            Assert.Equal(22042, Assert.Single(t.ErrorMsg).Id);
            t.connectPointList[0] = Linked("entrance");
            Assert.True(CheckVolidHelper.CheckAllUnitPoint(floor, true, true, false, null));
            Assert.Empty(t.ErrorMsg);
            // With only exit_1 linked, the error becomes 28018 (too few outlets) in place of
            // 22042.
            t.connectPointList[2] = Open("exit_2");
            Assert.False(CheckVolidHelper.CheckAllUnitPoint(floor, true, true, false, null));
            Assert.Equal(28018, Assert.Single(t.ErrorMsg).Id);

            // a four-way mode converter needs two linked outlets; a union outlet counts as two
            Floor recovery = new Floor { FloorName = "S2" };
            // The converter has four outlets; only exit_1 is linked, which gives 28013.
            ModeConvertUnit convert = new ModeConvertUnit { MaxSplitCount = 4 };
            convert.connectPointList.AddRange(new[] { Linked("entrance"), Linked("exit_1"), Open("exit_2"), Open("exit_3"), Open("exit_4") });
            recovery.ModeConvertUnitList.Add(convert);
            errors = new List<UnitErrorMsg>();
            Assert.False(CheckVolidHelper.CheckAllUnitPoint(recovery, true, false, false, errors));
            Assert.Equal(28013, Assert.Single(errors).Id);
            // exit_1 as a union outlet counts as two linked outlets, so the converter check passes
            // without more links.
            convert.connectPointList[1].UnionPoint = true;
            Assert.True(CheckVolidHelper.CheckModeConvertPoint(recovery, null));
        }

        [Fact]
        public void UnitsWithoutAModelAreMarkedUntilOneIsChosen()
        {
            Floor floor = new Floor { FloorName = "S1" };
            // the branch check reads the current system's kind
            Floor current = View_Common.CurrentFloor;
            // The branch check reads this floor's kind from the static current floor.
            View_Common.CurrentFloor = floor;
            try
            {
                BranchUnit branch = new BranchUnit { UnitFlag = "Y1" };
                floor.BranchUnitList.Add(branch);
                RoomUnit room = new RoomUnit { RoomUnitType = RoomUnitTypeEnum.IDAC };
                IDACUnit unit = new IDACUnit();
                // An empty idus table means no model has been chosen for the unit.
                View_IDUS view = new View_IDUS(unit) { SelectedModelItem = new AlteVan.db5DataSet.idusDataTable() };
                room.IDACUnitList.Add(unit);
                room.ListViewIDUS.Add(view);
                // A room with no indoor unit gives 24033.
                RoomUnit empty = new RoomUnit { RoomUnitType = RoomUnitTypeEnum.IDAC };
                floor.AllRoomUnit.Add(room);
                floor.AllRoomUnit.Add(empty);

                // every group is checked, though the branches already failed
                List<UnitErrorMsg> errors = new List<UnitErrorMsg>();
                // It returns false, yet the errors still hold both 24009s (branch and unit) and
                // the empty room's 24033: each group is checked after an earlier one fails.
                Assert.False(CheckVolidHelper.CheckAllUnitModel(floor, false, true, true, false, errors));
                Assert.Equal(new[] { 24009, 24009, 24033 }, errors.Select(e => e.Id).OrderBy(i => i).ToArray());
                Assert.Equal(24009, Assert.Single(branch.ErrorMsg).Id);
                Assert.Equal(24009, Assert.Single(unit.ErrorMsg).Id);
                Assert.Equal(24033, Assert.Single(empty.ErrorMsg).Id);

                // chosen models clear their units' messages
                floor.AllRoomUnit.Remove(empty);
                branch.Model = "BR-01";
                view.SelectedModelItem.ImportRow(AlteVan.IDUSHelper.GetFirstRow());
                Assert.True(CheckVolidHelper.CheckAllUnitModel(floor, false, true, true, false, null));
                Assert.Empty(branch.ErrorMsg);
                Assert.Empty(unit.ErrorMsg);
                // The check copies the chosen row's NameCustomer to the unit's Model.
                Assert.Equal(view.SelectedModelItem[0].NameCustomer, unit.Model);
            }
            finally
            {
                // Restored even if an assertion fails, so other tests keep the original floor.
                View_Common.CurrentFloor = current;
            }
        }
    }
}
