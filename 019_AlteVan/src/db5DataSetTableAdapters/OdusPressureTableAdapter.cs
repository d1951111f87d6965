/*
 * Wraps the OdusPressure table: the base receives the name and seven columns, a delete-by-ID
 * statement is registered for DeleteById at slot 1, and Insert forwards the six non-ID values.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class OdusPressureTableAdapter : TableAdapterBase<db5DataSet.OdusPressureDataTable>
    {
        public OdusPressureTableAdapter()
            : base("OdusPressure",
                "ID Integer, Outdoor_ID Integer, Series VarWChar, OdusModel VarWChar, Pressure_Optional VarWChar, " +
                "Description VarWChar, IsRecommend Boolean")
        {
            this.AddQuery("DELETE FROM `OdusPressure` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(Nullable<int> Outdoor_ID, string Series, string OdusModel, string Pressure_Optional, string Description, Nullable<bool> IsRecommend)
        {
            // Outdoor_ID is an ordinary column separate from the ID key, so it is passed as the
            // first insert value.
            return this.Execute(this.Adapter.InsertCommand, Outdoor_ID, Series, OdusModel, Pressure_Optional, Description,
                IsRecommend);
        }
    }
}
