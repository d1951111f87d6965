/*
 * Represents a hot-water translator unit. Each instance gets a new UnitId and the UnitName
 * "translator". Its model selection uses the same HW_Generator table type as GeneratorUnti.
 */
using System;
using AlteVan;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 热水转换器，型号数据与热水发生器同表
    /// </summary>
    public class TranslatorUnit : BaseUnit
    {
        /// <summary>
        /// Starts as an empty table rather than null.
        /// </summary>
        private db5DataSet.HW_GeneratorDataTable _selectedModelItem = new db5DataSet.HW_GeneratorDataTable();

        public TranslatorUnit()
        {
            UnitId = Guid.NewGuid();
            UnitName = "translator";
        }

        public db5DataSet.HW_GeneratorDataTable SelectedModelItem { get { return _selectedModelItem; } set { _selectedModelItem = value; } }
        public double FallHeight { get; set; }
        public bool IsOnTheInside { get; set; }
    }
}
