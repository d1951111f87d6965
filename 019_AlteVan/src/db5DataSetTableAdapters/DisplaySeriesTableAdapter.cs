/*
 * Binds the DisplaySeries table to the shared adapter base. It adds a delete keyed on a series and
 * type pair, plus a typed insert.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class DisplaySeriesTableAdapter : TableAdapterBase<db5DataSet.DisplaySeriesDataTable>
    {
        public DisplaySeriesTableAdapter()
            : base("DisplaySeries", "ID Integer, Type Integer, SeriesId Integer, AreaId Integer, FunType Integer, IsEnabled Boolean")
        {
            // Both conditions must hold, so only rows of that series with that type are removed.
            // The placeholders take SeriesId first and then Type.
            this.AddQuery("DELETE FROM `DisplaySeries` WHERE (`SeriesId` = ?) AND (`Type` = ?)", "SeriesId", "Type");
        }

        /// <summary>
        /// The arguments go to Execute in the same order as the placeholders.
        /// </summary>
        public virtual int DeleteBySeriesID(int SeriesId, int Type)
        {
            return this.Execute(this.CommandCollection[1], SeriesId, Type);
        }

        public virtual int Insert(Nullable<int> Type, Nullable<int> SeriesId, Nullable<int> AreaId, Nullable<int> FunType, Nullable<bool> IsEnabled)
        {
            return this.Execute(this.Adapter.InsertCommand, Type, SeriesId, AreaId, FunType, IsEnabled);
        }
    }
}
