/*
 * Binds the HW_WaterTankMaxQty table, which gives a maximum quantity per outdoor model, to the
 * shared adapter base. It adds a delete by ID and a typed insert.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class HW_WaterTankMaxQtyTableAdapter : TableAdapterBase<db5DataSet.HW_WaterTankMaxQtyDataTable>
    {
        public HW_WaterTankMaxQtyTableAdapter()
            : base("HW_WaterTankMaxQty", "ID Integer, OdusModel VarWChar, MaxQty Integer")
        {
            // Registered first, so DeleteById uses CommandCollection[1].
            this.AddQuery("DELETE FROM `HW_WaterTankMaxQty` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// OdusModel is text and MaxQty is a nullable integer.
        /// </summary>
        public virtual int Insert(string OdusModel, Nullable<int> MaxQty)
        {
            return this.Execute(this.Adapter.InsertCommand, OdusModel, MaxQty);
        }
    }
}
