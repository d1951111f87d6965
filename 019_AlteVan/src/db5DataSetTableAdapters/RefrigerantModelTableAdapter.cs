/*
 * Wraps the RefrigerantModel table, which links an integer Type to an OdusModel; the constructor
 * registers a delete-by-ID statement reached by DeleteById as slot 1, and Insert writes Type then
 * OdusModel.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class RefrigerantModelTableAdapter : TableAdapterBase<db5DataSet.RefrigerantModelDataTable>
    {
        public RefrigerantModelTableAdapter()
            : base("RefrigerantModel", "ID Integer, Type Integer, OdusModel VarWChar")
        {
            this.AddQuery("DELETE FROM `RefrigerantModel` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(Nullable<int> Type, string OdusModel)
        {
            return this.Execute(this.Adapter.InsertCommand, Type, OdusModel);
        }
    }
}
