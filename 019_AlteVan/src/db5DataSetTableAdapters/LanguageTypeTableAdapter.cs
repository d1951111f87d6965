/*
 * Maps the LanguageType table, given to the base as ID plus two text columns; Insert writes a
 * language name and code through the adapter's insert command.
 */
namespace AlteVan.db5DataSetTableAdapters
{
    public class LanguageTypeTableAdapter : TableAdapterBase<db5DataSet.LanguageTypeDataTable>
    {
        public LanguageTypeTableAdapter()
            : base("LanguageType", "ID Integer, LanguageName VarWChar, LanguageCode VarWChar")
        {
        }

        public virtual int Insert(string LanguageName, string LanguageCode)
        {
            return this.Execute(this.Adapter.InsertCommand, LanguageName, LanguageCode);
        }
    }
}
