/*
 * Binds the HW_WaterTank_Odus table to the shared adapter base with a delete by ID and a typed
 * insert. Each row links a water tank model to an outdoor model with an IsCollocation integer.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class HW_WaterTank_OdusTableAdapter : TableAdapterBase<db5DataSet.HW_WaterTank_OdusDataTable>
    {
        public HW_WaterTank_OdusTableAdapter()
            : base("HW_WaterTank_Odus", "ID Integer, WaterTankModel VarWChar, OdusModel VarWChar, IsCollocation Integer")
        {
            // The only added query, so DeleteById reaches it as CommandCollection[1].
            this.AddQuery("DELETE FROM `HW_WaterTank_Odus` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// Values run in column order after ID, and IsCollocation is a nullable integer.
        /// </summary>
        public virtual int Insert(string WaterTankModel, string OdusModel, Nullable<int> IsCollocation)
        {
            return this.Execute(this.Adapter.InsertCommand, WaterTankModel, OdusModel, IsCollocation);
        }
    }
}
