/*
 * Provides two string lookups, one from equipment number to model and one from pipe or branch
 * number to diameter, plus plain counters for numbering one system's equipment.
 */
using System.Collections.Generic;

namespace VALVAFEN.Project
{
    /// <summary>
    /// 型号、管径对应关系：编号（如 S1_P2）对应设备型号或配管管径
    /// </summary>
    public class ModelDiameterCorresp
    {
        /// <summary>
        /// The default comparer is case-sensitive, so S1_P2 and s1_p2 are different keys, and an
        /// exact match is needed.
        /// </summary>
        private Dictionary<string, string> _modelCorrespDic = new Dictionary<string, string>();
        private Dictionary<string, string> _diaCorrespDic = new Dictionary<string, string>();

        /// <summary>
        /// 设备编号 - 型号
        /// </summary>
        public Dictionary<string, string> modelCorrespDic { get { return _modelCorrespDic; } set { _modelCorrespDic = value; } }
        /// <summary>
        /// 配管或分歧管编号 - 管径
        /// </summary>
        public Dictionary<string, string> diaCorrespDic { get { return _diaCorrespDic; } set { _diaCorrespDic = value; } }
    }

    /// <summary>
    /// 一个系统内各类设备的编号计数
    /// </summary>
    public class NumberCorresp
    {
        /// <summary>
        /// All counters start at 0 until they are set.
        /// </summary>
        public int systemNum { get; set; }
        public int outdoorNum { get; set; }
        public int indoorNum { get; set; }
        public int branchNum { get; set; }
        public int pipeNum { get; set; }
    }
}
