namespace IxdaRa
{
    /// <summary>
    /// 分歧管、水循环管路的型号备选（一个方案下的一条记录）
    /// </summary>
    public class BranchSort : SortBase
    {
    }
}
