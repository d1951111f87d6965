/*
 * Models one tube segment and derives totals by walking down from it. The cell at its far end is
 * either a LinkBranch, whose outgoing tubes are visited recursively, or a LinkIndoor, which ends
 * the walk. Every value is computed on each read with nothing cached, so edits to the tree show up
 * at once.
 */
using System.Linq;

namespace IxdaRa
{
    /// <summary>
    /// 一段连接管：长度（m）、所选液管与气管，以及它下游的单元
    /// </summary>
    public class LinkTube
    {
        // 每个分歧管计入的等效长度（m）
        private const float BranchEqualLength = 0.5f;

        private int _num;
        public int Num
        {
            get { return _num; }
            set { _num = value; }
        }

        private float _length;
        public float Length
        {
            get { return _length; }
            set { _length = value; }
        }

        private EnergyCell _failCell;
        public EnergyCell FailCell
        {
            get { return _failCell; }
            set { _failCell = value; }
        }

        private CuTube _liquidTube;
        public CuTube LiquidTube
        {
            get { return _liquidTube; }
            set { _liquidTube = value; }
        }

        private CuTube _gasTube;
        public CuTube GasTube
        {
            get { return _gasTube; }
            set { _gasTube = value; }
        }

        // 下游的开度（kW）
        public float FailEnergy
        {
            get { return _failCell == null ? 0 : _failCell.GetEnergyValue(); }
        }

        // 下游的内机台数
        public int FailIndoorsCount
        {
            get
            {
                LinkBranch branch = _failCell as LinkBranch;
                if (branch != null)
                    return branch.FailTubes.Select(x => x.FailIndoorsCount).Sum();
                // A null far end, or a cell that is neither a branch nor an indoor unit, counts as
                // 0 units.
                return _failCell is LinkIndoor ? 1 : 0;
            }
        }

        // 从本管起到最远内机的等效长度：管长加上其后每个分歧管的等效长度
        public float MaxEqualTubeLength
        {
            get
            {
                LinkBranch branch = _failCell as LinkBranch;
                // The Count check keeps Max off an empty sequence, which would throw, and an empty
                // branch adds no 0.5. Example: a 10 m tube into a branch with 5 m and 8 m tubes to
                // indoor units gives 10 + 0.5 + 8 = 18.5.
                if (branch != null && branch.FailTubes.Count > 0)
                    return _length + BranchEqualLength + branch.FailTubes.Select(x => x.MaxEqualTubeLength).Max();
                return _length;
            }
        }

        // 本管及其后所有连接管的总长
        public float SumTubeLength
        {
            get
            {
                LinkBranch branch = _failCell as LinkBranch;
                // The same tree gives 10 + 5 + 8 = 23. An empty branch contributes a Sum of 0, so
                // no Count check is needed here.
                if (branch != null)
                    return _length + branch.FailTubes.Select(x => x.SumTubeLength).Sum();
                return _length;
            }
        }
    }
}
