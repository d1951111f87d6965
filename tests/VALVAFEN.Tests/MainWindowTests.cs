/*
 * Checks FrmMain's start-up state and some of the rules its jobs rest on without running a whole
 * job: the zoom list and room tool, drawing part of a picture when zoomed, the thirty-unit indoor
 * limit, and reading capacity from model names. Private fields and handlers are reached through
 * the local Field and Click helpers, which look members up by name with reflection.
 */
using System;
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
    /// The main window's start (under Xvfb) and the rules its jobs rest on: the system check and
    /// pipe sizing.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Instance members, public or not, so private fields and handlers are found too.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Members).GetValue(owner);
        }

        private static void Click(object owner, string handler)
        {
            // Only handlers whose second parameter takes a plain EventArgs fit the argument array
            // passed here.
            owner.GetType().GetMethod(handler, Members).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        private static FrmMain OpenMainWindow()
        {
            FrmMain frm = new FrmMain();
            // Shows the window and handles pending window messages once before the test reads its
            // fields.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void StartShowsTheZoomListAndTheRoomTool()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                ComboBox zoom = (ComboBox)Field(frm, "cmbScaling");
                // There are 21 zoom steps, and 100% is selected at start.
                Assert.Equal(21, zoom.Items.Count);
                Assert.Equal("100%", ((VALVAFEN.Common.ListItem)zoom.SelectedItem).Text);

                // btnAdd_Click followed by btnScale_Click ends with Scaling at 1.0.
                Click(frm, "btnAdd_Click");
                Click(frm, "btnScale_Click");
                Assert.Equal(1.0f, (float)Field(frm, "Scaling"));

                // the room tool: building shapes and the saved templates, one button each
                Panel roomTool = (Panel)Field(frm, "pnl_Room");
                Assert.Equal(new[] { "建筑结构", "我的户型" }, roomTool.Controls.OfType<Button>().Select(b => b.Text).ToArray());
            }
        }

        /// <summary>
        /// At zoom 200% the drawing helper doubles the target rectangle, and draws the part of the
        /// picture named in picture pixels: the right half of a picture red on the left, blue on
        /// the right.
        /// </summary>
        [Fact]
        public void ZoomedPartOfAPictureIsTheNamedPart()
        {
            ProjectInfo kept = VALVAFEN.ModelView.View_Common.CurProjectInfo;
            try
            {
                VALVAFEN.ModelView.View_Common.CurProjectInfo = new ProjectInfo { Scaling = 2 };
                using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(20, 10))
                using (System.Drawing.Bitmap target = new System.Drawing.Bitmap(40, 40))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(picture))
                    {
                        g.FillRectangle(System.Drawing.Brushes.Red, 0, 0, 10, 10);
                        g.FillRectangle(System.Drawing.Brushes.Blue, 10, 0, 10, 10);
                    }
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(target))
                    {
                        // The destination 0,0,10x10 is doubled to 0,0,20x20, and the source
                        // 10,0,10x10 is the blue right half. So pixel 10,10 is blue, while pixel
                        // 30,30, outside the doubled rectangle, stays transparent with alpha 0.
                        GDIHelper.DrawImage(g, picture, new System.Drawing.Rectangle(0, 0, 10, 10), new System.Drawing.Rectangle(10, 0, 10, 10));
                    }
                    Assert.Equal(System.Drawing.Color.Blue.ToArgb(), target.GetPixel(10, 10).ToArgb());
                    Assert.Equal(0, target.GetPixel(30, 30).A);
                }
            }
            finally
            {
                if (kept != null) VALVAFEN.ModelView.View_Common.CurProjectInfo = kept;
            }
        }

        [Fact]
        public void MoreThanThirtyIndoorUnitsIsOverTheLimit()
        {
            Floor floor = new Floor();
            RoomUnit room = new RoomUnit();
            floor.AllRoomUnit.Add(room);
            for (int i = 0; i < 30; i++)
            {
                room.ListViewIDUS.Add(new View_IDUS(new IDACUnit()));
            }
            // Thirty rows are still within the limit; the 31st makes the check report the count as
            // over.
            Assert.False(CheckVolidHelper.CheckIDUCountOver30(floor));
            room.ListViewIDUS.Add(new View_IDUS(new IDACUnit()));
            Assert.True(CheckVolidHelper.CheckIDUCountOver30(floor));
        }
        [Fact]
        public void PipeSizingReadsTheCapacityFromTheModelName()
        {
            string area = VALVAFEN.Common.LocalSetting.SettingPar.AREA;
            try
            {
                VALVAFEN.Common.LocalSetting.SettingPar.AREA = "1";
                // tenths of a kW; digits after the slash are no part of it
                Assert.Equal(28.0, PipingHelper.GetUnitCap("XX-280W/Y12"), 6);
                // "(U)" names carry kBtu/h
                Assert.Equal(96 / 3.412, PipingHelper.GetUnitCap("XX-96(U)"), 6);
                // An empty model name gives 0.
                Assert.Equal(0, PipingHelper.GetUnitCap(""));
                // AREA 2 gives kBtu/h: the same names give 28.0 x 3.412 = 95.536 and 96 unchanged.
                VALVAFEN.Common.LocalSetting.SettingPar.AREA = "2";
                Assert.Equal(28.0 * 3.412, PipingHelper.GetUnitCap("XX-280W/Y12"), 6);
                Assert.Equal(96, PipingHelper.GetUnitCap("XX-96(U)"), 6);
            }
            finally
            {
                // AREA is a shared static setting, so it is set back for the tests that follow.
                VALVAFEN.Common.LocalSetting.SettingPar.AREA = area;
            }
        }
    }
}
