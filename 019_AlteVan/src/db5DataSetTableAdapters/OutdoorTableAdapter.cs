/*
 * Gives insert access to the Outdoor table: the constructor hands the base the table name and a
 * twenty-three-column list and adds no queries, and Insert forwards the twenty-two non-ID values
 * to the adapter's insert command.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class OutdoorTableAdapter : TableAdapterBase<db5DataSet.OutdoorDataTable>
    {
        public OutdoorTableAdapter()
            : base("Outdoor",
                "ID Integer, Outdoor_ID Integer, Name_Chinese VarWChar, Name_English VarWChar, AreaID Integer, " +
                "OdusSeries VarWChar, IsStandard Integer, DisplayOrder Integer, SortNumber Integer, IsHeatPump Integer, " +
                "Frequency VarWChar, Frequency2 VarWChar, Voltage VarWChar, Voltage2 VarWChar, Phase Integer, Remark VarWChar, " +
                "Refrigerant VarWChar, DefaultCoolLr Double, DefaultHeatLr Double, MinCoolLr Double, MinHeatLr Double, " +
                "MaxCoolLr Double, MaxHeatLr Double")
        {
        }

        public virtual int Insert(Nullable<int> Outdoor_ID, string Name_Chinese, string Name_English, Nullable<int> AreaID, string OdusSeries, Nullable<int> IsStandard, Nullable<int> DisplayOrder, Nullable<int> SortNumber, Nullable<int> IsHeatPump, string Frequency, string Frequency2, string Voltage, string Voltage2, Nullable<int> Phase, string Remark, string Refrigerant, Nullable<double> DefaultCoolLr, Nullable<double> DefaultHeatLr, Nullable<double> MinCoolLr, Nullable<double> MinHeatLr, Nullable<double> MaxCoolLr, Nullable<double> MaxHeatLr)
        {
            // The order matches the column list. Frequency and Voltage are each followed by a
            // second text value, and flags such as IsStandard and IsHeatPump are Integers rather
            // than Booleans. The six Doubles run default, min, max, with cool before heat in each
            // pair.
            return this.Execute(this.Adapter.InsertCommand, Outdoor_ID, Name_Chinese, Name_English, AreaID, OdusSeries,
                IsStandard, DisplayOrder, SortNumber, IsHeatPump, Frequency, Frequency2, Voltage, Voltage2, Phase, Remark,
                Refrigerant, DefaultCoolLr, DefaultHeatLr, MinCoolLr, MinHeatLr, MaxCoolLr, MaxHeatLr);
        }
    }
}
