/*
 * Wraps the NewWindPressure table: the constructor registers a delete-by-ID statement that
 * DeleteById runs as slot 1, and Insert writes AreaId, Model, IsRecommend and Pressure in column
 * order.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class NewWindPressureTableAdapter : TableAdapterBase<db5DataSet.NewWindPressureDataTable>
    {
        public NewWindPressureTableAdapter()
            : base("NewWindPressure", "ID Integer, AreaId Integer, Model VarWChar, IsRecommend Boolean, Pressure Double")
        {
            this.AddQuery("DELETE FROM `NewWindPressure` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(Nullable<int> AreaId, string Model, Nullable<bool> IsRecommend, Nullable<double> Pressure)
        {
            return this.Execute(this.Adapter.InsertCommand, AreaId, Model, IsRecommend, Pressure);
        }
    }
}
