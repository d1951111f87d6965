/*
 * Maps the Resolution table, whose Level column is text; Insert writes Level and Remark through
 * the adapter's insert command.
 */
namespace AlteVan.db5DataSetTableAdapters
{
    public class ResolutionTableAdapter : TableAdapterBase<db5DataSet.ResolutionDataTable>
    {
        public ResolutionTableAdapter()
            : base("Resolution", "ID Integer, Level VarWChar, Remark VarWChar")
        {
        }

        public virtual int Insert(string Level, string Remark)
        {
            return this.Execute(this.Adapter.InsertCommand, Level, Remark);
        }
    }
}
