namespace IxdaRa.machine
{
    /// <summary>
    /// 地暖的型号备选
    /// </summary>
    public class RadiantFloorHeatingSort : SerialBase
    {
    }
}
