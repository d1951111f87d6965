/*
 * Builds a one-floor design project in memory and checks the model's rules on it. It checks that
 * FileMag saves the project encrypted and reopens it with names, ids, loads, units and connect
 * points intact, that a copied floor is independent of its source, and that room area follows the
 * room's drawing. It also checks that area-based load is load per m² times area, and that the
 * indoor-unit connection check keeps one error per unit until the unit is connected. Every test
 * builds a fresh project through NewProject. The file tests write to a uniquely named temp file
 * and delete it in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using GarsaLin.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// The design model (project, floor, rooms, units) through FileMag and the rules its classes hold.
    /// </summary>
    public class ModelTests
    {
        /// <summary>
        /// A floor "F1" with a 4 m x 3 m living room holding one indoor unit, a bedroom, and one outdoor unit.
        /// </summary>
        private static ProjectInfo NewProject(out Floor floor)
        {
            // metric units, as signing in to an area with metric units sets them (other tests sign in elsewhere)
            GarsaLin.Common.UnitConversion.m_bTemperatureC = GarsaLin.Common.UnitConversion.m_bLengthM = GarsaLin.Common.UnitConversion.m_bDimensionsMm = true;
            // The unit flags are static and shared across the test process, so they are set again
            // on each call rather than once.
            GarsaLin.Common.UnitConversion.m_bWeightKg = GarsaLin.Common.UnitConversion.m_bCapacityKw = GarsaLin.Common.UnitConversion.m_bPressurePa = GarsaLin.Common.UnitConversion.m_bVolumeUnit = true;
            ProjectInfo project = new ProjectInfo { ProjectName = "ModelTest", OwnerName = "Owner" };
            project.ThePerson.Name = "Designer";
            floor = new Floor { FloorName = "F1", Num = 1 };

            // Bedroom and living room differ in Num and name so the reopened order can be checked
            // by name.
            RoomUnit living = new RoomUnit { Num = 1, strRoomName = "客厅", UnitFlag = "客厅", lengthA = 160, lengthB = 120 };
            living.Origin = new Point(100, 100);
            living.CoolBurthen = 3.2f;
            living.CoolCharge = 3.2f;
            // SystemNum and Num are set by hand here; nothing in this model assigns them.
            IDACUnit idac = new IDACUnit { Name = "IDU-28", CoolCap = 2.8, SystemNum = "客厅_IDU_1", Num = 1 };
            // The entrance gets no tail point, which leaves the unit unconnected for the
            // connection-check test.
            idac.connectPointList.Add(new ConnectPoint { Position = "entrance" });
            living.IDACUnitList.Add(idac);
            // The view refers to the same IDACUnit object; after reopening it must still point at
            // a unit with this UnitId.
            living.ListViewIDUS.Add(new View_IDUS(idac, project, floor, living));
            RoomUnit bedroom = new RoomUnit { Num = 2, strRoomName = "卧室", UnitFlag = "卧室", lengthA = 120, lengthB = 120 };
            floor.AllRoomUnit.Add(living);
            floor.AllRoomUnit.Add(bedroom);

            // The outdoor unit sits on the floor, not in a room, so it survives only through
            // Floor.ODACUnitList.
            floor.ODACUnitList.Add(new ODACUnit { Name = "VO-120W/A", SystemNum = "F1_1", Num = 1, CoolCap = 12 });
            project.AllFloor.Add(floor);
            return project;
        }

        [Fact]
        public void ProjectSavedByFileMagOpensAgainIntact()
        {
            Floor floor;
            ProjectInfo project = NewProject(out floor);
            // A GUID in "N" format, 32 hex digits with no hyphens, keeps parallel or repeated runs
            // from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "ModelTest_" + Guid.NewGuid().ToString("N") + ".ghs");
            try
            {
                FileMag.SaveProjectWithPath(project, file);
                Assert.True(File.Exists(file));
                // The file is encrypted, so the project name does not show in it as plain text.
                Assert.DoesNotContain("ModelTest", File.ReadAllText(file));

                // Reopening builds new objects, so the assertions below compare values and ids,
                // not references.
                ProjectInfo opened = FileMag.OpenProject(file);

                Assert.NotNull(opened);
                Assert.Equal("ModelTest", opened.ProjectName);
                Assert.Equal("Designer", opened.ThePerson.Name);
                Floor f = Assert.Single(opened.AllFloor);
                Assert.Equal("F1", f.FloorName);
                // Comparing FloorId shows the id is read back from the file rather than generated
                // again on load.
                Assert.Equal(floor.FloorId, f.FloorId);
                Assert.Equal(new[] { "客厅", "卧室" }, f.AllRoomUnit.Select(r => r.strRoomName).ToArray());
                RoomUnit living = f.AllRoomUnit[0];
                Assert.Equal(3.2f, living.CoolCharge);
                IDACUnit idac = Assert.Single(living.IDACUnitList);
                Assert.Equal(floor.AllRoomUnit[0].IDACUnitList[0].UnitId, idac.UnitId);
                Assert.Equal("IDU-28", idac.Name);
                Assert.Equal("entrance", Assert.Single(idac.connectPointList).Position);
                // The reopened view must resolve to the reopened unit, matched by UnitId.
                Assert.Equal(idac.UnitId, Assert.Single(living.ListViewIDUS).IN_Unit.UnitId);
                ODACUnit odac = Assert.Single(f.ODACUnitList);
                Assert.Equal("VO-120W/A", odac.Name);
                Assert.Equal("F1_1", odac.SystemNum);
            }
            finally
            {
                // File.Delete does not throw when the file is absent, so cleanup is harmless if
                // saving failed.
                File.Delete(file);
            }
        }

        [Fact]
        public void FloorKeepsItsCoolingAndHeatingCorrectionFactorsApart()
        {
            Floor floor;
            ProjectInfo project = NewProject(out floor);
            // 0.9 and 1.1 are different values, so writing one field into the other, before or
            // after the round trip, would fail the test.
            floor.correctionfactor = 0.9;
            floor.correctionfactor_H = 1.1;
            Assert.Equal(0.9, floor.correctionfactor);
            Assert.Equal(1.1, floor.correctionfactor_H);

            string file = Path.Combine(Path.GetTempPath(), "ModelTest_" + Guid.NewGuid().ToString("N") + ".ghs");
            try
            {
                FileMag.SaveProjectWithPath(project, file);
                Floor f = Assert.Single(FileMag.OpenProject(file).AllFloor);
                Assert.Equal(0.9, f.correctionfactor);
                Assert.Equal(1.1, f.correctionfactor_H);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CopiedFloorIsAnEqualButSeparateFloor()
        {
            Floor floor;
            NewProject(out floor);

            // The copy is checked for equal content first, then changed to prove it shares no
            // lists or units with the source.
            Floor copy = FileMag.CopyFloor(floor);

            Assert.NotNull(copy);
            // Same-reference equality would also pass the content checks, so identity is excluded
            // here.
            Assert.NotSame(floor, copy);
            Assert.Equal(floor.FloorName, copy.FloorName);
            Assert.Equal(2, copy.AllRoomUnit.Count);
            Assert.Equal("VO-120W/A", Assert.Single(copy.ODACUnitList).Name);
            Assert.Equal("IDU-28", copy.AllRoomUnit[0].IDACUnitList[0].Name);
            // Changing the copy leaves the source floor as it was.
            copy.AllRoomUnit[0].IDACUnitList.Clear();
            copy.ODACUnitList[0].Name = "VO-224W/A";
            Assert.Single(floor.AllRoomUnit[0].IDACUnitList);
            Assert.Equal("VO-120W/A", floor.ODACUnitList[0].Name);
        }

        [Fact]
        public void RoomAreaComesFromItsDrawing()
        {
            Floor floor;
            NewProject(out floor);
            RoomUnit living = floor.AllRoomUnit[0];

            // 160 x 120 plan units of 25 mm: 4 m x 3 m.
            DrawRoomUnit.NewDrawRoom(living);
            // Init works out Area from the shapes NewDrawRoom just made, so Area is compared only
            // after both calls.
            living.Init();
            Assert.Equal(12f, living.Area, 2);

            // An L-shaped room is drawn as two rectangles, 4 m x 1 m and 3 m x 1 m.
            RoomUnit lRoom = new RoomUnit { RoomType = RoomTypeEnum.LForm, lengthA = 160, lengthB = 120, lengthC = 80, lengthD = 40 };
            DrawRoomUnit.NewDrawRoom(lRoom);
            lRoom.Init();
            Assert.Equal(2, lRoom.AllDrawBase.Count);
            // 4 m² plus 3 m² gives 7 m², checked to two decimals.
            Assert.Equal(7f, lRoom.Area, 2);
        }

        [Fact]
        public void RoomLoadIsLoadPerAreaTimesAreaOnlyForAreaRooms()
        {
            Floor floor;
            NewProject(out floor);
            RoomUnit living = floor.AllRoomUnit[0];
            // Area is set directly so this test does not depend on the drawing code.
            living.Area = 12f;
            living.RoomBurthen = 2.5;
            View_IDUS view = living.ListViewIDUS[0];

            // 150 W per m² over 12 m² is 1.8 kW.
            living.IsRoomArea = true;
            // 150 W/m² × 12 m² = 1800 W, returned as 1.8 in kW.
            Assert.Equal(1.8, view.CalAreaBurthen(living, 150, true), 3);
            // A room whose load is given as a whole keeps that load.
            living.IsRoomArea = false;
            // With IsRoomArea false the 150 W/m² argument is ignored and RoomBurthen, 2.5, comes
            // back.
            Assert.Equal(2.5, view.CalAreaBurthen(living, 150, true), 3);
        }

        [Fact]
        public void UnconnectedIndoorUnitShowsOneErrorUntilConnected()
        {
            Floor floor;
            NewProject(out floor);
            IDACUnit idac = floor.AllRoomUnit[0].IDACUnitList[0];

            // The check returns false and records the error on the unit itself, not just in the
            // floor's list.
            Assert.False(CheckVolidHelper.CheckIdusPoint(floor, floor.ErrorMsg));
            Assert.Equal(22042, Assert.Single(idac.ErrorMsg).Id);
            // Checking again replaces the message instead of adding a second one.
            Assert.False(CheckVolidHelper.CheckIdusPoint(floor, floor.ErrorMsg));
            Assert.Single(idac.ErrorMsg);

            // Giving the entrance's tail a point is what the check reads as a connection; the
            // coordinates themselves are not checked.
            idac.connectPointList[0].tailUnit.tailPoint = new Point(300, 120);
            Assert.True(CheckVolidHelper.CheckIdusPoint(floor, floor.ErrorMsg));
            // Passing the check also clears the earlier message from the unit.
            Assert.Empty(idac.ErrorMsg);
        }
    }
}
