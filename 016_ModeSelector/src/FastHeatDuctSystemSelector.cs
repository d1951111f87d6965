/*
 * Heating variant of the single-room duct system selector: it builds a heating room selector, then
 * takes as the outdoor unit the available outdoor model whose model name equals that of the first
 * chosen indoor unit.
 */
using IxdaRa;
using AlteVan;

namespace ModeSelector
{
    public class FastHeatDuctSystemSelector : FastDuctSystemSelector
    {
        public FastHeatDuctSystemSelector(BurthenSystem bSystem, BallTemperature ballTemp, EPowerType powerType, ETemperatureNeed temNeed)
            : base(bSystem,ballTemp,powerType,temNeed)
        {
        }

        protected override FastDuctRoomSelector _createRoomSelector(BurthenRoom room)
        {
            return new FastHeatDuctRoomSelector(room);
        }
        protected override Outdoor _selectSystemOutdoor()
        {
            Outdoor outdoor = _getOutdoorByIndoorModel(_roomSelector.Room.Indoors[0].Model);
            return outdoor;
        }
    }
}
