/*
 * Binds the BranchSort table to the shared adapter base. Only a typed insert is added, so there is
 * no delete by ID.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class BranchSortTableAdapter : TableAdapterBase<db5DataSet.BranchSortDataTable>
    {
        public BranchSortTableAdapter()
            : base("BranchSort",
                "ID Integer, Sort VarWChar, SortCN VarWChar, SortEN VarWChar, ImageName VarWChar, Level Integer, Type Integer, " +
                "DisplayOrder Integer, IsDisPlay Integer, Remark VarWChar")
        {
        }

        /// <summary>
        /// The nine values follow the column list after ID. Level, Type, DisplayOrder and IsDisPlay
        /// are integers and can be passed as null.
        /// </summary>
        public virtual int Insert(string Sort, string SortCN, string SortEN, string ImageName, Nullable<int> Level, Nullable<int> Type, Nullable<int> DisplayOrder, Nullable<int> IsDisPlay, string Remark)
        {
            return this.Execute(this.Adapter.InsertCommand, Sort, SortCN, SortEN, ImageName, Level, Type, DisplayOrder, IsDisPlay,
                Remark);
        }
    }
}
