/*
 * Binds the HW_WaterContent table to the shared adapter base with a delete by ID and a typed
 * insert. Each row ties a building type to a water content, minimum and maximum water amounts, and
 * a maximum usage rate.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class HW_WaterContentTableAdapter : TableAdapterBase<db5DataSet.HW_WaterContentDataTable>
    {
        public HW_WaterContentTableAdapter()
            : base("HW_WaterContent", "ID Integer, BuildingTypeId Integer, WaterContent Double, MinWater Integer, MaxWater Integer, MaxUsageRate Double")
        {
            // The first added query, which DeleteById reaches at CommandCollection[1].
            this.AddQuery("DELETE FROM `HW_WaterContent` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// MinWater and MaxWater are integers, while WaterContent and MaxUsageRate are doubles. All
        /// are passed in column order.
        /// </summary>
        public virtual int Insert(Nullable<int> BuildingTypeId, Nullable<double> WaterContent, Nullable<int> MinWater, Nullable<int> MaxWater, Nullable<double> MaxUsageRate)
        {
            return this.Execute(this.Adapter.InsertCommand, BuildingTypeId, WaterContent, MinWater, MaxWater, MaxUsageRate);
        }
    }
}
