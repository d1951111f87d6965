using VALVAFEN.ACSystem;
using System;

namespace VALVAFEN.ModelView
{
    /// <summary>
    /// 采暖加湿地板管模块视图类(子类)
    /// </summary>
    public class View_RadiantFloorHeatChild : ICloneable
    {
        /// <summary>
        /// 序号
        /// </summary>
        private int _OrderIndex;

        /// <summary>
        /// 序号
        /// </summary>
        public int OrderIndex
        {
            // Display order of the row; the class places no limit on its range.
            get { return _OrderIndex; }
            set { _OrderIndex = value; }
        }

        /// <summary>
        /// 默认热负荷（kW）
        /// </summary>
        private double _CapacityDefault;

        /// <summary>
        /// 默认热负荷（kW）
        /// </summary>
        public double CapacityDefault
        {
            // Default heat load in kW, stored as given with no range check.
            get { return _CapacityDefault; }
            set { _CapacityDefault = value; }
        }

        /// <summary>
        /// 面积或数量（kW/㎡或H）
        /// </summary>
        private double _AreaOrCount;

        /// <summary>
        /// 面积或数量（kW/㎡或H）
        /// </summary>
        public double AreaOrCount
        {
            // One field holds either an area or a count, depending on the row; the meaning depends
            // on the caller.
            get { return _AreaOrCount; }
            set { _AreaOrCount = value; }
        }

        /// <summary>
        /// 房间类型
        /// </summary>
        private int _RoomType;

        /// <summary>
        /// 房间类型
        /// </summary>
        public int RoomType
        {
            // Stored as a raw integer code; no check is made here.
            get { return _RoomType; }
            set { _RoomType = value; }
        }

        /// <summary>
        /// 建筑类型
        /// </summary>
        private int _BuildType;

        /// <summary>
        /// 建筑类型
        /// </summary>
        public int BuildType
        {
            // Stored as a raw integer code; no check is made here.
            get { return _BuildType; }
            set { _BuildType = value; }
        }

        #region 实现ICloneable接口

        /// <summary>
        /// 通过实现 ICloneable 接口克隆 View_RadiantFloorHeatChild 的别名。
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies every field; all fields here are value types, so the clone
            // shares no state with the original.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
