/*
 * Typed table adapter for the modifyID table: the base gets the table name and column spec, and
 * Insert forwards SeriesName, ModelName and SortId, in column order after ID, to Execute.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class modifyIDTableAdapter : TableAdapterBase<db5DataSet.modifyIDDataTable>
    {
        public modifyIDTableAdapter()
            : base("modifyID", "ID Integer, SeriesName VarWChar, ModelName VarWChar, SortId Integer")
        {
        }

        public virtual int Insert(string SeriesName, string ModelName, Nullable<int> SortId)
        {
            return this.Execute(this.Adapter.InsertCommand, SeriesName, ModelName, SortId);
        }
    }
}
