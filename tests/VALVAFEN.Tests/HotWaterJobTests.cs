using System;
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
    /// Job 11, hot water, through FrmMain's own handlers (FrmMainDriver): a hot-water system made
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
                WhenShown<FrmWaterTank>(f =>
                {
                    ((TextBox)Field(f, "txtBranchLength")).Text = "8";
                    Click(f, "KbOK_Click");
                });
                DoubleClickAt(frm, floor.WaterTankUnitList[0]);

                WaterTankUnit tank = Assert.Single(floor.WaterTankUnitList);
                Assert.Equal(8, tank.PipingLength);
                // the pipe data was refreshed after the change: the dialog closed with OK
                Assert.Empty(Application.OpenForms.OfType<FrmWaterTank>());
                Assert.False(floor.NeedPromptIDACSelected);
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
