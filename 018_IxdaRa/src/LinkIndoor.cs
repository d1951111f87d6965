/*
 * Leaf of the link tree. It never has children, and its energy is the indoor unit's cooling
 * capacity, or 0 when no unit is set, so a tree with unset leaves still sums without error.
 */
namespace IxdaRa
{
    /// <summary>
    /// 连接树的末端：一台内机及其电源线
    /// </summary>
    public class LinkIndoor : EnergyCell
    {
        public override bool HasChildren()
        {
            return false;
        }

        // 内机的开度即其制冷能力（kW）
        public override float GetEnergyValue()
        {
            return _indoor == null ? 0 : _indoor.CoolPower;
        }

        private Indoor _indoor;
        public Indoor Indoor
        {
            get { return _indoor; }
            set { _indoor = value; }
        }

        private AssistMaterial _wire;
        public AssistMaterial Wire
        {
            get { return _wire; }
            set { _wire = value; }
        }
    }
}
