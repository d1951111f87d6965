using System.Linq;
using AlteVan;
using BurthenCalculator;
using IxdaRa;
using ModeSelector;
using Xunit;

namespace VALVAFEN.Tests
{
    // Selection through the facades on the shipped product data (019's sample rows): the
    // single-phase series VSN (outdoor VO-120N 12 kW, VO-140N 14 kW, VO-280N 28 kW) and the
    // cassette indoor series (ID 2: VX-56C/A 5.6 kW, VX-71C/A 7.1 kW).
    public class ModeSelectorTests
    {
        private static OutdoorSerial Vsn()
        {
            return new OutdoorSerial { ID = 2, Serial = "多联机", SubSerial = "V系列北美" };
        }

        private static BurthenRoom Room(int num, float coolLoad)
        {
            return new BurthenRoom
            {
                Name = num.ToString(), Use = "卧室", RoomNum = num, FloorNum = 1, Area = 20f,
                IndoorSerial = new IndoorSerial { ID = 2, Serial = "Cassette", SubSerial = "卡式机" },
                CoolBurthen = coolLoad, HeatBurthen = coolLoad
            };
        }

        [Fact]
        public void FastFacadeSelectsIndoorsPerRoomAndTheOutdoorForTheSystem()
        {
            BurthenSystem system = new BurthenSystem { AcSystemNum = "1", OutdoorKind = Vsn() };
            system.Rooms.Add(Room(1, 5000f));
            system.Rooms.Add(Room(2, 4000f));
            BurthenHouse house = new BurthenHouse
            {
                TemperatureNeed = ETemperatureNeed.COOL, PowerMode = EPowerType.单相220V,
                CoolOutDbTem = 35f, CoolOutWbTem = 24f, HeatOutDbTem = 7f
            };
            house.Systems.Add(system);

            ModelHouse result = FastSelectorFacade.FastSelectModel(house);

            ModelSystem selected = Assert.Single(result.Systems);
            Assert.False(selected.SelectionInfo.HasError);
            Assert.Equal("1", selected.SystemNum);
            // 5.6 + 5.6 kW of indoors over the default link rate 1.1 needs 10.2 kW: the 12 kW unit.
            Assert.Equal("VO-120N", selected.Outdoor.Model);
            Assert.All(selected.Rooms, r => Assert.Equal("VX-56C/A", r.Indoors[0].Model));
            Assert.All(selected.Rooms, r => Assert.Equal(1, r.AdviceIndoorNum));
        }

        [Fact]
        public void SystemSelectionSizesTheOutdoorForTheRoomsOfTheHouse()
        {
            // 北城 apartment rooms, loads calculated from the city data: a 14 m² bedroom (VX-56C/A)
            // and a 26 m² living room (VX-71C/A) need 12.7 kW at link rate 1.0, two bedrooms more
            // 23.9 kW; each outdoor's capacity is corrected at the indoor wet bulb (19 °C).
            string[] uses = { "主卧", "客厅", "次卧", "次卧" };
            float[] areas = { 14f, 26f, 12f, 10f };
            string[] outdoors = new[] { 2, 4 }.Select(count =>
            {
                ArchBurthenHouse arch = new ArchBurthenHouse { Name = "h", LieCity = "北城", ArchStyle = "公寓", TemperatureNeed = ETemperatureNeed.COOL, PowerMode = EPowerType.单相220V, CoolOutDbTem = 35f, CoolOutWbTem = 24f };
                for (int i = 0; i < count; i++)
                {
                    ArchBurthenRoom room = new ArchBurthenRoom { Name = (i + 1).ToString(), Use = uses[i], RoomNum = i + 1, FloorNum = 1, Area = areas[i], Height = 2.6f, Top = "非顶层", Underground = "非底层", IndoorSerial = new IndoorSerial { ID = 2, Serial = "Cassette", SubSerial = "卡式机" } };
                    room.Walls.Add(new ArchWall { Area = 10f, IsOutwall = true });
                    arch.Rooms.Add(room);
                }
                BurthenHouse house = HouseBurthenCalculator.S_GetBurthenHouse(arch);
                BurthenSystem system = new BurthenSystem { AcSystemNum = "1", OutdoorKind = Vsn() };
                system.Rooms.AddRange(house.Rooms);
                house.Systems.Add(system);

                ModelSystem selected = SelectorFacade.SelectModel(house).Systems[0];

                Assert.False(selected.SelectionInfo.HasError);
                return selected.Outdoor.Model;
            }).ToArray();

            Assert.Equal(new[] { "VO-140N", "VO-280N" }, outdoors);
        }

        [Fact]
        public void RoomLoadBeyondTheSeriesIsSplitOverSeveralIndoors()
        {
            // 12 kW: no single cassette covers it, two VX-71C/A (14.2 kW) do.
            BurthenSystem system = new BurthenSystem { AcSystemNum = "1", OutdoorKind = Vsn() };
            system.Rooms.Add(Room(1, 12000f));
            BurthenHouse house = new BurthenHouse { TemperatureNeed = ETemperatureNeed.COOL, PowerMode = EPowerType.单相220V };
            house.Systems.Add(system);

            ModelRoom room = FastSelectorFacade.FastSelectModel(house).Systems[0].Rooms[0];

            Assert.Equal("VX-71C/A", room.Indoors[0].Model);
            Assert.Equal(2, room.AdviceIndoorNum);
        }

        [Fact]
        public void SystemWithoutModelsOfThePowerTypeReportsAnError()
        {
            // The cassette indoors are all single-phase.
            BurthenSystem system = new BurthenSystem { AcSystemNum = "3", OutdoorKind = Vsn() };
            system.Rooms.Add(Room(1, 5000f));
            BurthenHouse house = new BurthenHouse { TemperatureNeed = ETemperatureNeed.COOL, PowerMode = EPowerType.三相380V };
            house.Systems.Add(system);

            ModelSystem selected = FastSelectorFacade.FastSelectModel(house).Systems[0];

            Assert.True(selected.SelectionInfo.HasError);
            Assert.Null(selected.Outdoor);
            Assert.Contains(selected.SelectionInfo.Errors, e => e.Level == ErrorLevel.Error && e.RoomNum == 1);
        }

        [Fact]
        public void DuctSystemWithoutAnOutdoorOfTheIndoorModelReportsAnError()
        {
            // A duct system pairs the outdoor by the indoor's model; no VSN outdoor is a VX-22D/A.
            BurthenSystem system = new BurthenSystem { AcSystemNum = "1", OutdoorKind = new OutdoorSerial { ID = 2, Serial = "风管机", SubSerial = "V系列北美" } };
            BurthenRoom room = Room(1, 2000f);
            room.IndoorSerial = new IndoorSerial { ID = 1, Serial = "Duct", SubSerial = "风管机" };
            system.Rooms.Add(room);
            BurthenHouse house = new BurthenHouse { TemperatureNeed = ETemperatureNeed.COOL, PowerMode = EPowerType.单相220V };
            house.Systems.Add(system);

            ModelSystem selected = FastSelectorFacade.FastSelectModel(house).Systems[0];

            Assert.True(selected.SelectionInfo.HasError);
            Assert.Null(selected.Outdoor);
            Assert.Contains(selected.SelectionInfo.Errors, e => e.Level == ErrorLevel.Error);
        }

        [Fact]
        public void FacadeCalculatesTheRoomLoadAndSelectsItsIndoor()
        {
            // 北城 apartment bedroom of 10 m² (1871 W, see BurthenCalculatorTests): the smallest
            // cassette, VX-56C/A, covers it.
            ArchBurthenRoom bedroom = new ArchBurthenRoom
            {
                Name = "1", Use = "主卧", RoomNum = 1, FloorNum = 1, Area = 10f, Height = 2.6f, Top = "非顶层", Underground = "非底层",
                IndoorSerial = new IndoorSerial { ID = 2, Serial = "Cassette", SubSerial = "卡式机" }
            };
            bedroom.Walls.Add(new ArchWall { Area = 10f, IsOutwall = true });

            ModelRoom room = SelectorFacade.SelectRommIndoorModel(bedroom, "公寓", "北城", ETemperatureNeed.COOL, EPowerType.单相220V);

            Assert.Equal(1871f, room.CoolBurthen, 1);
            Assert.Equal("VX-56C/A", room.Indoors[0].Model);
            Assert.Equal(1, room.AdviceIndoorNum);
        }

        // Outdoor VO-120N, a 10 m main tube to a Y branch, then 5 m to a VX-56C/A and a last tube to a VX-71C/A.
        private static LinkSystem Links(float lastTubeLength, out LinkTube main, out LinkBranch branch)
        {
            Outdoor outdoor = OutdoorHelper.GetOutdoorsForModelSelecting(2, EPowerType.单相220V).Single(x => x.Model == "VO-120N");
            Indoor[] indoors = IndoorHelper.GetIndoorsForModelSelecting(2, EPowerType.单相220V).ToArray();
            branch = new LinkBranch { Num = 1, BranchSort = new BranchSort { ID = 1 } };
            branch.FailTubes.Add(new LinkTube { Num = 2, Length = 5f, FailCell = new LinkIndoor { Indoor = indoors.Single(x => x.Model == "VX-56C/A") } });
            branch.FailTubes.Add(new LinkTube { Num = 3, Length = lastTubeLength, FailCell = new LinkIndoor { Indoor = indoors.Single(x => x.Model == "VX-71C/A") } });
            main = new LinkTube { Num = 1, Length = 10f, FailCell = branch };
            LinkOutdoor linkOutdoor = new LinkOutdoor { Outdoor = outdoor, OutdoorSerial = Vsn() };
            linkOutdoor.FailTubes.Add(main);
            return new LinkSystem { LinkOutdoor = linkOutdoor };
        }

        [Fact]
        public void BranchTubesAreSizedDownTheLinkTree()
        {
            LinkTube main;
            LinkBranch branch;
            LinkSystem links = Links(8f, out main, out branch);

            SelectorFacade.SelectBranchTube(links);

            Assert.False(links.SelectionInfo.HasError);
            // The main tube takes the outdoor unit's pipes, the branch its model for the indoor
            // capacity (12.7 kW turned down to the outdoor's 12), each indoor tube its unit's pipes.
            Assert.Equal(12.7f, main.LiquidTube.Diameter, 2);
            Assert.Equal(22.2f, main.GasTube.Diameter, 2);
            Assert.Equal("YB-01", branch.Branch.Model);
            Assert.Equal(15.88f, branch.FailTubes[1].GasTube.Diameter, 2);
            Assert.Equal(6.35f, branch.FailTubes[0].LiquidTube.Diameter, 2);
            Assert.NotNull(links.LinkOutdoor.Wire);
            Assert.NotNull(((LinkIndoor)branch.FailTubes[0].FailCell).Wire);
        }

        [Fact]
        public void RunFromTheFirstBranchBeyondTheOutdoorLimitStopsSizing()
        {
            // 40.2 m behind the first branch (the branch itself counts 0.5 m of the equivalent
            // run), over VO-120N's 40 m.
            LinkTube main;
            LinkBranch branch;
            LinkSystem links = Links(40.2f, out main, out branch);

            SelectorFacade.SelectBranchTube(links);

            Assert.True(links.SelectionInfo.HasError);
            Assert.Single(links.SelectionInfo.Errors);
            Assert.Null(main.LiquidTube);
            Assert.Null(branch.Branch);
        }
    }
}
