/*
 * Binds the HW_WaterTank table to the shared adapter base with only a typed insert.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class HW_WaterTankTableAdapter : TableAdapterBase<db5DataSet.HW_WaterTankDataTable>
    {
        public HW_WaterTankTableAdapter()
            : base("HW_WaterTank", "ID Integer, Class VarWChar, Name VarWChar, NameCustomer VarWChar, Volume Double")
        {
        }

        /// <summary>
        /// Class, Name and NameCustomer are text and Volume is a double, all in column order after
        /// ID.
        /// </summary>
        public virtual int Insert(string Class, string Name, string NameCustomer, Nullable<double> Volume)
        {
            return this.Execute(this.Adapter.InsertCommand, Class, Name, NameCustomer, Volume);
        }
    }
}
