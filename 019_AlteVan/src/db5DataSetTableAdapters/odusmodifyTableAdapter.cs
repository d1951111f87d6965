/*
 * Typed table adapter for odusmodify: the base gets the table name and column spec, and Insert
 * forwards Type, OutName, InTemp, OutTemp, Capacity and Q, in column order after ID, to Execute.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class odusmodifyTableAdapter : TableAdapterBase<db5DataSet.odusmodifyDataTable>
    {
        public odusmodifyTableAdapter()
            : base("odusmodify", "ID Integer, Type Integer, OutName Integer, InTemp Double, OutTemp Double, Capacity Double, Q Double")
        {
        }

        public virtual int Insert(Nullable<int> Type, Nullable<int> OutName, Nullable<double> InTemp, Nullable<double> OutTemp, Nullable<double> Capacity, Nullable<double> Q)
        {
            return this.Execute(this.Adapter.InsertCommand, Type, OutName, InTemp, OutTemp, Capacity, Q);
        }
    }
}
