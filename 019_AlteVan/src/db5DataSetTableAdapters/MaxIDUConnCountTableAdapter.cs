/*
 * Wraps the MaxIDUConnCount table, whose rows tie a SeriesType and a Double Capacity to a
 * MaxCount; Insert forwards those three values in column order to the adapter's insert command.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class MaxIDUConnCountTableAdapter : TableAdapterBase<db5DataSet.MaxIDUConnCountDataTable>
    {
        public MaxIDUConnCountTableAdapter()
            : base("MaxIDUConnCount", "ID Integer, SeriesType Integer, Capacity Double, MaxCount Integer")
        {
        }

        public virtual int Insert(Nullable<int> SeriesType, Nullable<double> Capacity, Nullable<int> MaxCount)
        {
            return this.Execute(this.Adapter.InsertCommand, SeriesType, Capacity, MaxCount);
        }
    }
}
