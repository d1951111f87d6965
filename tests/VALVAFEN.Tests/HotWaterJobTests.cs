using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VALVAFEN.ACSystem;
using GarsaLin.Forms;
using VALVAFEN.Forms;
using VALVAFEN.Project;
using VALVAFEN.Room;
using Xunit;
using static VALVAFEN.Tests.FrmMainDriver;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// Hot water, through FrmMain's own handlers (FrmMainDriver): a hot-water system made
    /// by the new-project wizard with its generator and water tank, the generator and the tank
    /// chosen in the dialogs FrmMain opens for them, and a water branch placed and joined.
    /// </summary>
    public class HotWaterJobTests
    {
        /// <summary>
        /// 项目 > 新建项目 with the hot-water function type (4) and 空调+热水 ticked (and 地暖 too when
        /// floorHeating), no rooms.
        /// </summary>
        static ProjectInfo NewHotWaterProject(FrmMain frm, bool floorHeating = false)
        {
            return NewProjectWithoutRooms(frm, 4, f =>
            {
                ((CheckBox)Field(f, "chkAC")).Checked = true;
                ((CheckBox)Field(f, "chkWater")).Checked = true;
                ((CheckBox)Field(f, "chkFloor")).Checked = floorHeating;
            });
        }

        [Fact]
        public void NewHotWaterSystemHasItsGeneratorAndWaterTankBesideTheOutdoorUnit()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                NewHotWaterProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");

                Assert.Equal(4, floor.IsHeatPump);
                GeneratorUnti generator = Assert.Single(floor.GeneratorUntiList);
                WaterTankUnit tank = Assert.Single(floor.WaterTankUnitList);
                Assert.True(generator.Origin.X > floor.ODACUnitList[0].Origin.X);
                Assert.True(tank.Origin.X > generator.Origin.X);
            }
        }

        static void DoubleClickAt(FrmMain frm, BaseUnit unit)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 2, unit.Origin.X + 5, unit.Origin.Y + 5, 0);
            frm.GetType().GetMethod("panel1_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, e });
        }

        [Fact]
        public void WaterTankPipeIsSetInTheDialogADoubleClickOpensOnceTheUserAgrees()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                NewHotWaterProject(frm);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                AnswerMessageBox(DialogResult.Yes);
                Control reached = null;
                WhenShown<FrmWaterTank>(f =>
                {
                    ((TextBox)Field(f, "txtBranchLength")).Text = "8";
                    // 确定 where the user clicks it (FrmGenerator's layout): not under the tab control
                    reached = f.GetChildAtPoint(new Point(f.kbOK.Left + f.kbOK.Width / 2, f.kbOK.Top + f.kbOK.Height / 2));
                    if (reached == f.kbOK) f.kbOK.PerformClick();
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                });
                DoubleClickAt(frm, floor.WaterTankUnitList[0]);

                Assert.Equal("kbOK", reached?.Name);
                WaterTankUnit tank = Assert.Single(floor.WaterTankUnitList);
                Assert.Equal(8, tank.PipingLength);
                // the pipe data was refreshed after the change: the dialog closed with OK
                Assert.Empty(Application.OpenForms.OfType<FrmWaterTank>());
                Assert.False(floor.NeedPromptIDACSelected);
            }
        }

        /// <summary>
        /// Floor heating: a water-and-floor-heating system with the wizard's one room, completed as
        /// FrmFloorHeatingNew asks (the room's indoor unit and the outdoor unit chosen from the
        /// hot-water series, all joined), keeps the floor heating of two rows, 25 m² x 80 W/m² and
        /// 15 m² x 100 W/m²: 3.5 kW.
        /// </summary>
        [Fact]
        public void FloorHeatingIsKeptOnceTheSystemsUnitsAreChosen()
        {
            // the boxes answered: 内机已选型,是否重新选型? (the floor heating opens on anything but No)
            using (new UnitJobTests.MessageBoxes())
            using (FrmMain frm = OpenMainWindow())
            {
                WhenShown<FrmProjectSetting>(f =>
                {
                    Click(f, "btnDown_Click");
                    ((ComboBox)Field(f, "cmbFunType")).SelectedValue = 4;
                    ((CheckBox)Field(f, "chkWater")).Checked = true;
                    ((CheckBox)Field(f, "chkFloor")).Checked = true;
                    ((Control)Field(f, "txt_RoomNumber")).Text = "1";
                    Click(f, "btnDown_Click");
                    Click(f, "btnOk_Click");
                });
                Click(frm, "kcmProjectNew_Click");
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                RoomUnit heatRoom = floor.AllRoomUnit.Single(r => r.RoomUnitType == RoomUnitTypeEnum.FloorHeat);
                WhenShown<FrmIDAC>(f =>
                {
                    ((Control)Field(f, "txtUnitCount")).Text = "1";
                    ((Control)Field(f, "txtCalBurthen")).Text = "6";
                    Click(f, "btnRecommand_Click");
                    ((Control)Field(f, "txtBranchLength")).Text = "5";
                    Click(f, "kbOK_Click");
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                });
                DoubleClickAt(frm, floor.AllRoomUnit.Single(r => r != heatRoom).IDACUnitList[0]);
                WhenShown<FrmODAC>(f =>
                {
                    Click(f, "btnCal_Click");
                    Click(f, "kbOK_Click");
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                });
                DoubleClickAt(frm, floor.ODACUnitList[0]);
                WhenShown<FrmFloorHeatingNew>(f =>
                {
                    Control rows = (Control)Field(f, "pnlDetail");
                    ((ctrlFloorHeatRoom)rows.Controls[0]).txtAreaOrCount.Text = "25";
                    Click(f, "BtnAddCtrl_Click");
                    ((ctrlFloorHeatRoom)rows.Controls[1]).txtCapacityDefault.Text = "100";
                    ((ctrlFloorHeatRoom)rows.Controls[1]).txtAreaOrCount.Text = "15";
                    Click(f, "KbOK_Click");
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                });
                DoubleClickAt(frm, heatRoom);

                Assert.Equal("VW-80W/A", floor.ODACUnitList[0].Model);
                RadiantFloorHeatingUnit heating = Assert.Single(floor.RadiantFloorHeatingUnitList);
                Assert.True(heating.OKIsDone);
                Assert.Equal(3.5, heating.ALLCapacity, 2);
                Assert.Equal(new[] { 25.0, 15.0 }, heating.ListViewFloorHeatChild.Select(c => c.AreaOrCount));
            }
        }

        [Fact]
        public void WaterPipeLinkOfAWaterAndFloorHeatingSystemIsNamedInTheDialogADoubleClickOpens()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                NewHotWaterProject(frm, true);
                Floor floor = (Floor)Field(frm, "currChooseFloor");
                WaterTankUnit tank = Assert.Single(floor.WaterTankUnitList);
                Assert.NotEmpty(floor.RadiantFloorHeatingUnitList);
                WaterPipeLinkUnit link = tank.WaterPipeLinkUnit;
                Assert.True(link.Origin.X > floor.GeneratorUntiList[0].Origin.X && link.Origin.X < tank.Origin.X);
                // the wizard joins the link's entrance to the generator
                Assert.Equal("generator", link.connectPointList.Single(p => p.Position == "entrance").tailUnit.conUnitName);
                WhenShown<FrmBranchGAndST>(f =>
                {
                    ((TextBox)Field(f, "txtFlag")).Text = "WL-A";
                    Click(f, "KbOK_Click");
                });
                DoubleClickAt(frm, link);

                Assert.Equal("WL-A", tank.WaterPipeLinkUnit.UnitFlag);
                Assert.Equal(link.UnitId, tank.WaterPipeLinkUnit.UnitId);
                Assert.Empty(Application.OpenForms.OfType<FrmBranchGAndST>());
            }
        }
    }
}
