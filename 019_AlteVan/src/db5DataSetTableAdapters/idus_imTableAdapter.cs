/*
 * Maps the idus_im table, whose column list uses the idus field names in a different order, with
 * Freq and FuncType declared as text rather than Double. The constructor passes the base the table
 * name and list and adds no queries.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class idus_imTableAdapter : TableAdapterBase<db5DataSet.idus_imDataTable>
    {
        public idus_imTableAdapter()
            : base("idus_im",
                "ID Integer, Name VarWChar, NameCN VarWChar, SeriesName VarWChar, FuncType VarWChar, Class VarWChar, " +
                "Freq VarWChar, CoolCap Double, HeatCap Double, Breaker VarWChar, PLineDia Double, " +
                "AreaID Integer, NameCustomer VarWChar, AddRefrigerant Double, AdjSurPres Double, AiHeatPower Double, " +
                "AiHeat_Curr Double, Comment VarWChar, ConMethod VarWChar, CorrOne VarWChar, DPipe_Unit VarWChar, " +
                "DrPipeODia VarWChar, DrPipeThickness Double, Drain_pipeDia VarWChar, Drain_pipeThic Double, " +
                "Fan_Curr VarWChar, Fan_Power VarWChar, GPipe_Unit VarWChar, GasPipeDia VarWChar, Height VarWChar, " +
                "HighPressure Double, Kit_Line VarWChar, Length VarWChar, LiPipeDia VarWChar, MCA VarWChar, " +
                "MOP VarWChar, Model VarWChar, Noise Double, PDF_Name VarWChar, PLineCount Double, PacDim_D VarWChar, " +
                "PacDim_H VarWChar, PacDim_W VarWChar, Phases Double, Refrigerant VarWChar, StaSurPres Double, " +
                "Static_Pressure VarWChar, Volt VarWChar, Weight VarWChar, Width VarWChar, WindVol VarWChar, " +
                "WindVol_L VarWChar, WindVol_M VarWChar, _Anti_electric_shock_protect_type VarWChar")
        {
        }

        public virtual int Insert(string Name, string NameCN, string SeriesName, string FuncType, string Class, string Freq, Nullable<double> CoolCap, Nullable<double> HeatCap, string Breaker, Nullable<double> PLineDia)
        {
            // Insert supplies only the ten columns that follow ID in this list, Name through
            // PLineDia, in that order. Freq and FuncType go in as strings, unlike the Double
            // parameters of idusTableAdapter.Insert, so values copied between the two adapters
            // need converting.
            return this.Execute(this.Adapter.InsertCommand, Name, NameCN, SeriesName, FuncType, Class, Freq, CoolCap, HeatCap,
                Breaker, PLineDia);
        }
    }
}
