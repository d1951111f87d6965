/*
 * Represents a heat-recovery mode converter. Each instance gets a new UnitId and the UnitName
 * "modeconvert". SplitCount and MaxSplitCount are plain settable values, and nothing in this class
 * keeps SplitCount within MaxSplitCount.
 */
using System;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 模式转换器（热回收系统），SplitCount 为分歧口数
    /// </summary>
    public class ModeConvertUnit : BaseUnit
    {
        public ModeConvertUnit()
        {
            UnitId = Guid.NewGuid();
            UnitName = "modeconvert";
        }

        public string SortEN { get; set; }
        /// <summary>
        /// 使用的分歧口数
        /// </summary>
        public int SplitCount { get; set; }
        /// <summary>
        /// 最多分歧口数
        /// </summary>
        public int MaxSplitCount { get; set; }
        public int NodeIndex { get; set; }
        public bool IsOnTheInside { get; set; }
    }
}
