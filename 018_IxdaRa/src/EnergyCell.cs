/*
 * An abstract node type; each subclass reports whether it has children and gives its value.
 */
namespace IxdaRa
{
    /// <summary>
    /// 连接树中连接管下游的单元：分歧管（有分路）或内机（末端）
    /// </summary>
    public abstract class EnergyCell
    {
        public abstract bool HasChildren();

        // 单元的开度（kW）
        public abstract float GetEnergyValue();
    }
}
