/*
 * Gives insert access to the ModeConverterModel table: the base receives the name and ten columns,
 * and Insert passes the nine after ID to the adapter's insert command.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class ModeConverterModelTableAdapter : TableAdapterBase<db5DataSet.ModeConverterModelDataTable>
    {
        public ModeConverterModelTableAdapter()
            : base("ModeConverterModel",
                "ID Integer, AreaId Integer, Model VarWChar, Frequency Integer, SplitCount Integer, OduType VarWChar, " +
                "Breaker VarWChar, Voltage VarWChar, PLineCount Integer, PLineDia Double")
        {
        }

        public virtual int Insert(Nullable<int> AreaId, string Model, Nullable<int> Frequency, Nullable<int> SplitCount, string OduType, string Breaker, string Voltage, Nullable<int> PLineCount, Nullable<double> PLineDia)
        {
            // The order follows the column list; Frequency is an Integer here, and PLineCount
            // precedes PLineDia.
            return this.Execute(this.Adapter.InsertCommand, AreaId, Model, Frequency, SplitCount, OduType, Breaker, Voltage,
                PLineCount, PLineDia);
        }
    }
}
