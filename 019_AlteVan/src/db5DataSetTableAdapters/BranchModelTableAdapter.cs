/*
 * Binds the BranchModel table to the shared adapter base, with a delete by ID and a typed insert.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class BranchModelTableAdapter : TableAdapterBase<db5DataSet.BranchModelDataTable>
    {
        public BranchModelTableAdapter()
            : base("BranchModel",
                "ID Integer, AreaId Integer, BranchModel VarWChar, BranchModelCustomer VarWChar, LoadMax VarWChar, " +
                "LoadMin VarWChar, SplitCount Integer, Type Integer, OdusModels VarWChar")
        {
            // Registered first, so DeleteById finds it at CommandCollection[1].
            this.AddQuery("DELETE FROM `BranchModel` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// LoadMax and LoadMin are text columns, so they arrive as strings and not numbers. The
        /// values keep the column order after ID.
        /// </summary>
        public virtual int Insert(Nullable<int> AreaId, string BranchModel, string BranchModelCustomer, string LoadMax, string LoadMin, Nullable<int> SplitCount, Nullable<int> Type, string OdusModels)
        {
            return this.Execute(this.Adapter.InsertCommand, AreaId, BranchModel, BranchModelCustomer, LoadMax, LoadMin,
                SplitCount, Type, OdusModels);
        }
    }
}
