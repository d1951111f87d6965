/*
 * Maps the Series table for inserts: the base gets the name and ten columns, and Insert forwards
 * nine values in column order.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class SeriesTableAdapter : TableAdapterBase<db5DataSet.SeriesDataTable>
    {
        public SeriesTableAdapter()
            : base("Series",
                "ID Integer, Series_ID Integer, Name_Chinese VarWChar, Name_English VarWChar, AreaID Integer, Freq VarWChar, " +
                "Volt VarWChar, Phase Integer, IsHeatPump VarWChar, SortNumber Integer")
        {
        }

        public virtual int Insert(Nullable<int> Series_ID, string Name_Chinese, string Name_English, Nullable<int> AreaID, string Freq, string Volt, Nullable<int> Phase, string IsHeatPump, Nullable<int> SortNumber)
        {
            // Freq and Volt are text while Phase is an integer, and IsHeatPump is a text column
            // here, so callers pass a string for it.
            return this.Execute(this.Adapter.InsertCommand, Series_ID, Name_Chinese, Name_English, AreaID, Freq, Volt, Phase,
                IsHeatPump, SortNumber);
        }
    }
}
