/*
 * Binds the FH_Capacity table, which relates a room and building type to a capacity with minimum
 * and maximum, to the shared adapter base. It adds a delete by ID and a typed insert.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class FH_CapacityTableAdapter : TableAdapterBase<db5DataSet.FH_CapacityDataTable>
    {
        public FH_CapacityTableAdapter()
            : base("FH_Capacity",
                "ID Integer, RoomID Integer, BuildingTypeID Integer, Capacity Double, Description VarWChar, Type Integer, " +
                "CapacityMin Double, CapacityMax Double")
        {
            // The only added query, at CommandCollection[1], which DeleteById relies on.
            this.AddQuery("DELETE FROM `FH_Capacity` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// The seven values follow the column order after ID. Capacity, CapacityMin and CapacityMax
        /// are doubles, and Description is text.
        /// </summary>
        public virtual int Insert(Nullable<int> RoomID, Nullable<int> BuildingTypeID, Nullable<double> Capacity, string Description, Nullable<int> Type, Nullable<double> CapacityMin, Nullable<double> CapacityMax)
        {
            return this.Execute(this.Adapter.InsertCommand, RoomID, BuildingTypeID, Capacity, Description, Type, CapacityMin,
                CapacityMax);
        }
    }
}
