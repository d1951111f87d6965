/*
 * Checks the room-load calculators. A room's load is its use's unit load plus each correction that
 * applies, times the floor area, and the glass correction scales the window-ratio load instead of
 * adding to it. A hand-built calculator with distinct figures for every correction lets each term
 * be traced in the totals, and a room of an unknown use comes out invalid with no load. The fast
 * calculator copies the loads already on the rooms, while the house calculator draws its figures
 * from the city's data rows.
 */
using System.Collections.Generic;
using BurthenCalculator;
using IxdaRa;
using Xunit;

namespace VALVAFEN.Tests
{
    public class BurthenCalculatorTests
    {
        // One area's unit loads and corrections, each with its own figures so that every
        // correction shows in the result (cool, heat; floor heating 0).
        private static RoomBurthenCalculator Calculator()
        {
            RoomUnitBurthenKeyedCollection units = new RoomUnitBurthenKeyedCollection();
            units.Add(new RoomUnitBurthen("卧室", new BurthenValue(100f, 90f, 0f)));
            units.Add(new RoomUnitBurthen("客厅", new BurthenValue(150f, 120f, 0f)));

            // The tests expect the first entry whose bound is not below the room's value: a window
            // ratio of 0.2 takes 0.3's 10/20, a ratio of 0.45 takes 0.5's 100/200, and a height of
            // 2.6 takes 2.8's 5/6.
            List<ChooseModifyBurthen> windowRatio = new List<ChooseModifyBurthen>
            {
                new ChooseModifyBurthen(1, 0.3f, new BurthenValue(10f, 20f, 0f)),
                new ChooseModifyBurthen(2, 0.5f, new BurthenValue(100f, 200f, 0f)),
                new ChooseModifyBurthen(3, 1f, new BurthenValue(1000f, 2000f, 0f)),
            };
            List<ChooseModifyBurthen> height = new List<ChooseModifyBurthen>
            {
                new ChooseModifyBurthen(1, 2.8f, new BurthenValue(5f, 6f, 0f)),
                new ChooseModifyBurthen(2, 3.5f, new BurthenValue(50f, 60f, 0f)),
                new ChooseModifyBurthen(3, 100f, new BurthenValue(500f, 600f, 0f)),
            };
            ModifyBurthenValueKeyedCollection directions = new ModifyBurthenValueKeyedCollection
            {
                new ModifyBurthen("East", new BurthenValue(13f, 14f, 0f), false),
                new ModifyBurthen("South", new BurthenValue(11f, 12f, 0f), false),
                new ModifyBurthen("West", new BurthenValue(15f, 16f, 0f), false),
                new ModifyBurthen("North", new BurthenValue(17f, 18f, 0f), false),
            };
            // Unlike the other corrections these are marked true, and the totals asserted below
            // only come out if the glass figure scales the window-ratio load by 1 + 0.5 instead of
            // being added.
            ModifyBurthenValueKeyedCollection glass = new ModifyBurthenValueKeyedCollection
            {
                new ModifyBurthen("单层", new BurthenValue(0.5f, 0.5f, 0f), true),
                new ModifyBurthen("双层", new BurthenValue(0.2f, 0.2f, 0f), true),
            };
            ModifyBurthenValueKeyedCollection top = new ModifyBurthenValueKeyedCollection
            {
                new ModifyBurthen("非顶层", new BurthenValue(1f, 2f, 0f), false),
            };
            ModifyBurthenValueKeyedCollection underground = new ModifyBurthenValueKeyedCollection
            {
                new ModifyBurthen("非底层", new BurthenValue(3f, 4f, 0f), false),
            };
            BurthenModifyPara para = new BurthenModifyPara(new BurthenValue(7f, 8f, 0f), windowRatio, directions,
                new Dictionary<string, float>(), new BurthenValue(800f, 800f, 800f), 0f, 0f, top, underground, glass, height);
            return new RoomBurthenCalculator(units, para);
        }

        private static ArchBurthenRoom Bedroom(string use, float height, EDirection windowDirection)
        {
            // A window area of 2 over the outwall's 10 gives the window ratio 0.2 that the first
            // room test relies on.
            ArchWall outwall = new ArchWall { Area = 10f, IsOutwall = true };
            outwall.Windows.Add(new ArchWindow { Area = 2f, Direction = windowDirection, GlassLayer = "单层" });
            ArchBurthenRoom room = new ArchBurthenRoom
            {
                Name = "1", Use = use, RoomNum = 1, FloorNum = 2, Area = 10f,
                Height = height, Top = "非顶层", Underground = "非底层"
            };
            room.Walls.Add(outwall);
            room.Walls.Add(new ArchWall { Area = 12f, IsOutwall = false });
            return room;
        }

        [Fact]
        public void FastCalculatorTakesTheRoomLoadsAsTheyStand()
        {
            ArchBurthenHouse house = new ArchBurthenHouse { Name = "h", LieCity = "北京", CoolOutDbTem = 33.5f };
            // Here a 阳台 room stays valid with its loads, while the house calculator in the last
            // test marks one invalid.
            house.Rooms.Add(new ArchBurthenRoom { Name = "1", Use = "阳台", RoomNum = 1, FloorNum = 1, Area = 12f, CoolBurthen = 1500f, HeatBurthen = 1200f });
            house.Systems.Add(new BurthenSystem { AcSystemNum = "1" });

            BurthenHouse result = FastBurthenCalculator.FastGetBurthenHouse(house);

            BurthenRoom room = Assert.Single(result.Rooms);
            Assert.False(room.IsInvalid);
            Assert.Equal(1500f, room.CoolBurthen);
            Assert.Equal(1200f, room.HeatBurthen);
            Assert.Equal(33.5f, result.CoolOutDbTem);
            // This asserts the same reference, not a copy, so changes to the result's systems show
            // on the house.
            Assert.Same(house.Systems, result.Systems);
        }

        [Fact]
        public void RoomLoadIsUnitLoadWithCorrectionsTimesArea()
        {
            // 卧室 100/90, top 1/2, underground 3/4, height under 2.8: 5/6, one outwall 7/8,
            // window ratio 0.2: 10/20 times (single glass 0.5 + 1), south window 11/12.
            BurthenRoom room = Calculator().GetBurthenRoom(Bedroom("主卧", 2.6f, EDirection.South));

            Assert.False(room.IsInvalid);
            // The use 主卧 is reported back as the unit-load key 卧室 it was matched to.
            Assert.Equal("卧室", room.Use);
            // Cool: 100 + 1 + 3 + 5 + 7 + 10 × 1.5 + 11 = 142, times area 10 gives 1420. Heat: 90
            // + 2 + 4 + 6 + 8 + 20 × 1.5 + 12 = 152, giving 1520. The 2 is the comparison
            // precision.
            Assert.Equal(1420f, room.CoolBurthen, 2);
            Assert.Equal(1520f, room.HeatBurthen, 2);
            Assert.Equal(0f, room.FloorHeatBurthen);
        }

        [Fact]
        public void DirectionIsTakenFromTheWindowsTiedAtTheLargestRatio()
        {
            // North and west tie at 0.1, then east and south at 0.125: east (13/14) wins among
            // the largest; window ratio 0.45: 100/200 times 1.5.
            ArchBurthenRoom room = Bedroom("主卧", 2.6f, EDirection.Norht);
            ArchWall outwall = room.Walls[0];
            // Doubling the outwall area halves each window's ratio, so the total window area of 9
            // over 20 gives 0.45.
            outwall.Area = 20f;
            outwall.Windows.Add(new ArchWindow { Area = 2f, Direction = EDirection.West, GlassLayer = "单层" });
            outwall.Windows.Add(new ArchWindow { Area = 2.5f, Direction = EDirection.East, GlassLayer = "单层" });
            outwall.Windows.Add(new ArchWindow { Area = 2.5f, Direction = EDirection.South, GlassLayer = "单层" });

            BurthenRoom result = Calculator().GetBurthenRoom(room);

            // Cool: 100 + 1 + 3 + 5 + 7 + 100 × 1.5 + 13 = 279, times 10 gives 2790. Heat: 90 + 2
            // + 4 + 6 + 8 + 200 × 1.5 + 14 = 424, giving 4240.
            Assert.Equal(2790f, result.CoolBurthen, 2);
            Assert.Equal(4240f, result.HeatBurthen, 2);
        }

        [Fact]
        public void RoomOfAnUnknownUseIsInvalidWithoutLoad()
        {
            // 车库 has no entry among the unit loads, so the room is marked invalid and both loads
            // stay 0.
            BurthenRoom room = Calculator().GetBurthenRoom(Bedroom("车库", 2.6f, EDirection.South));

            Assert.True(room.IsInvalid);
            Assert.Equal(0f, room.CoolBurthen);
            Assert.Equal(0f, room.HeatBurthen);
        }
            [Fact]
        public void HouseLoadIsCalculatedFromTheCityData()
        {
            // 北城, apartment (019's sample rows): bedroom unit load 120/95, 非顶层 25/20,
            // 非底层 5/15, under 2.8 m 1.0/1.0, one outwall 35/45, no window: east 1.1/1.0.
            ArchBurthenHouse house = new ArchBurthenHouse { Name = "h", LieCity = "北城", ArchStyle = "公寓", TemperatureNeed = ETemperatureNeed.两者都需 };
            ArchBurthenRoom bedroom = new ArchBurthenRoom { Name = "1", Use = "主卧", RoomNum = 1, FloorNum = 1, Area = 10f, Height = 2.6f, Top = "非顶层", Underground = "非底层" };
            bedroom.Walls.Add(new ArchWall { Area = 10f, IsOutwall = true });
            house.Rooms.Add(bedroom);
            house.Rooms.Add(new ArchBurthenRoom { Name = "2", Use = "阳台", RoomNum = 2, FloorNum = 1, Area = 4f });

            BurthenHouse result = HouseBurthenCalculator.S_GetBurthenHouse(house);

            Assert.Equal(2, result.Rooms.Count);
            // Cool: 120 + 25 + 5 + 1.0 + 35 + 1.1 = 187.1, times the 10 m² area gives 1871. Heat:
            // 95 + 20 + 15 + 1.0 + 45 + 1.0 = 177, giving 1770.
            Assert.Equal(1871f, result.Rooms[0].CoolBurthen, 1);
            Assert.Equal(1770f, result.Rooms[0].HeatBurthen, 1);
            // a balcony carries no load
            Assert.True(result.Rooms[1].IsInvalid);
            Assert.Equal(0f, result.Rooms[1].CoolBurthen);
        }
    }
}
