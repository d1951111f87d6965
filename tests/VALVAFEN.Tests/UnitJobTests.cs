using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
    /// Indoor and outdoor units chosen from the product data, through FrmMain's own
    /// handlers (FrmMainDriver).
    /// </summary>
    public class UnitJobTests
    {
        /// <summary>
        /// Answers every message box that opens until disposed, and keeps its text: a box the
        /// step did not expect fails the test instead of stopping the run.
        /// </summary>
        internal sealed class MessageBoxes : IDisposable
        {
            private readonly Timer timer = new Timer { Interval = 100 };
            public readonly List<string> Texts = new List<string>();

            public MessageBoxes()
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", Members);
                        Texts.Add(text == null ? box.Text : (string)text.GetValue(box));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        private static void DoubleClick(FrmMain frm, Point at)
        {
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 2, at.X, at.Y, 0);
            frm.GetType().GetMethod("panel1_MouseDoubleClick", Members).Invoke(frm, new object[] { null, click });
        }

        /// <summary>
        /// 项目 > 新建项目: the wizard's three pages with their defaults but no rooms, then Finish:
        /// one system with its outdoor unit.
        /// </summary>
        private static Floor OpenSystem(FrmMain frm)
        {
            // no rooms of its own: the rooms are drawn
            Assert.NotNull(NewProjectWithoutRooms(frm));
            // the project tab: the system's unit group
            TabControl tabs = (TabControl)Field(frm, "tabCustomerProject");
            tabs.SelectedTab = (TabPage)Field(frm, "tabProjectExplorer");
            return (Floor)Field(frm, "currChooseFloor");
        }

        /// <summary>
        /// FrmIDAC opened by a double click on the unit, as the user fills it: the room's type (its
        /// load limit asks once: Yes, no limit), the series, the loads in kW and the branch pipe in
        /// m, then 其他型号 (FrmIDACExp, or FrmIDACExp_AHUKit for the kit series) and the row
        /// picked there, then OK. Returns the models the list offered.
        /// </summary>
        private static List<string> ChooseIndoorModel(FrmMain frm, IDACUnit unit, int series, string cool, string heat, Func<List<string>, int> pick)
        {
            List<string> offered = null;
            WhenShown<FrmIDAC>(f =>
            {
                WhenShown<GarsaLin.UIUtil.MessageBoxExp>(b => b.DialogResult = DialogResult.Yes);
                ((ComboBox)Field(f, "cmbRoomType")).SelectedValue = 3;
                ((ComboBox)Field(f, "cmb_IdusSerial")).SelectedValue = series;
                ((Control)Field(f, "txtCalBurthen")).Text = cool;
                ((Control)Field(f, "txtCalBurthenH")).Text = heat;
                ((Control)Field(f, "txtBranchLength")).Text = "5";
                WhenShown(x => x is GarsaLin.Forms.FrmIDACExp || x is GarsaLin.Forms.FrmIDACExp_AHUKit, x =>
                {
                    DataGridView grid = (DataGridView)Field(x, "dgvIDU");
                    string column = x is GarsaLin.Forms.FrmIDACExp ? "ClmModel" : "ClmKitModel";
                    offered = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[column].Value).ToList();
                    grid.CurrentCell = grid.Rows[pick(offered)].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Click(x, "kbOK_Click");
                });
                Click(f, "btn_OtherModel_Click");
                Click(f, "kbOK_Click");
                // a refusal keeps the dialog open: it is closed, and the test fails on its message
                if (f.Visible) f.DialogResult = DialogResult.Cancel;
            });
            DoubleClick(frm, new Point(unit.Origin.X + 2, unit.Origin.Y + 2));
            return offered;
        }

        private static Point HeadPoint(BaseUnit unit, string position)
        {
            return unit.connectPointList.Single(p => p.Position == position).headPoint;
        }

        /// <summary>
        /// A room drawn on the system with an indoor unit dropped in it, given the model offered
        /// last for the series.
        /// </summary>
        private static RoomUnit RoomWithChosenIndoorModel(FrmMain frm, Floor floor, int series, string cool, string heat, out List<string> offered)
        {
            RoomUnit room = DropRoom(frm);
            offered = ChooseIndoorModel(frm, DropIndoorUnit(frm, room), series, cool, heat, models => models.Count - 1);
            // the dialog writes the room back to the system as a new copy
            return floor.AllRoomUnit.Single(r => r.UnitId == room.UnitId);
        }

        [Fact]
        public void IndoorUnitTakesTheModelChosenFromTheProductData()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (FrmMain frm = OpenMainWindow())
            {
                Floor floor = OpenSystem(frm);
                List<string> offered;
                RoomUnit saved = RoomWithChosenIndoorModel(frm, floor, 2, "6", "7", out offered);

                Assert.Empty(boxes.Texts);
                Assert.Equal(new[] { "VX-56C/A", "VX-71C/A" }, offered);
                IDACUnit chosen = Assert.Single(saved.IDACUnitList);
                Assert.Equal("VX-71C/A", chosen.Model);
                Assert.Equal(7.1, chosen.CoolCap, 2);
                Assert.Equal("VX-71C/A", Assert.Single(saved.ListViewIDUS).GetSelectModelItem().Name);
                Assert.Equal(3, saved.RoomNameID);
                Assert.Equal(6, saved.RoomBurthen, 2);
                // the drawn room started from the system's indoor conditions (FrmIDAC refuses a
                // room whose dry bulb is not above its wet bulb)
                Assert.Equal(floor.InDBT_C, saved.InDBT_C);
                Assert.True(saved.InDBT_C > saved.InWBT_C);

                // FrmIDAC again: the model's remote (遥控器) and wired (线控器, its standard one)
                // controllers; the remote chosen, both kept in the saved project
                List<string> remotes = null, wired = null;
                WhenShown<FrmIDAC>(f =>
                {
                    ComboBox remote = (ComboBox)Field(f, "cmb_Telecontroller");
                    remotes = remote.Items.Cast<IdacController>().Select(c => c.CustomerName).ToList();
                    wired = ((ComboBox)Field(f, "cmb_Remote")).Items.Cast<IdacController>().Select(c => c.CustomerName).ToList();
                    remote.SelectedIndex = 1;
                    Click(f, "kbOK_Click");
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                });
                DoubleClick(frm, new Point(chosen.Origin.X + 2, chosen.Origin.Y + 2));
                Assert.Equal(new[] { "", "RC-1" }, remotes);
                Assert.Equal(new[] { "", "WC-1" }, wired);
                View_IDUS kept = FileMag.ReadProject(SavedFile((ProjectInfo)Field(frm, "currProject"))).AllFloor.Single().AllRoomUnit.Single().ListViewIDUS.Single();
                Assert.Equal(new[] { "RC-1", "WC-1" }, kept.IdacControllerList.Select(c => c.ControllerName).OrderBy(n => n));
            }
        }

        /// <summary>
        /// FrmIDAC's room type (its load limit answered Yes) switches the series to the one
        /// recommended for the room: a bedroom (2) takes the duct series (1).
        /// </summary>
        [Fact]
        public void RoomTypeChangeTakesTheSeriesRecommendedForTheRoom()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (FrmMain frm = OpenMainWindow())
            {
                Floor floor = OpenSystem(frm);
                IDACUnit unit = DropIndoorUnit(frm, DropRoom(frm));
                object series = null;
                WhenShown<FrmIDAC>(f =>
                {
                    ((ComboBox)Field(f, "cmb_IdusSerial")).SelectedValue = 2;
                    WhenShown<GarsaLin.UIUtil.MessageBoxExp>(b => b.DialogResult = DialogResult.Yes);
                    ((ComboBox)Field(f, "cmbRoomType")).SelectedValue = 2;
                    series = ((ComboBox)Field(f, "cmb_IdusSerial")).SelectedValue;
                    f.DialogResult = DialogResult.Cancel;
                });
                DoubleClick(frm, new Point(unit.Origin.X + 2, unit.Origin.Y + 2));

                Assert.Equal(1, series);
            }
        }

        /// <summary>
        /// 推荐 on the duct series (1): the smallest duct model that covers the room's load, its
        /// capacity read from its name by the static pressure check, then OK.
        /// </summary>
        [Fact]
        public void DuctRoomTakesTheRecommendedModel()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (FrmMain frm = OpenMainWindow())
            {
                Floor floor = OpenSystem(frm);
                RoomUnit room = DropRoom(frm);
                IDACUnit unit = DropIndoorUnit(frm, room);
                WhenShown<FrmIDAC>(f =>
                {
                    WhenShown<GarsaLin.UIUtil.MessageBoxExp>(b => b.DialogResult = DialogResult.Yes);
                    ((ComboBox)Field(f, "cmbRoomType")).SelectedValue = 3;
                    ((ComboBox)Field(f, "cmb_IdusSerial")).SelectedValue = 1;
                    ((Control)Field(f, "txtCalBurthen")).Text = "2.3";
                    ((Control)Field(f, "txtCalBurthenH")).Text = "2.6";
                    ((Control)Field(f, "txtBranchLength")).Text = "5";
                    ((Control)Field(f, "txtUnitCount")).Text = "1";
                    Click(f, "btnRecommand_Click");
                    Click(f, "kbOK_Click");
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                });
                DoubleClick(frm, new Point(unit.Origin.X + 2, unit.Origin.Y + 2));

                Assert.Empty(boxes.Texts);
                RoomUnit saved = floor.AllRoomUnit.Single(r => r.UnitId == room.UnitId);
                Assert.Equal("VX-28D/A", Assert.Single(saved.IDACUnitList).Model);
            }
        }

        [Fact]
        public void IndoorUnitOfTheAhuKitSeriesTakesAKitFromTheProductData()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (FrmMain frm = OpenMainWindow())
            {
                Floor floor = OpenSystem(frm);
                // the AHU kit series: its models are the kits that have an indoor model
                List<string> offered;
                RoomUnit saved = RoomWithChosenIndoorModel(frm, floor, 3, "12", "14", out offered);

                Assert.Empty(boxes.Texts);
                Assert.Equal(new[] { "KIT-140" }, offered);
                View_IDUS kit = Assert.Single(saved.ListViewIDUS);
                Assert.Equal(2, kit.IsNewWind);
                Assert.Equal("KIT-140", kit.IN_Unit.Model);
                Assert.Equal(14.0, kit.IN_Unit.CoolCap, 2);
            }
        }

        [Fact]
        public void OutdoorUnitPipedToTheIndoorUnitTakesTheModelChosenFromTheProductData()
        {
            // the flow chart is kept in FlowChartCommon for the one main window a program has: this
            // window builds its own as at the start
            typeof(GarsaLin.Common.FlowChartCommon).GetField("mFlowChart", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            using (MessageBoxes boxes = new MessageBoxes())
            using (FrmMain frm = OpenMainWindow())
            {
                Floor floor = OpenSystem(frm);
                List<string> offered;
                RoomUnit room = RoomWithChosenIndoorModel(frm, floor, 2, "6", "7", out offered);
                ODACUnit odu = floor.ODACUnitList[0];
                // the outdoor unit piped to the indoor unit by two clicks
                ClickAt(frm, HeadPoint(odu, "exit_first"));
                ClickAt(frm, HeadPoint(room.IDACUnitList[0], "entrance"));
                WhenShown<FrmODAC>(f =>
                {
                    // the series whose models carry their capacity in the name, then 其他型号: its
                    // outdoor models, smallest first
                    ((ComboBox)Field(f, "cbOurdoor")).SelectedValue = 4;
                    WhenShown<FrmODACexp>(x =>
                    {
                        DataGridView grid = (DataGridView)Field(x, "dgvODU");
                        offered = ((List<AlteVan.db5DataSet.odusRow>)grid.DataSource).Select(r => r.Name).ToList();
                        grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        Click(x, "kbOK_Click");
                    });
                    Click(f, "btnother_Click");
                    Click(f, "kbOK_Click");
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                });
                DoubleClick(frm, new Point(odu.Origin.X + 2, odu.Origin.Y + 2));

                Assert.Empty(boxes.Texts);
                Assert.Equal(new[] { "VM-120W/A", "VM-224W/A", "VM-280W/A" }, offered);
                View_ODUS view = Assert.Single(floor.ViewODUSList);
                Assert.Equal("VM-120W/A", view.GetSelectModelItem().Name);
                Assert.Equal("VM-120W/A", floor.ODACUnitList[0].Model);
                // the flow strip moves on to its Check step
                Assert.True(((ToolStrip)Field(frm, "toolStripFlow")).Items["other_Cal"].Enabled);
            }
        }

        /// <summary>
        /// 推荐 (FrmODAC's recommendation) sizes the outdoor unit for the indoor units piped to it:
        /// the load over the chosen capacity ratio gives the capacity needed, the smallest model of
        /// the series that has it is taken if the indoor units fill it to at least the least ratio
        /// (50 %), and nothing is taken otherwise.
        /// </summary>
        [Fact]
        public void OutdoorRecommendationTakesTheSmallestModelThatTheIndoorUnitsFillEnough()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (FrmMain frm = OpenMainWindow())
            {
                Floor floor = OpenSystem(frm);
                List<string> offered;
                // one 7.1 kW indoor unit
                RoomUnit room = RoomWithChosenIndoorModel(frm, floor, 2, "6", "7", out offered);
                ODACUnit odu = floor.ODACUnitList[0];
                ClickAt(frm, HeadPoint(odu, "exit_first"));
                ClickAt(frm, HeadPoint(room.IDACUnitList[0], "entrance"));
                List<string> recommended = new List<string>();
                WhenShown<FrmODAC>(f =>
                {
                    ((ComboBox)Field(f, "cbOurdoor")).SelectedValue = 4;
                    Control ratio = (Control)Field(f, "cboCapacityPercent");
                    Control model = (Control)Field(f, "txtChooseModel");
                    // 100 %: 7.1 kW needed, the 12 kW model, filled to 59 %
                    ratio.Text = "100";
                    Click(f, "btnCal_Click");
                    recommended.Add(model.Text);
                    // 50 %: 14.2 kW needed, the 22.4 kW model would be filled to 32 %: none
                    ratio.Text = "50";
                    Click(f, "btnCal_Click");
                    recommended.Add(model.Text);
                    ratio.Text = "100";
                    Click(f, "btnCal_Click");
                    recommended.Add(model.Text);
                    Click(f, "kbOK_Click");
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                });
                DoubleClick(frm, new Point(odu.Origin.X + 2, odu.Origin.Y + 2));

                Assert.Equal(new[] { "VM-120W/A", "", "VM-120W/A" }, recommended);
                // the one refusal: no outdoor unit recommended
                Assert.Single(boxes.Texts);
                Assert.Equal("VM-120W/A", Assert.Single(floor.ViewODUSList).GetSelectModelItem().Name);
            }
        }

        /// <summary>
        /// The static pressure typed in FrmODAC reaches the system only when OK applies it: Cancel
        /// keeps the stored pressure, and OK after a pressure edit asks for the model to be chosen
        /// again until 其他型号 picks one. The mini series' smallest model takes 0 to 40 Pa, as
        /// 维护 > 外机静压维护 adds the range.
        /// </summary>
        [Fact]
        public void OutdoorPressureEditReachesTheSystemOnlyWhenOkAppliesANewPick()
        {
            Assert.True(AlteVan.OdusPressureHelper.AddData(0, "VM", "VM-120W/A", "0~40", "", false));
            try
            {
                using (MessageBoxes boxes = new MessageBoxes())
                using (FrmMain frm = OpenMainWindow())
                {
                    Floor floor = OpenSystem(frm);
                    List<string> offered;
                    RoomUnit room = RoomWithChosenIndoorModel(frm, floor, 2, "6", "7", out offered);
                    ODACUnit odu = floor.ODACUnitList[0];
                    ClickAt(frm, HeadPoint(odu, "exit_first"));
                    ClickAt(frm, HeadPoint(room.IDACUnitList[0], "entrance"));
                    List<double> stored = new List<double>();
                    // the dialog opened by a double click on the outdoor unit: the series, the
                    // pressure typed, 其他型号 and its first model, then OK (Cancel if it stays open)
                    // or Cancel; the system's pressure afterwards
                    Action<string, bool, bool> outdoorDialog = (pressure, pick, ok) =>
                    {
                        WhenShown<FrmODAC>(f =>
                        {
                            ((ComboBox)Field(f, "cbOurdoor")).SelectedValue = 4;
                            if (pressure != null)
                                ((Control)Field(f, "txtPresure")).Text = pressure;
                            if (pick)
                            {
                                WhenShown<FrmODACexp>(x =>
                                {
                                    DataGridView grid = (DataGridView)Field(x, "dgvODU");
                                    grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                                    Click(x, "kbOK_Click");
                                });
                                Click(f, "btnother_Click");
                            }
                            if (ok)
                                Click(f, "kbOK_Click");
                            if (f.Visible) Click(f, "kbCancel_Click");
                        });
                        DoubleClick(frm, new Point(odu.Origin.X + 2, odu.Origin.Y + 2));
                        stored.Add(Assert.Single(floor.ViewODUSList).odusPressure);
                    };
                    outdoorDialog(null, true, true);
                    Assert.Empty(boxes.Texts);
                    // OK after a new pressure without a new pick: refused, and the dialog cancelled
                    outdoorDialog("20", false, true);
                    Assert.Equal(new[] { VALVAFEN.Comm.Localization.GetShonMsg("22038") }, boxes.Texts);
                    outdoorDialog("30", false, false);
                    outdoorDialog("20", true, true);
                    outdoorDialog(null, false, true);

                    Assert.Single(boxes.Texts);
                    Assert.Equal(new[] { 0.0, 0.0, 0.0, 20.0, 20.0 }, stored);
                    Assert.Equal("VM-120W/A", floor.ViewODUSList[0].GetSelectModelItem().Name);
                }
            }
            finally
            {
                foreach (AlteVan.db5DataSet.OdusPressureRow row in AlteVan.OdusPressureHelper.GetData("VM-120W/A"))
                    AlteVan.OdusPressureHelper.Delete(row.ID);
            }
        }

        private static List<string> GridCells(Form f, string grid)
        {
            return ((DataGridView)Field(f, grid)).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => Convert.ToString(c.Value)).ToList();
        }

        /// <summary>
        /// The tables the unit choices read, opened from the main window's menus: 维护 >
        /// 内机静压高低顺序维护 (static pressures by model), 系统 > 推荐 > 室外机推荐 and 推荐内机.
        /// </summary>
        [Fact]
        public void PlugIsActiveOnlyForTheOutdoorSeriesItsListNames()
        {
            // the plug's settings file beside the program, listing outdoor series 12 and 13 for this area
            string path = ((string)typeof(GarsaLin.Common.PlugConfig).GetField("PlugPath", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Replace('\\', '/');
            FieldInfo loaded = typeof(GarsaLin.Common.PlugConfig).GetField("PlugXML", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.False(System.IO.File.Exists(path));
            bool made = !System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(path));
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            try
            {
                System.IO.File.WriteAllText(path, "<root><ApplyAreaID>" + VALVAFEN.Common.LocalSetting.SettingPar.AREA + "</ApplyAreaID>"
                    + "<ApplyODUSSeriesID>12,13</ApplyODUSSeriesID><IDUSAreaID>9</IDUSAreaID></root>");
                loaded.SetValue(null, null);

                Assert.True(GarsaLin.Common.PlugConfig.IsActive(new Floor { OdusSeries = 12 }));
                Assert.Equal("9", GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(new Floor { OdusSeries = 13 }));
                // series 1 and 3 are not listed, though "12" and "13" hold their digits
                Assert.False(GarsaLin.Common.PlugConfig.IsActive(new Floor { OdusSeries = 1 }));
                Assert.Equal(VALVAFEN.Common.LocalSetting.SettingPar.AREA.ToString(), GarsaLin.Common.PlugConfig.GetAreaIDFromPlugConfig(new Floor { OdusSeries = 3 }));
            }
            finally
            {
                System.IO.File.Delete(path);
                if (made) System.IO.Directory.Delete(System.IO.Path.GetDirectoryName(path));
                loaded.SetValue(null, null);
            }
        }

        [Fact]
        public void UnitTablesOpenFromTheMenusWithTheProductRows()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (FrmMain frm = OpenMainWindow())
            {
                List<string> pressures = null, outdoor = null, indoor = null;
                WhenShown<FrmidusPressEdit>(f => { pressures = GridCells(f, "dvgparts"); f.DialogResult = DialogResult.Cancel; });
                Click(frm, "内机静压高低顺序维护ToolStripMenuItem_Click");
                WhenShown<GarsaLin.Forms.FrmODURecommend>(f => { outdoor = GridCells(f, "dgvODURecommend"); f.DialogResult = DialogResult.Cancel; });
                Click(frm, "toolStripMenuItem1_Click");
                WhenShown<GarsaLin.Forms.FrmRoomIdus>(f => { indoor = GridCells(f, "dgvRoomIdus"); f.DialogResult = DialogResult.Cancel; });
                Click(frm, "tsmiRecommendIdu_Click");

                Assert.Empty(boxes.Texts);
                Assert.Contains("VX-22D/A", pressures);
                Assert.Contains("VX-36D/A", pressures);
                Assert.Contains("10~100", pressures);
                Assert.Contains("VO-224W/A;VO-280W/A", outdoor);
                Assert.Contains("VX-56C/A", indoor);
                Assert.Contains("VX-28D/A", indoor);
            }
        }

        /// <summary>
        /// A fresh-air unit whose static pressure no model takes: the message lists the optional
        /// pressure range of the product data ("0~50" for VX-22D/A) less the 50 Pa tolerance.
        /// </summary>
        [Fact]
        public void FreshAirPressureOutOfEveryRangeGivesTheOptionalRangeInTheMessage()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                Floor current = View_Common.CurrentFloor;
                View_Common.CurrentFloor = new Floor { FloorName = "S1" };
                try
                {
                    View_IDUS view = new View_IDUS(new IDACUnit { Serial = "NewWind", IsWindIDUS = 1, StaticPressure = 200 });
                    AlteVan.db5DataSet.idusRow vx22 = AlteVan.IDUSHelper.GetIDUSByName("VX-22D/A", 2.2, "50");
                    string message;
                    Assert.Empty(view.getIDUDataSatisfyPressure_NewWind(new List<AlteVan.db5DataSet.idusRow> { vx22 }, null, new RoomUnit(), 1, out message));
                    Assert.EndsWith("-50~50", message);
                }
                finally
                {
                    View_Common.CurrentFloor = current;
                }
            }
        }
    }
}
