/*
 * Gives typed access to the IdusImportParameter table: the base receives the table name and column
 * list, two deletes are registered in a fixed order, and each method runs one command by slot.
 */
namespace AlteVan.db5DataSetTableAdapters
{
    public class IdusImportParameterTableAdapter : TableAdapterBase<db5DataSet.IdusImportParameterDataTable>
    {
        public IdusImportParameterTableAdapter()
            : base("IdusImportParameter", "ID Integer, IdusName VarWChar, PictureName VarWChar")
        {
            this.AddQuery("DELETE FROM `IdusImportParameter` WHERE (`ID` = ?)", "ID");
            this.AddQuery("DELETE FROM `IdusImportParameter`");
        }

        public virtual int DeleteById(int ID)
        {
            // Slot 1 is tied to the first AddQuery, the ID-filtered delete.
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int DeleteAllData()
        {
            // Slot 2 is the second AddQuery, the unfiltered delete, so this clears every row.
            return this.Execute(this.CommandCollection[2]);
        }

        public virtual int Insert(string IdusName, string PictureName)
        {
            return this.Execute(this.Adapter.InsertCommand, IdusName, PictureName);
        }
    }
}
