/*
 * Maps the IdusPressure table for inserts only: the base receives the table name and six columns,
 * and Insert forwards five values, in column order after ID, to the adapter's insert command.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class IdusPressureTableAdapter : TableAdapterBase<db5DataSet.IdusPressureDataTable>
    {
        public IdusPressureTableAdapter()
            : base("IdusPressure", "ID Integer, DisPlay Integer, IndoorSerialId Integer, Remark VarWChar, AreaID Integer, Type Integer")
        {
        }

        public virtual int Insert(Nullable<int> DisPlay, Nullable<int> IndoorSerialId, string Remark, Nullable<int> AreaID, Nullable<int> Type)
        {
            return this.Execute(this.Adapter.InsertCommand, DisPlay, IndoorSerialId, Remark, AreaID, Type);
        }
    }
}
