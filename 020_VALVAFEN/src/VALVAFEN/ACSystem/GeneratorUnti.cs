/*
 * Represents a hot-water generator in a layout. The constructor gives each instance a new UnitId
 * and the UnitName "generator". The height and piping length to the outdoor unit are plain
 * settable doubles.
 */
using System;
using AlteVan;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 热水发生器
    /// </summary>
    public class GeneratorUnti : BaseUnit
    {
        /// <summary>
        /// Starts as an empty table rather than null.
        /// </summary>
        private db5DataSet.HW_GeneratorDataTable _selectedModelItem = new db5DataSet.HW_GeneratorDataTable();

        public GeneratorUnti()
        {
            UnitId = Guid.NewGuid();
            UnitName = "generator";
        }

        /// <summary>
        /// 选中的型号
        /// </summary>
        public db5DataSet.HW_GeneratorDataTable SelectedModelItem { get { return _selectedModelItem; } set { _selectedModelItem = value; } }
        /// <summary>
        /// 与室外机的高差
        /// </summary>
        public double FallHeight { get; set; }
        /// <summary>
        /// 到室外机的配管长度
        /// </summary>
        public double OdacPipingLength { get; set; }
        public bool IsOnTheInside { get; set; }
    }
}
