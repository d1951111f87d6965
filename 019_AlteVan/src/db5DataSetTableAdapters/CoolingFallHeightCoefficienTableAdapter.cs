/*
 * Binds the CoolingFallHeightCoefficien table to the shared adapter base with a typed insert and
 * no delete. PipeFallHelper reads its Type, FallHeight, PipeLength and Coefficien columns.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class CoolingFallHeightCoefficienTableAdapter : TableAdapterBase<db5DataSet.CoolingFallHeightCoefficienDataTable>
    {
        public CoolingFallHeightCoefficienTableAdapter()
            : base("CoolingFallHeightCoefficien", "ID Integer, Type Integer, Capacity VarWChar, FallHeight Double, PipeLength Double, Coefficien Double")
        {
        }

        /// <summary>
        /// Capacity is a text column, while FallHeight, PipeLength and Coefficien are doubles.
        /// </summary>
        public virtual int Insert(Nullable<int> Type, string Capacity, Nullable<double> FallHeight, Nullable<double> PipeLength, Nullable<double> Coefficien)
        {
            return this.Execute(this.Adapter.InsertCommand, Type, Capacity, FallHeight, PipeLength, Coefficien);
        }
    }
}
