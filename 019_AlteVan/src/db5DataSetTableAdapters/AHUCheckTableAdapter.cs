/*
 * Binds the AHUCheck table (ID, Model, Cap_Switch) to the shared adapter base with a typed insert.
 * It adds no query, so there is no delete by ID.
 */
namespace AlteVan.db5DataSetTableAdapters
{
    public class AHUCheckTableAdapter : TableAdapterBase<db5DataSet.AHUCheckDataTable>
    {
        public AHUCheckTableAdapter()
            : base("AHUCheck", "ID Integer, Model VarWChar, Cap_Switch VarWChar")
        {
        }

        public virtual int Insert(string Model, string Cap_Switch)
        {
            return this.Execute(this.Adapter.InsertCommand, Model, Cap_Switch);
        }
    }
}
