/*
 * Models a branch node of the link tree, and both overrides read only the list of tubes leaving
 * it. Its energy is the sum of each outgoing tube's FailEnergy, and each of those asks the cell at
 * the tube's far end. The value therefore recurses down to the indoor units.
 */
using System.Collections.Generic;
using System.Linq;

namespace IxdaRa
{
    /// <summary>
    /// 连接树中的分歧管：其后各分路的连接管
    /// </summary>
    public class LinkBranch : EnergyCell
    {
        public override bool HasChildren()
        {
            return _failTubes.Count > 0;
        }

        // 分歧管的开度是其后各分路开度之和
        public override float GetEnergyValue()
        {
            return _failTubes.Select(x => x.FailEnergy).Sum();
        }

        private int _num;
        public int Num
        {
            get { return _num; }
            set { _num = value; }
        }

        private BranchSort _branchSort;
        public BranchSort BranchSort
        {
            get { return _branchSort; }
            set { _branchSort = value; }
        }

        private Branch _branch;
        public Branch Branch
        {
            get { return _branch; }
            set { _branch = value; }
        }

        /// <summary>
        /// Starts empty, so a new branch reports no children and an energy of 0 until tubes are
        /// added.
        /// </summary>
        private List<LinkTube> _failTubes = new List<LinkTube>();
        public List<LinkTube> FailTubes
        {
            get { return _failTubes; }
            set { _failTubes = value; }
        }
    }
}
