/*
 * Holds one system's bill of materials: a serialized system number and total pipe length, plus
 * wire, branch and copper tube tallies. Branches map to counts and tube sizes map to summed
 * lengths. Every tally is marked XmlIgnore. After XmlSerializer loads a file, those collections
 * come back as the empty instances the field initializers create, and only sysNum and
 * totalityLength carry saved values.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using IxdaRa;

namespace VALVAFEN.Project
{
    /// <summary>
    /// 一个系统的材料清单：信号线、分歧管和铜管（按管径累计长度），用于报价
    /// </summary>
    public class Material
    {
        private List<AssistMaterial> _wireListForPrice = new List<AssistMaterial>();
        /// <summary>
        /// Keys use Branch's equality, so two branch objects count as one entry only if Branch
        /// treats them as equal.
        /// </summary>
        private Dictionary<Branch, int> _branchListForPrice = new Dictionary<Branch, int>();
        private Dictionary<CuTube, float> _liquidTubeListForPrice = new Dictionary<CuTube, float>();
        private Dictionary<CuTube, float> _gasTubeListForPrice = new Dictionary<CuTube, float>();
        /// <summary>
        /// Filled from the liquid and gas tallies. Lengths for the same size are summed, e.g. 3 m
        /// liquid plus 2 m gas of one size gives 5.
        /// </summary>
        private Dictionary<CuTube, float> _cuTubeListForPrice = new Dictionary<CuTube, float>();

        /// <summary>
        /// 系统编号
        /// </summary>
        public string sysNum { get; set; }
        /// <summary>
        /// 配管总长（含扩展系数）
        /// </summary>
        public float totalityLength { get; set; }

        [XmlIgnore]
        public List<AssistMaterial> WireListForPrice { get { return _wireListForPrice; } set { _wireListForPrice = value; } }
        [XmlIgnore]
        public Dictionary<Branch, int> BranchListForPrice { get { return _branchListForPrice; } set { _branchListForPrice = value; } }
        [XmlIgnore]
        public Dictionary<CuTube, float> LiquidTubeListForPrice { get { return _liquidTubeListForPrice; } set { _liquidTubeListForPrice = value; } }
        [XmlIgnore]
        public Dictionary<CuTube, float> GasTubeListForPrice { get { return _gasTubeListForPrice; } set { _gasTubeListForPrice = value; } }
        /// <summary>
        /// 气管和液管按管径合并后的铜管
        /// </summary>
        [XmlIgnore]
        public Dictionary<CuTube, float> CuTubeListForPrice { get { return _cuTubeListForPrice; } set { _cuTubeListForPrice = value; } }
    }
}
