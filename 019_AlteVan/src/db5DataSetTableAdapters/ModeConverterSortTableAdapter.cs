/*
 * Maps the ModeConverterSort table for inserts: the constructor gives the base the table name and
 * ten columns without adding queries, and Insert forwards nine values.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class ModeConverterSortTableAdapter : TableAdapterBase<db5DataSet.ModeConverterSortDataTable>
    {
        public ModeConverterSortTableAdapter()
            : base("ModeConverterSort",
                "ID Integer, Sort VarWChar, SortCN VarWChar, SortEN VarWChar, ImageName VarWChar, Level Integer, " +
                "SplitCount Integer, DisplayOrder Integer, IsDisPlay Integer, Remark VarWChar")
        {
        }

        public virtual int Insert(string Sort, string SortCN, string SortEN, string ImageName, Nullable<int> Level, Nullable<int> SplitCount, Nullable<int> DisplayOrder, Nullable<int> IsDisPlay, string Remark)
        {
            // Remark is passed last, matching its place at the end of the column list, while the
            // three text labels Sort, SortCN and SortEN come first.
            return this.Execute(this.Adapter.InsertCommand, Sort, SortCN, SortEN, ImageName, Level, SplitCount, DisplayOrder,
                IsDisPlay, Remark);
        }
    }
}
