using System;
using System.Drawing;
using System.Linq;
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
    /// Piping, through FrmMain's own handlers (FrmMainDriver): connection lines drawn by
    /// clicking two connect points, a branch placed and joined, quick links, the branch dialog, and
    /// the pipe sizes and lengths shown on the lines; then the rules they rest on.
    /// </summary>
    public class PipingJobTests
    {
        /// <summary>
        /// A rectangle room from the tool box dropped at (x, y), and an indoor unit from the project
        /// tab dropped into it.
        /// </summary>
        static IDACUnit DropRoomWithIndoorUnit(FrmMain frm, int x, int y)
        {
            TabControl tabs = (TabControl)Field(frm, "tabCustomerProject");
            tabs.SelectedTab = (TabPage)Field(frm, "tabToolbox");
            ((Panel)Field(frm, "pnl_Room")).Controls.OfType<Button>().First(b => b.Text == "建筑结构").PerformClick();
            Drop(frm, new ListViewItem("矩形房间"), DrawingPoint(frm, x, y));
            RoomUnit room = ((Floor)Field(frm, "currChooseFloor")).AllRoomUnit.Last();
            DropTool(frm, "idac", x + 20, y + 20);
            return Assert.Single(room.IDACUnitList);
        }

        static void DropTool(FrmMain frm, string type, int x, int y)
        {
            TabControl tabs = (TabControl)Field(frm, "tabCustomerProject");
            tabs.SelectedTab = (TabPage)Field(frm, "tabProjectExplorer");
            Panel group = (Panel)frm.panelHash[frm.strCurrChooseACGroup];
            ListViewItem tool = group.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
                .First(i => ((FrmMain.ToolData)i.Tag).Type == type);
            Drop(frm, tool, DrawingPoint(frm, x, y));
        }

        static void DoubleClickAt(FrmMain frm, Point at)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 2, at.X, at.Y, 0);
            frm.GetType().GetMethod("panel1_MouseDoubleClick", Members).Invoke(frm, new object[] { null, e });
        }

        static ConnectPoint Point(BaseUnit unit, string position)
        {
            return unit.connectPointList.Single(p => p.Position == position);
        }

        /// <summary>
        /// The outdoor unit joined to a Y branch by two clicks, the branch above two rooms with an
        /// indoor unit each, joined to them by 系统 > 快速连接竖线.
        /// </summary>
        static BranchUnit BranchQuickLinkedToTwoIndoorUnits(FrmMain frm, out IDACUnit first, out IDACUnit second)
        {
            Floor floor = (Floor)Field(frm, "currChooseFloor");
            first = DropRoomWithIndoorUnit(frm, 200, 300);
            second = DropRoomWithIndoorUnit(frm, 400, 300);
            DropTool(frm, "branch", 150, 120);
            DropTool(frm, "branch", 150, 220);
            BranchUnit branch = floor.BranchUnitList[0];
            ODACUnit odu = floor.ODACUnitList[0];
            ClickAt(frm, Point(odu, "exit_first").headPoint);
            ClickAt(frm, Point(branch, "entrance").headPoint);
            Click(frm, "快速连接竖线ToolStripMenuItem_Click");
            Paint(frm);
            return branch;
        }

        static void ChooseModel(IDACUnit idu, string model)
        {
            // as FrmIDAC leaves the chosen model on the unit's view
            View_IDUS view = View_Common.CurrentFloor.AllRoomUnit.SelectMany(r => r.ListViewIDUS).Single(v => v.IN_Unit == idu);
            AlteVan.db5DataSet.idusDataTable chosen = new AlteVan.db5DataSet.idusDataTable();
            chosen.ImportRow(new AlteVan.db5DataSetTableAdapters.idusTableAdapter().GetData().First(r => r.Name == model));
            view.SelectedModelItem = chosen;
        }

        [Fact]
        public void ConnectionLineIsDrawnFromTheOutdoorUnitToAnIndoorUnit()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                NewProjectWithoutRooms(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                IDACUnit idu = DropRoomWithIndoorUnit(frm, 200, 150);
                ConnectPoint exit = Point(floor.ODACUnitList[0], "exit_first");
                ConnectPoint entrance = Point(idu, "entrance");

                ClickAt(frm, exit.headPoint);
                ClickAt(frm, entrance.headPoint);
                Paint(frm);

                Assert.True(exit.isMatch);
                Assert.Equal(entrance.headPoint, exit.tailUnit.tailPoint);
                Assert.Equal(exit.headPoint, entrance.tailUnit.tailPoint);
                Assert.NotEmpty(floor.conLineList);
                Assert.All(floor.conLineList, l =>
                {
                    Assert.Equal(exit.headPoint, l.primeHeadPoint);
                    Assert.Equal(entrance.headPoint, l.primeTailPoint);
                });
            }
        }

        [Fact]
        public void BranchIsJoinedToTheOutdoorUnitAndQuickLinkedToTheIndoorUnitsBelowIt()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                NewProjectWithoutRooms(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                BranchUnit branch = BranchQuickLinkedToTwoIndoorUnits(frm, out IDACUnit first, out IDACUnit second);
                BranchUnit below = floor.BranchUnitList[1];

                // the clicks joined the outdoor unit to the first branch, which takes its system
                Assert.Equal(floor.ODACUnitList[0].SystemNum, branch.SystemNum);
                Assert.Equal(Point(floor.ODACUnitList[0], "exit_first").headPoint, Point(branch, "entrance").tailUnit.tailPoint);
                // the quick link joined each free outlet to the next object below it
                Assert.Equal(Point(below, "entrance").headPoint, Point(branch, "exit_first").tailUnit.tailPoint);
                Assert.Equal(
                    new[] { Point(first, "entrance").headPoint, Point(second, "entrance").headPoint }.OrderBy(p => p.X),
                    below.connectPointList.Where(p => p.Position != "entrance").Select(p => p.tailUnit.tailPoint).OrderBy(p => p.X));
                Assert.True(Point(first, "entrance").isMatch);
                Assert.True(Point(second, "entrance").isMatch);
                // the lines of both links to the indoor units are laid out
                Assert.Contains(floor.conLineList, l => l.primeTailPoint == Point(first, "entrance").headPoint || l.primeHeadPoint == Point(first, "entrance").headPoint);
                Assert.Contains(floor.conLineList, l => l.primeTailPoint == Point(second, "entrance").headPoint || l.primeHeadPoint == Point(second, "entrance").headPoint);
            }
        }

        [Fact]
        public void BranchLengthAndBendsAreSetInItsDialogAndShownWithItsPipeSize()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                ProjectInfo project = NewProjectWithoutRooms(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                BranchUnit branch = BranchQuickLinkedToTwoIndoorUnits(frm, out IDACUnit first, out IDACUnit second);
                ChooseModel(first, "VX-28D/A");
                ChooseModel(second, "VX-36D/A");
                // as FrmODAC leaves the chosen outdoor model
                AlteVan.db5DataSet.odusDataTable odus = new AlteVan.db5DataSet.odusDataTable();
                odus.ImportRow(new AlteVan.db5DataSetTableAdapters.odusTableAdapter().GetData().First(r => r.Name == "VO-120W/A"));
                floor.ViewODUSList[0].SelectedModelItem = odus;
                // the second branch, below the first, feeds both indoor units
                branch = floor.BranchUnitList[1];

                WhenShown<FrmBRANCH>(f =>
                {
                    Assert.Equal(branch.UnitFlag, ((Control)Field(f, "txt_BranchFlag")).Text);
                    ((Control)Field(f, "txt_Length")).Text = "12";
                    ((Control)Field(f, "txt_Count")).Text = "3";
                    Click(f, "kbOK_Click");
                });
                DoubleClickAt(frm, new Point(branch.Origin.X + 10, branch.Origin.Y + 10));

                Assert.Equal(12, branch.PipingLength, 6);
                Assert.Equal(3, branch.ElbowPipe);
                // the text on the line into the second branch: where it starts (the first branch's
                // first outlet), the pipes for the 2.8 + 3.6 kW below it, the length and the bends
                Assert.Equal(new[] { "B1", "B2" }, floor.BranchUnitList.Select(b => b.UnitFlag));
                Assert.Equal("B1_1:  Φ9.52/Φ15.88(12.00m)  (3)", PipingHelper.GetPipingSizeAndLength(project, floor, branch.UnitId.ToString()));
            }
        }

        /// <summary>
        /// 推荐 in FrmODAC on a heat-pump system piped through a Y branch to two indoor units: the
        /// branch takes its model for the capacity below it, the outdoor unit is kept, and the lines
        /// show the main pipe (sized by the outdoor unit) apart from a branch pipe (by its indoor unit).
        /// </summary>
        [Fact]
        public void OutdoorUnitIsRecommendedForABranchPipedSystemAndItsLinesShowTheirSizes()
        {
            using (UnitJobTests.MessageBoxes boxes = new UnitJobTests.MessageBoxes())
            using (FrmMain frm = OpenMainWindow())
            {
                ProjectInfo project = NewProjectWithoutRooms(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                IDACUnit first = DropRoomWithIndoorUnit(frm, 200, 300);
                IDACUnit second = DropRoomWithIndoorUnit(frm, 400, 300);
                DropTool(frm, "branch", 150, 220);
                BranchUnit branch = Assert.Single(floor.BranchUnitList);
                ODACUnit odu = floor.ODACUnitList[0];
                ClickAt(frm, Point(odu, "exit_first").headPoint);
                ClickAt(frm, Point(branch, "entrance").headPoint);
                Click(frm, "快速连接竖线ToolStripMenuItem_Click");
                Paint(frm);
                ChooseModel(first, "VX-28D/A");
                ChooseModel(second, "VX-36D/A");
                WhenShown<FrmODAC>(f =>
                {
                    ((ComboBox)Field(f, "cbOurdoor")).SelectedValue = 4;
                    ((Control)Field(f, "cboCapacityPercent")).Text = "100";
                    Click(f, "btnCal_Click");
                    Click(f, "kbOK_Click");
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                });
                DoubleClickAt(frm, new Point(odu.Origin.X + 2, odu.Origin.Y + 2));

                Assert.Empty(boxes.Texts);
                Assert.Equal("VM-120W/A", floor.ODACUnitList[0].Model);
                Assert.Equal("YB-01", branch.Model);
                PipingHelper.RefleshDataSource(floor);
                // the main pipe by the outdoor unit's 12 kW, each branch pipe by its indoor unit's
                Assert.Equal("System1_Odac_1:  Φ9.52/Φ15.88(0.00m)  (0)", PipingHelper.GetPipingSizeAndLength(project, floor, odu.ToString()));
                Assert.Equal("B1_2:  Φ6.35/Φ9.52(0.00m)  (0)", PipingHelper.GetPipingSizeAndLength(project, floor, first.UnitId.ToString()));
            }
        }

        [Fact]
        public void ModeConverterIsPlacedJoinedAndSetInItsDialog()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                // a heat recovery system (外机功能类型 热回收) has mode converters in its unit list
                ProjectInfo project = NewProjectWithoutRooms(frm, 3);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                Assert.Equal(3, floor.IsHeatPump);
                IDACUnit idu = DropRoomWithIndoorUnit(frm, 200, 300);
                DropTool(frm, "mode", 150, 150);
                ModeConvertUnit converter = Assert.Single(floor.ModeConvertUnitList);
                Assert.Equal("M1", converter.UnitFlag);

                ClickAt(frm, Point(floor.ODACUnitList[0], "exit_first").headPoint);
                ClickAt(frm, Point(converter, "entrance").headPoint);
                ConnectPoint exit = converter.connectPointList.First(p => p.Position != "entrance");
                ClickAt(frm, exit.headPoint);
                ClickAt(frm, Point(idu, "entrance").headPoint);
                Paint(frm);

                Assert.Equal(floor.ODACUnitList[0].SystemNum, converter.SystemNum);
                Assert.Equal(Point(floor.ODACUnitList[0], "exit_first").headPoint, Point(converter, "entrance").tailUnit.tailPoint);
                Assert.Equal(Point(idu, "entrance").headPoint, exit.tailUnit.tailPoint);
                Assert.Equal("modeconvert", Point(idu, "entrance").tailUnit.conUnitName);
                Assert.Contains(floor.conLineList, l => l.primeHeadPoint == exit.headPoint && l.primeTailPoint == Point(idu, "entrance").headPoint);

                WhenShown<GarsaLin.Forms.FrmModeConvert>(f =>
                {
                    Assert.Equal("M1", ((Control)Field(f, "txt_ModeFlag")).Text);
                    ((Control)Field(f, "txt_Length")).Text = "5";
                    ((Control)Field(f, "txt_Count")).Text = "2";
                    Click(f, "kbOK_Click");
                });
                DoubleClickAt(frm, new Point(converter.Origin.X + 5, converter.Origin.Y + 5));
                Assert.Equal(5, converter.PipingLength, 6);
                Assert.Equal(2, converter.ElbowPipe);

                // 复制 on its menu; a right click on a blank spot offers 粘贴模式转换器, which pastes the copy
                void RightClickAt(Point at) => frm.GetType().GetMethod("panel1_MouseDown", Members).Invoke(frm, new object[] { null, new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0) });
                RightClickAt(new Point(converter.Origin.X + 5, converter.Origin.Y + 5));
                Click(frm, "tsmiCopyModeConverter_Click");
                RightClickAt(new Point(900, 900));
                Assert.True(((ToolStripItem)Field(frm, "modeConvertPaste")).Available);
                Click(frm, "modeConvertPaste_Click");
                Assert.Equal(new[] { "M1", "M2" }, floor.ModeConvertUnitList.Select(m => m.UnitFlag));
                Assert.Equal(2, FileMag.ReadProject(SavedFile(project)).AllFloor.Single().ModeConvertUnitList.Count);
            }
        }

        static string PipeSize(Floor floor, BaseUnit unit)
        {
            string shown = PipingHelper.GetPipingSizeAndLength(floor, unit.UnitId.ToString());
            return shown.Substring(0, shown.IndexOf('('));
        }

        [Fact]
        public void PipeDiametersFollowTheCapacityDownstream()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                NewProjectWithoutRooms(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                BranchQuickLinkedToTwoIndoorUnits(frm, out IDACUnit first, out IDACUnit second);
                BranchUnit below = floor.BranchUnitList[1];
                AlteVan.db5DataSet.odusDataTable odus = new AlteVan.db5DataSet.odusDataTable();
                odus.ImportRow(new AlteVan.db5DataSetTableAdapters.odusTableAdapter().GetData().First(r => r.Name == "VO-120W/A"));
                floor.ViewODUSList[0].SelectedModelItem = odus;

                // an indoor unit's own pipe by its capacity, up to 2.8 kW, then up to 5.6 kW
                ChooseModel(first, "VX-28D/A");
                ChooseModel(second, "VX-36D/A");
                PipingHelper.RefleshDataSource(floor);
                Assert.Equal("Φ6.35/Φ9.52", PipeSize(floor, first));
                Assert.Equal("Φ6.35/Φ12.7", PipeSize(floor, second));
                // a branch's pipe by the sum of the units below it: 6.4 kW is over 5.6
                Assert.Equal("Φ9.52/Φ15.88", PipeSize(floor, below));

                // 5.6 kW is still the smaller pipe, 5.0 too
                ChooseModel(second, "VX-28D/A");
                PipingHelper.RefleshDataSource(floor);
                Assert.Equal("Φ6.35/Φ12.7", PipeSize(floor, below));
                ChooseModel(first, "VX-22D/A");
                PipingHelper.RefleshDataSource(floor);
                Assert.Equal("Φ6.35/Φ12.7", PipeSize(floor, below));
                Assert.Equal("Φ6.35/Φ9.52", PipeSize(floor, first));
            }
        }

        [Fact]
        public void BranchModelIsTheFirstWhoseLoadRangeHoldsTheCapacity()
        {
            Floor floor = new Floor();
            // YB-01 up to 20 kW, YB-02 from 20 to 30 kW (two-way indoor branches)
            Assert.Equal("YB-01", FloorCalculator.GetBranchModel(floor, 12, VALVAFEN.Common.BranchType.Model_Idus_Branch));
            Assert.Equal("YB-01", FloorCalculator.GetBranchModel(floor, 20, VALVAFEN.Common.BranchType.Model_Idus_Branch));
            Assert.Equal("YB-02", FloorCalculator.GetBranchModel(floor, 25, VALVAFEN.Common.BranchType.Model_Idus_Branch));
            Assert.Equal("", FloorCalculator.GetBranchModel(floor, 35, VALVAFEN.Common.BranchType.Model_Idus_Branch));
        }

        [Fact]
        public void PipeLengthRunsAlongBothAxesIn25mmSteps()
        {
            // pipes run only across and down: 30 + 40 plan units of 25 mm
            Assert.Equal(1.75f, DrawConnectLines.CalPipeLength(new Point(0, 0), new Point(30, 40)), 3);
            Assert.Equal(1.75f, DrawConnectLines.CalPipeLength(new Point(30, 40), new Point(0, 0)), 3);
            Assert.Equal(0f, DrawConnectLines.CalPipeLength(new Point(7, 7), new Point(7, 7)), 3);
        }
    }
}
