/*
 * Maps the SysCheck table of Model text and integer Type; Insert writes those two values through
 * the adapter's insert command.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class SysCheckTableAdapter : TableAdapterBase<db5DataSet.SysCheckDataTable>
    {
        public SysCheckTableAdapter()
            : base("SysCheck", "ID Integer, Model VarWChar, Type Integer")
        {
        }

        public virtual int Insert(string Model, Nullable<int> Type)
        {
            return this.Execute(this.Adapter.InsertCommand, Model, Type);
        }
    }
}
