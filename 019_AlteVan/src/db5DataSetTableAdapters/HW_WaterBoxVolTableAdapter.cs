/*
 * Binds the HW_WaterBoxVol table, which gives a volume per model, to the shared adapter base with
 * a delete by ID and a typed insert.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class HW_WaterBoxVolTableAdapter : TableAdapterBase<db5DataSet.HW_WaterBoxVolDataTable>
    {
        public HW_WaterBoxVolTableAdapter()
            : base("HW_WaterBoxVol", "ID Integer, Model VarWChar, Volume Double")
        {
            // Sits at CommandCollection[1] because it is the only query added.
            this.AddQuery("DELETE FROM `HW_WaterBoxVol` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// Model is text and Volume is a nullable double.
        /// </summary>
        public virtual int Insert(string Model, Nullable<double> Volume)
        {
            return this.Execute(this.Adapter.InsertCommand, Model, Volume);
        }
    }
}
