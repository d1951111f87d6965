using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarsaLin.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using Xunit;
using static VALVAFEN.Tests.FrmMainDriver;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// The selection check from the main window: the flow chart's Check button, the systems
    /// chosen in FrmChooseFloor, FrmAdjustType's OK (FloorCalculator.SelectorCalc on a pool task,
    /// then the changed models and message 24000, or FrmError); then the rules of SelectorCalc.
    /// </summary>
    public class CheckJobTests
    {
        /// <summary>
        /// A metric drawing project whose system has the settings' design conditions and its outdoor
        /// unit of the given model (as FrmODAC leaves it), one room with an indoor unit of the first
        /// model (as FrmIDAC leaves it), joined to the outdoor unit by a line drawn with two clicks.
        /// </summary>
        private static Floor CheckableSystem(FrmMain frm, string outdoorModel)
        {
            OpenProject(frm);
            foreach (FieldInfo metric in typeof(UnitConversion).GetFields(BindingFlags.Static | BindingFlags.Public).Where(f => f.FieldType == typeof(bool)))
            {
                metric.SetValue(null, true);
            }
            Floor floor = (Floor)Field(frm, "currChooseFloor");
            floor.OdusSeries = 5;
            floor.Voltage = "380~415V";
            floor.Phase = 3;
            floor.OutDBT_C = 35; floor.InDBT_C = 27; floor.InWBT_C = 19;
            floor.OutDBT_H = 7; floor.OutWBT_H = 6; floor.InDBT_H = 20;
            // the outdoor unit's connect points, as the project settings give them
            ODACUnit odu = floor.ODACUnitList[0];
            odu.ImgName = "ouds_Min";
            odu.connectPointList.Clear();
            DrawConnectLines.GetODACConnectPoints(ref odu);

            RoomUnit room = DropRoom(frm);
            TabControl tabs = (TabControl)Field(frm, "tabCustomerProject");
            tabs.SelectedTab = (TabPage)Field(frm, "tabProjectExplorer");
            Panel group = (Panel)frm.panelHash[frm.strCurrChooseACGroup];
            Drop(frm, group.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().First(i => ((FrmMain.ToolData)i.Tag).Type == "idac"), DrawingPoint(frm, 220, 170));
            View_IDUS idu = room.ListViewIDUS.Single();
            AlteVan.db5DataSet.idusRow iduModel = AlteVan.IDUSHelper.GetFirstRow();
            idu.SelectedModelItem.Rows.Clear();
            idu.SelectedModelItem.ImportRow(iduModel);
            idu.IN_Unit.Model = iduModel.NameCustomer;
            idu.IN_Unit.CoolCap = iduModel.CoolCap;
            idu.IN_Unit.HeatCap = iduModel.HeatCap;

            View_ODUS view = floor.ViewODUSList[0];
            AlteVan.db5DataSet.odusDataTable chosen = new AlteVan.db5DataSet.odusDataTable();
            chosen.ImportRow(AlteVan.ODUSHelper.GetODUSByName("1", outdoorModel, 1, 50, true));
            view.SelectedModelItem = chosen;
            view.CapacityPercent = 1.0;
            view.CapacityPercentMin = 0.5;

            Paint(frm);
            ClickAt(frm, odu.connectPointList.Single(p => p.Position == "exit_first").headPoint);
            ClickAt(frm, idu.IN_Unit.connectPointList.Single(p => p.Position == "entrance").headPoint);
            Paint(frm);
            Assert.True(idu.IN_Unit.connectPointList[0].isMatch);
            // the line's length
            idu.IN_Unit.PipingLength = 5;
            return floor;
        }

        /// <summary>
        /// The automatic check, 调整方式一 (the indoor units are fitted to their rooms), cooling only, the
        /// total cooling figure, of the checkable system's room, whose unit is 30 m of pipe from the outdoor
        /// unit and 10 m above it and whose load is <paramref name="share"/> of the unit's cooling capacity
        /// with its corrections; run on a pool task, as the program runs it, given a minute.
        /// </summary>
        private static RoomUnit FitCoolingOnlyRoom(FrmMain frm, double share, out string model, out double coolCap)
        {
            Floor floor = CheckableSystem(frm, "VM-120WM/B");
            ProjectInfo project = (ProjectInfo)Field(frm, "currProject");
            project.CheckingMethod = 1;
            project.AdjustType = 0;
            floor.HeatingCool = 0;
            floor.CoolCalType = 0;
            RoomUnit room = floor.AllRoomUnit.Single();
            View_IDUS idu = room.ListViewIDUS.Single();
            model = idu.IN_Unit.Model;
            coolCap = idu.IN_Unit.CoolCap;
            idu.BranchLength = 30;
            idu.FallHeight = 10;
            FloorCalculator.SetProjectModificition(project);
            double fall = FloorCalculator.GetIDUFallHeightCoefficien(floor, 1, idu.FallHeight, FloorCalculator.GetIDUToODUPipingLength(floor, idu, false), floor.ViewODUSList[0].GetSelectModelItem());
            double temperature = FloorCalculator.GetEnvironmentTempModify(floor, true, room);
            double frosting = FloorCalculator.GetFrostingCoefficient(floor, false);
            Assert.Equal(0.95, fall);
            room.RoomBurthen = coolCap * temperature * fall * frosting * share;

            // a unit taken as too small is changed for another model or copied
            DataTable changed;
            int errors;
            System.Threading.Tasks.Task check = System.Threading.Tasks.Task.Run(() => FloorCalculator.SelectorCalc(project, new List<Floor> { floor }, out changed, out errors));
            Assert.True(check.Wait(TimeSpan.FromSeconds(60)));
            return room;
        }

        [Fact]
        public void CheckButtonChecksTheChosenSystemAndShowsTheChangedModels()
        {
            // the flow chart is kept in FlowChartCommon for the one main window a program has: an
            // earlier test's window holds it, so this window builds its own as at the start
            typeof(FlowChartCommon).GetField("mFlowChart", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            using (new KeptUnits())
            using (FrmMain frm = OpenMainWindow())
            {
                try
                {
                    Floor floor = CheckableSystem(frm, "VM-224WM/B");
                    ProjectInfo project = (ProjectInfo)Field(frm, "currProject");
                    project.CheckingMethod = 1;

                    ToolStrip flow = (ToolStrip)Field(frm, "toolStripFlow");
                    ToolStripItem check = flow.Items.Cast<ToolStripItem>().Single(i => i.Name == "other_Cal");
                    bool closed = false;
                    List<DataRow> changed = null;
                    WhenShown<VALVAFEN.Forms.FrmChooseFloor>(f =>
                    {
                        ((VALVAFEN.ControlEx.DataGridViewEx)Field(f, "dvgFloor")).CheckRow(floor.FloorId.ToString(), true);
                        WhenShown<GarsaLin.Forms.FrmAdjustType>(a =>
                        {
                            // 调整方式二: the series' own models are the candidates
                            ((RadioButton)Field(a, "rbtAdjustType2")).Checked = true;
                            WhenShown<GarsaLin.Forms.FrmModelChanged>(m =>
                            {
                                changed = ((DataTable)((DataGridView)Field(m, "dataGridViewEx1")).DataSource).Rows.Cast<DataRow>().ToList();
                                AnswerMessageBox(DialogResult.OK);
                                Click(m, "kbOK_Click");
                            });
                            Click(a, "kbOK_Click");
                            // the check runs on a pool task, which closes the dialog when it is done
                            DateTime until = DateTime.Now.AddSeconds(60);
                            while (a.DialogResult == DialogResult.None && DateTime.Now < until)
                            {
                                Application.DoEvents();
                            }
                            closed = a.DialogResult == DialogResult.OK;
                            if (!closed)
                            {
                                Console.WriteLine("not closed; refresh " + FloorCalculator.bRefreshForMainPanel + " checked " + floor.Checked + " " + floor.IsSuccess);
                                a.DialogResult = DialogResult.Cancel;
                            }
                        });
                        Click(f, "btnOK_Click");
                    });
                    frm.GetType().GetMethod("toolStripFlow_ItemClicked", Members).Invoke(frm, new object[] { flow, new ToolStripItemClickedEventArgs(check) });

                    Assert.True(closed);
                    DataRow row = Assert.Single(changed);
                    Assert.Equal("VM-224WM/B", row["MODELOLD"]);
                    Assert.Equal("VM-120WM/B", row["MODELNEW"]);
                    Assert.Equal(1, project.AdjustType);
                    Assert.True(floor.Checked);
                    Assert.True(floor.IsSuccess);
                    Assert.Equal("VM-120WM/B", floor.ODACUnitList[0].Model);
                }
                finally
                {
                    ThreadManager.IsClose();
                }
            }
        }

        [Fact]
        public void SelectorCalcCountsTheErrorsOfWhatItCannotFit()
        {
            using (new KeptUnits())
            using (FrmMain frm = OpenMainWindow())
            {
                Floor floor = CheckableSystem(frm, "VM-224WM/B");
                ProjectInfo project = (ProjectInfo)Field(frm, "currProject");
                List<Floor> chosen = new List<Floor> { floor };
                DataTable changed;
                int errors;

                // automatic check, 调整方式一: the series has no model of its kind, so nothing fits
                project.CheckingMethod = 1;
                project.AdjustType = 0;
                Assert.False(FloorCalculator.SelectorCalc(project, chosen, out changed, out errors));
                Assert.Equal(1, errors);
                Assert.Null(changed);
                Assert.False(floor.IsSuccess);
                Assert.Equal(24007, Assert.Single(floor.ODACUnitList[0].ErrorMsg).Id);
                Assert.Equal("VM-224WM/B", floor.ODACUnitList[0].Model);

                // 调整方式二 fits the smaller model: listed as changed, and the errors are cleared
                project.AdjustType = 1;
                Assert.True(FloorCalculator.SelectorCalc(project, chosen, out changed, out errors));
                Assert.Equal(0, errors);
                DataRow row = Assert.Single(changed.Rows.Cast<DataRow>());
                Assert.Equal(new object[] { "VM-224WM/B", "VM-120WM/B" }, new[] { row["MODELOLD"], row["MODELNEW"] });
                Assert.Empty(floor.ODACUnitList[0].ErrorMsg);
                Assert.True(floor.Checked && floor.IsSuccess);
                Assert.DoesNotContain("other_Cal", floor.ListUnitNeedRecommend);

                // checked again, the model now fits and nothing is listed
                Assert.True(FloorCalculator.SelectorCalc(project, chosen, out changed, out errors));
                Assert.Empty(changed.Rows);

                // an outdoor unit without a model stops the check before the units are fitted
                floor.ViewODUSList[0].SelectedModelItem.Rows.Clear();
                Assert.False(FloorCalculator.SelectorCalc(project, chosen, out changed, out errors));
                Assert.Equal(1, errors);
                Assert.Null(changed);
                Assert.Equal(24033, Assert.Single(floor.ODACUnitList[0].ErrorMsg).Id);
                Assert.False(floor.IsSuccess);
            }
        }

        [Fact]
        public void BurthenCalcSelectorCheckOfAGoodSystemOpensNoErrorDialog()
        {
            using (new KeptUnits())
            using (FrmMain frm = OpenMainWindow())
            {
                CheckableSystem(frm, "VM-120WM/B");
                ProjectInfo project = (ProjectInfo)Field(frm, "currProject");
                bool shown = false;
                Timer errorDialog = WhenShown(f => f is GarsaLin.Forms.FrmError, f => { shown = true; f.Close(); });

                BurthenCalc.SelectorCalc(project);

                errorDialog.Dispose();
                Assert.Empty(BurthenCalc.AllSelectorError);
                Assert.False(shown);
            }
        }

        [Fact]
        public void AutomaticCheckKeepsAnIndoorUnitWhoseCorrectedCoolingCapacityCoversTheRoom()
        {
            using (new KeptUnits())
            using (FrmMain frm = OpenMainWindow())
            {
                string model;
                double coolCap;
                // the room's load just under the unit's cooling capacity with its corrections
                RoomUnit room = FitCoolingOnlyRoom(frm, 0.99, out model, out coolCap);

                Assert.Equal(model, Assert.Single(room.ListViewIDUS).IN_Unit.Model);
            }
        }

        [Fact]
        public void AutomaticCheckCopiesAnIndoorUnitWhoseCorrectedCoolingCapacityFallsShortOfTheRoom()
        {
            using (new KeptUnits())
            using (FrmMain frm = OpenMainWindow())
            {
                string model;
                double coolCap;
                // the room's load just over the unit's cooling capacity with its corrections: the
                // series has no smaller model, so the unit is copied
                RoomUnit room = FitCoolingOnlyRoom(frm, 1.01, out model, out coolCap);

                // two units of the model, each shown in its own row with the model's capacity
                Assert.Equal(2, room.IDACUnitList.Count);
                Assert.Equal(room.IDACUnitList, room.ListViewIDUS.Select(v => v.IN_Unit));
                Assert.All(room.ListViewIDUS, v => Assert.Equal(new object[] { model, coolCap }, new object[] { v.IN_Unit.Model, v.IN_Unit.CoolCap }));
            }
        }

        [Fact]
        public void SelectorCalcCountsAnUnlinkedIndoorUnitAndPassesAGoodSystemAfterAnError()
        {
            using (new KeptUnits())
            using (FrmMain frm = OpenMainWindow())
            {
                Floor floor = CheckableSystem(frm, "VM-120WM/B");
                ProjectInfo project = (ProjectInfo)Field(frm, "currProject");
                project.CheckingMethod = 1;
                project.AdjustType = 1;
                DataTable changed;
                int errors;

                // a system without an outdoor model checked first leaves the good one after it passing
                Floor broken = new Floor { FloorName = "S0" };
                ODACUnit odu = new ODACUnit();
                broken.ODACUnitList.Add(odu);
                broken.ViewODUSList.Add(new View_ODUS(odu, project, broken) { SelectedModelItem = new AlteVan.db5DataSet.odusDataTable() });
                Assert.False(FloorCalculator.SelectorCalc(project, new List<Floor> { broken, floor }, out changed, out errors));
                Assert.Equal(1, errors);
                Assert.Empty(floor.ErrorMsg);
                Assert.True(floor.IsSuccess);
                Assert.True(FloorCalculator.SelectorCalc(project, new List<Floor> { floor }, out changed, out errors));
                Assert.True(floor.IsSuccess);

                // the indoor unit's line taken away: its messages are counted
                IDACUnit idu = floor.AllRoomUnit.Single().IDACUnitList.Single();
                idu.connectPointList[0].isMatch = false;
                idu.connectPointList[0].tailUnit = new CorrespondUnit();
                Assert.False(FloorCalculator.SelectorCalc(project, new List<Floor> { floor }, out changed, out errors));
                Assert.True(errors > 0);
                Assert.Contains(idu.ErrorMsg, m => m.Id == 22042);
                Assert.False(floor.IsSuccess);
            }
        }
    }
}
