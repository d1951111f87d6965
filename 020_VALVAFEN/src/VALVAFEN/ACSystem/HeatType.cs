namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 楼层的功能类型（Floor.IsHeatPump）
    /// </summary>
    public static class HeatType
    {
        /// <summary>
        /// 热泵热水（热回收）
        /// </summary>
        public const int HEAT_WATER_RECLAIM = 4;
    }
}
