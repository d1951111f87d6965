namespace IxdaRa
{
    /// <summary>
    /// 室外机系列
    /// </summary>
    public class OutdoorSerial : SerialBase
    {
    }
}
