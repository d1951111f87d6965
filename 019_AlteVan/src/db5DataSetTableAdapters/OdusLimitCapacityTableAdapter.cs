/*
 * Wraps the OdusLimitCapacity table, which holds an OdusModel with Double FHCapacity and
 * WaterVolume values; the constructor adds a delete-by-ID statement used by DeleteById from slot
 * 1, and Insert writes the three non-ID columns in order.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class OdusLimitCapacityTableAdapter : TableAdapterBase<db5DataSet.OdusLimitCapacityDataTable>
    {
        public OdusLimitCapacityTableAdapter()
            : base("OdusLimitCapacity", "ID Integer, OdusModel VarWChar, FHCapacity Double, WaterVolume Double")
        {
            this.AddQuery("DELETE FROM `OdusLimitCapacity` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(string OdusModel, Nullable<double> FHCapacity, Nullable<double> WaterVolume)
        {
            return this.Execute(this.Adapter.InsertCommand, OdusModel, FHCapacity, WaterVolume);
        }
    }
}
