/*
 * Builds a BurthenHouse whose room loads are calculated rather than copied. S_GetBurthenHouse
 * creates one RoomBurthenCalculator for the house from its city, style and temperature need. It
 * runs every room through that calculator except rooms whose Use is "阳台", then copies the
 * house-level fields across. The instance constructor builds the same kind of calculator from
 * explicit arguments and keeps it in a field.
 */
using System.Collections.Generic;
using IxdaRa;
using ReserveInfo;

namespace BurthenCalculator
{
    public class HouseBurthenCalculator
    {
        private RoomBurthenCalculator _roomBurthenCalculator;

        public HouseBurthenCalculator(string cityName, string arcStyle, ETemperatureNeed temNeed)
        {
            this._roomBurthenCalculator = HouseBurthenCalculator.CreatRoomBurthenCalculator(cityName, arcStyle, temNeed);
        }

        public static BurthenHouse S_GetBurthenHouse(ArchBurthenHouse house)
        {
            // One calculator serves all rooms of the house, so the parameter lookup for the city
            // and style happens once per house rather than once per room.
            RoomBurthenCalculator roomCalculator = HouseBurthenCalculator.CreatRoomBurthenCalculator(house.LieCity, house.ArchStyle, house.TemperatureNeed);

            List<BurthenRoom> rooms = new List<BurthenRoom>();
            foreach (ArchBurthenRoom r in house.Rooms)
            {
                // This is an exact, case-sensitive string match. Matching rooms skip the
                // calculator and get IsInvalid set to true, and every field not set in the
                // initializer keeps BurthenRoom's default.
                if (r.Use == "阳台")
                {
                    rooms.Add(new BurthenRoom()
                    {
                        Name = r.Name, Use = r.Use,
                        RoomNum = r.RoomNum, FloorNum = r.FloorNum,
                        Area = r.Area,
                        IsInvalid = true
                    });
                    continue;
                }
                rooms.Add(roomCalculator.GetBurthenRoom(r));
            }

            return new BurthenHouse() {
                Name = house.Name,
                LieCity = house.LieCity,                
                TemperatureNeed = house.TemperatureNeed,     
                PowerMode = house.PowerMode,
                Generation = house.Generation,
                CoolOutDbTem = house.CoolOutDbTem,
                CoolOutWbTem = house.CoolOutWbTem,
                CoolInDbTem = house.CoolInDbTem,
                CoolInWbTem = house.CoolInWbTem,
                HeatOutDbTem = house.HeatOutDbTem,
                HeatOutWbTem = house.HeatOutWbTem,
                HeatInDbTem = house.HeatInDbTem,
                HeatInWbTem = house.HeatInWbTem,
                Systems = house.Systems,
                Rooms = rooms
            };
        }

        /// <summary>
        /// The first parameter receives the city name from both callers: the calculator takes that
        /// city's unit loads for the house style and the city's correction factors.
        /// </summary>
        public static RoomBurthenCalculator CreatRoomBurthenCalculator(string roomUse, string arcStyle, ETemperatureNeed temNeed)
        {
            // Both tables come from the object BurthenParameter.GetInstance returns, and each call
            // combines them into a new calculator.
            BurthenParameter paras = BurthenParameter.GetInstance();
            return new RoomBurthenCalculator(paras.GetRoomUnitBurthenDic(roomUse, arcStyle), paras.GetUnitBurthenModifier(roomUse));
        }
    }
}
