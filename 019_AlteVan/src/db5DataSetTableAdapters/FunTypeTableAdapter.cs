/*
 * Binds the FunType table to the shared adapter base with only a typed insert, so there is no
 * delete by ID.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class FunTypeTableAdapter : TableAdapterBase<db5DataSet.FunTypeDataTable>
    {
        public FunTypeTableAdapter()
            : base("FunType", "ID Integer, AreaId Integer, FunTypeId Integer, FunTypeNameCN VarWChar, FunTypeNameEN VarWChar, IsDisPlay Integer")
        {
        }

        /// <summary>
        /// The five values follow the column order after ID, with names in Chinese and English.
        /// </summary>
        public virtual int Insert(Nullable<int> AreaId, Nullable<int> FunTypeId, string FunTypeNameCN, string FunTypeNameEN, Nullable<int> IsDisPlay)
        {
            return this.Execute(this.Adapter.InsertCommand, AreaId, FunTypeId, FunTypeNameCN, FunTypeNameEN, IsDisPlay);
        }
    }
}
