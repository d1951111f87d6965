/*
 * Converts an ArchBurthenRoom or ArchBurthenHouse into the matching BurthenRoom or BurthenHouse by
 * copying values straight across, with no load calculation, so the cool, heat and floor-heat loads
 * already on the input rooms pass through unchanged. FastGetBurthenHouse calls FastGetBurthenRoom
 * once per room and then copies the house-level fields.
 */
using System.Collections.Generic;
using IxdaRa;

namespace BurthenCalculator
{
    public class FastBurthenCalculator
    {

        public static BurthenRoom FastGetBurthenRoom(ArchBurthenRoom room)
        {
            // Every room is marked valid here, unlike S_GetBurthenHouse, which marks rooms whose
            // Use is "阳台" invalid.
            return new BurthenRoom()
            {
                IsInvalid = false,
                RoomNum = room.RoomNum,
                FloorNum = room.FloorNum,
                Name = room.Name,
                Use = room.Use,
                AcSystemNum = room.AcSystemNum,
                Area = room.Area,
                IndoorSerial = room.IndoorSerial,
                CoolBurthen = room.CoolBurthen,
                HeatBurthen = room.HeatBurthen,
                FloorHeatBurthen = room.FloorHeatBurthen,
            };
        }

        public static BurthenHouse FastGetBurthenHouse(ArchBurthenHouse house)
        {
            List<BurthenRoom> rooms = new List<BurthenRoom>();
            // Rooms keep their input order, and an empty Rooms list yields a house with an empty,
            // non-null Rooms list.
            foreach (ArchBurthenRoom r in house.Rooms)
            {
                rooms.Add(FastBurthenCalculator.FastGetBurthenRoom(r));
            }
            return new BurthenHouse()
            {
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
    }
}
