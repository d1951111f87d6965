/*
 * Wraps the ImperialUnit table, whose rows pair a UnitName with a MetricUnit and a Double Factor;
 * the constructor registers a delete-by-ID query that DeleteById runs as slot 1, and Insert writes
 * the three non-ID columns in order.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class ImperialUnitTableAdapter : TableAdapterBase<db5DataSet.ImperialUnitDataTable>
    {
        public ImperialUnitTableAdapter()
            : base("ImperialUnit", "ID Integer, UnitName VarWChar, MetricUnit VarWChar, Factor Double")
        {
            this.AddQuery("DELETE FROM `ImperialUnit` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(string UnitName, string MetricUnit, Nullable<double> Factor)
        {
            return this.Execute(this.Adapter.InsertCommand, UnitName, MetricUnit, Factor);
        }
    }
}
