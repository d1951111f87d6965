namespace IxdaRa
{
    /// <summary>
    /// 用户自定义的单位面积负荷，随本地配置保存
    /// </summary>
    public class CustomUnitBurthen
    {
    }
}
