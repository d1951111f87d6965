/*
 * Wraps the OdusImportParameter table, registering a delete-by-ID statement and an unconditional
 * delete in that order, so their slots are 1 and 2.
 */
namespace AlteVan.db5DataSetTableAdapters
{
    public class OdusImportParameterTableAdapter : TableAdapterBase<db5DataSet.OdusImportParameterDataTable>
    {
        public OdusImportParameterTableAdapter()
            : base("OdusImportParameter", "ID Integer, OdusName VarWChar, PictureName VarWChar")
        {
            this.AddQuery("DELETE FROM `OdusImportParameter` WHERE (`ID` = ?)", "ID");
            this.AddQuery("DELETE FROM `OdusImportParameter`");
        }

        public virtual int DeleteQueryByID(int ID)
        {
            // Slot 1 is the first AddQuery, the ID-filtered delete.
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int DeleteAllData()
        {
            // Slot 2 is the unfiltered delete, so this removes every row in the table.
            return this.Execute(this.CommandCollection[2]);
        }

        public virtual int Insert(string OdusName, string PictureName)
        {
            return this.Execute(this.Adapter.InsertCommand, OdusName, PictureName);
        }
    }
}
