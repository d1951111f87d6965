/*
 * Holds one outdoor unit model as plain properties: capacities, the four table ids named in the
 * summary, tube sizes, wire data and limits for a system built on it. Nothing here checks any
 * limit; they are values for comparison. The length limits can be set against what LinkTube
 * computes for a tree.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 室外机型号；能力值单位为 kW，长度与落差单位为 m。
    /// CCSortID/HCSortID 指向制冷/制热能力表，CMSortID/HMSortID 指向制冷/制热配管修正表。
    /// </summary>
    public class Outdoor
    {
        private string _model;
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }

        private float _coolPower;
        /// <summary>
        /// Divisor of the cooling link rate described on LinkRate. For example, indoor units
        /// totalling 14 on a unit of 11.2 give 1.25.
        /// </summary>
        public float CoolPower
        {
            get { return _coolPower; }
            set { _coolPower = value; }
        }

        private float _heatPower;
        public float HeatPower
        {
            get { return _heatPower; }
            set { _heatPower = value; }
        }

        private int _cCSortID;
        public int CCSortID
        {
            get { return _cCSortID; }
            set { _cCSortID = value; }
        }

        private int _cMSortID;
        public int CMSortID
        {
            get { return _cMSortID; }
            set { _cMSortID = value; }
        }

        private int _hCSortID;
        public int HCSortID
        {
            get { return _hCSortID; }
            set { _hCSortID = value; }
        }

        private int _hMSortID;
        public int HMSortID
        {
            get { return _hMSortID; }
            set { _hMSortID = value; }
        }

        /// <summary>
        /// Starts empty. A unit can list several liquid and gas size pairs, and nothing here marks
        /// which pair applies.
        /// </summary>
        private List<OutdoorTubeTie> _tubeTies = new List<OutdoorTubeTie>();
        public List<OutdoorTubeTie> TubeTies
        {
            get { return _tubeTies; }
            set { _tubeTies = value; }
        }

        private float _wireDiameter;
        public float WireDiameter
        {
            get { return _wireDiameter; }
            set { _wireDiameter = value; }
        }

        private int _wireCellNum;
        public int WireCellNum
        {
            get { return _wireCellNum; }
            set { _wireCellNum = value; }
        }

        /// <summary>
        /// For a tree, summing LinkTube.FailIndoorsCount over LinkOutdoor.FailTubes gives the count
        /// to set against this.
        /// </summary>
        private int _maxIndoorNum;
        public int MaxIndoorNum
        {
            get { return _maxIndoorNum; }
            set { _maxIndoorNum = value; }
        }

        /// <summary>
        /// The three fall limits share names with LinkSystem's fields. Those are separate values
        /// kept on each system, so changing one set does not change the other.
        /// </summary>
        private float _upMaxFall;
        public float UpMaxFall
        {
            get { return _upMaxFall; }
            set { _upMaxFall = value; }
        }

        private float _downMaxFall;
        public float DownMaxFall
        {
            get { return _downMaxFall; }
            set { _downMaxFall = value; }
        }

        private float _maxIndoorsFall;
        public float MaxIndoorsFall
        {
            get { return _maxIndoorsFall; }
            set { _maxIndoorsFall = value; }
        }

        /// <summary>
        /// MaxEqualTubeLength on a root tube already counts 0.5 m per branch passed, so it gives
        /// 18.5 for a 10 m tube whose branch leads on through 5 m and 8 m tubes.
        /// </summary>
        private float _maxLengthToIndoor;
        public float MaxLengthToIndoor
        {
            get { return _maxLengthToIndoor; }
            set { _maxLengthToIndoor = value; }
        }

        private float _maxFirBranchLen;
        public float MaxFirBranchLen
        {
            get { return _maxFirBranchLen; }
            set { _maxFirBranchLen = value; }
        }

        /// <summary>
        /// Summing SumTubeLength over the root tubes gives a tree's total length to set against
        /// this.
        /// </summary>
        private float _maxSumTubeLength;
        public float MaxSumTubeLength
        {
            get { return _maxSumTubeLength; }
            set { _maxSumTubeLength = value; }
        }
    }
}
