/*
 * Cooling variant of the single-room duct system selector: it builds a cooling room selector, then
 * takes as the outdoor unit the available outdoor model whose model name equals that of the first
 * chosen indoor unit.
 */
using IxdaRa;

namespace ModeSelector
{
    public class FastCoolDuctSystemSelector : FastDuctSystemSelector
    {
        public FastCoolDuctSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
            : base(bSystem,ballTemp,powerType,temNeed)
        {
        }
        protected override FastDuctRoomSelector _createRoomSelector(BurthenRoom room)
        {
            return new FastCoolDuctRoomSelector(room);
        }
        protected override Outdoor _selectSystemOutdoor()
        {
            Outdoor outdoor = _getOutdoorByIndoorModel(_roomSelector.Room.Indoors[0].Model);
            return outdoor;
        }

    }
}
