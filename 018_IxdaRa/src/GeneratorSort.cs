namespace IxdaRa
{
    /// <summary>
    /// 热水发生器的型号备选
    /// </summary>
    public class GeneratorSort : SortBase
    {
    }
}
